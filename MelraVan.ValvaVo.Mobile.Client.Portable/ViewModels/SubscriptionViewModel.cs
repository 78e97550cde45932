/*
 * Pairs a subscription type with display text, which ToString returns for list display.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
	public class SubscriptionViewModel
	{
		public MelraVanWebService.MobileSubscriptionTypes Type { get; set; }
		public string Description { get; set; }

		public override string ToString()
		{
			return Description;
		}
	}
}
