/*
 * Turns a DNS name into an IP address string, synchronously.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IDnsResolver
    {
        string ResolveDnsToIp(string dns);
    }
}
