/*
 * A map point that holds only a location; it implements IMapPoint and raises a change on each set,
 * so route drawing and bindings can use it.
 */
using MvvmCross.Core.ViewModels;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
    public class RoutePointViewModel : MvxViewModel, IMapPoint
    {
        private NbCoordinates _location;

        public NbCoordinates Location
        {
            get { return _location; }
            set
            {
                _location = value;
                RaisePropertyChanged(() => Location);
            }
        }
    }
}
