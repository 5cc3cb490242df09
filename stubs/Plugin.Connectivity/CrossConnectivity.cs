// Stand-in for the phone's connectivity plugin, which no registry here serves: it reports
// whether this machine has a network interface up, and the phone host can switch it off and on
// as the phone's flight mode does.
using System.Net.NetworkInformation;

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static Connectivity Current { get; } = new Connectivity();
    }

    public class Connectivity
    {
        /// <summary>Set by the phone host: while true the phone reports no network.</summary>
        public bool FlightMode { get; set; }

        public bool IsConnected => !FlightMode && NetworkInterface.GetIsNetworkAvailable();
    }
}
