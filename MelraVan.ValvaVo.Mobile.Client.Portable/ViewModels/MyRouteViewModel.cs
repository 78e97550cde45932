/*
 * Shows and drives the driver's current route. Init looks up the route for this device and lets
 * the converter fill the properties. If the car is already at the end point, it finishes the route
 * at once; if the route is not yet started, it asks the driver to accept, decline or postpone it.
 * While the view is active, Resume reloads on every new-route message and Pause drops that
 * subscription. Separately, each location change checks whether the car is within BufferRadius of
 * the end point. If so, it finishes the route on the server, shows an alert and publishes a clear
 * message.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel;
using Chance.MvvmCross.Plugins.UserInteraction;
using MvvmCross.Platform.WeakSubscription;
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Portable.Enums;
using MelraVan.ValvaVo.Mobile.Client.Portable.Attributes;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;
using Plugin.Permissions.Abstractions;
using YandexMetricaPCL;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
    public class MyRouteViewModel : BaseViewModel
    {
        /// <summary>
        /// Identifies the route in the start, finish and cancel calls to the route provider.
        /// </summary>
        private Guid _routeId;
        private string _startPointName;
        private string _endPointName;
        private string _name;
        private TimeSpan? _duration;
        private DateTime? _startDate;
        private DateTime? _endDate;
        private double? _distance;
        private ControlPointViewModel _startPoint;
        private ControlPointViewModel _endPoint;
        private List<ControlPointViewModel> _controlPoints;
        private List<RoutePointViewModel> _routePoints;
        private bool _isLoading;
        private CarOnRouteStatuses _status;
        private UserInstructor _userInstructor;
        private readonly IActualRoute _actualRoute;
        private readonly IMyRouteConverter _myRouteConverter;
        private readonly INbUserInteraction _userInteraction;
        private readonly INbLocationWatcher _locationWatcher;
        private readonly IRouteProvider _routeProvider;
        private readonly IDeviceInfo _deviceInfo;
        /// <summary>
        /// Token from the messenger subscription made in Resume; Pause disposes it, and a later
        /// Resume replaces it.
        /// </summary>
        private IDisposable _newRouteNotificationSubscription;
        /// <summary>
        /// Re-entrancy flag owned by TryFinishAsync, which clears it in its finally block even when
        /// the finish call throws.
        /// </summary>
        private bool _isFinishing;

        public Guid RouteId
        {
            get { return _routeId; }
            set
            {
                _routeId = value;
                RaisePropertyChanged(() => RouteId);
            }
        }

        public string StartPointName
        {
            get { return _startPointName; }
            set
            {
                _startPointName = value;
                RaisePropertyChanged(() => StartPointName);
            }
        }

        public string EndPointName
        {
            get { return _endPointName; }
            set
            {
                _endPointName = value;
                RaisePropertyChanged(() => EndPointName);
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        public TimeSpan? Duration
        {
            get { return _duration; }
            set
            {
                _duration = value;
                RaisePropertyChanged(() => Duration);
            }
        }

        public DateTime? StartDate
        {
            get { return _startDate; }
            set
            {
                _startDate = value;
                RaisePropertyChanged(() => StartDate);
            }
        }

        public DateTime? EndDate
        {
            get { return _endDate; }
            set
            {
                _endDate = value;
                RaisePropertyChanged(() => EndDate);
            }
        }

        public double? Distance
        {
            get { return _distance; }
            set
            {
                _distance = value;
                RaisePropertyChanged(() => Distance);
            }
        }

        public ControlPointViewModel StartPoint
        {
            get { return _startPoint; }
            set
            {
                _startPoint = value;
                RaisePropertyChanged(() => StartPoint);
            }
        }

        public ControlPointViewModel EndPoint
        {
            get { return _endPoint; }
            set
            {
                _endPoint = value;
                RaisePropertyChanged(() => EndPoint);
            }
        }

        public List<ControlPointViewModel> ControlPoints
        {
            get { return _controlPoints; }
            set
            {
                _controlPoints = value;
                RaisePropertyChanged(() => ControlPoints);
            }
        }

        public List<RoutePointViewModel> RoutePoints
        {
            get { return _routePoints; }
            set
            {
                _routePoints = value;
                RaisePropertyChanged(() => RoutePoints);
            }
        }

        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                _isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }

        public CarOnRouteStatuses Status
        {
            get { return _status; }
            set
            {
                _status = value;
                RaisePropertyChanged(() => Status);
            }
        }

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
        /// Arrival threshold, compared with the distance between EndPoint.Location and the current
        /// location, in whatever unit that subtraction returns.
        /// </summary>
        private int _bufferRadius;

        public int BufferRadius
        {
            get { return _bufferRadius; }
            set
            {
                _bufferRadius = value;
                RaisePropertyChanged(() => BufferRadius);
            }
        }

        public IBillingSettings BillingSettings { get; }

        public MyRouteViewModel(
            ILog log,
            IActualRoute actualRoute,
            IMvxMessenger messenger,
            IMyRouteConverter myRouteConverter,
            IDeviceInfo deviceInfo,
            IRouteProvider routeProvider,
            INbUserInteraction userInteraction,
            IKeyValueStorage keyValueStorage,
            INbLocationWatcher locationWatcher,
            IYandexMetrica yandexMetrica,
            IBillingSettings billingSettings,
            IVersionService versionService,
            IWialonEndPoint wialonEndPoint, IPermissions permissions)
            : base(permissions, log, messenger, userInteraction, yandexMetrica, versionService, wialonEndPoint)
        {
            _actualRoute = actualRoute;
            _myRouteConverter = myRouteConverter;
            _deviceInfo = deviceInfo;
            _routeProvider = routeProvider;
            _userInteraction = userInteraction;
            _locationWatcher = locationWatcher;
            UserInstructor = new UserInstructor(this, keyValueStorage);
            BillingSettings = billingSettings;
            // Each change of the watcher's CurrentLocation runs the arrival check; the weak
            // subscription does not keep this view model alive.
            _locationWatcher.WeakSubscribe(() => _locationWatcher.CurrentLocation, OnCurrentLocationChanged);
        }

        /// <summary>
        /// Every location change checks for arrival at the end point; async void, so an exception
        /// in the finish call is handled here.
        /// </summary>
        private async void OnCurrentLocationChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            try
            {
                await TryFinishAsync();
            }
            catch (Exception ex)
            {
                HandleError(this, ex);
            }
        }

        /// <summary>
        /// This is an async void override, so nothing awaits it and the catch below is the only
        /// place its errors are handled.
        /// </summary>
        public override async void Resume()
        {
            try
            {
                // Every new-route message reloads the route; Init catches its own errors, so this
                // handler does not throw.
                _newRouteNotificationSubscription = Messenger.Subscribe<NewRouteNotificationMessage>(async m =>
                {
                    await Init();
                });
                // The sync flag triggers one reload on resume. It is cleared after Init returns,
                // which also happens when Init reported an error.
                if (_actualRoute.ShouldBeSynchronized)
                {
                    await Init();
                    _actualRoute.ShouldBeSynchronized = false;
                }
            }
            catch (Exception ex)
            {
                HandleError(this, ex);
            }

        }

        public override void Pause()
        {
            // Null-conditional because Pause can run before Resume has subscribed; without this
            // disposal, new-route messages would keep reloading while the view is paused.
            _newRouteNotificationSubscription?.Dispose();
        }

        public async Task Init()
        {
            try
            {
                // IsLoading stays true across the device and route lookups and the dialog; the
                // finally block resets it on every exit, including the early return.
                IsLoading = true;
                var deviceId = await _deviceInfo.GetDeviceIdAsync().ConfigureAwait(true);
                var actualRoute = await _routeProvider.GetActualRoute(deviceId).ConfigureAwait(true);
                // With no current route, the previous property values stay as they were.
                if (actualRoute != null)
                {
                    // The converter writes the route's values into this instance; Status is read
                    // right after it.
                    _myRouteConverter.FillViewModel(actualRoute, this);

                    // A route that is already under way and inside the buffer is finished right
                    // here, and the new-route dialog is skipped.
                    var isFinishJustAfterInit = await TryFinishAsync().ConfigureAwait(true);
                    if (isFinishJustAfterInit)
                    {
                        return;
                    }
                    // Only a not-started route shows the prompt; a postponed route is still not
                    // started, so the prompt comes back on the next Init.
                    if (Status == CarOnRouteStatuses.NotStartedRoute)
                    {
                        await ShowNewRouteDialogAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                HandleError(this, ex);
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Succeeds only on an active route with a known position and no finish already awaited.
        /// Example: with BufferRadius 100, a distance of 100 or less finishes the route. EndPoint
        /// must be set once Status is OnRoute.
        /// </summary>
        private async Task<bool> TryFinishAsync()
        {
            if (!_isFinishing && Status == CarOnRouteStatuses.OnRoute && _locationWatcher.CurrentLocation != null && EndPoint.Location - _locationWatcher.CurrentLocation <= BufferRadius)
            {
                // Location updates that arrive while the server call is awaited send no second
                // finish; a failed call lets a later update try again.
                _isFinishing = true;
                try
                {
                    await FinishAsync();
                }
                finally
                {
                    _isFinishing = false;
                }
                // True means a finish was attempted, not that the server accepted it; Init stops
                // on either outcome.
                return true;
            }
            return false;
        }

        private async Task FinishAsync()
        {
            // The status, the alert and the clear message follow only a successful server finish;
            // otherwise the route stays in its current state.
            if (await _routeProvider.FinishRoute(RouteId))
            {
                Status = CarOnRouteStatuses.CompleteRoute;
                _userInteraction.Alert("Маршрут " + Name + " пройден (MRVM1)");
                Messenger.Publish(new ClearMyRouteMessage(this));
            }
        }

        public async Task ShowNewRouteDialogAsync()
        {
            // When Name is null, the message falls back to a text with distance and duration. The
            // third answer, remind later, matches neither branch, so nothing is sent and the
            // status is unchanged.
            var confirmResult = await _userInteraction.ConfirmThreeButtonsAsync("Новый маршрут", Name ?? $"New Route\n {Distance}\n {Duration}", "Принять", "Отказать", "Напомнить позже");
            if (confirmResult == ConfirmThreeButtonsResponse.Positive)
            {
                await StartAsync();
            }
            else if (confirmResult.Equals(ConfirmThreeButtonsResponse.Negative))
            {
                // Declining asks for a reason, and sending it cancels the route on the server.
                // Dismissing the input reopens the three-button dialog recursively, until the
                // driver accepts, postpones or sends a reason.
                var inputResult = await _userInteraction.InputAsync("Введите причину отказа", null, "Отказ от маршрута", "Отправить", "Отмена", "Укажите причину отказа от маршрута");
                if (inputResult.Ok)
                {
                    await CancelAsync(inputResult.Text);
                }
                else
                {
                    await ShowNewRouteDialogAsync();
                }
            }
        }

        private async Task StartAsync()
        {
            // Status becomes OnRoute only after the start call returns without throwing; from then
            // on, location updates can finish the route.
            await _routeProvider.StartRoute(RouteId);
            Status = CarOnRouteStatuses.OnRoute;
        }

        public void DrawMyRoute()
        {
            // Publishes the current points as they are and leaves the drawing to subscribers, so
            // it only shows a route after Init has filled them.
            Messenger.Publish(new DrawMyRouteMessage(this, StartPoint, EndPoint, RoutePoints, ControlPoints));
        }

        private async Task CancelAsync(string message)
        {
            // Only the server is told; the local Status is not changed here.
            await _routeProvider.CancelRoute(RouteId, message);
        }
    }
}
