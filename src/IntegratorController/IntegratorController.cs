/*
 * Protocol Buffers enum contracts whose names and wire values are fixed by ProtoEnum attributes.
 */
using ProtoBuf;

namespace IntegratorController
{
    [ProtoContract(Name = @"LicenseType")]
    public enum LicenseType
    {
        [ProtoEnum(Name = @"Main", Value = -1)]
        Main = -1,
        [ProtoEnum(Name = @"Languard", Value = 1)]
        Languard = 1,
        [ProtoEnum(Name = @"Antivirus", Value = 2)]
        Antivirus = 2
    }

    /// <summary>
    /// Numbered 1 to 3, one above the same-named AgentFramework enum, so a numeric cast between
    /// them would shift each value.
    /// </summary>
    [ProtoContract(Name = @"DiscoveryResultDetail")]
    public enum DiscoveryResultDetail
    {
        [ProtoEnum(Name = @"None", Value = 1)]
        None = 1,
        [ProtoEnum(Name = @"BrowserServiceStarted", Value = 2)]
        BrowserServiceStarted = 2,
        [ProtoEnum(Name = @"BrowserServiceStartFailed", Value = 3)]
        BrowserServiceStartFailed = 3
    }
}
