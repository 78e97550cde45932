/*
 * Stores MainMenuViewModel.HasInstructions as a two-element bool array, both true, on Apply, and
 * removes the key on Rollback. After Apply the stored array holds exactly two entries.
 */
using System.Collections.Generic;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Migrations
{
    public class A11102017Migration : IMigration
    {
        protected readonly IKeyValueStorage KeyValueStorage;

        public A11102017Migration(IKeyValueStorage keyValueStorage)
        {
            KeyValueStorage = keyValueStorage;
        }

        public void Apply()
        {
            KeyValueStorage.Set("MainMenuViewModel.HasInstructions", new bool[] { true, true });
        }

        public void Rollback()
        {
            KeyValueStorage.Remove("MainMenuViewModel.HasInstructions");
        }
    }
}
