/*
 * Turns position, timer and battery events into data records, filters them through the
 * collect-data policy, stores the accepted ones and asks the sender to upload them. Start resolves
 * the battery service, picks a power mode from the persisted CollectMode, and subscribes to the
 * location watcher, the battery and, in Normal mode only, a timer; Stop removes the same
 * subscriptions. Each event handler builds a record with the builder factory and passes it to
 * TryCollectData, which shares _previousCollectedData, _powerMode and the timer across all of
 * them. The timer and battery handlers do nothing until a first position has arrived, because they
 * reuse the last known position.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models.Enums;
using Plugin.Battery.Abstractions;
using Plugin.Geolocator.Abstractions;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
	public class DataCollector: IDataCollector
	{
	    /// <summary>
	    /// Set by each position event and cleared by Stop. The timer and battery handlers read it
	    /// to attach a position to their records.
	    /// </summary>
	    private Position _lastKnownPosition;
	    public bool IsStarted { get; protected set; }

	    private PowerMode _powerMode;
	    /// <summary>
	    /// The last accepted record, which the policy compares against. When it is null, the next
	    /// record counts as the first.
	    /// </summary>
	    private NbData _previousCollectedData;

	    private readonly IDataSender _dataSender;
	    private readonly INbDataBuilderFactory _builderFactory;
	    private readonly IMvxMessenger _messenger;
	    private readonly INbLocationWatcher _locationWatcher;
	    private readonly ITimer _normalModeTimer;
	    private readonly ICollectDataPolicy _collectDataPolicy;
	    private readonly ILog _log;
	    private readonly INbDataStorage _dataStorage;
		private readonly IKeyValueStorage _keyValueStorage;
		private IBattery _battery;

		public bool IsAutoRun
		{
			get { return _keyValueStorage.GetField<bool>(this, nameof(IsAutoRun)); }
			set { _keyValueStorage.SetField(this, nameof(IsAutoRun), value); }
		}

		public DataCollectMode CollectMode
		{
			get { return _keyValueStorage.GetField<DataCollectMode>(this, nameof(CollectMode)); }
			set { _keyValueStorage.SetField(this, nameof(CollectMode), value); }
		}

		public DataCollector(IDataSender dataSender, 
			INbDataBuilderFactory builderFactory, 
			ITimerFactory timerFactory, 
			IMvxMessenger messenger, 
			INbLocationWatcher locationWatcher, 
			ICollectDataPolicy collectDataPolicy,
			ILog log,
			INbDataStorage dataStorage,
			IKeyValueStorage keyValueStorage)
	    {

	        _dataSender = dataSender;
	        _builderFactory = builderFactory;
	        _messenger = messenger;
	        _locationWatcher = locationWatcher;
	        _collectDataPolicy = collectDataPolicy;
	        _log = log;
	        _dataStorage = dataStorage;
		    _keyValueStorage = keyValueStorage;
		    _normalModeTimer = timerFactory.Create(log);
		}

		/// <summary>
		/// Stamps the time, power mode and battery info, then restarts the timer, so the timer
		/// fires only after a full interval with no event. The policy then decides. Accepted data
		/// becomes the new baseline before SetCounter is called, and the counted data is then saved
		/// and sent. Any exception, including one from the policy or the sender, is logged and
		/// swallowed, so nothing escapes to the async void handlers.
		/// </summary>
		public async Task TryCollectData(INbDataBuilder dataBuilder)
		{
			try
			{
				dataBuilder
					.SetTimestampNow()
                    .SetPowerSaveMode(_powerMode)
					.SetBatteryInfo();

				_normalModeTimer.Restart();

				var data = dataBuilder.Data;
				if (_collectDataPolicy.ShouldCollectData(_previousCollectedData, data, _powerMode) != DataCollectionReason.None)
			    {
			        // The baseline is taken from the data as it was before SetCounter runs.
			        _previousCollectedData = new NbData(data);

				    dataBuilder.SetCounter();
				    data = dataBuilder.Data;

			        await CollectDataAsync(data);
			    }
			}
		    catch (Exception e)
		    {
		        _log.Error(this, e);
		    }
		}

	    /// <summary>
	    /// Saves first, so the record stays in storage even if sending fails. The sender then reads
	    /// its batch from storage, and that batch can include this record and older unsent ones.
	    /// </summary>
	    private async Task CollectDataAsync(NbData currentData)
	    {
		    _dataStorage.SaveData(currentData);

			_messenger.Publish(new DataCollectedMessage(this));
			await _dataSender.SendNextDataBatchAsync().ConfigureAwait(false);
	    }

	    /// <summary>
	    /// Resolves the battery service once. If resolution throws, _battery stays null and battery
	    /// events are not used. A CollectMode that maps to PowerMode.None leaves the collector
	    /// stopped. Other exceptions are logged and rethrown, unlike in Stop.
	    /// </summary>
	    public void Start()
	    {
		    try
		    {
			    if (_battery == null)
			    {
				    try
				    {
					    Mvx.GetSingleton<IBattery>();
					    _battery = Mvx.Resolve<IBattery>();
				    }
				    catch
				    {
					    _battery = null;
				    }
			    }

			    var powerMode = GetPowerMode(CollectMode);
			    if (powerMode != PowerMode.None)
			    {
				    Start(powerMode);
			    }
		    }
		    catch (Exception e)
		    {
			    _log.Error(this, e);
			    throw;
		    }
	    }

	    private PowerMode GetPowerMode(DataCollectMode collectMode)
	    {
		    switch (collectMode)
		    {
			    case DataCollectMode.Normal:
				    return PowerMode.Normal;
			    case DataCollectMode.PowerSave:
				    return PowerMode.Save;
			    default:
				    return PowerMode.None;
		    }
	    }

		/// <summary>
		/// Does nothing if already started. Clearing _previousCollectedData makes the first record
		/// after a start pass the policy as First. The timer is wired only in Normal mode, and Stop
		/// relies on _powerMode still holding that mode to unwire it.
		/// </summary>
		public virtual void Start(PowerMode powerMode)
	    {
		    if (IsStarted) return;

		    _powerMode = powerMode;
		    _previousCollectedData = null;

		    _locationWatcher.PositionChanged += OnPositionChanged;
		    if (_battery != null)
		    {
			    _battery.BatteryChanged += OnBatteryChanged;
		    }

		    if (_powerMode == PowerMode.Normal)
		    {
		        _normalModeTimer.Elapsed += OnTimeElapsed;
			    _normalModeTimer.Start(_collectDataPolicy.NormalModeInterval);
			}

            _locationWatcher.Start(powerMode);

		    IsStarted = true;
		    _messenger.Publish(new DataCollectorSwitchedMessage(this, true));
	    }

	    /// <summary>
	    /// Each position event goes to TryCollectData with GPS status true. The stored position is
	    /// what the timer and battery handlers reuse.
	    /// </summary>
	    private async void OnPositionChanged(object sender, Position position)
	    {
		    _lastKnownPosition = new Position(position);

		    var dataBuilder = _builderFactory.Create()
				.SetTriggerReason(TriggerReason.PositionChanged)
				.SetPosition(position)
				.SetGpsStatus(true);

		    await TryCollectData(dataBuilder).ConfigureAwait(false);
		}

	    /// <summary>
	    /// Subscribed only in Normal mode. Until a position has arrived there is nothing to report,
	    /// so it returns.
	    /// </summary>
	    private async void OnTimeElapsed(object sender, EventArgs e)
	    {
		    if (_lastKnownPosition == null) return;

		    var dataBuilder = _builderFactory.Create()
			    .SetTriggerReason(TriggerReason.TimeElapsed)
				.SetPosition(_lastKnownPosition)
			    .SetGpsStatus(false);

		    await TryCollectData(dataBuilder).ConfigureAwait(false);
	    }

	    /// <summary>
	    /// Reuses the last known position with GPS status false, so the policy checks a battery
	    /// change without waiting for a new fix.
	    /// </summary>
	    private async void OnBatteryChanged(object sender, BatteryChangedEventArgs e)
	    {
			if (_lastKnownPosition == null) return;

		    var dataBuilder = _builderFactory.Create()
			    .SetTriggerReason(TriggerReason.BatteryChanged)
			    .SetPosition(_lastKnownPosition)
			    .SetGpsStatus(false);

		    await TryCollectData(dataBuilder).ConfigureAwait(false);
		}

	    /// <summary>
	    /// Undoes what Start(PowerMode) subscribed and publishes the stopped state. It does not
	    /// check IsStarted, and errors are logged without being rethrown.
	    /// </summary>
	    public void Stop()
	    {
		    try
		    {
		        if (_battery != null)
		        {
			        _battery.BatteryChanged -= OnBatteryChanged;
		        }

		        _locationWatcher.PositionChanged -= OnPositionChanged;
		        // Cleared so that after a restart the timer and battery handlers wait for a fresh
		        // position.
		        _lastKnownPosition = null;

		        if (_powerMode == PowerMode.Normal)
		        {
		            _normalModeTimer.Elapsed -= OnTimeElapsed;
		            _normalModeTimer.Stop();
		        }

                _locationWatcher.Stop();

		        IsStarted = false;
		        _messenger.Publish(new DataCollectorSwitchedMessage(this, false));
		    }
		    catch (Exception e)
		    {
		        _log.Error(this, e);
		    }
	    }
	}
}
