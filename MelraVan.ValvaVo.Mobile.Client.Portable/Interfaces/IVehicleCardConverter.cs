/*
 * Asynchronously builds InfoData rows from a web-service ExCarExt, the row type ICarsContainer
 * exposes as SelectedVehicleCard.
 */
using System.Threading.Tasks;

using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

using System.Collections.Generic;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IVehicleCardConverter
    {
        Task<List<InfoData>> ToVehicleCard(ExCarExt vehicle);
    }
}
