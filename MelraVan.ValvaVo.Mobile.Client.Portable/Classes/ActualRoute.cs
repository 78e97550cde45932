using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    /// <summary>
    /// Remembers, across restarts, that a route arrived while no route screen was listening.
    /// </summary>
    public class ActualRoute : IActualRoute
    {
        private readonly IKeyValueStorage _keyValueStorage;

        public ActualRoute(IKeyValueStorage keyValueStorage)
        {
            _keyValueStorage = keyValueStorage;
        }

        public bool ShouldBeSynchronized
        {
            get { return _keyValueStorage.GetField<bool>(this); }
            set { _keyValueStorage.SetField(this, value); }
        }
    }
}
