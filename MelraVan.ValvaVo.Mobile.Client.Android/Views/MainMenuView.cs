using Android.OS;
using Android.Runtime;
using Android.Views;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V4;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Views
{
    /// <summary>
    /// The dispatcher's side menu: user, app version, balance, log out and send report, all bound
    /// in its layout.
    /// </summary>
    [Register("melravan.valvavo.mobile.client.android.views.MainMenuView")]
    public class MainMenuView : MvxFragment<MainMenuViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            return this.BindingInflate(Resource.Layout.MainMenuView, null);
        }
    }
}
