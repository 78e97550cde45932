/*
 * Start and stop switch for data collection, configured by a DataCollectMode and an IsAutoRun
 * flag.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Models.Enums;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IDataCollector
    {
        DataCollectMode CollectMode { get; set; }

        bool IsAutoRun { get; set; }

        /// <summary>
        /// True from Start until Stop.
        /// </summary>
        bool IsStarted { get; }

        void Start();

        void Stop();
    }
}
