/*
 * Keeps a bounded, thread-safe tail of log lines in memory and renders it as a dump whose first
 * line is a JSON snapshot of app services. Enqueue appends a line and trims the queue to Limit,
 * and ToString calls GetStateJson before appending the kept lines, oldest first.
 */
using System;
using System.Collections.Concurrent;
using System.Text;
using MvvmCross.Platform;
using Newtonsoft.Json;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class InMemoryLog
    {
        public const int Limit = 1000;
        private readonly ConcurrentQueue<string> _logQueue = new ConcurrentQueue<string>();

        /// <summary>
        /// Keeps the newest Limit lines; older ones are dropped.
        /// </summary>
        public void Enqueue(string line)
        {
            _logQueue.Enqueue(line);
            // Trimming runs after the add, so the queue briefly holds Limit + 1 lines; the 1001st
            // line pushes out the first. With concurrent callers Count can overshoot a little, and
            // the loop also stops if another thread empties the queue first.
            while (_logQueue.Count > Limit && _logQueue.TryDequeue(out _))
            {
            }
        }

        public override string ToString()
        {
            var result = new StringBuilder();
            result.AppendLine(GetStateJson());
            // ToArray takes a snapshot, so lines enqueued while the join runs are not mixed in.
            result.AppendLine(string.Join(Environment.NewLine, _logQueue.ToArray()));
            return result.ToString();
        }

        public string GetStateJson()
        {
            // Each call resolves all nine services anew, and Mvx.Resolve fails for an unregistered
            // interface, so ToString depends on every one of them being registered.
            var tracker = Mvx.Resolve<ITracker>();
            var dataSender = Mvx.Resolve<IDataSender>();
            var dataCollector = Mvx.Resolve<IDataCollector>();
            var watcher = Mvx.Resolve<INbLocationWatcher>();
            var billingSettings = Mvx.Resolve<IBillingSettings>();
            var powerSaveModeSwitcher = Mvx.Resolve<IPowerSaveModeSwitcher>();
            var dataStorageSwitcher = Mvx.Resolve<INbDataStorageSwitcher>();
            var collectDataPolicy = Mvx.Resolve<ICollectDataPolicy>();
            var deviceInfo = Mvx.Resolve<IDeviceInfo>();

            // Each service is serialized on its own and stored as a string, so the outer JSON
            // holds nine escaped JSON strings rather than nested objects.
            var state = new
            {
                tracker = JsonConvert.SerializeObject(tracker),
                dataSender = JsonConvert.SerializeObject(dataSender),
                dataCollector = JsonConvert.SerializeObject(dataCollector),
                watcher = JsonConvert.SerializeObject(watcher),
                billingSettings = JsonConvert.SerializeObject(billingSettings),
                powerSaveModeSwitcher = JsonConvert.SerializeObject(powerSaveModeSwitcher),
                dataStorageSwitcher = JsonConvert.SerializeObject(dataStorageSwitcher),
                collectDataPolicy = JsonConvert.SerializeObject(collectDataPolicy),
                deviceInfo = JsonConvert.SerializeObject(deviceInfo)
            };

            return JsonConvert.SerializeObject(state);
        }
    }
}
