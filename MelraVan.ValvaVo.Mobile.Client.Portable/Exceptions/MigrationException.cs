using System;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Exceptions
{
    /// <summary>
    /// Thrown after a failed migration has been rolled back; the cause is logged before.
    /// </summary>
    public class MigrationException : Exception
    {
        public MigrationException()
            : base("A migration failed and was rolled back.")
        {
        }
    }
}
