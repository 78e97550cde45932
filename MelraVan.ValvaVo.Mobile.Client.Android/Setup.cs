/*
 * Configures MvvmCross startup on Android. It supplies the lifetime monitor, view presenter and
 * App, pairs each view model with the Android view that shows it, and registers platform services
 * as lazy singletons. MvvmCross calls these overrides itself during setup. InitializeIoC runs
 * before InitializeLastChance, so the error subscription made last can resolve the messenger and
 * INbUserInteraction. Several services are wrapped in caching or notification decorators, and
 * their inner implementations are built by the IoC container. Any ErrorOccurredMessage published
 * through the messenger ends up as an alert on the UI thread.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Core;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.Droid.Platform;
using MvvmCross.Droid.Support.V7.AppCompat;
using MvvmCross.Droid.Support.V7.AppCompat.Widget;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Android.Classes;
using MelraVan.ValvaVo.Mobile.Client.Android.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Android.Views;
using MelraVan.ValvaVo.Mobile.Client.Portable;
using MelraVan.ValvaVo.Mobile.Client.Portable.Classes;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;
using Plugin.Battery;
using Plugin.Battery.Abstractions;
using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Plugin.LocalNotifications;
using Plugin.LocalNotifications.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Plugin.Share;
using Plugin.Share.Abstractions;
using Version.Plugin;
using Version.Plugin.Abstractions;
using YandexMetricaPCL;

namespace MelraVan.ValvaVo.Mobile.Client.Android
{
    public class Setup : MvxAndroidSetup
    {
        public Setup(Context applicationContext) : base(applicationContext)
        {
        }

        /// <summary>
        /// Swaps the default monitor for NbAndroidLifeTimeMonitor, so activity lifecycle events
        /// pass through the app's own monitor.
        /// </summary>
        protected override MvxAndroidLifetimeMonitor CreateLifetimeMonitor()
        {
            return new NbAndroidLifeTimeMonitor();
        }

        protected override void InitializeViewLookup()
        {
            // Each entry pairs a view model type with the activity or view class that displays it.
            // A duplicate view model key would throw ArgumentException while the dictionary
            // initializer runs.
            var viewModelViewLookup = new Dictionary<Type, Type>
            {
                {typeof(LoginViewModel), typeof(LoginActivity)},
                {typeof(DriverDashboardViewModel), typeof(DriverDashboardActivity)},
                {typeof(DispatcherDashboardViewModel), typeof(DispatcherDashboardActivity)},
                {typeof(SettingsViewModel), typeof(SettingsView)},
                {typeof(VehiclesViewModel), typeof(VehiclesView)},
                {typeof(VehicleDetailsViewModel), typeof(VehicleDetailsActivity)},
                {typeof(VehicleCardViewModel), typeof(VehicleCardView)},
                {typeof(ChatViewModel), typeof(ChatView)},
                {typeof(MyRouteViewModel), typeof(MyRouteView)},
                {typeof(MainMenuViewModel), typeof(MainMenuView)},
                {typeof(ChatsViewModel), typeof(ChatsView)},
                {typeof(StatisticsViewModel), typeof(StatisticsActivity)},
                {typeof(VehicleReportViewModel), typeof(VehicleReportView)},
                {typeof(VehiclesMenuViewModel), typeof(VehiclesMenuView)}
            };

            var mvxViewsContainer = Mvx.Resolve<IMvxViewsContainer>();
            // Adds all pairs to the container that MvvmCross uses to find a view for a view model.
            mvxViewsContainer.AddAll(viewModelViewLookup);
        }

        /// <summary>
        /// Kept, because the messenger holds subscriptions weakly and would otherwise drop the
        /// error handler.
        /// </summary>
        private static MvxSubscriptionToken _errorOccurredSubscription;

        /// <summary>
        /// Storing the token in the static field keeps the subscription alive. A second call would
        /// replace the earlier token.
        /// </summary>
        private static void SubscribeForErrors()
        {
            _errorOccurredSubscription = Mvx.Resolve<IMvxMessenger>()
                .SubscribeOnMainThread<ErrorOccurredMessage>(OnError);
        }

        /// <summary>
        /// SubscribeOnMainThread delivers this on the main thread, so the alert can touch the UI.
        /// The " (SA1)" suffix is appended to every message shown.
        /// </summary>
        private static void OnError(ErrorOccurredMessage error)
        {
            Mvx.Resolve<INbUserInteraction>().Alert(error.Message + " (SA1)", null);
        }

        protected override IMvxApplication CreateApp()
        {
            return new App();
        }

        protected override void InitializeIoC()
        {
            // Base registrations come first so core services exist. Each factory below runs only
            // on first resolve, not during this method.
            base.InitializeIoC();

            // One shared logger built with a fixed name string.
            Mvx.LazyConstructAndRegisterSingleton<ILog>(() =>
                new Log("Sputnik")
            );
            Mvx.LazyConstructAndRegisterSingleton<InMemoryLog, InMemoryLog>();
            // The Android storage is built by constructor injection and wrapped by
            // CachingKeyValueStorage, so every consumer shares one cached store.
            Mvx.LazyConstructAndRegisterSingleton<IKeyValueStorage>(() =>
                new CachingKeyValueStorage(
                    Mvx.IocConstruct<AndroidKeyValueStorage>()
                )
            );

            Mvx.LazyConstructAndRegisterSingleton<IVersionService, VersionService>();
            Mvx.LazyConstructAndRegisterSingleton<IImeiProvider, AndroidImeiProvider>();
            Mvx.LazyConstructAndRegisterSingleton<IMacProvider, AndroidMacProvider>();
            // Resolving IKeyValueStorage inside this factory works because the factory is lazy: by
            // the time of the first resolve, the storage registration above exists. Device info
            // then shares that same cached storage singleton.
            Mvx.LazyConstructAndRegisterSingleton<IDeviceInfo>(() =>
            {
                var deviceInfo = Mvx.IocConstruct<AndroidDeviceInfo>();
                var storage = Mvx.Resolve<IKeyValueStorage>();

                return new CachingDeviceInfo(deviceInfo, storage);
            });

            Mvx.LazyConstructAndRegisterSingleton<IYandexMetrica, YandexMetricaMock>();
            Mvx.LazyConstructAndRegisterSingleton<INbAndroidMapImageFactory, NbAndroidMapImageFactory>();
            Mvx.LazyConstructAndRegisterSingleton<IConnectivity, ConnectivityImplementation>();
            Mvx.LazyConstructAndRegisterSingleton<IShare, ShareImplementation>();
            Mvx.LazyConstructAndRegisterSingleton<IAdditionalInfoProvider, AndroidAdditionalInfoProvider>();
            Mvx.LazyConstructAndRegisterSingleton<INbUserInteraction, NbAndroidUserInteraction>();
            Mvx.LazyConstructAndRegisterSingleton<IGpsStatus, AndroidGpsStatus>();
            Mvx.LazyConstructAndRegisterSingleton<ITimerFactory, DefaultTimerFactory>();
            Mvx.LazyConstructAndRegisterSingleton<IVersion, VersionImplementation>();
            Mvx.LazyConstructAndRegisterSingleton<IGeolocator, GeolocatorImplementation>();
            Mvx.LazyConstructAndRegisterSingleton<IEmailSender, EmailSender>();
            Mvx.LazyConstructAndRegisterSingleton<IMessageExportService, MessageExportService>();
            // Wraps the plugin implementation together with the app's notification icon resource
            // id.
            Mvx.LazyConstructAndRegisterSingleton<ILocalNotifications>(() =>
                new NbLocalNotifications(
                    Mvx.IocConstruct<LocalNotificationsImplementation>(), 
                    Resource.Drawable.icon_notifications
                    )
            );
            Mvx.LazyConstructAndRegisterSingleton<IFileHelper, FileHelper>();
            Mvx.LazyConstructAndRegisterSingleton<IReportSender, ReportSender>();
            Mvx.LazyConstructAndRegisterSingleton<IPushNotificationInitializer, PushNotificationInitializer>();
            Mvx.LazyConstructAndRegisterSingleton<IBattery, NbBatteryImplementation>();
            Mvx.LazyConstructAndRegisterSingleton<IPermissions, PermissionsImplementation>();
        }

        protected override void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
            // AppCompat target binding factories are registered before the base ones.
            MvxAppCompatSetupHelper.FillTargetFactories(registry);
            base.FillTargetFactories(registry);
        }

        protected override void InitializeLastChance()
        {
            base.InitializeLastChance();

            // Subscribing in the last setup step means the messenger and user interaction services
            // are already registered when OnError resolves them.
            SubscribeForErrors();
        }

        protected override IMvxAndroidViewPresenter CreateViewPresenter()
        {
            // Hands the assemblies holding the Android views to the app's own presenter.
            return new NbAndroidViewPresenter(AndroidViewAssemblies);
        }
    }
}
