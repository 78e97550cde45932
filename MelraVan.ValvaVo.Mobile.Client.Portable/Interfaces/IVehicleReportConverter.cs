/*
 * Fills an existing IVehicleReport view model from a web-service DetailReport instead of returning
 * a new object.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IVehicleReportConverter
    {
        void FillViewModel(IVehicleReport viewModel, DetailReport report);
    }
}
