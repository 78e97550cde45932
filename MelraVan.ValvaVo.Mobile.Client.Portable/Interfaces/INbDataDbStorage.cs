/*
 * An INbDataStorage that also exposes the name of its database.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface INbDataDbStorage : INbDataStorage
    {
        string DatabaseName { get; }
    }
}
