/*
 * Apply seeds a 30-second subscription-check interval and a date range from DateTime.MinValue to
 * DateTime.MaxValue, the widest possible. Rollback removes all three keys, not restoring any
 * earlier values.
 */
using System;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Migrations
{
    public class A18032017Migration : IMigration
    {
        protected readonly IKeyValueStorage KeyValueStorage;

        public A18032017Migration(IKeyValueStorage keyValueStorage)
        {
            KeyValueStorage = keyValueStorage;
        }

        public void Apply()
        {
            KeyValueStorage.Set("Tracker.CheckSubscriptionInterval", TimeSpan.FromSeconds(30));
            // EndDate is written before StartDate.
            KeyValueStorage.Set("Tracker.EndDate", DateTime.MaxValue);
            KeyValueStorage.Set("Tracker.StartDate", DateTime.MinValue);
        }

        public void Rollback()
        {
            KeyValueStorage.Remove("Tracker.CheckSubscriptionInterval");
            KeyValueStorage.Remove("Tracker.EndDate");
            KeyValueStorage.Remove("Tracker.StartDate");
        }
    }
}
