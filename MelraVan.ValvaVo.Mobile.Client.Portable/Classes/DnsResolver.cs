/*
 * Resolves a host name to the text form of the first address returned. No address, or any
 * exception, gives an empty string.
 */
using System.Linq;
using System.Net;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class DnsResolver : IDnsResolver
    {
        public string ResolveDnsToIp(string dns)
        {
            try
            {
                var addresses = Dns.GetHostAddresses(dns);
                if (addresses.Any())
                {
                    return addresses[0].ToString();
                }
            }
            catch
            {
                // ignored
            }

            return string.Empty;
        }
    }
}
