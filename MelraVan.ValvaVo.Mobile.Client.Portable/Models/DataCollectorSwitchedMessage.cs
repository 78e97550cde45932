/*
 * Messenger message carrying one bool, IsEnabled, taken from the constructor and still settable
 * afterwards.
 */
using MvvmCross.Plugins.Messenger;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class DataCollectorSwitchedMessage : MvxMessage
    {
        public bool IsEnabled { get; set; }

        public DataCollectorSwitchedMessage(object sender, bool isEnabled) : base(sender)
        {
            IsEnabled = isEnabled;
        }
    }
}
