// Stand-in for Plugin.Connectivity (not served for net10.0): only the members the app calls.
// IsConnected: a network interface other than loopback-down is up (loopback counts, since the
// service stand-in runs there). IsRemoteReachable: a real TCP connect with the given timeout.
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static Connectivity Current { get; } = new Connectivity();
    }

    public class Connectivity
    {
        public bool IsConnected
        {
            get
            {
                return NetworkInterface.GetAllNetworkInterfaces()
                    .Any(n => n.OperationalStatus == OperationalStatus.Up
                        || n.NetworkInterfaceType == NetworkInterfaceType.Loopback);
            }
        }

        public async Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000)
        {
            using (var client = new TcpClient())
            {
                try
                {
                    Task connect = client.ConnectAsync(host, port);
                    return await Task.WhenAny(connect, Task.Delay(msTimeout)).ConfigureAwait(false) == connect
                        && client.Connected;
                }
                catch (SocketException)
                {
                    return false;
                }
            }
        }
    }
}
