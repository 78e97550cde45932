/*
 * Holds a vehicle list and a selected vehicle as VehicleViewModel objects. Each has its own start
 * and stop pair controlling its refresh, and the list also has an awaitable forced refresh.
 * SelectedVehicleCard exposes InfoData rows for the selection.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface ICarsContainer
    {
        void StartRefreshingVehicles();

        void StopRefreshingVehicles();

        Task ForceRefreshVehiclesAsync();

        List<VehicleViewModel> Vehicles { get; set; }

        void StartRefreshingSelectedVehicle();

        void StopRefreshingSelectedVehicle();

        VehicleViewModel SelectedVehicle { get; set; }

        List<InfoData> SelectedVehicleCard { get; }
    }
}
