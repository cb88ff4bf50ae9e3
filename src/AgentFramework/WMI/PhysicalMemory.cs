/*
 * One memory module's capacity, null when the source did not specify it.
 */
namespace AgentFramework.WMI
{
    public class PhysicalMemory
    {
        public ulong? capacity;
    }
}
