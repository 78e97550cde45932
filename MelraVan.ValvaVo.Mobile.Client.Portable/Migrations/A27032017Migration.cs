/*
 * Copies ten sender and collector settings to matching keys with an "Ios" prefix, leaving the
 * source keys in place, then flags settings for synchronization. Copy skips values equal to their
 * type's default. A stored false, TimeSpan.Zero, 0 or default DateTime therefore leaves the Ios
 * key as it was. Each type argument must match the type stored under its key. Rollback does
 * nothing, so copied keys and the flag remain.
 */
using System;
using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models.Enums;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Migrations
{
    public class A27032017Migration : IMigration
    {
        protected readonly IKeyValueStorage KeyValueStorage;
        public A27032017Migration(IKeyValueStorage keyValueStorage)
        {
            KeyValueStorage = keyValueStorage;
        }

        public void Apply()
        {
            KeyValueStorage.Copy<TimeSpan>("DataSender.SendDelay", "IosDataSender.SendDelay");
            KeyValueStorage.Copy<TimeSpan>("DataSender.SendInterval", "IosDataSender.SendInterval");
            KeyValueStorage.Copy<int>("DataSender.DataCountPerSending", "IosDataSender.DataCountPerSending");
            KeyValueStorage.Copy<bool>("DataCollector.IsEnabled", "IosDataCollector.IsEnabled");
            KeyValueStorage.Copy<TimeSpan>("DataCollector.CollectDelay", "IosDataCollector.CollectDelay");
            KeyValueStorage.Copy<TimeSpan>("DataCollector.CollectInterval", "IosDataCollector.CollectInterval");
            KeyValueStorage.Copy<DataCollectMode>("DataCollector.CollectMode", "IosDataCollector.CollectMode");
            KeyValueStorage.Copy<DateTime>("DataCollector.DisableOnTime", "IosDataCollector.DisableOnTime");
            KeyValueStorage.Copy<bool>("DataCollector.UseDisableOnTime", "IosDataCollector.UseDisableOnTime");
            KeyValueStorage.Copy<bool>("DataCollector.IsAutoRun", "IosDataCollector.IsAutoRun");
            // The flag is set after all the copies, even when every copy was skipped.
            KeyValueStorage.Set("SettingsSynchronizer.ShouldBeSynchronized", true);
        }

        public void Rollback()
        {
        }
    }
}
