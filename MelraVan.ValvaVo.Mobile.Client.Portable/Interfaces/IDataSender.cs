/*
 * Sends the next data batch asynchronously; DataCountPerSending sets the batch size.
 */
using System.Threading.Tasks;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IDataSender
    {
        int DataCountPerSending { get; set; }

        Task SendNextDataBatchAsync();
    }
}
