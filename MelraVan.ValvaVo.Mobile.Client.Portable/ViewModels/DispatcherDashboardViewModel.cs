/*
 * Builds the dispatcher's tabbed screen from settings, vehicles and chats view models, each
 * created through the MvvmCross container in the constructor. Init runs the startup steps in
 * strict order: balance refresh, settings refresh, then the update check. A failure in any step
 * skips the rest and is reported with the dispatcher dashboard message.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Platform;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using Plugin.Permissions.Abstractions;
using YandexMetricaPCL;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
	public class DispatcherDashboardViewModel : TabViewModel
	{
		private SettingsViewModel _settings;
		private VehiclesViewModel _vehicles;
		private ChatsViewModel _chats;
		private readonly IBillingSettings _billingSettings;

		public SettingsViewModel Settings
		{
			get => _settings;
			set
			{
				_settings = value;
				RaisePropertyChanged(() => Settings);
			}
		}

		public VehiclesViewModel Vehicles
		{
			get => _vehicles;
			set
			{
				_vehicles = value;
				RaisePropertyChanged(() => Vehicles);
			}
		}

		public ChatsViewModel Chats
		{
			get => _chats;
			set
			{
				_chats = value;
				RaisePropertyChanged(() => Chats);
			}
		}
		public DispatcherDashboardViewModel(ILog log, IBillingSettings billingSettings, IMvxMessenger messenger, INbUserInteraction userInteraction, IYandexMetrica yandexMetrica, IVersionService versionService, IWialonEndPoint wialonEndPoint, IPermissions permissions) : base(permissions, log, messenger, userInteraction, yandexMetrica, versionService, wialonEndPoint)
		{
			_billingSettings = billingSettings;

			Settings = Mvx.IocConstruct<SettingsViewModel>();
			Vehicles = Mvx.IocConstruct<VehiclesViewModel>();
			Chats = Mvx.IocConstruct<ChatsViewModel>();

			// Starts on the first tab; Init sets this again.
			StartTabIndex = 0;
		}

		/// <summary>
		/// async void, so callers can't await it, and errors reach only HandleError.
		/// </summary>
		public async void Init()
		{
			try
			{
				StartTabIndex = 0;
				// ConfigureAwait(true) keeps each following step on the captured context, so the
				// settings refresh resumes there.
				await _billingSettings.RefreshBalanceAsync().ConfigureAwait(true);
				await Settings.TryRefreshSettingsAsync().ConfigureAwait(true);
				await CheckForUpdates();
			}
			catch (System.Exception ex)
			{
				HandleError(this, ex, null, Resources.DispatcherDashboardException);
			}
		}
	}
}
