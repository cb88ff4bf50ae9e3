/*
 * Logical disk details; SystemInfoBuilder leaves unspecified fields null.
 */
namespace AgentFramework.WMI
{
    public class LogicalDisk
    {
        public uint? driveType;

        public string fileSystem;

        public ulong? freeSpace;

        public string name;

        public ulong? size;

        public string volumeName;
    }
}
