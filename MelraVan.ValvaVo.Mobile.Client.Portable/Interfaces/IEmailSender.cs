/*
 * Sends an email built from a title and body; returns nothing.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IEmailSender
    {
        void SendEmail(string title, string body);
    }
}
