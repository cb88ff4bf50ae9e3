// Stand-in for the on-premise controller and the agents behind it: it holds what its caller gives it and records what it receives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using AgentCommProxy.ServiceDaemon;
using AgentFramework;
using IntegratorController;

namespace ControllerStandIn
{
    /// <summary>
    /// The controller's end of the wire, on the project's own CommunicationServer. A call to the
    /// controller gets the reply set for its service and method, or an exception reply; a call
    /// forwarded to agents gets one AgentResult per destination, and an agent it was not given
    /// answers with a non-zero errorCode.
    /// </summary>
    public sealed class StandInController : IDisposable
    {
        public readonly Guid Id = Guid.NewGuid();

        private readonly CommunicationServer server;
        private readonly Dictionary<uint, Func<HttpComm.Message, HttpComm.Message>> replies = new Dictionary<uint, Func<HttpComm.Message, HttpComm.Message>>();
        private readonly Dictionary<Tuple<string, uint>, ResultsList.AgentResult> agentResults = new Dictionary<Tuple<string, uint>, ResultsList.AgentResult>();
        private readonly List<HttpComm.Message> received = new List<HttpComm.Message>();
        private int lastRequestId;

        public StandInController(string prefix, string backEndAddress)
        {
            server = new CommunicationServer(prefix, backEndAddress);
            foreach (Type service in typeof(DuplexHttpService).Assembly.GetTypes())
            {
                ServiceIdAttribute serviceId = service.GetCustomAttribute<ServiceIdAttribute>();
                if (serviceId != null)
                {
                    server.Register(serviceId.Id, Answer);
                }
            }
            server.Start();
        }

        /// <summary>
        /// An address on the loopback interface whose port was free a moment ago.
        /// </summary>
        public static string FreeLoopbackPrefix()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return string.Format("http://127.0.0.1:{0}/", port);
        }

        public void SetReply<T>(ushort serviceId, ushort methodId, T reply)
        {
            lock (received)
            {
                replies[RequestType.Create(serviceId, methodId)] = request => ServiceResponse.Create(request, reply);
            }
        }

        /// <summary>
        /// A null result stands for an agent that does not answer: it is left out of the list.
        /// </summary>
        public void SetAgentResult(string agent, ushort serviceId, ushort methodId, ResultsList.AgentResult result)
        {
            lock (received)
            {
                agentResults[Tuple.Create(agent, RequestType.Create(serviceId, methodId))] = result;
            }
        }

        public List<HttpComm.Message> Received
        {
            get
            {
                lock (received)
                {
                    return received.ToList();
                }
            }
        }

        /// <summary>
        /// Sends a request to the back end as this controller, or on behalf of one of its agents.
        /// </summary>
        public Task<HttpComm.Message> Send<P>(ushort serviceId, ushort methodId, P param, string agentId = null, string agentName = null)
        {
            var request = new HttpComm.Message
            {
                id = (uint)Interlocked.Increment(ref lastRequestId),
                type = RequestType.Create(serviceId, methodId),
                clientId = Id.ToByteArray(),
                data = ProtoBufDataSerializer.Serialize(param),
                agentId = agentId,
                agentName = agentName
            };
            return server.Send(request, CancellationToken.None);
        }

        private HttpComm.Message Answer(HttpComm.Message request)
        {
            lock (received)
            {
                received.Add(request);
                if (request.communicationId == (byte)CommunicationId.Agent)
                {
                    var results = new ResultsList();
                    foreach (string agent in request.agentIds)
                    {
                        ResultsList.AgentResult result;
                        if (!agentResults.TryGetValue(Tuple.Create(agent, request.type), out result))
                        {
                            result = new ResultsList.AgentResult { name = agent, errorCode = 1 };
                        }
                        if (result != null)
                        {
                            results.agentresult.Add(result);
                        }
                    }
                    return ServiceResponse.Create(request, results);
                }

                Func<HttpComm.Message, HttpComm.Message> reply;
                if (replies.TryGetValue(request.type, out reply))
                {
                    return reply(request);
                }
                return ServiceResponse.CreateException(request, "The stand-in controller has no reply for this call.");
            }
        }

        public void Dispose()
        {
            server.Dispose();
        }
    }
}
