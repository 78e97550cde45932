/*
 * Role a user holds; None is the zero value, so it is the default.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Enums
{
    public enum UserRole
    {
        None,
        Driver,
        Dispatcher
    }
}
