/*
 * Watches the device position through the geolocator in one of two power modes and republishes
 * each fix. In Normal mode it subscribes to the geolocator's events, starts continuous listening,
 * and also asks for one position so a first fix arrives early. In Save mode it asks only for
 * single positions: one at start and one on every tick of a timer. Every fix from either path goes
 * through OnNewPosition, which updates CurrentLocation and then raises PositionChanged. Stop
 * undoes whatever the mode recorded by Start set up, so Start and Stop must be called in pairs.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models.Enums;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class NbLocationWatcher : MvxNotifyPropertyChanged, INbLocationWatcher
    {
        public NbCoordinates CurrentLocation
        {
            get { return _currentLocation; }
            private set
            {
                _currentLocation = value;
                RaisePropertyChanged(() => CurrentLocation);
            }
        }

        public event EventHandler<Position> PositionChanged;
        /// <summary>
        /// These two values are passed to StartListeningAsync as the minimum time between updates
        /// (3000 ms) and the minimum distance (30 m).
        /// </summary>
        public const int NormalMovementThresholdInM = 30;
        public const int NormalModeInterval = 3000;
        /// <summary>
        /// These are single-request timeouts in milliseconds: 180000 (3 minutes) in power-save mode
        /// and 10000 for the first fix in normal mode.
        /// </summary>
        public const int PowerSaveModeRequestTimeout = 180000;
        public const int FirstLocationRequestTimeout = 10000;
        /// <summary>
        /// This desired accuracy, in meters, is set on the geolocator before each single request.
        /// </summary>
        public const int SingleLocationRequestAccuracy = 50;

        public NbLocationWatcher(ITimerFactory timerFactory,
                                 ILog log,
                                 ICollectDataPolicy collectDataPolicy,
                                 INbCoordinatesConverter coordinatesConverter,
                                 IGeolocator geolocator)
        {
            _geolocator = geolocator;
            _log = log;
            _collectDataPolicy = collectDataPolicy;
            _coordinatesConverter = coordinatesConverter;
            _powerSaveTimer = timerFactory.Create(log);
        }

        private void OnNewPosition(Position position)
        {
            // CurrentLocation is updated before PositionChanged is raised, so a PositionChanged
            // handler that reads it sees this fix. Handlers receive the raw Position, not the
            // converted coordinates.
            CurrentLocation = _coordinatesConverter.ToCoordinates(position);

            RaisePositionChanged(this, position);
        }

        /// <summary>
        /// This is async void, so callers cannot await it, and any error is only logged. A mode
        /// other than Normal or Save is recorded but starts nothing. Calling Start again without
        /// Stop attaches the handlers a second time, and each fix is then handled twice.
        /// </summary>
        public virtual async void Start(PowerMode powerMode)
        {
            try
            {
                PowerMode = powerMode;

                switch (PowerMode)
                {
                    case PowerMode.Normal:
                        _geolocator.PositionChanged += OnPositionChanged;
                        _geolocator.PositionError += OnPositionError;
                        await StartNormalListeningAsync().ConfigureAwait(false);
                        break;

                    case PowerMode.Save:
                        // The handler is attached before the timer starts, so no tick is missed.
                        _powerSaveTimer.Elapsed += OnPowerSaveTimeElapsed;
                        await StartPowerSaveListeningAsync().ConfigureAwait(false);
                        break;
                }
            }
            catch (Exception ex)
            {
                _log.Error(this, ex);
            }
        }

        private async Task StartNormalListeningAsync()
        {
            var listenerSettings = new ListenerSettings
            {
                PauseLocationUpdatesAutomatically = false,
                AllowBackgroundUpdates = true
            };

            await _geolocator.StartListeningAsync(TimeSpan.FromMilliseconds(NormalModeInterval),
                    NormalMovementThresholdInM,
                    false, // includeHeading
                    listenerSettings)
                    .ConfigureAwait(false);

            // wait when position determine
            await RequestSingleLocationAsync(FirstLocationRequestTimeout).ConfigureAwait(false);
        }

        private async Task StartPowerSaveListeningAsync()
        {
            // The request below takes the first fix, so the timer's first tick is one interval later.
            _powerSaveTimer.Start(_collectDataPolicy.PowerSaveModeInterval, _collectDataPolicy.PowerSaveModeInterval);
            await RequestSingleLocationAsync(PowerSaveModeRequestTimeout).ConfigureAwait(false);
        }

        /// <summary>
        /// The awaited request catches and logs its own failures, so nothing escapes into the timer
        /// loop.
        /// </summary>
        private async void OnPowerSaveTimeElapsed(object sender, EventArgs e)
        {
            await RequestSingleLocationAsync(PowerSaveModeRequestTimeout).ConfigureAwait(false);
        }

        /// <summary>
        /// Any error, including a cancelled request, is logged and no fix is published, so
        /// CurrentLocation keeps its last value.
        /// </summary>
        private async Task RequestSingleLocationAsync(int timeout)
        {
            try
            {
                _geolocator.DesiredAccuracy = SingleLocationRequestAccuracy;

                var position = await _geolocator.GetPositionAsync(TimeSpan.FromMilliseconds(timeout),
                        includeHeading: false)
                                                .ConfigureAwait(false);
                OnNewPosition(position);
            }
            catch (OperationCanceledException ex)
            {
                _log.Error(this, ex);
            }
            catch (Exception ex)
            {
                _log.Error(this, ex);
            }
        }

        /// <summary>
        /// In Normal mode, geolocator errors are only logged at info level, and listening is
        /// neither stopped nor restarted.
        /// </summary>
        private void OnPositionError(object sender, PositionErrorEventArgs e)
        {
            _log.Info(this, e.Error.ToString());
        }

        private void RaisePositionChanged(object sender, Position e)
        {
            PositionChanged?.Invoke(sender, e);
        }

        private void OnPositionChanged(object sender, PositionEventArgs e)
        {
            OnNewPosition(e.Position);
        }

        /// <summary>
        /// Picks what to undo from the recorded PowerMode and then sets it to None, so a second
        /// Stop finds nothing to undo. If StopListeningAsync throws, the error is logged and
        /// PowerMode stays Normal.
        /// </summary>
        public virtual async void Stop()
        {
            try
            {
                switch (PowerMode)
                {
                    case PowerMode.Normal:
                        _geolocator.PositionChanged -= OnPositionChanged;
                        _geolocator.PositionError -= OnPositionError;
                        await _geolocator.StopListeningAsync().ConfigureAwait(false);
                        break;
                    case PowerMode.Save:
                        _powerSaveTimer.Elapsed -= OnPowerSaveTimeElapsed;
                        _powerSaveTimer.Stop();
                        break;
                }

                PowerMode = PowerMode.None;
            }
            catch (Exception ex)
            {
                _log.Error(this, ex);
            }
        }

        private NbCoordinates _currentLocation;

        /// <summary>
        /// Set by Start and read by Stop. It is None after a Stop that completes.
        /// </summary>
        private PowerMode PowerMode { set; get; }

        #region Private Fields

        private readonly ILog _log;
        private readonly ICollectDataPolicy _collectDataPolicy;
        private readonly INbCoordinatesConverter _coordinatesConverter;
        private readonly IGeolocator _geolocator;
        private readonly ITimer _powerSaveTimer;

        #endregion Private Fields
    }
}
