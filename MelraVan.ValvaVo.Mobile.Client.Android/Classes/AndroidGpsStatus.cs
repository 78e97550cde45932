/*
 * Tracks whether GPS is enabled and how many satellites are seen, backed by a GpsStatusListener
 * that is given this instance. Each assignment of IsGpsEnabled is raised for bindings and
 * broadcast as a GpsStatusChangedMessage, while DataCollectorSwitchedMessage starts or stops the
 * listener.
 */
using Android.App;
using Android.Locations;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.Droid;
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    public class AndroidGpsStatus : MvxNotifyPropertyChanged, IGpsStatus
    {
        private bool? _isGpsEnabled;

        private readonly IMvxMessenger _messenger;

        private readonly GpsStatusListener _gpsStatusListener;

        private readonly MvxSubscriptionToken _dataCollectorSwitchedSubscription;

        public bool? IsGpsEnabled
        {
            get => _isGpsEnabled;
            // The setter has no equality check, so assigning the current value still raises
            // PropertyChanged and publishes a message.
            set
            {
                _isGpsEnabled = value;
                RaisePropertyChanged(() => IsGpsEnabled);
                _messenger.Publish(new GpsStatusChangedMessage(this, _isGpsEnabled));
            }
        }

        /// <summary>
        /// Read from the listener on each access; AndroidAdditionalInfoProvider copies it into
        /// NbData.Sats.
        /// </summary>
        public int? SatsCount => _gpsStatusListener.SatsCount;

        public AndroidGpsStatus(IMvxAndroidGlobals globals,
                                ICollectDataPolicy collectDataPolicy,
                                IMvxMessenger messenger,
                                IMvxMainThreadDispatcher mainThreadDispatcher,
                                ILog log)
        {
            _messenger = messenger;
            _gpsStatusListener = new GpsStatusListener(globals.ApplicationContext, this, collectDataPolicy, mainThreadDispatcher, log);

            // The listener runs only while data collection is enabled. The token is kept, because
            // the messenger holds subscriptions weakly and would otherwise drop this handler.
            _dataCollectorSwitchedSubscription = messenger.Subscribe<DataCollectorSwitchedMessage>(m => SwitchGpsStatusListener(m.IsEnabled));
        }

        /// <summary>
        /// Start or Stop is called for every message, including repeated messages carrying the same
        /// flag.
        /// </summary>
        private void SwitchGpsStatusListener(bool isEnabled)
        {
            if (isEnabled)
            {
                _gpsStatusListener.Start();
            }
            else
            {
                _gpsStatusListener.Stop();
            }
        }
    }
}
