/*
 * Exposes the user's login data as properties with no backing fields. Each getter and setter goes
 * straight to the injected key-value storage through GetField and SetField on this instance, so
 * the object caches nothing. Role is stored as a UserRole value, and IsDispatcher is derived from
 * it.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Enums;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class UserCredentials : IUserCredentials
    {
        private readonly IKeyValueStorage _keyValueStorage;

        public UserCredentials(IKeyValueStorage keyValueStorage)
        {
            _keyValueStorage = keyValueStorage;
        }

        #region IUserCredentials Members

        public string UserName
        {
            get { return _keyValueStorage.GetField<string>(this); }
            set { _keyValueStorage.SetField(this, value); }
        }

        public string Password
        {
            get { return _keyValueStorage.GetField<string>(this); }
            set { _keyValueStorage.SetField(this, value); }
        }

        public bool IsLoggedIn
        {
            get { return _keyValueStorage.GetField<bool>(this); }
            set { _keyValueStorage.SetField(this, value); }
        }

        public string RegistrationLink
        {
            get { return _keyValueStorage.GetField<string>(this); }
            set { _keyValueStorage.SetField(this, value); }
        }

        public UserRole Role
        {
            get { return _keyValueStorage.GetField<UserRole>(this); }
            set { _keyValueStorage.SetField(this, value); }
        }

        /// <summary>
        /// Recomputed from the stored Role on each read. It is true only for UserRole.Dispatcher.
        /// </summary>
        public bool IsDispatcher => Role == UserRole.Dispatcher;
        #endregion
    }
}
