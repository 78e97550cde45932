/*
 * Async chat calls that return the ChatService wire types. GetMessagesAsync takes an optional date
 * range and a count, and yields a GetMessagesResult whose MoreMessagesCount sits beside the
 * returned Messages. SendMessageAsync takes a caller-chosen message Guid, as SendMessage2 in
 * IChatService does. The delivered and read marks take only a message id.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

using MelraVan.ValvaVo.Mobile.Client.Portable.ChatService;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IChatProvider
    {
        Task<GetMessagesResult> GetMessagesAsync(Guid chatId, DateTime? dateFrom, DateTime? dateTo, int count);

        Task<ObservableCollection<ChatMessage>> GetUnreadMessagesAsync(Guid chatId, ChatParticipants to);

        Task SendMessageDeliveredAsync(Guid messageId);

        Task SendMessageReadAsync(Guid messageId);

        Task<ChatMessage> SendMessageAsync(Guid chatId, Guid messageId, string message);

        Task<ObservableCollection<Chat>> GetAvailableChatsAsync();

        Task<ChatMessage> GetMessageByIdAsync(Guid messageId);
    }
}
