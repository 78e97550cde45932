using System;
using Android.App;
using Android.Content;
using Android.OS;
using MelraVan.ValvaVo.Mobile.Client.Android.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Services
{
    /// <summary>
    /// Background service that runs the tracker; restarted by the repeating alarm and after boot.
    /// </summary>
    [Service(Enabled = true, Exported = true)]
    public class TrackerService : Service
    {
        private ITracker _tracker;
        private PowerManager.WakeLock _wakeLock;
        private ILog _log;

        /// <summary>
        /// Set once TryStart returns without throwing, or once the start is skipped for lack of an
        /// active subscription; reset in OnDestroy.
        /// </summary>
        private bool IsStarted { get; set; }

        /// <summary>
        /// Set only after setup and resolution all succeed, so a failed attempt is retried on the
        /// next start command.
        /// </summary>
        private bool IsInitialized { get; set; }

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        /// <summary>
        /// Mvx setup must complete before ILog and ITracker can be resolved.
        /// </summary>
        private void EnsureInitialized()
        {
            if (!IsInitialized)
            {
                try
                {
                    this.EnsureSetupInitialized();
                    this.StartSubServices();

                    _log = MvvmCross.Platform.Mvx.Resolve<ILog>();
                    _tracker = MvvmCross.Platform.Mvx.Resolve<ITracker>();

                    IsInitialized = true;
                }
                catch (Exception ex)
                {
                    _log?.Error(this, ex);
                }
            }
            else
            {
                _log.Info(this, $"{nameof(OnStartCommand)}: Already initialized.");
            }
        }

        /// <summary>
        /// The alarm calls OnStartCommand repeatedly; this flag keeps the tracker from being
        /// started again each time.
        /// </summary>
        private void EnsureStarted()
        {
            if (!IsStarted)
            {
                try
                {
                    _log.Info(this, $"{nameof(EnsureStarted)}: Starting.");
                    // As after a settings sync, the tracker starts only with an active subscription.
                    if (MvvmCross.Platform.Mvx.Resolve<IBillingSettings>().IsSubscriptionActive)
                    {
                        _tracker.TryStart(nameof(EnsureStarted));
                    }
                    _log.Info(this, $"{nameof(EnsureStarted)}: Started.");

                    IsStarted = true;
                }
                catch (Exception ex)
                {
                    _log?.Error(this, ex);
                }
            }
            else
            {
                _log.Info(this, $"{nameof(EnsureStarted)}: Already started.");
            }
        }

        /// <summary>
        /// A partial wake lock is acquired on the first start command and held until OnDestroy,
        /// keeping the CPU running while the tracker works with the screen off.
        /// </summary>
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            if (_wakeLock == null)
            {
                var powerManager = (PowerManager)GetSystemService(Context.PowerService);
                _wakeLock = powerManager.NewWakeLock(WakeLockFlags.Partial, "WakeLock");
                _wakeLock.Acquire();
            }

            EnsureInitialized();
            EnsureStarted();

            // Sticky asks the system to recreate the service after killing it.
            return StartCommandResult.Sticky;
        }

        public override void OnCreate()
        {
            base.OnCreate();

            // From Oreo a service started with StartForegroundService must call StartForeground
            // soon after, or the system stops the app.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                // Oreo support.
                var notificationChannel = new NotificationChannel("com.valvavo.mobile.tracker", "Metadata tracker", NotificationImportance.Default);

                var notificationManager = (NotificationManager)GetSystemService(NotificationService);
                notificationManager.CreateNotificationChannel(notificationChannel);

                var notification = new Notification.Builder(Application.Context, notificationChannel.Id)
                                                   .SetContentTitle(ApplicationInfo.LoadLabel(PackageManager))
                                                   .SetContentText($"{ApplicationInfo.NonLocalizedLabel} работает на фоне")
                                                   .SetOngoing(true)
                                                   .Build();

                // The id must be nonzero; 100 identifies this ongoing notification.
                StartForeground(100, notification);
            }
        }

        public override void OnDestroy()
        {
            try
            {
                _log.Info(this, "StopService: Stopping.");

                _tracker.Stop(nameof(OnDestroy));

                _log.Info(this, "StopService: Stopped.");

                IsStarted = false;
            }
            catch (Exception ex)
            {
                _log?.Error(this, ex);
            }
            finally
            {
                // Releases the wake lock held in the field, which is the one from the first start
                // command, even when stopping the tracker failed.
                _wakeLock?.Release();
            }
        }
    }
}
