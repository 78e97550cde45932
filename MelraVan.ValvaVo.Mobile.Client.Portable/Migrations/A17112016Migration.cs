/*
 * Apply writes one fixed port number under "WialonEndPoint.Port" and Rollback writes another;
 * neither reads the previous value, so any stored port is overwritten.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Migrations
{
    public class A17112016Migration : IMigration
    {
        protected readonly IKeyValueStorage KeyValueStorage;
        public A17112016Migration(IKeyValueStorage keyValueStorage)
        {
            KeyValueStorage = keyValueStorage;
        }

        public void Apply()
        {
            KeyValueStorage.Set("WialonEndPoint.Port", 20300);
        }

        public void Rollback()
        {
            KeyValueStorage.Set("WialonEndPoint.Port", 20332);
        }
    }
}
