/*
 * Runs the tracker settings screen: it loads settings from an ISettingsSynchronizer into backing
 * fields, exposes them as bindable properties, and sends them back whenever the user changes one.
 * Resume subscribes to NewSettingsAppliedMessage and refreshes, and Pause unsubscribes, so
 * settings applied while the screen is active are re-read through RefreshSettingsAsync and Fill.
 * Each editable setter starts an unawaited TrySendSettingsWithSubscriptonAsync. That call builds a
 * Settings object from the whole view model through ISettingsConverter, so every send carries all
 * current values, not only the changed one. Numeric values come from prompt dialogs that check
 * bounds before assigning, and the values are saved to and restored from the MvvmCross bundle
 * through SavedState.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Chance.MvvmCross.Plugins.UserInteraction;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Portable.Exceptions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;
using Nito.AsyncEx;
using YandexMetricaPCL;
using Plugin.Permissions.Abstractions;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
    /// <summary>
    /// Setters for editable settings write their field and send; Fill and ReloadFromBundle write
    /// the same fields directly so that loading values never triggers a send.
    /// </summary>
    public class SettingsViewModel : BaseViewModel

    {
        private UserInstructor _userInstructor;
        private bool _canChange;
        private INotifyTaskCompletion<string> _deviceId;
        private bool _isSendProgress;
        private bool _isAutoRun;
        private bool _isBlackBoxEnabled;
        private SubscriptionViewModel _selectedSubscription;
        private DateTime _subscriptionStartDate;
        private DateTime _subscriptionEndDate;
        private bool _isEnabled;
        private MvxSubscriptionToken _settingsSynchronizedSubscription;

        /// <summary>
        /// Created in Resume, so it is null until the first Resume; IsSendProgress checks for that
        /// before touching it.
        /// </summary>
        private IProgressDialog _progressDialog;
        private readonly ISettingsConverter _settingsConverter;
        private readonly ISettingsSynchronizer _settingsSynchronizer;
        private readonly IMvxMessenger _messenger;
        private int _normalModeInterval;
        /// <summary>
        /// The prompts give this in seconds; ChangeNormalModeInterval rejects anything smaller, but
        /// the property setter itself does not check it.
        /// </summary>
        public const int MinNormalModeInterval = 60;
        private int _movementThresholdInM;
        /// <summary>
        /// In metres, per the prompt text; enforced only in ChangeMovementThresholdInM.
        /// </summary>
        public const int MinMovementThresholdInM = 300;
        private bool _isAutoPowerSaveModeEnabled;
        private bool _usePowerSaveMode;
        private int _powerSaveModeInterval;
        public const int MinPowerSaveModeInterval = 60;
        private int _headingDiff;
        /// <summary>
        /// ChangeHeadingDiff accepts MinHeadingDiff up to MaxHeadingDiff minus one, because the
        /// upper check uses &gt;=: 10 and 359 pass, 9 and 360 are rejected.
        /// </summary>
        public const int MinHeadingDiff = 10;
        public const int MaxHeadingDiff = 360;

        public UserInstructor UserInstructor
        {
            get { return _userInstructor; }
            set
            {
                _userInstructor = value;
                RaisePropertyChanged(() => UserInstructor);
            }
        }

        public bool CanChange
        {
            get { return _canChange; }
            set
            {
                _canChange = value;
                RaisePropertyChanged(() => CanChange);
            }
        }

        public INotifyTaskCompletion<string> DeviceId
        {
            get { return _deviceId; }
            set
            {
                _deviceId = value;
                RaisePropertyChanged(() => DeviceId);
            }
        }

        public bool IsSendProgress
        {
            get => _isSendProgress;
            set
            {
                _isSendProgress = value;
                // The send path can set this before Resume has created the dialog, so a null
                // dialog is skipped and only the flag and notification change.
                if (_progressDialog != null)
                {
                    _progressDialog.IsVisible = _isSendProgress;
                }
                RaisePropertyChanged(() => IsSendProgress);
            }
        }

        public bool IsAutoRun
        {
            get => _isAutoRun;
            set
            {
                // Equal values skip the send; no property change is raised here, and bindings pick
                // up values again when Fill or ReloadFromBundle raise all properties.
                if (_isAutoRun != value)
                {
                    _isAutoRun = value;
                    //in not awaited synchronization with subscription check
                    Task.Run(TrySendSettingsWithSubscriptonAsync);
                }
            }
        }

        public bool IsBlackBoxEnabled
        {
            get => _isBlackBoxEnabled;
            set
            {
                if (_isBlackBoxEnabled != value)
                {
                    _isBlackBoxEnabled = value;
                    //in not awaited synchronization with subscription check
                    Task.Run(TrySendSettingsWithSubscriptonAsync);
                }
            }
        }

        /// <summary>
        /// Read live from BillingSettings with no notification of its own; the
        /// RaiseAllPropertiesChanged calls in Fill and ReloadFromBundle are what refresh it for
        /// bindings.
        /// </summary>
        public bool IsSubscriptionActive => BillingSettings.IsSubscriptionActive;

        public SubscriptionViewModel SelectedSubscription
        {
            get => _selectedSubscription;
            set
            {
                _selectedSubscription = value;
                RaisePropertyChanged(() => SelectedSubscription);
            }
        }

        public DateTime SubscriptionStartDate
        {
            get => _subscriptionStartDate;
            set
            {
                _subscriptionStartDate = value;
                RaisePropertyChanged(() => SubscriptionStartDate);
            }
        }

        public DateTime SubscriptionEndDate
        {
            get => _subscriptionEndDate;
            set
            {
                _subscriptionEndDate = value;
                RaisePropertyChanged(() => SubscriptionEndDate);
            }
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                if (_isEnabled != value)
                {
                    _isEnabled = value;

                    //in not awaited synchronization with subscription check
                    Task.Run(TrySendSettingsWithSubscriptonAsync).ContinueWith(t =>
                    {
                        if (t.Status == TaskStatus.RanToCompletion)
                        {
                            UserInteraction.Hint("Для уменьшения расхода батареи рекомендуем настроить режим энергосбережения.");
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Fixed set of three choices; Fill and ReloadFromBundle look up SelectedSubscription here
        /// by Type, so a type not in this list leaves the selection null.
        /// </summary>
        public List<SubscriptionViewModel> Subscriptions { get; }
        public IUserCredentials UserCredentials { get; }

        public IBillingSettings BillingSettings { get; }

        /// <summary>
        /// Only stores dependencies and builds commands; no settings are loaded until Resume calls
        /// RefreshSettingsAsync.
        /// </summary>
        public SettingsViewModel(IDeviceInfo deviceInfo, 
            ISettingsConverter settingsConverter, 
            IYandexMetrica yandexMetrica, 
            IBillingSettings billingSettings, 
            INbUserInteraction userInteraction, 
            IMvxMessenger messenger, 
            ILog log, 
            ISettingsSynchronizer settingsSynchronizer, 
            IKeyValueStorage keyValueStorage, 
            IUserCredentials userCredentials, 
            IVersionService versionService,
            IWialonEndPoint wialonEndPoint, 
            IPermissions permissions) : 
        base(permissions, log, messenger, userInteraction, yandexMetrica, versionService, wialonEndPoint)
        {
            BillingSettings = billingSettings;
            _settingsConverter = settingsConverter;
            _settingsSynchronizer = settingsSynchronizer;
            UserCredentials = userCredentials;
            _messenger = messenger;
            // The instructor is handed this view model and the key-value storage at construction.
            UserInstructor = new UserInstructor(this, keyValueStorage);

            ShowStatisticsCommand = new MvxCommand(ShowStatistics);
            // NotifyTaskCompletion starts the device id lookup at once and exposes its result and
            // completion state as bindable properties, so the view can show it when the task ends.
            DeviceId = NotifyTaskCompletion.Create(deviceInfo.GetDeviceIdAsync);
            
            // Every value-editing command is enabled by CanChange, which comes from the server
            // settings in Fill.
            ChangePowerSaveModeIntervalCommand = new MvxCommand(ChangePowerSaveModeInterval, CanChangePowerSaveModeInterval);
            ChangeNormalModeIntervalCommand = new MvxCommand(ChangeNormalModeInterval, CanChangeNormalModeInterval);
            ChangeHeadingDiffCommand = new MvxCommand(ChangeHeadingDiff, CanChangeHeadingDiff);
            ChangeMovementThresholdInMCommand = new MvxCommand(ChangeMovementThresholdInM, CanChangeMovementThresholdInM);
            // Enabled only for dispatcher credentials; see CanApplySubscription.
            ApplySubscriptionCommand = new MvxCommand(ApplySubscription, CanApplySubscription);

            // Descriptions are the display texts for the subscription choices.
            Subscriptions = new List<SubscriptionViewModel>
            {
                new SubscriptionViewModel{Type = MobileSubscriptionTypes.None, Description = "Без подписки"},
                new SubscriptionViewModel{Type = MobileSubscriptionTypes.Tracker, Description = "Трекер"},
                new SubscriptionViewModel{Type = MobileSubscriptionTypes.Driver, Description = "Водитель"},
            };
        }

        /// <summary>
        /// Sends only with an active subscription. Without one it alerts, reloads server values and
        /// rethrows; other failures go to HandleError and are rethrown. Callers that use Task.Run
        /// without continuations never observe the rethrow; the IsEnabled and UsePowerSaveMode
        /// continuations use it to skip their hints.
        /// </summary>
        async Task TrySendSettingsWithSubscriptonAsync()
        {
            try
            {
                if (BillingSettings.IsSubscriptionActive)
                {
                    await TrySendSettingsAsync().ConfigureAwait(true);
                }
                else
                {
                    // Thrown so the no-subscription case takes the same alert, reload and rethrow
                    // path as a NoSubscriptionException raised from deeper in the send.
                    throw new NoSubscriptionException();
                }
            }
            catch (NoSubscriptionException)
            {
                UserInteraction.Alert(
                            "Данная функциональность доступна только в премиум-версии. Необходимо активировать подписку. (SVM1)");
                // Re-reads server values so the locally changed field, already written by its
                // setter, is overwritten and the UI shows the real state again;
                // TryRefreshSettingsAsync swallows its own errors so a failed reload does not
                // replace this exception.
                await TryRefreshSettingsAsync();
                // An exception rethrown here is not caught by the following catch clause, so
                // no-subscription cases are not also reported through HandleError.
                throw;
            }
            catch (Exception e)
            {
                HandleError(this, e, $"{nameof(TrySendSettingsWithSubscriptonAsync)}: Failed, {e.Message}.",
                            "Произошла ошибка при синхронизации настроек с сервером. Проверьте соединение с интернетом.");
                throw;
            }
        }

        /// <summary>
        /// Performs the send with no subscription check; used by
        /// TrySendSettingsWithSubscriptonAsync and directly by ApplySubscription.
        /// </summary>
        private async Task TrySendSettingsAsync()
        {
            try
            {
                // Goes through the property so the progress dialog, if created, becomes visible.
                IsSendProgress = true;
                // Snapshot of the whole view model at this moment, so values changed by other
                // setters before this point are included.
                var settings = _settingsConverter.FromViewModelToSettings(this);
                await _settingsSynchronizer.SendSettingsAsync(settings).WithDelay(1000).ConfigureAwait(true);
            }
            finally
            {
                // In finally so the dialog is hidden whether the send succeeds or throws.
                IsSendProgress = false;
            }
        }

        /// <summary>
        /// The order matters: the dialog exists before any refresh or send needs it, and the
        /// messenger token is stored before refreshing so Pause can unsubscribe it. Being async
        /// void, every exception must be caught here.
        /// </summary>
        public override async void Resume()
        {
            try
            {
                // Each Resume creates a new dialog and replaces the previous reference.
                _progressDialog = UserInteraction.CreateProgressDialog("Пожалуйста, подождите", "Идет синхронизация с сервером...");
                YandexMetrica.ReportEvent("Переключение на вкладу Трекер");
                // The token is kept in a field; Pause passes it back to Unsubscribe.
                _settingsSynchronizedSubscription = Messenger.Subscribe<NewSettingsAppliedMessage>(OnNewSettingsNotificationMessage);
                await RefreshSettingsAsync().ConfigureAwait(true);
            }
            catch (Exception e)
            {
                HandleError(this, e);
            }
        }

        /// <summary>
        /// async void: an exception from the refresh is handled here.
        /// </summary>
        private async void OnNewSettingsNotificationMessage(NewSettingsAppliedMessage message)
        {
            try
            {
                // The message's content is not used; the full settings are fetched again from the
                // synchronizer.
                await RefreshSettingsAsync().ConfigureAwait(true);
            }
            catch (Exception e)
            {
                HandleError(this, e);
            }
        }
        /// <summary>
        /// Swallows every exception, leaving the current values in place, for callers that must not
        /// fail because of a reload.
        /// </summary>
        public async Task TryRefreshSettingsAsync()
        {
            try
            {
                await RefreshSettingsAsync().ConfigureAwait(true);
            }
            catch
            {
                //go forward
            }
        }
        /// <summary>
        /// Exceptions from the synchronizer propagate; Resume and the message handler catch them.
        /// </summary>
        public async Task RefreshSettingsAsync()
        {
            var settings = await _settingsSynchronizer.GetSettingsAsync().ConfigureAwait(true);
            Fill(settings);
        }

        /// <summary>
        /// Writes backing fields rather than properties because the setters would start one server
        /// send per changed value; a single RaiseAllPropertiesChanged at the end updates bindings
        /// instead.
        /// </summary>
        public void Fill(Settings settings)
        {
            _isEnabled = settings.IsEnabled;
            // Null when the server's type is none of the three entries in Subscriptions.
            _selectedSubscription = Subscriptions.FirstOrDefault(s => s.Type == settings.SubscriptionType);
            // An unset date, default(DateTime), is shown as now for the start and as now plus one
            // calendar month for the end, rather than the year-one default.
            _subscriptionStartDate = settings.SubscriptionStartDate == default(DateTime) ? DateTime.Now : settings.SubscriptionStartDate;
            _subscriptionEndDate = settings.SubscriptionEndDate == default(DateTime) ? DateTime.Now.AddMonths(1) : settings.SubscriptionEndDate;
            _headingDiff = settings.HeadingDiff;
            _movementThresholdInM = settings.MovementThresholdInM;
            _normalModeInterval = settings.NormalModeInterval;
            _powerSaveModeInterval = settings.PowerSaveModeInterval;
            _isBlackBoxEnabled = settings.IsBlackBoxEnabled;
            _usePowerSaveMode = settings.UsePowerSaveMode;
            _isAutoPowerSaveModeEnabled = settings.IsAutoPowerSaveModeEnabled;
            _isAutoRun = settings.IsAutoRun;
            _canChange = settings.CanChange;

            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Does not hide the progress dialog; the subscription ended here is the one stored by the
        /// latest Resume.
        /// </summary>
        public override void Pause()
        {
            // Writes the field, not the property, so neither the dialog visibility nor bindings
            // are updated here.
            _isSendProgress = false;
            _messenger.Unsubscribe<NewSettingsAppliedMessage>(_settingsSynchronizedSubscription);
        }

        /// <summary>
        /// Restores the values written by SaveStateToBundle. CanChange is not part of SavedState,
        /// so it keeps whatever value it already has.
        /// </summary>
        protected override void ReloadFromBundle(IMvxBundle state)
        {
            base.ReloadFromBundle(state);
            var savedState = state.Read<SavedState>();
            // SelectedSubscription's setter only raises a change, so using the property here sends
            // nothing.
            SelectedSubscription = Subscriptions.FirstOrDefault(s => s.Type == savedState.SubscriptionType);
            // Remaining values go to fields so restoring them does not start sends.
            _subscriptionStartDate = savedState.SubscriptionStartDate;
            _subscriptionEndDate = savedState.SubscriptionEndDate;

            _isAutoPowerSaveModeEnabled = savedState.IsAutoPowerSaveModeEnabled;
            _headingDiff = savedState.HeadingDiff;
            _isAutoRun = savedState.IsAutoRun;
            _isBlackBoxEnabled = savedState.IsBlackBoxEnabled;
            _isEnabled = savedState.IsEnabled;
            _movementThresholdInM = savedState.MovementThresholdInM;
            _normalModeInterval = savedState.NormalModeInterval;
            _powerSaveModeInterval = savedState.PowerSaveModeInterval;
            _usePowerSaveMode = savedState.UsePowerSaveMode;

            RaiseAllPropertiesChanged();
        }

        protected override void SaveStateToBundle(IMvxBundle bundle)
        {
            base.SaveStateToBundle(bundle);
            // Reads through the getters; a null selection is stored as
            // MobileSubscriptionTypes.None.
            bundle.Write(new SavedState
            {
                IsAutoPowerSaveModeEnabled = IsAutoPowerSaveModeEnabled,
                HeadingDiff = HeadingDiff,
                IsAutoRun = IsAutoRun,
                IsBlackBoxEnabled = IsBlackBoxEnabled,
                IsEnabled = IsEnabled,
                MovementThresholdInM = MovementThresholdInM,
                NormalModeInterval = NormalModeInterval,
                PowerSaveModeInterval = PowerSaveModeInterval,
                SubscriptionType = SelectedSubscription?.Type ?? MobileSubscriptionTypes.None,
                UsePowerSaveMode = UsePowerSaveMode,
                SubscriptionStartDate = SubscriptionStartDate,
                SubscriptionEndDate = SubscriptionEndDate
            });
        }

        /// <summary>
        /// Only ChangeNormalModeInterval checks the minimum; assigning this property directly sends
        /// whatever value is given.
        /// </summary>
        public int NormalModeInterval
        {
            get => _normalModeInterval;
            set
            {
                if (_normalModeInterval != value)
                {
                    _normalModeInterval = value;
                    //send new setings in background without waiting
                    Task.Run(TrySendSettingsWithSubscriptonAsync);
                }
            }
        }

        /// <summary>
        /// Prompts with the current value, parses it, checks the minimum and only then assigns the
        /// property, which starts the send. Cancelling changes nothing. Async void, so all errors
        /// are caught here.
        /// </summary>
        private async void ChangeNormalModeInterval()
        {
            try
            {
                var input = await UserInteraction.NumberInputAsync("Период отправки пакета (сек)", "Введите период отправки пакета (сек)", cancelText: "Отмена", okText: "OK", text: NormalModeInterval.ToString()).ConfigureAwait(true);
                if (input.Ok)
                {
                    // Text that is not an int, such as an empty string or one too large for int,
                    // shows an alert and leaves the value unchanged.
                    if (!int.TryParse(input.Text, out int value))
                    {
                        UserInteraction.Alert("Неверное числовое значение. (SVM2)");
                        return;
                    }
                    // For example 45 is rejected with an alert, while 60 is accepted.
                    if (value < MinNormalModeInterval)
                    {
                        UserInteraction.Alert("Неверное значение для периода отправки пакета. Минимальное значение: 60 (сек). (SVM3)");
                        return;
                    }
                    // Assigned through the property so the equality check and background send run;
                    // entering the current value sends nothing.
                    NormalModeInterval = value;
                }
            }
            catch (Exception e)
            {
                HandleError(this, e);
            }
        }
        /// <summary>
        /// Tied to CanChange, which Fill sets from the server.
        /// </summary>
        private bool CanChangeNormalModeInterval()
        {
            return CanChange;
        }
        public MvxCommand ChangeNormalModeIntervalCommand { get; set; }

        /// <summary>
        /// Distance value whose only minimum check lives in ChangeMovementThresholdInM.
        /// </summary>
        public int MovementThresholdInM
        {
            get => _movementThresholdInM;
            set
            {
                if (_movementThresholdInM != value)
                {
                    _movementThresholdInM = value;
                    //send new setings in background without waiting
                    Task.Run(TrySendSettingsWithSubscriptonAsync);
                }
            }
        }

        /// <summary>
        /// Same prompt, parse, check and assign sequence as the interval editor, with a minimum of
        /// 300: 299 is rejected, 300 is sent.
        /// </summary>
        private async void ChangeMovementThresholdInM()
        {
            try
            {
                var input = await UserInteraction.NumberInputAsync("Пройденное расстояние для отправки пакета (м)", "Введите пройденное расстояние для отправки пакета (м)", cancelText: "Отмена", okText: "OK", text: MovementThresholdInM.ToString()).ConfigureAwait(true);
                if (input.Ok)
                {
                    if (!int.TryParse(input.Text, out int value))
                    {
                        UserInteraction.Alert("Неверное числовое значение. (SVM4)");
                        return;
                    }
                    if (value < MinMovementThresholdInM)
                    {
                        UserInteraction.Alert("Неверное значение для пройденного расстояния. Минимальное значение: 300 (м). (SVM5)");
                        return;
                    }
                    MovementThresholdInM = value;
                }
            }
            catch (Exception e)
            {
                HandleError(this, e);
            }
        }
        private bool CanChangeMovementThresholdInM()
        {
            return CanChange;
        }
        public MvxCommand ChangeMovementThresholdInMCommand { get; set; }

        /// <summary>
        /// Has no editor method; the view binds it directly, and any change starts a send.
        /// </summary>
        public bool IsAutoPowerSaveModeEnabled
        {
            get => _isAutoPowerSaveModeEnabled;
            set
            {
                if (_isAutoPowerSaveModeEnabled != value)
                {
                    _isAutoPowerSaveModeEnabled = value;
                    //send new setings in background without waiting
                    Task.Run(TrySendSettingsWithSubscriptonAsync);
                }
            }
        }
        public bool UsePowerSaveMode
        {
            get => _usePowerSaveMode;
            set
            {
                if (_usePowerSaveMode != value)
                {
                    _usePowerSaveMode = value;
                    //send settings with subscription check and show message if setings 
                    Task.Run(TrySendSettingsWithSubscriptonAsync).ContinueWith(t =>
                    {
                        if (t.Status == TaskStatus.RanToCompletion)
                        {
                            UserInteraction.Hint("Данный режим позволяет экономить разряд аккумулятор, но ухудщает отображение трека на карте.");
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Used when power-save mode applies; the minimum of 60 is checked only in
        /// ChangePowerSaveModeInterval.
        /// </summary>
        public int PowerSaveModeInterval
        {
            get => _powerSaveModeInterval;
            set
            {
                if (_powerSaveModeInterval != value)
                {
                    _powerSaveModeInterval = value;
                    //send new setings in background without waiting
                    Task.Run(TrySendSettingsWithSubscriptonAsync);
                }
            }
        }

        /// <summary>
        /// Prompts with the current power-save interval, rejects non-integers and values under 60,
        /// then assigns through the property to trigger the send.
        /// </summary>
        private async void ChangePowerSaveModeInterval()
        {
            try
            {
                var input = await UserInteraction.NumberInputAsync("Период отправки пакета в режиме энергосбережения (сек)", "Введите период отправки пакета в режиме энергосбережения (сек)", cancelText: "Отмена", okText: "OK", text: PowerSaveModeInterval.ToString()).ConfigureAwait(true);
                if (input.Ok)
                {
                    if (!int.TryParse(input.Text, out int value))
                    {
                        UserInteraction.Alert("Неверное числовое значение. (SVM6)");
                        return;
                    }
                    if (value < MinPowerSaveModeInterval)
                    {
                        UserInteraction.Alert("Неверное значение для периода отправки пакета в режиме энергосбережения. Минимальное значение: 60 (сек). (SVM7)");
                        return;
                    }
                    PowerSaveModeInterval = value;
                }
            }
            catch (Exception e)
            {
                HandleError(this, e);
            }
        }
        private bool CanChangePowerSaveModeInterval()
        {
            return CanChange;
        }
        public MvxCommand ChangePowerSaveModeIntervalCommand { get; set; }

        /// <summary>
        /// Angle in degrees per the prompt; range checks exist only in ChangeHeadingDiff.
        /// </summary>
        public int HeadingDiff
        {
            get => _headingDiff;
            set
            {
                if (_headingDiff != value)
                {
                    _headingDiff = value;
                    //send new setings in background without waiting
                    Task.Run(TrySendSettingsWithSubscriptonAsync);
                }
            }
        }

        /// <summary>
        /// Unlike the other editors, this one checks both bounds before assigning.
        /// </summary>
        private async void ChangeHeadingDiff()
        {
            try
            {
                var input = await UserInteraction.NumberInputAsync("Изменение азимута для отправки пакета (град)", "Введите изменение азимута для отправки пакета (град)", cancelText: "Отмена", okText: "OK", text: HeadingDiff.ToString()).ConfigureAwait(true);
                if (input.Ok)
                {
                    if (!int.TryParse(input.Text, out int value))
                    {
                        UserInteraction.Alert("Неверное числовое значение. (SVM8)");
                        return;
                    }
                    // Accepts 10 to 359 inclusive; for example 5 and 360 both produce the alert
                    // and nothing is sent.
                    if (value < MinHeadingDiff || value >= MaxHeadingDiff)
                    {
                        UserInteraction.Alert("Неверное значение изменения азимута. Введите значение в интервале от 10 до 360 (град). (SVM9)");
                        return;
                    }
                    HeadingDiff = value;
                }
            }
            catch (Exception e)
            {
                HandleError(this, e);
            }
        }
        private bool CanChangeHeadingDiff()
        {
            return CanChange;
        }
        public MvxCommand ChangeHeadingDiffCommand { get; set; }

        /// <summary>
        /// Navigates to StatisticsViewModel; navigation errors are reported instead of thrown.
        /// </summary>
        private void ShowStatistics()
        {
            try
            {
                ShowViewModel<StatisticsViewModel>();
            }
            catch (Exception e)
            {
                HandleError(this, e);
            }
        }
        public MvxCommand ShowStatisticsCommand { get; set; }

        public MvxCommand ApplySubscriptionCommand { get; }

        /// <summary>
        /// Re-evaluated by the command from UserCredentials each time it is queried.
        /// </summary>
        private bool CanApplySubscription()
        {
            return UserCredentials.IsDispatcher;
        }

        /// <summary>
        /// Sends the current view model state, including the selected subscription and dates,
        /// without the subscription check, so a dispatcher can apply a subscription when none is
        /// active. Errors are reported here and not rethrown.
        /// </summary>
        private async void ApplySubscription()
        {
            try
            {
                await TrySendSettingsAsync();
            }
            catch (Exception e)
            {
                HandleError(this, e, $"{nameof(ApplySubscription)}: Failed, {e.Message}.",
                            "Произошла ошибка при синхронизации подписки с сервером. Проверьте соединение с интернетом.");
            }
        }
        /// <summary>
        /// Plain settable properties mirroring the fields, so the bundle can write and read it
        /// whole; CanChange and DeviceId are not included.
        /// </summary>
        public class SavedState
        {
            public bool IsAutoRun { get; set; }
            public bool IsBlackBoxEnabled { get; set; }
            public DateTime SubscriptionStartDate { get; set; }
            public DateTime SubscriptionEndDate { get; set; }
            public MobileSubscriptionTypes SubscriptionType { get; set; }
            public bool IsEnabled { get; set; }
            public int NormalModeInterval { get; set; }
            public int MovementThresholdInM { get; set; }
            public bool IsAutoPowerSaveModeEnabled { get; set; }
            public bool UsePowerSaveMode { get; set; }
            public int PowerSaveModeInterval { get; set; }
            public int HeadingDiff { get; set; }
        }
    }
}
