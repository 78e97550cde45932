/*
 * Current user's session data: name, password, login flag, UserRole and registration link, with
 * IsDispatcher as a read-only flag beside the settable Role.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Enums;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IUserCredentials
    {
        string UserName { get; set; }

        string Password { get; set; }

        bool IsLoggedIn { get; set; }

        UserRole Role { get; set; }

        bool IsDispatcher { get; }

        string RegistrationLink { get; set; }
    }
}
