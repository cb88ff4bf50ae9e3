/*
 * Drives the back end's controller-facing services (Controller, ControllerEnrollment,
 * ControllerDebugService, ConfigChangeService, ComputerDiscoveryService, UserSearchService)
 * against a controller reached over real loopback HTTP. Outgoing calls are tested by setting a
 * canned protobuf reply for a service and method id on loopback.Controller, making the call, and
 * reading back the request the controller received. Incoming calls are tested the other way round:
 * the controller sends a request and the test checks the handler's arguments and the serialized
 * reply. Each test gets its own Loopback through the class's field and Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using PC = IntegratorController;

namespace AgentFramework.Tests
{
    /// <summary>
    /// xUnit creates a new instance for every test, so each test gets a fresh pair of servers and
    /// Dispose tears them down, and no replies or received requests leak between tests.
    /// </summary>
    public class ControllerTests : IDisposable
    {
        /// <summary>
        /// The enum values are cast to ushort because SetReply, Send and Received take raw service
        /// ids.
        /// </summary>
        private const ushort ControllerId = (ushort)Controller.ServiceId.Controller;
        private const ushort EnrollmentId = (ushort)Controller.ServiceId.Enrollment;
        private const ushort DebugId = (ushort)Controller.ServiceId.Debug;
        private const ushort DiscoveryId = (ushort)Controller.ServiceId.ComputerDiscovery;

        private readonly Loopback loopback = new Loopback();
        /// <summary>
        /// CancellationToken.None means no call in these tests can be cancelled.
        /// </summary>
        private readonly CancellationToken ct = CancellationToken.None;

        public void Dispose()
        {
            loopback.Dispose();
        }

        [Fact]
        public async Task GetInfoReturnsTheControllersInfo()
        {
            // The reply carries the address as text, and the check below shows GetInfo parses it
            // into an IPAddress.
            loopback.Controller.SetReply(ControllerId, 1, new PC.ControllerInfo { hostName = "ctl", tenantID = "t1", ID = "c1", address = "127.0.0.1" });

            // GetInfo calls controller service method 1, which matches the reply set above.
            ControllerInfo info = await new Controller(loopback.BackEnd).GetInfo(ct);

            Assert.Equal(new[] { "ctl", "t1", "c1" }, new[] { info.hostName, info.tenantID, info.ID });
            Assert.Equal(IPAddress.Loopback, info.address);
        }

        [Fact]
        public async Task NewSettingsSendsThePolicyWithSettingsIdMinusTwo()
        {
            loopback.Controller.SetReply(ControllerId, 2, new PC.NoParams());

            await new Controller(loopback.BackEnd).NewSettings("policy-7", ct);

            // Received deserializes the last request logged for service and method 2, so it is
            // exactly what NewSettings put on the wire.
            var sent = loopback.Received<PC.NewSettingsParameters>(ControllerId, 2);
            Assert.Equal("policy-7", sent.policyId);
            // NewSettings takes only a policy id and fills settingsId with -2 on its own.
            Assert.Equal(-2, sent.settingsId);
        }

        [Fact]
        public async Task CheckProxyServerConnectionReturnsTheControllersAnswer()
        {
            loopback.Controller.SetReply(ControllerId, 3, new PC.CheckProxyServerResponse { valid = true });

            Assert.True(await new Controller(loopback.BackEnd).CheckProxyServerConnection(ct));
        }

        [Fact]
        public async Task GetAgentCommunicationSettingsDecryptsThePasswords()
        {
            // The reply's passwords are encrypted first, as the controller would send them, so the
            // plain values asserted below can only come from GetAgentCommunicationSettings
            // decrypting them.
            loopback.Controller.SetReply(ControllerId, 4, new PC.AgentCommunicationSettings
            {
                serverAddress = "srv", serverAddressesList = "srv;srv2", serverUser = "su", serverPassword = Security.Encrypt("sp"),
                proxyAddress = "proxy", proxyUser = "pu", proxyPassword = Security.Encrypt("pp"),
                updateProxyAddress = "up", updateProxyAddressesList = "up;up2", updateProxyUser = "uu", updateProxyPassword = Security.Encrypt("upp")
            });

            AgentCommunicationSettings settings = await new Controller(loopback.BackEnd).GetAgentCommunicationSettings(ct);

            Assert.Equal(new[] { "srv", "srv;srv2", "su", "sp", "proxy", "pu", "pp", "up", "up;up2", "uu", "upp" }, new[]
            {
                settings.serverAddress, settings.serverAddressesList, settings.serverUser, settings.serverPassword,
                settings.proxyAddress, settings.proxyUser, settings.proxyPassword,
                settings.updateProxyAddress, settings.updateProxyAddressesList, settings.updateProxyUser, settings.updateProxyPassword
            });
            // The reply sets no certificate field, and the result's validateCertificate comes out
            // false.
            Assert.False(settings.validateCertificate);
        }

        [Fact]
        public async Task GetAgentInstallerReturnsSizeChecksumAndBytes()
        {
            loopback.Controller.SetReply(ControllerId, 5, new PC.AgentInstallerResponse { InstallerSize = 3, InstallerCheckSum = "abc", InstallerData = new byte[] { 1, 2, 3 } });

            AgentInstallerResponse installer = await new Controller(loopback.BackEnd).GetAgentInstaller(ct);

            Assert.Equal(3, installer.InstallerSize);
            Assert.Equal("abc", installer.InstallerCheckSum);
            Assert.Equal(new byte[] { 1, 2, 3 }, installer.InstallerData);
        }

        [Fact]
        public async Task ControllerGetsItsSettingsFromTheBackEnd()
        {
            var controller = new Controller(loopback.BackEnd);
            var asked = new List<object>();
            DateTime current = new DateTime(2026, 3, 1, 8, 0, 0, DateTimeKind.Utc);
            DateTime start = new DateTime(2026, 4, 1, 0, 0, 0, DateTimeKind.Utc);
            DateTime version = new DateTime(2026, 5, 1, 0, 0, 0, DateTimeKind.Utc);
            // The handler records what it was called with, so the test can check how the back end
            // turned the wire request into arguments.
            controller.OnGetControllerSettings = (client, policyId, timestamp) =>
            {
                asked.AddRange(new object[] { client, policyId, timestamp });
                return new TimedSettings<ControllerSettings>
                {
                    settings = new ControllerSettings
                    {
                        updateScheduleSettings = new UpdateScheduleSettings { autoUpdate = true, updateStart = start, scheduleInterval = "daily" },
                        agentUpgradeCredentials = new LoginCredentials { user = "admin", password = "secret" }
                    },
                    timestamp = version
                };
            };

            // This request travels from the controller to the back end, and it reuses method id 3,
            // the same id as the outgoing proxy check, but in the opposite direction.
            HttpComm.Message reply = await loopback.Controller.Send(ControllerId, 3, new PC.GetSettingsParameters
            {
                type = PC.GetSettingsParameters.SettingType.Controller, policyId = "p1", currentTimestamp = current.ToFileTimeUtc()
            });

            // The first argument is the id of the controller that sent the request, and current
            // shows the file-time round trip loses nothing.
            Assert.Equal(new object[] { loopback.Controller.Id, "p1", current }, asked);
            var result = ProtoBufDataSerializer.Deserialize<PC.GetSettingsResult>(reply.data);
            // The handler's timestamp comes back as a file time in the result, while the settings
            // themselves are a nested protobuf blob decoded separately below.
            Assert.Equal(version.ToFileTimeUtc(), result.timestamp);
            var settings = ProtoBufDataSerializer.Deserialize<PC.ControllerSettings>(result.settings);
            // updateStart is sent as Unix seconds, so the DateTime from the handler is converted
            // through DateTimeOffset before the comparison.
            Assert.Equal(new DateTimeOffset(start).ToUnixTimeSeconds(), settings.updateScheduleSettings.updateStart);
            Assert.Equal("daily", settings.updateScheduleSettings.scheduleInterval);
            Assert.Equal("admin", settings.agentUpgradeCredentials.user);
            // The password must not go out in plain text, and decrypting it must give back the
            // original value.
            Assert.NotEqual("secret", settings.agentUpgradeCredentials.password);
            Assert.Equal("secret", Security.Decrypt(settings.agentUpgradeCredentials.password));
        }

        [Fact]
        public async Task IncomingSettingsRequestsOfOtherTypesOrWithoutAHandlerGetEmptyResults()
        {
            var controller = new Controller(loopback.BackEnd);
            // No OnGetControllerSettings handler is set, so even the Controller type gets an
            // answer with no settings and no timestamp, along with every other type.
            foreach (var type in new[] { PC.GetSettingsParameters.SettingType.Main, PC.GetSettingsParameters.SettingType.All, PC.GetSettingsParameters.SettingType.Languard, PC.GetSettingsParameters.SettingType.Antivirus, PC.GetSettingsParameters.SettingType.Controller })
            {
                HttpComm.Message reply = await loopback.Controller.Send(ControllerId, 3, new PC.GetSettingsParameters { type = type });
                // The flags must be exactly Response, a normal reply with no exception or invalid
                // bit.
                Assert.Equal((byte)MessageFlags.Response, reply.flags);
                var result = ProtoBufDataSerializer.Deserialize<PC.GetSettingsResult>(reply.data);
                Assert.Null(result.settings);
                Assert.Null(result.timestamp);
            }

            // A request that leaves type unset is answered with an exception reply instead of an
            // empty result.
            Assert.True(Loopback.IsException(await loopback.Controller.Send(ControllerId, 3, new PC.GetSettingsParameters())));
        }

        [Fact]
        public async Task EnrollmentDecryptsThePasswordAndReturnsTheTenants()
        {
            var enrollment = new ControllerEnrollment(loopback.BackEnd);
            string[] asked = null;
            enrollment.Enroll = (controllerId, user, password) =>
            {
                asked = new[] { controllerId, user, password };
                return new List<ControllerEnrollment.Tenant> { new ControllerEnrollment.Tenant { name = "t1", displayName = "Tenant 1", handshakeKey = "k1" } };
            };

            // The password is encrypted as the controller would send it, and the Enroll handler
            // must receive it decrypted.
            HttpComm.Message reply = await loopback.Controller.Send(EnrollmentId, 1, new PC.EnrollmentRequest { controllerID = "c1", user = "u", password = Security.Encrypt("pw") });

            Assert.Equal(new[] { "c1", "u", "pw" }, asked);
            // Each Tenant returned by the handler maps one to one onto a tenant entry in the
            // EnrollmentResponse.
            PC.EnrollmentResponse.Tenant tenant = Assert.Single(ProtoBufDataSerializer.Deserialize<PC.EnrollmentResponse>(reply.data).tenant);
            Assert.Equal(new[] { "t1", "Tenant 1", "k1" }, new[] { tenant.name, tenant.displayName, tenant.handshakeKey });
        }

        [Fact]
        public async Task EnrollmentFailuresGetAnExceptionReplyAndUnknownMethodsAnInvalidOne()
        {
            var enrollment = new ControllerEnrollment(loopback.BackEnd);
            // A handler that throws must not break the exchange; the controller gets an exception
            // reply instead.
            enrollment.Enroll = (controllerId, user, password) => { throw new InvalidOperationException("refused"); };
            var request = new PC.EnrollmentRequest { controllerID = "c1", user = "u", password = Security.Encrypt("pw") };

            Assert.True(Loopback.IsException(await loopback.Controller.Send(EnrollmentId, 1, request)));
            // Method 9 is not an enrollment method, so the back end flags the reply Invalid rather
            // than Exception.
            HttpComm.Message invalid = await loopback.Controller.Send(EnrollmentId, 9, request);
            Assert.Equal((byte)(MessageFlags.Response | MessageFlags.Invalid), invalid.flags);
        }

        [Fact]
        public async Task ControllerDebugLevelIsReadAndSet()
        {
            var debug = new ControllerDebugService(loopback.BackEnd);
            loopback.Controller.SetReply(DebugId, 1, new PC.DebugSeverityLevel { severityLevel = 2 });
            loopback.Controller.SetReply(DebugId, 2, new PC.NoParams());

            // Wire level 2 reads as DebugSeverityLevelType.Debug, and the check below shows Info
            // goes out as 1.
            Assert.Equal(DebugSeverityLevelType.Debug, await debug.GetLevel(ct));
            await debug.SetLevel(DebugSeverityLevelType.Info, ct);

            Assert.Equal(1, loopback.Received<PC.DebugSeverityLevel>(DebugId, 2).severityLevel);
        }

        [Fact]
        public async Task ControllerDebugLevelsTheEnumLacksAreRefused()
        {
            var debug = new ControllerDebugService(loopback.BackEnd);
            // Level 9 matches no DebugSeverityLevelType value.
            loopback.Controller.SetReply(DebugId, 1, new PC.DebugSeverityLevel { severityLevel = 9 });

            await Assert.ThrowsAsync<ControllerDebugException>(() => debug.GetLevel(ct));
            // SetLevel refuses the unknown level before sending anything, so no request for method
            // 2 reaches the controller.
            await Assert.ThrowsAsync<ControllerDebugException>(() => debug.SetLevel((DebugSeverityLevelType)9, ct));
            Assert.DoesNotContain(loopback.Controller.Received, m => m.type == RequestType.Create(DebugId, 2));
        }

        [Fact]
        public async Task ControllerCollectLogsReturnsOneResultPerEntry()
        {
            var logs = new PC.ResultsList();
            logs.agentresult.Add(new PC.ResultsList.AgentResult { name = "controller.log", content = new byte[] { 1 } });
            logs.agentresult.Add(new PC.ResultsList.AgentResult { name = "service.log", errorCode = 5 });
            loopback.Controller.SetReply(DebugId, 3, logs);

            List<AgentResult> results = await new ControllerDebugService(loopback.BackEnd).CollectLogs(ct);

            // CollectLogs keeps the controller's order and makes one AgentResult per entry,
            // whether it holds content or an error code.
            Assert.Equal(new[] { "controller.log", "service.log" }, results.Select(r => r.Name));
            Assert.Equal(new byte[] { 1 }, results[0].Get<byte[]>());
            Assert.Equal(5, results[1].ErrorCode);
        }

        [Fact]
        public async Task ExceptionRepliesBecomeTheServicesOwnExceptions()
        {
            // The stand-in answers with an exception reply wherever no reply was set.
            var controllerError = await Assert.ThrowsAsync<ControllerException>(() => new Controller(loopback.BackEnd).GetInfo(ct));
            await Assert.ThrowsAsync<ControllerDebugException>(() => new ControllerDebugService(loopback.BackEnd).CollectLogs(ct));
            await Assert.ThrowsAsync<ComputerDiscoveryException>(() => new ComputerDiscoveryService(loopback.BackEnd).StartComputerDiscovery("u", "p", DateTime.Now, ct));

            // An exception reply maps to the general error code on the service's exception.
            Assert.Equal((int)AgentErrorCode.eerror_general_error, controllerError.ErrorCode);
            Assert.Equal(unchecked((int)0x80004005), controllerError.HResult);
        }

        [Fact]
        public async Task ConfigChangeLocationReachesTheController()
        {
            loopback.Controller.SetReply((ushort)Controller.ServiceId.ConfigChange, 1, new PC.NoParams());

            // The path, user and password are sent as given, so the assertions read them back
            // unchanged with no decryption.
            await new ConfigChangeService(loopback.BackEnd).ConfigChangeLocation(@"\\server\share", "u", "p", ct);

            var sent = loopback.Received<PC.ConfigChangeMessage>((ushort)Controller.ServiceId.ConfigChange, 1);
            Assert.Equal(new[] { @"\\server\share", "u", "p" }, new[] { sent.locationPath, sent.user, sent.password });
        }

        [Fact]
        public async Task StartComputerDiscoveryReturnsTheComputersFound()
        {
            var computers = new PC.Computers { detail = PC.DiscoveryResultDetail.BrowserServiceStarted };
            computers.computer.Add(new PC.Computers.Computer { name = "pc1", operatingSystem = "os", servicePack = "sp1", osVersion = "10.0", type = 2, lastLogon = 42 });
            loopback.Controller.SetReply(DiscoveryId, 1, computers);
            DateTime lastLogon = new DateTime(2026, 1, 2);

            var found = await new ComputerDiscoveryService(loopback.BackEnd).StartComputerDiscovery("admin", "pw", lastLogon, ct);

            var sent = loopback.Received<PC.DiscoveryParameters>(DiscoveryId, 1);
            Assert.Equal("admin", sent.user);
            // Unlike the config-change call, discovery encrypts the password before sending it,
            // and the last-logon cutoff goes out as an OLE Automation date.
            Assert.Equal("pw", Security.Decrypt(sent.password));
            Assert.Equal(lastLogon.ToOADate(), sent.lastLogon);
            DeviceObject device = Assert.Single(found.Item1);
            Assert.Equal(new[] { "pc1", "os", "sp1", "10.0" }, new[] { device.name, device.operatingSystem, device.servicePack, device.osVersion });
            // Wire type 2 maps to ComputerType.Workstation, while lastLogon 42 passes through
            // unchanged.
            Assert.Equal(ComputerType.Workstation, device.type);
            Assert.Equal(42, device.lastLogon);
            Assert.Equal(DiscoveryResultDetail.BrowserServiceStarted, found.Item2);
        }

        [Fact]
        public async Task DiscoveryReadsUnknownTypesMissingLogonsAndOtherDetailsAsDefaults()
        {
            var computers = new PC.Computers { detail = PC.DiscoveryResultDetail.None };
            // Type 7 matches no known computer type, and the second entry leaves both type and
            // lastLogon unset.
            computers.computer.Add(new PC.Computers.Computer { name = "unknown", type = 7 });
            computers.computer.Add(new PC.Computers.Computer { name = "missing" });
            loopback.Controller.SetReply(DiscoveryId, 1, computers);

            var found = await new ComputerDiscoveryService(loopback.BackEnd).StartComputerDiscovery("u", "p", DateTime.Now, ct);

            // Both an unknown and a missing type read as NotAvailable, and a missing lastLogon
            // reads as 0.
            Assert.All(found.Item1, d => Assert.Equal(ComputerType.NotAvailable, d.type));
            Assert.All(found.Item1, d => Assert.Equal(0, d.lastLogon));
            Assert.Equal(DiscoveryResultDetail.None, found.Item2);
        }

        [Fact]
        public async Task StopComputerDiscoveryReachesTheController()
        {
            loopback.Controller.SetReply(DiscoveryId, 2, new PC.NoParams());

            await new ComputerDiscoveryService(loopback.BackEnd).StopComputerDiscovery(ct);

            Assert.Contains(loopback.Controller.Received, m => m.type == RequestType.Create(DiscoveryId, 2));
        }

        [Fact]
        public async Task SearchForUserReturnsTheUsersFound()
        {
            var users = new PC.Users();
            users.users.Add(new PC.Users.User { name = "jdoe", displayName = "John Doe", description = "d", firstName = "John", lastName = "Doe", guid = "g", sid = "S-1", domain = "corp", isGroup = true });
            // Service id 19 is used as a raw number here, without going through the ServiceId
            // enum.
            loopback.Controller.SetReply(19, 1, users);

            List<UserObject> found = await new UserSearchService(loopback.BackEnd).SearchForUser("j*", 25, ct);

            var sent = loopback.Received<PC.SearchForUserParameters>(19, 1);
            Assert.Equal("j*", sent.searchPattern);
            Assert.Equal(25, sent.maxResults);
            UserObject user = Assert.Single(found);
            Assert.Equal(new[] { "jdoe", "John Doe", "d", "John", "Doe", "g", "S-1", "corp" },
                new[] { user.Name, user.DisplayName, user.Description, user.FirstName, user.LastName, user.Guid, user.SID, user.Domain });
            Assert.True(user.IsGroup);
        }
    }
}
