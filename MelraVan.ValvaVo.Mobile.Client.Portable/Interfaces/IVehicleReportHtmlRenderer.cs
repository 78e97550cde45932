/*
 * Renders an IVehicleReport view model into an HTML string.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IVehicleReportHtmlRenderer
    {
        string RenderAsHtml(IVehicleReport report);
    }
}
