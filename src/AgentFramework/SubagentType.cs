namespace AgentFramework
{
    /// <summary>
    /// The type of subagent.
    /// </summary>
    public enum SubagentType
    {
        /// <summary>
        /// Numbering starts at 1; no member has value 0.
        /// </summary>
        Languard = 1,
        Antivirus = 2,
        EndPointControl = 3
    }
}
