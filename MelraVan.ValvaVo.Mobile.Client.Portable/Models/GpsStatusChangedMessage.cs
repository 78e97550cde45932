/*
 * Messenger message whose IsEnabled is a nullable bool, so null is a third state besides true and
 * false.
 */
using MvvmCross.Plugins.Messenger;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class GpsStatusChangedMessage : MvxMessage
    {
        public bool? IsEnabled { get; set; }

        public GpsStatusChangedMessage(object sender, bool? isEnabled) : base(sender)
        {
            IsEnabled = isEnabled;
        }
    }
}
