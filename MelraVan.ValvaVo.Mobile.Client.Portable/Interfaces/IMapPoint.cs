/*
 * Anything that can be placed on a map through an NbCoordinates location.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IMapPoint
    {
        NbCoordinates Location { get; }
    }
}
