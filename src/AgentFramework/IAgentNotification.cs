/*
 * Callback signature receiving an agent's id, name, domain name and IP addresses.
 */
using System.Collections.Generic;

namespace AgentFramework
{
    public delegate void AgentNotification(string agentId, string agentName, string agentFullyQualifiedDomainName, List<string> agentIpAddresses);
}
