/*
 * Wraps the two controller calls that start and stop a network computer discovery. The start call
 * sends the user, the password passed through Security.Encrypt, and the last-logon cutoff as an
 * OLE Automation date. It then maps each returned computer into a DeviceObject, and maps the
 * controller's result detail into the local DiscoveryResultDetail enum. An AgentException raised
 * around the call is rethrown as ComputerDiscoveryException, with the same code and HRESULT.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using PC = IntegratorController;

namespace AgentFramework
{
    [ServiceId((ushort)Controller.ServiceId.ComputerDiscovery)]
    [CommunicationId((byte)CommunicationId.Controller)]
    public class ComputerDiscoveryService : DuplexHttpService
	{
		private Log log = new Log("ComputerDiscoveryService");

        public ComputerDiscoveryService(ICommunicationServer server)
            : base(server) { }

        /// <summary>
        /// Returns the devices in the order the controller listed them, paired with the mapped
        /// detail. If cancellation is seen after the reply has arrived, OperationCanceledException
        /// is thrown and the reply is dropped.
        /// </summary>
        public async Task<Tuple<List<DeviceObject>, DiscoveryResultDetail>> StartComputerDiscovery(string user, string password, DateTime lastLogon, CancellationToken ct)
        {
            log.Info("Start network discovery...");
            try
            {
                PC.Computers controllerResponse = await Call<PC.Computers, PC.DiscoveryParameters>(
                    (ushort)ServiceMethod.StartComputerDiscovery,
                    new PC.DiscoveryParameters() { lastLogon = lastLogon.ToOADate(), user = user, password = Security.Encrypt(password) }, ct);

                ct.ThrowIfCancellationRequested();

                List<DeviceObject> devices = new List<DeviceObject>();
                // The detail is logged in its raw controller form, before it is mapped.
                log.Info("Received {0} computers. Discovery result details: {1}", controllerResponse.computer.Count, controllerResponse.detail.ToString());

                foreach (var c in controllerResponse.computer)
                {
                    log.Info("Received computer: {0}, type={1}, lastLogon={2}.", c.name, c.type == null ? "Null" : c.type.ToString(), c.lastLogon == null ? "Null" : c.lastLogon.ToString());
                    // The type falls back to NotAvailable when the controller left it null or sent
                    // a number that no ComputerType member has. Without this check the cast below
                    // could produce an unnamed enum value.
                    var computerType = ComputerType.NotAvailable;

                    if (c.type != null && Enum.IsDefined(typeof(ComputerType), c.type))
                    {
                        computerType = (ComputerType)c.type;

                    }
                    devices.Add(new DeviceObject()
                    {
                        type = computerType,
                        operatingSystem = c.operatingSystem,
                        name = c.name,
                        servicePack = c.servicePack,
                        osVersion = c.osVersion,
                        lastLogon = c.lastLogon == null ? 0 : (long)c.lastLogon
                    });
                }

                log.Info("Received {0} devices.", devices.Count);
                return Tuple.Create<List<DeviceObject>, DiscoveryResultDetail>(devices, DeserializeDiscoveryResultDetail(controllerResponse.detail));
            }
            catch (AgentException ex)
            {
                // The numeric ErrorCode is cast to ControllerErrorCode unchanged, and the HRESULT
                // is carried over.
                throw new ComputerDiscoveryException((ControllerErrorCode)ex.ErrorCode, ex.HResult);
            }
        }

        public async Task StopComputerDiscovery(CancellationToken ct)
        {
            log.Info("Stop computer discovery...");
            await Call(
                (ushort)ServiceMethod.StopComputerDiscovery,
                new PC.NoParams(), ct);

            ct.ThrowIfCancellationRequested();

            log.Info("Stopped");
        }

        #region Deserialization
        /// <summary>
        /// Only the two browser-service outcomes have a counterpart; every other controller value
        /// becomes None.
        /// </summary>
        private DiscoveryResultDetail DeserializeDiscoveryResultDetail(PC.DiscoveryResultDetail detail)
        {
            switch (detail)
            {
                case PC.DiscoveryResultDetail.BrowserServiceStarted:
                    return DiscoveryResultDetail.BrowserServiceStarted;
                case PC.DiscoveryResultDetail.BrowserServiceStartFailed:
                    return DiscoveryResultDetail.BrowserServiceStartFailed;
                default:
                    return DiscoveryResultDetail.None;
            }
        }
        #endregion Deserialization

        #region ServiceMethods
        /// <summary>
        /// These method ids are passed as ushort to Call, so their numbers are what the controller
        /// receives.
        /// </summary>
        enum ServiceMethod : ushort
        {
            StartComputerDiscovery = 1,
            StopComputerDiscovery = 2
        }
        #endregion ServiceMethods
    }

    /// <summary>
    /// Flat result record filled from one controller computer entry; its type and lastLogon fields
    /// already carry the fallbacks applied above.
    /// </summary>
    public class DeviceObject
    {
        public ComputerType type;
        public string operatingSystem;
        public string name;
        public string servicePack;
        public string osVersion;
        public long lastLogon;
    }

    /// <summary>
    /// Discovery failures, with a ControllerErrorCode and the HRESULT of the underlying
    /// AgentException.
    /// </summary>
    public class ComputerDiscoveryException : DerivedAgentException<ControllerErrorCode>
    {
        public ComputerDiscoveryException(ControllerErrorCode errorCode, Int32 hresult) : base(errorCode, hresult) { }
    }

}
