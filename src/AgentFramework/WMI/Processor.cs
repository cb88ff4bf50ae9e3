/*
 * Processor details; addressWidth is narrowed to ushort, and unspecified fields are null.
 */
namespace AgentFramework.WMI
{
    public class Processor
    {
        public ushort? addressWidth;

        public uint? maxClockSpeed;

        public string name;

        public uint? numberOfCores;

        public uint? numberOfLogicalProcessors;
    }
}
