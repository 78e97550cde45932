using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Fragment = Android.Support.V4.App.Fragment;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Views
{
    /// <summary>
    /// The dispatcher's home: the settings, vehicles and chats tabs, with the main menu at the
    /// side (OpenMenu, the menu buttons of the vehicles and chats tabs).
    /// </summary>
    [Activity(Label = "ValvaVo", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/ValvaVo.Theme")]
    public class DispatcherDashboardActivity : TabsActivity<DispatcherDashboardViewModel>
    {
        protected override IList<(int Title, Func<Fragment> Page)> Tabs => new (int, Func<Fragment>)[]
        {
            (Resource.String.tab_settings, () => new SettingsView { ViewModel = ViewModel.Settings }),
            (Resource.String.tab_vehicles, () => new VehiclesView { ViewModel = ViewModel.Vehicles }),
            (Resource.String.tab_chats, () => new ChatsView { ViewModel = ViewModel.Chats })
        };

        protected override Fragment Menu => new MainMenuView { ViewModel = LoadViewModel<MainMenuViewModel>() };
    }
}
