/*
 * Wraps each chat service operation in a typed task by naming the remote operation as a string,
 * pairing it with its generated completed-event-args type and handing the arguments to the shared
 * service client container, which does the actual invocation. Every call passes
 * UserCredentialsMethodPosition.LastArguments. The class holds no state beyond the container and
 * the current credentials, and only SendMessageAsync reads those credentials, to decide sender and
 * recipient.
 */
using System;
using System.Collections.ObjectModel;
using MelraVan.ValvaVo.Mobile.Client.Portable.ChatService;
using MelraVan.ValvaVo.Mobile.Client.Portable.Enums;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using System.Threading.Tasks;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class ChatProvider : IChatProvider
    {
        private readonly IServiceClientContainer<ChatServiceClient> _serviceClientContainer;
        private readonly IUserCredentials _userCredentials;

        public ChatProvider(IServiceClientContainer<ChatServiceClient> serviceClientContainer, IUserCredentials userCredentials)
        {
            _serviceClientContainer = serviceClientContainer;
            _userCredentials = userCredentials;
        }

        public Task<GetMessagesResult> GetMessagesAsync(Guid chatId, DateTime? dateFrom, DateTime? dateTo, int count)
        {
            // Arguments are passed positionally, so their order must match the remote GetMessages
            // operation, not only this method's parameter list.
            return _serviceClientContainer.ExecuteWithUserCredentialsAsync<GetMessagesResult, GetMessagesCompletedEventArgs>("GetMessages", UserCredentialsMethodPosition.LastArguments, chatId, dateFrom, dateTo, count);
        }

        public Task<ObservableCollection<ChatMessage>> GetUnreadMessagesAsync(Guid chatId, ChatParticipants to)
        {
            return _serviceClientContainer.ExecuteWithUserCredentialsAsync<ObservableCollection<ChatMessage>, GetNewMessagesCompletedEventArgs>("GetNewMessages", UserCredentialsMethodPosition.LastArguments, chatId, to);
        }

        public Task SendMessageDeliveredAsync(Guid messageId)
        {
            // The Nothing result type carries no value; callers can only await completion or
            // failure.
            return _serviceClientContainer.ExecuteWithUserCredentialsAsync<Nothing, SetDelivered2CompletedEventArgs>("SetDelivered2", UserCredentialsMethodPosition.LastArguments, messageId);
        }

        public Task SendMessageReadAsync(Guid messageId)
        {
            return _serviceClientContainer.ExecuteWithUserCredentialsAsync<Nothing, SetRead2CompletedEventArgs>("SetRead2", UserCredentialsMethodPosition.LastArguments, messageId);
        }

        public Task<ChatMessage> SendMessageAsync(Guid chatId, Guid messageId, string message)
        {
            // Sender and recipient are always opposite: a Dispatcher role sends as Dispatcher to
            // MobileUser, and every other role sends as MobileUser to Dispatcher.
            var from = _userCredentials.Role.Equals(UserRole.Dispatcher) ? ChatParticipants.Dispatcher : ChatParticipants.MobileUser;
            var to = !_userCredentials.Role.Equals(UserRole.Dispatcher) ? ChatParticipants.Dispatcher : ChatParticipants.MobileUser;
            // The argument order here (body, message id, from, to, chat id) differs from this
            // method's own parameter order and must match the remote SendMessage2 operation.
            return _serviceClientContainer.ExecuteWithUserCredentialsAsync<ChatMessage, SendMessage2CompletedEventArgs>("SendMessage2", UserCredentialsMethodPosition.LastArguments, message, messageId, from, to, chatId);
        }

        public Task<ChatMessage> GetMessageByIdAsync(Guid messageId)
        {
            return _serviceClientContainer.ExecuteWithUserCredentialsAsync<ChatMessage, GetMessageById2CompletedEventArgs>("GetMessageById2", UserCredentialsMethodPosition.LastArguments, messageId);
        }

        public Task<ObservableCollection<Chat>> GetAvailableChatsAsync()
        {
            return _serviceClientContainer.ExecuteWithUserCredentialsAsync<ObservableCollection<Chat>, GetAvailableChatsCompletedEventArgs>("GetAvailableChats", UserCredentialsMethodPosition.LastArguments);
        }
    }
}
