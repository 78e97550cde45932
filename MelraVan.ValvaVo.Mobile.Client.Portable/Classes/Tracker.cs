/*
 * Starts and stops an IDataCollector on behalf of named callers and reports each start and stop
 * through the report sender. IsEnabled is kept in key-value storage, while IsStarted lives only in
 * memory. Start sets both flags only when the collector starts without throwing. Exceptions from
 * starting or stopping are logged, not rethrown.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using System;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class Tracker : ITracker
    {
        private readonly ILog _log;
        private readonly IDataCollector _dataCollector;
        private readonly IKeyValueStorage _keyValueStorage;
        private readonly IReportSender _reportSender;

        #region Ctor

        public Tracker(ILog log, IDataCollector dataCollector, IKeyValueStorage keyValueStorage, IReportSender reportSender)
        {
            _log = log;
            _dataCollector = dataCollector;
            _keyValueStorage = keyValueStorage;
            _reportSender = reportSender;
        }

        public void Start(string caller)
        {
            _reportSender.WriteText(this, nameof(Start), $"Tracker started by {caller}");

            try
            {
                _dataCollector.Start();
                IsStarted = true;
                IsEnabled = true;
            }
            catch (Exception ex)
            {
                _log.Error(this, ex);
            }
        }

        /// <summary>
        /// A running collector is stopped first, so a second call restarts it instead of starting
        /// it twice. It starts only when the stored IsEnabled is true. The result is that flag as
        /// read afterwards, not whether the collector actually started.
        /// </summary>
        public bool TryStart(string caller)
        {
            EnsureStopped(caller);

            if (IsEnabled)
            {
                Start(caller);
            }

            return IsEnabled;
        }
        #endregion
        protected bool IsStarted { get; set; }

        public virtual void EnsureStopped(string caller)
        {
            if (IsStarted)
            {
                Stop(caller);
            }
        }

        public void Stop(string caller)
        {
            _reportSender.WriteText(this, nameof(Stop), $"Tracker stopped by {caller}");

            try
            {
                // Cleared before the collector's Stop, so IsStarted reads false even if that call
                // throws.
                IsStarted = false;
                _dataCollector.Stop();
            }
            catch (Exception ex)
            {
                _log.Error(this, ex);
            }
        }

        public bool IsEnabled
        {
            get { return _keyValueStorage.GetField<bool>(this); }
            set { _keyValueStorage.SetField(this, value); }
        }
    }
}
