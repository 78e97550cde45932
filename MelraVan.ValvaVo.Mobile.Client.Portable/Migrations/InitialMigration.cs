/*
 * Seeds the key-value store with default settings for data collection, endpoints, sending,
 * collection, billing, refresh and service clients, then creates SQLite tables for NbData and the
 * two chat models in one local file named blackbox. Rollback removes every key Apply writes,
 * deletes that file through the file store, and also removes one key that Apply never writes.
 * Neither method reads any stored value, so Apply writes the same defaults each time it runs.
 * Neither method catches exceptions, so a failure part way through leaves the earlier steps in
 * place.
 */
using System;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models.Enums;
using MvvmCross.Plugins.File;
using SQLite;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Migrations
{
    /// <summary>
    /// This seeds every default setting and creates the local SQLite tables; Rollback removes them
    /// again.
    /// </summary>
    public class InitialMigration : IMigration
    {
        /// <summary>
        /// Apply and Rollback each repeat every key as a separate literal, so a key renamed in one
        /// method must be renamed in the other or Rollback leaves it behind.
        /// </summary>
        private readonly IKeyValueStorage _keyValueStorage;
        /// <summary>
        /// Used only by Rollback, to delete the database file.
        /// </summary>
        private readonly IMvxFileStore _fileStore;
        /// <summary>
        /// Used only by Apply, to turn the name blackbox into a local path for SQLiteConnection.
        /// </summary>
        private readonly IFileHelper _fileHelper;

        /// <summary>
        /// The dependencies are stored without null checks, so a null one only causes a failure
        /// when the method that uses it runs.
        /// </summary>
        public InitialMigration(IKeyValueStorage keyValueStorage, IMvxFileStore fileStore, IFileHelper fileHelper)
        {
            _keyValueStorage = keyValueStorage;
            _fileStore = fileStore;
            _fileHelper = fileHelper;
        }

        /// <summary>
        /// Apply assumes an empty store and overwrites any existing values without checking.
        /// </summary>
        public virtual void Apply()
        {
            #region NbDataStorageSwitcherSettings

            // Every value goes through the same generic Set, so each key is written with the type
            // of its literal here, such as int for 1000, decimal for 0m and TimeSpan for the
            // intervals.
            _keyValueStorage.Set("NbDataStorageSwitcher.IsBlackBoxEnabled", true);

            #endregion NbDataStorageSwitcherSettings

            #region CollectDataPolicySettings

            // The movement threshold is in metres and the heading difference in degrees; the Use
            // flags below enable each rule.
            _keyValueStorage.Set("CollectDataPolicy.MovementThresholdInM", 1000);
            _keyValueStorage.Set("CollectDataPolicy.HeadingDiffInGrad", 20);
            _keyValueStorage.Set("CollectDataPolicy.ShouldCollectOnPowerSourceChanged", true);
            _keyValueStorage.Set("CollectDataPolicy.PowerSaveModeInterval", TimeSpan.FromSeconds(900)); // 15 min
            _keyValueStorage.Set("CollectDataPolicy.NormalModeInterval", TimeSpan.FromSeconds(120)); // 2 min
            // The active interval starts equal to the normal mode interval, 120 s, rather than the
            // 900 s power-save interval.
            _keyValueStorage.Set("CollectDataPolicy.Interval", TimeSpan.FromSeconds(120)); // 2 min
            _keyValueStorage.Set("PowerSaveModeSwitcher.IsAutoPowerSaveModeEnabled", false);
            _keyValueStorage.Set("PowerSaveModeSwitcher.UsePowerSaveMode", false);
            _keyValueStorage.Set("CollectDataPolicy.UseInterval", true);
            _keyValueStorage.Set("CollectDataPolicy.UseHeadingDiffInGrad", true);
            _keyValueStorage.Set("CollectDataPolicy.UseMovementThresholdInM", true);

            #endregion CollectDataPolicySettings

            #region WialonEndPointSettings

            // Host and port are kept under separate keys, with the port written as an int.
            _keyValueStorage.Set("WialonEndPoint.Host", "203.0.113.165");
            // A later migration changes this port to 20300.
            _keyValueStorage.Set("WialonEndPoint.Port", 20332);

            #endregion WialonEndPointSettings

            #region DataSenderSettings

            _keyValueStorage.Set("DataSender.SendDelay", TimeSpan.Zero);
            _keyValueStorage.Set("DataSender.SendInterval", TimeSpan.FromSeconds(10));
            // DataCountPerSending is an int count. The two TimeSpan values before it use the same
            // 10 s figure as DataCollector.CollectInterval.
            _keyValueStorage.Set("DataSender.DataCountPerSending", 5);

            #endregion DataSenderSettings

            #region DataCollectorSettings

            // Collection starts disabled, and a later migration moves this flag to
            // Tracker.IsEnabled.
            _keyValueStorage.Set("DataCollector.IsEnabled", false);
            _keyValueStorage.Set("DataCollector.CollectDelay", TimeSpan.Zero);
            _keyValueStorage.Set("DataCollector.CollectInterval", TimeSpan.FromSeconds(10));
            _keyValueStorage.Set("DataCollector.CollectMode", DataCollectMode.Normal);
            // new DateTime() is DateTime.MinValue, and UseDisableOnTime false keeps it unused.
            _keyValueStorage.Set("DataCollector.DisableOnTime", new DateTime());
            _keyValueStorage.Set("DataCollector.UseDisableOnTime", false);
            _keyValueStorage.Set("DataCollector.IsAutoRun", false);

            #endregion DataCollectorSettings

            #region BillingSettings

            _keyValueStorage.Set("BillingSettings.IsPremiumAccount", false);
            // The m suffix makes this 0 a decimal, so the balance is written as decimal rather
            // than int.
            _keyValueStorage.Set("BillingSettings.Balance", 0m);
            // The subscription type starts at None, which matches IsPremiumAccount being false and
            // the balance being zero.
            _keyValueStorage.Set("BillingSettings.SubscriptionType", MobileSubscriptionTypes.None);

            #endregion BillingSettings

            #region CarsContainerSettings

            _keyValueStorage.Set("CarsContainer.RefreshDelay", TimeSpan.Zero);
            // RefreshInterval is 30 s, three times the 10 s used for the sender and collector
            // intervals.
            _keyValueStorage.Set("CarsContainer.RefreshInterval", TimeSpan.FromSeconds(30));

            #endregion CarsContainerSettings

            #region SettingsSynchronizerSettings

            _keyValueStorage.Set("SettingsSynchronizer.IsManualChangeLocked", false);

            #endregion SettingsSynchronizerSettings

            // The send and receive timeouts are 2 min for both the OneS and the chat service
            // client containers, each under its own key.
            _keyValueStorage.Set("OneSServiceClientContainer.SendTimeout", TimeSpan.FromMinutes(2));
            _keyValueStorage.Set("OneSServiceClientContainer.ReceiveTimeout", TimeSpan.FromMinutes(2));
            // Three keys receive the same host string. Each is a separate entry, so changing one
            // later leaves the other two as seeded.
            _keyValueStorage.Set("HostContainer.Host", "mobile.tracking.example");
            _keyValueStorage.Set("OneSServiceClientContainer.Host", "mobile.tracking.example");
            _keyValueStorage.Set("ChatServiceClientContainer.Host", "mobile.tracking.example");
            _keyValueStorage.Set("ChatServiceClientContainer.SendTimeout", TimeSpan.FromMinutes(2));
            _keyValueStorage.Set("ChatServiceClientContainer.ReceiveTimeout", TimeSpan.FromMinutes(2));

            _keyValueStorage.Set("UserCredentials.RegistrationLink", "http://reg.tracking.example/");

            // NbData db
            _keyValueStorage.Set("NbDataDbStorage.DatabaseName", "blackbox");
            // CreateTable adds the table when it is absent, so reopening the same file is
            // harmless.
            using (var db = new SQLiteConnection(_fileHelper.GetLocalFilePath("blackbox")))
            {
                // The DatabaseName key is already written when this runs, so a failure opening the
                // file leaves the name stored without the table.
                db.CreateTable<NbData>();
            }

            // ChatMessage db
            _keyValueStorage.Set("ChatDbStorage.DatabaseName", "blackbox");
            // The chat tables are created in the blackbox file, next to NbData.
            using (var db = new SQLiteConnection(_fileHelper.GetLocalFilePath("blackbox")))
            {
                // A second connection to the same path is opened for the chat tables. Each using
                // block disposes its connection before the next step runs.
                db.CreateTable<ChatMessageModel>();
                db.CreateTable<ChatModel>();
            }
        }

        /// <summary>
        /// The removal groups follow the same order and grouping as Apply, so a key added to a
        /// group in Apply belongs in the matching group here.
        /// </summary>
        public virtual void Rollback()
        {
            // NbDataStorageSwitcherSettings
            _keyValueStorage.Remove("NbDataStorageSwitcher.IsBlackBoxEnabled");

            // CollectDataPolicySettings
            _keyValueStorage.Remove("CollectDataPolicy.MovementThresholdInM");
            _keyValueStorage.Remove("CollectDataPolicy.HeadingDiffInGrad");
            _keyValueStorage.Remove("CollectDataPolicy.ShouldCollectOnPowerSourceChanged");
            _keyValueStorage.Remove("CollectDataPolicy.PowerSaveModeInterval");
            _keyValueStorage.Remove("CollectDataPolicy.NormalModeInterval");
            _keyValueStorage.Remove("CollectDataPolicy.Interval");
            _keyValueStorage.Remove("PowerSaveModeSwitcher.IsAutoPowerSaveModeEnabled");
            _keyValueStorage.Remove("PowerSaveModeSwitcher.UsePowerSaveMode");
            _keyValueStorage.Remove("CollectDataPolicy.UseInterval");
            _keyValueStorage.Remove("CollectDataPolicy.UseHeadingDiffInGrad");
            _keyValueStorage.Remove("CollectDataPolicy.UseMovementThresholdInM");

            // WialonEndPointSettings
            _keyValueStorage.Remove("WialonEndPoint.Host");
            _keyValueStorage.Remove("WialonEndPoint.Port");

            // DataSenderSettings
            _keyValueStorage.Remove("DataSender.SendDelay");
            _keyValueStorage.Remove("DataSender.SendInterval");
            _keyValueStorage.Remove("DataSender.DataCountPerSending");

            // DataCollectorSettings
            _keyValueStorage.Remove("DataCollector.IsEnabled");
            _keyValueStorage.Remove("DataCollector.CollectDelay");
            _keyValueStorage.Remove("DataCollector.CollectInterval");
            _keyValueStorage.Remove("DataCollector.CollectMode");
            _keyValueStorage.Remove("DataCollector.DisableOnTime");
            _keyValueStorage.Remove("DataCollector.UseDisableOnTime");
            _keyValueStorage.Remove("DataCollector.IsAutoRun");

            // BillingSettings
            _keyValueStorage.Remove("BillingSettings.IsPremiumAccount");
            _keyValueStorage.Remove("BillingSettings.Balance");
            _keyValueStorage.Remove("BillingSettings.SubscriptionType");

            // CarsContainerSettings
            _keyValueStorage.Remove("CarsContainer.RefreshDelay");
            _keyValueStorage.Remove("CarsContainer.RefreshInterval");

            // SettingsSynchronizerSettings
            _keyValueStorage.Remove("SettingsSynchronizer.IsManualChangeLocked");

            // These seven service-client keys match the seven that Apply writes, including all
            // three host entries.
            _keyValueStorage.Remove("OneSServiceClientContainer.SendTimeout");
            _keyValueStorage.Remove("OneSServiceClientContainer.ReceiveTimeout");
            _keyValueStorage.Remove("HostContainer.Host");
            _keyValueStorage.Remove("OneSServiceClientContainer.Host");
            _keyValueStorage.Remove("ChatServiceClientContainer.Host");
            _keyValueStorage.Remove("ChatServiceClientContainer.SendTimeout");
            _keyValueStorage.Remove("ChatServiceClientContainer.ReceiveTimeout");

            // The steps after this line, including the file deletion, run only if every earlier
            // removal succeeded. A failing DeleteFile leaves the chat database name and
            // DeviceInfo.DeviceId in place.
            _keyValueStorage.Remove("UserCredentials.RegistrationLink");

            // NbData db
            _keyValueStorage.Remove("NbDataDbStorage.DatabaseName");
            // The blackbox file is deleted here, which also removes the chat tables created in it.
            _fileStore.DeleteFile("blackbox");

            // ChatMessage db
            _keyValueStorage.Remove("ChatDbStorage.DatabaseName");

            // DeviceInfo.DeviceId is removed here even though Apply never sets it.
            _keyValueStorage.Remove("DeviceInfo.DeviceId");
        }
    }
}
