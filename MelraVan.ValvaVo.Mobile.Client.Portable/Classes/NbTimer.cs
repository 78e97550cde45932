using System;
using System.Threading;
using System.Threading.Tasks;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class NbTimer : ITimer
    {
        #region Fields

        private readonly ILog _log;
        private CancellationTokenSource _cts;
        private TimeSpan _interval;

        #endregion

        /// <summary>
        /// Raised on a pool thread after the delay and then every interval, once started with
        /// Start(interval, delay).
        /// </summary>
        public event EventHandler Elapsed;

        #region Construction

        public NbTimer(ILog log)
        {
            _log = log;
        }

        #endregion Construction

        #region Methods

        public void Start(TimeSpan interval, TimeSpan delay = new TimeSpan())
        {
            _interval = interval;
            Start(() => Elapsed?.Invoke(this, EventArgs.Empty), delay, interval);
        }

        /// <summary>
        /// Starts the countdown of a running timer again: the next Elapsed comes one full interval
        /// from now. A stopped timer stays stopped.
        /// </summary>
        public void Restart()
        {
            if (_cts != null && !_cts.IsCancellationRequested)
            {
                Stop();
                Start(_interval, _interval);
            }
        }

        public void Start(Action action, TimeSpan delay, TimeSpan interval)
        {
            StartAsync(async () =>
            {
                action();
                await Task.FromResult(0).ConfigureAwait(false);
            }, delay, interval);
        }

        public async void StartAsync(Func<Task> action, TimeSpan delay, TimeSpan interval)
        {
            // Each run keeps its own token, so after a Restart the old loop ends on its cancelled
            // token instead of going on with the new one.
            var cts = _cts = new CancellationTokenSource();
            try
            {
                await Task.Delay(delay, cts.Token).ConfigureAwait(false);

                while (!cts.IsCancellationRequested)
                {
                    await Task.Run(action).ConfigureAwait(false);
                    await Task.Delay(interval, cts.Token).ConfigureAwait(false);
                }
            }
            catch (OperationCanceledException)
            {
                // Stopped.
            }
            catch (Exception ex)
            {
                _log.Error(this, ex);
            }
        }

        public void Stop()
        {
            _cts?.Cancel();
        }

        #endregion Methods
    }
}
