/*
 * Moves the app between the login flow and its home screen and handles the side effects of each
 * move. After login, NavigateFromLoginAsync asks the resolver which view model to open and
 * navigates there. Unless the target is the login screen again, it then uploads the push token and
 * reports a role-specific analytics event. NavigateToLogoutAsync wipes stored credentials and
 * billing state, stops the tracker, flags settings for synchronization, reports a logout event and
 * then opens the login screen.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    using MvvmCross.Core.Navigation;
    using MvvmCross.Core.ViewModels;

    using System;
    using System.Threading.Tasks;

    using YandexMetricaPCL;

    using MelraVan.ValvaVo.Mobile.Client.Portable.Enums;
    using MelraVan.ValvaVo.Mobile.Client.Portable.Exceptions;
    using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
    using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;
    using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

    public class ViewModelRouter : MvxNavigatingObject, IViewModelRouter
    {
        private readonly IMvxNavigationService _mvxNavigationService;
        private readonly IPushNotificationTokenSender _pushNotificationTokenSender;
        private readonly IPushNotificationInitializer _pushNotificationInitializer;
        private readonly IUserCredentials _userCredentials;
        private readonly ISettingsSynchronizer _settingsSynchronizer;
        private readonly IHomeViewModelResolver _homeViewModelResolver;
        private readonly IBillingSettings _billingSettings;
        private readonly ITracker _tracker;

        public ViewModelRouter(
            IMvxNavigationService mvxNavigationService,
            IPushNotificationTokenSender pushNotificationTokenSender,
            IPushNotificationInitializer pushNotificationInitializer,
            IUserCredentials userCredentials,
            ISettingsSynchronizer settingsSynchronizer,
            IBillingSettings billingSettings,
            IHomeViewModelResolver homeViewModelResolver,
            ITracker tracker
            )
        {
            _mvxNavigationService = mvxNavigationService;
            _pushNotificationTokenSender = pushNotificationTokenSender;
            _pushNotificationInitializer = pushNotificationInitializer;
            _userCredentials = userCredentials;
            _settingsSynchronizer = settingsSynchronizer;
            _billingSettings = billingSettings;
            _homeViewModelResolver = homeViewModelResolver;
            _tracker = tracker;
        }

        /// <summary>
        /// Only Driver and Dispatcher have event names. Any other role, including None, raises
        /// InvalidUserRoleException.
        /// </summary>
        private string GetLoginEventNameForUserRole()
        {
            switch (_userCredentials.Role)
            {
                case UserRole.Driver:
                    return "Авторизация под водителем";

                case UserRole.Dispatcher:
                    return "Авторизация под диспетчером";

                default:
                    throw new InvalidUserRoleException(_userCredentials.Role);
            }
        }

        public async Task NavigateFromLoginAsync()
        {
            var viewModelType = _homeViewModelResolver.Resolve();
            // Navigation is awaited before any follow-up work. If sending the token or reporting
            // the event fails afterwards, the home screen has already been shown.
            await _mvxNavigationService.Navigate(viewModelType);
            
            // When the resolver returns LoginViewModel, neither the token nor the analytics event
            // is sent.
            if (viewModelType != typeof (LoginViewModel))
            {
                // A null or empty token skips the upload.
                if (!string.IsNullOrEmpty(_pushNotificationInitializer.Token))
                {
                    await _pushNotificationTokenSender.SendPushNotificationTokenAsync(_pushNotificationInitializer.Token);
                }
                // Because this runs after navigation, a role other than Driver or Dispatcher
                // throws only once the home screen is already open.
                YandexMetrica.Implementation.ReportEvent(GetLoginEventNameForUserRole());
                
            }
        }

        public async Task NavigateToLogoutAsync()
        {
            // Everything is reset before the awaited navigation at the end. LoginViewModel
            // therefore starts with empty credentials, role None, no subscription and a zero
            // balance.
            _userCredentials.UserName = string.Empty;
            _userCredentials.Password = string.Empty;
            _userCredentials.IsLoggedIn = false;
            _userCredentials.Role = UserRole.None;
            _tracker.Stop(nameof(NavigateToLogoutAsync));
            _billingSettings.SubscriptionType = MobileSubscriptionTypes.None;
            _billingSettings.Balance = decimal.Zero;
            _settingsSynchronizer.ShouldBeSynchronized = true;
            YandexMetrica.Implementation.ReportEvent("Выход из аккаунта");
            await _mvxNavigationService.Navigate<LoginViewModel>();
        }
    }
}
