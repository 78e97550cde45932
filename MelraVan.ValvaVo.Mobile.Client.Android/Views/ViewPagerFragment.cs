/*
 * Base fragment for view-pager pages that pauses and resumes its BaseViewModel as the page becomes
 * hidden or visible and as the fragment itself pauses or resumes. The view model is loaded on
 * creation when not already set, and its state is saved through the MvvmCross saved-state
 * converter.
 */
using Android.OS;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Platform;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platform;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Views
{
    public class ViewPagerFragment<TViewModel> : MvxFragment<TViewModel>
        where TViewModel : BaseViewModel
    {
        /// <summary>
        /// True between a ViewModel.Resume and the next Pause; the Ensure methods check it so each
        /// transition reaches the view model once.
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// Builds a default request for TViewModel and passes along any saved state the converter
        /// reads from the bundle.
        /// </summary>
        private void EnsureViewModelLoaded(Bundle bundle)
        {
            if (ViewModel == null)
            {
                var savedStateConverter = Mvx.Resolve<IMvxSavedStateConverter>();
                var bundleOrNull = savedStateConverter.Read(bundle);
                var request = MvxViewModelRequest.GetDefaultRequest(typeof(TViewModel));
                var viewModelLoader = Mvx.Resolve<IMvxViewModelLoader>();
                ViewModel = (TViewModel)viewModelLoader.LoadViewModel(request, bundleOrNull);
            }
        }

        private void EnsureActivated()
        {
            if (!IsActive)
            {
                ViewModel.Resume();
                IsActive = true;
            }
        }

        private void EnsureDeactivated()
        {
            if (IsActive)
            {
                ViewModel.Pause();
                IsActive = false;
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The fragment instance, and with it its view model, survives configuration changes
            // such as rotation.
            RetainInstance = true;
            EnsureViewModelLoaded(savedInstanceState);
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            if (ViewModel.ShouldSaveState)
            {
                var stateBundle = ViewModel.SaveStateBundle();
                var savedStateConverter = Mvx.Resolve<IMvxSavedStateConverter>();
                savedStateConverter.Write(outState, stateBundle);
            }
        }

        public override bool UserVisibleHint
        {
            set
            {
                base.UserVisibleHint = value;

                // Fragment may not have had its view created yet.
                if (View == null) return;

                if (value)
                    EnsureActivated();
                else
                    EnsureDeactivated();
            }
        }

        public override void OnResume()
        {
            base.OnResume();

            // On resume, the view model is activated only if this page is the visible one, while
            // OnPause deactivates it unconditionally.
            if (UserVisibleHint)
                EnsureActivated();
        }

        public override void OnPause()
        {
            base.OnPause();
            EnsureDeactivated();
        }
    }
}
