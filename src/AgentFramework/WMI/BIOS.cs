/*
 * BIOS details filled by SystemInfoBuilder; null means the value was unspecified.
 */
using System;

namespace AgentFramework.WMI
{
    public class BIOS
    {
        public string caption;

        public string manufacturer;

        public string name;

        public DateTime? releaseDate;

        public string serialNumber;
    }
}
