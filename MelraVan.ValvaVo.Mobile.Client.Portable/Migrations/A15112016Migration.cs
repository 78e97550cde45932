/*
 * Sets ChatViewModel.PageSize to 10 in key-value storage on Apply and removes the key on Rollback.
 * The value is stored as an int.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Migrations
{
    public class A15112016Migration : IMigration
    {
        protected readonly IKeyValueStorage KeyValueStorage;

        public A15112016Migration(IKeyValueStorage keyValueStorage)
        {
            KeyValueStorage = keyValueStorage;
        }

        public void Apply()
        {
            KeyValueStorage.Set("ChatViewModel.PageSize", 10);
        }

        public void Rollback()
        {
            KeyValueStorage.Remove("ChatViewModel.PageSize");
        }
    }
}
