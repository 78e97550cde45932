/*
 * Keeps chats and messages in a local SQLite database through sqlite-net and SQLiteNetExtensions,
 * opening a new connection for each call. Most writes publish a messenger message afterwards so
 * subscribers can reload; Clear publishes none. Outgoing messages and read receipts are queued by
 * setting WillBeCreated or WillBeRead on the stored row. GetQueuedMessages returns the rows
 * flagged that way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using SQLite;
using SQLiteNetExtensions.Extensions;
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
	public class ChatDbStorage : IChatDbStorage
	{
		private readonly IFileHelper _fileHelper;
		private readonly IKeyValueStorage _keyValueStorage;
		private readonly IMvxMessenger _messenger;

		/// <summary>
		/// Read on every connection, so a new value sends later calls to a different database file.
		/// </summary>
		public string DatabaseName
		{
			get => _keyValueStorage.GetField<string>(this);
			set => _keyValueStorage.SetField(this, value);
		}

		public ChatDbStorage(IFileHelper fileHelper, IKeyValueStorage keyValueStorage, IMvxMessenger messenger)
		{
			_fileHelper = fileHelper;
			_keyValueStorage = keyValueStorage;
			_messenger = messenger;
		}

		/// <summary>
		/// Deletions run before insert-or-replace, and an empty list skips its step.
		/// ChatsUpdatedMessage is published even when both lists are empty.
		/// </summary>
		public void UpdateChats(IList<ChatModel> chatsToInsertOrUpdate, IList<Guid> chatIdsToDelete)
		{
			using (var connection = GetConnection())
			{
				if (chatIdsToDelete.Any())
					connection.DeleteAllIds<ChatModel>(chatIdsToDelete.Cast<object>().ToList());

				// https://github.com/praeclarum/sqlite-net/issues/363
				if (chatsToInsertOrUpdate.Any())
					connection.InsertOrReplaceAllWithChildren(chatsToInsertOrUpdate);
			}

			OnChatsUpdated();
		}

		public DateTime? GetLastCreatedAtDate(Guid chatId)
		{
			using (var connection = GetConnection())
			{
				// A message queued here is not yet on the server, so its local time does not mark
				// what was received.
				return connection.Table<ChatMessageModel>()
					.Where(c => c.ChatId == chatId && !c.WillBeCreated)
					.OrderByDescending(m => m.CreatedAt)
					.FirstOrDefault()?.CreatedAt;
			}
		}

		public IList<ChatModel> GetChats()
		{
			using (var connection = GetConnection())
			{
				// A null filter loads every chat, and recursive false loads only direct children,
				// not their children.
				return connection.GetAllWithChildren<ChatModel>(null, false).ToList();
			}
		}

		public ChatModel GetChat(Guid chatId)
		{
			using (var connection = GetConnection())
			{
				return connection.GetWithChildren<ChatModel>(chatId, false);
			}
		}

		public ChatModel GetFirstOrDefaultChat()
		{
			using (var connection = GetConnection())
			{
				// With no ordering, which row comes first is left to SQLite.
				return connection.Table<ChatModel>().FirstOrDefault();
			}
		}

		public IList<ChatMessageModel> GetQueuedMessages(Guid chatId)
		{
			using (var connection = GetConnection())
			{
				// Returns messages waiting for either operation, so callers must check which flag
				// is set.
				return connection.Table<ChatMessageModel>().Where(m => m.ChatId == chatId && (m.WillBeCreated || m.WillBeRead)).ToList();
			}
		}

		public IList<ChatMessageModel> GetMessages(Guid chatId)
		{
			using (var connection = GetConnection())
			{
				return connection.Table<ChatMessageModel>().Where(m => m.ChatId == chatId)
					.OrderBy(m => m.CreatedAt).ToList();
			}
		}

		public void SaveMessages(Guid chatId, IList<ChatMessageModel> messages, int hasMoreCount)
		{
			using (var connection = GetConnection())
			{
				// Messages are written before the chat row; a chat not stored yet (the chat list not
				// synchronised, e.g. opened from the vehicle list) has no row to update.
				connection.InsertOrReplaceAllWithChildren(messages);

				// Find returns null for a missing key, and then only the messages are saved.
				var chatModel = connection.Find<ChatModel>(chatId);
				if (chatModel != null)
				{
					chatModel.HasMoreCount = hasMoreCount;
					connection.Update(chatModel);
				}
			}

			OnChatUpdated(chatId);
		}

		public void SaveMessage(ChatMessageModel message)
		{
			using (var connection = GetConnection())
			{
				// InsertOrReplace overwrites any stored message with the same primary key.
				connection.InsertOrReplace(message);
			}

			OnChatUpdated(message.ChatId);
		}

		public void Clear()
		{
			using (var connection = GetConnection())
			{
				connection.DeleteAll<ChatModel>();
				connection.DeleteAll<ChatMessageModel>();
			}
		}

		public void EnqueueMessageToCreate(ChatMessageModel message)
		{
			using (var connection = GetConnection())
			{
				// The flag is set before the write so the stored row is already queued when
				// subscribers receive the message.
				message.WillBeCreated = true;
				connection.InsertOrReplace(message);
			}

			OnChatMessageWillBeCreated(message);
			OnChatUpdated(message.ChatId);
		}

		public void EnqueueMessagesAsRead(Guid chatId, IList<Guid> messageIds)
		{
			IList<ChatMessageModel> messages;

			using (var connection = GetConnection())
			{
				// Ids with no stored message are skipped, so the published list holds only the
				// rows found.
				messages = connection.Table<ChatMessageModel>().Where(m => messageIds.Contains(m.Id)).ToList();
				foreach (var chatMessageModel in messages)
				{
					chatMessageModel.WillBeRead = true;
				}

				connection.UpdateAll(messages);
			}

			OnChatMessagesWillBeRead(messages);
			OnChatUpdated(chatId);
		}

		public void DeleteMessage(Guid chatId, Guid messageId)
		{
			using (var connection = GetConnection())
			{
				connection.Delete<ChatMessageModel>(messageId);
			}

			OnChatUpdated(chatId);
		}


		/// <summary>
		/// Each call opens a fresh connection and its caller disposes it through using, so no
		/// connection stays open between calls.
		/// </summary>
		private SQLiteConnection GetConnection()
		{
			return new SQLiteConnection(_fileHelper.GetLocalFilePath(DatabaseName));
		}

		private void OnChatsUpdated()
		{
			_messenger.Publish(new ChatsUpdatedMessage(this));
		}

		private void OnChatUpdated(Guid chatId)
		{
			_messenger.Publish(new ChatUpdatedMessage(this, chatId));
		}

		private void OnChatMessageWillBeCreated(ChatMessageModel chatMessage)
		{
			_messenger.Publish(new ChatMessageWillBeCreatedMessage(this, chatMessage));
		}

		private void OnChatMessagesWillBeRead(IList<ChatMessageModel> chatMessages)
		{
			_messenger.Publish(new ChatMessagesWillBeReadMessage(this, chatMessages));
		}
	}
}
