namespace AgentFramework
{
    /// <summary>
    /// Debug severity levels.
    /// </summary>
    public enum DebugSeverityLevelType
    {
        /// <summary>
        /// Values rise with verbosity: 0 Error, 1 Info, 2 Debug.
        /// </summary>
        Error = 0,
        Info = 1,
        Debug = 2,
    }
}
