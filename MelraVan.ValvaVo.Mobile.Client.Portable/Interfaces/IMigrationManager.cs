/*
 * Applies migrations, optionally from a given Assembly; the argument defaults to null.
 */
using System.Reflection;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IMigrationManager
    {
        void ApplyMigrations(Assembly assembly = null);
    }
}
