/*
 * Maps one web-service ExCarExt, such as those ICarProvider returns, into a VehicleViewModel.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface ICarsConverter
    {
        VehicleViewModel ToViewModel(ExCarExt car);
    }
}
