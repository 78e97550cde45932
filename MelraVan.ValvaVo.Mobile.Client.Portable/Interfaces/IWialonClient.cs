/*
 * Asynchronous client contract that connects, logs in with a device id, sends data records and
 * disconnects.
 */
using System.Threading.Tasks;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
	public interface IWialonClient
	{
		Task ConnectAsync();
		Task DisconnectAsync();
		Task<NbLoginResponse> LoginAsync(string deviceId);
		Task<NbDataResponse> SendDataAsync(NbData data);
	}
}
