/*
 * Sets the flag SettingsSynchronizer.ShouldBeSynchronized to true in key-value storage on Apply
 * and removes that key on Rollback. The class holds no state other than the storage it is given.
 */
using System.Collections.Generic;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Migrations
{
    public class A04042017Migration : IMigration
    {
        protected readonly IKeyValueStorage KeyValueStorage;

        public A04042017Migration(IKeyValueStorage keyValueStorage)
        {
            KeyValueStorage = keyValueStorage;
        }

        public void Apply()
        {
            KeyValueStorage.Set("SettingsSynchronizer.ShouldBeSynchronized", true);
        }

        public void Rollback()
        {
            KeyValueStorage.Remove("SettingsSynchronizer.ShouldBeSynchronized");
        }
    }
}
