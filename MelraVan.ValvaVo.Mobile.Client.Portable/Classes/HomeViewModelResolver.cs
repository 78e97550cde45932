/*
 * Chooses the type of the first view model to show from the current user's login state and role.
 */
using System;
using MelraVan.ValvaVo.Mobile.Client.Portable.Enums;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class HomeViewModelResolver : IHomeViewModelResolver
    {
        private readonly IUserCredentials _userCredentials;

        public HomeViewModelResolver(IUserCredentials userCredentials)
        {
            _userCredentials = userCredentials;
        }

        /// <summary>
        /// A user who is not logged in, or whose role is neither Driver nor Dispatcher, gets
        /// LoginViewModel. Otherwise each role maps to its own dashboard type.
        /// </summary>
        public Type Resolve()
        {
            if (!_userCredentials.IsLoggedIn)
            {
                return typeof(LoginViewModel);
            }
            switch (_userCredentials.Role)
            {
                case UserRole.Driver:
                    return typeof(DriverDashboardViewModel);

                case UserRole.Dispatcher:
                    return typeof(DispatcherDashboardViewModel);

                default:
                    return typeof(LoginViewModel);
            }
        }
    }
}
