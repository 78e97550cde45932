/*
 * Messenger message carrying an NbCoordinates location. Location is get-only, so it is fixed at
 * construction.
 */
using MvvmCross.Plugins.Messenger;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class CurrentLocationChangedMessage : MvxMessage
    {
        public CurrentLocationChangedMessage(object sender, NbCoordinates coordinates) : base(sender)
        {
            Location = coordinates;
        }

        public NbCoordinates Location { get; }
    }
}
