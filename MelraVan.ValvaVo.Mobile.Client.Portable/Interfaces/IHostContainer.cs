/*
 * Holds one settable Host string; IServiceClientContainer has a same-named property.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IHostContainer
    {
        string Host { get; set; }
    }
}
