using System.Threading.Tasks;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    /// <summary>
    /// Keeps the first device id found in storage and gives it from then on, so the id, which is
    /// the driver's login, stays the same for the install.
    /// </summary>
    public class CachingDeviceInfo : IDeviceInfo
    {
        /// <summary>
        /// InitialMigration.Rollback removes this key.
        /// </summary>
        private const string DeviceIdKey = "DeviceInfo.DeviceId";

        private readonly IDeviceInfo _deviceInfo;
        private readonly IKeyValueStorage _storage;

        public CachingDeviceInfo(IDeviceInfo deviceInfo, IKeyValueStorage storage)
        {
            _deviceInfo = deviceInfo;
            _storage = storage;
        }

        public async Task<string> GetDeviceIdAsync()
        {
            if (_storage.Has(DeviceIdKey))
            {
                return _storage.Get<string>(DeviceIdKey);
            }

            var deviceId = await _deviceInfo.GetDeviceIdAsync().ConfigureAwait(false);
            _storage.Set(DeviceIdKey, deviceId);
            return deviceId;
        }
    }
}
