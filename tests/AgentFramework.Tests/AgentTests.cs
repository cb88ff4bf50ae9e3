using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using PC = IntegratorController;

namespace AgentFramework.Tests
{
    public class AgentTests : IDisposable
    {
        /// <summary>
        /// Service id used for agent calls in both directions, and the default serviceId of Answer.
        /// </summary>
        private const ushort AgentId = 14;
        private const ushort AgentDebugId = (ushort)Controller.ServiceId.AgentDebug;

        private readonly Loopback loopback = new Loopback();
        private readonly Agent agent;
        private readonly CancellationToken ct = CancellationToken.None;

        public AgentTests()
        {
            agent = new Agent(loopback.BackEnd);
        }

        public void Dispose()
        {
            loopback.Dispose();
        }

        /// <summary>
        /// The using block closes the GZipStream before ToArray, which writes its last compressed
        /// block and footer to output; reading output inside the block would give a cut-off gzip
        /// stream.
        /// </summary>
        private static byte[] Gzip(byte[] data)
        {
            var output = new MemoryStream();
            using (var gzip = new GZipStream(output, CompressionMode.Compress))
            {
                gzip.Write(data, 0, data.Length);
            }
            return output.ToArray();
        }

        private void Answer(string agentId, ushort methodId, byte[] content = null, bool archived = false, ushort serviceId = AgentId)
        {
            loopback.Controller.SetAgentResult(agentId, serviceId, methodId, new PC.ResultsList.AgentResult { name = agentId, content = content, archived = archived });
        }

        /// <summary>
        /// The agent ids on the latest request for that service and method, which shows where the
        /// last call was sent.
        /// </summary>
        private List<string> Destinations(ushort serviceId, ushort methodId)
        {
            return loopback.LastRequest(serviceId, methodId).agentIds;
        }

        [Fact]
        public async Task GetAgentInfoReadsVersionsFromOneAgentOrMany()
        {
            // a1's version is gzipped and flagged archived while a2's is plain; both are expected
            // to parse, so archived content must be decompressed before it is read.
            Answer("a1", 1, Gzip(Encoding.UTF8.GetBytes("1.2.3.4")), true);
            Answer("a2", 1, Encoding.UTF8.GetBytes("2.0"));

            Assert.Equal(new Version(1, 2, 3, 4), await agent.GetAgentInfo("a1", ct));

            agent.agentDestinations = new List<string> { "a2", "a1", "a3" };
            List<AgentResult> results = await agent.GetAgentInfo(ct);
            Assert.Equal(new[] { "a2", "a1", "a3" }, results.Select(r => r.Name));
            Assert.Equal(new Version(2, 0), agent.FromAgentResult<Version>(results[0]));
            Assert.False(results[2].Succeded);
        }

        [Fact]
        public async Task GetAgentSystemInfoBuildsEverySectionForOneAgentOrReturnsResultsForMany()
        {
            var info = new PC.Win32_SystemInfo
            {
                operatingSystem = new PC.Win32_OperatingSystem { caption = "Windows", servicePackMajorVersion = 1 },
                bios = new PC.Win32_BIOS { serialNumber = "sn" },
                deviceType = PC.Win32_SystemInfo.DeviceType.Server
            };
            info.physicalMemory.Add(new PC.Win32_PhysicalMemory { capacity = 1024 });
            info.networkAdapterConfiguration.Add(new PC.Win32_NetworkAdapterConfiguration { macAddress = "00:11" });
            info.logicalDisk.Add(new PC.Win32_LogicalDisk { name = "C:" });
            // -120 is minutes from UTC: 23:59:59.5 at UTC-2 is 01:59:59.5 UTC on 1 July, which the
            // assertion expects in local time.
            info.userProfile.Add(new PC.Win32_UserProfile { sID = "S-1", lastUseTime = "20250630235959.500000-120" });
            Answer("a1", 2, ProtoBufDataSerializer.Serialize(info));

            SystemInfo systemInfo = await agent.GetAgentSystemInfo("a1", SystemInfoType.All, ct);

            Assert.Equal("Windows", systemInfo.operatingSystem.caption);
            Assert.Equal((ushort)1, systemInfo.operatingSystem.servicePackMajorVersion);
            Assert.Equal("sn", systemInfo.bios.serialNumber);
            Assert.Equal(1024UL, Assert.Single(systemInfo.physicalMemory).capacity);
            Assert.Equal("00:11", Assert.Single(systemInfo.networkAdapterConfiguration).macAddress);
            Assert.Equal("C:", Assert.Single(systemInfo.logicalDisk).name);
            // processor was never filled, so its section comes back as an empty list, not null.
            Assert.Empty(systemInfo.processor);
            WMI.UserProfile profile = Assert.Single(systemInfo.userProfile);
            Assert.Equal(new DateTimeOffset(2025, 6, 30, 23, 59, 59, 500, TimeSpan.FromHours(-2)).LocalDateTime, profile.lastUseTime);
            Assert.Equal(SystemInfo.DeviceType.Server, systemInfo.deviceType);
            // The SystemInfoType value travels as its int in SystemInfoParameters.type.
            Assert.Equal((int)SystemInfoType.All, loopback.Received<PC.SystemInfoParameters>(AgentId, 2).type);

            agent.agentDestinations = new List<string> { "a1", "a2" };
            // Results are keyed only by agent, service and method, so a1's reply for method 2 also
            // answers the BIOS request, while a2, never answered, fails.
            List<AgentResult> results = await agent.GetAgentSystemInfo(SystemInfoType.BIOS, ct);
            Assert.Equal(new[] { true, false }, results.Select(r => r.Succeded));
        }

        [Theory]
        [InlineData((ushort)3)]
        [InlineData((ushort)4)]
        public async Task RebootAndShutdownReachTheAgent(ushort methodId)
        {
            Answer("a1", methodId);

            // Reboot and Shutdown share one signature, so the theory takes Reboot for method 3 and
            // Shutdown for method 4 and checks the same ShutdownParameters fields for both.
            Func<string, bool, int, string, string, CancellationToken, Task> call = methodId == 3 ? agent.Reboot : agent.Shutdown;
            await call("a1", true, 5, "Maintenance", "Saving your work", ct);

            var sent = loopback.Received<PC.ShutdownParameters>(AgentId, methodId);
            Assert.True(sent.forced);
            Assert.Equal(5, sent.minutes);
            Assert.Equal(new[] { "Maintenance", "Saving your work" }, new[] { sent.headerText, sent.messageText });
            // A call naming one agent is sent to that agent alone.
            Assert.Equal(new[] { "a1" }, Destinations(AgentId, methodId));
        }

        [Fact]
        public async Task SendMessageReachesOneAgentOrEveryDestination()
        {
            Answer("a1", 5);
            Answer("a2", 5);

            await agent.SendMessage("a1", "hello", ct);
            Assert.Equal("hello", loopback.Received<PC.SendMessageParameters>(AgentId, 5).messageText);

            agent.agentDestinations = new List<string> { "a1", "a2" };
            // Without an agent id the call goes to every entry of agentDestinations and returns
            // one result each, in that order.
            List<AgentResult> results = await agent.SendMessage("to all", ct);
            Assert.Equal(new[] { "a1", "a2" }, results.Select(r => r.Name));
            Assert.Equal(new[] { "a1", "a2" }, Destinations(AgentId, 5));
        }

        [Fact]
        public async Task NotifyAgentSendsAnAntivirusLicense()
        {
            Answer("a1", 7);

            await agent.NotifyAgent("a1", new Agent.AgentLicense<AntivirusLicense> { licenseType = Agent.LicenseType.Antivirus, license = new AntivirusLicense { valid = false } }, ct);

            var sent = loopback.Received<PC.AgentLicense>(AgentId, 7);
            Assert.Equal(PC.LicenseType.Antivirus, sent.type);
            // The license travels as serialized bytes nested inside AgentLicense.license, so it
            // needs a second deserialization.
            Assert.False(ProtoBufDataSerializer.Deserialize<PC.AntivirusLicense>(sent.license).valid);
        }

        [Fact]
        public async Task NotifyAgentRefusesOtherLicenseTypesAndMissingResults()
        {
            loopback.Controller.SetAgentResult("silent", AgentId, 7, null);

            // LicenseException is expected both when the named agent has no entry in the result
            // list and, on the next line, when the license type is EndPointSecurity rather than
            // Antivirus.
            await Assert.ThrowsAsync<LicenseException>(() => agent.NotifyAgent("silent", new Agent.AgentLicense<AntivirusLicense> { licenseType = Agent.LicenseType.Antivirus, license = new AntivirusLicense() }, ct));
            await Assert.ThrowsAsync<LicenseException>(() => agent.NotifyAgent("a1", new Agent.AgentLicense<EndPointSecurityLicense> { licenseType = Agent.LicenseType.EndPointSecurity, license = new EndPointSecurityLicense() }, ct));
        }

        [Fact]
        public async Task NewSettingsReachesOneAgentOrEveryDestination()
        {
            Answer("a1", 6);
            Answer("a2", 6);
            // NewSettings is called through the IAgentSettings interface.
            IAgentSettings settings = agent;

            await settings.NewSettings("a1", "policy-1", ct);
            var sent = loopback.Received<PC.NewSettingsParameters>(AgentId, 6);
            Assert.Equal("policy-1", sent.policyId);
            // The caller passes no settings id, and -1 is what is expected in the request.
            Assert.Equal(-1, sent.settingsId);

            agent.agentDestinations = new List<string> { "a1", "a2" };
            Assert.Equal(2, (await settings.NewSettings("policy-2", ct)).Count);
            Assert.Equal(new[] { "a1", "a2" }, Destinations(AgentId, 6));
        }

        [Fact]
        public async Task FailingAgentsRaiseEachCallsOwnException()
        {
            loopback.Controller.SetAgentResult("a1", AgentId, 1, new PC.ResultsList.AgentResult { name = "a1", errorCode = 3, systemErrorCode = 5 });
            var infoError = await Assert.ThrowsAsync<GetAgentInfoException>(() => agent.GetAgentInfo("a1", ct));
            // ErrorCode carries the result's errorCode 3, and HResult carries its systemErrorCode
            // 5.
            Assert.Equal(new[] { 3, 5 }, new[] { infoError.ErrorCode, infoError.HResult });

            await Assert.ThrowsAsync<GetAgentSystemInfoException>(() => agent.GetAgentSystemInfo("a1", SystemInfoType.BIOS, ct));
            await Assert.ThrowsAsync<ShutdownException>(() => agent.Reboot("a1", false, 0, "h", "m", ct));
            await Assert.ThrowsAsync<ShutdownException>(() => agent.Shutdown("a1", false, 0, "h", "m", ct));
            await Assert.ThrowsAsync<SendMessageException>(() => agent.SendMessage("a1", "m", ct));
            await Assert.ThrowsAsync<AgentServiceException>(() => agent.NewSettings("a1", "p", ct));
        }

        [Fact]
        public async Task AgentGetsItsSettingsFromTheBackEnd()
        {
            var asked = new List<object>();
            DateTime current = new DateTime(2026, 2, 1, 0, 0, 0, DateTimeKind.Utc);
            DateTime start = new DateTime(2026, 2, 2, 3, 0, 0, DateTimeKind.Utc);
            DateTime version = new DateTime(2026, 2, 3, 0, 0, 0, DateTimeKind.Utc);
            // The callback records its arguments so the test can check how the incoming request
            // was unpacked.
            agent.OnGetAgentSettings = (client, agentId, agentName, policyId, timestamp) =>
            {
                asked.AddRange(new object[] { client, agentId, agentName, policyId, timestamp });
                return new TimedSettings<AgentSettings>
                {
                    settings = new AgentSettings
                    {
                        updateScheduleSettings = new UpdateScheduleSettings { updateStart = start, scheduleParam1 = "p1" },
                        unicornClientId = "unicorn-1",
                        subagentsInstalledStatus = new Dictionary<SubagentType, bool> { { SubagentType.Antivirus, true }, { SubagentType.Languard, false } }
                    },
                    timestamp = version
                };
            };

            // The controller sends the request as if from agent a1, with currentTimestamp as a UTC
            // file time.
            HttpComm.Message reply = await loopback.Controller.Send(AgentId, 1, new PC.GetSettingsParameters { type = PC.GetSettingsParameters.SettingType.Main, policyId = "p", currentTimestamp = current.ToFileTimeUtc() }, "a1", "Agent 1");

            // The client argument is the controller's Id, and the file time arrives as the same
            // UTC DateTime.
            Assert.Equal(new object[] { loopback.Controller.Id, "a1", "Agent 1", "p", current }, asked);
            var result = ProtoBufDataSerializer.Deserialize<PC.GetSettingsResult>(reply.data);
            Assert.Equal(version.ToFileTimeUtc(), result.timestamp);
            var settings = ProtoBufDataSerializer.Deserialize<PC.AgentSettings>(result.settings);
            // updateStart goes out as Unix seconds, while the result's timestamp stays a file
            // time.
            Assert.Equal(new DateTimeOffset(start).ToUnixTimeSeconds(), settings.updateScheduleSettings.updateStart);
            Assert.Equal("p1", settings.updateScheduleSettings.scheduleParam1);
            Assert.Equal("unicorn-1", settings.unicornClientId);
            // Each subagent entry is read as communicationId:installed; the expected pairs follow
            // the order the entries were added, Antivirus first.
            Assert.Equal(new[] { "2:True", "1:False" }, settings.subagents.Select(s => s.communicationId + ":" + s.installed));
        }

        [Fact]
        public async Task IncomingSettingsServeOnlyMainAndANullAnswerIsEmpty()
        {
            agent.OnGetAgentSettings = (client, agentId, agentName, policyId, timestamp) => null;

            // A null from the callback still gives a normal Response, with settings null.
            HttpComm.Message reply = await loopback.Controller.Send(AgentId, 1, new PC.GetSettingsParameters { type = PC.GetSettingsParameters.SettingType.Main }, "a1", "Agent 1");
            Assert.Equal((byte)MessageFlags.Response, reply.flags);
            Assert.Null(ProtoBufDataSerializer.Deserialize<PC.GetSettingsResult>(reply.data).settings);

            // Every setting type other than Main gets an exception reply.
            foreach (var type in new[] { PC.GetSettingsParameters.SettingType.Controller, PC.GetSettingsParameters.SettingType.All, PC.GetSettingsParameters.SettingType.Antivirus })
            {
                Assert.True(Loopback.IsException(await loopback.Controller.Send(AgentId, 1, new PC.GetSettingsParameters { type = type }, "a1", "Agent 1")));
            }
        }

        [Fact]
        public async Task AgentGetsItsAntivirusLicenseFromTheHost()
        {
            var asked = new List<object>();
            agent.OnGetAntivirusLicense = (client, agentId, agentName) =>
            {
                asked.AddRange(new object[] { client, agentId, agentName });
                return new Agent.AgentLicense<AntivirusLicense> { licenseType = Agent.LicenseType.Antivirus, license = new AntivirusLicense { valid = false } };
            };

            HttpComm.Message reply = await loopback.Controller.Send(AgentId, 2, new PC.LicenseParameters { type = PC.LicenseType.Antivirus }, "a1", "Agent 1");

            Assert.Equal(new object[] { loopback.Controller.Id, "a1", "Agent 1" }, asked);
            var license = ProtoBufDataSerializer.Deserialize<PC.AgentLicense>(reply.data);
            Assert.Equal(PC.LicenseType.Antivirus, license.type);
            Assert.False(ProtoBufDataSerializer.Deserialize<PC.AntivirusLicense>(license.license).valid);
        }

        [Fact]
        public async Task IncomingLicenseRequestsServeOnlyAntivirusThroughTheCallback()
        {
            var antivirus = new PC.LicenseParameters { type = PC.LicenseType.Antivirus };
            // With no OnGetAntivirusLicense callback set, even an antivirus request gets an
            // exception reply.
            Assert.True(Loopback.IsException(await loopback.Controller.Send(AgentId, 2, antivirus, "a1", "Agent 1")));

            agent.OnGetAntivirusLicense = (client, agentId, agentName) => null;
            // Main, Languard and an undefined value cast to LicenseType are refused even once the
            // callback is set.
            foreach (var type in new PC.LicenseType?[] { PC.LicenseType.Main, PC.LicenseType.Languard, (PC.LicenseType)5 })
            {
                Assert.True(Loopback.IsException(await loopback.Controller.Send(AgentId, 2, new PC.LicenseParameters { type = type }, "a1", "Agent 1")));
            }

            // A null license from the callback comes back as a Response with both type and license
            // null.
            HttpComm.Message reply = await loopback.Controller.Send(AgentId, 2, antivirus, "a1", "Agent 1");
            Assert.Equal((byte)MessageFlags.Response, reply.flags);
            var license = ProtoBufDataSerializer.Deserialize<PC.AgentLicense>(reply.data);
            Assert.Null(license.type);
            Assert.Null(license.license);
        }

        [Fact]
        public async Task AgentNotificationsRaiseTheirEvents()
        {
            var raised = new List<string>();
            agent.AwakeAgent += (id, name, fqdn, ips, controllerGuid) => raised.Add(string.Join(",", "awake", id, name, fqdn, string.Join(";", ips), controllerGuid));
            agent.StopAgent += (id, name, fqdn, ips) => raised.Add(string.Join(",", "stop", id, name, fqdn, string.Join(";", ips)));
            agent.RemoveAgent += (id, name, fqdn, ips) => raised.Add(string.Join(",", "remove", id, name, fqdn, string.Join(";", ips)));
            var details = new PC.AgentDetails { id = "a1", name = "Agent 1", fullyQualifiedDomainName = "a1.corp", controllerGuid = "c-guid" };
            details.ips.AddRange(new[] { "10.0.0.1", "10.0.0.2" });

            foreach (ushort methodId in new[] { Agent.AwakeAgentMethodId, Agent.StopAgentMethodId, Agent.RemoveAgentMethodId })
            {
                // Sent with no agent id or name, as the controller itself.
                HttpComm.Message reply = await loopback.Controller.Send(AgentId, methodId, details);
                Assert.Equal((byte)MessageFlags.Response, reply.flags);
                // A handled notification is answered with a Response-flagged reply that carries a
                // non-zero id.
                Assert.NotEqual(0u, reply.id);
            }

            Assert.Equal(new[]
            {
                "awake,a1,Agent 1,a1.corp,10.0.0.1;10.0.0.2,c-guid",
                "stop,a1,Agent 1,a1.corp,10.0.0.1;10.0.0.2",
                "remove,a1,Agent 1,a1.corp,10.0.0.1;10.0.0.2"
            }, raised);
        }

        [Fact]
        public async Task NotificationHandlersRunInOrderUntilOneReturns()
        {
            var details = new PC.AgentDetails { id = "a1" };
            // With no handler subscribed, the reply has id 0 and flags 0, so it is not a Response.
            HttpComm.Message unanswered = await loopback.Controller.Send(AgentId, Agent.StopAgentMethodId, details);
            Assert.Equal(0u, unanswered.id);
            Assert.Equal(0, unanswered.flags);

            var called = new List<string>();
            // Handlers run in the order they were added: the throwing one is passed over, the
            // second returns normally and ends the run, and the third is never called.
            agent.StopAgent += (id, name, fqdn, ips) => { called.Add("throws"); throw new InvalidOperationException(); };
            agent.StopAgent += (id, name, fqdn, ips) => called.Add("returns");
            agent.StopAgent += (id, name, fqdn, ips) => called.Add("never");

            HttpComm.Message reply = await loopback.Controller.Send(AgentId, Agent.StopAgentMethodId, details);
            Assert.Equal(new[] { "throws", "returns" }, called);
            Assert.Equal((byte)MessageFlags.Response, reply.flags);

            // A method id that no notification handles gets an exception reply.
            Assert.True(Loopback.IsException(await loopback.Controller.Send(AgentId, 12, details)));
        }

        [Fact]
        public async Task AgentDebugLevelIsReadAndSetOnEveryDestination()
        {
            // AgentDebugService works against the same back end and sends to both destinations.
            var debug = new AgentDebugService(loopback.BackEnd) { agentDestinations = new List<string> { "a1", "a2" } };
            Answer("a1", 1, Encoding.UTF8.GetBytes("2"), serviceId: AgentDebugId);

            List<AgentResult> levels = await debug.GetLevel(ct);
            // a2 has no result set, so its failed entry gives null from Get<string>.
            Assert.Equal(new[] { "2", null }, levels.Select(r => r.Get<string>()));

            Assert.Equal(2, (await debug.SetLevel(DebugSeverityLevelType.Error, ct)).Count);
            // The Error level goes out as severityLevel 0.
            Assert.Equal(0, loopback.Received<PC.DebugSeverityLevel>(AgentDebugId, 2).severityLevel);
            Assert.Equal(new[] { "a1", "a2" }, Destinations(AgentDebugId, 2));

            // A value outside DebugSeverityLevelType is rejected with AgentDebugException.
            await Assert.ThrowsAsync<AgentDebugException>(() => debug.SetLevel((DebugSeverityLevelType)7, ct));
        }

        [Fact]
        public async Task AgentCollectLogsReturnsOneResultPerAgent()
        {
            var debug = new AgentDebugService(loopback.BackEnd) { agentDestinations = new List<string> { "a1", "a2" } };
            Answer("a1", 3, Encoding.UTF8.GetBytes("log"), serviceId: AgentDebugId);
            Answer("a2", 3, Encoding.UTF8.GetBytes("log 2"), serviceId: AgentDebugId);

            List<AgentResult> logs = await debug.CollectLogs(ct);

            // Each agent's log content is read back in destination order.
            Assert.Equal(new[] { "log", "log 2" }, logs.Select(r => r.Get<string>()));
        }
    }
}
