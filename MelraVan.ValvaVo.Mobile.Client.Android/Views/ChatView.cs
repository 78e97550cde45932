/*
 * Shows a chat conversation as a scrolling list inside a pager fragment and keeps the newest
 * message in view. OnCreateView inflates a bound layout and gives the list an adapter that picks a
 * row layout by sender. It also binds the view-model's Messages to the fragment's own property,
 * whose setter scrolls to the last item. While the fragment is resumed it listens on the main
 * thread for two notifications. A sent message hides the keyboard and scrolls to the end. Added
 * messages scroll to the end only when the list was already showing the item that was last before
 * them.
 */
using System;
using System.Collections.ObjectModel;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V7.RecyclerView;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Views
{
    [Register("melravan.valvavo.mobile.client.android.views.ChatView")]
    public class ChatView : ViewPagerFragment<ChatViewModel>
    {
        MvxRecyclerView _recyclerView;
        MvxSubscriptionToken _chatMessageSentSubscription;
        MvxSubscriptionToken _chatMessageAddedSubscription;
        IMvxMessenger _messenger;
        ObservableCollection<ChatMessageViewModel> _messages;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The messenger is resolved here, before OnResume subscribes through it; OnPause uses
            // null-conditional calls, so it makes no call when the messenger is null.
            _messenger = Mvx.Resolve<IMvxMessenger>();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // Inflating with a null root leaves the view detached; the framework attaches the
            // returned view itself.
            View view = this.BindingInflate(Resource.Layout.view_chat, null);
            _recyclerView = view.FindViewById<MvxRecyclerView>(Resource.Id.ChatMessagesList);
            _recyclerView.Adapter = new ChatMessagesAdapter((IMvxAndroidBindingContext)BindingContext);

            // The binding is applied only after _recyclerView is assigned, because the Messages
            // setter scrolls it as soon as a collection is pushed.
            var set = this.CreateBindingSet<ChatView, ChatViewModel>();
            set.Bind(this).For(x => x.Messages).To(x => x.Messages);
            set.Apply();
            return view;
        }

        public ObservableCollection<ChatMessageViewModel> Messages
        {
            get => _messages;
            set
            {
                _messages = value;
                // A null or empty collection skips the scroll, since Count - 1 would be -1.
                if (_messages != null && _messages.Count > 0)
                {
                    _recyclerView.SmoothScrollToPosition(_messages.Count - 1);
                }
            }
        }

        public override void OnResume()
        {
            base.OnResume();
            _chatMessageSentSubscription = _messenger.SubscribeOnMainThread<ChatMessageSentMessage>(m =>
           {
               CloseKeyboard();
               _recyclerView.SmoothScrollToPosition(m.MessagesCount - 1);
           });
            _chatMessageAddedSubscription = _messenger.SubscribeOnMainThread<ChatMessageAddedMessage>(m =>
            {
                var layoutManager = _recyclerView.GetLayoutManager() as LinearLayoutManager;
                // With MessagesCount 12 and Count 2, the check compares the last visible position
                // with 9. If 9 is visible the list jumps to 11; if the list is scrolled further
                // up, its position is left alone.
                if (layoutManager != null && layoutManager.FindLastVisibleItemPosition() == m.MessagesCount - m.Count - 1)
                {
                    _recyclerView.SmoothScrollToPosition(m.MessagesCount - 1);
                }
            });
        }

        public override void OnPause()
        {
            base.OnPause();
            // These pair with the subscriptions made in OnResume, so each resume creates fresh
            // tokens and no handler outlives the foreground period.
            _messenger?.Unsubscribe<ChatMessageSentMessage>(_chatMessageSentSubscription);
            _messenger?.Unsubscribe<ChatMessageAddedMessage>(_chatMessageAddedSubscription);
        }

        private void CloseKeyboard()
        {
            var inputManager = (InputMethodManager)Activity.GetSystemService(Context.InputMethodService);
            // Hides the soft keyboard tied to the window of whichever view currently has focus in
            // the host activity.
            inputManager.HideSoftInputFromWindow(Activity.CurrentFocus.WindowToken, 0);
        }

        public class ChatMessagesAdapter : MvxRecyclerAdapter
        {
            public ChatMessagesAdapter()
            {
            }

            public ChatMessagesAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
            {
            }

            public ChatMessagesAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            protected override View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext)
            {
                // viewType is the integer returned by GetItemViewType below; values 1 and 2 choose
                // a sender layout, and any other value falls back to the base inflation.
                switch ((ChatMessageViewType)viewType)
                {
                    case ChatMessageViewType.FromDispatcher:
                        return bindingContext.BindingInflate(Resource.Layout.list_item_chat_message_from_me, parent, false);
                    case ChatMessageViewType.FromDriver:
                        return bindingContext.BindingInflate(Resource.Layout.list_item_chat_message_from_driver, parent, false);
                    default:
                        return base.InflateViewForHolder(parent, viewType, bindingContext);
                }
            }

            public override int GetItemViewType(int position)
            {
                var list = ItemsSource as ObservableCollection<ChatMessageViewModel>;
                // If ItemsSource is not an ObservableCollection<ChatMessageViewModel>, list is
                // null and the base view type is used. Dispatcher messages get the "from me"
                // layout, and all others get the driver layout.
                if (list?[position] != null)
                {
                    return list[position].IsFromDispatcher ? (int)ChatMessageViewType.FromDispatcher : (int)ChatMessageViewType.FromDriver;
                }
                return base.GetItemViewType(position);
            }

            /// <summary>
            /// These numbers are what GetItemViewType returns and what InflateViewForHolder casts
            /// back, so the two must stay in step.
            /// </summary>
            public enum ChatMessageViewType
            {
                FromDriver = 2,
                FromDispatcher = 1,
            }
        }
    }
}
