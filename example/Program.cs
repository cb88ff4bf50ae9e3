using System;
using System.Threading;
using System.Threading.Tasks;
using AgentCommProxy.ServiceDaemon;
using AgentFramework;
using ControllerStandIn;
using PC = IntegratorController;

namespace Example
{
    /// <summary>
    /// Starts the back end's CommunicationServer and the stand-in controller on free loopback
    /// ports, asks the controller for its info through the real Controller service, and prints it.
    /// </summary>
    public static class Program
    {
        public static async Task Main()
        {
            string backEndPrefix = StandInController.FreeLoopbackPrefix();
            string controllerPrefix = StandInController.FreeLoopbackPrefix();

            using (var backEnd = new CommunicationServer(backEndPrefix, controllerPrefix))
            using (var standIn = new StandInController(controllerPrefix, backEndPrefix))
            {
                standIn.SetReply((ushort)Controller.ServiceId.Controller, 1, new PC.ControllerInfo
                {
                    hostName = "controller.example.local",
                    tenantID = "tenant-1",
                    ID = standIn.Id.ToString(),
                    address = "127.0.0.1"
                });
                backEnd.Start();

                var controller = new Controller(backEnd);
                ControllerInfo info = await controller.GetInfo(CancellationToken.None);
                Console.WriteLine("hostName={0} tenantID={1} ID={2} address={3}", info.hostName, info.tenantID, info.ID, info.address);
            }
        }
    }
}
