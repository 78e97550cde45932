/*
 * Exposes the settable IsBlackBoxEnabled flag, the interface's only member.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface INbDataStorageSwitcher
    {
        bool IsBlackBoxEnabled { get; set; }
    }
}
