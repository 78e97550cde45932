/*
 * Key-value storage kept in a plain dictionary, so values last only as long as this instance.
 */
using System.Collections.Generic;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class InMemoryKeyValueStorage : IKeyValueStorage
    {
        private readonly IDictionary<string, object> _dictionary;

        public InMemoryKeyValueStorage()
        {
            _dictionary = new Dictionary<string, object>();
        }
        /// <summary>
        /// A missing key gives default(T). A stored value of another type makes the cast throw: an
        /// int stored and then read as long throws InvalidCastException.
        /// </summary>
        public T Get<T>(string key)
        {
            if (!_dictionary.ContainsKey(key))
            {
                return default(T);
            }

            return (T)_dictionary[key];
        }

        public void Remove(string key)
        {
            _dictionary.Remove(key);
        }

        public bool Has(string key)
        {
            return _dictionary.ContainsKey(key);
        }

        /// <summary>
        /// Overwrites any existing value for the key.
        /// </summary>
        public void Set<T>(string key, T value)
        {
            _dictionary[key] = value;
        }

        public void Clear()
        {
            _dictionary.Clear();
        }
    }
}
