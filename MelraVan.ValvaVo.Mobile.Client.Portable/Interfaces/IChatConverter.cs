/*
 * Translates chat data between the chat service's API types, the app's models and view models.
 * Messages convert both ways at each boundary, while chats only go from API to model and from
 * model to list-item view model.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.ChatService;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IChatConverter
    {
        ChatMessageModel FromApiModel(ChatMessage message);

        /// <summary>
        /// hasMoreCount is nullable here, unlike IChatDbStorage.SaveMessages, where it is a plain
        /// int.
        /// </summary>
        ChatModel FromApiModel(Chat chat, int? hasMoreCount = null);

        ChatMessage ToApiModel(ChatMessageModel message);

        ChatItemViewModel ToItemViewModel(ChatModel chat);

        ChatMessageViewModel ToViewModel(ChatMessageModel message);

        ChatMessageModel FromViewModel(ChatMessageViewModel message);
    }
}
