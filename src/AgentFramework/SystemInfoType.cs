/*
 * Selects a system information section; values run in sequence, with All at 7 placed before
 * DeviceType at 8.
 */
namespace AgentFramework
{
    public enum SystemInfoType
    {
        OperatingSystem = 0x00000000,
        BIOS = 0x00000001,
        PhysicalMemory = 0x00000002,
        NetworkAdapterConfiguration = 0x00000003,
        Processor = 0x00000004,
        LogicalDisk = 0x00000005,
        UserProfile = 0x00000006,
        All = 0x00000007,
        DeviceType = 0x00000008
    }
}
