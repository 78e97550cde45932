/*
 * Lets an implementer add extra fields to a passed NbData; nothing is returned.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IAdditionalInfoProvider
    {
        void SetAdditionalInfo(NbData data);
    }
}
