/*
 * Moves, copies and seeds values in the key-value store, and reads or writes per-object fields
 * under keys built from the object's runtime type name and a property name. The migrations use the
 * move and copy helpers to rename or duplicate settings, and IsInitialized and SetInitialized keep
 * a bool flag for each type.
 */
using System.Reflection;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Extensions
{
    public static class KeyValueStorageExtensions
    {
        /// <summary>
        /// Only the simple type name is used, so a SettingsViewModel instance with
        /// "HasInstructions" gives "SettingsViewModel.HasInstructions"; the namespace is not part
        /// of the key.
        /// </summary>
        private static string GetKey(this object target, string property) => target.GetType().Name + "." + property;

        public static void MoveWithDefault<T>(this IKeyValueStorage keyValueStorage, string fromKey, T defaultValue, string toKey)
        {
            var value = keyValueStorage.Get<T>(fromKey);
            // A stored default(T), such as false or a null array, is replaced by defaultValue; Set
            // runs before Remove, so if Set throws, fromKey is kept.
            if (Equals(value, default(T)))
            {
                value = defaultValue;
            }

            keyValueStorage.Set(toKey, value);
            keyValueStorage.Remove(fromKey);
        }

        public static void Copy<T>(this IKeyValueStorage keyValueStorage, string fromKey, string toKey)
        {
            var value = keyValueStorage.Get<T>(fromKey);
            // Default values are skipped and toKey keeps its old value; fromKey is never removed.
            if (!Equals(value, default(T)))
            {
                keyValueStorage.Set(toKey, value);
            }
        }

        public static void EnsureExists<T>(this IKeyValueStorage keyValueStorage, string key, T defaultValue)
        {
            // Checks presence rather than value, so a stored default value is kept as it is.
            if (!keyValueStorage.Has(key))
            {
                keyValueStorage.Set(key, defaultValue);
            }
        }

        public static void SetField<T>(this IKeyValueStorage keyValueStorage, object target, string property, T value)
        {
            keyValueStorage.Set(target.GetKey(property), value);
        }

        public static T GetField<T>(this IKeyValueStorage keyValueStorage, object target, string property)
        {
            return keyValueStorage.Get<T>(target.GetKey(property));
        }

        public static bool IsInitialized(this IKeyValueStorage keyValueStorage, object target)
        {
            return keyValueStorage.GetField<bool>(target, "IsInitialized");
        }

        public static void SetInitialized(this IKeyValueStorage keyValueStorage, object target)
        {
            keyValueStorage.SetField(target, "IsInitialized", true);
        }
    }
}
