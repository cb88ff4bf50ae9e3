using System;

namespace AgentFramework
{
    /// <summary>
    /// The id under which a service is registered with the communication server and which
    /// travels in the high 16 bits of every request type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ServiceIdAttribute : Attribute
    {
        public ServiceIdAttribute(ushort id)
        {
            Id = id;
        }

        public ushort Id { get; private set; }
    }

    /// <summary>
    /// Who a service talks to: the controller itself, or the agents behind it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class CommunicationIdAttribute : Attribute
    {
        public CommunicationIdAttribute(byte id)
        {
            Id = id;
        }

        public byte Id { get; private set; }
    }

    public enum CommunicationId : byte
    {
        Controller = Common.controllerCommId,
        Agent = Common.agentCommId
    }
}
