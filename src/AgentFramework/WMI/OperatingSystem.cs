/*
 * Operating system details; service pack versions are narrowed to ushort, and unspecified fields
 * stay null.
 */
namespace AgentFramework.WMI
{
    public class OperatingSystem
    {
        public string buildNumber;

        public string caption;

        public string csName;

        public string osArchitecture;

        public ushort? servicePackMajorVersion;

        public ushort? servicePackMinorVersion;

        public string systemDrive;
    }
}
