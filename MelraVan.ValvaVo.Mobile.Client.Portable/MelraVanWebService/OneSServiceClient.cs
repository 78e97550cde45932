using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService
{
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class OneSServiceClient : ClientBase<IOneSService>, IOneSService
    {
        private BeginOperationDelegate onBeginIsAuthenticateDelegate;
        private EndOperationDelegate onEndIsAuthenticateDelegate;
        private SendOrPostCallback onIsAuthenticateCompletedDelegate;
        private BeginOperationDelegate onBeginIsAuthenticate2Delegate;
        private EndOperationDelegate onEndIsAuthenticate2Delegate;
        private SendOrPostCallback onIsAuthenticate2CompletedDelegate;
        private BeginOperationDelegate onBeginGetCarsWithStatusDelegate;
        private EndOperationDelegate onEndGetCarsWithStatusDelegate;
        private SendOrPostCallback onGetCarsWithStatusCompletedDelegate;
        private BeginOperationDelegate onBeginGetCarsExtByFilterDelegate;
        private EndOperationDelegate onEndGetCarsExtByFilterDelegate;
        private SendOrPostCallback onGetCarsExtByFilterCompletedDelegate;
        private BeginOperationDelegate onBeginGetCarsWithFullInfoDelegate;
        private EndOperationDelegate onEndGetCarsWithFullInfoDelegate;
        private SendOrPostCallback onGetCarsWithFullInfoCompletedDelegate;
        private BeginOperationDelegate onBeginGetCarByIdDelegate;
        private EndOperationDelegate onEndGetCarByIdDelegate;
        private SendOrPostCallback onGetCarByIdCompletedDelegate;
        private BeginOperationDelegate onBeginGetCarsDelegate;
        private EndOperationDelegate onEndGetCarsDelegate;
        private SendOrPostCallback onGetCarsCompletedDelegate;
        private BeginOperationDelegate onBeginGetCarsByGroupDelegate;
        private EndOperationDelegate onEndGetCarsByGroupDelegate;
        private SendOrPostCallback onGetCarsByGroupCompletedDelegate;
        private BeginOperationDelegate onBeginGetGroupsDelegate;
        private EndOperationDelegate onEndGetGroupsDelegate;
        private SendOrPostCallback onGetGroupsCompletedDelegate;
        private BeginOperationDelegate onBeginGetCarByPinDelegate;
        private EndOperationDelegate onEndGetCarByPinDelegate;
        private SendOrPostCallback onGetCarByPinCompletedDelegate;
        private BeginOperationDelegate onBeginGetSensorsByCarDelegate;
        private EndOperationDelegate onEndGetSensorsByCarDelegate;
        private SendOrPostCallback onGetSensorsByCarCompletedDelegate;
        private BeginOperationDelegate onBeginGetSensorValueDelegate;
        private EndOperationDelegate onEndGetSensorValueDelegate;
        private SendOrPostCallback onGetSensorValueCompletedDelegate;
        private BeginOperationDelegate onBeginGetDetailReportDelegate;
        private EndOperationDelegate onEndGetDetailReportDelegate;
        private SendOrPostCallback onGetDetailReportCompletedDelegate;
        private BeginOperationDelegate onBeginGetFuelReportDelegate;
        private EndOperationDelegate onEndGetFuelReportDelegate;
        private SendOrPostCallback onGetFuelReportCompletedDelegate;
        private BeginOperationDelegate onBeginGetTechReportDelegate;
        private EndOperationDelegate onEndGetTechReportDelegate;
        private SendOrPostCallback onGetTechReportCompletedDelegate;
        private BeginOperationDelegate onBeginGetParkReportDelegate;
        private EndOperationDelegate onEndGetParkReportDelegate;
        private SendOrPostCallback onGetParkReportCompletedDelegate;
        private BeginOperationDelegate onBeginGetRacesReportDelegate;
        private EndOperationDelegate onEndGetRacesReportDelegate;
        private SendOrPostCallback onGetRacesReportCompletedDelegate;
        private BeginOperationDelegate onBeginGetGeozonesReportDelegate;
        private EndOperationDelegate onEndGetGeozonesReportDelegate;
        private SendOrPostCallback onGetGeozonesReportCompletedDelegate;
        private BeginOperationDelegate onBeginGetTOReportDelegate;
        private EndOperationDelegate onEndGetTOReportDelegate;
        private SendOrPostCallback onGetTOReportCompletedDelegate;
        private BeginOperationDelegate onBeginGetSpeedReportDelegate;
        private EndOperationDelegate onEndGetSpeedReportDelegate;
        private SendOrPostCallback onGetSpeedReportCompletedDelegate;
        private BeginOperationDelegate onBeginGetDriveReportDelegate;
        private EndOperationDelegate onEndGetDriveReportDelegate;
        private SendOrPostCallback onGetDriveReportCompletedDelegate;
        private BeginOperationDelegate onBeginGetAddressByLatLonDelegate;
        private EndOperationDelegate onEndGetAddressByLatLonDelegate;
        private SendOrPostCallback onGetAddressByLatLonCompletedDelegate;
        private BeginOperationDelegate onBeginIsDisableChangeSettingsOnDeviceDelegate;
        private EndOperationDelegate onEndIsDisableChangeSettingsOnDeviceDelegate;
        private SendOrPostCallback onIsDisableChangeSettingsOnDeviceCompletedDelegate;
        private BeginOperationDelegate onBeginGetMobileDeviceSettingsDelegate;
        private EndOperationDelegate onEndGetMobileDeviceSettingsDelegate;
        private SendOrPostCallback onGetMobileDeviceSettingsCompletedDelegate;
        private BeginOperationDelegate onBeginSaveMobileDeviceSettingsDelegate;
        private EndOperationDelegate onEndSaveMobileDeviceSettingsDelegate;
        private SendOrPostCallback onSaveMobileDeviceSettingsCompletedDelegate;
        private BeginOperationDelegate onBeginGetSensorTypesDelegate;
        private EndOperationDelegate onEndGetSensorTypesDelegate;
        private SendOrPostCallback onGetSensorTypesCompletedDelegate;
        private BeginOperationDelegate onBeginSaveGcmRegistrationIdDelegate;
        private EndOperationDelegate onEndSaveGcmRegistrationIdDelegate;
        private SendOrPostCallback onSaveGcmRegistrationIdCompletedDelegate;
        private BeginOperationDelegate onBeginGetCustomerDelegate;
        private EndOperationDelegate onEndGetCustomerDelegate;
        private SendOrPostCallback onGetCustomerCompletedDelegate;
        private BeginOperationDelegate onBeginSetTrackerServiceEnabledDelegate;
        private EndOperationDelegate onEndSetTrackerServiceEnabledDelegate;
        private SendOrPostCallback onSetTrackerServiceEnabledCompletedDelegate;
        private BeginOperationDelegate onBeginSetTrackerServiceDisabledDelegate;
        private EndOperationDelegate onEndSetTrackerServiceDisabledDelegate;
        private SendOrPostCallback onSetTrackerServiceDisabledCompletedDelegate;
        private BeginOperationDelegate onBeginGetSubscriptionInfoDelegate;
        private EndOperationDelegate onEndGetSubscriptionInfoDelegate;
        private SendOrPostCallback onGetSubscriptionInfoCompletedDelegate;
        private BeginOperationDelegate onBeginGetMobileDeviceSettings2Delegate;
        private EndOperationDelegate onEndGetMobileDeviceSettings2Delegate;
        private SendOrPostCallback onGetMobileDeviceSettings2CompletedDelegate;
        private BeginOperationDelegate onBeginSaveMobileDeviceSettings2Delegate;
        private EndOperationDelegate onEndSaveMobileDeviceSettings2Delegate;
        private SendOrPostCallback onSaveMobileDeviceSettings2CompletedDelegate;
        private BeginOperationDelegate onBeginGetRoutesDelegate;
        private EndOperationDelegate onEndGetRoutesDelegate;
        private SendOrPostCallback onGetRoutesCompletedDelegate;
        private BeginOperationDelegate onBeginGetRouteByIdDelegate;
        private EndOperationDelegate onEndGetRouteByIdDelegate;
        private SendOrPostCallback onGetRouteByIdCompletedDelegate;
        private BeginOperationDelegate onBeginGetActualRouteDelegate;
        private EndOperationDelegate onEndGetActualRouteDelegate;
        private SendOrPostCallback onGetActualRouteCompletedDelegate;
        private BeginOperationDelegate onBeginDeclineRouteDelegate;
        private EndOperationDelegate onEndDeclineRouteDelegate;
        private SendOrPostCallback onDeclineRouteCompletedDelegate;
        private BeginOperationDelegate onBeginStartRouteDelegate;
        private EndOperationDelegate onEndStartRouteDelegate;
        private SendOrPostCallback onStartRouteCompletedDelegate;
        private BeginOperationDelegate onBeginEndRouteDelegate;
        private EndOperationDelegate onEndEndRouteDelegate;
        private SendOrPostCallback onEndRouteCompletedDelegate;
        private BeginOperationDelegate onBeginGetGeozonesDelegate;
        private EndOperationDelegate onEndGetGeozonesDelegate;
        private SendOrPostCallback onGetGeozonesCompletedDelegate;
        private BeginOperationDelegate onBeginOpenDelegate;
        private EndOperationDelegate onEndOpenDelegate;
        private SendOrPostCallback onOpenCompletedDelegate;
        private BeginOperationDelegate onBeginCloseDelegate;
        private EndOperationDelegate onEndCloseDelegate;
        private SendOrPostCallback onCloseCompletedDelegate;

        public OneSServiceClient() :
            base(GetDefaultBinding(), GetDefaultEndpointAddress())
        {
        }

        public OneSServiceClient(EndpointConfiguration endpointConfiguration) :
            base(GetBindingForEndpoint(endpointConfiguration), GetEndpointAddress(endpointConfiguration))
        {
        }

        public OneSServiceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) :
            base(GetBindingForEndpoint(endpointConfiguration), new EndpointAddress(remoteAddress))
        {
        }

        public OneSServiceClient(EndpointConfiguration endpointConfiguration, EndpointAddress remoteAddress) :
            base(GetBindingForEndpoint(endpointConfiguration), remoteAddress)
        {
        }

        public OneSServiceClient(Binding binding, EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        public CookieContainer CookieContainer
        {
            get
            {
                var manager = InnerChannel.GetProperty<IHttpCookieContainerManager>();
                if (manager != null)
                {
                    return manager.CookieContainer;
                }
                return null;
            }
            set
            {
                var manager = InnerChannel.GetProperty<IHttpCookieContainerManager>();
                if (manager != null)
                {
                    manager.CookieContainer = value;
                }
                else
                {
                    throw new InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpCookieContainerBindingElement.");
                }
            }
        }

        public event EventHandler<IsAuthenticateCompletedEventArgs> IsAuthenticateCompleted;
        public event EventHandler<IsAuthenticate2CompletedEventArgs> IsAuthenticate2Completed;
        public event EventHandler<GetCarsWithStatusCompletedEventArgs> GetCarsWithStatusCompleted;
        public event EventHandler<GetCarsExtByFilterCompletedEventArgs> GetCarsExtByFilterCompleted;
        public event EventHandler<GetCarsWithFullInfoCompletedEventArgs> GetCarsWithFullInfoCompleted;
        public event EventHandler<GetCarByIdCompletedEventArgs> GetCarByIdCompleted;
        public event EventHandler<GetCarsCompletedEventArgs> GetCarsCompleted;
        public event EventHandler<GetCarsByGroupCompletedEventArgs> GetCarsByGroupCompleted;
        public event EventHandler<GetGroupsCompletedEventArgs> GetGroupsCompleted;
        public event EventHandler<GetCarByPinCompletedEventArgs> GetCarByPinCompleted;
        public event EventHandler<GetSensorsByCarCompletedEventArgs> GetSensorsByCarCompleted;
        public event EventHandler<GetSensorValueCompletedEventArgs> GetSensorValueCompleted;
        public event EventHandler<GetDetailReportCompletedEventArgs> GetDetailReportCompleted;
        public event EventHandler<GetFuelReportCompletedEventArgs> GetFuelReportCompleted;
        public event EventHandler<GetTechReportCompletedEventArgs> GetTechReportCompleted;
        public event EventHandler<GetParkReportCompletedEventArgs> GetParkReportCompleted;
        public event EventHandler<GetRacesReportCompletedEventArgs> GetRacesReportCompleted;
        public event EventHandler<GetGeozonesReportCompletedEventArgs> GetGeozonesReportCompleted;
        public event EventHandler<GetTOReportCompletedEventArgs> GetTOReportCompleted;
        public event EventHandler<GetSpeedReportCompletedEventArgs> GetSpeedReportCompleted;
        public event EventHandler<GetDriveReportCompletedEventArgs> GetDriveReportCompleted;
        public event EventHandler<GetAddressByLatLonCompletedEventArgs> GetAddressByLatLonCompleted;
        public event EventHandler<IsDisableChangeSettingsOnDeviceCompletedEventArgs> IsDisableChangeSettingsOnDeviceCompleted;
        public event EventHandler<GetMobileDeviceSettingsCompletedEventArgs> GetMobileDeviceSettingsCompleted;
        public event EventHandler<SaveMobileDeviceSettingsCompletedEventArgs> SaveMobileDeviceSettingsCompleted;
        public event EventHandler<GetSensorTypesCompletedEventArgs> GetSensorTypesCompleted;
        public event EventHandler<SaveGcmRegistrationIdCompletedEventArgs> SaveGcmRegistrationIdCompleted;
        public event EventHandler<GetCustomerCompletedEventArgs> GetCustomerCompleted;
        public event EventHandler<SetTrackerServiceEnabledCompletedEventArgs> SetTrackerServiceEnabledCompleted;
        public event EventHandler<SetTrackerServiceDisabledCompletedEventArgs> SetTrackerServiceDisabledCompleted;
        public event EventHandler<GetSubscriptionInfoCompletedEventArgs> GetSubscriptionInfoCompleted;
        public event EventHandler<GetMobileDeviceSettings2CompletedEventArgs> GetMobileDeviceSettings2Completed;
        public event EventHandler<SaveMobileDeviceSettings2CompletedEventArgs> SaveMobileDeviceSettings2Completed;
        public event EventHandler<GetRoutesCompletedEventArgs> GetRoutesCompleted;
        public event EventHandler<GetRouteByIdCompletedEventArgs> GetRouteByIdCompleted;
        public event EventHandler<GetActualRouteCompletedEventArgs> GetActualRouteCompleted;
        public event EventHandler<DeclineRouteCompletedEventArgs> DeclineRouteCompleted;
        public event EventHandler<StartRouteCompletedEventArgs> StartRouteCompleted;
        public event EventHandler<EndRouteCompletedEventArgs> EndRouteCompleted;
        public event EventHandler<GetGeozonesCompletedEventArgs> GetGeozonesCompleted;
        public event EventHandler<AsyncCompletedEventArgs> OpenCompleted;
        public event EventHandler<AsyncCompletedEventArgs> CloseCompleted;

        #region IsAuthenticate

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginIsAuthenticate(string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginIsAuthenticate(username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        bool IOneSService.EndIsAuthenticate(IAsyncResult result)
        {
            return Channel.EndIsAuthenticate(result);
        }

        private IAsyncResult OnBeginIsAuthenticate(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var username = (string)inValues[0];
            var password = (string)inValues[1];
            return ((IOneSService)this).BeginIsAuthenticate(username, password, callback, asyncState);
        }

        private object[] OnEndIsAuthenticate(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndIsAuthenticate(result);
            return new object[] { retVal };
        }

        private void OnIsAuthenticateCompleted(object state)
        {
            if (IsAuthenticateCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                IsAuthenticateCompleted(this, new IsAuthenticateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void IsAuthenticateAsync(string username, string password)
        {
            IsAuthenticateAsync(username, password, null);
        }

        public void IsAuthenticateAsync(string username, string password, object userState)
        {
            if (onBeginIsAuthenticateDelegate == null)
            {
                onBeginIsAuthenticateDelegate = new BeginOperationDelegate(OnBeginIsAuthenticate);
            }
            if (onEndIsAuthenticateDelegate == null)
            {
                onEndIsAuthenticateDelegate = new EndOperationDelegate(OnEndIsAuthenticate);
            }
            if (onIsAuthenticateCompletedDelegate == null)
            {
                onIsAuthenticateCompletedDelegate = new SendOrPostCallback(OnIsAuthenticateCompleted);
            }
            InvokeAsync(onBeginIsAuthenticateDelegate, new object[] { username, password }, onEndIsAuthenticateDelegate, onIsAuthenticateCompletedDelegate, userState);
        }

        #endregion

        #region IsAuthenticate2

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginIsAuthenticate2(string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginIsAuthenticate2(username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ExAuthResult IOneSService.EndIsAuthenticate2(IAsyncResult result)
        {
            return Channel.EndIsAuthenticate2(result);
        }

        private IAsyncResult OnBeginIsAuthenticate2(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var username = (string)inValues[0];
            var password = (string)inValues[1];
            return ((IOneSService)this).BeginIsAuthenticate2(username, password, callback, asyncState);
        }

        private object[] OnEndIsAuthenticate2(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndIsAuthenticate2(result);
            return new object[] { retVal };
        }

        private void OnIsAuthenticate2Completed(object state)
        {
            if (IsAuthenticate2Completed != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                IsAuthenticate2Completed(this, new IsAuthenticate2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void IsAuthenticate2Async(string username, string password)
        {
            IsAuthenticate2Async(username, password, null);
        }

        public void IsAuthenticate2Async(string username, string password, object userState)
        {
            if (onBeginIsAuthenticate2Delegate == null)
            {
                onBeginIsAuthenticate2Delegate = new BeginOperationDelegate(OnBeginIsAuthenticate2);
            }
            if (onEndIsAuthenticate2Delegate == null)
            {
                onEndIsAuthenticate2Delegate = new EndOperationDelegate(OnEndIsAuthenticate2);
            }
            if (onIsAuthenticate2CompletedDelegate == null)
            {
                onIsAuthenticate2CompletedDelegate = new SendOrPostCallback(OnIsAuthenticate2Completed);
            }
            InvokeAsync(onBeginIsAuthenticate2Delegate, new object[] { username, password }, onEndIsAuthenticate2Delegate, onIsAuthenticate2CompletedDelegate, userState);
        }

        #endregion

        #region GetCarsWithStatus

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetCarsWithStatus(string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetCarsWithStatus(username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ObservableCollection<ExCarExt> IOneSService.EndGetCarsWithStatus(IAsyncResult result)
        {
            return Channel.EndGetCarsWithStatus(result);
        }

        private IAsyncResult OnBeginGetCarsWithStatus(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var username = (string)inValues[0];
            var password = (string)inValues[1];
            return ((IOneSService)this).BeginGetCarsWithStatus(username, password, callback, asyncState);
        }

        private object[] OnEndGetCarsWithStatus(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetCarsWithStatus(result);
            return new object[] { retVal };
        }

        private void OnGetCarsWithStatusCompleted(object state)
        {
            if (GetCarsWithStatusCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetCarsWithStatusCompleted(this, new GetCarsWithStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetCarsWithStatusAsync(string username, string password)
        {
            GetCarsWithStatusAsync(username, password, null);
        }

        public void GetCarsWithStatusAsync(string username, string password, object userState)
        {
            if (onBeginGetCarsWithStatusDelegate == null)
            {
                onBeginGetCarsWithStatusDelegate = new BeginOperationDelegate(OnBeginGetCarsWithStatus);
            }
            if (onEndGetCarsWithStatusDelegate == null)
            {
                onEndGetCarsWithStatusDelegate = new EndOperationDelegate(OnEndGetCarsWithStatus);
            }
            if (onGetCarsWithStatusCompletedDelegate == null)
            {
                onGetCarsWithStatusCompletedDelegate = new SendOrPostCallback(OnGetCarsWithStatusCompleted);
            }
            InvokeAsync(onBeginGetCarsWithStatusDelegate, new object[] { username, password }, onEndGetCarsWithStatusDelegate, onGetCarsWithStatusCompletedDelegate, userState);
        }

        #endregion

        #region GetCarsExtByFilter

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetCarsExtByFilter(string username, string password, string carFilterText, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetCarsExtByFilter(username, password, carFilterText, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ObservableCollection<ExCarExt> IOneSService.EndGetCarsExtByFilter(IAsyncResult result)
        {
            return Channel.EndGetCarsExtByFilter(result);
        }

        private IAsyncResult OnBeginGetCarsExtByFilter(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var username = (string)inValues[0];
            var password = (string)inValues[1];
            var carFilterText = (string)inValues[2];
            return ((IOneSService)this).BeginGetCarsExtByFilter(username, password, carFilterText, callback, asyncState);
        }

        private object[] OnEndGetCarsExtByFilter(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetCarsExtByFilter(result);
            return new object[] { retVal };
        }

        private void OnGetCarsExtByFilterCompleted(object state)
        {
            if (GetCarsExtByFilterCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetCarsExtByFilterCompleted(this, new GetCarsExtByFilterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetCarsExtByFilterAsync(string username, string password, string carFilterText)
        {
            GetCarsExtByFilterAsync(username, password, carFilterText, null);
        }

        public void GetCarsExtByFilterAsync(string username, string password, string carFilterText, object userState)
        {
            if (onBeginGetCarsExtByFilterDelegate == null)
            {
                onBeginGetCarsExtByFilterDelegate = new BeginOperationDelegate(OnBeginGetCarsExtByFilter);
            }
            if (onEndGetCarsExtByFilterDelegate == null)
            {
                onEndGetCarsExtByFilterDelegate = new EndOperationDelegate(OnEndGetCarsExtByFilter);
            }
            if (onGetCarsExtByFilterCompletedDelegate == null)
            {
                onGetCarsExtByFilterCompletedDelegate = new SendOrPostCallback(OnGetCarsExtByFilterCompleted);
            }
            InvokeAsync(onBeginGetCarsExtByFilterDelegate, new object[] { username, password, carFilterText }, onEndGetCarsExtByFilterDelegate, onGetCarsExtByFilterCompletedDelegate, userState);
        }

        #endregion

        #region GetCarsWithFullInfo

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetCarsWithFullInfo(string username, string password, string carFilterText, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetCarsWithFullInfo(username, password, carFilterText, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ObservableCollection<ExCarExt> IOneSService.EndGetCarsWithFullInfo(IAsyncResult result)
        {
            return Channel.EndGetCarsWithFullInfo(result);
        }

        private IAsyncResult OnBeginGetCarsWithFullInfo(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var username = (string)inValues[0];
            var password = (string)inValues[1];
            var carFilterText = (string)inValues[2];
            return ((IOneSService)this).BeginGetCarsWithFullInfo(username, password, carFilterText, callback, asyncState);
        }

        private object[] OnEndGetCarsWithFullInfo(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetCarsWithFullInfo(result);
            return new object[] { retVal };
        }

        private void OnGetCarsWithFullInfoCompleted(object state)
        {
            if (GetCarsWithFullInfoCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetCarsWithFullInfoCompleted(this, new GetCarsWithFullInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetCarsWithFullInfoAsync(string username, string password, string carFilterText)
        {
            GetCarsWithFullInfoAsync(username, password, carFilterText, null);
        }

        public void GetCarsWithFullInfoAsync(string username, string password, string carFilterText, object userState)
        {
            if (onBeginGetCarsWithFullInfoDelegate == null)
            {
                onBeginGetCarsWithFullInfoDelegate = new BeginOperationDelegate(OnBeginGetCarsWithFullInfo);
            }
            if (onEndGetCarsWithFullInfoDelegate == null)
            {
                onEndGetCarsWithFullInfoDelegate = new EndOperationDelegate(OnEndGetCarsWithFullInfo);
            }
            if (onGetCarsWithFullInfoCompletedDelegate == null)
            {
                onGetCarsWithFullInfoCompletedDelegate = new SendOrPostCallback(OnGetCarsWithFullInfoCompleted);
            }
            InvokeAsync(onBeginGetCarsWithFullInfoDelegate, new object[] { username, password, carFilterText }, onEndGetCarsWithFullInfoDelegate, onGetCarsWithFullInfoCompletedDelegate, userState);
        }

        #endregion

        #region GetCarById

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetCarById(string username, string password, Guid carId, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetCarById(username, password, carId, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ExCarExt IOneSService.EndGetCarById(IAsyncResult result)
        {
            return Channel.EndGetCarById(result);
        }

        private IAsyncResult OnBeginGetCarById(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var username = (string)inValues[0];
            var password = (string)inValues[1];
            var carId = (Guid)inValues[2];
            return ((IOneSService)this).BeginGetCarById(username, password, carId, callback, asyncState);
        }

        private object[] OnEndGetCarById(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetCarById(result);
            return new object[] { retVal };
        }

        private void OnGetCarByIdCompleted(object state)
        {
            if (GetCarByIdCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetCarByIdCompleted(this, new GetCarByIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetCarByIdAsync(string username, string password, Guid carId)
        {
            GetCarByIdAsync(username, password, carId, null);
        }

        public void GetCarByIdAsync(string username, string password, Guid carId, object userState)
        {
            if (onBeginGetCarByIdDelegate == null)
            {
                onBeginGetCarByIdDelegate = new BeginOperationDelegate(OnBeginGetCarById);
            }
            if (onEndGetCarByIdDelegate == null)
            {
                onEndGetCarByIdDelegate = new EndOperationDelegate(OnEndGetCarById);
            }
            if (onGetCarByIdCompletedDelegate == null)
            {
                onGetCarByIdCompletedDelegate = new SendOrPostCallback(OnGetCarByIdCompleted);
            }
            InvokeAsync(onBeginGetCarByIdDelegate, new object[] { username, password, carId }, onEndGetCarByIdDelegate, onGetCarByIdCompletedDelegate, userState);
        }

        #endregion

        #region GetCars

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetCars(string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetCars(username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ObservableCollection<ExCar> IOneSService.EndGetCars(IAsyncResult result)
        {
            return Channel.EndGetCars(result);
        }

        private IAsyncResult OnBeginGetCars(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var username = (string)inValues[0];
            var password = (string)inValues[1];
            return ((IOneSService)this).BeginGetCars(username, password, callback, asyncState);
        }

        private object[] OnEndGetCars(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetCars(result);
            return new object[] { retVal };
        }

        private void OnGetCarsCompleted(object state)
        {
            if (GetCarsCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetCarsCompleted(this, new GetCarsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetCarsAsync(string username, string password)
        {
            GetCarsAsync(username, password, null);
        }

        public void GetCarsAsync(string username, string password, object userState)
        {
            if (onBeginGetCarsDelegate == null)
            {
                onBeginGetCarsDelegate = new BeginOperationDelegate(OnBeginGetCars);
            }
            if (onEndGetCarsDelegate == null)
            {
                onEndGetCarsDelegate = new EndOperationDelegate(OnEndGetCars);
            }
            if (onGetCarsCompletedDelegate == null)
            {
                onGetCarsCompletedDelegate = new SendOrPostCallback(OnGetCarsCompleted);
            }
            InvokeAsync(onBeginGetCarsDelegate, new object[] { username, password }, onEndGetCarsDelegate, onGetCarsCompletedDelegate, userState);
        }

        #endregion

        #region GetCarsByGroup

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetCarsByGroup(Guid groupId, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetCarsByGroup(groupId, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ObservableCollection<ExCar> IOneSService.EndGetCarsByGroup(IAsyncResult result)
        {
            return Channel.EndGetCarsByGroup(result);
        }

        private IAsyncResult OnBeginGetCarsByGroup(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var groupId = (Guid)inValues[0];
            var username = (string)inValues[1];
            var password = (string)inValues[2];
            return ((IOneSService)this).BeginGetCarsByGroup(groupId, username, password, callback, asyncState);
        }

        private object[] OnEndGetCarsByGroup(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetCarsByGroup(result);
            return new object[] { retVal };
        }

        private void OnGetCarsByGroupCompleted(object state)
        {
            if (GetCarsByGroupCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetCarsByGroupCompleted(this, new GetCarsByGroupCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetCarsByGroupAsync(Guid groupId, string username, string password)
        {
            GetCarsByGroupAsync(groupId, username, password, null);
        }

        public void GetCarsByGroupAsync(Guid groupId, string username, string password, object userState)
        {
            if (onBeginGetCarsByGroupDelegate == null)
            {
                onBeginGetCarsByGroupDelegate = new BeginOperationDelegate(OnBeginGetCarsByGroup);
            }
            if (onEndGetCarsByGroupDelegate == null)
            {
                onEndGetCarsByGroupDelegate = new EndOperationDelegate(OnEndGetCarsByGroup);
            }
            if (onGetCarsByGroupCompletedDelegate == null)
            {
                onGetCarsByGroupCompletedDelegate = new SendOrPostCallback(OnGetCarsByGroupCompleted);
            }
            InvokeAsync(onBeginGetCarsByGroupDelegate, new object[] { groupId, username, password }, onEndGetCarsByGroupDelegate, onGetCarsByGroupCompletedDelegate, userState);
        }

        #endregion

        #region GetGroups

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetGroups(string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetGroups(username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ObservableCollection<ExGroup> IOneSService.EndGetGroups(IAsyncResult result)
        {
            return Channel.EndGetGroups(result);
        }

        private IAsyncResult OnBeginGetGroups(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var username = (string)inValues[0];
            var password = (string)inValues[1];
            return ((IOneSService)this).BeginGetGroups(username, password, callback, asyncState);
        }

        private object[] OnEndGetGroups(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetGroups(result);
            return new object[] { retVal };
        }

        private void OnGetGroupsCompleted(object state)
        {
            if (GetGroupsCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetGroupsCompleted(this, new GetGroupsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetGroupsAsync(string username, string password)
        {
            GetGroupsAsync(username, password, null);
        }

        public void GetGroupsAsync(string username, string password, object userState)
        {
            if (onBeginGetGroupsDelegate == null)
            {
                onBeginGetGroupsDelegate = new BeginOperationDelegate(OnBeginGetGroups);
            }
            if (onEndGetGroupsDelegate == null)
            {
                onEndGetGroupsDelegate = new EndOperationDelegate(OnEndGetGroups);
            }
            if (onGetGroupsCompletedDelegate == null)
            {
                onGetGroupsCompletedDelegate = new SendOrPostCallback(OnGetGroupsCompleted);
            }
            InvokeAsync(onBeginGetGroupsDelegate, new object[] { username, password }, onEndGetGroupsDelegate, onGetGroupsCompletedDelegate, userState);
        }

        #endregion

        #region GetCarByPin

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetCarByPin(string pin, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetCarByPin(pin, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ExCar IOneSService.EndGetCarByPin(IAsyncResult result)
        {
            return Channel.EndGetCarByPin(result);
        }

        private IAsyncResult OnBeginGetCarByPin(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var pin = (string)inValues[0];
            var username = (string)inValues[1];
            var password = (string)inValues[2];
            return ((IOneSService)this).BeginGetCarByPin(pin, username, password, callback, asyncState);
        }

        private object[] OnEndGetCarByPin(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetCarByPin(result);
            return new object[] { retVal };
        }

        private void OnGetCarByPinCompleted(object state)
        {
            if (GetCarByPinCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetCarByPinCompleted(this, new GetCarByPinCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetCarByPinAsync(string pin, string username, string password)
        {
            GetCarByPinAsync(pin, username, password, null);
        }

        public void GetCarByPinAsync(string pin, string username, string password, object userState)
        {
            if (onBeginGetCarByPinDelegate == null)
            {
                onBeginGetCarByPinDelegate = new BeginOperationDelegate(OnBeginGetCarByPin);
            }
            if (onEndGetCarByPinDelegate == null)
            {
                onEndGetCarByPinDelegate = new EndOperationDelegate(OnEndGetCarByPin);
            }
            if (onGetCarByPinCompletedDelegate == null)
            {
                onGetCarByPinCompletedDelegate = new SendOrPostCallback(OnGetCarByPinCompleted);
            }
            InvokeAsync(onBeginGetCarByPinDelegate, new object[] { pin, username, password }, onEndGetCarByPinDelegate, onGetCarByPinCompletedDelegate, userState);
        }

        #endregion

        #region GetSensorsByCar

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetSensorsByCar(string pin, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetSensorsByCar(pin, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ObservableCollection<ExSensor> IOneSService.EndGetSensorsByCar(IAsyncResult result)
        {
            return Channel.EndGetSensorsByCar(result);
        }

        private IAsyncResult OnBeginGetSensorsByCar(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var pin = (string)inValues[0];
            var username = (string)inValues[1];
            var password = (string)inValues[2];
            return ((IOneSService)this).BeginGetSensorsByCar(pin, username, password, callback, asyncState);
        }

        private object[] OnEndGetSensorsByCar(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetSensorsByCar(result);
            return new object[] { retVal };
        }

        private void OnGetSensorsByCarCompleted(object state)
        {
            if (GetSensorsByCarCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetSensorsByCarCompleted(this, new GetSensorsByCarCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetSensorsByCarAsync(string pin, string username, string password)
        {
            GetSensorsByCarAsync(pin, username, password, null);
        }

        public void GetSensorsByCarAsync(string pin, string username, string password, object userState)
        {
            if (onBeginGetSensorsByCarDelegate == null)
            {
                onBeginGetSensorsByCarDelegate = new BeginOperationDelegate(OnBeginGetSensorsByCar);
            }
            if (onEndGetSensorsByCarDelegate == null)
            {
                onEndGetSensorsByCarDelegate = new EndOperationDelegate(OnEndGetSensorsByCar);
            }
            if (onGetSensorsByCarCompletedDelegate == null)
            {
                onGetSensorsByCarCompletedDelegate = new SendOrPostCallback(OnGetSensorsByCarCompleted);
            }
            InvokeAsync(onBeginGetSensorsByCarDelegate, new object[] { pin, username, password }, onEndGetSensorsByCarDelegate, onGetSensorsByCarCompletedDelegate, userState);
        }

        #endregion

        #region GetSensorValue

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetSensorValue(Guid sensorId, string pin, DateTime dateFrom, DateTime dateTo, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetSensorValue(sensorId, pin, dateFrom, dateTo, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ObservableCollection<ExSensorData> IOneSService.EndGetSensorValue(IAsyncResult result)
        {
            return Channel.EndGetSensorValue(result);
        }

        private IAsyncResult OnBeginGetSensorValue(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var sensorId = (Guid)inValues[0];
            var pin = (string)inValues[1];
            var dateFrom = (DateTime)inValues[2];
            var dateTo = (DateTime)inValues[3];
            var username = (string)inValues[4];
            var password = (string)inValues[5];
            return ((IOneSService)this).BeginGetSensorValue(sensorId, pin, dateFrom, dateTo, username, password, callback, asyncState);
        }

        private object[] OnEndGetSensorValue(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetSensorValue(result);
            return new object[] { retVal };
        }

        private void OnGetSensorValueCompleted(object state)
        {
            if (GetSensorValueCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetSensorValueCompleted(this, new GetSensorValueCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetSensorValueAsync(Guid sensorId, string pin, DateTime dateFrom, DateTime dateTo, string username, string password)
        {
            GetSensorValueAsync(sensorId, pin, dateFrom, dateTo, username, password, null);
        }

        public void GetSensorValueAsync(Guid sensorId, string pin, DateTime dateFrom, DateTime dateTo, string username, string password, object userState)
        {
            if (onBeginGetSensorValueDelegate == null)
            {
                onBeginGetSensorValueDelegate = new BeginOperationDelegate(OnBeginGetSensorValue);
            }
            if (onEndGetSensorValueDelegate == null)
            {
                onEndGetSensorValueDelegate = new EndOperationDelegate(OnEndGetSensorValue);
            }
            if (onGetSensorValueCompletedDelegate == null)
            {
                onGetSensorValueCompletedDelegate = new SendOrPostCallback(OnGetSensorValueCompleted);
            }
            InvokeAsync(onBeginGetSensorValueDelegate, new object[] { sensorId, pin, dateFrom, dateTo, username, password }, onEndGetSensorValueDelegate, onGetSensorValueCompletedDelegate, userState);
        }

        #endregion

        #region GetDetailReport

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetDetailReport(string pin, DateTime dateFrom, DateTime dateTo, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetDetailReport(pin, dateFrom, dateTo, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        DetailReport IOneSService.EndGetDetailReport(IAsyncResult result)
        {
            return Channel.EndGetDetailReport(result);
        }

        private IAsyncResult OnBeginGetDetailReport(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var pin = (string)inValues[0];
            var dateFrom = (DateTime)inValues[1];
            var dateTo = (DateTime)inValues[2];
            var username = (string)inValues[3];
            var password = (string)inValues[4];
            return ((IOneSService)this).BeginGetDetailReport(pin, dateFrom, dateTo, username, password, callback, asyncState);
        }

        private object[] OnEndGetDetailReport(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetDetailReport(result);
            return new object[] { retVal };
        }

        private void OnGetDetailReportCompleted(object state)
        {
            if (GetDetailReportCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetDetailReportCompleted(this, new GetDetailReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetDetailReportAsync(string pin, DateTime dateFrom, DateTime dateTo, string username, string password)
        {
            GetDetailReportAsync(pin, dateFrom, dateTo, username, password, null);
        }

        public void GetDetailReportAsync(string pin, DateTime dateFrom, DateTime dateTo, string username, string password, object userState)
        {
            if (onBeginGetDetailReportDelegate == null)
            {
                onBeginGetDetailReportDelegate = new BeginOperationDelegate(OnBeginGetDetailReport);
            }
            if (onEndGetDetailReportDelegate == null)
            {
                onEndGetDetailReportDelegate = new EndOperationDelegate(OnEndGetDetailReport);
            }
            if (onGetDetailReportCompletedDelegate == null)
            {
                onGetDetailReportCompletedDelegate = new SendOrPostCallback(OnGetDetailReportCompleted);
            }
            InvokeAsync(onBeginGetDetailReportDelegate, new object[] { pin, dateFrom, dateTo, username, password }, onEndGetDetailReportDelegate, onGetDetailReportCompletedDelegate, userState);
        }

        #endregion

        #region GetFuelReport

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetFuelReport(string pin, DateTime dateFrom, DateTime dateTo, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetFuelReport(pin, dateFrom, dateTo, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        FuelReport IOneSService.EndGetFuelReport(IAsyncResult result)
        {
            return Channel.EndGetFuelReport(result);
        }

        private IAsyncResult OnBeginGetFuelReport(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var pin = (string)inValues[0];
            var dateFrom = (DateTime)inValues[1];
            var dateTo = (DateTime)inValues[2];
            var username = (string)inValues[3];
            var password = (string)inValues[4];
            return ((IOneSService)this).BeginGetFuelReport(pin, dateFrom, dateTo, username, password, callback, asyncState);
        }

        private object[] OnEndGetFuelReport(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetFuelReport(result);
            return new object[] { retVal };
        }

        private void OnGetFuelReportCompleted(object state)
        {
            if (GetFuelReportCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetFuelReportCompleted(this, new GetFuelReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetFuelReportAsync(string pin, DateTime dateFrom, DateTime dateTo, string username, string password)
        {
            GetFuelReportAsync(pin, dateFrom, dateTo, username, password, null);
        }

        public void GetFuelReportAsync(string pin, DateTime dateFrom, DateTime dateTo, string username, string password, object userState)
        {
            if (onBeginGetFuelReportDelegate == null)
            {
                onBeginGetFuelReportDelegate = new BeginOperationDelegate(OnBeginGetFuelReport);
            }
            if (onEndGetFuelReportDelegate == null)
            {
                onEndGetFuelReportDelegate = new EndOperationDelegate(OnEndGetFuelReport);
            }
            if (onGetFuelReportCompletedDelegate == null)
            {
                onGetFuelReportCompletedDelegate = new SendOrPostCallback(OnGetFuelReportCompleted);
            }
            InvokeAsync(onBeginGetFuelReportDelegate, new object[] { pin, dateFrom, dateTo, username, password }, onEndGetFuelReportDelegate, onGetFuelReportCompletedDelegate, userState);
        }

        #endregion

        #region GetTechReport

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetTechReport(string pin, DateTime dateFrom, DateTime dateTo, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetTechReport(pin, dateFrom, dateTo, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        TechReport IOneSService.EndGetTechReport(IAsyncResult result)
        {
            return Channel.EndGetTechReport(result);
        }

        private IAsyncResult OnBeginGetTechReport(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var pin = (string)inValues[0];
            var dateFrom = (DateTime)inValues[1];
            var dateTo = (DateTime)inValues[2];
            var username = (string)inValues[3];
            var password = (string)inValues[4];
            return ((IOneSService)this).BeginGetTechReport(pin, dateFrom, dateTo, username, password, callback, asyncState);
        }

        private object[] OnEndGetTechReport(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetTechReport(result);
            return new object[] { retVal };
        }

        private void OnGetTechReportCompleted(object state)
        {
            if (GetTechReportCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetTechReportCompleted(this, new GetTechReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetTechReportAsync(string pin, DateTime dateFrom, DateTime dateTo, string username, string password)
        {
            GetTechReportAsync(pin, dateFrom, dateTo, username, password, null);
        }

        public void GetTechReportAsync(string pin, DateTime dateFrom, DateTime dateTo, string username, string password, object userState)
        {
            if (onBeginGetTechReportDelegate == null)
            {
                onBeginGetTechReportDelegate = new BeginOperationDelegate(OnBeginGetTechReport);
            }
            if (onEndGetTechReportDelegate == null)
            {
                onEndGetTechReportDelegate = new EndOperationDelegate(OnEndGetTechReport);
            }
            if (onGetTechReportCompletedDelegate == null)
            {
                onGetTechReportCompletedDelegate = new SendOrPostCallback(OnGetTechReportCompleted);
            }
            InvokeAsync(onBeginGetTechReportDelegate, new object[] { pin, dateFrom, dateTo, username, password }, onEndGetTechReportDelegate, onGetTechReportCompletedDelegate, userState);
        }

        #endregion

        #region GetParkReport

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetParkReport(Guid groupId, DateTime dateFrom, DateTime dateTo, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetParkReport(groupId, dateFrom, dateTo, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ParkReport IOneSService.EndGetParkReport(IAsyncResult result)
        {
            return Channel.EndGetParkReport(result);
        }

        private IAsyncResult OnBeginGetParkReport(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var groupId = (Guid)inValues[0];
            var dateFrom = (DateTime)inValues[1];
            var dateTo = (DateTime)inValues[2];
            var username = (string)inValues[3];
            var password = (string)inValues[4];
            return ((IOneSService)this).BeginGetParkReport(groupId, dateFrom, dateTo, username, password, callback, asyncState);
        }

        private object[] OnEndGetParkReport(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetParkReport(result);
            return new object[] { retVal };
        }

        private void OnGetParkReportCompleted(object state)
        {
            if (GetParkReportCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetParkReportCompleted(this, new GetParkReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetParkReportAsync(Guid groupId, DateTime dateFrom, DateTime dateTo, string username, string password)
        {
            GetParkReportAsync(groupId, dateFrom, dateTo, username, password, null);
        }

        public void GetParkReportAsync(Guid groupId, DateTime dateFrom, DateTime dateTo, string username, string password, object userState)
        {
            if (onBeginGetParkReportDelegate == null)
            {
                onBeginGetParkReportDelegate = new BeginOperationDelegate(OnBeginGetParkReport);
            }
            if (onEndGetParkReportDelegate == null)
            {
                onEndGetParkReportDelegate = new EndOperationDelegate(OnEndGetParkReport);
            }
            if (onGetParkReportCompletedDelegate == null)
            {
                onGetParkReportCompletedDelegate = new SendOrPostCallback(OnGetParkReportCompleted);
            }
            InvokeAsync(onBeginGetParkReportDelegate, new object[] { groupId, dateFrom, dateTo, username, password }, onEndGetParkReportDelegate, onGetParkReportCompletedDelegate, userState);
        }

        #endregion

        #region GetRacesReport

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetRacesReport(Guid? groupId, Guid? carId, DateTime dateFrom, DateTime dateTo, Guid geozone1, Guid geozone2, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetRacesReport(groupId, carId, dateFrom, dateTo, geozone1, geozone2, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        RacesReport IOneSService.EndGetRacesReport(IAsyncResult result)
        {
            return Channel.EndGetRacesReport(result);
        }

        private IAsyncResult OnBeginGetRacesReport(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var groupId = (Guid?)inValues[0];
            var carId = (Guid?)inValues[1];
            var dateFrom = (DateTime)inValues[2];
            var dateTo = (DateTime)inValues[3];
            var geozone1 = (Guid)inValues[4];
            var geozone2 = (Guid)inValues[5];
            var username = (string)inValues[6];
            var password = (string)inValues[7];
            return ((IOneSService)this).BeginGetRacesReport(groupId, carId, dateFrom, dateTo, geozone1, geozone2, username, password, callback, asyncState);
        }

        private object[] OnEndGetRacesReport(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetRacesReport(result);
            return new object[] { retVal };
        }

        private void OnGetRacesReportCompleted(object state)
        {
            if (GetRacesReportCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetRacesReportCompleted(this, new GetRacesReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetRacesReportAsync(Guid? groupId, Guid? carId, DateTime dateFrom, DateTime dateTo, Guid geozone1, Guid geozone2, string username, string password)
        {
            GetRacesReportAsync(groupId, carId, dateFrom, dateTo, geozone1, geozone2, username, password, null);
        }

        public void GetRacesReportAsync(Guid? groupId, Guid? carId, DateTime dateFrom, DateTime dateTo, Guid geozone1, Guid geozone2, string username, string password, object userState)
        {
            if (onBeginGetRacesReportDelegate == null)
            {
                onBeginGetRacesReportDelegate = new BeginOperationDelegate(OnBeginGetRacesReport);
            }
            if (onEndGetRacesReportDelegate == null)
            {
                onEndGetRacesReportDelegate = new EndOperationDelegate(OnEndGetRacesReport);
            }
            if (onGetRacesReportCompletedDelegate == null)
            {
                onGetRacesReportCompletedDelegate = new SendOrPostCallback(OnGetRacesReportCompleted);
            }
            InvokeAsync(onBeginGetRacesReportDelegate, new object[] { groupId, carId, dateFrom, dateTo, geozone1, geozone2, username, password }, onEndGetRacesReportDelegate, onGetRacesReportCompletedDelegate, userState);
        }

        #endregion

        #region GetGeozonesReport

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetGeozonesReport(Guid? groupId, Guid? carId, DateTime dateFrom, DateTime dateTo, Guid geozone, bool allGeozones, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetGeozonesReport(groupId, carId, dateFrom, dateTo, geozone, allGeozones, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GeozonesReport IOneSService.EndGetGeozonesReport(IAsyncResult result)
        {
            return Channel.EndGetGeozonesReport(result);
        }

        private IAsyncResult OnBeginGetGeozonesReport(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var groupId = (Guid?)inValues[0];
            var carId = (Guid?)inValues[1];
            var dateFrom = (DateTime)inValues[2];
            var dateTo = (DateTime)inValues[3];
            var geozone = (Guid)inValues[4];
            var allGeozones = (bool)inValues[5];
            var username = (string)inValues[6];
            var password = (string)inValues[7];
            return ((IOneSService)this).BeginGetGeozonesReport(groupId, carId, dateFrom, dateTo, geozone, allGeozones, username, password, callback, asyncState);
        }

        private object[] OnEndGetGeozonesReport(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetGeozonesReport(result);
            return new object[] { retVal };
        }

        private void OnGetGeozonesReportCompleted(object state)
        {
            if (GetGeozonesReportCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetGeozonesReportCompleted(this, new GetGeozonesReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetGeozonesReportAsync(Guid? groupId, Guid? carId, DateTime dateFrom, DateTime dateTo, Guid geozone, bool allGeozones, string username, string password)
        {
            GetGeozonesReportAsync(groupId, carId, dateFrom, dateTo, geozone, allGeozones, username, password, null);
        }

        public void GetGeozonesReportAsync(Guid? groupId, Guid? carId, DateTime dateFrom, DateTime dateTo, Guid geozone, bool allGeozones, string username, string password, object userState)
        {
            if (onBeginGetGeozonesReportDelegate == null)
            {
                onBeginGetGeozonesReportDelegate = new BeginOperationDelegate(OnBeginGetGeozonesReport);
            }
            if (onEndGetGeozonesReportDelegate == null)
            {
                onEndGetGeozonesReportDelegate = new EndOperationDelegate(OnEndGetGeozonesReport);
            }
            if (onGetGeozonesReportCompletedDelegate == null)
            {
                onGetGeozonesReportCompletedDelegate = new SendOrPostCallback(OnGetGeozonesReportCompleted);
            }
            InvokeAsync(onBeginGetGeozonesReportDelegate, new object[] { groupId, carId, dateFrom, dateTo, geozone, allGeozones, username, password }, onEndGetGeozonesReportDelegate, onGetGeozonesReportCompletedDelegate, userState);
        }

        #endregion

        #region GetTOReport

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetTOReport(Guid? groupId, Guid? carId, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetTOReport(groupId, carId, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        TOReport IOneSService.EndGetTOReport(IAsyncResult result)
        {
            return Channel.EndGetTOReport(result);
        }

        private IAsyncResult OnBeginGetTOReport(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var groupId = (Guid?)inValues[0];
            var carId = (Guid?)inValues[1];
            var username = (string)inValues[2];
            var password = (string)inValues[3];
            return ((IOneSService)this).BeginGetTOReport(groupId, carId, username, password, callback, asyncState);
        }

        private object[] OnEndGetTOReport(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetTOReport(result);
            return new object[] { retVal };
        }

        private void OnGetTOReportCompleted(object state)
        {
            if (GetTOReportCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetTOReportCompleted(this, new GetTOReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetTOReportAsync(Guid? groupId, Guid? carId, string username, string password)
        {
            GetTOReportAsync(groupId, carId, username, password, null);
        }

        public void GetTOReportAsync(Guid? groupId, Guid? carId, string username, string password, object userState)
        {
            if (onBeginGetTOReportDelegate == null)
            {
                onBeginGetTOReportDelegate = new BeginOperationDelegate(OnBeginGetTOReport);
            }
            if (onEndGetTOReportDelegate == null)
            {
                onEndGetTOReportDelegate = new EndOperationDelegate(OnEndGetTOReport);
            }
            if (onGetTOReportCompletedDelegate == null)
            {
                onGetTOReportCompletedDelegate = new SendOrPostCallback(OnGetTOReportCompleted);
            }
            InvokeAsync(onBeginGetTOReportDelegate, new object[] { groupId, carId, username, password }, onEndGetTOReportDelegate, onGetTOReportCompletedDelegate, userState);
        }

        #endregion

        #region GetSpeedReport

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetSpeedReport(Guid? groupId, Guid? carId, DateTime dateFrom, DateTime dateTo, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetSpeedReport(groupId, carId, dateFrom, dateTo, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SpeedReport IOneSService.EndGetSpeedReport(IAsyncResult result)
        {
            return Channel.EndGetSpeedReport(result);
        }

        private IAsyncResult OnBeginGetSpeedReport(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var groupId = (Guid?)inValues[0];
            var carId = (Guid?)inValues[1];
            var dateFrom = (DateTime)inValues[2];
            var dateTo = (DateTime)inValues[3];
            var username = (string)inValues[4];
            var password = (string)inValues[5];
            return ((IOneSService)this).BeginGetSpeedReport(groupId, carId, dateFrom, dateTo, username, password, callback, asyncState);
        }

        private object[] OnEndGetSpeedReport(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetSpeedReport(result);
            return new object[] { retVal };
        }

        private void OnGetSpeedReportCompleted(object state)
        {
            if (GetSpeedReportCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetSpeedReportCompleted(this, new GetSpeedReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetSpeedReportAsync(Guid? groupId, Guid? carId, DateTime dateFrom, DateTime dateTo, string username, string password)
        {
            GetSpeedReportAsync(groupId, carId, dateFrom, dateTo, username, password, null);
        }

        public void GetSpeedReportAsync(Guid? groupId, Guid? carId, DateTime dateFrom, DateTime dateTo, string username, string password, object userState)
        {
            if (onBeginGetSpeedReportDelegate == null)
            {
                onBeginGetSpeedReportDelegate = new BeginOperationDelegate(OnBeginGetSpeedReport);
            }
            if (onEndGetSpeedReportDelegate == null)
            {
                onEndGetSpeedReportDelegate = new EndOperationDelegate(OnEndGetSpeedReport);
            }
            if (onGetSpeedReportCompletedDelegate == null)
            {
                onGetSpeedReportCompletedDelegate = new SendOrPostCallback(OnGetSpeedReportCompleted);
            }
            InvokeAsync(onBeginGetSpeedReportDelegate, new object[] { groupId, carId, dateFrom, dateTo, username, password }, onEndGetSpeedReportDelegate, onGetSpeedReportCompletedDelegate, userState);
        }

        #endregion

        #region GetDriveReport

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetDriveReport(Guid? groupId, Guid? carId, DateTime dateFrom, DateTime dateTo, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetDriveReport(groupId, carId, dateFrom, dateTo, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        DriveReport IOneSService.EndGetDriveReport(IAsyncResult result)
        {
            return Channel.EndGetDriveReport(result);
        }

        private IAsyncResult OnBeginGetDriveReport(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var groupId = (Guid?)inValues[0];
            var carId = (Guid?)inValues[1];
            var dateFrom = (DateTime)inValues[2];
            var dateTo = (DateTime)inValues[3];
            var username = (string)inValues[4];
            var password = (string)inValues[5];
            return ((IOneSService)this).BeginGetDriveReport(groupId, carId, dateFrom, dateTo, username, password, callback, asyncState);
        }

        private object[] OnEndGetDriveReport(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetDriveReport(result);
            return new object[] { retVal };
        }

        private void OnGetDriveReportCompleted(object state)
        {
            if (GetDriveReportCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetDriveReportCompleted(this, new GetDriveReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetDriveReportAsync(Guid? groupId, Guid? carId, DateTime dateFrom, DateTime dateTo, string username, string password)
        {
            GetDriveReportAsync(groupId, carId, dateFrom, dateTo, username, password, null);
        }

        public void GetDriveReportAsync(Guid? groupId, Guid? carId, DateTime dateFrom, DateTime dateTo, string username, string password, object userState)
        {
            if (onBeginGetDriveReportDelegate == null)
            {
                onBeginGetDriveReportDelegate = new BeginOperationDelegate(OnBeginGetDriveReport);
            }
            if (onEndGetDriveReportDelegate == null)
            {
                onEndGetDriveReportDelegate = new EndOperationDelegate(OnEndGetDriveReport);
            }
            if (onGetDriveReportCompletedDelegate == null)
            {
                onGetDriveReportCompletedDelegate = new SendOrPostCallback(OnGetDriveReportCompleted);
            }
            InvokeAsync(onBeginGetDriveReportDelegate, new object[] { groupId, carId, dateFrom, dateTo, username, password }, onEndGetDriveReportDelegate, onGetDriveReportCompletedDelegate, userState);
        }

        #endregion

        #region GetAddressByLatLon

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetAddressByLatLon(double lat, double lon, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetAddressByLatLon(lat, lon, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        string IOneSService.EndGetAddressByLatLon(IAsyncResult result)
        {
            return Channel.EndGetAddressByLatLon(result);
        }

        private IAsyncResult OnBeginGetAddressByLatLon(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var lat = (double)inValues[0];
            var lon = (double)inValues[1];
            var username = (string)inValues[2];
            var password = (string)inValues[3];
            return ((IOneSService)this).BeginGetAddressByLatLon(lat, lon, username, password, callback, asyncState);
        }

        private object[] OnEndGetAddressByLatLon(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetAddressByLatLon(result);
            return new object[] { retVal };
        }

        private void OnGetAddressByLatLonCompleted(object state)
        {
            if (GetAddressByLatLonCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetAddressByLatLonCompleted(this, new GetAddressByLatLonCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetAddressByLatLonAsync(double lat, double lon, string username, string password)
        {
            GetAddressByLatLonAsync(lat, lon, username, password, null);
        }

        public void GetAddressByLatLonAsync(double lat, double lon, string username, string password, object userState)
        {
            if (onBeginGetAddressByLatLonDelegate == null)
            {
                onBeginGetAddressByLatLonDelegate = new BeginOperationDelegate(OnBeginGetAddressByLatLon);
            }
            if (onEndGetAddressByLatLonDelegate == null)
            {
                onEndGetAddressByLatLonDelegate = new EndOperationDelegate(OnEndGetAddressByLatLon);
            }
            if (onGetAddressByLatLonCompletedDelegate == null)
            {
                onGetAddressByLatLonCompletedDelegate = new SendOrPostCallback(OnGetAddressByLatLonCompleted);
            }
            InvokeAsync(onBeginGetAddressByLatLonDelegate, new object[] { lat, lon, username, password }, onEndGetAddressByLatLonDelegate, onGetAddressByLatLonCompletedDelegate, userState);
        }

        #endregion

        #region IsDisableChangeSettingsOnDevice

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginIsDisableChangeSettingsOnDevice(string imeimac, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginIsDisableChangeSettingsOnDevice(imeimac, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        bool IOneSService.EndIsDisableChangeSettingsOnDevice(IAsyncResult result)
        {
            return Channel.EndIsDisableChangeSettingsOnDevice(result);
        }

        private IAsyncResult OnBeginIsDisableChangeSettingsOnDevice(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var imeimac = (string)inValues[0];
            var username = (string)inValues[1];
            var password = (string)inValues[2];
            return ((IOneSService)this).BeginIsDisableChangeSettingsOnDevice(imeimac, username, password, callback, asyncState);
        }

        private object[] OnEndIsDisableChangeSettingsOnDevice(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndIsDisableChangeSettingsOnDevice(result);
            return new object[] { retVal };
        }

        private void OnIsDisableChangeSettingsOnDeviceCompleted(object state)
        {
            if (IsDisableChangeSettingsOnDeviceCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                IsDisableChangeSettingsOnDeviceCompleted(this, new IsDisableChangeSettingsOnDeviceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void IsDisableChangeSettingsOnDeviceAsync(string imeimac, string username, string password)
        {
            IsDisableChangeSettingsOnDeviceAsync(imeimac, username, password, null);
        }

        public void IsDisableChangeSettingsOnDeviceAsync(string imeimac, string username, string password, object userState)
        {
            if (onBeginIsDisableChangeSettingsOnDeviceDelegate == null)
            {
                onBeginIsDisableChangeSettingsOnDeviceDelegate = new BeginOperationDelegate(OnBeginIsDisableChangeSettingsOnDevice);
            }
            if (onEndIsDisableChangeSettingsOnDeviceDelegate == null)
            {
                onEndIsDisableChangeSettingsOnDeviceDelegate = new EndOperationDelegate(OnEndIsDisableChangeSettingsOnDevice);
            }
            if (onIsDisableChangeSettingsOnDeviceCompletedDelegate == null)
            {
                onIsDisableChangeSettingsOnDeviceCompletedDelegate = new SendOrPostCallback(OnIsDisableChangeSettingsOnDeviceCompleted);
            }
            InvokeAsync(onBeginIsDisableChangeSettingsOnDeviceDelegate, new object[] { imeimac, username, password }, onEndIsDisableChangeSettingsOnDeviceDelegate, onIsDisableChangeSettingsOnDeviceCompletedDelegate, userState);
        }

        #endregion

        #region GetMobileDeviceSettings

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetMobileDeviceSettings(string imeimac, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetMobileDeviceSettings(imeimac, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ExDeviceSettings IOneSService.EndGetMobileDeviceSettings(IAsyncResult result)
        {
            return Channel.EndGetMobileDeviceSettings(result);
        }

        private IAsyncResult OnBeginGetMobileDeviceSettings(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var imeimac = (string)inValues[0];
            var username = (string)inValues[1];
            var password = (string)inValues[2];
            return ((IOneSService)this).BeginGetMobileDeviceSettings(imeimac, username, password, callback, asyncState);
        }

        private object[] OnEndGetMobileDeviceSettings(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetMobileDeviceSettings(result);
            return new object[] { retVal };
        }

        private void OnGetMobileDeviceSettingsCompleted(object state)
        {
            if (GetMobileDeviceSettingsCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetMobileDeviceSettingsCompleted(this, new GetMobileDeviceSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetMobileDeviceSettingsAsync(string imeimac, string username, string password)
        {
            GetMobileDeviceSettingsAsync(imeimac, username, password, null);
        }

        public void GetMobileDeviceSettingsAsync(string imeimac, string username, string password, object userState)
        {
            if (onBeginGetMobileDeviceSettingsDelegate == null)
            {
                onBeginGetMobileDeviceSettingsDelegate = new BeginOperationDelegate(OnBeginGetMobileDeviceSettings);
            }
            if (onEndGetMobileDeviceSettingsDelegate == null)
            {
                onEndGetMobileDeviceSettingsDelegate = new EndOperationDelegate(OnEndGetMobileDeviceSettings);
            }
            if (onGetMobileDeviceSettingsCompletedDelegate == null)
            {
                onGetMobileDeviceSettingsCompletedDelegate = new SendOrPostCallback(OnGetMobileDeviceSettingsCompleted);
            }
            InvokeAsync(onBeginGetMobileDeviceSettingsDelegate, new object[] { imeimac, username, password }, onEndGetMobileDeviceSettingsDelegate, onGetMobileDeviceSettingsCompletedDelegate, userState);
        }

        #endregion

        #region SaveMobileDeviceSettings

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginSaveMobileDeviceSettings(string imeimac, ExDeviceSettings settings, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginSaveMobileDeviceSettings(imeimac, settings, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        bool IOneSService.EndSaveMobileDeviceSettings(IAsyncResult result)
        {
            return Channel.EndSaveMobileDeviceSettings(result);
        }

        private IAsyncResult OnBeginSaveMobileDeviceSettings(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var imeimac = (string)inValues[0];
            var settings = (ExDeviceSettings)inValues[1];
            var username = (string)inValues[2];
            var password = (string)inValues[3];
            return ((IOneSService)this).BeginSaveMobileDeviceSettings(imeimac, settings, username, password, callback, asyncState);
        }

        private object[] OnEndSaveMobileDeviceSettings(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndSaveMobileDeviceSettings(result);
            return new object[] { retVal };
        }

        private void OnSaveMobileDeviceSettingsCompleted(object state)
        {
            if (SaveMobileDeviceSettingsCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                SaveMobileDeviceSettingsCompleted(this, new SaveMobileDeviceSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SaveMobileDeviceSettingsAsync(string imeimac, ExDeviceSettings settings, string username, string password)
        {
            SaveMobileDeviceSettingsAsync(imeimac, settings, username, password, null);
        }

        public void SaveMobileDeviceSettingsAsync(string imeimac, ExDeviceSettings settings, string username, string password, object userState)
        {
            if (onBeginSaveMobileDeviceSettingsDelegate == null)
            {
                onBeginSaveMobileDeviceSettingsDelegate = new BeginOperationDelegate(OnBeginSaveMobileDeviceSettings);
            }
            if (onEndSaveMobileDeviceSettingsDelegate == null)
            {
                onEndSaveMobileDeviceSettingsDelegate = new EndOperationDelegate(OnEndSaveMobileDeviceSettings);
            }
            if (onSaveMobileDeviceSettingsCompletedDelegate == null)
            {
                onSaveMobileDeviceSettingsCompletedDelegate = new SendOrPostCallback(OnSaveMobileDeviceSettingsCompleted);
            }
            InvokeAsync(onBeginSaveMobileDeviceSettingsDelegate, new object[] { imeimac, settings, username, password }, onEndSaveMobileDeviceSettingsDelegate, onSaveMobileDeviceSettingsCompletedDelegate, userState);
        }

        #endregion

        #region GetSensorTypes

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetSensorTypes(string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetSensorTypes(username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ObservableCollection<ExSensorType> IOneSService.EndGetSensorTypes(IAsyncResult result)
        {
            return Channel.EndGetSensorTypes(result);
        }

        private IAsyncResult OnBeginGetSensorTypes(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var username = (string)inValues[0];
            var password = (string)inValues[1];
            return ((IOneSService)this).BeginGetSensorTypes(username, password, callback, asyncState);
        }

        private object[] OnEndGetSensorTypes(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetSensorTypes(result);
            return new object[] { retVal };
        }

        private void OnGetSensorTypesCompleted(object state)
        {
            if (GetSensorTypesCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetSensorTypesCompleted(this, new GetSensorTypesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetSensorTypesAsync(string username, string password)
        {
            GetSensorTypesAsync(username, password, null);
        }

        public void GetSensorTypesAsync(string username, string password, object userState)
        {
            if (onBeginGetSensorTypesDelegate == null)
            {
                onBeginGetSensorTypesDelegate = new BeginOperationDelegate(OnBeginGetSensorTypes);
            }
            if (onEndGetSensorTypesDelegate == null)
            {
                onEndGetSensorTypesDelegate = new EndOperationDelegate(OnEndGetSensorTypes);
            }
            if (onGetSensorTypesCompletedDelegate == null)
            {
                onGetSensorTypesCompletedDelegate = new SendOrPostCallback(OnGetSensorTypesCompleted);
            }
            InvokeAsync(onBeginGetSensorTypesDelegate, new object[] { username, password }, onEndGetSensorTypesDelegate, onGetSensorTypesCompletedDelegate, userState);
        }

        #endregion

        #region SaveGcmRegistrationId

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginSaveGcmRegistrationId(string regId, string imeimac, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginSaveGcmRegistrationId(regId, imeimac, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        bool IOneSService.EndSaveGcmRegistrationId(IAsyncResult result)
        {
            return Channel.EndSaveGcmRegistrationId(result);
        }

        private IAsyncResult OnBeginSaveGcmRegistrationId(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var regId = (string)inValues[0];
            var imeimac = (string)inValues[1];
            var username = (string)inValues[2];
            var password = (string)inValues[3];
            return ((IOneSService)this).BeginSaveGcmRegistrationId(regId, imeimac, username, password, callback, asyncState);
        }

        private object[] OnEndSaveGcmRegistrationId(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndSaveGcmRegistrationId(result);
            return new object[] { retVal };
        }

        private void OnSaveGcmRegistrationIdCompleted(object state)
        {
            if (SaveGcmRegistrationIdCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                SaveGcmRegistrationIdCompleted(this, new SaveGcmRegistrationIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SaveGcmRegistrationIdAsync(string regId, string imeimac, string username, string password)
        {
            SaveGcmRegistrationIdAsync(regId, imeimac, username, password, null);
        }

        public void SaveGcmRegistrationIdAsync(string regId, string imeimac, string username, string password, object userState)
        {
            if (onBeginSaveGcmRegistrationIdDelegate == null)
            {
                onBeginSaveGcmRegistrationIdDelegate = new BeginOperationDelegate(OnBeginSaveGcmRegistrationId);
            }
            if (onEndSaveGcmRegistrationIdDelegate == null)
            {
                onEndSaveGcmRegistrationIdDelegate = new EndOperationDelegate(OnEndSaveGcmRegistrationId);
            }
            if (onSaveGcmRegistrationIdCompletedDelegate == null)
            {
                onSaveGcmRegistrationIdCompletedDelegate = new SendOrPostCallback(OnSaveGcmRegistrationIdCompleted);
            }
            InvokeAsync(onBeginSaveGcmRegistrationIdDelegate, new object[] { regId, imeimac, username, password }, onEndSaveGcmRegistrationIdDelegate, onSaveGcmRegistrationIdCompletedDelegate, userState);
        }

        #endregion

        #region GetCustomer

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetCustomer(string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetCustomer(username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ExCustomer IOneSService.EndGetCustomer(IAsyncResult result)
        {
            return Channel.EndGetCustomer(result);
        }

        private IAsyncResult OnBeginGetCustomer(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var username = (string)inValues[0];
            var password = (string)inValues[1];
            return ((IOneSService)this).BeginGetCustomer(username, password, callback, asyncState);
        }

        private object[] OnEndGetCustomer(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetCustomer(result);
            return new object[] { retVal };
        }

        private void OnGetCustomerCompleted(object state)
        {
            if (GetCustomerCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetCustomerCompleted(this, new GetCustomerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetCustomerAsync(string username, string password)
        {
            GetCustomerAsync(username, password, null);
        }

        public void GetCustomerAsync(string username, string password, object userState)
        {
            if (onBeginGetCustomerDelegate == null)
            {
                onBeginGetCustomerDelegate = new BeginOperationDelegate(OnBeginGetCustomer);
            }
            if (onEndGetCustomerDelegate == null)
            {
                onEndGetCustomerDelegate = new EndOperationDelegate(OnEndGetCustomer);
            }
            if (onGetCustomerCompletedDelegate == null)
            {
                onGetCustomerCompletedDelegate = new SendOrPostCallback(OnGetCustomerCompleted);
            }
            InvokeAsync(onBeginGetCustomerDelegate, new object[] { username, password }, onEndGetCustomerDelegate, onGetCustomerCompletedDelegate, userState);
        }

        #endregion

        #region SetTrackerServiceEnabled

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginSetTrackerServiceEnabled(string imeimac, DateTime? endDate, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginSetTrackerServiceEnabled(imeimac, endDate, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        bool IOneSService.EndSetTrackerServiceEnabled(IAsyncResult result)
        {
            return Channel.EndSetTrackerServiceEnabled(result);
        }

        private IAsyncResult OnBeginSetTrackerServiceEnabled(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var imeimac = (string)inValues[0];
            var endDate = (DateTime?)inValues[1];
            var username = (string)inValues[2];
            var password = (string)inValues[3];
            return ((IOneSService)this).BeginSetTrackerServiceEnabled(imeimac, endDate, username, password, callback, asyncState);
        }

        private object[] OnEndSetTrackerServiceEnabled(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndSetTrackerServiceEnabled(result);
            return new object[] { retVal };
        }

        private void OnSetTrackerServiceEnabledCompleted(object state)
        {
            if (SetTrackerServiceEnabledCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                SetTrackerServiceEnabledCompleted(this, new SetTrackerServiceEnabledCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetTrackerServiceEnabledAsync(string imeimac, DateTime? endDate, string username, string password)
        {
            SetTrackerServiceEnabledAsync(imeimac, endDate, username, password, null);
        }

        public void SetTrackerServiceEnabledAsync(string imeimac, DateTime? endDate, string username, string password, object userState)
        {
            if (onBeginSetTrackerServiceEnabledDelegate == null)
            {
                onBeginSetTrackerServiceEnabledDelegate = new BeginOperationDelegate(OnBeginSetTrackerServiceEnabled);
            }
            if (onEndSetTrackerServiceEnabledDelegate == null)
            {
                onEndSetTrackerServiceEnabledDelegate = new EndOperationDelegate(OnEndSetTrackerServiceEnabled);
            }
            if (onSetTrackerServiceEnabledCompletedDelegate == null)
            {
                onSetTrackerServiceEnabledCompletedDelegate = new SendOrPostCallback(OnSetTrackerServiceEnabledCompleted);
            }
            InvokeAsync(onBeginSetTrackerServiceEnabledDelegate, new object[] { imeimac, endDate, username, password }, onEndSetTrackerServiceEnabledDelegate, onSetTrackerServiceEnabledCompletedDelegate, userState);
        }

        #endregion

        #region SetTrackerServiceDisabled

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginSetTrackerServiceDisabled(string imeimac, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginSetTrackerServiceDisabled(imeimac, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        bool IOneSService.EndSetTrackerServiceDisabled(IAsyncResult result)
        {
            return Channel.EndSetTrackerServiceDisabled(result);
        }

        private IAsyncResult OnBeginSetTrackerServiceDisabled(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var imeimac = (string)inValues[0];
            var username = (string)inValues[1];
            var password = (string)inValues[2];
            return ((IOneSService)this).BeginSetTrackerServiceDisabled(imeimac, username, password, callback, asyncState);
        }

        private object[] OnEndSetTrackerServiceDisabled(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndSetTrackerServiceDisabled(result);
            return new object[] { retVal };
        }

        private void OnSetTrackerServiceDisabledCompleted(object state)
        {
            if (SetTrackerServiceDisabledCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                SetTrackerServiceDisabledCompleted(this, new SetTrackerServiceDisabledCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetTrackerServiceDisabledAsync(string imeimac, string username, string password)
        {
            SetTrackerServiceDisabledAsync(imeimac, username, password, null);
        }

        public void SetTrackerServiceDisabledAsync(string imeimac, string username, string password, object userState)
        {
            if (onBeginSetTrackerServiceDisabledDelegate == null)
            {
                onBeginSetTrackerServiceDisabledDelegate = new BeginOperationDelegate(OnBeginSetTrackerServiceDisabled);
            }
            if (onEndSetTrackerServiceDisabledDelegate == null)
            {
                onEndSetTrackerServiceDisabledDelegate = new EndOperationDelegate(OnEndSetTrackerServiceDisabled);
            }
            if (onSetTrackerServiceDisabledCompletedDelegate == null)
            {
                onSetTrackerServiceDisabledCompletedDelegate = new SendOrPostCallback(OnSetTrackerServiceDisabledCompleted);
            }
            InvokeAsync(onBeginSetTrackerServiceDisabledDelegate, new object[] { imeimac, username, password }, onEndSetTrackerServiceDisabledDelegate, onSetTrackerServiceDisabledCompletedDelegate, userState);
        }

        #endregion

        #region GetSubscriptionInfo

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetSubscriptionInfo(string imeimac, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetSubscriptionInfo(imeimac, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ExSubscriptionInfo IOneSService.EndGetSubscriptionInfo(IAsyncResult result)
        {
            return Channel.EndGetSubscriptionInfo(result);
        }

        private IAsyncResult OnBeginGetSubscriptionInfo(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var imeimac = (string)inValues[0];
            var username = (string)inValues[1];
            var password = (string)inValues[2];
            return ((IOneSService)this).BeginGetSubscriptionInfo(imeimac, username, password, callback, asyncState);
        }

        private object[] OnEndGetSubscriptionInfo(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetSubscriptionInfo(result);
            return new object[] { retVal };
        }

        private void OnGetSubscriptionInfoCompleted(object state)
        {
            if (GetSubscriptionInfoCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetSubscriptionInfoCompleted(this, new GetSubscriptionInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetSubscriptionInfoAsync(string imeimac, string username, string password)
        {
            GetSubscriptionInfoAsync(imeimac, username, password, null);
        }

        public void GetSubscriptionInfoAsync(string imeimac, string username, string password, object userState)
        {
            if (onBeginGetSubscriptionInfoDelegate == null)
            {
                onBeginGetSubscriptionInfoDelegate = new BeginOperationDelegate(OnBeginGetSubscriptionInfo);
            }
            if (onEndGetSubscriptionInfoDelegate == null)
            {
                onEndGetSubscriptionInfoDelegate = new EndOperationDelegate(OnEndGetSubscriptionInfo);
            }
            if (onGetSubscriptionInfoCompletedDelegate == null)
            {
                onGetSubscriptionInfoCompletedDelegate = new SendOrPostCallback(OnGetSubscriptionInfoCompleted);
            }
            InvokeAsync(onBeginGetSubscriptionInfoDelegate, new object[] { imeimac, username, password }, onEndGetSubscriptionInfoDelegate, onGetSubscriptionInfoCompletedDelegate, userState);
        }

        #endregion

        #region GetMobileDeviceSettings2

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetMobileDeviceSettings2(string imeimac, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetMobileDeviceSettings2(imeimac, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ExDeviceSettings2 IOneSService.EndGetMobileDeviceSettings2(IAsyncResult result)
        {
            return Channel.EndGetMobileDeviceSettings2(result);
        }

        private IAsyncResult OnBeginGetMobileDeviceSettings2(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var imeimac = (string)inValues[0];
            var username = (string)inValues[1];
            var password = (string)inValues[2];
            return ((IOneSService)this).BeginGetMobileDeviceSettings2(imeimac, username, password, callback, asyncState);
        }

        private object[] OnEndGetMobileDeviceSettings2(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetMobileDeviceSettings2(result);
            return new object[] { retVal };
        }

        private void OnGetMobileDeviceSettings2Completed(object state)
        {
            if (GetMobileDeviceSettings2Completed != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetMobileDeviceSettings2Completed(this, new GetMobileDeviceSettings2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetMobileDeviceSettings2Async(string imeimac, string username, string password)
        {
            GetMobileDeviceSettings2Async(imeimac, username, password, null);
        }

        public void GetMobileDeviceSettings2Async(string imeimac, string username, string password, object userState)
        {
            if (onBeginGetMobileDeviceSettings2Delegate == null)
            {
                onBeginGetMobileDeviceSettings2Delegate = new BeginOperationDelegate(OnBeginGetMobileDeviceSettings2);
            }
            if (onEndGetMobileDeviceSettings2Delegate == null)
            {
                onEndGetMobileDeviceSettings2Delegate = new EndOperationDelegate(OnEndGetMobileDeviceSettings2);
            }
            if (onGetMobileDeviceSettings2CompletedDelegate == null)
            {
                onGetMobileDeviceSettings2CompletedDelegate = new SendOrPostCallback(OnGetMobileDeviceSettings2Completed);
            }
            InvokeAsync(onBeginGetMobileDeviceSettings2Delegate, new object[] { imeimac, username, password }, onEndGetMobileDeviceSettings2Delegate, onGetMobileDeviceSettings2CompletedDelegate, userState);
        }

        #endregion

        #region SaveMobileDeviceSettings2

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginSaveMobileDeviceSettings2(string imeimac, ExDeviceSettings2 settings, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginSaveMobileDeviceSettings2(imeimac, settings, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        bool IOneSService.EndSaveMobileDeviceSettings2(IAsyncResult result)
        {
            return Channel.EndSaveMobileDeviceSettings2(result);
        }

        private IAsyncResult OnBeginSaveMobileDeviceSettings2(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var imeimac = (string)inValues[0];
            var settings = (ExDeviceSettings2)inValues[1];
            var username = (string)inValues[2];
            var password = (string)inValues[3];
            return ((IOneSService)this).BeginSaveMobileDeviceSettings2(imeimac, settings, username, password, callback, asyncState);
        }

        private object[] OnEndSaveMobileDeviceSettings2(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndSaveMobileDeviceSettings2(result);
            return new object[] { retVal };
        }

        private void OnSaveMobileDeviceSettings2Completed(object state)
        {
            if (SaveMobileDeviceSettings2Completed != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                SaveMobileDeviceSettings2Completed(this, new SaveMobileDeviceSettings2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SaveMobileDeviceSettings2Async(string imeimac, ExDeviceSettings2 settings, string username, string password)
        {
            SaveMobileDeviceSettings2Async(imeimac, settings, username, password, null);
        }

        public void SaveMobileDeviceSettings2Async(string imeimac, ExDeviceSettings2 settings, string username, string password, object userState)
        {
            if (onBeginSaveMobileDeviceSettings2Delegate == null)
            {
                onBeginSaveMobileDeviceSettings2Delegate = new BeginOperationDelegate(OnBeginSaveMobileDeviceSettings2);
            }
            if (onEndSaveMobileDeviceSettings2Delegate == null)
            {
                onEndSaveMobileDeviceSettings2Delegate = new EndOperationDelegate(OnEndSaveMobileDeviceSettings2);
            }
            if (onSaveMobileDeviceSettings2CompletedDelegate == null)
            {
                onSaveMobileDeviceSettings2CompletedDelegate = new SendOrPostCallback(OnSaveMobileDeviceSettings2Completed);
            }
            InvokeAsync(onBeginSaveMobileDeviceSettings2Delegate, new object[] { imeimac, settings, username, password }, onEndSaveMobileDeviceSettings2Delegate, onSaveMobileDeviceSettings2CompletedDelegate, userState);
        }

        #endregion

        #region GetRoutes

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetRoutes(string imeimac, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetRoutes(imeimac, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ObservableCollection<ExRoute> IOneSService.EndGetRoutes(IAsyncResult result)
        {
            return Channel.EndGetRoutes(result);
        }

        private IAsyncResult OnBeginGetRoutes(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var imeimac = (string)inValues[0];
            var username = (string)inValues[1];
            var password = (string)inValues[2];
            return ((IOneSService)this).BeginGetRoutes(imeimac, username, password, callback, asyncState);
        }

        private object[] OnEndGetRoutes(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetRoutes(result);
            return new object[] { retVal };
        }

        private void OnGetRoutesCompleted(object state)
        {
            if (GetRoutesCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetRoutesCompleted(this, new GetRoutesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetRoutesAsync(string imeimac, string username, string password)
        {
            GetRoutesAsync(imeimac, username, password, null);
        }

        public void GetRoutesAsync(string imeimac, string username, string password, object userState)
        {
            if (onBeginGetRoutesDelegate == null)
            {
                onBeginGetRoutesDelegate = new BeginOperationDelegate(OnBeginGetRoutes);
            }
            if (onEndGetRoutesDelegate == null)
            {
                onEndGetRoutesDelegate = new EndOperationDelegate(OnEndGetRoutes);
            }
            if (onGetRoutesCompletedDelegate == null)
            {
                onGetRoutesCompletedDelegate = new SendOrPostCallback(OnGetRoutesCompleted);
            }
            InvokeAsync(onBeginGetRoutesDelegate, new object[] { imeimac, username, password }, onEndGetRoutesDelegate, onGetRoutesCompletedDelegate, userState);
        }

        #endregion

        #region GetRouteById

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetRouteById(Guid routeId, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetRouteById(routeId, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ExRoute IOneSService.EndGetRouteById(IAsyncResult result)
        {
            return Channel.EndGetRouteById(result);
        }

        private IAsyncResult OnBeginGetRouteById(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var routeId = (Guid)inValues[0];
            var username = (string)inValues[1];
            var password = (string)inValues[2];
            return ((IOneSService)this).BeginGetRouteById(routeId, username, password, callback, asyncState);
        }

        private object[] OnEndGetRouteById(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetRouteById(result);
            return new object[] { retVal };
        }

        private void OnGetRouteByIdCompleted(object state)
        {
            if (GetRouteByIdCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetRouteByIdCompleted(this, new GetRouteByIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetRouteByIdAsync(Guid routeId, string username, string password)
        {
            GetRouteByIdAsync(routeId, username, password, null);
        }

        public void GetRouteByIdAsync(Guid routeId, string username, string password, object userState)
        {
            if (onBeginGetRouteByIdDelegate == null)
            {
                onBeginGetRouteByIdDelegate = new BeginOperationDelegate(OnBeginGetRouteById);
            }
            if (onEndGetRouteByIdDelegate == null)
            {
                onEndGetRouteByIdDelegate = new EndOperationDelegate(OnEndGetRouteById);
            }
            if (onGetRouteByIdCompletedDelegate == null)
            {
                onGetRouteByIdCompletedDelegate = new SendOrPostCallback(OnGetRouteByIdCompleted);
            }
            InvokeAsync(onBeginGetRouteByIdDelegate, new object[] { routeId, username, password }, onEndGetRouteByIdDelegate, onGetRouteByIdCompletedDelegate, userState);
        }

        #endregion

        #region GetActualRoute

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetActualRoute(string imeimac, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetActualRoute(imeimac, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ExRoute IOneSService.EndGetActualRoute(IAsyncResult result)
        {
            return Channel.EndGetActualRoute(result);
        }

        private IAsyncResult OnBeginGetActualRoute(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var imeimac = (string)inValues[0];
            var username = (string)inValues[1];
            var password = (string)inValues[2];
            return ((IOneSService)this).BeginGetActualRoute(imeimac, username, password, callback, asyncState);
        }

        private object[] OnEndGetActualRoute(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetActualRoute(result);
            return new object[] { retVal };
        }

        private void OnGetActualRouteCompleted(object state)
        {
            if (GetActualRouteCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetActualRouteCompleted(this, new GetActualRouteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetActualRouteAsync(string imeimac, string username, string password)
        {
            GetActualRouteAsync(imeimac, username, password, null);
        }

        public void GetActualRouteAsync(string imeimac, string username, string password, object userState)
        {
            if (onBeginGetActualRouteDelegate == null)
            {
                onBeginGetActualRouteDelegate = new BeginOperationDelegate(OnBeginGetActualRoute);
            }
            if (onEndGetActualRouteDelegate == null)
            {
                onEndGetActualRouteDelegate = new EndOperationDelegate(OnEndGetActualRoute);
            }
            if (onGetActualRouteCompletedDelegate == null)
            {
                onGetActualRouteCompletedDelegate = new SendOrPostCallback(OnGetActualRouteCompleted);
            }
            InvokeAsync(onBeginGetActualRouteDelegate, new object[] { imeimac, username, password }, onEndGetActualRouteDelegate, onGetActualRouteCompletedDelegate, userState);
        }

        #endregion

        #region DeclineRoute

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginDeclineRoute(Guid routeId, string reason, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginDeclineRoute(routeId, reason, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        bool IOneSService.EndDeclineRoute(IAsyncResult result)
        {
            return Channel.EndDeclineRoute(result);
        }

        private IAsyncResult OnBeginDeclineRoute(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var routeId = (Guid)inValues[0];
            var reason = (string)inValues[1];
            var username = (string)inValues[2];
            var password = (string)inValues[3];
            return ((IOneSService)this).BeginDeclineRoute(routeId, reason, username, password, callback, asyncState);
        }

        private object[] OnEndDeclineRoute(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndDeclineRoute(result);
            return new object[] { retVal };
        }

        private void OnDeclineRouteCompleted(object state)
        {
            if (DeclineRouteCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                DeclineRouteCompleted(this, new DeclineRouteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void DeclineRouteAsync(Guid routeId, string reason, string username, string password)
        {
            DeclineRouteAsync(routeId, reason, username, password, null);
        }

        public void DeclineRouteAsync(Guid routeId, string reason, string username, string password, object userState)
        {
            if (onBeginDeclineRouteDelegate == null)
            {
                onBeginDeclineRouteDelegate = new BeginOperationDelegate(OnBeginDeclineRoute);
            }
            if (onEndDeclineRouteDelegate == null)
            {
                onEndDeclineRouteDelegate = new EndOperationDelegate(OnEndDeclineRoute);
            }
            if (onDeclineRouteCompletedDelegate == null)
            {
                onDeclineRouteCompletedDelegate = new SendOrPostCallback(OnDeclineRouteCompleted);
            }
            InvokeAsync(onBeginDeclineRouteDelegate, new object[] { routeId, reason, username, password }, onEndDeclineRouteDelegate, onDeclineRouteCompletedDelegate, userState);
        }

        #endregion

        #region StartRoute

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginStartRoute(Guid routeId, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginStartRoute(routeId, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        bool IOneSService.EndStartRoute(IAsyncResult result)
        {
            return Channel.EndStartRoute(result);
        }

        private IAsyncResult OnBeginStartRoute(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var routeId = (Guid)inValues[0];
            var username = (string)inValues[1];
            var password = (string)inValues[2];
            return ((IOneSService)this).BeginStartRoute(routeId, username, password, callback, asyncState);
        }

        private object[] OnEndStartRoute(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndStartRoute(result);
            return new object[] { retVal };
        }

        private void OnStartRouteCompleted(object state)
        {
            if (StartRouteCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                StartRouteCompleted(this, new StartRouteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void StartRouteAsync(Guid routeId, string username, string password)
        {
            StartRouteAsync(routeId, username, password, null);
        }

        public void StartRouteAsync(Guid routeId, string username, string password, object userState)
        {
            if (onBeginStartRouteDelegate == null)
            {
                onBeginStartRouteDelegate = new BeginOperationDelegate(OnBeginStartRoute);
            }
            if (onEndStartRouteDelegate == null)
            {
                onEndStartRouteDelegate = new EndOperationDelegate(OnEndStartRoute);
            }
            if (onStartRouteCompletedDelegate == null)
            {
                onStartRouteCompletedDelegate = new SendOrPostCallback(OnStartRouteCompleted);
            }
            InvokeAsync(onBeginStartRouteDelegate, new object[] { routeId, username, password }, onEndStartRouteDelegate, onStartRouteCompletedDelegate, userState);
        }

        #endregion

        #region EndRoute

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginEndRoute(Guid routeId, string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginEndRoute(routeId, username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        bool IOneSService.EndEndRoute(IAsyncResult result)
        {
            return Channel.EndEndRoute(result);
        }

        private IAsyncResult OnBeginEndRoute(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var routeId = (Guid)inValues[0];
            var username = (string)inValues[1];
            var password = (string)inValues[2];
            return ((IOneSService)this).BeginEndRoute(routeId, username, password, callback, asyncState);
        }

        private object[] OnEndEndRoute(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndEndRoute(result);
            return new object[] { retVal };
        }

        private void OnEndRouteCompleted(object state)
        {
            if (EndRouteCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                EndRouteCompleted(this, new EndRouteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void EndRouteAsync(Guid routeId, string username, string password)
        {
            EndRouteAsync(routeId, username, password, null);
        }

        public void EndRouteAsync(Guid routeId, string username, string password, object userState)
        {
            if (onBeginEndRouteDelegate == null)
            {
                onBeginEndRouteDelegate = new BeginOperationDelegate(OnBeginEndRoute);
            }
            if (onEndEndRouteDelegate == null)
            {
                onEndEndRouteDelegate = new EndOperationDelegate(OnEndEndRoute);
            }
            if (onEndRouteCompletedDelegate == null)
            {
                onEndRouteCompletedDelegate = new SendOrPostCallback(OnEndRouteCompleted);
            }
            InvokeAsync(onBeginEndRouteDelegate, new object[] { routeId, username, password }, onEndEndRouteDelegate, onEndRouteCompletedDelegate, userState);
        }

        #endregion

        #region GetGeozones

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IOneSService.BeginGetGeozones(string username, string password, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetGeozones(username, password, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ObservableCollection<ExGeozone> IOneSService.EndGetGeozones(IAsyncResult result)
        {
            return Channel.EndGetGeozones(result);
        }

        private IAsyncResult OnBeginGetGeozones(object[] inValues, AsyncCallback callback, object asyncState)
        {
            var username = (string)inValues[0];
            var password = (string)inValues[1];
            return ((IOneSService)this).BeginGetGeozones(username, password, callback, asyncState);
        }

        private object[] OnEndGetGeozones(IAsyncResult result)
        {
            var retVal = ((IOneSService)this).EndGetGeozones(result);
            return new object[] { retVal };
        }

        private void OnGetGeozonesCompleted(object state)
        {
            if (GetGeozonesCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                GetGeozonesCompleted(this, new GetGeozonesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetGeozonesAsync(string username, string password)
        {
            GetGeozonesAsync(username, password, null);
        }

        public void GetGeozonesAsync(string username, string password, object userState)
        {
            if (onBeginGetGeozonesDelegate == null)
            {
                onBeginGetGeozonesDelegate = new BeginOperationDelegate(OnBeginGetGeozones);
            }
            if (onEndGetGeozonesDelegate == null)
            {
                onEndGetGeozonesDelegate = new EndOperationDelegate(OnEndGetGeozones);
            }
            if (onGetGeozonesCompletedDelegate == null)
            {
                onGetGeozonesCompletedDelegate = new SendOrPostCallback(OnGetGeozonesCompleted);
            }
            InvokeAsync(onBeginGetGeozonesDelegate, new object[] { username, password }, onEndGetGeozonesDelegate, onGetGeozonesCompletedDelegate, userState);
        }

        #endregion

        #region Open / Close

        private IAsyncResult OnBeginOpen(object[] inValues, AsyncCallback callback, object asyncState)
        {
            return ((ICommunicationObject)this).BeginOpen(callback, asyncState);
        }

        private object[] OnEndOpen(IAsyncResult result)
        {
            ((ICommunicationObject)this).EndOpen(result);
            return null;
        }

        private void OnOpenCompleted(object state)
        {
            if (OpenCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                OpenCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void OpenAsync()
        {
            OpenAsync(null);
        }

        public void OpenAsync(object userState)
        {
            if (onBeginOpenDelegate == null)
            {
                onBeginOpenDelegate = new BeginOperationDelegate(OnBeginOpen);
            }
            if (onEndOpenDelegate == null)
            {
                onEndOpenDelegate = new EndOperationDelegate(OnEndOpen);
            }
            if (onOpenCompletedDelegate == null)
            {
                onOpenCompletedDelegate = new SendOrPostCallback(OnOpenCompleted);
            }
            InvokeAsync(onBeginOpenDelegate, null, onEndOpenDelegate, onOpenCompletedDelegate, userState);
        }

        private IAsyncResult OnBeginClose(object[] inValues, AsyncCallback callback, object asyncState)
        {
            return ((ICommunicationObject)this).BeginClose(callback, asyncState);
        }

        private object[] OnEndClose(IAsyncResult result)
        {
            ((ICommunicationObject)this).EndClose(result);
            return null;
        }

        private void OnCloseCompleted(object state)
        {
            if (CloseCompleted != null)
            {
                var e = (InvokeAsyncCompletedEventArgs)state;
                CloseCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void CloseAsync()
        {
            CloseAsync(null);
        }

        public void CloseAsync(object userState)
        {
            if (onBeginCloseDelegate == null)
            {
                onBeginCloseDelegate = new BeginOperationDelegate(OnBeginClose);
            }
            if (onEndCloseDelegate == null)
            {
                onEndCloseDelegate = new EndOperationDelegate(OnEndClose);
            }
            if (onCloseCompletedDelegate == null)
            {
                onCloseCompletedDelegate = new SendOrPostCallback(OnCloseCompleted);
            }
            InvokeAsync(onBeginCloseDelegate, null, onEndCloseDelegate, onCloseCompletedDelegate, userState);
        }

        #endregion

        protected override IOneSService CreateChannel()
        {
            return new OneSServiceClientChannel(this);
        }

        private static Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration)
        {
            if (endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IOneSService)
            {
                var binding = new BasicHttpBinding();
                binding.MaxBufferSize = int.MaxValue;
                binding.MaxReceivedMessageSize = int.MaxValue;
                return binding;
            }
            throw new InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }

        private static EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration)
        {
            if (endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IOneSService)
            {
                return new EndpointAddress("http://203.0.113.10/OneS/OneSService.svc");
            }
            throw new InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }

        private static Binding GetDefaultBinding()
        {
            return GetBindingForEndpoint(EndpointConfiguration.BasicHttpBinding_IOneSService);
        }

        private static EndpointAddress GetDefaultEndpointAddress()
        {
            return GetEndpointAddress(EndpointConfiguration.BasicHttpBinding_IOneSService);
        }

        private class OneSServiceClientChannel : ClientBase<IOneSService>.ChannelBase<IOneSService>, IOneSService
        {
            public OneSServiceClientChannel(ClientBase<IOneSService> client) :
                base(client)
            {
            }

            public IAsyncResult BeginIsAuthenticate(string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("IsAuthenticate", new object[] { username, password }, callback, asyncState);
            }

            public bool EndIsAuthenticate(IAsyncResult result)
            {
                return (bool)EndInvoke("IsAuthenticate", new object[0], result);
            }

            public IAsyncResult BeginIsAuthenticate2(string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("IsAuthenticate2", new object[] { username, password }, callback, asyncState);
            }

            public ExAuthResult EndIsAuthenticate2(IAsyncResult result)
            {
                return (ExAuthResult)EndInvoke("IsAuthenticate2", new object[0], result);
            }

            public IAsyncResult BeginGetCarsWithStatus(string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetCarsWithStatus", new object[] { username, password }, callback, asyncState);
            }

            public ObservableCollection<ExCarExt> EndGetCarsWithStatus(IAsyncResult result)
            {
                return (ObservableCollection<ExCarExt>)EndInvoke("GetCarsWithStatus", new object[0], result);
            }

            public IAsyncResult BeginGetCarsExtByFilter(string username, string password, string carFilterText, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetCarsExtByFilter", new object[] { username, password, carFilterText }, callback, asyncState);
            }

            public ObservableCollection<ExCarExt> EndGetCarsExtByFilter(IAsyncResult result)
            {
                return (ObservableCollection<ExCarExt>)EndInvoke("GetCarsExtByFilter", new object[0], result);
            }

            public IAsyncResult BeginGetCarsWithFullInfo(string username, string password, string carFilterText, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetCarsWithFullInfo", new object[] { username, password, carFilterText }, callback, asyncState);
            }

            public ObservableCollection<ExCarExt> EndGetCarsWithFullInfo(IAsyncResult result)
            {
                return (ObservableCollection<ExCarExt>)EndInvoke("GetCarsWithFullInfo", new object[0], result);
            }

            public IAsyncResult BeginGetCarById(string username, string password, Guid carId, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetCarById", new object[] { username, password, carId }, callback, asyncState);
            }

            public ExCarExt EndGetCarById(IAsyncResult result)
            {
                return (ExCarExt)EndInvoke("GetCarById", new object[0], result);
            }

            public IAsyncResult BeginGetCars(string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetCars", new object[] { username, password }, callback, asyncState);
            }

            public ObservableCollection<ExCar> EndGetCars(IAsyncResult result)
            {
                return (ObservableCollection<ExCar>)EndInvoke("GetCars", new object[0], result);
            }

            public IAsyncResult BeginGetCarsByGroup(Guid groupId, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetCarsByGroup", new object[] { groupId, username, password }, callback, asyncState);
            }

            public ObservableCollection<ExCar> EndGetCarsByGroup(IAsyncResult result)
            {
                return (ObservableCollection<ExCar>)EndInvoke("GetCarsByGroup", new object[0], result);
            }

            public IAsyncResult BeginGetGroups(string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetGroups", new object[] { username, password }, callback, asyncState);
            }

            public ObservableCollection<ExGroup> EndGetGroups(IAsyncResult result)
            {
                return (ObservableCollection<ExGroup>)EndInvoke("GetGroups", new object[0], result);
            }

            public IAsyncResult BeginGetCarByPin(string pin, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetCarByPin", new object[] { pin, username, password }, callback, asyncState);
            }

            public ExCar EndGetCarByPin(IAsyncResult result)
            {
                return (ExCar)EndInvoke("GetCarByPin", new object[0], result);
            }

            public IAsyncResult BeginGetSensorsByCar(string pin, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetSensorsByCar", new object[] { pin, username, password }, callback, asyncState);
            }

            public ObservableCollection<ExSensor> EndGetSensorsByCar(IAsyncResult result)
            {
                return (ObservableCollection<ExSensor>)EndInvoke("GetSensorsByCar", new object[0], result);
            }

            public IAsyncResult BeginGetSensorValue(Guid sensorId, string pin, DateTime dateFrom, DateTime dateTo, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetSensorValue", new object[] { sensorId, pin, dateFrom, dateTo, username, password }, callback, asyncState);
            }

            public ObservableCollection<ExSensorData> EndGetSensorValue(IAsyncResult result)
            {
                return (ObservableCollection<ExSensorData>)EndInvoke("GetSensorValue", new object[0], result);
            }

            public IAsyncResult BeginGetDetailReport(string pin, DateTime dateFrom, DateTime dateTo, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetDetailReport", new object[] { pin, dateFrom, dateTo, username, password }, callback, asyncState);
            }

            public DetailReport EndGetDetailReport(IAsyncResult result)
            {
                return (DetailReport)EndInvoke("GetDetailReport", new object[0], result);
            }

            public IAsyncResult BeginGetFuelReport(string pin, DateTime dateFrom, DateTime dateTo, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetFuelReport", new object[] { pin, dateFrom, dateTo, username, password }, callback, asyncState);
            }

            public FuelReport EndGetFuelReport(IAsyncResult result)
            {
                return (FuelReport)EndInvoke("GetFuelReport", new object[0], result);
            }

            public IAsyncResult BeginGetTechReport(string pin, DateTime dateFrom, DateTime dateTo, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetTechReport", new object[] { pin, dateFrom, dateTo, username, password }, callback, asyncState);
            }

            public TechReport EndGetTechReport(IAsyncResult result)
            {
                return (TechReport)EndInvoke("GetTechReport", new object[0], result);
            }

            public IAsyncResult BeginGetParkReport(Guid groupId, DateTime dateFrom, DateTime dateTo, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetParkReport", new object[] { groupId, dateFrom, dateTo, username, password }, callback, asyncState);
            }

            public ParkReport EndGetParkReport(IAsyncResult result)
            {
                return (ParkReport)EndInvoke("GetParkReport", new object[0], result);
            }

            public IAsyncResult BeginGetRacesReport(Guid? groupId, Guid? carId, DateTime dateFrom, DateTime dateTo, Guid geozone1, Guid geozone2, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetRacesReport", new object[] { groupId, carId, dateFrom, dateTo, geozone1, geozone2, username, password }, callback, asyncState);
            }

            public RacesReport EndGetRacesReport(IAsyncResult result)
            {
                return (RacesReport)EndInvoke("GetRacesReport", new object[0], result);
            }

            public IAsyncResult BeginGetGeozonesReport(Guid? groupId, Guid? carId, DateTime dateFrom, DateTime dateTo, Guid geozone, bool allGeozones, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetGeozonesReport", new object[] { groupId, carId, dateFrom, dateTo, geozone, allGeozones, username, password }, callback, asyncState);
            }

            public GeozonesReport EndGetGeozonesReport(IAsyncResult result)
            {
                return (GeozonesReport)EndInvoke("GetGeozonesReport", new object[0], result);
            }

            public IAsyncResult BeginGetTOReport(Guid? groupId, Guid? carId, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetTOReport", new object[] { groupId, carId, username, password }, callback, asyncState);
            }

            public TOReport EndGetTOReport(IAsyncResult result)
            {
                return (TOReport)EndInvoke("GetTOReport", new object[0], result);
            }

            public IAsyncResult BeginGetSpeedReport(Guid? groupId, Guid? carId, DateTime dateFrom, DateTime dateTo, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetSpeedReport", new object[] { groupId, carId, dateFrom, dateTo, username, password }, callback, asyncState);
            }

            public SpeedReport EndGetSpeedReport(IAsyncResult result)
            {
                return (SpeedReport)EndInvoke("GetSpeedReport", new object[0], result);
            }

            public IAsyncResult BeginGetDriveReport(Guid? groupId, Guid? carId, DateTime dateFrom, DateTime dateTo, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetDriveReport", new object[] { groupId, carId, dateFrom, dateTo, username, password }, callback, asyncState);
            }

            public DriveReport EndGetDriveReport(IAsyncResult result)
            {
                return (DriveReport)EndInvoke("GetDriveReport", new object[0], result);
            }

            public IAsyncResult BeginGetAddressByLatLon(double lat, double lon, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetAddressByLatLon", new object[] { lat, lon, username, password }, callback, asyncState);
            }

            public string EndGetAddressByLatLon(IAsyncResult result)
            {
                return (string)EndInvoke("GetAddressByLatLon", new object[0], result);
            }

            public IAsyncResult BeginIsDisableChangeSettingsOnDevice(string imeimac, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("IsDisableChangeSettingsOnDevice", new object[] { imeimac, username, password }, callback, asyncState);
            }

            public bool EndIsDisableChangeSettingsOnDevice(IAsyncResult result)
            {
                return (bool)EndInvoke("IsDisableChangeSettingsOnDevice", new object[0], result);
            }

            public IAsyncResult BeginGetMobileDeviceSettings(string imeimac, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetMobileDeviceSettings", new object[] { imeimac, username, password }, callback, asyncState);
            }

            public ExDeviceSettings EndGetMobileDeviceSettings(IAsyncResult result)
            {
                return (ExDeviceSettings)EndInvoke("GetMobileDeviceSettings", new object[0], result);
            }

            public IAsyncResult BeginSaveMobileDeviceSettings(string imeimac, ExDeviceSettings settings, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("SaveMobileDeviceSettings", new object[] { imeimac, settings, username, password }, callback, asyncState);
            }

            public bool EndSaveMobileDeviceSettings(IAsyncResult result)
            {
                return (bool)EndInvoke("SaveMobileDeviceSettings", new object[0], result);
            }

            public IAsyncResult BeginGetSensorTypes(string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetSensorTypes", new object[] { username, password }, callback, asyncState);
            }

            public ObservableCollection<ExSensorType> EndGetSensorTypes(IAsyncResult result)
            {
                return (ObservableCollection<ExSensorType>)EndInvoke("GetSensorTypes", new object[0], result);
            }

            public IAsyncResult BeginSaveGcmRegistrationId(string regId, string imeimac, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("SaveGcmRegistrationId", new object[] { regId, imeimac, username, password }, callback, asyncState);
            }

            public bool EndSaveGcmRegistrationId(IAsyncResult result)
            {
                return (bool)EndInvoke("SaveGcmRegistrationId", new object[0], result);
            }

            public IAsyncResult BeginGetCustomer(string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetCustomer", new object[] { username, password }, callback, asyncState);
            }

            public ExCustomer EndGetCustomer(IAsyncResult result)
            {
                return (ExCustomer)EndInvoke("GetCustomer", new object[0], result);
            }

            public IAsyncResult BeginSetTrackerServiceEnabled(string imeimac, DateTime? endDate, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("SetTrackerServiceEnabled", new object[] { imeimac, endDate, username, password }, callback, asyncState);
            }

            public bool EndSetTrackerServiceEnabled(IAsyncResult result)
            {
                return (bool)EndInvoke("SetTrackerServiceEnabled", new object[0], result);
            }

            public IAsyncResult BeginSetTrackerServiceDisabled(string imeimac, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("SetTrackerServiceDisabled", new object[] { imeimac, username, password }, callback, asyncState);
            }

            public bool EndSetTrackerServiceDisabled(IAsyncResult result)
            {
                return (bool)EndInvoke("SetTrackerServiceDisabled", new object[0], result);
            }

            public IAsyncResult BeginGetSubscriptionInfo(string imeimac, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetSubscriptionInfo", new object[] { imeimac, username, password }, callback, asyncState);
            }

            public ExSubscriptionInfo EndGetSubscriptionInfo(IAsyncResult result)
            {
                return (ExSubscriptionInfo)EndInvoke("GetSubscriptionInfo", new object[0], result);
            }

            public IAsyncResult BeginGetMobileDeviceSettings2(string imeimac, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetMobileDeviceSettings2", new object[] { imeimac, username, password }, callback, asyncState);
            }

            public ExDeviceSettings2 EndGetMobileDeviceSettings2(IAsyncResult result)
            {
                return (ExDeviceSettings2)EndInvoke("GetMobileDeviceSettings2", new object[0], result);
            }

            public IAsyncResult BeginSaveMobileDeviceSettings2(string imeimac, ExDeviceSettings2 settings, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("SaveMobileDeviceSettings2", new object[] { imeimac, settings, username, password }, callback, asyncState);
            }

            public bool EndSaveMobileDeviceSettings2(IAsyncResult result)
            {
                return (bool)EndInvoke("SaveMobileDeviceSettings2", new object[0], result);
            }

            public IAsyncResult BeginGetRoutes(string imeimac, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetRoutes", new object[] { imeimac, username, password }, callback, asyncState);
            }

            public ObservableCollection<ExRoute> EndGetRoutes(IAsyncResult result)
            {
                return (ObservableCollection<ExRoute>)EndInvoke("GetRoutes", new object[0], result);
            }

            public IAsyncResult BeginGetRouteById(Guid routeId, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetRouteById", new object[] { routeId, username, password }, callback, asyncState);
            }

            public ExRoute EndGetRouteById(IAsyncResult result)
            {
                return (ExRoute)EndInvoke("GetRouteById", new object[0], result);
            }

            public IAsyncResult BeginGetActualRoute(string imeimac, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetActualRoute", new object[] { imeimac, username, password }, callback, asyncState);
            }

            public ExRoute EndGetActualRoute(IAsyncResult result)
            {
                return (ExRoute)EndInvoke("GetActualRoute", new object[0], result);
            }

            public IAsyncResult BeginDeclineRoute(Guid routeId, string reason, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("DeclineRoute", new object[] { routeId, reason, username, password }, callback, asyncState);
            }

            public bool EndDeclineRoute(IAsyncResult result)
            {
                return (bool)EndInvoke("DeclineRoute", new object[0], result);
            }

            public IAsyncResult BeginStartRoute(Guid routeId, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("StartRoute", new object[] { routeId, username, password }, callback, asyncState);
            }

            public bool EndStartRoute(IAsyncResult result)
            {
                return (bool)EndInvoke("StartRoute", new object[0], result);
            }

            public IAsyncResult BeginEndRoute(Guid routeId, string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("EndRoute", new object[] { routeId, username, password }, callback, asyncState);
            }

            public bool EndEndRoute(IAsyncResult result)
            {
                return (bool)EndInvoke("EndRoute", new object[0], result);
            }

            public IAsyncResult BeginGetGeozones(string username, string password, AsyncCallback callback, object asyncState)
            {
                return BeginInvoke("GetGeozones", new object[] { username, password }, callback, asyncState);
            }

            public ObservableCollection<ExGeozone> EndGetGeozones(IAsyncResult result)
            {
                return (ObservableCollection<ExGeozone>)EndInvoke("GetGeozones", new object[0], result);
            }
        }

        public enum EndpointConfiguration
        {
            BasicHttpBinding_IOneSService,
        }
    }
}
