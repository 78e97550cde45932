using System.Runtime.CompilerServices;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Extensions
{
    /// <summary>
    /// GetField and SetField for use inside a property: the key is the calling property's name, as
    /// in "UserCredentials.IsLoggedIn". The name parameter is typed object so that the calls with an
    /// explicit string name keep binding to KeyValueStorageExtensions.
    /// </summary>
    public static class KeyValueStorageCallerExtensions
    {
        /// <summary>
        /// The stored value of the calling property.
        /// </summary>
        public static T GetField<T>(this IKeyValueStorage keyValueStorage, object target, [CallerMemberName] object property = null)
        {
            return keyValueStorage.GetField<T>(target, property.ToString());
        }

        /// <summary>
        /// Stores <paramref name="value"/> as the calling property's value.
        /// </summary>
        public static void SetField<T>(this IKeyValueStorage keyValueStorage, object target, T value, [CallerMemberName] object property = null)
        {
            keyValueStorage.SetField(target, property.ToString(), value);
        }
    }
}
