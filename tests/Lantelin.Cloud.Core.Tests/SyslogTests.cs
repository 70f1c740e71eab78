/*
 * Sends one syslog message through Client to a UDP listener on loopback and checks the priority
 * prefix and the text in the datagram. It also checks the numbers carried by the Local0 to Local7
 * facilities.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Lantelin.Cloud.Core.Syslog;
using Xunit;

namespace Lantelin.Cloud.Core.Tests
{
    public class SyslogTests
    {
        [Fact]
        public void ClientSendsOneDatagramWithPriorityAndText()
        {
            // Port 0 lets the system pick a free port. The client is then pointed at that port
            // through LocalEndPoint.
            using var listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            // The 5000 ms timeout makes Receive fail instead of blocking for ever if no datagram
            // arrives.
            listener.Client.ReceiveTimeout = 5000;
            var client = new Client { Port = ((IPEndPoint)listener.Client.LocalEndPoint).Port, SysLogServerIp = "127.0.0.1" };
            try
            {
                client.Send(new Message((int)Level.Warning, (int)Facility.Local0, "Hello, Syslog World."));
                IPEndPoint from = null;
                var text = Encoding.ASCII.GetString(listener.Receive(ref from));

                // The syslog priority is facility × 8 + severity. Local0 is 16 and Warning is 4,
                // so 16 × 8 + 4 = 132.
                Assert.StartsWith("<132>", text);
                Assert.EndsWith(" Hello, Syslog World.", text);
            }
            finally
            {
                // Closing in finally releases the client's socket even when an assertion fails.
                client.Close();
            }
        }

        [Fact]
        public void LocalFacilitiesCarrySyslogNumbers()
        {
            Assert.Equal(new[] { 16, 17, 18, 19, 20, 21, 22, 23 }, new[] {
                Facility.Local0, Facility.Local1, Facility.Local2, Facility.Local3,
                Facility.Local4, Facility.Local5, Facility.Local6, Facility.Local7 }.Select(f => (int)f));
        }
    }
}
