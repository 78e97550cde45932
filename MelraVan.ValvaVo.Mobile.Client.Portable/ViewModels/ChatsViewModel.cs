/*
 * Keeps a list of chats loaded from local chat storage, plus a view of that list filtered by
 * driver name, for display. Resume subscribes to two messenger messages on the main thread and
 * starts chat synchronization. A ChatsUpdatedMessage reloads and merges the whole list through
 * Refresh, while a ChatUpdatedMessage updates one chat's last message through RefreshChat. Pause
 * disposes both subscriptions and stops synchronization, so it pairs with Resume. Changes to the
 * full list end in EnsureFiltered, and selecting a chat selects the matching vehicle and opens its
 * details with the chat shown.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
    using Interfaces;

    using Models;

    using Plugin.Permissions.Abstractions;

    using MvvmCross.Core.ViewModels;
    using MvvmCross.Plugins.Messenger;

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using YandexMetricaPCL;

    /// <summary>The chats view model.</summary>
    public class ChatsViewModel : BaseViewModel
    {
        /// <summary>
        /// The full chat list, merged in place by Refresh; when no filter is active, FilteredChats
        /// refers to this same instance.
        /// </summary>
        private ObservableCollection<ChatItemViewModel> _originalChats;

        private ObservableCollection<ChatItemViewModel> _filteredChats;

        private string _filterTerm;

        private bool _isRefreshing;

        private bool _isLoading;

        /// <summary>
        /// Tokens kept so that Pause can dispose the subscriptions made in Resume.
        /// </summary>
        private IDisposable _chatsUpdatedSubscription;

        private IDisposable _chatUpdatedSubscription;

        private readonly IChatConverter _chatConverter;

        private readonly ICarsContainer _carsContainer;

        private readonly IChatDbStorage _chatDbStorage;

        private readonly IChatSynchronizer _chatSynchronizer;

        public IBillingSettings BillingSettings { get; set; }

        public event EventHandler OpenMainMenuEvent;

        public ObservableCollection<ChatItemViewModel> OriginalChats
        {
            get => _originalChats;

            set
            {
                _originalChats = value;
                RaisePropertyChanged(() => OriginalChats);
            }
        }

        public ObservableCollection<ChatItemViewModel> FilteredChats
        {
            get => _filteredChats;

            set
            {
                _filteredChats = value;
                RaisePropertyChanged(() => FilteredChats);
            }
        }

        public string FilterTerm
        {
            get => _filterTerm;

            set
            {
                _filterTerm = value;
                // The filtered list is rebuilt before the change is raised, so bindings reading
                // FilterTerm see a matching FilteredChats.
                EnsureFiltered();
                RaisePropertyChanged(() => FilterTerm);
            }
        }

        /// <summary>
        /// A term of exactly one character matches neither property, so EnsureFiltered leaves
        /// FilteredChats unchanged: "a" keeps the previous list, while "ab" filters.
        /// </summary>
        private bool ShouldBeFiltered => !string.IsNullOrEmpty(_filterTerm) && _filterTerm.Length >= 2;
        private bool ShouldBeOriginal => string.IsNullOrEmpty(_filterTerm);

        public bool IsRefreshing
        {
            get => _isRefreshing;

            set
            {
                _isRefreshing = value;
                RaisePropertyChanged(() => IsRefreshing);
            }
        }

        public bool IsLoading
        {
            get => _isLoading;

            set
            {
                _isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }

        public MvxCommand RefreshCommand { get; }

        public MvxCommand OpenSwipeMenu { get; }

        public MvxCommand<ChatItemViewModel> SelectCarCommand { get; }

        public ChatsViewModel(IBillingSettings billingSettings, IChatConverter chatConverter,
            ICarsContainer carsContainer, ILog log, IMvxMessenger messenger,
            INbUserInteraction userInteraction, IChatDbStorage chatDbStorage, IChatSynchronizer chatSynchronizer,
            IYandexMetrica yandexMetrica, IVersionService versionService, IWialonEndPoint wialonEndPoint, IPermissions permissions)
            : base(permissions, log, messenger, userInteraction, yandexMetrica, versionService, wialonEndPoint)
        {
            BillingSettings = billingSettings;
            _chatConverter = chatConverter;
            _carsContainer = carsContainer;
            _chatDbStorage = chatDbStorage;
            _chatSynchronizer = chatSynchronizer;
            RefreshCommand = new MvxCommand(Refresh);
            OpenSwipeMenu = new MvxCommand(OpenMenu);
            FilterTerm = string.Empty;
            SelectCarCommand = new MvxCommand<ChatItemViewModel>(ShowVehicleChat);
            _originalChats = new ObservableCollection<ChatItemViewModel>();
        }

        private void Refresh()
        {
            try
            {
                // Only chats that have messages are kept; the set operations below compare items
                // with ChatItemViewModel's own equality, so an item stands for the same chat
                // across reloads.
                var chats = _chatDbStorage.GetChats().Select(_chatConverter.ToItemViewModel)
                    .Where(m => m.HasMessages).ToList();

                var existingChats = chats.Intersect(OriginalChats).ToList();
                var newChats = chats.Except(OriginalChats).ToList();
                var chatsForRemoving = OriginalChats.Except(chats).ToList();

                // The first load replaces the collection and raises its change notice. Later loads
                // edit it in place so that bound views see single insertions and removals.
                if (!OriginalChats.Any())
                {
                    OriginalChats = new ObservableCollection<ChatItemViewModel>(newChats);
                }
                else
                {
                    foreach (var chat in newChats)
                    {
                        // Each new chat goes to the top, so new chats [A, B] end up ordered B, A,
                        // then the older ones.
                        OriginalChats.Insert(0, chat);
                    }

                    // Intersect yields items from the freshly loaded list, so both the new and
                    // current versions are looked up by equality.
                    foreach (var chatToUpdate in existingChats)
                    {
                        var newVersion = chats.FirstOrDefault(m => m.Equals(chatToUpdate));
                        var currentVersion = OriginalChats.FirstOrDefault(m => m.Equals(chatToUpdate));

                        if (currentVersion != null && newVersion != null)
                        {
                            // Only LastMessage is copied, and the existing item otherwise stays as
                            // it was.
                            currentVersion.LastMessage = newVersion.LastMessage;
                        }
                    }

                    foreach (var chat in chatsForRemoving)
                    {
                        OriginalChats.Remove(chat);
                    }
                }

                // Rebuilds the filtered list. Without a filter, this points FilteredChats at the
                // current OriginalChats, which matters after the first load has replaced it.
                EnsureFiltered();
            }
            catch (Exception ex)
            {
                // Failures are reported through HandleError instead of propagating to the command.
                HandleError(this, ex, $"Refresh: Failed, {ex.Message}.");
            }
        }

        private void OpenMenu()
        {
            // Raised with a null sender.
            OpenMainMenuEvent?.Invoke(null, EventArgs.Empty);
        }

        private async void ShowVehicleChat(ChatItemViewModel chat)
        {
            try
            {
                // The vehicles tab loads the vehicle list; a chat opened before that tab has
                // loaded it loads the list here first.
                if (!_carsContainer.Vehicles.Any())
                {
                    // ConfigureAwait(true) resumes on the captured context, so the selection and
                    // navigation below continue there.
                    await _carsContainer.ForceRefreshVehiclesAsync().ConfigureAwait(true);
                }
                // Matched by the chat's Id. If no vehicle matches, SelectedVehicle becomes null
                // and navigation still proceeds.
                var vehicle = _carsContainer.Vehicles.FirstOrDefault(x => x.Id == chat.Id);
                _carsContainer.SelectedVehicle = vehicle;
                ShowViewModel<VehicleDetailsViewModel>(new { isChatOpened = true });
            }
            catch (Exception ex)
            {
                HandleError(this, ex, $"ShowVehicleChat: Failed, {ex.Message}.");
            }
        }

        private void EnsureFiltered()
        {
            if (ShouldBeFiltered)
            {
                // Both sides are lowercased, so matching ignores case, and chats without a driver
                // name never match. The result is a new collection, so later in-place edits to
                // OriginalChats reach it only on the next rebuild.
                var filterTerm = FilterTerm.ToLower();
                var filteredList = OriginalChats.Where(c =>
                    !string.IsNullOrEmpty(c.DriverName) && c.DriverName.ToLower().Contains(filterTerm))
                                                .ToList();

                FilteredChats = new ObservableCollection<ChatItemViewModel>(filteredList);
            }

            else if (ShouldBeOriginal)
            {
                FilteredChats = OriginalChats;
            }
        }

        private void RefreshChat(Guid chatId)
        {
            try
            {
                // A chat not yet in the list is ignored here and only appears after a full
                // Refresh.
                var chatVm = OriginalChats.FirstOrDefault(c => c.Id == chatId);
                var chatModel = _chatDbStorage.GetChat(chatId);

                var lastMessage = chatModel?.LastMessage;
                // The list item is updated only when it exists and the stored chat has a last
                // message.
                if (chatVm != null && lastMessage != null)
                {
                    chatVm.LastMessage = _chatConverter.ToViewModel(chatModel.LastMessage);
                }
            }
            catch (Exception ex)
            {
                HandleError(this, ex, $"RefreshChat: Failed, {ex.Message}.");
            }
        }

        public override void Resume()
        {
            try
            {
                // Handlers run on the main thread because they change collections that the UI
                // binds to.
                _chatsUpdatedSubscription = Messenger
                    .SubscribeOnMainThread<ChatsUpdatedMessage>(m => { Refresh(); });
                _chatUpdatedSubscription = Messenger
                    .SubscribeOnMainThread<ChatUpdatedMessage>(m => { RefreshChat(m.ChatId); });

                _chatSynchronizer.StartSynchronizeChats();
            }
            catch (Exception ex)
            {
                HandleError(this, ex, $"Resume: Failed, {ex.Message}.");
            }
        }

        public override void Pause()
        {
            try
            {
                // The null checks let Pause run even when Resume never assigned the tokens.
                _chatsUpdatedSubscription?.Dispose();
                _chatUpdatedSubscription?.Dispose();
                _chatSynchronizer.StopSynchronizeChats();
            }
            catch (Exception ex)
            {
                HandleError(this, ex, $"Pause: Failed, {ex.Message}.");
            }
        }
    }
}
