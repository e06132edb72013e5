/*
 * Resolves the local host name through DNS and filters the returned address list by address
 * family.
 */
using System.Net;

namespace EvvaTra.ScanningTemplate
{
    internal static class NetworkInfo
    {
        public static IPAddress[] GetAllIPAddresses()
        {
            IPHostEntry host = Dns.GetHostEntry(NetworkInfo.GetHostName());
            return host.AddressList;
        }

        public static IPAddress[] GetIP4Addresses()
        {
            IPAddress[] adressList = NetworkInfo.GetAllIPAddresses();
            // The result is as long as the full list. Slots whose address is not IPv4 stay null,
            // so callers must skip null entries. For example, [IPv6, IPv4] gives [null, IPv4].
            IPAddress[] newList = new IPAddress[adressList.Length];
            for (int index = 0; index < adressList.Length; ++index)
            {
                if (adressList[index].AddressFamily.ToString() == "InterNetwork")
                    newList[index] = adressList[index];
            }
            return newList;
        }

        public static IPAddress[] GetIP6Addresses()
        {
            IPAddress[] adressList = NetworkInfo.GetAllIPAddresses();
            IPAddress[] newList = new IPAddress[adressList.Length];
            for (int index = 0; index < adressList.Length; ++index)
            {
                // Keeps every address whose family is not InterNetwork, in its original position,
                // and leaves null where an IPv4 address was.
                if (adressList[index].AddressFamily.ToString() != "InterNetwork")
                    newList[index] = adressList[index];
            }
            return newList;
        }

        public static string GetHostName()
        {
            return Dns.GetHostName();
        }
    }
}
