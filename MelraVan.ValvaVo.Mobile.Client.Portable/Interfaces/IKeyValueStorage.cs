/*
 * Generic string-keyed storage: set a value, get it typed, check presence, and remove it.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IKeyValueStorage
    {
        void Set<T>(string key, T value);

        T Get<T>(string key);

        bool Has(string key);

        void Remove(string key);
    }
}
