/*
 * Backs the main menu. It exposes the logged-in user name, the app version and a fixed app name.
 * It offers commands to log out through the view-model router and to send a report. Login and
 * AppVersion are read from their services on every get and raise no change notification of their
 * own.
 */
using System;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform.WeakSubscription;
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using YandexMetricaPCL;
using Plugin.Permissions.Abstractions;
using Version.Plugin.Abstractions;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
    public class MainMenuViewModel : BaseViewModel
    {
        private UserInstructor _userInstructor;
        private readonly IVersion _version;
        private readonly IViewModelRouter _viewModelRouter;
        private readonly IUserCredentials _userCredentials;

        public UserInstructor UserInstructor
        {
            get { return _userInstructor; }
            set
            {
                _userInstructor = value;
                RaisePropertyChanged(() => UserInstructor);
            }
        }

        /// <summary>
        /// Reflects whatever the credentials hold at read time, which is the name stored by the
        /// last successful login.
        /// </summary>
        public string Login => _userCredentials.UserName;
        public string AppVersion => _version.Version;
        public string AppName => "ValvaVo";
        public MvxCommand LogOutCommand { get; set; }
        public MvxCommand SendReportCommand { get; set; }
        public IBillingSettings BillingSettings { get; }

        public MainMenuViewModel(
            ILog log,
            IVersion version,
            IViewModelRouter viewModelRouter,
            IMvxMessenger messenger,
            INbUserInteraction userInteraction,
            IKeyValueStorage keyValueStorage,
            IBillingSettings billingSettings,
            IUserCredentials userCredentials,
            IYandexMetrica yandexMetrica,
            IReportSender reportSender,
            IVersionService versionService,
            IWialonEndPoint wialonEndPoint, IPermissions permissions)
            : base(permissions, log, messenger, userInteraction, yandexMetrica, versionService, wialonEndPoint)
        {
            _version = version;
            _viewModelRouter = viewModelRouter;
            BillingSettings = billingSettings;
            _userCredentials = userCredentials;
            UserInstructor = new UserInstructor(this, keyValueStorage);
            LogOutCommand = new MvxCommand(LogOut);
            // The report command calls the report sender directly and has no error handling of its
            // own.
            SendReportCommand = new MvxCommand(() => { reportSender.Send(); });
        }

        /// <summary>
        /// This is async void because MvxCommand takes a synchronous action. Nothing awaits it, so
        /// navigation errors must be caught here and passed to HandleError rather than escape.
        /// </summary>
        private async void LogOut()
        {
            try
            {
                await _viewModelRouter.NavigateToLogoutAsync();
            }
            catch (Exception ex)
            {
                HandleError(this, ex);
            }
        }
    }
}
