/*
 * A map point that also carries a title and an icon path.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IMapMarker : IMapPoint
    {
        string Title { get; }

        string IconPath { get; }
    }
}
