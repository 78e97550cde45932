/*
 * A progress dialog that is shown or hidden by setting IsVisible.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IProgressDialog
    {
        bool IsVisible { get; set; }
    }
}
