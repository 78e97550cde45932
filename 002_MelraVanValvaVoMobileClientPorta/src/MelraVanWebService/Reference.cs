namespace MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CarOnRouteStatuses", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.DataCore.Typ" +
        "es")]
    public enum CarOnRouteStatuses : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotStartedRoute = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnRoute = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AwayFromRoute = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CompleteRoute = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeclinedByDriver = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InWaypoint = 5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExCarStatuses", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")]
    public enum ExCarStatuses : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Parking = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Movement = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IgnitionIsOn = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Offline = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MobileSubscriptionTypes", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model.M" +
        "obile")]
    public enum MobileSubscriptionTypes : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Tracker = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Driver = 2,
    }
}

namespace MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="MelraVanWebService.IOneSService")]
    public interface IOneSService {
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/IsAuthenticate", ReplyAction="http://tempuri.org/IOneSService/IsAuthenticateResponse")]
        System.IAsyncResult BeginIsAuthenticate(string username, string password, System.AsyncCallback callback, object asyncState);
        
        bool EndIsAuthenticate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/IsAuthenticate2", ReplyAction="http://tempuri.org/IOneSService/IsAuthenticate2Response")]
        System.IAsyncResult BeginIsAuthenticate2(string username, string password, System.AsyncCallback callback, object asyncState);
        
        MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExAuthResult EndIsAuthenticate2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetCarsWithStatus", ReplyAction="http://tempuri.org/IOneSService/GetCarsWithStatusResponse")]
        System.IAsyncResult BeginGetCarsWithStatus(string username, string password, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExCarExt> EndGetCarsWithStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetCarsExtByFilter", ReplyAction="http://tempuri.org/IOneSService/GetCarsExtByFilterResponse")]
        System.IAsyncResult BeginGetCarsExtByFilter(string username, string password, string carFilterText, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExCarExt> EndGetCarsExtByFilter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetCarsWithFullInfo", ReplyAction="http://tempuri.org/IOneSService/GetCarsWithFullInfoResponse")]
        System.IAsyncResult BeginGetCarsWithFullInfo(string username, string password, string carFilterText, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExCarExt> EndGetCarsWithFullInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetCarById", ReplyAction="http://tempuri.org/IOneSService/GetCarByIdResponse")]
        System.IAsyncResult BeginGetCarById(string username, string password, System.Guid carId, System.AsyncCallback callback, object asyncState);
        
        MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExCarExt EndGetCarById(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetCars", ReplyAction="http://tempuri.org/IOneSService/GetCarsResponse")]
        System.IAsyncResult BeginGetCars(string username, string password, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExCar> EndGetCars(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetCarsByGroup", ReplyAction="http://tempuri.org/IOneSService/GetCarsByGroupResponse")]
        System.IAsyncResult BeginGetCarsByGroup(System.Guid groupId, string username, string password, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExCar> EndGetCarsByGroup(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetGroups", ReplyAction="http://tempuri.org/IOneSService/GetGroupsResponse")]
        System.IAsyncResult BeginGetGroups(string username, string password, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExGroup> EndGetGroups(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetCarByPin", ReplyAction="http://tempuri.org/IOneSService/GetCarByPinResponse")]
        System.IAsyncResult BeginGetCarByPin(string pin, string username, string password, System.AsyncCallback callback, object asyncState);
        
        MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExCar EndGetCarByPin(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetSensorsByCar", ReplyAction="http://tempuri.org/IOneSService/GetSensorsByCarResponse")]
        System.IAsyncResult BeginGetSensorsByCar(string pin, string username, string password, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExSensor> EndGetSensorsByCar(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetSensorValue", ReplyAction="http://tempuri.org/IOneSService/GetSensorValueResponse")]
        System.IAsyncResult BeginGetSensorValue(System.Guid sensorId, string pin, System.DateTime dateFrom, System.DateTime dateTo, string username, string password, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExSensorData> EndGetSensorValue(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetDetailReport", ReplyAction="http://tempuri.org/IOneSService/GetDetailReportResponse")]
        System.IAsyncResult BeginGetDetailReport(string pin, System.DateTime dateFrom, System.DateTime dateTo, string username, string password, System.AsyncCallback callback, object asyncState);
        
        MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.DetailReport EndGetDetailReport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetFuelReport", ReplyAction="http://tempuri.org/IOneSService/GetFuelReportResponse")]
        System.IAsyncResult BeginGetFuelReport(string pin, System.DateTime dateFrom, System.DateTime dateTo, string username, string password, System.AsyncCallback callback, object asyncState);
        
        MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.FuelReport EndGetFuelReport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetTechReport", ReplyAction="http://tempuri.org/IOneSService/GetTechReportResponse")]
        System.IAsyncResult BeginGetTechReport(string pin, System.DateTime dateFrom, System.DateTime dateTo, string username, string password, System.AsyncCallback callback, object asyncState);
        
        MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.TechReport EndGetTechReport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetParkReport", ReplyAction="http://tempuri.org/IOneSService/GetParkReportResponse")]
        System.IAsyncResult BeginGetParkReport(System.Guid groupId, System.DateTime dateFrom, System.DateTime dateTo, string username, string password, System.AsyncCallback callback, object asyncState);
        
        MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ParkReport EndGetParkReport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetRacesReport", ReplyAction="http://tempuri.org/IOneSService/GetRacesReportResponse")]
        System.IAsyncResult BeginGetRacesReport(System.Nullable<System.Guid> groupId, System.Nullable<System.Guid> carId, System.DateTime dateFrom, System.DateTime dateTo, System.Guid geozone1, System.Guid geozone2, string username, string password, System.AsyncCallback callback, object asyncState);
        
        MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.RacesReport EndGetRacesReport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetGeozonesReport", ReplyAction="http://tempuri.org/IOneSService/GetGeozonesReportResponse")]
        System.IAsyncResult BeginGetGeozonesReport(System.Nullable<System.Guid> groupId, System.Nullable<System.Guid> carId, System.DateTime dateFrom, System.DateTime dateTo, System.Guid geozone, bool allGeozones, string username, string password, System.AsyncCallback callback, object asyncState);
        
        MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.GeozonesReport EndGetGeozonesReport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetTOReport", ReplyAction="http://tempuri.org/IOneSService/GetTOReportResponse")]
        System.IAsyncResult BeginGetTOReport(System.Nullable<System.Guid> groupId, System.Nullable<System.Guid> carId, string username, string password, System.AsyncCallback callback, object asyncState);
        
        MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.TOReport EndGetTOReport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetSpeedReport", ReplyAction="http://tempuri.org/IOneSService/GetSpeedReportResponse")]
        System.IAsyncResult BeginGetSpeedReport(System.Nullable<System.Guid> groupId, System.Nullable<System.Guid> carId, System.DateTime dateFrom, System.DateTime dateTo, string username, string password, System.AsyncCallback callback, object asyncState);
        
        MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.SpeedReport EndGetSpeedReport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetDriveReport", ReplyAction="http://tempuri.org/IOneSService/GetDriveReportResponse")]
        System.IAsyncResult BeginGetDriveReport(System.Nullable<System.Guid> groupId, System.Nullable<System.Guid> carId, System.DateTime dateFrom, System.DateTime dateTo, string username, string password, System.AsyncCallback callback, object asyncState);
        
        MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.DriveReport EndGetDriveReport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetAddressByLatLon", ReplyAction="http://tempuri.org/IOneSService/GetAddressByLatLonResponse")]
        System.IAsyncResult BeginGetAddressByLatLon(double lat, double lon, string username, string password, System.AsyncCallback callback, object asyncState);
        
        string EndGetAddressByLatLon(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/IsDisableChangeSettingsOnDevice", ReplyAction="http://tempuri.org/IOneSService/IsDisableChangeSettingsOnDeviceResponse")]
        System.IAsyncResult BeginIsDisableChangeSettingsOnDevice(string imeimac, string username, string password, System.AsyncCallback callback, object asyncState);
        
        bool EndIsDisableChangeSettingsOnDevice(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetMobileDeviceSettings", ReplyAction="http://tempuri.org/IOneSService/GetMobileDeviceSettingsResponse")]
        System.IAsyncResult BeginGetMobileDeviceSettings(string imeimac, string username, string password, System.AsyncCallback callback, object asyncState);
        
        MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExDeviceSettings EndGetMobileDeviceSettings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/SaveMobileDeviceSettings", ReplyAction="http://tempuri.org/IOneSService/SaveMobileDeviceSettingsResponse")]
        System.IAsyncResult BeginSaveMobileDeviceSettings(string imeimac, MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExDeviceSettings settings, string username, string password, System.AsyncCallback callback, object asyncState);
        
        bool EndSaveMobileDeviceSettings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetSensorTypes", ReplyAction="http://tempuri.org/IOneSService/GetSensorTypesResponse")]
        System.IAsyncResult BeginGetSensorTypes(string username, string password, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExSensorType> EndGetSensorTypes(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/SaveGcmRegistrationId", ReplyAction="http://tempuri.org/IOneSService/SaveGcmRegistrationIdResponse")]
        System.IAsyncResult BeginSaveGcmRegistrationId(string regId, string imeimac, string username, string password, System.AsyncCallback callback, object asyncState);
        
        bool EndSaveGcmRegistrationId(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetCustomer", ReplyAction="http://tempuri.org/IOneSService/GetCustomerResponse")]
        System.IAsyncResult BeginGetCustomer(string username, string password, System.AsyncCallback callback, object asyncState);
        
        MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExCustomer EndGetCustomer(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/SetTrackerServiceEnabled", ReplyAction="http://tempuri.org/IOneSService/SetTrackerServiceEnabledResponse")]
        System.IAsyncResult BeginSetTrackerServiceEnabled(string imeimac, System.Nullable<System.DateTime> endDate, string username, string password, System.AsyncCallback callback, object asyncState);
        
        bool EndSetTrackerServiceEnabled(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/SetTrackerServiceDisabled", ReplyAction="http://tempuri.org/IOneSService/SetTrackerServiceDisabledResponse")]
        System.IAsyncResult BeginSetTrackerServiceDisabled(string imeimac, string username, string password, System.AsyncCallback callback, object asyncState);
        
        bool EndSetTrackerServiceDisabled(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetSubscriptionInfo", ReplyAction="http://tempuri.org/IOneSService/GetSubscriptionInfoResponse")]
        System.IAsyncResult BeginGetSubscriptionInfo(string imeimac, string username, string password, System.AsyncCallback callback, object asyncState);
        
        MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExSubscriptionInfo EndGetSubscriptionInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetMobileDeviceSettings2", ReplyAction="http://tempuri.org/IOneSService/GetMobileDeviceSettings2Response")]
        System.IAsyncResult BeginGetMobileDeviceSettings2(string imeimac, string username, string password, System.AsyncCallback callback, object asyncState);
        
        MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExDeviceSettings2 EndGetMobileDeviceSettings2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/SaveMobileDeviceSettings2", ReplyAction="http://tempuri.org/IOneSService/SaveMobileDeviceSettings2Response")]
        System.IAsyncResult BeginSaveMobileDeviceSettings2(string imeimac, MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExDeviceSettings2 settings, string username, string password, System.AsyncCallback callback, object asyncState);
        
        bool EndSaveMobileDeviceSettings2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetRoutes", ReplyAction="http://tempuri.org/IOneSService/GetRoutesResponse")]
        System.IAsyncResult BeginGetRoutes(string imeimac, string username, string password, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExRoute> EndGetRoutes(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetRouteById", ReplyAction="http://tempuri.org/IOneSService/GetRouteByIdResponse")]
        System.IAsyncResult BeginGetRouteById(System.Guid routeId, string username, string password, System.AsyncCallback callback, object asyncState);
        
        MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExRoute EndGetRouteById(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetActualRoute", ReplyAction="http://tempuri.org/IOneSService/GetActualRouteResponse")]
        System.IAsyncResult BeginGetActualRoute(string imeimac, string username, string password, System.AsyncCallback callback, object asyncState);
        
        MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExRoute EndGetActualRoute(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/DeclineRoute", ReplyAction="http://tempuri.org/IOneSService/DeclineRouteResponse")]
        System.IAsyncResult BeginDeclineRoute(System.Guid routeId, string reason, string username, string password, System.AsyncCallback callback, object asyncState);
        
        bool EndDeclineRoute(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/StartRoute", ReplyAction="http://tempuri.org/IOneSService/StartRouteResponse")]
        System.IAsyncResult BeginStartRoute(System.Guid routeId, string username, string password, System.AsyncCallback callback, object asyncState);
        
        bool EndStartRoute(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/EndRoute", ReplyAction="http://tempuri.org/IOneSService/EndRouteResponse")]
        System.IAsyncResult BeginEndRoute(System.Guid routeId, string username, string password, System.AsyncCallback callback, object asyncState);
        
        bool EndEndRoute(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IOneSService/GetGeozones", ReplyAction="http://tempuri.org/IOneSService/GetGeozonesResponse")]
        System.IAsyncResult BeginGetGeozones(string username, string password, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExGeozone> EndGetGeozones(System.IAsyncResult result);
    }
}
