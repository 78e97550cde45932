/*
 * Plain pair of strings, Action and Data, with no behaviour.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class NotificationMessage
    {
        public string Action { get; set; }
        public string Data { get; set; }
    }
}
