/*
 * Starts a CommunicationServer and a StandInController, each on its own free loopback prefix, and
 * cross-wires them so each knows the other's prefix. Tests set replies on Controller, call
 * services on BackEnd, and then inspect Controller.Received through LastRequest and Received.
 */
using System;
using System.Linq;
using AgentCommProxy.ServiceDaemon;
using ControllerStandIn;

namespace AgentFramework.Tests
{
    /// <summary>
    /// The back end's CommunicationServer and the stand-in controller, each on a free loopback port.
    /// </summary>
    public sealed class Loopback : IDisposable
    {
        public readonly CommunicationServer BackEnd;
        public readonly StandInController Controller;

        public Loopback()
        {
            string backEndPrefix = StandInController.FreeLoopbackPrefix();
            string controllerPrefix = StandInController.FreeLoopbackPrefix();
            // The two prefixes are passed in opposite order, so each side listens on its own
            // prefix and sends to the other's.
            BackEnd = new CommunicationServer(backEndPrefix, controllerPrefix);
            Controller = new StandInController(controllerPrefix, backEndPrefix);
            BackEnd.Start();
        }

        /// <summary>
        /// The last request that the controller received for this method.
        /// </summary>
        public HttpComm.Message LastRequest(ushort serviceId, ushort methodId)
        {
            // Last throws if the controller never received a request of this type, which fails the
            // test at that point.
            return Controller.Received.Last(m => m.type == RequestType.Create(serviceId, methodId));
        }

        public T Received<T>(ushort serviceId, ushort methodId)
        {
            return ProtoBufDataSerializer.Deserialize<T>(LastRequest(serviceId, methodId).data);
        }

        public static bool IsException(HttpComm.Message reply)
        {
            // The flags must match exactly, so a reply with any further bit set does not count as
            // an exception reply.
            return reply.flags == (byte)(MessageFlags.Response | MessageFlags.Exception);
        }

        public void Dispose()
        {
            Controller.Dispose();
            BackEnd.Dispose();
        }
    }
}
