/*
 * Controller-side service that exchanges protobuf messages with agents in both directions.
 * Outgoing methods set agentDestinations (the single-agent overloads narrow it to one agent), pass
 * a method id and parameters to the inherited Call, wrap the returned ResultsList with
 * Common.ExtractAgentResultList, and turn failures into operation-specific exceptions. Inbound
 * agent requests reach OnClientRequest, which the constructor installs. It dispatches by method id
 * either to the settings and license handlers, which ask host-supplied callbacks for data, or to
 * the awake, stop and remove events. The data classes, exception types and AgentResult further
 * down carry values across this boundary.
 */
using System;
using System.Collections.Generic;

namespace AgentFramework
{
    /// <summary>
    /// Registered as service 14. Outgoing ids go to Call and inbound ids are matched in
    /// OnClientRequest, so one value can mean different things in each direction: 1 sends NoParams
    /// out but carries GetSettingsParameters in.
    /// </summary>
    [ServiceId(14)]
    [CommunicationId((byte)CommunicationId.Agent)]
    public class Agent : ForwardService, IAgentSettings
    {
        #region Notifications from Agent - delegates
        /// <summary>
        /// Raised through AwakeAgent with the fields of the agent's AgentDetails message.
        /// AgentNotification handlers get only the first four of these; this one also gets
        /// controllerGuid.
        /// </summary>
        public delegate void AgentAwakeNotification(string agentId, string agentName, string agentFullyQualifiedDomainName, List<string> agentIpAddresses, string controllerGuid);
        /// <summary>
        /// Host callback used when an agent asks for an antivirus license. Returning null gives the
        /// agent an empty license message, not an error.
        /// </summary>
        public delegate AgentLicense<AntivirusLicense> AntivirusLicenseCallback(Guid controllerClient, string agentId, string agentKnownName);
        public delegate AgentLicense<EndPointSecurityLicense> EndPointSecurityLicenseCallback(Guid controllerClient, string agentId, string agentKnownName);
        /// <summary>
        /// Host callback for main settings. timestamp is the agent's current settings time, or
        /// DateTime.MinValue when the agent sent none; the returned timestamp goes back to the
        /// agent as a UTC FILETIME.
        /// </summary>
        public delegate TimedSettings<AgentSettings> GetAgentSettingsCallback(Guid controllerClient, string agentId, string agentKnownName, string policyId, DateTime timestamp);
        #endregion

        #region Variables
        // MethodIds of messages exchanged with Agents
        const ushort NewSettingsMethodId = 6;
        /// <summary>
        /// Has the same value, 7, as AwakeAgentMethodId. It is used only for the outgoing Call in
        /// NotifyAgent, while a 7 arriving in OnClientRequest is handled as an awake notification.
        /// </summary>
        const ushort LicenseNotifyMethodId = 7;
        /// <summary>
        /// Inbound-only ids: OnClientRequest routes 7, 8 and 9 to AwakeAgent, StopAgent and
        /// RemoveAgent respectively.
        /// </summary>
        public const ushort AwakeAgentMethodId = 7;
        public const ushort StopAgentMethodId = 8;
        public const ushort RemoveAgentMethodId = 9;

        /// <summary>
        /// CallGetAntivirusLicense invokes this without a null check. If it is unassigned, the
        /// exception is caught in CallGetLicense and returned to the agent as an exception
        /// response.
        /// </summary>
        public AntivirusLicenseCallback OnGetAntivirusLicense;
        public EndPointSecurityLicenseCallback OnGetEndPointSecurityLicense;
        /// <summary>
        /// CallGetAgentSettings invokes this without a null check. If it is unassigned,
        /// CallGetSettings catches the exception and replies with an exception response.
        /// </summary>
        public GetAgentSettingsCallback OnGetAgentSettings;

        // Events raised on notifications from Agents
        public event AgentAwakeNotification AwakeAgent;
        public event AgentNotification StopAgent;
        public event AgentNotification RemoveAgent;
        #endregion

        private Log log = new Log("Agent");
        public Agent(ICommunicationServer server) : base(server)
        {
            // Hooks OnClientRequest into the inherited onClientRequest field, so inbound agent
            // messages are dispatched by method id in the handler below.
            onClientRequest = OnClientRequest;
        }

        /// <summary>
        /// Used both ways: as the outgoing id in GetAgentInfo, and as the inbound id of settings
        /// requests in OnClientRequest.
        /// </summary>
        const ushort GetSettingMethodId = 1;
        /// <summary>
        /// Used both ways: as the outgoing id in GetAgentSystemInfo, and as the inbound id of
        /// license requests in OnClientRequest.
        /// </summary>
        const ushort GetLicenseMethodId = 2;

        #region Task async methods
        /// <summary>
        /// Multi-agent form. It sends NoParams and returns one AgentResult per reply entry, in
        /// reply order, without checking them; callers test Succeded on each one. An AgentException
        /// from the call becomes a GetAgentInfoException carrying the same error code and HResult.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<AgentResult>> GetAgentInfo(System.Threading.CancellationToken ct)
        {
            log.Info("Get agent information...");
            try
            {
                IntegratorController.ResultsList resultList = await this.Call<IntegratorController.ResultsList, IntegratorController.NoParams>(GetSettingMethodId, new IntegratorController.NoParams(), ct);
                // Cancellation is checked again after the await, so a token cancelled while the
                // reply was in flight throws instead of returning that reply.
                ct.ThrowIfCancellationRequested();
                log.Info("Get agent information finished.");
                return Common.ExtractAgentResultList(resultList);
            }
            catch (AgentException ex)
            {
                throw new GetAgentInfoException((AgentErrorCode)ex.ErrorCode, ex.HResult);
            }
        }

        /// <summary>
        /// Single-agent form. It replaces whatever agentDestinations held with this one agent and
        /// reads only the first result. For example, a reply with errorCode 5 throws
        /// GetAgentInfoException with code 5 and the agent's system error code; errorCode 0 has its
        /// content parsed as a Version.
        /// </summary>
        public async System.Threading.Tasks.Task<Version> GetAgentInfo(string agent, System.Threading.CancellationToken ct)
        {
            agentDestinations.Clear();
            agentDestinations.Add(agent);
            List<AgentResult> results = await GetAgentInfo(ct);
            // An empty list has no result to read and is reported as a general error.
            if (results.Count == 0)
            {
                throw new GetAgentInfoException(AgentErrorCode.eerror_general_error, unchecked((int)0x80004005));
            }
            var result = results[0];
            if (!result.Succeded)
            {
                throw new GetAgentInfoException((AgentErrorCode)result.ErrorCode, result.SystemErrorCode);
            }

            log.Info("Get agent information finished.");
            // The content is decoded as UTF-8 and handed to the Version constructor, so "1.2.3"
            // yields 1.2.3. A null or malformed string throws from that constructor instead.
            return FromAgentResult<Version>(result);
        }

        /// <summary>
        /// Sends the enum as its int value and returns the per-agent results unchecked. An
        /// AgentException becomes a GetAgentSystemInfoException with the same code and HResult.
        /// </summary>
        public async System.Threading.Tasks.Task<List<AgentResult>> GetAgentSystemInfo(SystemInfoType systemInfoType, System.Threading.CancellationToken ct)
        {
            log.Info("Get agent system information...");
            try
            {
                IntegratorController.ResultsList resultList = await this.Call<IntegratorController.ResultsList, IntegratorController.SystemInfoParameters>(GetLicenseMethodId, new IntegratorController.SystemInfoParameters { type = Convert.ToInt32(systemInfoType) }, ct);
                ct.ThrowIfCancellationRequested();
                log.Info("Get agent system information finished.");
                return Common.ExtractAgentResultList(resultList);
            }
            catch (AgentException ex)
            {
                throw new GetAgentSystemInfoException((AgentErrorCode)ex.ErrorCode, ex.HResult);
            }
        }

        /// <summary>
        /// Narrows the destinations to one agent, checks the first result the same way GetAgentInfo
        /// does, then fills only the SystemInfo member that matches systemInfoType.
        /// </summary>
        public async System.Threading.Tasks.Task<SystemInfo> GetAgentSystemInfo(string agent, SystemInfoType systemInfoType, System.Threading.CancellationToken ct)
        {
            agentDestinations.Clear();
            agentDestinations.Add(agent);
            List<AgentResult> results = await GetAgentSystemInfo(systemInfoType, ct);
            if (results.Count == 0)
            {
                throw new GetAgentSystemInfoException(AgentErrorCode.eerror_general_error, unchecked((int)0x80004005));
            }
            var result = results[0];
            if (!result.Succeded)
            {
                throw new GetAgentSystemInfoException((AgentErrorCode)result.ErrorCode, result.SystemErrorCode);
            }

            log.Info("Get agent system information finished.");

            SystemInfo systemInfo = new SystemInfo();
            // Each case builds just the requested part from the same payload, while All replaces
            // the whole object. Any other enum value returns an empty SystemInfo whose deviceType
            // is the default, 0, which is DC rather than NotAvailable.
            switch (systemInfoType)
            {
                case SystemInfoType.OperatingSystem:
                    systemInfo.operatingSystem = FromAgentResult<WMI.OperatingSystem>(result);
                    break;
                case SystemInfoType.BIOS:
                    systemInfo.bios = FromAgentResult<WMI.BIOS>(result);
                    break;
                case SystemInfoType.PhysicalMemory:
                    systemInfo.physicalMemory = FromAgentResult<List<WMI.PhysicalMemory>>(result);
                    break;
                case SystemInfoType.NetworkAdapterConfiguration:
                    systemInfo.networkAdapterConfiguration = FromAgentResult<List<WMI.NetworkAdapterConfiguration>>(result);
                    break;
                case SystemInfoType.Processor:
                    systemInfo.processor = FromAgentResult<List<WMI.Processor>>(result);
                    break;
                case SystemInfoType.LogicalDisk:
                    systemInfo.logicalDisk = FromAgentResult<List<WMI.LogicalDisk>>(result);
                    break;
                case SystemInfoType.UserProfile:
                    systemInfo.userProfile = FromAgentResult<List<WMI.UserProfile>>(result);
                    break;
                case SystemInfoType.All:
                    systemInfo = FromAgentResult<SystemInfo>(result);
                    break;
                case SystemInfoType.DeviceType:
                    systemInfo.deviceType = FromAgentResult<SystemInfo.DeviceType>(result);
                    break;
            }
            return systemInfo;
        }

        /// <summary>
        /// Sends ShutdownParameters under method id 3 to one agent. An empty reply, a failed first
        /// result and an AgentException all surface as ShutdownException, and the four parameters
        /// are passed through unchanged.
        /// </summary>
        public async System.Threading.Tasks.Task Reboot(string agent, bool forced, int minutes, string headerText, string messageText, System.Threading.CancellationToken ct)
        {
            try
            {
                agentDestinations.Clear();
                agentDestinations.Add(agent);
                log.Info("Reboot agent {0}...", agent);
                IntegratorController.ShutdownParameters parameters = new IntegratorController.ShutdownParameters
                {
                    forced = forced,
                    minutes = minutes,
                    headerText = headerText,
                    messageText = messageText
                };
                IntegratorController.ResultsList resultList = await this.Call<IntegratorController.ResultsList, IntegratorController.ShutdownParameters>(3, parameters, ct);
                ct.ThrowIfCancellationRequested();
                log.Info("Reboot finished.");
                var results = Common.ExtractAgentResultList(resultList);
                if (results.Count == 0)
                {
                    throw new ShutdownException(AgentErrorCode.eerror_general_error, unchecked((int)0x80004005));
                }
                var result = results[0];
                if (!result.Succeded)
                {
                    throw new ShutdownException((AgentErrorCode)result.ErrorCode, result.SystemErrorCode);
                }
            }
            catch (AgentException ex)
            {
                throw new ShutdownException((AgentErrorCode)ex.ErrorCode, ex.HResult);
            }
        }

        /// <summary>
        /// Matches Reboot except that it sends method id 4. Both throw ShutdownException, so a
        /// caller knows which action failed only by which method it called.
        /// </summary>
        public async System.Threading.Tasks.Task Shutdown(string agent, bool forced, int minutes, string headerText, string messageText, System.Threading.CancellationToken ct)
        {
            try
            {
                agentDestinations.Clear();
                agentDestinations.Add(agent);
                log.Info("Reboot agent {0}...", agent);
                IntegratorController.ShutdownParameters parameters = new IntegratorController.ShutdownParameters
                {
                    forced = forced,
                    minutes = minutes,
                    headerText = headerText,
                    messageText = messageText
                };
                IntegratorController.ResultsList resultList = await this.Call<IntegratorController.ResultsList, IntegratorController.ShutdownParameters>(4, parameters, ct);
                ct.ThrowIfCancellationRequested();
                log.Info("Reboot finished.");
                var results = Common.ExtractAgentResultList(resultList);
                if (results.Count == 0)
                {
                    throw new ShutdownException(AgentErrorCode.eerror_general_error, unchecked((int)0x80004005));
                }
                var result = results[0];
                if (!result.Succeded)
                {
                    throw new ShutdownException((AgentErrorCode)result.ErrorCode, result.SystemErrorCode);
                }
            }
            catch (AgentException ex)
            {
                throw new ShutdownException((AgentErrorCode)ex.ErrorCode, ex.HResult);
            }
        }

        /// <summary>
        /// Sends the text to the current destinations with no per-agent check. An AgentException
        /// becomes a SendMessageException.
        /// </summary>
        public async System.Threading.Tasks.Task<List<AgentResult>> SendMessage(string messageText, System.Threading.CancellationToken ct)
        {
            log.Info("Send message to agent...");
            try
            {
                IntegratorController.SendMessageParameters parameters = new IntegratorController.SendMessageParameters { messageText = messageText };
                IntegratorController.ResultsList resultList = await this.Call<IntegratorController.ResultsList, IntegratorController.SendMessageParameters>(5, parameters, ct);
                ct.ThrowIfCancellationRequested();
                log.Info("Send message finished.");
                return Common.ExtractAgentResultList(resultList);
            }
            catch (AgentException ex)
            {
                throw new SendMessageException((AgentErrorCode)ex.ErrorCode, ex.HResult);
            }
        }

        /// <summary>
        /// Single-agent form. An empty reply or a failed first result throws SendMessageException;
        /// otherwise the method completes without a value.
        /// </summary>
        public async System.Threading.Tasks.Task SendMessage(string agent, string messageText, System.Threading.CancellationToken ct)
        {
            agentDestinations.Clear();
            agentDestinations.Add(agent);
            List<AgentResult> results = await SendMessage(messageText, ct);
            if (results.Count == 0)
            {
                throw new SendMessageException(AgentErrorCode.eerror_general_error, unchecked((int)0x80004005));
            }
            var result = results[0];
            if (!result.Succeded)
            {
                throw new SendMessageException((AgentErrorCode)result.ErrorCode, result.SystemErrorCode);
            }
        }

        #endregion

        #region License management - request from agent(s)

        /// <summary>
        /// Handles an inbound license request. It reads LicenseParameters from the body and serves
        /// only the Antivirus type; Main, Languard and any other value get an exception response
        /// naming the type. Every exception here, including a deserialization failure or a throwing
        /// callback, is logged and returned as an exception response, so nothing propagates to the
        /// caller.
        /// </summary>
        private HttpComm.Message CallGetLicense(HttpComm.Message request, ClientInfo clientInfo)
        {
            try
            {
                IntegratorController.LicenseParameters param = ProtoBufDataSerializer.Deserialize<IntegratorController.LicenseParameters>(request.data);
                AgentLicense<byte[]> license = null;
                switch (param.type)
                {
                    case IntegratorController.LicenseType.Antivirus:
                        license = CallGetAntivirusLicense(clientInfo.controllerId, clientInfo.agentId, clientInfo.agentName);
                        break;
                    case IntegratorController.LicenseType.Main:
                    case IntegratorController.LicenseType.Languard:
                    default:
                        return CreateException(request, string.Format("Unknown license type {0}", param.type));
                }

                IntegratorController.AgentLicense pbLicense = new IntegratorController.AgentLicense();
                // A null license from the callback still produces a normal response, holding an
                // empty AgentLicense with no bytes and no type set.
                if (license != null)
                {
                    pbLicense.license = license.license;
                    // The cast maps by numeric value, so Antivirus (2) becomes protobuf license
                    // type 2.
                    pbLicense.type = (IntegratorController.LicenseType)license.licenseType;
                }

                return ServiceResponse.Create(request, pbLicense);
            }
            catch (Exception e)
            {
                return CreateException(request, string.Format("Get agent license failed: {0}.", e.ToString()));
            }
        }

        /// <summary>
        /// Asks the host callback, then wraps the answer as a byte payload that holds a serialized
        /// protobuf AntivirusLicense. Only the valid flag is carried over, and a null answer stays
        /// null.
        /// </summary>
        private AgentLicense<byte[]> CallGetAntivirusLicense(Guid controllerClient, string agentId, string agentKnownName)
        {
            log.Info("Get Antivirus license for agent {0} - {1} ...", agentId, agentKnownName);
            AgentLicense<AntivirusLicense> lic = OnGetAntivirusLicense(controllerClient, agentId, agentKnownName);
            if (lic == null)
            {
                return null;
            }

            IntegratorController.AntivirusLicense pblic = GetProtobufAntivirusLicense(lic.license);
            return new AgentLicense<byte[]>
            {
                licenseType = LicenseType.Antivirus,
                license = ProtoBufDataSerializer.Serialize<IntegratorController.AntivirusLicense>(pblic)
            };
        }

        private IntegratorController.AntivirusLicense GetProtobufAntivirusLicense(AntivirusLicense license)
        {
            return new IntegratorController.AntivirusLicense { valid = license.valid };
        }

        /// <summary>
        /// Pushes a license to one agent under LicenseNotifyMethodId. The first result must exist
        /// and have succeeded; an empty reply, a failure or an AgentException becomes a
        /// LicenseException.
        /// </summary>
        public async System.Threading.Tasks.Task NotifyAgent<T>(string agent, AgentLicense<T> agentLicense, System.Threading.CancellationToken ct)
        {
            log.Info("License Notify Agent ...");

            agentDestinations.Clear();
            agentDestinations.Add(agent);
            try
            {
                IntegratorController.AgentLicense pbAgentLicense = GetProtobufAgentLicense(agentLicense);
                IntegratorController.ResultsList resultList = await this.Call<IntegratorController.ResultsList, IntegratorController.AgentLicense>(LicenseNotifyMethodId, pbAgentLicense, ct);
                ct.ThrowIfCancellationRequested();
                log.Info("License Notify Agents finished.");
                var result = Common.ExtractAgentResultList(resultList);
                if (result.Count > 0)
                {
                    var res = result[0];
                    if (!res.Succeded)
                    {
                        throw new LicenseException((AgentErrorCode)res.ErrorCode, res.SystemErrorCode);
                    }
                }
                else
                {
                    throw new LicenseException(AgentErrorCode.eerror_general_error, unchecked((int)0x80004005));
                }
            }
            catch (AgentException ex)
            {
                throw new LicenseException((AgentErrorCode)ex.ErrorCode, ex.HResult);
            }
        }

        /// <summary>
        /// Encodes only Antivirus licenses. Enum.IsDefined first rejects out-of-range licenseType
        /// values, and for Antivirus the payload is read as an AntivirusLicense and its valid flag
        /// serialized. Every other type, EndPointSecurity included, leaves license null and throws
        /// a LicenseException with a general error.
        /// </summary>
        private IntegratorController.AgentLicense GetProtobufAgentLicense<AL>(AgentLicense<AL> agentLicense)
        {
            byte[] license = null;
            if (Enum.IsDefined(typeof(AgentFramework.Agent.LicenseType), agentLicense.licenseType)
                && agentLicense.licenseType == LicenseType.Antivirus)
            {
                license = ProtoBufDataSerializer.Serialize<IntegratorController.AntivirusLicense>(new IntegratorController.AntivirusLicense { valid = (agentLicense.license as AntivirusLicense).valid });
            }
            if (license == null)
            {
                log.Error("GetProtobufLicense failed!");
                throw new LicenseException(AgentErrorCode.eerror_general_error, unchecked((int)0x80004005));
            }

            // The type is copied by numeric value, so Antivirus (2) goes out as protobuf type 2.
            return new IntegratorController.AgentLicense { type = (IntegratorController.LicenseType)agentLicense.licenseType, license = license };
        }

        #endregion

        #region Request handler
        /// <summary>
        /// Entry point for inbound agent messages. It starts from an invalid-request reply, which
        /// is returned when the service id packed into request.type is not this service's.
        /// Otherwise the method id picks a handler, and an unknown id gets a logged exception
        /// response.
        /// </summary>
        private HttpComm.Message OnClientRequest(HttpComm.Message request, ClientInfo clientInfo)
        {
            HttpComm.Message response = ServiceResponse.CreateInvalid(request);
            if (RequestType.GetServiceId(request.type) != GetServiceId())
            {
                return response;
            }

            ushort methodId = RequestType.GetMethodId(request.type);
            switch (methodId)
            {
                case GetSettingMethodId:
                    return CallGetSettings(request, clientInfo);

                case GetLicenseMethodId:
                    return CallGetLicense(request, clientInfo);

                case AwakeAgentMethodId:
                    // When an event has no subscribers, null is passed and the reply keeps id 0.
                    return RaiseNotificationToIntegrator(request, AwakeAgent != null ? AwakeAgent.GetInvocationList() : null);

                case StopAgentMethodId:
                    return RaiseNotificationToIntegrator(request, StopAgent != null ? StopAgent.GetInvocationList() : null);

                case RemoveAgentMethodId:
                    return RaiseNotificationToIntegrator(request, RemoveAgent != null ? RemoveAgent.GetInvocationList() : null);

                default:
                    return CreateException(request, string.Format("Invalid method id:{0}.", methodId.ToString()));
            }
        }

        /// <summary>
        /// Deserializes AgentDetails once, then calls handlers in invocation order until one
        /// returns without throwing. That handler marks the reply with the request id and the
        /// Response flag, and later handlers are not called. For example, with handlers A, B and C
        /// where A throws, B runs and C is skipped. If every handler throws, or there are none, the
        /// reply keeps id 0 and no flags.
        /// </summary>
        private HttpComm.Message RaiseNotificationToIntegrator(HttpComm.Message msgReq, Delegate[] delegates)
        {
            var response = new HttpComm.Message { id = 0 };
            if (delegates == null)
            {
                return response;
            }

            var agentDetails = ProtoBufDataSerializer.Deserialize<IntegratorController.AgentDetails>(msgReq.data);
            foreach (Delegate del in delegates)
            {
                try
                {
                    // The type tests choose the argument list: AgentNotification gets four
                    // details, and AgentAwakeNotification also gets controllerGuid.
                    if (del is AgentNotification)
                    {
                        log.Info("[NotificationService] Raise AgentNotification.");
                        (del as AgentNotification)(agentDetails.id, agentDetails.name, agentDetails.fullyQualifiedDomainName, agentDetails.ips);
                    }

                    if (del is AgentAwakeNotification)
                    {
                        log.Info("[NotificationService] Raise AgentAwakeNotification.");
                        (del as AgentAwakeNotification)(agentDetails.id, agentDetails.name, agentDetails.fullyQualifiedDomainName, agentDetails.ips, agentDetails.controllerGuid);
                    }

                    response.id = msgReq.id;
                    response.flags = Convert.ToByte(MessageFlags.Response);
                    break;
                }
                catch (Exception ex)
                {
                    // A failing handler is logged at info level, and the loop moves on to the next
                    // handler instead of failing the request.
                    log.Info("Exception in NotificationService Raise Notification: reason={0}.", ex.ToString());
                    continue;
                }
            }

            return response;
        }

        /// <summary>
        /// Every rejected request is logged at error level before its exception response is built.
        /// </summary>
        private HttpComm.Message CreateException(HttpComm.Message request, string errorMessage)
        {
            log.Error(errorMessage);
            return ServiceResponse.CreateException(request, errorMessage);
        }

        /// <summary>
        /// Handles an inbound settings request and serves only SettingType.Main; every other type
        /// gets an exception response. Any exception, whether from deserialization, timestamp
        /// conversion or the callback, becomes an exception response.
        /// </summary>
        private HttpComm.Message CallGetSettings(HttpComm.Message request, ClientInfo clientInfo)
        {
            try
            {
                IntegratorController.GetSettingsParameters param = ProtoBufDataSerializer.Deserialize<IntegratorController.GetSettingsParameters>(request.data);
                IntegratorController.GetSettingsParameters.SettingType type = (IntegratorController.GetSettingsParameters.SettingType)param.type;
                // currentTimestamp is a UTC FILETIME, and an absent value becomes
                // DateTime.MinValue. DateTime.FromFileTimeUtc throws for negative values, and the
                // catch below handles that.
                DateTime dtCurrentTimestamp = !param.currentTimestamp.HasValue ? DateTime.MinValue : DateTime.FromFileTimeUtc(param.currentTimestamp.Value);
                TimedSettings<byte[]> settings = null;
                switch (param.type)
                {
                    case IntegratorController.GetSettingsParameters.SettingType.Main:
                        settings = CallGetAgentSettings(clientInfo.controllerId, clientInfo.agentId, clientInfo.agentName, param.policyId, dtCurrentTimestamp);
                        break;
                    case IntegratorController.GetSettingsParameters.SettingType.Controller:
                    case IntegratorController.GetSettingsParameters.SettingType.All:
                    case IntegratorController.GetSettingsParameters.SettingType.Languard:
                    case IntegratorController.GetSettingsParameters.SettingType.Antivirus:
                    default:
                        return CreateException(request, string.Format("Unknown settings type {0}", param.type));
                }

                IntegratorController.GetSettingsResult pbsettings = new IntegratorController.GetSettingsResult();
                // Null settings from the callback produce an empty GetSettingsResult with neither
                // settings nor timestamp set.
                if (settings != null)
                {
                    pbsettings.settings = settings.settings;
                    pbsettings.timestamp = settings.timestamp.ToFileTimeUtc();
                }

                return ServiceResponse.Create(request, pbsettings);
            }
            catch (Exception e)
            {
                return CreateException(request, string.Format("Get agent settings failed: {0}.", e.ToString()));
            }
        }

        /// <summary>
        /// Asks the host callback and returns null when it does. Otherwise it converts the settings
        /// to their protobuf form and serializes them to bytes, keeping the timestamp unchanged.
        /// </summary>
        private TimedSettings<byte[]> CallGetAgentSettings(Guid controllerClient, string agentId, string agentKnownName, string policyId, DateTime timestamp)
        {
            log.Info("Get Agent settings for agent {0} - {1} ...", agentId, agentKnownName);
            TimedSettings<AgentSettings> settings = OnGetAgentSettings(controllerClient, agentId, agentKnownName, policyId, timestamp);
            if (settings == null)
            {
                return null;
            }

            IntegratorController.AgentSettings pbsettings = From(settings.settings);
            return new TimedSettings<byte[]>
            {
                settings = AgentFramework.ProtoBufDataSerializer.Serialize<IntegratorController.AgentSettings>(pbsettings),
                timestamp = settings.timestamp
            };
        }

        /// <summary>
        /// Copies only the members that are not null. Each dictionary entry becomes one
        /// SubagentInstalled, with the SubagentType key cast to int; for example, key 3 with true
        /// gives communicationId 3, installed true. The list follows the dictionary's enumeration
        /// order.
        /// </summary>
        private IntegratorController.AgentSettings From(AgentSettings settings)
        {
            IntegratorController.AgentSettings result = new IntegratorController.AgentSettings();
            if (settings.updateScheduleSettings != null)
            {
                result.updateScheduleSettings = From(settings.updateScheduleSettings);
            }

            if (settings.unicornClientId != null)
            {
                result.unicornClientId = settings.unicornClientId;
            }

            if (settings.subagentsInstalledStatus != null)
            {
                foreach (var entry in settings.subagentsInstalledStatus)
                {
                    result.subagents.Add(new IntegratorController.SubagentInstalled { communicationId = (int)entry.Key, installed = entry.Value });
                }
            }

            return result;
        }

        /// <summary>
        /// updateStart is converted to Unix time only when it has a value, and is otherwise left at
        /// the protobuf default. autoUpdate, scheduleInterval and the four schedule parameters are
        /// copied as they are.
        /// </summary>
        private IntegratorController.UpdateScheduleSettings From(UpdateScheduleSettings settings)
        {
            IntegratorController.UpdateScheduleSettings result = new IntegratorController.UpdateScheduleSettings();
            result.autoUpdate = settings.autoUpdate;
            if (settings.updateStart.HasValue)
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

        #endregion

        #region NewSettings Message
        /// <summary>
        /// Single-agent form. It converts an AgentException, an empty reply and a failed first
        /// result into AgentServiceException.
        /// </summary>
        public async System.Threading.Tasks.Task NewSettings(string agent, string policyId, System.Threading.CancellationToken ct)
        {
            try
            {
                agentDestinations.Clear();
                agentDestinations.Add(agent);
                var results = await NewSettings(policyId, ct);
                if (results.Count == 0)
                {
                    throw new AgentServiceException(AgentErrorCode.eerror_general_error, unchecked((int)0x80004005));
                }
                var result = results[0];
                if (!result.Succeded)
                {
                    throw new AgentServiceException((AgentErrorCode)result.ErrorCode, result.SystemErrorCode);
                }
            }
            catch (AgentException ex)
            {
                throw new AgentServiceException((AgentErrorCode)ex.ErrorCode, ex.HResult);
            }
        }

        /// <summary>
        /// Tells the agents in agentDestinations that new settings exist for the policy. settingsId
        /// is always SettingType.Main here. AgentException is not translated in this overload.
        /// </summary>
        public async System.Threading.Tasks.Task<IList<AgentResult>> NewSettings(string policyId, System.Threading.CancellationToken ct)
        {
            log.Info("Notify agent on new settings");
            // settingsId is sent as -1, the numeric value of SettingType.Main.
            IntegratorController.NewSettingsParameters param = new IntegratorController.NewSettingsParameters { policyId = policyId, settingsId = (int)SettingType.Main };
            IntegratorController.ResultsList resultList = await this.Call<IntegratorController.ResultsList, IntegratorController.NewSettingsParameters>(NewSettingsMethodId, param, ct);
            ct.ThrowIfCancellationRequested();
            log.Info("Agent notified.");
            return Common.ExtractAgentResultList(resultList);
        }
        #endregion

        /// <summary>
        /// Chooses a conversion from R at run time. Version parses the content string, and
        /// SystemInfo or any of its part types goes through SystemInfoBuilder. Any other R returns
        /// default(R), which is null for reference types, without reading the result.
        /// </summary>
        public R FromAgentResult<R>(AgentResult agentResult)
        {
            if (typeof(R) == typeof(Version))
            {
                return (R)(object)VersionFromAgentResult(agentResult);
            }
            else if (typeof(R) == typeof(SystemInfo) || typeof(R) == typeof(WMI.OperatingSystem) || typeof(R) == typeof(WMI.BIOS) || typeof(R) == typeof(List<WMI.PhysicalMemory>) || typeof(R) == typeof(List<WMI.NetworkAdapterConfiguration>) || typeof(R) == typeof(List<WMI.Processor>) || typeof(R) == typeof(List<WMI.LogicalDisk>) || typeof(R) == typeof(List<WMI.UserProfile>) || typeof(R) == typeof(SystemInfo.DeviceType))
            {
                return SystemInfoFromAgentResult<R>(agentResult);
            }

            return default(R);
        }

        private Version VersionFromAgentResult(AgentResult agentResult)
        {
            return new Version(agentResult.Get<string>());
        }

        /// <summary>
        /// Rejects a null result, then reads the content as bytes (gunzipped first if archived) and
        /// deserializes it as Win32_SystemInfo. SystemInfoBuilder&lt;R&gt; then builds the
        /// requested shape from it.
        /// </summary>
        private R SystemInfoFromAgentResult<R>(AgentResult agentResult)
        {
            if (agentResult == null)
            {
                throw new ArgumentNullException(nameof(agentResult));
            }

            SystemInfoBuilder<R> reportBuilder = new SystemInfoBuilder<R>(ProtoBufDataSerializer.Deserialize<IntegratorController.Win32_SystemInfo>(agentResult.Get<byte[]>()));
            return reportBuilder.Build();
        }

        #region Public types
        /// <summary>
        /// Values are sent by number; NewSettings sends Main as -1. CallGetSettings matches inbound
        /// requests against the protobuf SettingType, not this enum.
        /// </summary>
        public enum SettingType
        {
            All = 0,
            Controller = -2,
            Main = -1,
            Languard = 1,
            Antivirus = 2
        }

        /// <summary>
        /// These values are cast to and from the protobuf LicenseType by number, so they must keep
        /// matching it.
        /// </summary>
        public enum LicenseType
        {
            Main = -1,
            Languard = 1,
            Antivirus = 2,
            EndPointSecurity = 3
        }

        /// <summary>
        /// NotifyAgent can encode only the Antivirus type with T as AntivirusLicense.
        /// CallGetAntivirusLicense produces the byte[] form for replies.
        /// </summary>
        public class AgentLicense<T>
        {
            public LicenseType licenseType;
            public T license;
        }
        #endregion
    }
    #region Get Agent(s) system info results
    /// <summary>
    /// Holds a single populated member for a single-type request, or every member when the type is
    /// All. Unfilled members stay null, or DC for deviceType.
    /// </summary>
    public class SystemInfo
    {
        public enum DeviceType
        {
            NotAvailable = -1,
            DC = 0,
            Server = 1,
            Workstation = 2
        }

        public WMI.OperatingSystem operatingSystem;
        public WMI.BIOS bios;
        public List<WMI.PhysicalMemory> physicalMemory;
        public List<WMI.NetworkAdapterConfiguration> networkAdapterConfiguration;
        public List<WMI.Processor> processor;
        public List<WMI.LogicalDisk> logicalDisk;
        public List<WMI.UserProfile> userProfile;
        public DeviceType deviceType;
    }
    #endregion

    #region Licenses

    /// <summary>
    /// Only valid is carried in the protobuf antivirus license, in both directions.
    /// </summary>
    public class AntivirusLicense
    {
        public bool valid;
    }

    public class EndPointSecurityLicense
    {
        public bool valid;
    }
    #endregion

    #region subagents settings
    /// <summary>
    /// Source data for From(AgentSettings); any null member is simply left out of the protobuf
    /// message.
    /// </summary>
    public class AgentSettings
    {
        public UpdateScheduleSettings updateScheduleSettings;
        public string unicornClientId;
        public Dictionary<SubagentType, bool> subagentsInstalledStatus;
    }
    #endregion

    #region Specific errors
    /// <summary>
    /// Each operation has its own exception type that carries an AgentErrorCode and an HRESULT. The
    /// operation method decides the type; the error code alone does not.
    /// </summary>
    public class GetAgentInfoException : DerivedAgentException<AgentErrorCode>
    {
        public GetAgentInfoException(AgentErrorCode errorCode, int hresult)
            : base(errorCode, hresult)
        {

        }
    }

    public class GetAgentSystemInfoException : DerivedAgentException<AgentErrorCode>
    {
        public GetAgentSystemInfoException(AgentErrorCode errorCode, int hresult)
            : base(errorCode, hresult)
        {

        }
    }

    public class ShutdownException : DerivedAgentException<AgentErrorCode>
    {
        public ShutdownException(AgentErrorCode errorCode, int hresult)
            : base(errorCode, hresult)
        {

        }
    }

    public class SendMessageException : DerivedAgentException<AgentErrorCode>
    {
        public SendMessageException(AgentErrorCode errorCode, int hresult)
            : base(errorCode, hresult)
        {

        }
    }

    public class AgentServiceException : DerivedAgentException<AgentErrorCode>
    {
        public AgentServiceException(AgentErrorCode errorCode, int hresult)
            : base(errorCode, hresult)
        {

        }
    }

    public class LicenseException : DerivedAgentException<AgentErrorCode>
    {
        public LicenseException(AgentErrorCode errorCode, int hresult)
            : base(errorCode, hresult)
        {

        }
    }
    #endregion

    #region AgentResult
    /// <summary>
    /// Read-only view of one agent's reply entry. Succeded is true only when errorCode is 0, and
    /// ErrorCode and SystemErrorCode expose the raw values.
    /// </summary>
    public class AgentResult
    {
        public AgentResult(IntegratorController.ResultsList.AgentResult agentResult)
        {
            this.agentResult = agentResult;
        }

        public string Name
        {
            get
            {
                return agentResult.name;
            }
        }

        public bool Succeded
        {
            get
            {
                return agentResult.errorCode == 0;
            }
        }

        public int ErrorCode
        {
            get
            {
                return agentResult.errorCode;
            }
        }

        public int SystemErrorCode
        {
            get
            {
                return agentResult.systemErrorCode;
            }
        }

        /// <summary>
        /// Returns default(T) when there is no content. Archived content is gunzipped before
        /// conversion; for example, an archived text reply is decompressed and then decoded as
        /// UTF-8.
        /// </summary>
        public T Get<T>()
        {
            if (agentResult.content == null)
            {
                return default(T);
            }
            if (agentResult.archived)
            {
                return Convert<T>(GZip.Decompress(agentResult.content));
            }

            return Convert<T>(agentResult.content);
        }

        /// <summary>
        /// Supports only string, decoded as UTF-8, and byte[], which returns the same array. Any
        /// other T gives default(T).
        /// </summary>
        private T Convert<T>(byte[] data)
        {
            if (typeof(T) == typeof(string))
            {
                return (T)(object)System.Text.Encoding.UTF8.GetString(data);
            }
            else if (typeof(T) == typeof(byte[]))
            {
                return (T)(object)data;
            }

            return default(T);
        }

        private IntegratorController.ResultsList.AgentResult agentResult;
    }
    #endregion

    public class Common
    {
        /// <summary>
        /// Wraps each protobuf entry once, in order. A reply with no entries yields an empty list,
        /// which the single-agent callers report as a general error.
        /// </summary>
        public static List<AgentResult> ExtractAgentResultList(IntegratorController.ResultsList protoResult)
        {
            List<AgentResult> results = new List<AgentResult>();
            foreach (IntegratorController.ResultsList.AgentResult agentResult in protoResult.agentresult)
            {
                results.Add(new AgentResult(agentResult));
            }

            return results;
        }

        /// <summary>
        /// Communication ids for the controller and the agent. The agent id is the
        /// CommunicationId of Agent.
        /// </summary>
        public const byte controllerCommId = 254;
        public const byte agentCommId = 255;
    }
}
