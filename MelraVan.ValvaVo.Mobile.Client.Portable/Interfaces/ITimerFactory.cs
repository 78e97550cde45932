/*
 * Creates an ITimer, given an ILog instance.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface ITimerFactory
    {
        ITimer Create(ILog log);
    }
}
