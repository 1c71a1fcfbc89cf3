using System.Net;
using System.Net.Sockets;
using CommonUtilities.General;
using Xunit;

namespace CommonUtilities.Tests
{
    /// <summary>PanelPing connects to the panel's control port 3001 (on loopback addresses of their own, so no other test's port is hit).</summary>
    public class PanelPingTests
    {
        [Fact]
        public void AnswersTrueForAListeningPort()
        {
            TcpListener control = new TcpListener(IPAddress.Parse("127.0.0.3"), 3001);
            control.Start();
            try
            {
                Assert.True(PanelPing.PerformPanelPortPing("127.0.0.3:8080", 2000));
            }
            finally
            {
                control.Stop();
            }
        }

        [Fact]
        public void AnswersFalseForAClosedPort()
        {
            Assert.False(PanelPing.PerformPanelPortPing("127.0.0.4", 500));
        }
    }
}
