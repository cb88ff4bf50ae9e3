/*
 * Discovery result details; the same-named IntegratorController enum numbers these one higher.
 */
namespace AgentFramework
{
    public enum DiscoveryResultDetail
    {
        None = 0x00000000,
        BrowserServiceStarted = 0x00000001,
        BrowserServiceStartFailed = 0x00000002
    }
}
