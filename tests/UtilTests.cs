/*
 * Tests the command-line parser, which pairs each key with the argument after it, and the port
 * lookup, which keeps only the candidate ports that the named process listens on.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using EvdaRen.ElsaRenSDK.CameraArea.Util;
using Xunit;

namespace EvdaRen.ElsaRenSDK.CameraArea.Tests
{
    public class UtilTests
    {
        [Fact]
        public void CommandLineReadsKeyValuePairsAndGivesAnOddLastKeyEmpty()
        {
            var map = CommandLine.Parse(new[] { "-h", "127.0.0.1", "-p", "5001" });
            Assert.Equal("127.0.0.1", map["-h"]);
            Assert.Equal("5001", map["-p"]);

            // An odd argument count leaves the last key without a value, which is read back as
            // empty.
            map = CommandLine.Parse(new[] { "-h", "127.0.0.1", "-p" });
            Assert.Equal("", map["-p"]);
        }

        [Fact]
        public void PortLookupGivesTheCandidatesOnWhichTheProcessListens()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                int listening = ((IPEndPoint)listener.LocalEndpoint).Port;
                // FreePort has already stopped its listener, so this process holds nothing on that
                // port.
                int idle = TestUtil.FreePort();
                string self = Process.GetCurrentProcess().ProcessName;

                Assert.Equal(new[] { listening }, ProcessUtil.GetProcessNamePorts(self, new[] { idle, listening }));
                // The lookup of an unknown process may give null or an empty result, and both
                // pass.
                Assert.Empty(ProcessUtil.GetProcessNamePorts("no-such-process", new[] { listening }) ?? new int[0]);
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
