/*
 * Checks that FromAgentResult reads a serialized Win32_SystemInfo from an agent result and returns
 * only the section its type argument names, with the DMTF release date turned into local time.
 */
using System;
using System.Collections.Generic;
using AgentCommProxy.ServiceDaemon;
using AgentFramework;
using Xunit;
using PC = IntegratorController;

namespace AgentFramework.Tests
{
    public class AgentResultTests
    {
        private readonly Agent agent = new Agent(new CommunicationServer("http://127.0.0.1:1/", null));

        [Fact]
        public void FromAgentResultBuildsOnlyTheSectionAsked()
        {
            // The release date ends in +060, sixty minutes east of UTC, so 10:30 there is 09:30
            // UTC, which the assertion expects in local time.
            var systemInfo = new PC.Win32_SystemInfo { bios = new PC.Win32_BIOS { caption = "BIOS", releaseDate = "20200115103000.000000+060" } };
            systemInfo.processor.Add(new PC.Win32_Processor { name = "CPU" });
            var result = new AgentResult(new PC.ResultsList.AgentResult { content = ProtoBufDataSerializer.Serialize(systemInfo) });

            WMI.BIOS bios = agent.FromAgentResult<WMI.BIOS>(result);
            Assert.Equal("BIOS", bios.caption);
            Assert.Null(bios.serialNumber);
            Assert.Equal(new DateTimeOffset(2020, 1, 15, 10, 30, 0, TimeSpan.FromHours(1)).LocalDateTime, bios.releaseDate);
            Assert.Equal("CPU", Assert.Single(agent.FromAgentResult<List<WMI.Processor>>(result)).name);
            // An absent object section is null, an absent list section empty.
            Assert.Null(agent.FromAgentResult<WMI.OperatingSystem>(result));
            Assert.Empty(agent.FromAgentResult<List<WMI.LogicalDisk>>(result));
            // A type that matches no section gives null.
            Assert.Null(agent.FromAgentResult<string>(result));
        }
    }
}
