/*
 * Configures the MvvmCross IoC container when the application initializes. Each interface the
 * portable client uses is mapped to a concrete class as a lazily built singleton, and then the
 * app-start object is registered. A lazy singleton is created only when it is first resolved, and
 * its constructor dependencies are looked up at that moment. So the order of these registrations
 * among themselves does not matter, as long as they all come before the first resolution. The one
 * instance per interface is shared by every consumer that resolves it, including the base view
 * model, which takes the Wialon endpoint.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MelraVan.ValvaVo.Mobile.Client.Portable.Classes;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable
{
    public class App : MvxApplication
    {
        /// <summary>
        /// None of the interfaces below can be resolved from the container until this method has
        /// run.
        /// </summary>
        public override void Initialize()
        {
            // Lazy registration means no class is instantiated here; a class whose constructor
            // throws only fails when something first asks for its interface.
            Mvx.LazyConstructAndRegisterSingleton<ICarProvider, CarProvider>();
            Mvx.LazyConstructAndRegisterSingleton<ICarsConverter, CarsConverter>();
            Mvx.LazyConstructAndRegisterSingleton<IBillingSettings, BillingSettings>();

            Mvx.LazyConstructAndRegisterSingleton<IViewModelRouter, ViewModelRouter>();
            Mvx.LazyConstructAndRegisterSingleton<IUserCredentials, UserCredentials>();

            Mvx.LazyConstructAndRegisterSingleton<ILocationParser, LocationParser>();

            Mvx.LazyConstructAndRegisterSingleton<ICollectDataPolicy, CollectDataPolicy>();
            
            // These storage classes are registered separately, so the switcher, the in-memory
            // store, the database store and the combined store are four distinct shared instances,
            // not one object behind four interfaces.
            Mvx.LazyConstructAndRegisterSingleton<INbDataStorageSwitcher, NbDataStorageSwitcher>();
            Mvx.LazyConstructAndRegisterSingleton<IInMemoryNbDataStorage, InMemoryNbDataStorage>();
            Mvx.LazyConstructAndRegisterSingleton<INbDataDbStorage, NbDataDbStorage>();
            Mvx.LazyConstructAndRegisterSingleton<INbDataStorage, NbDataStorage>();

            Mvx.LazyConstructAndRegisterSingleton<IChatDbStorage, ChatDbStorage>();
            
            Mvx.LazyConstructAndRegisterSingleton<INbDataSerializer, NbDataSerializer>();

            Mvx.LazyConstructAndRegisterSingleton<INbLoginSerializer, NbLoginSerializer>();

            Mvx.LazyConstructAndRegisterSingleton<ITcpMessageClient, TcpMessageClient>();
            Mvx.LazyConstructAndRegisterSingleton<IWialonClient, WialonClient>();
            Mvx.LazyConstructAndRegisterSingleton<IWialonEndPoint, WialonEndPoint>();

            // The generic container interface is registered once per closed type argument, so
            // consumers must ask for the exact service-client type they need.
            Mvx.LazyConstructAndRegisterSingleton<IServiceClientContainer<MelraVanWebService.OneSServiceClient>, OneSServiceClientContainer>();
            Mvx.LazyConstructAndRegisterSingleton<IServiceClientContainer<ChatService.ChatServiceClient>, ChatServiceClientContainer>();

            Mvx.LazyConstructAndRegisterSingleton<ICarReportProvider, CarReportProvider>();

            Mvx.LazyConstructAndRegisterSingleton<IPushNotificationTokenSender, PushNotificationTokenSender>();

            Mvx.LazyConstructAndRegisterSingleton<ISettingsProvider, SettingsProvider>();
            Mvx.LazyConstructAndRegisterSingleton<ISettingsConverter, SettingsConverter>();

            Mvx.LazyConstructAndRegisterSingleton<IChatProvider, ChatProvider>();
            Mvx.LazyConstructAndRegisterSingleton<IChatConverter, ChatConverter>();

            Mvx.LazyConstructAndRegisterSingleton<IMyRouteConverter, MyRouteConverter>();
            Mvx.LazyConstructAndRegisterSingleton<IVehicleCardConverter, VehicleCardConverter>();
            Mvx.LazyConstructAndRegisterSingleton<ISpeedConverter, SpeedConverter>();
            
            Mvx.LazyConstructAndRegisterSingleton<IHeadingNormalizer, HeadingNormalizer>();

            Mvx.LazyConstructAndRegisterSingleton<INbDataConverter, NbDataConverter>();
            
            Mvx.LazyConstructAndRegisterSingleton<INbLocationWatcher, NbLocationWatcher>();
            
            Mvx.LazyConstructAndRegisterSingleton<IPowerSaveModeSwitcher, PowerSaveModeSwitcher>();

            Mvx.LazyConstructAndRegisterSingleton<IAuthenticator, Authenticator>();

            Mvx.LazyConstructAndRegisterSingleton<IRouteProvider, RouteProvider>();
            Mvx.LazyConstructAndRegisterSingleton<IActualRoute, ActualRoute>();

            Mvx.LazyConstructAndRegisterSingleton<ISettingsSynchronizer, SettingsSynchronizer>();

            Mvx.LazyConstructAndRegisterSingleton<IPushNotificationHandler, PushNotificationHandler>();

            Mvx.LazyConstructAndRegisterSingleton<IDataCollector, DataCollector>();

            Mvx.LazyConstructAndRegisterSingleton<INbCoordinatesConverter, NbCoordinatesConverter>();

            Mvx.LazyConstructAndRegisterSingleton<IDataSender, DataSender>();

            Mvx.LazyConstructAndRegisterSingleton<ITracker, Tracker>();

            Mvx.LazyConstructAndRegisterSingleton<IHomeViewModelResolver, HomeViewModelResolver>();

            Mvx.LazyConstructAndRegisterSingleton<ICarsContainer, CarsContainer>();

            Mvx.LazyConstructAndRegisterSingleton<IHostContainer, HostContainer>();

            Mvx.LazyConstructAndRegisterSingleton<IChatSynchronizer, ChatSynchronizer>();

            Mvx.LazyConstructAndRegisterSingleton<IMigrationManager, MigrationManager>();

            Mvx.LazyConstructAndRegisterSingleton<IVehicleReportHtmlRenderer, VehicleReportHtmlRenderer>();
            Mvx.LazyConstructAndRegisterSingleton<IVehicleReportConverter, VehicleReportConverter>();

            Mvx.LazyConstructAndRegisterSingleton<INbDataBuilderFactory, NbDataBuilderFactory>();
            
            Mvx.LazyConstructAndRegisterSingleton<IDnsResolver, DnsResolver>();

            // IocConstruct builds AppStart immediately and fills its constructor from the
            // container, so this must stay after every registration it depends on.
            RegisterAppStart(Mvx.IocConstruct<AppStart>());
        }
    }
}
