/*
 * Converts chats and chat messages between chat-service API types, local models and view models.
 * Model times are held in UTC: API and view-model times are turned into UTC on the way in, and
 * into local time on the way to the view model.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.ChatService;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
	public class ChatConverter : IChatConverter
	{
		/// <summary>
		/// A null LastMessage stays null; otherwise it goes through ToViewModel, so its time is
		/// shown as local time.
		/// </summary>
		public ChatItemViewModel ToItemViewModel(ChatModel chat)
		{
			return new ChatItemViewModel
			{
				DriverName = chat.DriverName,
				IconName = chat.IconFileName,
				Id = chat.Id,
				LastMessage = chat.LastMessage != null ? ToViewModel(chat.LastMessage) : null
			};
		}

		/// <summary>
		/// CreatedAt is passed as it is, with no time-zone conversion.
		/// </summary>
		public ChatMessage ToApiModel(ChatMessageModel message)
		{
			return new ChatMessage
			{
				Id = message.Id,
				ChatId = message.ChatId,
				CreateDate = message.CreatedAt,
				Message = message.Body,
				AuthorId = message.AuthorId
			};
		}

		/// <summary>
		/// A status other than Delivered or HasBeenRead leaves both flags false. CreatedBy is set
		/// only for mobile-user messages: the driver's name, or the car number when the name is
		/// null or empty. Dispatcher messages get an empty string here; ToViewModel later puts a
		/// fixed label in its place.
		/// </summary>
		public ChatMessageModel FromApiModel(ChatMessage message)
		{
			return new ChatMessageModel
			{
				Id = message.Id,
				ChatId = message.ChatId,
				CreatedAt = message.CreateDate.ToUniversalTime(),
				Body = message.Message,
				IsDelivered = message.Status == ChatMessageStatuses.Delivered,
				IsRead = message.Status == ChatMessageStatuses.HasBeenRead,
				CreatedBy = message.From == ChatParticipants.MobileUser
					? !string.IsNullOrEmpty(message.DriverFio) ? message.DriverFio :
					  message.CarNumber
					: string.Empty,
				IsFromDispatcher = message.From == ChatParticipants.Dispatcher,
				AuthorId = message.AuthorId
			};
		}


		/// <summary>
		/// DriverName falls back to Number when DriverFio is null or empty.
		/// </summary>
		public ChatModel FromApiModel(Chat chat, int? hasMoreCount)
		{
			return new ChatModel
			{
				Id = chat.Id,
				Brand = chat.Brand,
				DisplayName = chat.DisplayName,
				DriverName = !string.IsNullOrEmpty(chat.DriverFio) ? chat.DriverFio : chat.Number,
				IconFileName = chat.IconFileName,
				HasMoreCount = hasMoreCount,
				LastMessage = chat.LastMessage != null ? FromApiModel(chat.LastMessage) : null
			};
		}

		/// <summary>
		/// For dispatcher messages the stored CreatedBy is ignored and the fixed dispatcher label
		/// is shown instead.
		/// </summary>
		public ChatMessageViewModel ToViewModel(ChatMessageModel message)
		{
			return new ChatMessageViewModel
			{
				Id = message.Id,
				ChatId = message.ChatId,
				CreatedAt = message.CreatedAt.ToLocalTime(),
				WillBeCreated = message.WillBeCreated,
				Body = message.Body,
				IsDelivered = message.IsDelivered,
				IsRead = message.IsRead,
				CreatedBy = !message.IsFromDispatcher ? message.CreatedBy : "Диспетчер",
				IsFromDispatcher = message.IsFromDispatcher
			};
		}

		/// <summary>
		/// WillBeCreated, WillBeRead and AuthorId are not copied, so they keep their defaults in
		/// the new model.
		/// </summary>
		public ChatMessageModel FromViewModel(ChatMessageViewModel message)
		{
			return new ChatMessageModel
			{
				Id = message.Id,
				ChatId = message.ChatId,
				CreatedAt = message.CreatedAt.ToUniversalTime(),
				Body = message.Body,
				IsDelivered = message.IsDelivered,
				IsRead = message.IsRead,
				CreatedBy = message.CreatedBy,
				IsFromDispatcher = message.IsFromDispatcher
			};
		}
	}
}
