// Stand-in for the maker's utility library (QSoft): QNet, the PC's dial-up link. This machine
// has no dial-up: the link is up when a network interface is, and there is no line to hang up.
using System.Net.NetworkInformation;

namespace QSoft
{
    public static class QNet
    {
        public static bool IsConnectedToInternet()
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                if (ni.OperationalStatus == OperationalStatus.Up || ni.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    return true;
            return false;
        }

        public static bool ConnectToInternet()
        {
            return IsConnectedToInternet();
        }

        public static void DisconnectFromInternet()
        {
        }
    }
}
