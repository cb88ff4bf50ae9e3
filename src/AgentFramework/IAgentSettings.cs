using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace AgentFramework
{
    /// <summary>
    /// To establish the communication needed by agents to inform the
    /// administrator of new policy settings.
    /// </summary>
    public interface IAgentSettings
    {
        /// <summary>
        /// Informs the administrator in which policy a new Agent setting has been inserted.
        /// </summary>
        /// <param name="agent">
        /// The agent where were the policy was inserted.
        /// </param>
        /// <param name="policyId">
        /// The policy identifier.
        /// </param>
        /// <param name="cancelToken">
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// An awaitable object.
        /// </returns>
        /// <exception cref="AgentException">
        /// Thrown on Agent specific errors.
        /// </exception>
        /// <exception cref="OperationCanceledException">
        /// Thrown when the Cancellation Token requests cancellation.
        /// </exception>
        Task NewSettings(string agent, string policyId, CancellationToken cancelToken);

        /// <summary>
        /// Informs the administrator in which policy a new Agent setting has been inserted.
        /// </summary>
        /// <param name="policyId">
        /// The policy identifier.
        /// </param>
        /// <param name="cancelToken">
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// An awaitable object.
        /// </returns>
        /// <exception cref="AgentException">
        /// Thrown on Agent specific errors.
        /// </exception>
        /// <exception cref="OperationCanceledException">
        /// Thrown when the Cancellation Token requests cancellation.
        /// </exception>
        Task<IList<AgentResult>> NewSettings(string policyId, CancellationToken cancelToken);
    }
}
