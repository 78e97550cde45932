/*
 * The first migration renames "CarListViewModel.HasInstructions" to
 * "VehiclesViewModel.HasInstructions", and Rollback renames it back. The second adds a 30-second
 * interval under "DataCollector.CheckDisableOnTimeInterval" and removes that key on Rollback.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Migrations
{
    public class A19122016Migration : IMigration
    {
        protected readonly IKeyValueStorage KeyValueStorage;

        public A19122016Migration(IKeyValueStorage keyValueStorage)
        {
            KeyValueStorage = keyValueStorage;
        }

        public void Apply()
        {
            // default(bool[]) is null, so only a missing or null array becomes { true, false }; a
            // stored array moves unchanged.
            KeyValueStorage.MoveWithDefault("CarListViewModel.HasInstructions", new[] { true, false }, "VehiclesViewModel.HasInstructions");
        }

        public void Rollback()
        {
            KeyValueStorage.MoveWithDefault("VehiclesViewModel.HasInstructions", new[] { true, false }, "CarListViewModel.HasInstructions");
        }
    }

    public class A19122016Migration2 : IMigration
    {
        protected readonly IKeyValueStorage KeyValueStorage;

        public A19122016Migration2(IKeyValueStorage keyValueStorage)
        {
            KeyValueStorage = keyValueStorage;
        }

        public void Apply()
        {
            KeyValueStorage.Set("DataCollector.CheckDisableOnTimeInterval", System.TimeSpan.FromSeconds(30));
        }

        public void Rollback()
        {
            KeyValueStorage.Remove("DataCollector.CheckDisableOnTimeInterval");
        }
    }
}
