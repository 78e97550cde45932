/*
 * Bindable chat-list entry holding a driver name, an icon and the last message of one chat, with
 * each setter raising change notifications. Equality and hashing use only Id, so two items for the
 * same chat compare equal even when their names or last messages differ. Collections can therefore
 * match items by chat.
 */
using System;
using MvvmCross.Core.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
    public class ChatItemViewModel : MvxViewModel, IEquatable<ChatItemViewModel>
    {
        private Guid _id;
        private string _driverName;
        private string _iconName;
        private ChatMessageViewModel _lastMessage;

        public Guid Id
        {
            get => _id;
            set
            {
                _id = value;
                RaisePropertyChanged(() => Id);
            }
        }

        public string DriverName
        {
            get => _driverName;
            set
            {
                _driverName = value;
                RaisePropertyChanged(() => DriverName);
            }
        }

        public string IconName
        {
            get => _iconName;
            set
            {
                // Null or empty falls back to default.png, so after any set the getter never
                // returns null or empty; before the first set it is still null.
                if (string.IsNullOrEmpty(value))
                    _iconName = "default.png";
                else
                    _iconName = value;
                RaisePropertyChanged(() => IconName);
            }
        }

        /// <summary>
        /// Computed from LastMessage; the LastMessage setter raises its change too.
        /// </summary>
        public bool HasMessages => LastMessage != null;

        public ChatMessageViewModel LastMessage
        {
            get => _lastMessage;
            set
            {
                _lastMessage = value;
                RaisePropertyChanged(() => LastMessage);
                RaisePropertyChanged(() => HasMessages);
            }
        }

        public bool Equals(ChatItemViewModel other)
        {
            return other != null
                   && other.Id == Id;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ChatItemViewModel);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
