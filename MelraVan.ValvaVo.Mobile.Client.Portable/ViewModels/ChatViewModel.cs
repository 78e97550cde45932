/*
 * Shows one chat's messages and keeps them in step with the local chat storage. The chat id is
 * resolved once, at construction, into ChatIdAsync. Resume awaits that id, subscribes to
 * ChatUpdatedMessage and starts the synchronizer. Each update for this chat then runs Refresh,
 * which merges stored messages into Messages by time, queues new unread ones as read and updates
 * the others in place. Pause undoes Resume, and _activation stops a late Resume from subscribing;
 * sending and marking as read only queue work in storage.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Portable.Enums;
using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using Nito.AsyncEx;
using Plugin.Permissions.Abstractions;
using YandexMetricaPCL;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
    public class ChatViewModel : BaseViewModel
    {
	    private readonly IChatSynchronizer _chatSynchronizer;
	    private readonly IChatConverter _chatConverter;
	    private readonly IChatDbStorage  _chatDbStorage;
	    private readonly IKeyValueStorage _keyValueStorage;
	    private readonly ICarsContainer _carsContainer;

	    public int PageSize
	    {
		    get => _keyValueStorage.GetField<int>(this);
		    set => _keyValueStorage.SetField(this, value);
	    }

		public TimeSpan SyncInterval = TimeSpan.FromSeconds(10);
	    public TimeSpan SyncDelay = TimeSpan.Zero;

	    private ObservableCollection<ChatMessageViewModel> _messages;
		public ObservableCollection<ChatMessageViewModel> Messages
		{
			get => _messages;
		    set
			{
				_messages = value;
				RaisePropertyChanged(() => Messages);
			}
		}

		/// <summary>
		/// Created once in the constructor, so the lookup runs once per instance. Resume,
		/// SendMessage and MarkAllMessagesAsRead all await the same task, and a faulted lookup
		/// sends each of them to HandleError.
		/// </summary>
		private INotifyTaskCompletion<Guid> _chatIdAsync;
	    public INotifyTaskCompletion<Guid> ChatIdAsync
		{
			get => _chatIdAsync;
		    set
			{
				_chatIdAsync = value;
				RaisePropertyChanged(() => ChatIdAsync);
			}
		}

		private string _driverName;
		public string DriverName
		{
			get => _driverName;
			set
			{
				_driverName = value;
				RaisePropertyChanged(() => DriverName);
			}
		}

		private bool _hasMoreMessages;
		public bool HasMoreMessages
		{
			get => _hasMoreMessages;
			set
			{
				_hasMoreMessages = value;
				RaisePropertyChanged(() => HasMoreMessages);
			}
		}

		private string _newMessageBody;
		public string NewMessageBody
		{
			get => _newMessageBody;
			set
			{
				_newMessageBody = value;
				RaisePropertyChanged(() => NewMessageBody);
				// Re-checks CanSendMessage so the send command is enabled only while the body is
				// non-empty; clearing the body after a send disables it again.
				SendMessageCommand.RaiseCanExecuteChanged();
			}
		}

		public MvxCommand MarkAllMessagesAsReadCommand { get; set; }
		public MvxCommand SendMessageCommand { get; set; }

	    public IBillingSettings BillingSettings { get; }

	    public IUserCredentials UserCredentials { get; }

	    private MvxSubscriptionToken _chatUpdatedSubscription;

	    /// <summary>
	    /// Counts up on every Resume and Pause, so a Resume whose chat id resolves after a later
	    /// Pause starts nothing.
	    /// </summary>
	    private int _activation;

	    public ChatViewModel(IChatSynchronizer chatSynchronizer,
		    IChatConverter chatConverter, ILog log,
		    INbUserInteraction userInteraction, IMvxMessenger messenger, IBillingSettings billingSettings, IChatDbStorage dbStorage, IUserCredentials userCredentials, IKeyValueStorage keyValueStorage, ICarsContainer carsContainer, IYandexMetrica yandexMetrica, IVersionService versionService, IWialonEndPoint wialonEndPoint, IPermissions permissions) : base(permissions, log, messenger, userInteraction, yandexMetrica, versionService, wialonEndPoint)
	    {
		    BillingSettings = billingSettings;
		    _chatSynchronizer = chatSynchronizer;
		    _chatConverter = chatConverter;
		    _chatDbStorage = dbStorage;
		    UserCredentials = userCredentials;
		    _keyValueStorage = keyValueStorage;
		    _carsContainer = carsContainer;

		    // Starts the chat lookup at construction, not on Resume, so for a driver the chat sync
		    // begins as soon as the view model exists.
		    ChatIdAsync = NotifyTaskCompletion.Create(GetChatIdAsync);
		    MarkAllMessagesAsReadCommand = new MvxCommand(MarkAllMessagesAsRead);
			// Must exist before anything sets NewMessageBody, because that setter calls
			// RaiseCanExecuteChanged on it.
			SendMessageCommand = new MvxCommand(SendMessage, CanSendMessage);

		    Messages = new ObservableCollection<ChatMessageViewModel>();
	    }

	    /// <summary>
	    /// Places a message next to the existing one closest in CreatedAt: before it when the
	    /// neighbour is later, after it when it is earlier. If the list is empty, it is appended.
	    /// </summary>
	    private void InsertMessage(ChatMessageViewModel message)
	    {
			// OrderBy is a stable sort, so when two messages are equally close the one with the
			// lower index wins.
			var closestMessage = Messages
					.Select((m, i) => new MessageTimeDiff(i, m, message))
					.OrderBy(m => m.TimeAbs)
					.FirstOrDefault();
		    if (closestMessage == null)
		    {
				Messages.Add(message);
				return;
		    }

		    // TimeSign is +1 when the neighbour is later than the new message. Example: neighbour
		    // at index 3, 2 s later, gives index 3; 2 s earlier gives index 4, which appends after
		    // a last neighbour.
		    var indexToInsert = closestMessage.TimeSign < 0 ? closestMessage.Position + 1 : closestMessage.Position;

			Messages.Insert(indexToInsert, message);
	    }

	    /// <summary>
	    /// Compares an existing message (left) with the new one (right). Example: existing at
	    /// 12:00:05 and new at 12:00:03 give 2000 ms, so TimeAbs is 2000 and TimeSign is +1; equal
	    /// times give TimeSign 0, which makes InsertMessage insert before the neighbour.
	    /// </summary>
	    private class MessageTimeDiff
		{
			public MessageTimeDiff(int position, ChatMessageViewModel left, ChatMessageViewModel right)
			{
				Position = position;
				var millisecondsDiff = (left.CreatedAt - right.CreatedAt).TotalMilliseconds;
				TimeAbs = Math.Abs(millisecondsDiff);
				TimeSign = Math.Sign(millisecondsDiff);
			}

			public int Position { get; }
			public double TimeAbs { get; }
			public int TimeSign { get; }
		}

	    private void EnqueueMessagesAsRead(Guid chatId, IEnumerable<ChatMessageViewModel> messages)
	    {
		    // Only unread messages are queued; the list may be empty and is still passed to
		    // storage.
		    var idsToEnqueue = messages
			    .Where(m => !m.IsRead)
			    .Select(m => m.Id)
			    .ToList();
		    _chatDbStorage.EnqueueMessagesAsRead(chatId, idsToEnqueue);
	    }

	    /// <summary>
	    /// Reloads every stored message for the chat on each call. Intersect and Except match
	    /// stored messages to shown ones through ChatMessageViewModel equality, so that equality
	    /// decides what counts as new and what is already shown.
	    /// </summary>
	    private void Refresh(Guid chatId)
		{
			try
			{
				var allMessages = _chatDbStorage
					.GetMessages(chatId)
					.Select(_chatConverter.ToViewModel)
					.ToList();

				var messagesIntersection = allMessages
					.Intersect(Messages)
					.ToList();

				var messagesToCreate = allMessages.Except(Messages).ToList();
				if (messagesToCreate.Count > 0)
				{
					if (Messages.Count == 0)
					{
						// An empty list is replaced in one step. This keeps the stored order and
						// raises one Messages change instead of one insert per message, but it
						// also swaps the collection instance.
						InvokeOnMainThread(() => { Messages = new ObservableCollection<ChatMessageViewModel>(messagesToCreate); });
					}
					else
					{
						foreach (var message in messagesToCreate)
						{
							// Each insert is posted to the main thread on its own and finds its
							// place by time, so the stored order doesn't matter on this path.
							InvokeOnMainThread(() => { InsertMessage(message); });
						}
					}

					// Messages seen for the first time are queued as read as soon as they are
					// placed for display.
					EnqueueMessagesAsRead(chatId, messagesToCreate);
				}

				if (messagesToCreate.Any())
				{
					Messenger.Publish(new ChatMessageAddedMessage(this, messagesToCreate.Count, Messages.Count));
				}

				// Existing rows are updated in place rather than replaced, so the same objects
				// stay bound; status, timestamp and author are copied from storage.
				foreach (var messageToUpdate in messagesIntersection)
				{
					var fromDbMessage = allMessages.FirstOrDefault(m => m.Equals(messageToUpdate));
					var currentGridMessage = Messages.FirstOrDefault(m => m.Equals(messageToUpdate));
					if (currentGridMessage == null || fromDbMessage == null) continue;
					currentGridMessage.IsRead = fromDbMessage.IsRead;
					currentGridMessage.IsDelivered = fromDbMessage.IsDelivered;
					currentGridMessage.IsFromDispatcher = fromDbMessage.IsFromDispatcher;
					currentGridMessage.CreatedAt = fromDbMessage.CreatedAt;
					currentGridMessage.CreatedBy = fromDbMessage.CreatedBy;
				}
			}
			catch (Exception ex)
			{
				HandleError(this,ex);
			}
		}

	    private void OnChatUpdated(ChatUpdatedMessage message, Guid chatId)
	    {
		    try
		    {
				// The subscription receives updates for every chat, so updates for other chats
				// stop here.
				if (message.ChatId != chatId) return;
			    Refresh(chatId);
		    }
		    catch (Exception ex)
		    {
			    HandleError(this, ex, $"OnChatUpdated: Failed, {ex.Message}.");
		    }
	    }

	    public override async void Resume()
		{
		    try
		    {
			    YandexMetrica.ReportEvent("Пользователь на экране Чат");
			    // Example: Resume takes activation 1, then a Pause raises _activation to 2 before
			    // the id resolves; 1 != 2, so the subscription is skipped.
			    var activation = ++_activation;
				// ConfigureAwait(false) may resume off the main thread; SubscribeOnMainThread
				// still delivers each update on the main thread.
				var chatId = await ChatIdAsync.Task.ConfigureAwait(false);
				// Guid.Empty means the driver has no chat, and a changed activation means the screen
				// was paused meanwhile; in both cases no subscription or sync is started.
				if (chatId != Guid.Empty && activation == _activation)
				{
				    // The token is kept so Pause can unsubscribe. MvvmCross messenger
				    // subscriptions are held weakly by default and stay alive only while their
				    // token is referenced.
				    _chatUpdatedSubscription = Messenger.SubscribeOnMainThread<ChatUpdatedMessage>((m) => OnChatUpdated(m,chatId));
					 _chatSynchronizer.StartSynchronizeChat(chatId);
				}
		    }
		    catch (Exception ex)
		    {
			    HandleError(this, ex);
		    }

		}

		public override void Pause()
		{
			try
			{
				// Counted before the null check, so a Resume still awaiting its chat id is
				// cancelled even when nothing has subscribed yet.
				_activation++;
				if (_chatUpdatedSubscription == null) return;
				Messenger.Unsubscribe<ChatUpdatedMessage>(_chatUpdatedSubscription);
				_chatSynchronizer.StopSynchronizeChat();
			}
			catch (Exception ex)
			{
				HandleError(this, ex);
			}
		}

	    /// <summary>
	    /// A driver syncs chats and uses the first stored chat, or Guid.Empty if there is none;
	    /// DriverName is set along the way, and SendMessage uses it as the author. A dispatcher
	    /// uses the selected vehicle's id, read once. Any other role faults ChatIdAsync with
	    /// ArgumentException.
	    /// </summary>
	    private async Task<Guid> GetChatIdAsync()
	    {
		    switch (UserCredentials.Role)
		    {
			    case UserRole.Driver:
					await _chatSynchronizer.SynchronizeChatsAsync().ConfigureAwait(false);
					var chat = _chatDbStorage.GetChats().FirstOrDefault();
				    if (chat == null) return Guid.Empty;
				    DriverName = chat.DriverName;
				    return chat.Id;
			    case UserRole.Dispatcher:
				    return _carsContainer.SelectedVehicle.Id;
		    }
	        throw new ArgumentException("Invalid user role");
	    }

		public void Clear()
		{
			_chatDbStorage.Clear();
			Messages.Clear();
			Pause();
		}

		public void CarChangeUpdate(Guid chatId)
		{
			_messages.Clear();
			RaisePropertyChanged(() => Messages);
		}

        /// <summary>
        /// Turns any collection change into a Messages property change, so bindings on the property
        /// itself re-read the list.
        /// </summary>
        public void ContentCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			RaisePropertyChanged(() => Messages);
		}

		private bool CanSendMessage()
		{
			return !string.IsNullOrEmpty(NewMessageBody);
		}

		private async void SendMessage()
		{
			try
			{
				var chatId = await ChatIdAsync.Task.ConfigureAwait(true);

				// A driver's message is authored with the DriverName set by GetChatIdAsync, and a
				// dispatcher's has an empty author; the time is taken in UTC.
				var message = new ChatMessageModel
				{
					Body = NewMessageBody,
					ChatId = chatId,
					Id = Guid.NewGuid(),
                    CreatedAt = DateTime.UtcNow,
					CreatedBy = UserCredentials.Role == UserRole.Driver ? _driverName : string.Empty
				};

				// The message is only queued in storage; it is not added to Messages here.
				_chatDbStorage.EnqueueMessageToCreate(message);
				NewMessageBody = string.Empty;

				OnMessageSent();
			}
			catch (Exception ex)
			{
				HandleError(this, ex);
			}
		}

		private void OnMessageSent()
		{
			Messenger.Publish(new ChatMessageSentMessage(this, Messages.Count));
		}

        private async void MarkAllMessagesAsRead()
		{
			try
			{
				var chatId = await ChatIdAsync.Task.ConfigureAwait(true);
                // Unlike EnqueueMessagesAsRead, this queues every shown id, read or not.
                var idsToEnqueue = Messages.Select(m => m.Id).ToList();
				_chatDbStorage.EnqueueMessagesAsRead(chatId, idsToEnqueue);
			}
			catch (Exception ex)
			{
				HandleError(this, ex);
			}
		}
	}
}
