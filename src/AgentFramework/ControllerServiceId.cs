namespace AgentFramework
{
    public partial class Controller
    {
        /// <summary>
        /// Service ids of the controller-side services; Agent is 14 and UserSearchService 19.
        /// </summary>
        public enum ServiceId : ushort
        {
            Controller = 1,
            Enrollment = 2,
            Debug = 3,
            AgentDebug = 4,
            ConfigChange = 5,
            ComputerDiscovery = 6,
        }
    }
}
