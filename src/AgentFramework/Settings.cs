using System;

namespace AgentFramework
{
    /// <summary>
    /// Settings as the host hands them out, with the version they carry.
    /// </summary>
    public class TimedSettings<T>
    {
        public T settings;
        public DateTime timestamp;
    }

    public class UpdateScheduleSettings
    {
        public bool? autoUpdate;
        public DateTime? updateStart;
        public string scheduleInterval;
        public string scheduleParam1;
        public string scheduleParam2;
        public string scheduleParam3;
        public string scheduleParam4;
    }

    public class LoginCredentials
    {
        public string user;
        public string password;
    }
}
