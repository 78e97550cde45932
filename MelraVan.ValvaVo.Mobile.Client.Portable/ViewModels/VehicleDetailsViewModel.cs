/*
 * Hosts three tabs for the selected vehicle: report, card and chat. Each tab's view model is built
 * when this one is created. The header title, subtitle and icon are read live from the shared cars
 * container's selected vehicle. Init sends a usage event and picks which tab opens first.
 */
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using Plugin.Permissions.Abstractions;
using YandexMetricaPCL;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
	public class VehicleDetailsViewModel : TabViewModel
	{
		#region Свойства

		private ChatViewModel _chat;
		public ChatViewModel Chat
		{
			get { return _chat; }
			set { _chat = value; RaisePropertyChanged(() => Chat); }
		}

		private VehicleReportViewModel _report;
		public VehicleReportViewModel Report
		{
			get { return _report; }
			set { _report = value; RaisePropertyChanged(() => Report); }
		}

		private VehicleCardViewModel _card;
		public VehicleCardViewModel Card
		{
			get { return _card; }
			set { _card = value; RaisePropertyChanged(() => Card); }
		}
		public string ActionTitle
		{
			get { return _carsContainer.SelectedVehicle.Number; }
		}
		public string ActionSubTitle
		{
			get { return _carsContainer.SelectedVehicle.DriverName; }
		}
		public string ActionIcon
		{
			get { return _carsContainer.SelectedVehicle.IconNameAsset; }
		}

		/// <summary>
		/// Falls back to a fixed label when no vehicle is selected.
		/// </summary>
		public string FullName => _carsContainer.SelectedVehicle == null ? "ТС" : _carsContainer.SelectedVehicle.FullName;
		#endregion

		private readonly ICarsContainer _carsContainer;

		public VehicleDetailsViewModel(ILog log, IMvxMessenger messenger,
			INbUserInteraction userInteraction, ICarsContainer carsContainer,
			IYandexMetrica yandexMetrica, IVersionService versionService, IWialonEndPoint wialonEndPoint,IPermissions permissions)
			: base(permissions, log, messenger, userInteraction, yandexMetrica,versionService,wialonEndPoint)
		{
			#region Установка свойств

			_carsContainer = carsContainer;
			// Mvx.IocConstruct creates a new instance and injects its dependencies, so these child
			// view models belong to this screen alone.
			Report = Mvx.IocConstruct<VehicleReportViewModel>();
			Card = Mvx.IocConstruct<VehicleCardViewModel>();
			Chat = Mvx.IocConstruct<ChatViewModel>();

			#endregion
		}

		public void Init(bool isChatOpened)
		{
			try
			{
				YandexMetrica.ReportEvent("Выбор ТС/Просмотр сведений по ТС");
				// True gives 2, the tab used for chat; false gives 0, the first tab.
				StartTabIndex = isChatOpened ? 2 : 0;
			}
			catch (System.Exception ex)
			{
				// If the analytics call throws, StartTabIndex is not assigned and keeps its
				// previous value.
				HandleError(this, ex, $"Init: Failed, {ex.Message}.");
			}
		}
	}
}
