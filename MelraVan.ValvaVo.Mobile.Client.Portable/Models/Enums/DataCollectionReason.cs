/*
 * Reasons for collecting a data record; None, listed first, equals zero.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models.Enums
{
	public enum DataCollectionReason
	{
		None,

		First,

		Time,

		Distance,

		Heading,

		Power,

		GpsStatus,
	}
}
