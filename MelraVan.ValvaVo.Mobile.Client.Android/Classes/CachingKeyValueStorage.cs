using System.Collections.Concurrent;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    /// <summary>
    /// Keeps the values read and written in memory in front of another storage. Every change is
    /// written through at once, since the boot receiver, the push service and the notifications
    /// read the shared preferences directly.
    /// </summary>
    public class CachingKeyValueStorage : IKeyValueStorage
    {
        private readonly IKeyValueStorage _storage;
        private readonly ConcurrentDictionary<string, object> _cache = new ConcurrentDictionary<string, object>();

        public CachingKeyValueStorage(IKeyValueStorage storage)
        {
            _storage = storage;
        }

        /// <summary>
        /// A value cached as another type (a key read both as int and as an enum, say) is read
        /// from the storage again.
        /// </summary>
        public T Get<T>(string key)
        {
            if (_cache.TryGetValue(key, out var value) && value is T cached)
            {
                return cached;
            }

            var result = _storage.Get<T>(key);
            _cache[key] = result;
            return result;
        }

        public void Set<T>(string key, T value)
        {
            _storage.Set(key, value);
            _cache[key] = value;
        }

        /// <summary>
        /// Asks the storage, because a missing key read through Get is cached as its default.
        /// </summary>
        public bool Has(string key)
        {
            return _storage.Has(key);
        }

        public void Remove(string key)
        {
            _cache.TryRemove(key, out _);
            _storage.Remove(key);
        }
    }
}
