/*
 * Builds a login request string from a device id, and parses the raw reply into NbLoginResponse.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface INbLoginSerializer
    {
        string SerializeRequest(string deviceId);

        NbLoginResponse DeserializeResponse(string rawResponse);
    }
}
