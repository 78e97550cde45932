/*
 * Shows tracker statistics in portrait, with the layout set in OnCreate. A back button closes the
 * activity; its handler is attached in OnStart and detached in OnStop, so it is registered once
 * per visible period.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Views
{
    [Activity(Label = "Статистика работы трекера", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/ValvaVo.Theme")]
    public class StatisticsActivity : BaseActivity<StatisticsViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.view_statistics);
        }

        protected override void OnStart()
        {
            base.OnStart();
            // The button is looked up by id each time; removal works because both sides use the
            // same method group.
            FindViewById<ImageButton>(Resource.Id.statistics_back_button).Click += BackButton_Click;
        }

        protected override void OnStop()
        {
            base.OnStop();
            FindViewById<ImageButton>(Resource.Id.statistics_back_button).Click -= BackButton_Click;
        }

        private void BackButton_Click(object sender, EventArgs e)
        {
            Finish();
        }

        /// <summary>
        /// Any options item, such as the toolbar's up arrow, finishes the activity and reports the
        /// item as handled.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();
            return true;
        }
    }
}
