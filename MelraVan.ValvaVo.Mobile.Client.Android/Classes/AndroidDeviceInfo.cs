/*
 * Produces a device identifier: the IMEI when the IMEI provider returns text, else the Wi-Fi MAC
 * address with its colons removed, else a NoImeiMacInformationException.
 */
using System.Threading.Tasks;
using MelraVan.ValvaVo.Mobile.Client.Android.Exceptions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    public class AndroidDeviceInfo : IDeviceInfo
    {
        private readonly IImeiProvider _imeiProvider;
        private readonly IMacProvider _macProvider;

        public AndroidDeviceInfo(IImeiProvider imeiProvider,
                                 IMacProvider macProvider)
        {
            _imeiProvider = imeiProvider;
            _macProvider = macProvider;
        }

        public async Task<string> GetDeviceIdAsync()
        {
            // The awaited task is already complete, so the method runs synchronously. Because it
            // is async, any exception reaches the caller through the returned task.
            await Task.FromResult(0).ConfigureAwait(false);

            var imei = _imeiProvider.GetImei();

            if (!string.IsNullOrEmpty(imei))
            {
                return imei;
            }

            var mac = _macProvider.GetMac();

            if (!string.IsNullOrEmpty(mac))
            {
                return mac.Replace(":", string.Empty);
            }

            throw new NoImeiMacInformationException();
        }
    }
}
