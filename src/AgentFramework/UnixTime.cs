/*
 * Converts a DateTime to whole Unix seconds; Local and Unspecified values are first taken to UTC.
 */
using System;

namespace AgentFramework
{
    public static class UnixTime
    {
        /// <summary>
        /// Seconds since 1970-01-01 UTC.
        /// </summary>
        public static long ToUnixTime(DateTime dateTime)
        {
            return new DateTimeOffset(dateTime.ToUniversalTime()).ToUnixTimeSeconds();
        }
    }
}
