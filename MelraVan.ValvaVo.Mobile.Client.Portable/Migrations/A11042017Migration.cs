/*
 * Adds the PowerSave and GpsStatus INTEGER columns to the Data table of the blackbox database,
 * matching the NbData bool properties of those names. Rollback does nothing.
 */
using System.Linq;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using SQLite;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Migrations
{
    public class A11042017Migration : IMigration
    {
        private const string BlackBoxDatabase = "blackbox";
        private readonly IFileHelper _fileHelper;

        public A11042017Migration(IFileHelper fileHelper)
        {
            _fileHelper = fileHelper;
        }

        public void Apply()
        {
            using (var db = new SQLiteConnection(_fileHelper.GetLocalFilePath(BlackBoxDatabase)))
            {
                var tableInfo = db.GetTableInfo("Data");
                // Each column is added only when the table info lacks it, so running Apply again
                // does not hit a duplicate-column error.
                if (tableInfo.All(c => c.Name != "PowerSave")) db.Execute("ALTER TABLE Data ADD COLUMN PowerSave INTEGER;");
                if (tableInfo.All(c => c.Name != "GpsStatus")) db.Execute("ALTER TABLE Data ADD COLUMN GpsStatus INTEGER;");
            }
        }

        public void Rollback()
        {
        }
    }
}
