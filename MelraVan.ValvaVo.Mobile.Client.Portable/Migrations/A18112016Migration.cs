/*
 * Apply writes a two-element bool array under each "<ViewModel>.HasInstructions" key. These keys
 * match the "TypeName.Property" form that GetField and SetField build, so those view models read
 * these arrays. Rollback removes the keys.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Migrations
{
    public class A18112016Migration : IMigration
    {
        protected readonly IKeyValueStorage KeyValueStorage;

        public A18112016Migration(IKeyValueStorage keyValueStorage)
        {
            KeyValueStorage = keyValueStorage;
        }

        public void Apply()
        {
            KeyValueStorage.Set("MyRouteViewModel.HasInstructions", new[] { true, true });
            // Unlike the other two, this array's second element is false.
            KeyValueStorage.Set("CarListViewModel.HasInstructions", new[] { true, false });
            KeyValueStorage.Set("SettingsViewModel.HasInstructions", new[] { true, true });
        }

        public void Rollback()
        {
            KeyValueStorage.Remove("MyRouteViewModel.HasInstructions");
            KeyValueStorage.Remove("CarListViewModel.HasInstructions");
            KeyValueStorage.Remove("SettingsViewModel.HasInstructions");
        }
    }
}
