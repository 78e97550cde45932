using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Fragment = Android.Support.V4.App.Fragment;
using MelraVan.ValvaVo.Mobile.Client.Android.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Views
{
    /// <summary>
    /// The driver's home: the route, settings and chat tabs. The driver's phone is the tracker, so
    /// the tracker service starts with this screen.
    /// </summary>
    [Activity(Label = "ValvaVo", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/ValvaVo.Theme")]
    public class DriverDashboardActivity : TabsActivity<DriverDashboardViewModel>
    {
        protected override IList<(int Title, Func<Fragment> Page)> Tabs => new (int, Func<Fragment>)[]
        {
            (Resource.String.tab_my_route, () => new MyRouteView { ViewModel = ViewModel.MyRoute }),
            (Resource.String.tab_settings, () => new SettingsView { ViewModel = ViewModel.Settings }),
            (Resource.String.tab_chat, () => new ChatView { ViewModel = ViewModel.Chat })
        };

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            this.StartServices();
        }
    }
}
