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

namespace MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService {
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExAuthResult", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")]
    public partial class ExAuthResult {
        [System.Runtime.Serialization.DataMemberAttribute()] public bool IsAuthenticated { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public bool IsDispatcher { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExCustomer", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")]
    public partial class ExCustomer {
        [System.Runtime.Serialization.DataMemberAttribute()] public decimal Balance { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Name { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExCarExt", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")]
    public partial class ExCarExt {
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Guid Id { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Brand { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Number { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Pin { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Vin { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string DriverFio { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string IconFileName { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Address { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string GroupsInfo { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Nullable<double> Lat { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Nullable<double> Lon { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Nullable<System.DateTime> CheckTime { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExCarStatuses Status { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Nullable<double> Speed { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExSensorState> SensorsState { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExSensorState", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")]
    public partial class ExSensorState {
        [System.Runtime.Serialization.DataMemberAttribute()] public string SensorName { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string SensorValue { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExRoute", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model.Mobile")]
    public partial class ExRoute {
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Guid Id { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.CarOnRouteStatuses Status { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string RouteName { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Nullable<System.DateTime> PlanStartTime { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Nullable<System.DateTime> PlanEndTime { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Nullable<int> PlanDuration { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Nullable<double> PlanDistance { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExRoutePoint StartPoint { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExRoutePoint EndPoint { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExRoutePoint> RoutePoints { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public int WaypointBufferRadius { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExRoutePoint", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model.Mobile")]
    public partial class ExRoutePoint {
        [System.Runtime.Serialization.DataMemberAttribute()] public string WaypointName { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Comment { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Nullable<System.DateTime> PlanArrivalTime { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Nullable<double> Lat { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Nullable<double> Lon { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public bool IsWayPoint { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExRouteSensorCondition> SensorConditions { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExRouteSensorCondition", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model.Mobile")]
    public partial class ExRouteSensorCondition {
        [System.Runtime.Serialization.DataMemberAttribute()] public string SensorName { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string ConditionValue { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExDeviceSettings2", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model.Mobile")]
    public partial class ExDeviceSettings2 {
        [System.Runtime.Serialization.DataMemberAttribute()] public bool TrackerEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public bool AutostartEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public bool BatterySafeMode { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public bool TrackerBlackBoxEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public bool TrackerSendByChargerPluginEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public bool TrackerSendByAzimuthChangeEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public bool TrackerSendByDistanceEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public bool TrackerSendPeriodEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public bool IsDisableChangeSettingsOnDevice { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public int TrackerSendByAzimuthChangeValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public int TrackerSendByDistanceValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public int TrackerSendPeriod { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public int BatterySafeModeSendPeriod { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExSubscriptionInfo Subscription { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExSubscriptionInfo", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model.Mobile")]
    public partial class ExSubscriptionInfo {
        [System.Runtime.Serialization.DataMemberAttribute()] public MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.MobileSubscriptionTypes SubscriptionType { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Nullable<System.DateTime> StartDate { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Nullable<System.DateTime> EndDate { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DetailReport", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")]
    public partial class DetailReport {
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Collections.Generic.Dictionary<string, string> Statistic { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExFuelData FuelData { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExChronology> Chronology { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExMotoHours> MotoHours { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExReportPark> Park { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExTrackPoint> TrackPoints { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExDigitalSensor> DigitalSensors { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExAnalogSensor> AnalogSensors { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExFuelData", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")]
    public partial class ExFuelData {
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.FuelCharge> Charges { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.FuelCharge> Discharges { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="FuelCharge", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")]
    public partial class FuelCharge {
        [System.Runtime.Serialization.DataMemberAttribute()] public int Number { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string DateTime { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Fixed { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string InitFuel { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string LatLon { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Liters { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Location { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Nullable<double> Lat { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Nullable<double> Lon { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExChronology", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")]
    public partial class ExChronology {
        [System.Runtime.Serialization.DataMemberAttribute()] public int Number { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.DateTime DateStart { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.DateTime DateStop { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Duration { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string KilometersGPS { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string KilometersCAN { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string LocationStart { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string LocationStop { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExMotoHours", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")]
    public partial class ExMotoHours {
        [System.Runtime.Serialization.DataMemberAttribute()] public int Number { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string DateStart { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string DateStop { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string LocationStart { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string LocationStop { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string MotoHours { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExReportPark", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")]
    public partial class ExReportPark {
        [System.Runtime.Serialization.DataMemberAttribute()] public int Number { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string DateStart { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string DateStop { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Location { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Duration { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Nullable<double> Lat { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Nullable<double> Lon { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExTrackPoint", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")]
    public partial class ExTrackPoint {
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Nullable<double> Lat { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Nullable<double> Lon { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExDigitalSensor", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")]
    public partial class ExDigitalSensor {
        [System.Runtime.Serialization.DataMemberAttribute()] public string Name { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.DigitalSensorData> Data { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DigitalSensorData", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")]
    public partial class DigitalSensorData {
        [System.Runtime.Serialization.DataMemberAttribute()] public int Number { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string DateStart { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string DateStop { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Kilometers { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Duration { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string LocationStart { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string LocationStop { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExAnalogSensor", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")]
    public partial class ExAnalogSensor {
        [System.Runtime.Serialization.DataMemberAttribute()] public string Name { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Unit { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExAnalogSensorData> Data { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExAnalogSensorData", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")]
    public partial class ExAnalogSensorData {
        [System.Runtime.Serialization.DataMemberAttribute()] public System.DateTime Date { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public double Value { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="FuelReport", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")]
    public partial class FuelReport {
        [System.Runtime.Serialization.DataMemberAttribute()] public MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExFuelReportData FuelData { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExFuelReportData", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")]
    public partial class ExFuelReportData {
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExFuelTimeDataItem> FuelTimeDataItems { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService.ExFuelRaceDataItem> FuelRaceDataItems { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExFuelTimeDataItem", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")]
    public partial class ExFuelTimeDataItem {
        [System.Runtime.Serialization.DataMemberAttribute()] public System.DateTime Date { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public double Value { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExFuelRaceDataItem", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")]
    public partial class ExFuelRaceDataItem {
        [System.Runtime.Serialization.DataMemberAttribute()] public double Race { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public double Value { get; set; }
    }
    
    // Named only by the generated client and contract; no member of these is read or written.
    [System.Runtime.Serialization.DataContractAttribute(Name="ExCar", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")] public partial class ExCar { }
    [System.Runtime.Serialization.DataContractAttribute(Name="ExGroup", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")] public partial class ExGroup { }
    [System.Runtime.Serialization.DataContractAttribute(Name="ExSensor", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")] public partial class ExSensor { }
    [System.Runtime.Serialization.DataContractAttribute(Name="ExSensorData", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")] public partial class ExSensorData { }
    [System.Runtime.Serialization.DataContractAttribute(Name="ExSensorType", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")] public partial class ExSensorType { }
    [System.Runtime.Serialization.DataContractAttribute(Name="ExGeozone", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")] public partial class ExGeozone { }
    [System.Runtime.Serialization.DataContractAttribute(Name="ExDeviceSettings", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model.Mobile")] public partial class ExDeviceSettings { }
    [System.Runtime.Serialization.DataContractAttribute(Name="TechReport", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")] public partial class TechReport { }
    [System.Runtime.Serialization.DataContractAttribute(Name="ParkReport", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")] public partial class ParkReport { }
    [System.Runtime.Serialization.DataContractAttribute(Name="RacesReport", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")] public partial class RacesReport { }
    [System.Runtime.Serialization.DataContractAttribute(Name="GeozonesReport", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")] public partial class GeozonesReport { }
    [System.Runtime.Serialization.DataContractAttribute(Name="TOReport", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")] public partial class TOReport { }
    [System.Runtime.Serialization.DataContractAttribute(Name="SpeedReport", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")] public partial class SpeedReport { }
    [System.Runtime.Serialization.DataContractAttribute(Name="DriveReport", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.OneS.Model")] public partial class DriveReport { }
    
    /// <summary>
    /// Shared shape of the generated *CompletedEventArgs: Result is the End* method's return value.
    /// </summary>
    public class ResultCompletedEventArgs<T> : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        public ResultCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public T Result { get { RaiseExceptionIfNecessary(); return (T)results[0]; } }
    }
    
    public partial class IsAuthenticateCompletedEventArgs : ResultCompletedEventArgs<bool> { public IsAuthenticateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class IsAuthenticate2CompletedEventArgs : ResultCompletedEventArgs<ExAuthResult> { public IsAuthenticate2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetCarsWithStatusCompletedEventArgs : ResultCompletedEventArgs<System.Collections.ObjectModel.ObservableCollection<ExCarExt>> { public GetCarsWithStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetCarsExtByFilterCompletedEventArgs : ResultCompletedEventArgs<System.Collections.ObjectModel.ObservableCollection<ExCarExt>> { public GetCarsExtByFilterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetCarsWithFullInfoCompletedEventArgs : ResultCompletedEventArgs<System.Collections.ObjectModel.ObservableCollection<ExCarExt>> { public GetCarsWithFullInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetCarByIdCompletedEventArgs : ResultCompletedEventArgs<ExCarExt> { public GetCarByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetCarsCompletedEventArgs : ResultCompletedEventArgs<System.Collections.ObjectModel.ObservableCollection<ExCar>> { public GetCarsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetCarsByGroupCompletedEventArgs : ResultCompletedEventArgs<System.Collections.ObjectModel.ObservableCollection<ExCar>> { public GetCarsByGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetGroupsCompletedEventArgs : ResultCompletedEventArgs<System.Collections.ObjectModel.ObservableCollection<ExGroup>> { public GetGroupsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetCarByPinCompletedEventArgs : ResultCompletedEventArgs<ExCar> { public GetCarByPinCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetSensorsByCarCompletedEventArgs : ResultCompletedEventArgs<System.Collections.ObjectModel.ObservableCollection<ExSensor>> { public GetSensorsByCarCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetSensorValueCompletedEventArgs : ResultCompletedEventArgs<System.Collections.ObjectModel.ObservableCollection<ExSensorData>> { public GetSensorValueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetDetailReportCompletedEventArgs : ResultCompletedEventArgs<DetailReport> { public GetDetailReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetFuelReportCompletedEventArgs : ResultCompletedEventArgs<FuelReport> { public GetFuelReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetTechReportCompletedEventArgs : ResultCompletedEventArgs<TechReport> { public GetTechReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetParkReportCompletedEventArgs : ResultCompletedEventArgs<ParkReport> { public GetParkReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetRacesReportCompletedEventArgs : ResultCompletedEventArgs<RacesReport> { public GetRacesReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetGeozonesReportCompletedEventArgs : ResultCompletedEventArgs<GeozonesReport> { public GetGeozonesReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetTOReportCompletedEventArgs : ResultCompletedEventArgs<TOReport> { public GetTOReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetSpeedReportCompletedEventArgs : ResultCompletedEventArgs<SpeedReport> { public GetSpeedReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetDriveReportCompletedEventArgs : ResultCompletedEventArgs<DriveReport> { public GetDriveReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetAddressByLatLonCompletedEventArgs : ResultCompletedEventArgs<string> { public GetAddressByLatLonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class IsDisableChangeSettingsOnDeviceCompletedEventArgs : ResultCompletedEventArgs<bool> { public IsDisableChangeSettingsOnDeviceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetMobileDeviceSettingsCompletedEventArgs : ResultCompletedEventArgs<ExDeviceSettings> { public GetMobileDeviceSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class SaveMobileDeviceSettingsCompletedEventArgs : ResultCompletedEventArgs<bool> { public SaveMobileDeviceSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetSensorTypesCompletedEventArgs : ResultCompletedEventArgs<System.Collections.ObjectModel.ObservableCollection<ExSensorType>> { public GetSensorTypesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class SaveGcmRegistrationIdCompletedEventArgs : ResultCompletedEventArgs<bool> { public SaveGcmRegistrationIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetCustomerCompletedEventArgs : ResultCompletedEventArgs<ExCustomer> { public GetCustomerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class SetTrackerServiceEnabledCompletedEventArgs : ResultCompletedEventArgs<bool> { public SetTrackerServiceEnabledCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class SetTrackerServiceDisabledCompletedEventArgs : ResultCompletedEventArgs<bool> { public SetTrackerServiceDisabledCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetSubscriptionInfoCompletedEventArgs : ResultCompletedEventArgs<ExSubscriptionInfo> { public GetSubscriptionInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetMobileDeviceSettings2CompletedEventArgs : ResultCompletedEventArgs<ExDeviceSettings2> { public GetMobileDeviceSettings2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class SaveMobileDeviceSettings2CompletedEventArgs : ResultCompletedEventArgs<bool> { public SaveMobileDeviceSettings2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetRoutesCompletedEventArgs : ResultCompletedEventArgs<System.Collections.ObjectModel.ObservableCollection<ExRoute>> { public GetRoutesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetRouteByIdCompletedEventArgs : ResultCompletedEventArgs<ExRoute> { public GetRouteByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetActualRouteCompletedEventArgs : ResultCompletedEventArgs<ExRoute> { public GetActualRouteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class DeclineRouteCompletedEventArgs : ResultCompletedEventArgs<bool> { public DeclineRouteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class StartRouteCompletedEventArgs : ResultCompletedEventArgs<bool> { public StartRouteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class EndRouteCompletedEventArgs : ResultCompletedEventArgs<bool> { public EndRouteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetGeozonesCompletedEventArgs : ResultCompletedEventArgs<System.Collections.ObjectModel.ObservableCollection<ExGeozone>> { public GetGeozonesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
}
