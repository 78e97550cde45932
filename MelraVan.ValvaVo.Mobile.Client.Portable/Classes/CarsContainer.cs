/*
 * Holds the logged-in user's vehicle list and selected vehicle, and refreshes each one on its own
 * timer. The Start and Stop methods attach and detach the timer handlers. Each tick or explicit
 * call goes through a semaphore-guarded wrapper, which calls an internal method that fetches from
 * the car provider and converts the result. The list and the selected vehicle use separate
 * semaphores, so a list refresh and a selected-vehicle refresh can overlap, but two of the same
 * kind cannot. Results are announced through the messenger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class CarsContainer : MvxNotifyPropertyChanged, ICarsContainer
    {
        private List<VehicleViewModel> _vehicles;
        private VehicleViewModel _selectedVehicle;
        private readonly ICarProvider _carProvider;
        private readonly IMvxMessenger _messenger;
        private readonly ILog _log;
        private readonly IUserCredentials _userCredentials;
        private readonly ITimer _vehiclesTimer;
        private readonly ITimer _selectedVehicleTimer;
        /// <summary>
        /// Each semaphore admits one holder at a time; giving each refresh kind its own keeps a
        /// slow list fetch from blocking the selected-vehicle fetch.
        /// </summary>
        private readonly SemaphoreSlim _refreshSlim = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim _refreshSelectedSlim = new SemaphoreSlim(1, 1);
        private readonly ICarsConverter _carsConverter;
        private readonly IVehicleCardConverter _vehicleCardConverter;
        private readonly IKeyValueStorage _keyValueStorage;

        /// <summary>
        /// Read from key-value storage on every access, not cached. It sets the timer period and
        /// also the longest time RefreshAsync waits for a running refresh.
        /// </summary>
        public TimeSpan RefreshInterval
        {
            get => _keyValueStorage.GetField<TimeSpan>(this);
            set => _keyValueStorage.SetField(this, value);
        }

        public TimeSpan RefreshSelectedInterval
        {
            get => _keyValueStorage.GetField<TimeSpan>(this);
            set => _keyValueStorage.SetField(this, value);
        }

        /// <summary>
        /// Only assigning a new list raises the change notification; adding or removing items in
        /// the current list raises none.
        /// </summary>
        public List<VehicleViewModel> Vehicles
        {
            get => _vehicles;
            set
            {
                _vehicles = value;
                RaisePropertyChanged(() => Vehicles);
            }
        }

        /// <summary>
        /// Every assignment, even of the same object, raises PropertyChanged and publishes
        /// SelectedVehicleChangedMessage. RefreshSelectedAsyncInternal assigns here too, so each
        /// completed selected refresh republishes.
        /// </summary>
        public VehicleViewModel SelectedVehicle
        {
            get => _selectedVehicle;
            set
            {
                _selectedVehicle = value;
                RaisePropertyChanged(() => SelectedVehicle);
                OnSelectedCarChanged();
            }
        }

        /// <summary>
        /// Written only by RefreshSelectedAsyncInternal, and before SelectedVehicle is replaced, so
        /// handlers of the selection message read the matching card.
        /// </summary>
        public List<InfoData> SelectedVehicleCard { get; private set; }

        public CarsContainer(ICarProvider carProvider, ITimerFactory timerFactory, IMvxMessenger messenger, ILog log,
            IUserCredentials userCredentials, ICarsConverter carsConverter, IKeyValueStorage keyValueStorage,
            IVehicleCardConverter vehicleCardConverter)
        {
            _carProvider = carProvider;
            _messenger = messenger;
            _log = log;
            _userCredentials = userCredentials;
            _carsConverter = carsConverter;
            _keyValueStorage = keyValueStorage;
            _vehicleCardConverter = vehicleCardConverter;

            _vehiclesTimer = timerFactory.Create(log);
            _selectedVehicleTimer = timerFactory.Create(log);

            // Starts empty so bindings never see a null list before the first refresh.
            Vehicles = new List<VehicleViewModel>();
        }

        /// <summary>
        /// async void, so exceptions are caught and logged here because no caller can await them.
        /// The first refresh runs at once instead of waiting one interval. The handler is added on
        /// each call and removed by StopRefreshingVehicles.
        /// </summary>
        public async void StartRefreshingVehicles()
        {
            try
            {
                _vehiclesTimer.Elapsed += VehiclesTimerOnElapsed;
                _vehiclesTimer.Start(RefreshInterval);
                await RefreshAsync();
            }
            catch (Exception e)
            {
                _log.Error(this, e);
            }
        }

        public void StopRefreshingVehicles()
        {
            try
            {
                _vehiclesTimer.Elapsed -= VehiclesTimerOnElapsed;
                _vehiclesTimer.Stop();
            }
            catch (Exception e)
            {
                _log.Error(this, e);
            }
        }

        /// <summary>
        /// RefreshAsync catches and logs its own exceptions, so nothing escapes this async void
        /// handler.
        /// </summary>
        async void VehiclesTimerOnElapsed(object sender, EventArgs eventArgs)
        {
            await RefreshAsync();
        }

        /// <summary>
        /// When logged out it returns without touching Vehicles, so the last list stays.
        /// ConfigureAwait(true) resumes on the captured context before the setter and the publish
        /// run. There is no locking here; callers go through the semaphore wrappers, and exceptions
        /// reach them.
        /// </summary>
        public async Task RefreshAsyncInternal()
        {
            if (!_userCredentials.IsLoggedIn)
                return;

            var cars = await _carProvider.GetCarsWithStatusAsync().ConfigureAwait(true);
            Vehicles = cars.Select(_carsConverter.ToViewModel).ToList();
            OnCarsRefreshed();
        }

        public async Task RefreshAsync()
        {
            var entered = false;
            try
            {
                // With a 30 s interval, a tick arriving while a refresh is still running waits up
                // to 30 s and is then skipped, so waiting calls cannot pile up.
                entered = await _refreshSlim.WaitAsync(RefreshInterval);
                if (!entered)
                    return;

                await RefreshAsyncInternal();
            }
            catch (Exception e)
            {
                _log.Error(this, e);
            }
            finally
            {
                // Only a wait that entered releases; a skipped tick must not free the running
                // refresh's hold.
                if (entered)
                    _refreshSlim.Release();
            }
        }

        /// <summary>
        /// Tries the semaphore without waiting: if a refresh is already running it returns at once
        /// and lets that refresh stand. Errors are logged and then rethrown so the caller can
        /// react.
        /// </summary>
        public async Task ForceRefreshVehiclesAsync()
        {
            var entered = false;
            try
            {
                entered = await _refreshSlim.WaitAsync(0);
                if (!entered)
                    return;

                await RefreshAsyncInternal();
            }
            catch (Exception e)
            {
                _log.Error(this, e);
                throw;
            }
            finally
            {
                // A forced refresh that returned at once leaves the other refresh's hold alone.
                if (entered)
                    _refreshSlim.Release();
            }
        }

        /// <summary>
        /// Follows the same pattern as StartRefreshingVehicles: it adds the handler, starts the
        /// timer, refreshes immediately and logs any exception.
        /// </summary>
        public async void StartRefreshingSelectedVehicle()
        {
            try
            {
                _selectedVehicleTimer.Elapsed += SelectedVehicleTimerOnElapsed;
                _selectedVehicleTimer.Start(RefreshSelectedInterval);
                await RefreshSelectedAsync();
            }
            catch (Exception e)
            {
                _log.Error(this, e);
            }
        }

        async void SelectedVehicleTimerOnElapsed(object sender, EventArgs e)
        {
            await RefreshSelectedAsync();
        }

        public async Task RefreshSelectedAsync()
        {
            var entered = false;
            try
            {
                // Waits at most one selected-vehicle interval for a running refresh; if that
                // refresh is still busy, this tick is skipped instead of queuing up.
                entered = await _refreshSelectedSlim.WaitAsync(RefreshSelectedInterval);
                if (!entered)
                    return;

                await RefreshSelectedAsyncInternal();
            }
            catch (Exception e)
            {
                _log.Error(this, e);
            }
            finally
            {
                if (entered)
                    _refreshSelectedSlim.Release();
            }
        }

        /// <summary>
        /// Returns early when nothing is selected or the user is logged out. The selection is
        /// captured before the awaits so it can be compared once they finish.
        /// </summary>
        public async Task RefreshSelectedAsyncInternal()
        {
            if (SelectedVehicle == null)
                return;

            if (!_userCredentials.IsLoggedIn)
                return;

            var selectedVehicle = SelectedVehicle;
            // Получение и анализ транспортного средства
            var selectedCar = await _carProvider.GetCarById(selectedVehicle.Id).ConfigureAwait(true);
            // Получение карточки транспортного средства
            var selectedVehicleCard = await _vehicleCardConverter.ToVehicleCard(selectedCar);
            // A vehicle the user selected while this refresh waited is kept; the next tick
            // refreshes it.
            if (SelectedVehicle != selectedVehicle)
                return;

            // The card is set before the selection is replaced so that
            // SelectedVehicleChangedMessage handlers see this card.
            SelectedVehicleCard = selectedVehicleCard;
            // Установка вьюх для карточки транспортного средства
            SelectedVehicle = _carsConverter.ToViewModel(selectedCar);
        }

        public void StopRefreshingSelectedVehicle()
        {
            try
            {
                _selectedVehicleTimer.Elapsed -= SelectedVehicleTimerOnElapsed;
                _selectedVehicleTimer.Stop();
            }
            catch (Exception e)
            {
                _log.Error(this, e);
            }
        }

        protected virtual void OnSelectedCarChanged()
        {
            _messenger.Publish(new SelectedVehicleChangedMessage(this, SelectedVehicle));
        }

        protected virtual void OnCarsRefreshed()
        {
            _messenger.Publish(new CarsUpdatedMessage(this));
        }
    }
}
