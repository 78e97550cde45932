/*
 * Keeps the local chat database in step with the chat service by sending queued new messages and
 * read marks, pulling new messages into storage and refreshing the list of available chats. Work
 * arrives three ways: two timers poll either one chat or the chat list, messenger notifications
 * trigger an immediate pull, and messenger requests to create or read messages are sent at once.
 * Each Stop method unsubscribes with tokens saved by its Start method, so they must be paired.
 */
using System;
using System.Linq;
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using System.Threading;
using System.Threading.Tasks;
using MelraVan.ValvaVo.Mobile.Client.Portable.ChatService;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class ChatSynchronizer : IChatSynchronizer
    {
        private readonly ILog _log;
        private readonly IMvxMessenger _messenger;
        private readonly IChatDbStorage _chatDbStorage;
        private readonly IChatProvider _chatProvider;
        /// <summary>
        /// Each semaphore has a count of one and guards one kind of server call, so a send, a read
        /// mark and a receive can still overlap each other but never two of the same kind.
        /// </summary>
        private readonly SemaphoreSlim _sendMessageAsReadSlim;
        private readonly SemaphoreSlim _receiveMessagesSlim;
        private readonly SemaphoreSlim _sendMessageSlim;
        private readonly IChatConverter _chatConverter;
        /// <summary>
        /// MvvmCross keeps a subscription alive only while its token is held, so every token is
        /// kept in a field; these four are set by the Start methods and used by the matching Stop
        /// methods.
        /// </summary>
        private MvxSubscriptionToken _allChatMessageHasBeenReadSubscription;
        private MvxSubscriptionToken _newChatMessageSubscription;
        private MvxSubscriptionToken _newSpecificChatMessageSubscription;
        private MvxSubscriptionToken _allSpecificChatMessageHasBeenReadSubscription;
        private readonly MvxSubscriptionToken _chatMessageWillBeCreatedSubscription;
        private readonly MvxSubscriptionToken _chatMessagesWillBeReadSubscription;
        private readonly NbTimer _syncChatsTimer;
        private readonly NbTimer _syncChatTimer;
        public TimeSpan SyncInterval = TimeSpan.FromSeconds(10);
        public TimeSpan SyncDelay = TimeSpan.Zero;

        public ChatSynchronizer(ILog log, IMvxMessenger messenger, IChatDbStorage chatDbStorage, IChatProvider chatProvider, IChatConverter chatConverter)
        {
            _log = log;
            _messenger = messenger;
            _chatDbStorage = chatDbStorage;
            _chatProvider = chatProvider;
            _chatConverter = chatConverter;
            _syncChatsTimer = new NbTimer(log);
            _syncChatTimer = new NbTimer(log);
            _sendMessageSlim = new SemaphoreSlim(1, 1);
            _sendMessageAsReadSlim = new SemaphoreSlim(1, 1);
            _receiveMessagesSlim = new SemaphoreSlim(1, 1);
            // These two subscriptions are made at construction and no method here removes them, so
            // create and read requests are handled whether or not any synchronization has been
            // started.
            _chatMessageWillBeCreatedSubscription = messenger.Subscribe<ChatMessageWillBeCreatedMessage>(OnChatMessageWillBeCreatedMessage);
            _chatMessagesWillBeReadSubscription = messenger.Subscribe<ChatMessagesWillBeReadMessage>(OnChatMessagesWillBeReadMessage);
        }

        /// <summary>
        /// Handlers are async void, so each catches and logs everything; an escaping exception
        /// would be raised on the synchronization context rather than reaching any caller.
        /// </summary>
        private async void OnChatMessageWillBeCreatedMessage(ChatMessageWillBeCreatedMessage message)
        {
            try
            {
                await SendMessageAsync(message.Message).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                _log.Error(this, e);
            }
        }

        private async void OnChatMessagesWillBeReadMessage(ChatMessagesWillBeReadMessage message)
        {
            try
            {
                // All read marks start together, but the read semaphore lets them reach the server
                // one at a time; if any fail, the others still run and the first failure is logged
                // here.
                await Task.WhenAll(message.Messages.Select(this.SendMessageAsReadAsync)).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                _log.Error(this, e);
            }
        }

        /// <summary>
        /// Saves the converted copy returned by the server rather than the queued local model.
        /// </summary>
        private async Task SendMessageAsync(ChatMessageModel message)
        {
            try
            {
                await _sendMessageSlim.WaitAsync();
                var messageApi = await _chatProvider.SendMessageAsync(message.ChatId, message.Id, message.Body).ConfigureAwait(true);
                var messageDb = _chatConverter.FromApiModel(messageApi);
                _chatDbStorage.SaveMessage(messageDb);
            }
            catch (Exception e)
            {
                _log.Error(this, e);
                throw;
            }
            finally
            {
                _sendMessageSlim.Release();
            }
        }

        private async Task SendMessageAsReadAsync(ChatMessageModel message)
        {
            try
            {
                await _sendMessageAsReadSlim.WaitAsync();
                await _chatProvider.SendMessageReadAsync(message.Id).ConfigureAwait(false);
                // Local flags change only after the server call succeeds, so a failed read mark
                // leaves the stored flags as they were and a later SendMessagesAsync can try it
                // again.
                message.IsRead = true;
                message.WillBeRead = false;
                _chatDbStorage.SaveMessage(message);
            }
            catch (Exception e)
            {
                _log.Error(this, e);
                throw;
            }
            finally
            {
                _sendMessageAsReadSlim.Release();
            }
        }

        public async Task ReceiveMessagesAsync(Guid chatId, DateTime? fromDate, DateTime? toDate, int count)
        {
            try
            {
                await _receiveMessagesSlim.WaitAsync();
                // A null start date means the pull begins from the newest CreatedAt date stored
                // for this chat, which is how the notification handlers call it.
                fromDate = fromDate ?? _chatDbStorage.GetLastCreatedAtDate(chatId);
                var messagesResult = await _chatProvider.GetMessagesAsync(chatId, fromDate, toDate, count).ConfigureAwait(false);

                if (messagesResult.Messages.Any())
                {
                    // Only messages still in New status are acknowledged, and every
                    // acknowledgement must succeed before anything is saved. Example: three
                    // returned messages with one New give one SetDelivered2 call, then all three
                    // are saved with the server's MoreMessagesCount; an empty result saves
                    // nothing.
                    await Task.WhenAll(messagesResult.Messages.Where(m => m.Status == ChatMessageStatuses.New).Select(m => _chatProvider.SendMessageDeliveredAsync(m.Id))).ConfigureAwait(false);
                    var messagesDb = messagesResult.Messages.Select(m => _chatConverter.FromApiModel(m)).ToList();
                    _chatDbStorage.SaveMessages(chatId, messagesDb, messagesResult.MoreMessagesCount);
                }
            }
            catch (Exception e)
            {
                _log.Error(this, e);
                throw;
            }
            finally
            {
                _receiveMessagesSlim.Release();
            }
        }

        /// <summary>
        /// Queued creates all finish before any read mark is sent; failures are logged and
        /// swallowed so the caller's receive step still runs.
        /// </summary>
        private async Task SendMessagesAsync(Guid chatId)
        {
            try
            {
                var dbMessages = _chatDbStorage.GetQueuedMessages(chatId);
                await Task.WhenAll(dbMessages.Where(m => m.WillBeCreated).Select(SendMessageAsync)).ConfigureAwait(false);
                await Task.WhenAll(dbMessages.Where(m => m.WillBeRead).Select(SendMessageAsReadAsync)).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                _log.Error(this, e);
            }
        }

        public void StartSynchronizeChat(Guid chatId)
        {
            try
            {
                // Notifications are not filtered by chat: any of them triggers a pull for the chat
                // captured here, and each Start call overwrites the stored tokens.
                _allSpecificChatMessageHasBeenReadSubscription = _messenger.Subscribe<AllChatMessagesHasBeenReadNotificationMessage>(m => OnAllChatMessagesHasBeenReadNotificationMessage(m, chatId));
                _newSpecificChatMessageSubscription = _messenger.Subscribe<NewChatMessageNotificationMessage>(m => OnNewChatMessageNotificationMessage(m, chatId));

                _syncChatTimer.StartAsync(() => SynchronizeChatAsync(chatId) , SyncDelay, SyncInterval);
            }
            catch (Exception ex)
            {
                _log.Error(this, ex);
            }
        }

        public void StartSynchronizeChats()
        {
            try
            {
                _allChatMessageHasBeenReadSubscription = _messenger.Subscribe<AllChatMessagesHasBeenReadNotificationMessage>(this.OnAllChatMessagesHasBeenReadNotificationMessage);
                _newChatMessageSubscription = _messenger.Subscribe<NewChatMessageNotificationMessage>(this.OnNewChatMessageNotificationMessage);
                _syncChatsTimer.StartAsync(SynchronizeChatsAsync, SyncDelay, SyncInterval);
            }
            catch (Exception ex)
            {
                _log.Error(this, ex);
            }
        }

        public void StopSynchronizeChat()
        {
            try
            {
                // Relies on tokens saved by StartSynchronizeChat, so it must follow that call; any
                // exception is logged, not thrown.
                _messenger.Unsubscribe<AllChatMessagesHasBeenReadNotificationMessage>(_allSpecificChatMessageHasBeenReadSubscription);
                _messenger.Unsubscribe<NewChatMessageNotificationMessage>(_newSpecificChatMessageSubscription);
                _syncChatTimer.Stop();
            }
            catch (Exception ex)
            {
                _log.Error(this, ex);
            }
        }

        public void StopSynchronizeChats()
        {
            try
            {
                _messenger.Unsubscribe<AllChatMessagesHasBeenReadNotificationMessage>(_allChatMessageHasBeenReadSubscription);
                _messenger.Unsubscribe<NewChatMessageNotificationMessage>(_newChatMessageSubscription);
                _syncChatsTimer.Stop();
            }
            catch (Exception ex)
            {
                _log.Error(this, ex);
            }
        }

        public async Task SynchronizeChatAsync(Guid chatId)
        {
            try
            {
                // The date is read before queued messages are sent, because sending saves the
                // server's copy of each message; the pull then starts from the newest message
                // stored before this round.
                var lastCreatedAtDate = _chatDbStorage.GetLastCreatedAtDate(chatId);
                await this.SendMessagesAsync(chatId).ConfigureAwait(false);
                await this.ReceiveMessagesAsync(chatId, lastCreatedAtDate, null, 0).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                _log.Error(this, e);
            }
        }

        public async Task SynchronizeChatsAsync()
        {
            try
            {
                var availableChats = await _chatProvider.GetAvailableChatsAsync().ConfigureAwait(false);
                var availableChatsDb = availableChats.Select(c => _chatConverter.FromApiModel(c)).ToList();
                // Except compares chats with the chat model's Equals and GetHashCode; for example,
                // stored chats A, B, C against available A, C leave B as the only unavailable id.
                var unavailableChatIds = _chatDbStorage.GetChats().Except(availableChatsDb).Select(c => c.Id).ToList();
                _chatDbStorage.UpdateChats(availableChatsDb, unavailableChatIds);
            }
            catch (Exception e)
            {
                _log.Error(this, e);
            }
        }

        private async void OnAllChatMessagesHasBeenReadNotificationMessage(AllChatMessagesHasBeenReadNotificationMessage message, Guid chatId)
        {
            try
            {
                await ReceiveMessagesAsync(chatId, null, null, 0).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                _log.Error(this, ex);
            }
        }

        private async void OnNewChatMessageNotificationMessage(NewChatMessageNotificationMessage message, Guid chatId)
        {
            try
            {
                await ReceiveMessagesAsync(chatId, null, null, 0).ConfigureAwait(false);
                // The notified message is acknowledged only after the pull succeeds; a failed pull
                // skips the acknowledgement and is logged.
                await _chatProvider.SendMessageDeliveredAsync(message.MessageId).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                _log.Error(this, ex);
            }
        }

        private async void OnAllChatMessagesHasBeenReadNotificationMessage(AllChatMessagesHasBeenReadNotificationMessage message)
        {
            try
            {
                await SynchronizeChatsAsync().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                _log.Error(this, e);
            }
        }

        private async void OnNewChatMessageNotificationMessage(NewChatMessageNotificationMessage message)
        {
            try
            {
                await SynchronizeChatsAsync().ConfigureAwait(false);
                await _chatProvider.SendMessageDeliveredAsync(message.MessageId).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                _log.Error(this, e);
            }
        }
    }
}
