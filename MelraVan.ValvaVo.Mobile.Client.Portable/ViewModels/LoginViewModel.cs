/*
 * Runs the login screen, where two entry paths share one login routine. Dispatcher login uses the
 * typed user name and password. Driver login reads the device ID and uses it as both. LoginAsync
 * checks the entered host against the endpoint's known host pairs and points the host container
 * and endpoint at it. It then asks the authenticator, and on success stores the role and
 * credentials and navigates on. Each property setter re-raises CanExecute on the commands that
 * depend on it, and IsLoginProcess disables both login commands while a login runs.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Plugins.WebBrowser;
using MelraVan.ValvaVo.Mobile.Client.Portable.Enums;
using MelraVan.ValvaVo.Mobile.Client.Portable.Exceptions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using Plugin.Permissions.Abstractions;
using Plugin.Share.Abstractions;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
    public class LoginViewModel : BaseViewModel
    {
        private string _userName;
        private string _password;
        private bool _isLoginProcess;
        private string _host;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IShare _share;
        private readonly IMvxWebBrowserTask _webBrowserTask;
        private readonly INbUserInteraction _userInteraction;
        private readonly IUserCredentials _userCredentials;
        private readonly IWialonEndPoint _wialonEndPoint;
        private readonly IHostContainer _hostContainer;
        private readonly IAuthenticator _authenticator;
        private readonly IViewModelRouter _viewModelRouter;

        public string UserName
        {
            get { return _userName; }
            set
            {
                _userName = value;
                RaisePropertyChanged(() => UserName);
                // Only the dispatcher command depends on the user name; driver login fills it from
                // the device, so the driver command is not re-evaluated here.
                LoginAsDispatcherCommand.RaiseCanExecuteChanged();
            }
        }

        public string Password
        {
            get { return _password; }
            set
            {
                _password = value;
                RaisePropertyChanged(() => Password);
                LoginAsDispatcherCommand.RaiseCanExecuteChanged();
            }
        }

        public bool IsLoginProcess
        {
            get { return _isLoginProcess; }
            set
            {
                _isLoginProcess = value;
                RaisePropertyChanged(() => IsLoginProcess);
                // Both login commands depend on this flag, so both are disabled while a login runs
                // and re-enabled when it ends.
                LoginAsDispatcherCommand.RaiseCanExecuteChanged();
                LoginAsDriverCommand.RaiseCanExecuteChanged();
            }
        }

        public string Host
        {
            get { return _host; }
            set
            {
                _host = value;
                RaisePropertyChanged(() => Host);
                LoginAsDispatcherCommand.RaiseCanExecuteChanged();
                LoginAsDriverCommand.RaiseCanExecuteChanged();
            }
        }

        public MvxCommand RegisterCommand { get; set; }
        public MvxAsyncCommand ShareImeiCommand { get; set; }
        public MvxAsyncCommand LoginAsDispatcherCommand { get; set; }
        public MvxAsyncCommand LoginAsDriverCommand { get; set; }

        public LoginViewModel(
            IShare share,
            ILog log,
            IMvxMessenger messenger,
            IMvxWebBrowserTask webBrowserTask,
            IDeviceInfo deviceInfo,
            INbUserInteraction userInteraction,
            IUserCredentials userCredentials,
            IHostContainer hostContainer,
            IAuthenticator authenticator,
            YandexMetricaPCL.IYandexMetrica yandexMetrica,
            IViewModelRouter viewModelRouter,
            IVersionService versionService,
            IWialonEndPoint wialonEndPoint, IPermissions permissions)
            : base(permissions, log, messenger, userInteraction, yandexMetrica, versionService, wialonEndPoint)
        {
            _share = share;
            _webBrowserTask = webBrowserTask;
            _userInteraction = userInteraction;
            _userCredentials = userCredentials;
            _wialonEndPoint = wialonEndPoint;
            _hostContainer = hostContainer;
            _deviceInfo = deviceInfo;
            _authenticator = authenticator;
            _viewModelRouter = viewModelRouter;
            // The commands are created before Host is assigned below, because the Host setter
            // calls RaiseCanExecuteChanged on both login commands and would dereference null
            // otherwise.
            LoginAsDriverCommand = new MvxAsyncCommand(LoginAsDriverAsync, CanLoginAsDriver);
            ShareImeiCommand = new MvxAsyncCommand(ShareImeiAsync);
            LoginAsDispatcherCommand = new MvxAsyncCommand(LoginAsDispatcherAsync, CanLogin);
            RegisterCommand = new MvxCommand(Register, () => true);
            // Starts from the host the container holds; LoginAsync writes the chosen host back to
            // the container before authenticating.
            Host = _hostContainer.Host;
            ShouldRequestPermissions = true;
        }

        public async Task LoginAsDriverAsync()
        {
            try
            {
                var deviceId = await _deviceInfo.GetDeviceIdAsync().ConfigureAwait(false);
                UserName = deviceId;
                Password = deviceId;
            }
            catch (Exception ex)
            {
                // A failed device ID lookup is reported and ends the attempt before any login is
                // tried.
                HandleError(this, ex);
                return;
            }
            // Rechecks the full login rule with the filled fields: an empty device ID leaves
            // UserName empty, so no login call is made.
            if (CanLogin())
            {
                await LoginAsync(UserRole.Driver).ConfigureAwait(true);
            }
        }

        public async Task LoginAsDispatcherAsync()
        {
            await LoginAsync(UserRole.Dispatcher).ConfigureAwait(true);
        }

        public async Task LoginAsync(UserRole userRole)
        {
            try
            {
                IsLoginProcess = true;

                // The host must equal a key of DnsDefaultHostPairs. Example: Host "b" against keys
                // "a" and "b" passes, while "c" throws and the catch below reports it. An empty
                // pair set rejects every host.
                if (_wialonEndPoint.DnsDefaultHostPairs.All(p => p.Key != Host))
                {
                    throw new InvalidHostException("Host");
                }

                _hostContainer.Host = Host;
                // The container keeps the entered key while the endpoint gets the value paired
                // with it; the check above ensures a matching pair exists.
                _wialonEndPoint.Host = _wialonEndPoint.DnsDefaultHostPairs.FirstOrDefault(p => p.Key == Host).Value;

                if (await _authenticator.IsAuthorizedAsync(UserName, Password).ConfigureAwait(true))
                {
                    // Credentials are saved and marked logged in only after the authenticator
                    // accepts them, and before navigation leaves this screen.
                    _userCredentials.Role = userRole;
                    _userCredentials.UserName = UserName;
                    _userCredentials.Password = Password;
                    _userCredentials.IsLoggedIn = true;
                    await _viewModelRouter.NavigateFromLoginAsync();
                }
                else
                {
                    _userInteraction.Alert("Неверное имя пользователя или пароль. (LVM1)");
                    // Clearing the password disables the dispatcher command until a new password
                    // is typed.
                    Password = null;
                }
            }
            catch (Exception ex)
            {
                HandleError(this, ex);
            }
            finally
            {
                // Runs on success, rejection and exception alike, so the login buttons do not stay
                // disabled after an attempt.
                IsLoginProcess = false;
            }
        }

        /// <summary>
        /// Dispatcher rule: no login running, and user name, password and host all non-empty.
        /// </summary>
        public bool CanLogin()
        {
            return !IsLoginProcess && !string.IsNullOrEmpty(UserName) && !string.IsNullOrEmpty(Password) && !string.IsNullOrEmpty(Host);
        }

        /// <summary>
        /// The driver rule needs only the host, since the credentials come from the device ID when
        /// the command runs.
        /// </summary>
        public bool CanLoginAsDriver()
        {
            return !IsLoginProcess && !string.IsNullOrEmpty(Host);
        }

        private void Register()
        {
            YandexMetrica.ReportEvent("Регистрация");
            // Records an analytics event, then opens the registration link held by the user
            // credentials in a browser.
            _webBrowserTask.ShowWebPage(_userCredentials.RegistrationLink);
        }

        private async Task ShareImeiAsync()
        {
            // Shares the device ID through the platform share feature; unlike the login paths,
            // this method catches no errors.
            var deviceId = await _deviceInfo.GetDeviceIdAsync().ConfigureAwait(true);
            await _share.Share(deviceId).ConfigureAwait(true);
        }
    }
}
