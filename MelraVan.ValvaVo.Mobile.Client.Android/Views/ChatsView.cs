/*
 * Builds the chat list page: it inflates a bound layout, attaches a ChatsAdapter to its recycler
 * view and hooks the menu button to the host activity. The adapter reads ItemsSource as an
 * ObservableCollection of ChatItemViewModel. GetItemViewType gives each chat a ChatItemViewType
 * value based on who sent its last message. InflateViewForHolder turns that value into a row
 * layout. Chats without messages, or an item source of another type, fall back to the base
 * adapter's view type and layout.
 */
using System;
using System.Collections.ObjectModel;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V4;

using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Views
{
    [Register("melravan.valvavo.mobile.client.android.views.ChatsView")]
    public class ChatsView : ViewPagerFragment<ChatsViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.ChatsView, null);

            var recyclerView = view.FindViewById<MvvmCross.Droid.Support.V7.RecyclerView.MvxRecyclerView>(Resource.Id.ChatsRecyclerView);

            // The adapter gets the fragment's binding context, so each row it inflates binds
            // through the same context.
            recyclerView.Adapter = new ChatsAdapter((IMvxAndroidBindingContext)BindingContext);

            var openMenuButton = view.FindViewById<ImageButton>(Resource.Id.OpenMenuButton);

            openMenuButton.Click += OnOpenMenu;

            return view;
        }

        /// <summary>
        /// The menu opens only when the host is a DispatcherDashboardActivity; under any other host
        /// the click does nothing.
        /// </summary>
        private void OnOpenMenu(object sender, EventArgs e)
        {
            (Activity as DispatcherDashboardActivity)?.OpenMenu();
        }

        public class ChatsAdapter : MvvmCross.Droid.Support.V7.RecyclerView.MvxRecyclerAdapter
        {
            public ChatsAdapter()
            {
            }

            public ChatsAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
            {
            }

            public ChatsAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            protected override View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext)
            {
                int resourceId;
                // viewType is whatever GetItemViewType returned; only values 1 and 2 get custom
                // layouts, and any other value goes to the base adapter.
                switch ((ChatItemViewType)viewType)
                {
                    case ChatItemViewType.FromDispatcher:
                        resourceId = Resource.Layout.ChatFromMeItem;
                        break;

                    case ChatItemViewType.FromDriver:
                        resourceId = Resource.Layout.ChatToMeItem;
                        break;

                    default:
                        return base.InflateViewForHolder(parent, viewType, bindingContext);
                }

                // attachToRoot is false because the RecyclerView adds the row view to itself.
                return bindingContext.BindingInflate(resourceId, parent, false);
            }

            public override int GetItemViewType(int position)
            {
                var items = ItemsSource as ObservableCollection<ChatItemViewModel>;

                // items is null when ItemsSource is not an
                // ObservableCollection<ChatItemViewModel>; a null entry or a chat with no messages
                // also falls through, for example, a chat whose last message has IsFromDispatcher
                // true returns 1.
                if (items?[position] != null && items[position].HasMessages)
                {
                    return items[position].LastMessage.IsFromDispatcher ? (int)ChatItemViewType.FromDispatcher : (int)ChatItemViewType.FromDriver;
                }

                return base.GetItemViewType(position);
            }

            /// <summary>
            /// GetItemViewType returns these numbers as ints, and InflateViewForHolder casts them
            /// back.
            /// </summary>
            public enum ChatItemViewType
            {
                FromDispatcher = 1,
                FromDriver = 2
            }
        }
    }
}
