/*
 * Apply sets the "SettingsSynchronizer.ShouldBeSynchronized" flag to true. Rollback is empty, so
 * the flag stays set.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Migrations
{
    public class A21122016Migration : IMigration
    {
        protected readonly IKeyValueStorage KeyValueStorage;

        public A21122016Migration(IKeyValueStorage keyValueStorage)
        {
            KeyValueStorage = keyValueStorage;
        }

        public void Apply()
        {
            KeyValueStorage.Set("SettingsSynchronizer.ShouldBeSynchronized", true);
        }

        public void Rollback()
        {
        }
    }
}
