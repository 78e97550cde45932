/*
 * Exposes one settable flag saying whether a route should be synchronized.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IActualRoute
    {
        bool ShouldBeSynchronized { get; set; }
    }
}
