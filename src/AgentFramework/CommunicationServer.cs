/*
 * Start opens the listener and runs Listen in the background. Listen hands each accepted request
 * to its own Serve task, which parses the body, picks the handler that Register stored for the
 * request's service id, and writes the serialized reply. Send posts a message to the peer and
 * parses the answer, and Dispose closes both ends.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using AgentFramework;

namespace AgentCommProxy.ServiceDaemon
{
    /// <summary>
    /// The program's HTTP end. It listens on the prefix its creator gives; each POST body is an
    /// HttpComm.Message, dispatched by service id to the registered handler, and the handler's
    /// reply is written back. Requests go out as POSTs to the peer address.
    /// </summary>
    public class CommunicationServer : ICommunicationServer, IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly HttpClient client = new HttpClient();
        private readonly string peerAddress;
        private readonly ConcurrentDictionary<ushort, Func<HttpComm.Message, HttpComm.Message>> handlers = new ConcurrentDictionary<ushort, Func<HttpComm.Message, HttpComm.Message>>();
        private Log log = new Log("CommunicationServer");

        public CommunicationServer(string prefix, string peerAddress)
        {
            listener.Prefixes.Add(prefix);
            this.peerAddress = peerAddress;
        }

        public void Register(ushort serviceId, Func<HttpComm.Message, HttpComm.Message> handler)
        {
            // This assigns rather than calling Add, so registering an id again replaces its
            // handler instead of throwing.
            handlers[serviceId] = handler;
        }

        public void Start()
        {
            listener.Start();
            // Listen is not awaited. Handlers registered after Start still apply, since Dispatch
            // looks them up on each request.
            Task.Run(Listen);
        }

        private async Task Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    // The listener was stopped.
                    return;
                }
                // Not awaited, so a slow handler does not hold up the next accept, and several
                // requests may run at the same time.
                _ = Task.Run(() => Serve(context));
            }
        }

        private void Serve(HttpListenerContext context)
        {
            try
            {
                var body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                HttpComm.Message request = ProtoBufDataSerializer.Deserialize<HttpComm.Message>(body.ToArray());
                // A handler that throws lands in the catch below, so the caller gets status 500
                // with no body rather than an exception reply.
                byte[] reply = ProtoBufDataSerializer.Serialize(Dispatch(request));
                context.Response.OutputStream.Write(reply, 0, reply.Length);
            }
            catch (Exception ex)
            {
                log.Error("Request failed: {0}", ex.ToString());
                context.Response.StatusCode = 500;
            }
            context.Response.Close();
        }

        private HttpComm.Message Dispatch(HttpComm.Message request)
        {
            Func<HttpComm.Message, HttpComm.Message> handler;
            // Example: type 0x00010001 has service id 1, which is the Controller entry, and method
            // id 1.
            if (!handlers.TryGetValue(RequestType.GetServiceId(request.type), out handler))
            {
                // An unknown service id gets a normal reply flagged Invalid, which
                // DuplexHttpService.Send turns into an AgentException.
                return ServiceResponse.CreateInvalid(request);
            }
            return handler(request);
        }

        public async Task<HttpComm.Message> Send(HttpComm.Message request, CancellationToken ct)
        {
            using (var content = new ByteArrayContent(ProtoBufDataSerializer.Serialize(request)))
            using (HttpResponseMessage response = await client.PostAsync(peerAddress, content, ct))
            {
                // A 500 from the peer's Serve becomes an HttpRequestException here.
                response.EnsureSuccessStatusCode();
                return ProtoBufDataSerializer.Deserialize<HttpComm.Message>(await response.Content.ReadAsByteArrayAsync(ct));
            }
        }

        public void Dispose()
        {
            // Closing the listener makes the pending GetContextAsync throw, which ends Listen
            // through its catch.
            listener.Close();
            client.Dispose();
        }
    }
}
