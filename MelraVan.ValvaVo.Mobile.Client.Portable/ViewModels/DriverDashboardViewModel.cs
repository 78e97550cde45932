/*
 * Builds the driver's tabbed screen from route, settings and chat view models, each created
 * through the MvvmCross container in the constructor. Init runs the startup steps in order:
 * authorization check, balance refresh, settings refresh, then the update check. An exception in
 * any step skips the rest and is reported with the driver dashboard message.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Platform;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using Plugin.Permissions.Abstractions;
using YandexMetricaPCL;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
	public class DriverDashboardViewModel : TabViewModel
	{
		private SettingsViewModel _settings;
		private ChatViewModel _chat;
		private MyRouteViewModel _myRoute;
		private readonly IBillingSettings _billingSettings;
		private readonly IAuthenticator _authenticator;
		private readonly IUserCredentials _userCredentials;

		public SettingsViewModel Settings
		{
			get => _settings;
			set
			{
				_settings = value;
				RaisePropertyChanged(() => Settings);
			}
		}

		public ChatViewModel Chat
		{
			get => _chat;
			set
			{
				_chat = value;
				RaisePropertyChanged(() => Chat);
			}
		}

		public MyRouteViewModel MyRoute
		{
			get => _myRoute;
			set
			{
				_myRoute = value;
				RaisePropertyChanged(() => MyRoute);
			}
		}
		public DriverDashboardViewModel(ILog log, IBillingSettings billingSettings, IMvxMessenger messenger, INbUserInteraction userInteraction, IYandexMetrica yandexMetrica, IAuthenticator authenticator, IUserCredentials userCredentials, IVersionService versionService, IWialonEndPoint wialonEndPoint, IPermissions permissions) : base(permissions, log, messenger, userInteraction, yandexMetrica, versionService, wialonEndPoint)
		{
			_billingSettings = billingSettings;
			_authenticator = authenticator;
			_userCredentials = userCredentials;

			MyRoute = Mvx.IocConstruct<MyRouteViewModel>();
			Settings = Mvx.IocConstruct<SettingsViewModel>();
			// Constructing ChatViewModel starts its chat lookup, and for a driver that means a
			// chat sync, before Init runs the authorization check.
			Chat = Mvx.IocConstruct<ChatViewModel>();

			StartTabIndex = 0;
		}

		public async void Init()
		{
			try
			{
				StartTabIndex = 0;
				// The sequence goes on to the balance refresh unless this call throws.
				await _authenticator.IsAuthorizedAsync(_userCredentials.UserName, _userCredentials.Password).ConfigureAwait(true);
				await _billingSettings.RefreshBalanceAsync().ConfigureAwait(true);
				await Settings.TryRefreshSettingsAsync().ConfigureAwait(true);
				await CheckForUpdates();
			}
			catch (System.Exception ex)
			{
				HandleError(this, ex, null, Resources.DriverDashboardException);
			}
		}
	}
}
