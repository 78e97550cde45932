/*
 * Parses a location string into an NbCoordinates value.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface ILocationParser
    {
        NbCoordinates ParseLocation(string location);
    }
}
