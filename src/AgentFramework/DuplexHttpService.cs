using System;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace AgentFramework
{
    /// <summary>
    /// A service that calls out through the communication server and answers the requests that
    /// reach it under its ServiceId.
    /// </summary>
    public abstract class DuplexHttpService
    {
        /// <summary>
        /// Subclasses set this after the base constructor, so it is read per request; unset, the
        /// reply is CreateInvalid.
        /// </summary>
        protected Func<HttpComm.Message, HttpComm.Message> onClientRequest;

        private readonly ICommunicationServer server;
        private static int lastRequestId;

        protected DuplexHttpService(ICommunicationServer server)
        {
            this.server = server;
            server.Register(GetServiceId(), OnRequest);
        }

        public ushort GetServiceId()
        {
            return GetType().GetCustomAttribute<ServiceIdAttribute>().Id;
        }

        protected virtual HttpComm.Message OnRequest(HttpComm.Message request)
        {
            var handler = onClientRequest;
            return handler == null ? ServiceResponse.CreateInvalid(request) : handler(request);
        }

        /// <summary>
        /// Lets a subclass add routing to an outgoing request.
        /// </summary>
        protected virtual void Address(HttpComm.Message request)
        {
        }

        protected async Task<R> Call<R, P>(ushort methodId, P param, CancellationToken ct)
        {
            HttpComm.Message reply = await Send(methodId, param, ct);
            return ProtoBufDataSerializer.Deserialize<R>(reply.data);
        }

        protected Task Call<P>(ushort methodId, P param, CancellationToken ct)
        {
            return Send(methodId, param, ct);
        }

        /// <summary>
        /// A transport failure, an exception reply (its text as the Message) and an invalid reply
        /// each raise AgentException with a general error code and E_FAIL.
        /// </summary>
        private async Task<HttpComm.Message> Send<P>(ushort methodId, P param, CancellationToken ct)
        {
            var request = new HttpComm.Message
            {
                id = (uint)Interlocked.Increment(ref lastRequestId),
                type = RequestType.Create(GetServiceId(), methodId),
                communicationId = GetType().GetCustomAttribute<CommunicationIdAttribute>().Id,
                data = ProtoBufDataSerializer.Serialize(param)
            };
            Address(request);

            HttpComm.Message reply;
            try
            {
                reply = await server.Send(request, ct);
            }
            catch (Exception ex) when (!ct.IsCancellationRequested)
            {
                throw Failure(ex.Message);
            }

            if ((reply.flags & (byte)MessageFlags.Exception) != 0)
            {
                throw Failure(Encoding.UTF8.GetString(reply.data ?? new byte[0]));
            }
            if ((reply.flags & (byte)MessageFlags.Invalid) != 0)
            {
                throw Failure("Invalid reply.");
            }
            return reply;
        }

        private static AgentException Failure(string message)
        {
            return new AgentException((int)AgentErrorCode.eerror_general_error, unchecked((int)0x80004005), message);
        }
    }
}
