/*
 * Adds the refresh interval for the selected car. Apply stores a TimeSpan of 10 seconds under
 * CarsContainer.RefreshSelectedInterval, and Rollback removes the key. The value is stored as a
 * TimeSpan, not as a number of seconds.
 */
using System;
using System.Collections.Generic;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Migrations
{
    public class A03042017Migration : IMigration
    {
        protected readonly IKeyValueStorage KeyValueStorage;

        public A03042017Migration(IKeyValueStorage keyValueStorage)
        {
            KeyValueStorage = keyValueStorage;
        }

        public void Apply()
        {
            KeyValueStorage.Set("CarsContainer.RefreshSelectedInterval", TimeSpan.FromSeconds(10));
        }

        public void Rollback()
        {
            KeyValueStorage.Remove("CarsContainer.RefreshSelectedInterval");
        }
    }
}
