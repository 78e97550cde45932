/*
 * Copies a web-service ExRoute into an existing MyRouteViewModel instead of returning a new one.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IMyRouteConverter
    {
        void FillViewModel(ExRoute route, MyRouteViewModel viewModel);
    }
}
