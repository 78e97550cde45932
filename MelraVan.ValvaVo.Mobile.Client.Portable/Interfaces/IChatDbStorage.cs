/*
 * Local storage of chats and chat messages, with its own DatabaseName. UpdateChats applies a batch
 * in one call: a list of ChatModel to insert or update, and a list of chat ids to delete.
 * SaveMessages stores a chat's message list together with a hasMoreCount. The two Enqueue methods
 * record a message to create and message ids to mark read, and GetQueuedMessages lists queued
 * messages for a chat.
 */
using System;
using System.Collections.Generic;

using MelraVan.ValvaVo.Mobile.Client.Portable.ChatService;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IChatDbStorage
    {
        string DatabaseName { get; }

        IList<ChatModel> GetChats();

        ChatModel GetChat(Guid chatId);

        ChatModel GetFirstOrDefaultChat();

        void UpdateChats(IList<ChatModel> chatsToInsertOrUpdate, IList<Guid> chatIdsToDelete);

        DateTime? GetLastCreatedAtDate(Guid chatId);

        IList<ChatMessageModel> GetMessages(Guid chatId);

        IList<ChatMessageModel> GetQueuedMessages(Guid chatId);

        void SaveMessages(Guid chatId, IList<ChatMessageModel> messages, int hasMoreCount);

        void DeleteMessage(Guid chatId, Guid messageId);

        void SaveMessage(ChatMessageModel message);

        void Clear();

        void EnqueueMessageToCreate(ChatMessageModel message);

        void EnqueueMessagesAsRead(Guid chatId, IList<Guid> messageIds);
    }
}
