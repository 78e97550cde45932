/*
 * GPS state: satellite count and enabled flag, both nullable, so either may be absent.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IGpsStatus
    {
        int? SatsCount { get; }

        bool? IsGpsEnabled { get; set; }
    }
}
