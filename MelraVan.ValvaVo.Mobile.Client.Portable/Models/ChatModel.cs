using System;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    /// <summary>
    /// Maps to the Chat table, and equality and hashing use Id alone.
    /// </summary>
    [Table("Chat")]
    public class ChatModel : IEquatable<ChatModel>
    {
        /// <summary>
        /// Уникальный идентификатор чата
        /// </summary>
        [PrimaryKey]
        public Guid Id { get; set; }

        /// <summary>
        /// Марка автомобиля
        /// </summary>
        public string Brand { get; set; }

        /// <summary>
        /// Имя водителя
        /// </summary>
        public string DriverName { get; set; }

        /// <summary>
        /// Отображаемое имя
        /// </summary>
        public string DisplayName { get; set; }

        public string IconFileName { get; set; }

        /// <summary>
        /// Количество непрочитанных сообщений
        /// </summary>
        public int? HasMoreCount { get; set; }

        /// <summary>
        /// LastMessage is stored as text in LastMessageBlobbed, so renaming either property breaks
        /// rows already saved.
        /// </summary>
        [TextBlob(nameof(LastMessageBlobbed))]
        public ChatMessageModel LastMessage { get; set; }

        /// <summary>
        /// Последнее полученное сообщение. Не используется
        /// </summary>
        public string LastMessageBlobbed { get; set; }

        public bool Equals(ChatModel other)
        {
            return other != null && other.Id == Id;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ChatModel);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
