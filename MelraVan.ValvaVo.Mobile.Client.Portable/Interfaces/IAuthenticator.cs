/*
 * Async credential checks: one says whether a username and password are authorized, the other
 * returns their UserRole.
 */
using System.Threading.Tasks;

using MelraVan.ValvaVo.Mobile.Client.Portable.Enums;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IAuthenticator
    {
        Task<bool> IsAuthorizedAsync(string username, string password);

        Task<UserRole> GetUserRoleAsync(string username, string password);
    }
}
