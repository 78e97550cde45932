/*
 * Apply sets "SettingsSynchronizer.ShouldBeSynchronized" to true. Rollback is empty and leaves the
 * flag set.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Migrations
{
    public class A24032017Migration : IMigration
    {
        protected readonly IKeyValueStorage KeyValueStorage;

        public A24032017Migration(IKeyValueStorage keyValueStorage)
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
