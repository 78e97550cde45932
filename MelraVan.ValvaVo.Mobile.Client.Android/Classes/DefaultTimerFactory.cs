using MelraVan.ValvaVo.Mobile.Client.Portable.Classes;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    /// <summary>
    /// Makes the portable NbTimer, a new one for each caller.
    /// </summary>
    public class DefaultTimerFactory : ITimerFactory
    {
        public ITimer Create(ILog log)
        {
            return new NbTimer(log);
        }
    }
}
