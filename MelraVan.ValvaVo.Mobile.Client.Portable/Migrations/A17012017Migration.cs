/*
 * Apply moves the bool under "DataCollector.IsEnabled" to "Tracker.IsEnabled" and removes the old
 * key; Rollback moves it back. The default here is false, so a missing or false value becomes
 * false.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Migrations
{
    public class A17012017Migration : IMigration
    {
        protected readonly IKeyValueStorage KeyValueStorage;
        public A17012017Migration(IKeyValueStorage keyValueStorage)
        {
            KeyValueStorage = keyValueStorage;
        }

        public void Apply()
        {
            KeyValueStorage.MoveWithDefault<bool>("DataCollector.IsEnabled", false, "Tracker.IsEnabled");
        }

        public void Rollback()
        {
            KeyValueStorage.MoveWithDefault<bool>("Tracker.IsEnabled", false, "DataCollector.IsEnabled");
        }
    }
}
