/*
 * Holds one user or group returned by UserSearchService, which copies each field from the reply;
 * the setters are internal, so code outside this assembly can read the values but not change them.
 */
namespace AgentFramework
{
    public class UserObject
    {
        #region Public Properties

        public string Name { get; internal set; }
        public string DisplayName { get; internal set; }
        public string Description { get; internal set; }
        public string FirstName { get; internal set; }
        public string LastName { get; internal set; }
        public string Guid { get; internal set; }
        public string SID { get; internal set; }
        public string Domain { get; internal set; }
        public bool IsGroup { get; internal set; }

        #endregion
    }
}
