// Stand-in for Plugin.Permissions' portable abstractions: checking and requesting runtime
// permissions. The Android head supplies the implementation.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Plugin.Permissions.Abstractions
{
    /// <summary>A permission group the app asks for.</summary>
    public enum Permission { Location, Phone, Storage }

    /// <summary>Whether a permission is held.</summary>
    public enum PermissionStatus { Denied, Granted, Unknown }

    /// <summary>Runtime permissions.</summary>
    public interface IPermissions
    {
        /// <summary>The current status of <paramref name="permission"/>.</summary>
        Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission);

        /// <summary>Asks the user for <paramref name="permissions"/>; the result has each one's status.</summary>
        Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions);
    }
}
