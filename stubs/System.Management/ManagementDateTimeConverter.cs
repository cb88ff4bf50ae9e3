// Stand-in for System.Management, whose members throw PlatformNotSupportedException off Windows; holds only what SystemInfoBuilder calls.
using System.Globalization;

namespace System.Management
{
    public static class ManagementDateTimeConverter
    {
        /// <summary>
        /// Reads a DMTF datetime, yyyymmddHHMMSS.mmmmmm followed by the sign and minutes from UTC,
        /// as local time.
        /// </summary>
        public static DateTime ToDateTime(string dmtfDate)
        {
            DateTime time = DateTime.ParseExact(dmtfDate.Substring(0, 21), "yyyyMMddHHmmss.ffffff", CultureInfo.InvariantCulture);
            int offsetMinutes = int.Parse(dmtfDate.Substring(21), CultureInfo.InvariantCulture);
            return new DateTimeOffset(time, TimeSpan.FromMinutes(offsetMinutes)).LocalDateTime;
        }
    }
}
