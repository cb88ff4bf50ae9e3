using System;
using System.Collections.Generic;

namespace AgentFramework
{
    /// <summary>
    /// A service whose calls the controller forwards to agents, and whose incoming requests come
    /// from agents through the controller.
    /// </summary>
    public abstract class ForwardService : DuplexHttpService
    {
        /// <summary>
        /// The agents that each call goes to; the host fills it for the calls to many agents.
        /// </summary>
        public List<string> agentDestinations = new List<string>();

        protected new Func<HttpComm.Message, ClientInfo, HttpComm.Message> onClientRequest;

        protected ForwardService(ICommunicationServer server)
            : base(server)
        {
        }

        protected override HttpComm.Message OnRequest(HttpComm.Message request)
        {
            var handler = onClientRequest;
            if (handler == null)
            {
                return ServiceResponse.CreateInvalid(request);
            }

            var clientInfo = new ClientInfo { controllerId = new Guid(request.clientId), agentId = request.agentId, agentName = request.agentName };
            return handler(request, clientInfo);
        }

        protected override void Address(HttpComm.Message request)
        {
            request.agentIds.AddRange(agentDestinations);
        }
    }
}
