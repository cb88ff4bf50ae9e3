using System;
using System.Collections.Generic;
using System.Text;
using ProtoBuf;

namespace AgentFramework
{
    public static class HttpComm
    {
        /// <summary>
        /// One request or reply on the wire, the body of an HTTP POST or of its answer.
        /// </summary>
        [ProtoContract]
        public class Message
        {
            [ProtoMember(1)]
            public uint id;
            [ProtoMember(2)]
            public byte flags;
            /// <summary>
            /// Service id in the high 16 bits, method id in the low 16 bits.
            /// </summary>
            [ProtoMember(3)]
            public uint type;
            /// <summary>
            /// The 16 bytes of the sending controller's Guid.
            /// </summary>
            [ProtoMember(4)]
            public byte[] clientId;
            [ProtoMember(5)]
            public byte[] data;
            /// <summary>
            /// The calling service's CommunicationId: to the controller, or forwarded to agents.
            /// </summary>
            [ProtoMember(6)]
            public byte communicationId;
            /// <summary>
            /// The agents a forwarded call goes to.
            /// </summary>
            [ProtoMember(7)]
            public List<string> agentIds = new List<string>();
            /// <summary>
            /// The agent on whose behalf the controller forwards a request.
            /// </summary>
            [ProtoMember(8)]
            public string agentId;
            [ProtoMember(9)]
            public string agentName;
        }
    }

    [Flags]
    public enum MessageFlags : byte
    {
        Response = 1,
        Exception = 2,
        Invalid = 4
    }

    public static class RequestType
    {
        public static ushort GetServiceId(uint type)
        {
            return (ushort)(type >> 16);
        }

        public static ushort GetMethodId(uint type)
        {
            return (ushort)(type & 0xFFFF);
        }

        public static uint Create(ushort serviceId, ushort methodId)
        {
            return ((uint)serviceId << 16) | methodId;
        }
    }

    /// <summary>
    /// Replies keep the request's id and type.
    /// </summary>
    public static class ServiceResponse
    {
        public static HttpComm.Message Create<T>(HttpComm.Message request, T payload)
        {
            return Reply(request, MessageFlags.Response, ProtoBufDataSerializer.Serialize(payload));
        }

        public static HttpComm.Message CreateException(HttpComm.Message request, string text)
        {
            return Reply(request, MessageFlags.Response | MessageFlags.Exception, Encoding.UTF8.GetBytes(text));
        }

        public static HttpComm.Message CreateInvalid(HttpComm.Message request)
        {
            return Reply(request, MessageFlags.Response | MessageFlags.Invalid, null);
        }

        private static HttpComm.Message Reply(HttpComm.Message request, MessageFlags flags, byte[] data)
        {
            return new HttpComm.Message { id = request.id, type = request.type, flags = (byte)flags, data = data };
        }
    }

    /// <summary>
    /// Who sent a request that the controller forwards from one of its agents.
    /// </summary>
    public class ClientInfo
    {
        public Guid controllerId;
        public string agentId;
        public string agentName;
    }
}
