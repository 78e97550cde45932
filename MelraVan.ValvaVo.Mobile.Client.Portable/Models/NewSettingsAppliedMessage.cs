/*
 * Payload-free messenger message; only the sender travels with it.
 */
using MvvmCross.Plugins.Messenger;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class NewSettingsAppliedMessage : MvxMessage
    {
        public NewSettingsAppliedMessage(object sender)
            : base(sender)
        {
        }
    }
}
