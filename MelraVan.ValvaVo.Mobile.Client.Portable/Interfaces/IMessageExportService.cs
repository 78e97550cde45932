/*
 * Sends one message string out; there is no result to await.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IMessageExportService
    {
        void Send(string message);
    }
}
