/*
 * Agent-side endpoint of the controller's main service, working in both directions. Outgoing, it
 * asks the controller for its identity, proxy check, agent communication settings and installer,
 * and it announces new settings for a policy; each of these rewraps AgentException as
 * ControllerException. Incoming, the constructor installs OnClientRequest, which serves only the
 * GetSettings method of this service id. For controller settings it asks the
 * OnGetControllerSettings callback, converts the answer to the protocol types and serializes it.
 * Bad incoming requests get an invalid or exception response rather than a thrown exception.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Threading;
using PC = IntegratorController;

namespace AgentFramework
{
    [ServiceId((ushort)Controller.ServiceId.Controller)]
    [CommunicationId((byte)CommunicationId.Controller)]
    public partial class Controller : DuplexHttpService
    {
        private Log log = new Log("Controller");

        public Controller(ICommunicationServer server)
            : base(server)
        {
            // Routes requests arriving from the client to OnClientRequest.
            onClientRequest = OnClientRequest;
        }

        public async Task<ControllerInfo> GetInfo(CancellationToken ct)
        {
            log.Info("Get Controller Info...");
            try
            {
                PC.ControllerInfo response = await Call<PC.ControllerInfo, PC.NoParams>(
                    (ushort)ServiceMethod.GetInfoMethodId,
                    new PC.NoParams { },
                    ct);

                ct.ThrowIfCancellationRequested();
                log.Info("Received Controller Info: hostName={0}, tenantID={1}, ID={2}", response.hostName, response.tenantID, response.ID);

                return new ControllerInfo()
                {
                    hostName = response.hostName,
                    tenantID = response.tenantID,
                    ID = response.ID,
                    address = IPAddress.Parse(response.address)
                };
            }
            catch (AgentException ex)
            {
                throw new ControllerException((ControllerErrorCode)ex.ErrorCode, ex.HResult);
            }
        }
        
        /// <summary>
        /// Receives the requesting client's id, the policy id and the timestamp the client already
        /// holds, which is DateTime.MinValue when the client sent none. Returning null, or settings
        /// that are null, produces an empty reply.
        /// </summary>
        public delegate TimedSettings<ControllerSettings> GetControllerSettingsCallback(Guid controllerClient, string policyId, DateTime timestamp);
        /// <summary>
        /// Read once per request in CallGetControllerSettings; if nobody has subscribed,
        /// controller-settings requests get an empty reply.
        /// </summary>
        public GetControllerSettingsCallback OnGetControllerSettings;

        /// <summary>
        /// A request for another service id gets the invalid response built first. An unknown
        /// method id gets an exception response naming the id. Only GetSettings reaches
        /// CallGetSettings.
        /// </summary>
        private HttpComm.Message OnClientRequest(HttpComm.Message request)
        {
            HttpComm.Message response = ServiceResponse.CreateInvalid(request);

            UInt16 serviceId = RequestType.GetServiceId(request.type);
            if (serviceId != GetServiceId())
            {
                return response;
            }

            UInt16 methodId = RequestType.GetMethodId(request.type);
            if (methodId == (ushort)ClientRequestMethod.GetSettingsMethodId)
            {
                return CallGetSettings(request);
            }

            return CreateException(request, string.Format("Invalid method id:{0}.", methodId.ToString()));
        }

        private HttpComm.Message CreateException(HttpComm.Message request, string errorMessage)
        {
            log.Error(errorMessage);
            return ServiceResponse.CreateException(request, errorMessage);
        }

        private HttpComm.Message CallGetSettings(HttpComm.Message request)
        {
            try
            {
                // Every failure from here on, such as a bad payload, a missing type or a throwing
                // callback, is caught below and becomes an exception response, so nothing is
                // thrown back to the caller.
                var getSettingsRequest = ProtoBufDataSerializer.Deserialize<PC.GetSettingsParameters>(request.data);

                // type is nullable, and .Value on a missing type throws InvalidOperationException,
                // which the catch converts.
                var settingType = getSettingsRequest.type.Value;

                // Timestamps travel as UTC file times, which count 100 ns ticks from 1601-01-01;
                // for example, 0 decodes to 1601-01-01 00:00 UTC. An absent value becomes MinValue
                // instead.
                DateTime currentTimestamp = !getSettingsRequest.currentTimestamp.HasValue ?
                    DateTime.MinValue : 
                    DateTime.FromFileTimeUtc(getSettingsRequest.currentTimestamp.Value);

                TimedSettings<byte[]> result = null;
                switch (settingType)
                {
                    // These four types are accepted but answered with an empty GetSettingsResult:
                    // no settings and no timestamp.
                    case PC.GetSettingsParameters.SettingType.Main:
                    case PC.GetSettingsParameters.SettingType.All:
                    case PC.GetSettingsParameters.SettingType.Languard:
                    case PC.GetSettingsParameters.SettingType.Antivirus:
                        break;
                    case PC.GetSettingsParameters.SettingType.Controller:
                        // The client id bytes become the Guid the callback sees. A byte array that
                        // is not 16 bytes long makes the Guid constructor throw, which ends in an
                        // exception response.
                        result = CallGetControllerSettings(new Guid(request.clientId), getSettingsRequest.policyId, currentTimestamp);
                        break;

                    default:
                        return CreateException(request, string.Format("Unknown settings type {0}", getSettingsRequest.type));
                }

                var response = new PC.GetSettingsResult();
                // A null result leaves both fields unset, which is how "nothing to send" reaches
                // the client.
                if (result != null)
                {
                    response.settings = result.settings;
                    response.timestamp = result.timestamp.ToFileTimeUtc();
                }

                return ServiceResponse.Create(request, response);
            }
            catch (Exception ex)
            {
                return CreateException(request, string.Format("Get controller settings failed: {0}.", ex.ToString()));
            }
        }

        /// <summary>
        /// Copies the delegate into a local first, so an unsubscribe between the null check and the
        /// invoke cannot cause a NullReferenceException. It then converts the settings to protocol
        /// types and serializes them to bytes, keeping the callback's timestamp unchanged.
        /// </summary>
        private TimedSettings<byte[]> CallGetControllerSettings(Guid clientId, string policyId, DateTime timestamp)
        {
            var callback = OnGetControllerSettings;
            if (callback == null)
            {
                log.Info("CallGetControllerSettings() OnGetControllerSettings == null");
                return null;
            }

            var timedSettings = callback(clientId, policyId, timestamp);

            if (timedSettings == null || timedSettings.settings == null)
            {
                log.Info("CallGetControllerSettings() settings: {0}, settings.settings: {1}", 
                    timedSettings == null ? "null" : "not null",
                    timedSettings == null || timedSettings.settings == null ? "null" : "not null");
                return null;
            }

            var controllerSettings = From(timedSettings.settings);

            return new TimedSettings<byte[]>
            {
                settings = ProtoBufDataSerializer.Serialize(controllerSettings),
                timestamp = timedSettings.timestamp
            };
        }

        /// <summary>
        /// Copies only the sections that are set; a null section stays unset in the protocol
        /// object.
        /// </summary>
        private PC.ControllerSettings From(ControllerSettings settings)
        {
            var result = new PC.ControllerSettings();

            if (settings.updateScheduleSettings != null)
            {
                result.updateScheduleSettings = From(settings.updateScheduleSettings);
            }

            if (settings.agentUpgradeCredentials != null)
            {
                result.agentUpgradeCredentials = From(settings.agentUpgradeCredentials);
            }

            return result;
        }

        /// <summary>
        /// updateStart goes through UnixTime.ToUnixTime only when it has a value, and is left unset
        /// otherwise. autoUpdate, the interval and the four parameters are copied as they are.
        /// </summary>
        private PC.UpdateScheduleSettings From(UpdateScheduleSettings settings)
        {
            var result = new PC.UpdateScheduleSettings();

            result.autoUpdate = settings.autoUpdate;

            if (settings.updateStart != null)
            {
                result.updateStart = UnixTime.ToUnixTime(settings.updateStart.Value);
            }

            result.scheduleInterval = settings.scheduleInterval;
            result.scheduleParam1 = settings.scheduleParam1;
            result.scheduleParam2 = settings.scheduleParam2;
            result.scheduleParam3 = settings.scheduleParam3;
            result.scheduleParam4 = settings.scheduleParam4;

            return result;
        }

        /// <summary>
        /// Only the password is passed through Security.Encrypt, the same step
        /// StartComputerDiscovery uses; the user name goes out plain.
        /// </summary>
        private PC.LoginCredentials From(LoginCredentials agentUpgradeCredentials)
        {
            return new PC.LoginCredentials()
            {
                user = agentUpgradeCredentials.user,
                password = Security.Encrypt(agentUpgradeCredentials.password)
            };
        }

        public async Task NewSettings(string policyId, CancellationToken ct)
        {
            log.Info("NewSettings ...");

            // Only policyId comes from the caller; settingsId is always sent as SettingType.Controller.
            var request = new PC.NewSettingsParameters()
            {
                policyId = policyId,

                settingsId = (int)PC.GetSettingsParameters.SettingType.Controller,
            };

            await Call((ushort)ServiceMethod.NewSettingsMethodId, request, ct);

            ct.ThrowIfCancellationRequested();
        }

        /// <summary>
        /// Returns the controller's valid flag as reported; a failed call surfaces as
        /// ControllerException.
        /// </summary>
        public async Task<bool> CheckProxyServerConnection(CancellationToken ct)
        {
            log.Info("Check ProxyServer connection ...");
            try
            {
                PC.CheckProxyServerResponse response = await Call<PC.CheckProxyServerResponse, PC.NoParams>(
                    (ushort)ServiceMethod.CheckProxyServerConnectionMethodId,
                    new PC.NoParams { },
                    ct);

                ct.ThrowIfCancellationRequested();
                log.Info("Received Check ProxyServer connection response: {0}", response.valid);

                return response.valid;
            }
            catch (AgentException ex)
            {
                throw new ControllerException((ControllerErrorCode)ex.ErrorCode, ex.HResult);
            }
        }

        public async Task<AgentCommunicationSettings> GetAgentCommunicationSettings(CancellationToken ct)
        {
            log.Info("Get the agent communication settings...");
            try
            {
                PC.AgentCommunicationSettings response = await Call<PC.AgentCommunicationSettings, PC.NoParams>(
                    (ushort)ServiceMethod.GetAgentCommunicationSettings,
                    new PC.NoParams { },
                    ct);

                ct.ThrowIfCancellationRequested();
                // The log line prints addresses, users and the certificate flag, but leaves out
                // the three passwords.
                log.Info("Agent communication settings: serverAddress={0}, serverAddressesList = {1}, serverUser={2}, proxyAddress={3}, proxyUser={4}, validateCertificate={5}, updateProxyAddress={6}, updateProxyAddressesList={7}, updateProxyUser={8}",
                    response.serverAddress, response.serverAddressesList, response.serverUser, response.proxyAddress, response.proxyUser, response.validateCertificate, response.updateProxyAddress, response.updateProxyAddressesList, response.updateProxyUser);

                // The passwords arrive encrypted and are turned back into plain text with
                // Security.Decrypt. A missing validateCertificate is taken as false.
                return new AgentCommunicationSettings()
                {
                    serverAddress = response.serverAddress,
                    serverAddressesList = response.serverAddressesList,
                    serverUser = response.serverUser,
                    serverPassword = Security.Decrypt(response.serverPassword),
                    proxyAddress = response.proxyAddress,
                    proxyUser = response.proxyUser,
                    proxyPassword = Security.Decrypt(response.proxyPassword),
                    validateCertificate = response.validateCertificate ?? false,
                    updateProxyAddress = response.updateProxyAddress,
                    updateProxyAddressesList = response.updateProxyAddressesList,
                    updateProxyUser = response.updateProxyUser,
                    updateProxyPassword = Security.Decrypt(response.updateProxyPassword),
                };
            }
            catch (AgentException ex)
            {
                throw new ControllerException((ControllerErrorCode)ex.ErrorCode, ex.HResult);
            }
        }

        public async Task<AgentInstallerResponse> GetAgentInstaller(CancellationToken ct)
        {
            log.Info("Get the agent installer archive...");
            try
            {
                PC.AgentInstallerResponse response = await Call<PC.AgentInstallerResponse, PC.NoParams>(
                    (ushort)ServiceMethod.GetAgentInstaller,
                    new PC.NoParams { },
                    ct);

                ct.ThrowIfCancellationRequested();
                log.Info("Agent Installer from controller: Size = {0}, Checksum= {1}",
                    response.InstallerSize, response.InstallerCheckSum);

                // ToArray builds a new byte array from the received installer data; the size and
                // checksum are passed through without being checked against it.
                return new AgentInstallerResponse()
                {
                    InstallerSize = response.InstallerSize,
                    InstallerCheckSum = response.InstallerCheckSum,
                    InstallerData = response.InstallerData.ToArray()
                };
            }
            catch (AgentException ex)
            {
                throw new ControllerException((ControllerErrorCode)ex.ErrorCode, ex.HResult);
            }
        }

        #region ServiceMethods
        /// <summary>
        /// Ids for calls the agent makes to the controller, numbered apart from
        /// ClientRequestMethod. Both use the value 3 without clashing, because one set goes out in
        /// Call and the other is matched against incoming requests.
        /// </summary>
        enum ServiceMethod : ushort
        {
            GetInfoMethodId = 1,
            NewSettingsMethodId = 2,
            CheckProxyServerConnectionMethodId = 3,
            GetAgentCommunicationSettings = 4,
            GetAgentInstaller = 5,
        }
        #endregion ServiceMethods

        #region ClientRequestMethods
        /// <summary>
        /// Method ids accepted from incoming requests in OnClientRequest.
        /// </summary>
        enum ClientRequestMethod : ushort
        {
            GetSettingsMethodId = 3,
        }
        #endregion ClientRequestMethods
    }

    /// <summary>
    /// Either section may be null; the From conversion skips null sections.
    /// </summary>
    public class ControllerSettings
    {
        public UpdateScheduleSettings updateScheduleSettings;
        public LoginCredentials agentUpgradeCredentials;
    }

    /// <summary>
    /// address is parsed from the controller's text, so it is never a raw string here.
    /// </summary>
    public class ControllerInfo
    {
        public string hostName;
        public string tenantID;
        public string ID;
        public IPAddress address;
    }

    /// <summary>
    /// Holds plain-text passwords after Security.Decrypt. validateCertificate is false when the
    /// controller omits it.
    /// </summary>
    public class AgentCommunicationSettings
    {
        public string serverAddress;
        public string serverAddressesList;
        public string serverUser;
        public string serverPassword;

        public string proxyAddress;
        public string proxyUser;
        public string proxyPassword;

        public bool validateCertificate;

        public string updateProxyAddress;
        public string updateProxyAddressesList;
        public string updateProxyUser;
        public string updateProxyPassword;
    }

    /// <summary>
    /// Filled by GetAgentInstaller from the controller's size, checksum and data.
    /// </summary>
    public class AgentInstallerResponse
    {
        public string InstallerVersion
        {
            get;
            set;
        }

        public Int64 InstallerSize
        {
            get;
            set;
        }

        public String InstallerCheckSum
        {
            get;
            set;
        }

        public byte[] InstallerData
        {
            get;
            set;
        }
    }


    // a Controller exception
    public class ControllerException : DerivedAgentException<ControllerErrorCode>
    {
        public ControllerException(ControllerErrorCode errorCode, Int32 hresult) : base(errorCode, hresult) { }
    }
}
