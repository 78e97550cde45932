/*
 * Messenger message carrying the VehicleViewModel given to the constructor as SelectedVehicle. The
 * property is get-only, so it cannot be reassigned later.
 */
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class SelectedVehicleChangedMessage : MvxMessage
    {
        public SelectedVehicleChangedMessage(object sender, VehicleViewModel selectedVehicle) : base(sender)
        {
            SelectedVehicle = selectedVehicle;
        }

        public VehicleViewModel SelectedVehicle { get;}
    }
}
