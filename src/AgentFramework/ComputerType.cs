namespace AgentFramework
{
    /// <summary>
    /// Computer types communicated to the Agents.
    /// </summary>
    public enum ComputerType
    {
        /// <summary>
        /// Minus one marks a computer whose type is not available.
        /// </summary>
        NotAvailable = -1,
        DC = 0,
        Server = 1,
        Workstation = 2
    }
}
