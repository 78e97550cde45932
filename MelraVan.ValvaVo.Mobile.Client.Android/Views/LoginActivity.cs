/*
 * Hosts the portrait login screen; after base setup it starts the subservices through an extension
 * method and then sets the login layout.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using MelraVan.ValvaVo.Mobile.Client.Android.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Views
{
    [Activity(Label = "Авторизация", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/ValvaVo.Theme")]
    public class LoginActivity : BaseActivity<LoginViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            this.StartSubServices();
            SetContentView(Resource.Layout.activity_login);
        }
    }
}
