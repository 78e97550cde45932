/*
 * A map marker for a vehicle that adds brand and number.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IVehicle : IMapMarker
    {
        string Brand { get; }

        string Number { get; }
    }
}
