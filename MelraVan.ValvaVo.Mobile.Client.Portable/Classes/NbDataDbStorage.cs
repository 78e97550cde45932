/*
 * Stores NbData records in a local SQLite database. Every call opens a new connection and disposes
 * it before it returns. The database file is the local path that the file helper returns for
 * DatabaseName. DatabaseName is itself kept in the key-value storage, so changing it sends all
 * later calls to another file. Reads load every record with its children, then sort them newest
 * first by Timestamp in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using SQLite;
using SQLiteNetExtensions.Extensions;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class NbDataDbStorage : INbDataDbStorage
    {
        #region Public Properties

        public string DatabaseName
        {
            get { return _keyValueStorage.GetField<string>(this); }
            set { _keyValueStorage.SetField(this, value); }
        }

        #endregion Public Properties

        #region Constructors

        public NbDataDbStorage(IFileHelper fileHelper, IKeyValueStorage keyValueStorage)
        {
            _fileHelper = fileHelper;
            _keyValueStorage = keyValueStorage;
        }

        #endregion Constructors

        #region Public Methods

        public int GetCount()
        {
            using (var connection = GetConnection())
            {
                return connection.Table<NbData>().Count();
            }
        }

        /// <summary>
        /// Returns the most recent record by Timestamp, or null when the table is empty.
        /// </summary>
        public NbData GetLastData()
        {
            return GetData(1).FirstOrDefault();
        }

        public IEnumerable<NbData> GetData(int count)
        {
            using (var connection = GetConnection())
            {
                var data = connection.GetAllWithChildren<NbData>()
                                     .OrderByDescending(d => d.Timestamp);

                // Take runs over the list already loaded and sorted above. A count of 0 or less
                // yields nothing, and a count larger than the table yields every row.
                return data.Take(count);
            }
        }

        public void SaveData(NbData data)
        {
            using (var connection = GetConnection())
            {
                // Each save gets a fresh Guid that overwrites any Id the caller set, so saving the
                // same object twice inserts two rows.
                data.Id = Guid.NewGuid();
                connection.InsertWithChildren(data);
            }
        }

        public void DeleteData(Guid id)
        {
            using (var connection = GetConnection())
            {
                connection.Delete<NbData>(id);
            }
        }

        #endregion Public Methods

        #region Private Methods

        private SQLiteConnection GetConnection()
        {
            return new SQLiteConnection(_fileHelper.GetLocalFilePath(DatabaseName));
        }

        #endregion Private Methods

        #region Private Fields

        private readonly IFileHelper _fileHelper;
        private readonly IKeyValueStorage _keyValueStorage;

        #endregion Private Fields
    }
}
