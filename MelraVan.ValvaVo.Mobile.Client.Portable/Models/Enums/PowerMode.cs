/*
 * Power modes; by declaration order None is zero, Normal one, Save two.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models.Enums
{
	public enum PowerMode
	{
		None,

		Normal,

		Save,
	}
}
