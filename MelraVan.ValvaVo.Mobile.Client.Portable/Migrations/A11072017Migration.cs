/*
 * Raises DataSender.DataCountPerSending to 500 on Apply. Rollback writes 5 back instead of
 * removing the key, so the setting exists after either call.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Migrations
{
    public class A11072017Migration : IMigration
    {
        protected readonly IKeyValueStorage KeyValueStorage;

        public A11072017Migration(IKeyValueStorage keyValueStorage)
        {
            KeyValueStorage = keyValueStorage;
        }

        public void Apply()
        {
            KeyValueStorage.Set("DataSender.DataCountPerSending", 500);
        }

        public void Rollback()
        {
            KeyValueStorage.Set("DataSender.DataCountPerSending", 5);
        }
    }
}
