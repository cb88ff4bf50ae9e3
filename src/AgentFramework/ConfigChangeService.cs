/*
 * Tells the controller that the configuration at a location path has changed. It sends the path,
 * user and password in a ConfigChangeMessage and waits only for the call to complete, since no
 * reply payload is read. Errors from the call are not rewrapped here.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using PC = IntegratorController;

namespace AgentFramework
{
    [ServiceId((ushort)Controller.ServiceId.ConfigChange)]
    [CommunicationId((byte)CommunicationId.Controller)]
    public class ConfigChangeService : DuplexHttpService
	{
		private Log log = new Log("ComputerDiscoveryService");

		public ConfigChangeService(ICommunicationServer server)
            : base(server) {}

        /// <summary>
        /// Cancellation observed after the call has completed still throws
        /// OperationCanceledException, even though the notice was already sent.
        /// </summary>
        public async Task ConfigChangeLocation(string locationPath, string user, string password, CancellationToken ct)
        {
            log.Info("Notify the configuration changed...");
            PC.ConfigChangeMessage request = new PC.ConfigChangeMessage()
            {
                locationPath = locationPath,
                user = user,
                password = password
            };


            await Call(
                (ushort)ServiceMethod.ConfigChangeLocation, request, ct);

            ct.ThrowIfCancellationRequested();

            log.Info("Notification sent");
        }

        #region ServiceMethods
        enum ServiceMethod : ushort
        {
            ConfigChangeLocation = 1,
        }
        #endregion ServiceMethods
    }
}
