/*
 * Sends each count, read, save and delete of NbData either to the database store or to the
 * in-memory store. The choice follows the switcher's IsBlackBoxEnabled flag at the moment of each
 * call, so records written while one store was active are not returned through the other after the
 * flag flips. Every save and delete publishes a DataUpdatedMessage through the messenger after the
 * store has been changed.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class NbDataStorage : INbDataStorage
    {
        #region Constructors

        public NbDataStorage(INbDataDbStorage nbDataDbStorage,
                             IMvxMessenger messenger,
                             IInMemoryNbDataStorage inMemoryDataStorage,
                             IKeyValueStorage keyValueStorage,
                             INbDataStorageSwitcher dataStorageSwitcher)
        {
            _nbDataDbStorage = nbDataDbStorage;
            _messenger = messenger;
            _dataStorageSwitcher = dataStorageSwitcher;
            _inMemoryDataStorage = inMemoryDataStorage;
            _keyValueStorage = keyValueStorage;
        }

        #endregion Constructors

        #region Public Methods

        public int GetCount()
        {
            return _dataStorageSwitcher.IsBlackBoxEnabled ? _nbDataDbStorage.GetCount() : _inMemoryDataStorage.GetCount();
        }

        public IEnumerable<NbData> GetData(int count)
        {
            return _dataStorageSwitcher.IsBlackBoxEnabled ? _nbDataDbStorage.GetData(count) : _inMemoryDataStorage.GetData(count);
        }

        public void SaveData(NbData data)
        {
            if (_dataStorageSwitcher.IsBlackBoxEnabled)
            {
                _nbDataDbStorage.SaveData(data);
            }
            else
            {
                _inMemoryDataStorage.SaveData(data);
            }

            // The latest saved record is also kept in key-value storage under LastData, whichever
            // store took it, so GetLastData does not depend on the flag.
            _keyValueStorage.SetField(this, LastDataKey, data);
            OnDataUpdated();
        }

        private void OnDataUpdated()
        {
            _messenger.Publish(new DataUpdatedMessage(this));
        }

        public void DeleteData(Guid id)
        {
            if (_dataStorageSwitcher.IsBlackBoxEnabled)
            {
                _nbDataDbStorage.DeleteData(id);
            }
            else
            {
                _inMemoryDataStorage.DeleteData(id);
            }
            // Deleting does not touch the LastData entry, so GetLastData can still return a record
            // that was just deleted.
            OnDataUpdated();
        }

        public NbData GetLastData()
        {
            // Never returns null: when nothing has been stored yet, a new empty NbData comes back.
            return _keyValueStorage.GetField<NbData>(this, LastDataKey) ?? new NbData();
        }

        private readonly IInMemoryNbDataStorage _inMemoryDataStorage;
        private const string LastDataKey = "LastData";
        private readonly IKeyValueStorage _keyValueStorage;
        private readonly INbDataDbStorage _nbDataDbStorage;
        private readonly INbDataStorageSwitcher _dataStorageSwitcher;
        private readonly IMvxMessenger _messenger;

        #endregion Public Methods
    }
}
