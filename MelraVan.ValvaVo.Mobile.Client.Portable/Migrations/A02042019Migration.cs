/*
 * Sets up the "blackbox" SQLite database. Apply stores a counter of 0 and the database name under
 * two keys, then creates the NbData table in the file at the local path for that name. Rollback
 * removes both keys and deletes the file through the file store.
 */
using System.Collections.Generic;
using MvvmCross.Plugins.File;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using SQLite;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Migrations
{
    public class A02042019Migration : IMigration
    {
        protected readonly IKeyValueStorage KeyValueStorage;
        private readonly IMvxFileStore _fileStore;
        private readonly IFileHelper _fileHelper;

        public A02042019Migration(IKeyValueStorage keyValueStorage, IMvxFileStore fileStore, IFileHelper fileHelper)
        {
            KeyValueStorage = keyValueStorage;
            _fileStore = fileStore;
            _fileHelper = fileHelper;
        }

        public void Apply()
        {
            KeyValueStorage.Set("BlackboxCounter", 0);
            KeyValueStorage.Set("NbDataDbStorage.DatabaseName", "blackbox");

            // The using block disposes the connection, so the file is closed once the table
            // exists. sqlite-net's CreateTable leaves an existing table in place.
            using (var db = new SQLiteConnection(_fileHelper.GetLocalFilePath("blackbox")))
            {
                db.CreateTable<NbData>();
            }
        }
        public void Rollback()
        {
            KeyValueStorage.Remove("BlackboxCounter");
            KeyValueStorage.Remove("NbDataDbStorage.DatabaseName");
            _fileStore.DeleteFile("blackbox");
        }
    }
}
