using System;
using SQLite;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    /// <summary>
    /// Maps to the ChatMessage table, and equality and hashing use Id alone.
    /// </summary>
    [Table("ChatMessage")]
    public class ChatMessageModel : IEquatable<ChatMessageModel>
    {
        /// <summary>
        /// Id
        /// </summary>
        [PrimaryKey]
        public Guid Id { get; set; }

        /// <summary>
        /// Идентификатор чата.
        /// </summary>
        public Guid ChatId { get; set; }

        /// <summary>
        /// Время создания.
        /// </summary>
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// Текст сообщения.
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// Есть ли признк, что сообщение создано диспетчером
        /// </summary>
        public bool IsFromDispatcher { get; set; }

        /// <summary>
        /// Автор сообщения.
        /// </summary>
        public Guid AuthorId { get; set; }

        /// <summary>
        /// кто создал переписку
        /// </summary>
        public string CreatedBy { get; set; }

        /// <summary>
        /// Доставлено ли сообщение
        /// </summary>
        public bool IsDelivered { get; set; }

        /// <summary>
        /// Было ли сообщение прочитано
        /// </summary>
        public bool IsRead { get; set; }

        /// <summary>
        /// Будет ли сообщение отмечено как прочитанное
        /// </summary>
        public bool WillBeRead { get; set; }

        /// <summary>
        /// Marks a message created locally that may not yet be stored or sent.
        /// </summary>
        public bool WillBeCreated { get; set; }

        public bool Equals(ChatMessageModel other)
        {
            return other != null && Id == other.Id;
        }

        /// <summary>
        /// Another type or null gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as ChatMessageModel);
        }

        /// <summary>
        /// Must stay in step with Equals, which compares only Id.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
