/*
 * Keeps the IsBlackBoxEnabled flag in the key-value storage rather than in a field. Every read
 * goes to the storage, so NbDataStorage sees a change on its next call.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class NbDataStorageSwitcher : INbDataStorageSwitcher
    {
        #region Public Properties

        public bool IsBlackBoxEnabled
        {
            get { return _keyValueStorage.GetField<bool>(this); }
            set { _keyValueStorage.SetField(this, value); }
        }

        #endregion Public Properties

        #region Constructors

        public NbDataStorageSwitcher(IKeyValueStorage keyValueStorage)
        {
            _keyValueStorage = keyValueStorage;
        }

        #endregion Constructors

        private readonly IKeyValueStorage _keyValueStorage;
    }
}
