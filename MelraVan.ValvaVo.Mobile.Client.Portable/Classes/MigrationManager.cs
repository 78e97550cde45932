/*
 * Applies every IMigration type found in an assembly, each built through the IoC container, in the
 * order of a date encoded in its type name. The type name is the storage key that marks a
 * migration as done, and it is written only after Apply succeeds, so a failed migration runs again
 * next time.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using MvvmCross.Platform;
using MvvmCross.Platform.IoC;
using MelraVan.ValvaVo.Mobile.Client.Portable.Exceptions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class MigrationManager : IMigrationManager
    {
        private readonly IKeyValueStorage _keyValueStorage;
        private readonly ILog _log;

        public MigrationManager(IKeyValueStorage keyValueStorage, ILog log)
        {
            _keyValueStorage = keyValueStorage;
            _log = log;
        }

        private static DateTime GetDate(IMigration migration)
        {
            var name = migration.GetType().Name.ToLowerInvariant();
            // A name starting with "a" must hold ddMMyyyy in its next eight characters, so
            // "A01022017Foo" gives 1 February 2017; other names get DateTime.MinValue and run
            // first.
            if (name.StartsWith("a"))
            {
                return DateTime.ParseExact(name.Substring(1, 8), "ddMMyyyy", CultureInfo.InvariantCulture);
            }
            return new DateTime();
        }

        public void ApplyMigrations(Assembly assembly = null)
        {
            assembly = assembly ?? typeof(MigrationManager).GetTypeInfo().Assembly;
            // OrderBy constructs every migration before the first one is applied, and migrations
            // with equal dates keep the GetTypes order.
            var migrations = assembly
                .GetTypes()
                .Inherits<IMigration>()
                .Where(m => m != typeof(IMigration))
                .Select(Mvx.IocConstruct)
                .Cast<IMigration>()
                .OrderBy(GetDate);
            foreach (var migration in migrations)
            {
                var name = migration.GetType().Name ?? "";
                if (_keyValueStorage.Has(name)) continue;
                try
                {
                    migration.Apply();
                }
                catch (Exception e)
                {
                    // Logs the error, rolls back only this migration and throws, so the migrations
                    // after it are skipped.
                    _log.Error(this, e);
                    migration.Rollback();
                    throw new MigrationException();
                }
                _keyValueStorage.Set(name, true);
            }
        }
    }
}
