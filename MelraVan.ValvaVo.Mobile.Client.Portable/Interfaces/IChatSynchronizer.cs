/*
 * Chat synchronization control: start and stop for one chat or for all chats, awaitable one-shot
 * syncs, and a fetch bounded by dates and a count.
 */
using System;
using System.Threading.Tasks;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IChatSynchronizer
    {
        void StartSynchronizeChat(Guid chatId);

        void StartSynchronizeChats();

        void StopSynchronizeChat();

        void StopSynchronizeChats();

        Task SynchronizeChatAsync(Guid chatId);

        Task SynchronizeChatsAsync();

        Task ReceiveMessagesAsync(Guid chatId, DateTime? fromDate, DateTime? toDate, int count);
    }
}
