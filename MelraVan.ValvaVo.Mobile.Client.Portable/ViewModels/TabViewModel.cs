/*
 * Base for tabbed screens. It holds the index of the tab to show first, notifies bindings when
 * that index is set, and sets a flag on the base view model so that it requests permissions.
 */
using MvvmCross.Plugins.Messenger;
using Plugin.Permissions.Abstractions;
using YandexMetricaPCL;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
	public class TabViewModel : BaseViewModel
	{
		private int _startTabIndex;
		public int StartTabIndex
		{
			get { return _startTabIndex; }
			// The change notification is raised on every set, even when the value is unchanged.
			set { _startTabIndex = value; RaisePropertyChanged(() => StartTabIndex); }
		}

		public TabViewModel(
			IPermissions permissions, ILog log, IMvxMessenger messenger, INbUserInteraction userInteraction,
			IYandexMetrica yandexMetrica, IVersionService versionService, IWialonEndPoint wialonEndPoint) :
			base(permissions, log, messenger, userInteraction, yandexMetrica, versionService, wialonEndPoint)
		{
			ShouldRequestPermissions = true;
		}
	}
}
