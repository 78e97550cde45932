/*
 * Shows tracker statistics: the last stored data point, message counts from the in-memory and
 * database stores, GPS status and internet connectivity. Refresh pulls the last data point from
 * INbDataStorage and raises change notifications for all properties, so every computed getter is
 * re-read; it runs from Init and again on each DataUpdatedMessage. Connectivity events raise only
 * IsInternetEnabled.
 */
using System;
using System.Globalization;
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using Plugin.Connectivity.Abstractions;
using Plugin.Permissions.Abstractions;
using YandexMetricaPCL;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
    public class StatisticsViewModel : BaseViewModel
    {
        public IGpsStatus GpsStatus { get; }

        /// <summary>
        /// Null until the first Refresh; LastTime, Heading, Altitude, Speed, SatsCount and Sigma
        /// all dereference it, so bindings must not read them before Init.
        /// </summary>
        public NbData Data { get; set; }

        public bool? IsInternetEnabled => _connectivity.IsConnected;

        /// <summary>
        /// Computed on every read: with 5 messages in memory and 12 in the database this gives 17,
        /// while MessageInBlackBox gives 12.
        /// </summary>
        public int AllMessage => _inMemoryDataStorage.GetCount() + _nbDataDbStorage.GetCount();

        public int MessageInBlackBox => _nbDataDbStorage.GetCount();

        public string LastTime => Data.Timestamp.DateTime.ToLocalTime().ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// The null-conditionals make Lat and Lon null when the data point has no coordinates, but
        /// Data itself must be set.
        /// </summary>
        public string Lat => Data.Coordinates?.Latitude?.ToString();

        public string Lon => Data.Coordinates?.Longitude?.ToString();

        /// <summary>
        /// Interpolation of a null value yields an empty string, so a missing heading shows as just
        /// the degree sign.
        /// </summary>
        public string Heading => $"{Data.Heading}°";

        public string Altitude => $"{Data.Altitude}м";

        public string Speed => $"{Data.Speed} км/ч";

        public int? SatsCount => Data.Sats;

        public string Sigma => $"{Data.Mnc} м";

        public IBillingSettings BillingSettings { get; }

        private readonly IDeviceInfo _deviceInfo;
        private readonly INbDataStorage _dataStorage;
        private readonly IInMemoryNbDataStorage _inMemoryDataStorage;
        private readonly INbDataDbStorage _nbDataDbStorage;
        private readonly IConnectivity _connectivity;
        private readonly IEmailSender _emailSender;
        private readonly MvxSubscriptionToken _dataUpdatedSubscription;

        public StatisticsViewModel(ILog log,
                                   IGpsStatus gpsStatus,
                                   IDeviceInfo deviceInfo,
                                   IEmailSender emailSender,
                                   IConnectivity connectivity,
                                   INbDataStorage dataStorage,
                                   IInMemoryNbDataStorage inMemoryDataStorage,
                                   INbDataDbStorage nbDataDbStorage,
                                   IMvxMessenger messenger,
                                   INbUserInteraction userInteraction,
                                   IYandexMetrica yandexMetrica,
                                   IBillingSettings billingSettings,
                                   IVersionService versionService,
                                   IWialonEndPoint wialonEndPoint,
                                   IPermissions permissions) : base(permissions, log, messenger, userInteraction, yandexMetrica, versionService, wialonEndPoint)
        {
            _deviceInfo = deviceInfo;
            _dataStorage = dataStorage;
            _emailSender = emailSender;
            _inMemoryDataStorage = inMemoryDataStorage;
            _nbDataDbStorage = nbDataDbStorage;
            _connectivity = connectivity;
            BillingSettings = billingSettings;
            GpsStatus = gpsStatus;
            // Subscriptions to the event and the messenger are never removed. The messenger token
            // is kept in a field, because MvvmCross's default weak subscription lives only as
            // long as its token.
            connectivity.ConnectivityChanged += OnConnectivityChanged;

            // Refresh runs straight from the message callback, outside the try/catch that Init
            // uses.
            _dataUpdatedSubscription = messenger.Subscribe<DataUpdatedMessage>(m => { Refresh(); });
        }

        /// <summary>
        /// Raises only IsInternetEnabled; other values wait for the next Refresh.
        /// </summary>
        private void OnConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            RaisePropertyChanged(() => IsInternetEnabled);
        }

        /// <summary>
        /// Called by MvvmCross after construction when the view model is shown; the initial load is
        /// wrapped so an error is reported rather than thrown.
        /// </summary>
        public void Init()
        {
            try
            {
                Refresh();
            }
            catch (Exception e)
            {
                HandleError(this, e);
            }
        }

        /// <summary>
        /// Replaces Data with the latest stored point and then notifies every property, since all
        /// the displayed values derive from Data or the storage counts.
        /// </summary>
        private void Refresh()
        {
            Data = _dataStorage.GetLastData();
            RaiseAllPropertiesChanged();
        }
    }
}
