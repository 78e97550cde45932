using System;
using System.Threading;
using System.Threading.Tasks;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class NbTimer
    {
        #region Fields

        private readonly ILog _log;
        private CancellationTokenSource _cts;

        #endregion

        #region Construction

        public NbTimer(ILog log)
        {
            _log = log;
        }

        #endregion Construction

        #region Methods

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
            try
            {
                _cts = new CancellationTokenSource();
                await Task.Delay(delay, _cts.Token).ConfigureAwait(false);

                while (!_cts.IsCancellationRequested)
                {
                    await Task.Run(action).ConfigureAwait(false);
                    await Task.Delay(interval, _cts.Token).ConfigureAwait(false);
                }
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
