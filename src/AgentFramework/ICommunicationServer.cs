using System;
using System.Threading;
using System.Threading.Tasks;

namespace AgentFramework
{
    /// <summary>
    /// The seam between the services and the HTTP server.
    /// </summary>
    public interface ICommunicationServer
    {
        /// <summary>
        /// Incoming requests whose type carries this service id go to the handler.
        /// </summary>
        void Register(ushort serviceId, Func<HttpComm.Message, HttpComm.Message> handler);

        Task<HttpComm.Message> Send(HttpComm.Message request, CancellationToken ct);
    }
}
