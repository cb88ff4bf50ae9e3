/*
 * Exposes a user and group search through the duplex service base. SearchForUser sends the pattern
 * and result limit as operation 1, then converts each returned entry into a UserObject. Agent
 * errors are rethrown as ComputerDiscoveryException, and cancellation is checked through the call
 * and again after it returns.
 */
using AgentCommProxy.ServiceDaemon;
using IntegratorController;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace AgentFramework
{
    [ServiceId(19)]
    [CommunicationId((byte)CommunicationId.Controller)]
    public class UserSearchService : DuplexHttpService
    {
        #region Private Members

        /// <summary>
        /// Named logger; it writes the search pattern and each returned user's name at Info level.
        /// </summary>
        private Log log = new Log("UserSearchService");

        #endregion

        #region Constructor

        public UserSearchService(ICommunicationServer server)
            : base(server)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets a list of users matching the provided search pattern.
        /// </summary>
        /// <param name="searchPattern">
        /// The search pattern to search.
        /// </param>
        /// <param name="maxResults">
        /// The maximum number of results to scan.
        /// </param>
        /// <param name="ct">
        /// The cancellation token.
        /// </param> 
        /// <returns>
        /// A list of users satisfying the search pattern.
        /// </returns>
        public async Task<List<UserObject>> SearchForUser(string searchPattern, int maxResults, CancellationToken ct)
        {
            log.Info("+++SearchForUser(). Search pattern: {0}", searchPattern);

            try
            {
                // Operation number 1 and the parameter object are the call's only inputs;
                // maxResults is forwarded unchanged, and the returned list is not trimmed here.
                Users users = await Call<Users, SearchForUserParameters>(
                    1,
                    new SearchForUserParameters
                    {
                        searchPattern = searchPattern,
                        maxResults = maxResults
                    }, ct);

                // Stops before conversion if cancellation was requested while the call completed,
                // raising OperationCanceledException.
                ct.ThrowIfCancellationRequested();

                var userObjects = new List<UserObject>();

                log.Info("Received {0} users.", users.users.Count);

                foreach (var u in users.users)
                {
                    log.Info("Received user: name={0}, isGroup={1}", u.name, u.isGroup ? "true" : "false");

                    userObjects.Add(new UserObject
                    {
                        Name = u.name,
                        DisplayName = u.displayName,
                        Description = u.description,
                        FirstName = u.firstName,
                        LastName = u.lastName,
                        Guid = u.guid,
                        SID = u.sid,
                        Domain = u.domain,
                        IsGroup = u.isGroup
                    });
                }

                // Logged again after conversion; this count equals the received count, since every
                // entry is added.
                log.Info("Received {0} users.", userObjects.Count);

                return userObjects;
            }
            catch (AgentException ex)
            {
                // Only AgentException is translated, keeping its HResult and casting its ErrorCode
                // to ControllerErrorCode; OperationCanceledException and other exceptions
                // propagate unchanged.
                throw new ComputerDiscoveryException((ControllerErrorCode)ex.ErrorCode, ex.HResult);
            }
        }

        #endregion
    }
}
