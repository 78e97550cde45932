/*
 * Creates an INbDataBuilder for one chain of Set calls.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface INbDataBuilderFactory
    {
        INbDataBuilder Create();
    }
}
