/*
 * Bindable chat message carrying the body, author, creation time and delivery flags, each of which
 * raises a change notification when set. Id and ChatId are plain auto-properties with no
 * notification, so changing them after binding does not update the view. Equality and the hash
 * code depend on Id alone, and ToString builds a one-line summary.
 */
using System;
using MvvmCross.Core.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
    public class ChatMessageViewModel : MvxViewModel, IEquatable<ChatMessageViewModel>
    {
        private DateTime _createdAt;
        private string _body;
        private bool _isFromDispatcher;
        private string _createdBy;
        private bool _isDelivered;
        private bool _isRead;
        private bool _willBeCreated;

        public Guid Id { get; set; }

        public Guid ChatId { get; set; }

        public DateTime CreatedAt
        {
            get => _createdAt;
            set
            {
                _createdAt = value;
                RaisePropertyChanged(() => CreatedAt);
            }
        }

        public string Body
        {
            get => _body;
            set
            {
                _body = value;
                RaisePropertyChanged(() => Body);
            }
        }

        public bool IsFromDispatcher
        {
            get => _isFromDispatcher;
            set
            {
                _isFromDispatcher = value;
                RaisePropertyChanged(() => IsFromDispatcher);
            }
        }

        public string CreatedBy
        {
            get => _createdBy;
            set
            {
                _createdBy = value;
                RaisePropertyChanged(() => CreatedBy);
            }
        }

        public bool IsDelivered
        {
            get => _isDelivered;
            set
            {
                _isDelivered = value;
                RaisePropertyChanged(() => IsDelivered);
            }
        }

        public bool IsRead
        {
            get => _isRead;
            set
            {
                _isRead = value;
                RaisePropertyChanged(() => IsRead);
            }
        }

        public bool WillBeCreated
        {
            get => _willBeCreated;
            set
            {
                _willBeCreated = value;
                RaisePropertyChanged(() => WillBeCreated);
            }
        }

        /// <summary>
        /// Only Id is compared, so an edited copy with the same Id still counts as equal, and any
        /// two messages whose Id is left at default(Guid) also compare equal.
        /// </summary>
        public bool Equals(ChatMessageViewModel other)
        {
            return other != null && other.Id == Id;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ChatMessageViewModel);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override string ToString()
        {
            // Leaves out Body and WillBeCreated; the doubled braces produce literal braces, so the
            // output reads like {Id: ..., ChatId: ..., ...}.
            return $"{{Id: {Id}, ChatId: {ChatId}, CreatedAt: {CreatedAt}, CreatedBy: {CreatedBy}, IsFromDispatcher: {IsFromDispatcher}, IsRead: {IsRead}, IsDelivered: {IsDelivered}}}";
        }
    }
}
