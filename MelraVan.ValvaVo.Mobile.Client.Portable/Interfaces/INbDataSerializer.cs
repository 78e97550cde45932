/*
 * Turns NbData into a request string, and parses a raw response string into NbDataResponse.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface INbDataSerializer
    {
        string SerializeRequest(NbData data);

        NbDataResponse DeserializeResponse(string rawResponse);
    }
}
