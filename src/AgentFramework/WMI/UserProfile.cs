/*
 * User profile SID and last use time, null when unspecified.
 */
using System;

namespace AgentFramework.WMI
{
    public class UserProfile
    {
        public DateTime? lastUseTime;

        public string sID;
    }
}
