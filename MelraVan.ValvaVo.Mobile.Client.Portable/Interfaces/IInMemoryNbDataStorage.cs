namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    /// <summary>
    /// The in-memory data storage, registered apart from the database one so both can be resolved.
    /// </summary>
    public interface IInMemoryNbDataStorage : INbDataStorage
    {
    }
}
