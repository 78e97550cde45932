/*
 * One migration step: Apply performs it and Rollback reverses it.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IMigration
    {
        void Apply();

        void Rollback();
    }
}
