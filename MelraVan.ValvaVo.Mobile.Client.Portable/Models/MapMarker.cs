using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    /// <summary>
    /// A plain holder for IMapMarker; Location may be null or have null parts.
    /// </summary>
    public class MapMarker : IMapMarker
    {
        /// <summary>
        /// <see cref="IMapMarker"/>
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// <see cref="IMapMarker"/>
        /// </summary>
        public string IconPath { get; set; }
        /// <summary>
        /// <see cref="IMapMarker"/>
        /// </summary>
        public NbCoordinates Location { get; set; }
    }
}
