/*
 * Two debug-control clients, each offering three operations: read the debug severity level, set
 * it, and collect logs. ControllerDebugService talks to the controller and receives a single
 * value. AgentDebugService is a ForwardService on the agent channel; it receives a ResultsList and
 * turns each entry into an AgentResult. Levels are checked with Enum.IsDefined before being sent,
 * or after being received, and travel as their integer value. An AgentException from a call
 * becomes a ControllerDebugException or an AgentDebugException, with the code cast to the matching
 * error enum.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PC = IntegratorController;

namespace AgentFramework
{
    [ServiceId((ushort)Controller.ServiceId.Debug)]
    [CommunicationId((byte)CommunicationId.Controller)]
    public class ControllerDebugService : DuplexHttpService
    {
        private Log log = new Log("ControllerDebugService");

        public ControllerDebugService(ICommunicationServer server)
            : base(server)
        { }

        /// <summary>
        /// Returns the level only if it is a defined DebugSeverityLevelType member. Any other
        /// number is logged and raised with OtherError and a fixed HRESULT rather than cast to an
        /// unnamed value.
        /// </summary>
        public async Task<DebugSeverityLevelType> GetLevel(CancellationToken ct)
        {
            log.Info("GetLevel ...");
            try
            {
                PC.DebugSeverityLevel response = await Call<PC.DebugSeverityLevel, PC.NoParams>(
                    (ushort)ServiceMethod.GetLevel,
                    new PC.NoParams { },
                    ct);

                ct.ThrowIfCancellationRequested();

                log.Info("GetLevel finished.");

                if (Enum.IsDefined(typeof(DebugSeverityLevelType), response.severityLevel))
                {
                    return (DebugSeverityLevelType)response.severityLevel;
                }

                log.Error("GetLevel failed: invalid Debug Severity Level Type: {0}", response.severityLevel);
                throw new ControllerDebugException(ControllerErrorCode.OtherError, unchecked((Int32)0x80004005));
            }
            catch (AgentException ex)
            {
                throw new ControllerDebugException((ControllerErrorCode)ex.ErrorCode, ex.HResult);
            }
        }

        /// <summary>
        /// The check runs before the try block, so an undefined value such as a cast from an unused
        /// number is rejected without any call to the controller.
        /// </summary>
        public async Task SetLevel(DebugSeverityLevelType debugSeverityLevelType, CancellationToken ct)
        {
            log.Info("SetLevel ...");

            if (!Enum.IsDefined(typeof(DebugSeverityLevelType), debugSeverityLevelType))
            {
                log.Error("SetLevel failed: invalid Debug Severity Level Type: {0}", debugSeverityLevelType);
                throw new ControllerDebugException(ControllerErrorCode.OtherError, unchecked((Int32)0x80004005));
            }
            try
            {
                var request = new PC.DebugSeverityLevel()
                {
                    severityLevel = Convert.ToInt32(debugSeverityLevelType)
                };

                await Call((ushort)ServiceMethod.SetLevel, request, ct);
                ct.ThrowIfCancellationRequested();
            }
            catch (AgentException ex)
            {
                throw new ControllerDebugException((ControllerErrorCode)ex.ErrorCode, ex.HResult);
            }

            log.Info("SetLevel finished.");
        }

        /// <summary>
        /// Each ResultsList entry becomes one AgentResult, in the same order; an empty list yields
        /// an empty result.
        /// </summary>
        public async Task<List<AgentResult>> CollectLogs(CancellationToken ct)
        {
            log.Info("CollectLogs ...");
            try
            {
                PC.ResultsList response = await Call<PC.ResultsList, PC.NoParams>(
                    (ushort)ServiceMethod.CollectLogs,
                    new PC.NoParams { },
                    ct);

                ct.ThrowIfCancellationRequested();

                log.Info("CollectLogs finished.");

                var agentResults = new List<AgentResult>();
                foreach (var ar in response.agentresult)
                {
                    agentResults.Add(new AgentResult(ar));
                }
                return agentResults;
            }
            catch (AgentException ex)
            {
                throw new ControllerDebugException((ControllerErrorCode)ex.ErrorCode, ex.HResult);
            }
        }

        #region ServiceMethods
        enum ServiceMethod : ushort
        {
            GetLevel = 1,
            SetLevel = 2,
            CollectLogs = 3,
        }
        #endregion ServiceMethods
    }

    /// <summary>
    /// Uses the same method ids and the same flow as the controller variant, but its calls go
    /// through ForwardService on the agent channel. Each method therefore returns a list of
    /// AgentResult entries instead of a single value.
    /// </summary>
    [ServiceId((ushort)Controller.ServiceId.AgentDebug)]
    [CommunicationId((byte)CommunicationId.Agent)]
    public class AgentDebugService : ForwardService
    {
        private Log log = new Log("AgentDebugService");

        public AgentDebugService(ICommunicationServer server)
            : base(server)
        { }

        /// <summary>
        /// The level comes back inside the per-agent results, so no Enum.IsDefined check is made on
        /// the reply here.
        /// </summary>
        public async Task<List<AgentResult>> GetLevel(CancellationToken ct)
        {
            log.Info("GetLevel ...");
            try
            {
                PC.ResultsList response = await Call<PC.ResultsList, PC.NoParams>(
                    (ushort)ServiceMethod.GetLevel,
                    new PC.NoParams { },
                    ct);

                ct.ThrowIfCancellationRequested();

                log.Info("GetLevel finished.");

                var agentResults = new List<AgentResult>();
                foreach (var ar in response.agentresult)
                {
                    agentResults.Add(new AgentResult(ar));
                }
                return agentResults;
            }
            catch (AgentException ex)
            {
                throw new AgentDebugException((AgentErrorCode)ex.ErrorCode, ex.HResult);
            }
        }

        /// <summary>
        /// Unlike the controller's SetLevel, the validity check sits inside the try block, and the
        /// call returns each agent's result instead of nothing.
        /// </summary>
        public async Task<List<AgentResult>> SetLevel(DebugSeverityLevelType debugSeverityLevelType, CancellationToken ct)
        {
            log.Info("SetLevel ...");
            try
            {
                if (!Enum.IsDefined(typeof(DebugSeverityLevelType), debugSeverityLevelType))
                {
                    log.Error("SetLevel failed: invalid Debug Severity Level Type: {0}", debugSeverityLevelType);
                    throw new AgentDebugException(AgentErrorCode.OtherError, unchecked((Int32)0x80004005));
                }

                var request = new PC.DebugSeverityLevel()
                {
                    severityLevel = Convert.ToInt32(debugSeverityLevelType)
                };

                PC.ResultsList response = await Call<PC.ResultsList, PC.DebugSeverityLevel>(
                   (ushort)ServiceMethod.SetLevel,
                   request,
                   ct);

                ct.ThrowIfCancellationRequested();

                log.Info("SetLevel finished.");

                var agentResults = new List<AgentResult>();
                foreach (var ar in response.agentresult)
                {
                    agentResults.Add(new AgentResult(ar));
                }
                return agentResults;
            }
            catch (AgentException ex)
            {
                throw new AgentDebugException((AgentErrorCode)ex.ErrorCode, ex.HResult);
            }
        }

        /// <summary>
        /// Builds the same entry-by-entry AgentResult list as GetLevel and SetLevel.
        /// </summary>
        public async Task<List<AgentResult>> CollectLogs(CancellationToken ct)
        {
            log.Info("CollectLogs ...");
            try
            {
                PC.ResultsList response = await Call<PC.ResultsList, PC.NoParams>(
                    (ushort)ServiceMethod.CollectLogs,
                    new PC.NoParams { },
                    ct);

                ct.ThrowIfCancellationRequested();

                log.Info("CollectLogs finished.");

                var agentResults = new List<AgentResult>();
                foreach (var ar in response.agentresult)
                {
                    agentResults.Add(new AgentResult(ar));
                }
                return agentResults;
            }
            catch (AgentException ex)
            {
                throw new AgentDebugException((AgentErrorCode)ex.ErrorCode, ex.HResult);
            }
        }

        #region ServiceMethods
        /// <summary>
        /// Same numbering as ControllerDebugService, but sent under the AgentDebug service id.
        /// </summary>
        enum ServiceMethod : ushort
        {
            GetLevel = 1,
            SetLevel = 2,
            CollectLogs = 3,
        }
        #endregion ServiceMethods

    }

    /// <summary>
    /// Raised by ControllerDebugService, carrying a ControllerErrorCode.
    /// </summary>
    public class ControllerDebugException : DerivedAgentException<ControllerErrorCode>
    {
        public ControllerDebugException(ControllerErrorCode errorCode, Int32 hresult) : base(errorCode, hresult) { }
    }

    /// <summary>
    /// Raised by AgentDebugService, carrying an AgentErrorCode.
    /// </summary>
    public class AgentDebugException : DerivedAgentException<AgentErrorCode>
    {
        public AgentDebugException(AgentErrorCode errorCode, Int32 hresult) : base(errorCode, hresult) { }
    }
}
