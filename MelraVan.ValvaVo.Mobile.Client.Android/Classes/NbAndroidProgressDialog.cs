using Android.App;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.Droid.Platform;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    /// <summary>
    /// A progress dialog shown while IsVisible is true, on the activity on top when it is shown.
    /// IsVisible may be set from any thread.
    /// </summary>
    public class NbAndroidProgressDialog : IProgressDialog
    {
        private readonly IMvxAndroidCurrentTopActivity _topActivity;
        private readonly IMvxMainThreadDispatcher _dispatcher;
        private readonly string _title;
        private readonly string _message;
        private ProgressDialog _dialog;
        private bool _isVisible;

        public NbAndroidProgressDialog(IMvxAndroidCurrentTopActivity topActivity, IMvxMainThreadDispatcher dispatcher, string title, string message)
        {
            _topActivity = topActivity;
            _dispatcher = dispatcher;
            _title = title;
            _message = message;
        }

        public bool IsVisible
        {
            get => _isVisible;
            set
            {
                _isVisible = value;
                _dispatcher.RequestMainThreadAction(() =>
                {
                    // Acts on the latest value, since the sets may arrive faster than the main
                    // thread runs them.
                    if (_isVisible && _dialog == null)
                    {
                        _dialog = new ProgressDialog(_topActivity.Activity);
                        _dialog.SetTitle(_title);
                        _dialog.SetMessage(_message);
                        _dialog.Show();
                    }
                    else if (!_isVisible && _dialog != null)
                    {
                        _dialog.Dismiss();
                        _dialog = null;
                    }
                });
            }
        }
    }
}
