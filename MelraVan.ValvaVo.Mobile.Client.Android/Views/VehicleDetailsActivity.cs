using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Fragment = Android.Support.V4.App.Fragment;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Views
{
    /// <summary>
    /// One vehicle: the report, card and chat tabs, titled with its number and driver, and the
    /// list of vehicles at the side to switch to another.
    /// </summary>
    [Activity(Label = "ТС", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/ValvaVo.Theme")]
    public class VehicleDetailsActivity : TabsActivity<VehicleDetailsViewModel>
    {
        protected override IList<(int Title, Func<Fragment> Page)> Tabs => new (int, Func<Fragment>)[]
        {
            (Resource.String.tab_report, () => new VehicleReportView { ViewModel = ViewModel.Report }),
            (Resource.String.tab_card, () => new VehicleCardView { ViewModel = ViewModel.Card }),
            (Resource.String.tab_chat, () => new ChatView { ViewModel = ViewModel.Chat })
        };

        protected override Fragment Menu => new VehiclesMenuView { ViewModel = LoadViewModel<VehiclesMenuViewModel>() };

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SupportActionBar.Title = ViewModel.ActionTitle;
            SupportActionBar.Subtitle = ViewModel.ActionSubTitle;
        }
    }
}
