/*
 * Two awaitable navigations: to logout, and onward from login.
 */
using System.Threading.Tasks;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IViewModelRouter
    {
        Task NavigateToLogoutAsync();

        Task NavigateFromLoginAsync();
    }
}
