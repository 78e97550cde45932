/*
 * Apply calls the Copy<bool> extension on key-value storage with DataCollector.IsEnabled and then
 * Tracker.IsEnabled. Rollback writes false to DataCollector.IsEnabled rather than removing it, so
 * the key remains set after rolling back.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Migrations
{
    public class A14022017Migration : IMigration
    {
        protected readonly IKeyValueStorage KeyValueStorage;

        public A14022017Migration(IKeyValueStorage keyValueStorage)
        {
            KeyValueStorage = keyValueStorage;
        }

        public void Apply()
        {
            KeyValueStorage.Copy<bool>("DataCollector.IsEnabled", "Tracker.IsEnabled");
        }

        public void Rollback()
        {
            KeyValueStorage.Set("DataCollector.IsEnabled", false);
        }
    }
}
