/*
 * Shows the vehicle that is selected in the shared cars container and lets the user send its
 * position as a map link. Every property reads straight from the container, so this class caches
 * nothing. Resume subscribes to selected-vehicle-change messages, re-raises the bound properties
 * when one arrives, and starts the container refreshing the selection. Pause undoes both. Pause
 * removes only the subscription whose token the latest Resume stored.
 */
using System.Collections.Generic;
using System.Windows.Input;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using Plugin.Permissions.Abstractions;
using YandexMetricaPCL;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
	public class VehicleCardViewModel : BaseViewModel
	{
		private MvxSubscriptionToken _selectedVehicleChangedSubscription;
		private readonly ICarsContainer _carsContainer;
		private readonly IMessageExportService _messageExportService;


		public VehicleViewModel Vehicle
		{
			get { return _carsContainer.SelectedVehicle; }
		}

		public List<InfoData> CarCardInformation
		{
			get { return _carsContainer.SelectedVehicleCard; }
		}
		public string Brand
		{
			get { return _carsContainer.SelectedVehicle.Brand; }
		}

		public ICommand SendCoordinatesCommand { get; set; }
		public VehicleCardViewModel(ILog log, IMvxMessenger messenger,
								INbUserInteraction userInteraction, IYandexMetrica yandexMetrica,
			ICarsContainer carsContainer,IMessageExportService messageExportService,IVersionService versionService,IWialonEndPoint wialonEndPoint, IPermissions permissions)
		: base(permissions, log, messenger, userInteraction,yandexMetrica,versionService,wialonEndPoint)
		{
			_carsContainer = carsContainer;
			_messageExportService = messageExportService;
			SendCoordinatesCommand = new MvxCommand(SendCoordinates);
		}

		private void SendCoordinates()
		{
			// Both coordinates must be present. A missing vehicle, location or coordinate makes
			// the command do nothing.
			if (_carsContainer.SelectedVehicle?.Location?.Latitude != null && _carsContainer.SelectedVehicle?.Location?.Longitude != null)
			{
				// A culture that writes a decimal comma would clash with the comma between
				// latitude and longitude in the URL, so commas become dots; for example, 55,75
				// becomes 55.75.
				var lat = _carsContainer.SelectedVehicle.Location.Latitude.ToString().Replace(',', '.');
				var lng = _carsContainer.SelectedVehicle.Location.Longitude.ToString().Replace(',', '.');
				_messageExportService.Send($"http://maps.google.com/maps?saddr={lat},{lng}");
			}
		} 

		public override void Pause()
		{
			try
			{
				// No token exists yet if Pause runs before any Resume.
				if (_selectedVehicleChangedSubscription != null) 
					Messenger.Unsubscribe<SelectedVehicleChangedMessage>(_selectedVehicleChangedSubscription);
				_carsContainer.StopRefreshingSelectedVehicle();
			}
			catch (System.Exception ex)
			{
				HandleError(this, ex);
			}
		}

		public override void Resume()
		{
			try
			{
				// The handler ignores the message content and only tells bindings to re-read the
				// three properties from the container.
				_selectedVehicleChangedSubscription = Messenger.Subscribe<SelectedVehicleChangedMessage>(m =>
				{
					RaisePropertyChanged(() => CarCardInformation);
					RaisePropertyChanged(() => Vehicle);
					RaisePropertyChanged(() => Brand);

				});
				// Refreshing starts after the subscription, so change messages sent by the refresh
				// are not missed.
				_carsContainer.StartRefreshingSelectedVehicle();
			}
			catch (System.Exception ex)
			{
				HandleError(this, ex);
			}
		}

	

	} 
}
