/*
 * Base class for the client's view models, bundling shared services with error reporting, a
 * one-shot runtime permission request, an update prompt and persistence of the last error. When
 * the view appears, it starts a background DNS host lookup for the Wialon endpoint. If
 * ShouldRequestPermissions is set, it then asks for whichever of the location, phone and storage
 * permissions are not yet granted. HandleError logs the exception, stores it in LastErrorMessage,
 * reports it to Yandex Metrica and publishes an ErrorOccurredMessage whose text depends on the
 * error type. SaveStateToBundle and ReloadFromBundle round-trip LastErrorMessage through a private
 * SavedState object.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Portable.Exceptions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using Plugin.Permissions.Abstractions;
using YandexMetricaPCL;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
    public class BaseViewModel : MvxViewModel
    {
        /// <summary>
        /// Holds the technical message, not the user-facing text; the setter raises a change
        /// notification even when the value is unchanged.
        /// </summary>
        private string _lastErrorMessage;

        public string LastErrorMessage
        {
            get => _lastErrorMessage;
            set
            {
                _lastErrorMessage = value;
                RaisePropertyChanged(() => LastErrorMessage);
            }
        }

        /// <summary>
        /// One-shot flag: EnsurePermissionsGranted clears it before its first await, so later
        /// appearances skip the request until a caller sets it again.
        /// </summary>
        public bool ShouldRequestPermissions { get; set; }

        protected INbUserInteraction UserInteraction { get; }

        protected ILog Log { get; }

        protected IMvxMessenger Messenger { get; }

        protected IYandexMetrica YandexMetrica { get; }

        public bool ShouldSaveState { get; set; } = true;

        private readonly IPermissions _permissions;
        private readonly IVersionService _versionService;
        private readonly IWialonEndPoint _wialonEndPoint;

        public BaseViewModel(
            IPermissions permissions,
            ILog log,
            IMvxMessenger messenger,
            INbUserInteraction userInteraction,
            IYandexMetrica yandexMetrica,
            IVersionService versionService,
            IWialonEndPoint wialonEndPoint)
        {
            _permissions = permissions;
            _versionService = versionService;
            _wialonEndPoint = wialonEndPoint;
            Log = log;
            UserInteraction = userInteraction;
            YandexMetrica = yandexMetrica;
            Messenger = messenger;
        }

        /// <summary>
        /// Checks each permission in turn and requests only the missing ones in a single call,
        /// without inspecting the result; for example, if only Phone is denied, the request array
        /// holds just Phone.
        /// </summary>
        private async Task EnsurePermissionsGranted()
        {
            try
            {
                ShouldRequestPermissions = false;

                var permissions = new[]
                {
                    Permission.Location,
                    Permission.Phone,
                    Permission.Storage
                };
                var notGrantedPermissions = new System.Collections.Generic.List<Permission>();
                foreach (var p in permissions)
                {
                    var status = await _permissions.CheckPermissionStatusAsync(p);
                    if (status != PermissionStatus.Granted)
                        notGrantedPermissions.Add(p);
                }
                if (notGrantedPermissions.Count > 0)
                    await _permissions.RequestPermissionsAsync(notGrantedPermissions.ToArray());
            
            }
            catch (TaskCanceledException)
            {
                // no biggie
                // this happens when the app gets suspended (eg. android permissions UI
                // is displayed or a dialog is shown)
            }
        }

        public override async void ViewAppeared()
        {
            base.ViewAppeared();

            // Runs on every appearance and is not awaited, so it starts whether or not the
            // permission check that follows happens.
            _wialonEndPoint.ResolveHostFromDnsInBackground();

            if(ShouldRequestPermissions)
                await EnsurePermissionsGranted();
        }

        /// <summary>
        /// The error must be non-null because its Message is read at once. A connection-type
        /// exception replaces any userMessage the caller passed, the settings-access-denied case
        /// replaces that, and otherwise errorMessage is published; for example, a WebException with
        /// userMessage "X" publishes ConnectionErrorText.
        /// </summary>
        public void HandleError(object sender, Exception error, string errorMessage = null, string userMessage = null)
        {
            Log.Error(this, error);

            errorMessage = errorMessage ?? error.Message;

            LastErrorMessage = errorMessage;

            YandexMetrica.ReportError(errorMessage, error);

            if(error is ServiceClientException
                || error is WebException
                || error is SocketException
                || error is CommunicationException)
                userMessage = Resources.ConnectionErrorText;

            // Compares the exception's own message, not an errorMessage override passed by the
            // caller.
            if (error?.Message == Resources.SettingsAccessDeniedText)
                userMessage = Resources.TrackerDisabledText;

            Messenger.Publish(new ErrorOccurredMessage(this, userMessage ?? errorMessage));
        }

        public virtual void Pause()
        {
        }

        public virtual void Resume()
        {
        }

        protected override void ReloadFromBundle(IMvxBundle state)
        {
            base.ReloadFromBundle(state);

            var savedState = state.Read<SavedState>();

            LastErrorMessage = savedState.LastErrorMessage;
        }

        protected override void SaveStateToBundle(IMvxBundle bundle)
        {
            base.SaveStateToBundle(bundle);

            var savedState = new SavedState
            {
                LastErrorMessage = LastErrorMessage
            };

            bundle.Write(savedState);
        }

        /// <summary>
        /// Prompts only when the version service reports an update, showing the version and market
        /// name; StartUpdate runs only if the user picks Yes.
        /// </summary>
        public async Task CheckForUpdates()
        {
            var (version, updateAvailable) = _versionService.UpdateAvailable();

            if (updateAvailable)
            {
                if(await UserInteraction.ConfirmAsync(
                   string.Format(Resources.UpdateConfirmation, 
                       version, 
                       _versionService.GetMarketName()), 
                   "",
                   Resources.Yes, 
                   Resources.No))
                {
                    _versionService.StartUpdate();
                }
            }
        }

        class SavedState
        {
            public string LastErrorMessage { get; set; }
        }
    }
}
