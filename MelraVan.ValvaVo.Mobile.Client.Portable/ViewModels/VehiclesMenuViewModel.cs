/*
 * Shows the vehicles held by the shared cars container; choosing one makes it the container's
 * selected vehicle and opens the vehicle details on the report tab.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using Plugin.Permissions.Abstractions;
using YandexMetricaPCL;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
    public class VehiclesMenuViewModel : BaseViewModel
    {
        /// <summary>
        /// Read from the container on each access, so the menu lists whatever the container holds
        /// at that moment.
        /// </summary>
        public List<VehicleViewModel> Vehicles => _carsContainer.Vehicles;
        private readonly ICarsContainer _carsContainer;

        public MvxCommand<VehicleViewModel> SelectVehicleCommand { get; set; }

        public IBillingSettings BillingSettings { get; }

        public VehiclesMenuViewModel(ILog log, IMvxMessenger messenger, INbUserInteraction userInteraction, IYandexMetrica yandexMetrica, ICarsContainer carsContainer, IBillingSettings billingSettings, IVersionService versionService, IWialonEndPoint wialonEndPoint, IPermissions permissions)
            : base(permissions, log, messenger, userInteraction, yandexMetrica, versionService, wialonEndPoint)
        {
            _carsContainer = carsContainer;
            BillingSettings = billingSettings;
            SelectVehicleCommand = new MvxCommand<VehicleViewModel>(SelectVehicle);
        }

        /// <summary>
        /// Stores the selection before navigating; if navigation throws, the new selection stays in
        /// the container and the error goes to HandleError.
        /// </summary>
        public void SelectVehicle(VehicleViewModel vehicle)
        {
            try
            {
                YandexMetrica.ReportEvent("Выбор ТС, экран выбора ТС");
                _carsContainer.SelectedVehicle = vehicle;
                // A choice from the menu opens the details on the report tab, not the chat.
                ShowViewModel<VehicleDetailsViewModel>(new { isChatOpened = false });
            }
            catch (Exception ex)
            {
                HandleError(this, ex);
            }
        }
    }
}
