/*
 * Adapter details; ipAddress is copied as given, and the other fields are null when unspecified.
 */
using System.Collections.Generic;

namespace AgentFramework.WMI
{
    public class NetworkAdapterConfiguration
    {
        public string description;

        public List<string> ipAddress;

        public string macAddress;
    }
}
