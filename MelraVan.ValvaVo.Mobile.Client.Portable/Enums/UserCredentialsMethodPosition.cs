/*
 * Tells ExecuteWithUserCredentialsAsync where credentials go among a call's arguments: nowhere,
 * first, or last.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Enums
{
    public enum UserCredentialsMethodPosition
    {
        None,

        FirstArguments,

        LastArguments
    }
}
