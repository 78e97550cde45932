using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Views;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    /// <summary>
    /// Shows each view model's activity. The login screen and the dashboards start a new task, so
    /// Back never leads from them to the screens of the previous user.
    /// </summary>
    public class NbAndroidViewPresenter : MvxAndroidViewPresenter
    {
        private static readonly Type[] HomeViewModels =
        {
            typeof(LoginViewModel),
            typeof(DriverDashboardViewModel),
            typeof(DispatcherDashboardViewModel)
        };

        public NbAndroidViewPresenter(IEnumerable<Assembly> androidViewAssemblies) : base(androidViewAssemblies)
        {
        }

        protected override Intent CreateIntentForRequest(MvxViewModelRequest request)
        {
            var intent = base.CreateIntentForRequest(request);

            if (HomeViewModels.Contains(request.ViewModelType))
            {
                intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            }

            return intent;
        }
    }
}
