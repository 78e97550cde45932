/*
 * Converts "UserCredentials.Role" between a JSON string and a UserRole value stored directly.
 * Apply turns the string into the typed value, and Rollback serializes it back to a string. Any
 * exception in either direction is logged and swallowed, so the migration never throws.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Enums;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using Newtonsoft.Json;
using System;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Migrations
{
    public class A22112016Migration : IMigration
    {
        protected readonly IKeyValueStorage KeyValueStorage;
        private readonly ILog _log;

        public A22112016Migration(IKeyValueStorage keyValueStorage, ILog log)
        {
            KeyValueStorage = keyValueStorage;
            _log = log;
        }

        public void Apply()
        {
            // A missing key is skipped, so no role is written for users without one.
            if (KeyValueStorage.Has("UserCredentials.Role"))
            {
                try
                {
                    var roleJson = KeyValueStorage.Get<string>("UserCredentials.Role");
                    var role = JsonConvert.DeserializeObject<UserRole>(roleJson);
                    // Set is the last step, so a failed read or parse leaves the stored string
                    // unchanged.
                    KeyValueStorage.Set("UserCredentials.Role", role);
                }
                catch (Exception e)
                {
                    _log.Error(this, e);
                }
            }
        }

        public void Rollback()
        {
            try
            {
                // There is no Has check here, so a missing key goes through Get and any exception
                // is logged.
                var role = KeyValueStorage.Get<UserRole>("UserCredentials.Role");
                var roleJson = JsonConvert.SerializeObject(role);
                KeyValueStorage.Set("UserCredentials.Role", roleJson);
            }
            catch (Exception e)
            {
                _log.Error(this, e);
            }
        }
    }
}
