using System;
using MelraVan.ValvaVo.Mobile.Client.Portable.Enums;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Exceptions
{
    /// <summary>
    /// Thrown for a role that is neither driver nor dispatcher.
    /// </summary>
    public class InvalidUserRoleException : Exception
    {
        public InvalidUserRoleException(UserRole userRole)
            : base($"Unsupported user role {userRole}.")
        {
        }
    }
}
