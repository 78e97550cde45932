using System;
using System.Collections.Generic;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Views
{
    /// <summary>
    /// A screen of tabs: a pager of fragments under a tab strip, opened at the view model's
    /// StartTabIndex, and optionally a side menu in a drawer.
    /// </summary>
    public abstract class TabsActivity<TViewModel> : BaseActivity<TViewModel>
        where TViewModel : TabViewModel
    {
        /// <summary>
        /// The tabs in order: the string id of the title and a maker of the page, which is called
        /// when the pager first needs the page.
        /// </summary>
        protected abstract IList<(int Title, Func<Fragment> Page)> Tabs { get; }

        /// <summary>
        /// The fragment of the side menu, or null for a screen without one.
        /// </summary>
        protected virtual Fragment Menu => null;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            var menu = Menu;
            SetContentView(menu == null ? Resource.Layout.activity_tabs : Resource.Layout.activity_tabs_menu);

            var pager = FindViewById<ViewPager>(Resource.Id.TabsPager);
            pager.Adapter = new TabsAdapter(SupportFragmentManager, Tabs);
            FindViewById<TabLayout>(Resource.Id.TabsLayout).SetupWithViewPager(pager);
            // Set after the adapter, since a pager without one ignores the current item.
            pager.CurrentItem = ViewModel.StartTabIndex;

            if (menu != null)
            {
                SupportFragmentManager.BeginTransaction()
                    .Add(Resource.Id.MenuContainer, menu)
                    .Commit();
            }
        }

        /// <summary>
        /// Slides the side menu out; the user may also swipe it out from the left edge.
        /// </summary>
        public void OpenMenu()
        {
            FindViewById<DrawerLayout>(Resource.Id.DrawerLayout).OpenDrawer(GravityCompat.Start);
        }

        /// <summary>
        /// A view model for a fragment that no pager page owns, loaded as a navigation without
        /// parameters would load it.
        /// </summary>
        protected static T LoadViewModel<T>() where T : IMvxViewModel
        {
            var request = MvxViewModelRequest.GetDefaultRequest(typeof(T));
            return (T)Mvx.Resolve<IMvxViewModelLoader>().LoadViewModel(request, null);
        }

        private class TabsAdapter : FragmentPagerAdapter
        {
            private readonly IList<(int Title, Func<Fragment> Page)> _tabs;

            public TabsAdapter(FragmentManager fragmentManager, IList<(int Title, Func<Fragment> Page)> tabs) : base(fragmentManager)
            {
                _tabs = tabs;
            }

            public override int Count => _tabs.Count;

            public override Fragment GetItem(int position)
            {
                return _tabs[position].Page();
            }

            public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
            {
                return new Java.Lang.String(global::Android.App.Application.Context.Resources.GetString(_tabs[position].Title));
            }
        }
    }
}
