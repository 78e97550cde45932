// Stand-in for the Android Support libraries (v4 fragments, pager, drawer and notifications; v7
// AppCompat and RecyclerView; Design tabs): fragments run their lifecycle in step with the host
// activity, a pager creates its pages and tells the current one it is visible.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Device;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Android.Support.V4.App
{
    /// <summary>
    /// Stepping fragments here goes through MoveFragments only; a fragment is never created from
    /// saved state, because OnCreate always gets a null bundle.
    /// </summary>
    public class FragmentActivity : Activity
    {
        private FragmentManager _fragmentManager;
        public FragmentManager SupportFragmentManager => _fragmentManager = _fragmentManager ?? new FragmentManager(this);
        internal override void MoveFragments(int state) => _fragmentManager?.MoveTo(state);
    }

    /// <summary>A part of a screen; its lifecycle follows the activity it is added to.</summary>
    public class Fragment : Java.Lang.Object
    {
        internal int State;
        private FragmentManager _children;

        public int Id { get; internal set; }
        public FragmentActivity Activity { get; internal set; }
        public FragmentManager FragmentManager { get; internal set; }
        /// <summary>The fragments inside this one; they follow its lifecycle.</summary>
        public FragmentManager ChildFragmentManager => _children = _children ?? new FragmentManager(Activity);
        public Android.Views.View View { get; private set; }
        public bool IsResumed => State == Android.App.Activity.Resumed;
        public bool RetainInstance { get; set; }
        public virtual bool UserVisibleHint { get; set; } = true;
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnSaveInstanceState(Bundle outState) { }

        /// <summary>Steps the lifecycle to <paramref name="target"/> (0 detached ... 3 resumed); the state changes before each callback.</summary>
        internal void MoveTo(int target)
        {
            while (State < target)
            {
                State++;
                if (State == Android.App.Activity.Started)
                    OnStart();
                else if (State == Android.App.Activity.Resumed)
                    OnResume();
                else
                {
                    // Unlike Android, creation and view creation happen in one step, and both get
                    // a null bundle. OnActivityCreated and OnViewCreated are never called.
                    OnCreate(null);
                    View = OnCreateView(new LayoutInflater(Activity), Id == 0 ? null : Activity.FindViewById<ViewGroup>(Id), null);
                }
                _children?.MoveTo(State);
            }
            while (State > target)
            {
                State--;
                _children?.MoveTo(State);
                if (State == Android.App.Activity.Started)
                    OnPause();
                else if (State == Android.App.Activity.Created)
                    OnStop();
                else
                {
                    OnDestroyView();
                    View = null;
                    OnDestroy();
                }
            }
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        private readonly FragmentActivity _host;
        private readonly List<Fragment> _added = new List<Fragment>();
        private int _state;
        internal FragmentManager(FragmentActivity host) => _host = host;
        public IList<Fragment> Fragments => _added.ToList();
        public virtual FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        internal void MoveTo(int state)
        {
            _state = state;
            _added.ToList().ForEach(f => f.MoveTo(state));
        }

        internal void Add(int containerViewId, Fragment fragment)
        {
            fragment.Id = containerViewId;
            fragment.Activity = _host;
            fragment.FragmentManager = this;
            _added.Add(fragment);
            fragment.MoveTo(_state);
        }

        internal void Remove(Fragment fragment)
        {
            if (_added.Remove(fragment))
                fragment.MoveTo(0);
        }

        internal void Replace(int containerViewId, Fragment fragment)
        {
            _added.Where(f => f.Id == containerViewId).ToList().ForEach(Remove);
            Add(containerViewId, fragment);
        }
    }

    /// <summary>Adds, replaces and removes fragments on commit (on the main thread, after the current work).</summary>
    public class FragmentTransaction : Java.Lang.Object
    {
        private readonly FragmentManager _manager;
        private readonly List<Action> _operations = new List<Action>();
        internal FragmentTransaction(FragmentManager manager) => _manager = manager;
        public virtual FragmentTransaction Add(int containerViewId, Fragment fragment) => Do(() => _manager.Add(containerViewId, fragment));
        public virtual FragmentTransaction Replace(int containerViewId, Fragment fragment) => Do(() => _manager.Replace(containerViewId, fragment));
        public virtual FragmentTransaction Remove(Fragment fragment) => Do(() => _manager.Remove(fragment));

        public virtual int Commit()
        {
            // The commit always runs later on the posted queue and returns 0. Android returns the
            // back stack entry's id, or a negative number when the transaction was not added to
            // the back stack.
            Phone.Post(CommitNow);
            return 0;
        }

        /// <summary>
        /// Unlike Android, a transaction can be committed more than once here, and each time it
        /// runs its operations again.
        /// </summary>
        public virtual void CommitNow() => _operations.ForEach(o => o());

        private FragmentTransaction Do(Action operation)
        {
            _operations.Add(operation);
            return this;
        }
    }

    /// <summary>Pages of fragments for a ViewPager; a page left out of the pager's range is removed and added again when needed.</summary>
    public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        private readonly FragmentManager _manager;
        private readonly Dictionary<int, Fragment> _pages = new Dictionary<int, Fragment>();
        private FragmentTransaction _transaction;
        private Fragment _primary;
        protected FragmentPagerAdapter(FragmentManager fm) => _manager = fm;

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            if (!_pages.TryGetValue(position, out var fragment))
                _pages[position] = fragment = GetItem(position);
            if (fragment != _primary)
                fragment.UserVisibleHint = false;
            _transaction = _transaction ?? _manager.BeginTransaction();
            _transaction.Add(container.Id, fragment);
            return fragment;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            _transaction = _transaction ?? _manager.BeginTransaction();
            _transaction.Remove((Fragment)@object);
        }

        public override void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            var fragment = (Fragment)@object;
            if (fragment != _primary)
            {
                if (_primary != null)
                    _primary.UserVisibleHint = false;
                fragment.UserVisibleHint = true;
                _primary = fragment;
            }
        }

        public override void FinishUpdate(ViewGroup container)
        {
            _transaction?.CommitNow();
            _transaction = null;
        }
    }

    public class NotificationCompat : Java.Lang.Object
    {
        public const int PriorityMax = 2;

        public class Builder : Java.Lang.Object
        {
            private readonly Notification _notification;
            public Builder(Context context, string channelId) => _notification = new Notification { ChannelId = channelId };
            public Builder SetContentTitle(string title) => this.With(() => _notification.Title = title);
            public Builder SetContentText(string text) => this.With(() => _notification.Text = text);
            /// <summary>
            /// Unlike Android's builder, this one keeps only the channel, title and text. The
            /// intent, auto-cancel, defaults, icons and priority are ignored, and Build returns the
            /// same object each time.
            /// </summary>
            public Builder SetContentIntent(PendingIntent intent) => this;
            public Builder SetAutoCancel(bool autoCancel) => this;
            public Builder SetDefaults(int defaults) => this;
            public Builder SetLargeIcon(Bitmap icon) => this;
            public Builder SetPriority(int pri) => this;
            public Builder SetSmallIcon(int icon) => this;
            public Notification Build() => _notification;
        }
    }

    public class NotificationManagerCompat : Java.Lang.Object
    {
        public static NotificationManagerCompat From(Context context) => new NotificationManagerCompat();
        public void Notify(int id, Notification notification) => Phone.Notify(id, notification);
    }
}

namespace Android.Support.V4.Content
{
    internal static class NamespaceMarker { }
}

namespace Android.Support.V4.View
{
    /// <summary>Pages of a ViewPager.</summary>
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => null;
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) { }
        public virtual void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object) { }
        public virtual void StartUpdate(ViewGroup container) { }
        public virtual void FinishUpdate(ViewGroup container) { }
        public virtual ICharSequence GetPageTitleFormatted(int position) => null;
    }

    /// <summary>Keeps the pages within OffscreenPageLimit of the current one; the current one is the adapter's primary item.</summary>
    public class ViewPager : ViewGroup
    {
        private readonly Dictionary<int, Java.Lang.Object> _pages = new Dictionary<int, Java.Lang.Object>();
        private PagerAdapter _adapter;
        /// <summary>
        /// The limit is fixed at one page on each side. This matches Android's default, but Android
        /// lets it be changed.
        /// </summary>
        private const int OffscreenPageLimit = 1;
        private int _current;

        public PagerAdapter Adapter
        {
            get => _adapter;
            set
            {
                _adapter = value;
                Populate();
            }
        }

        public int CurrentItem
        {
            get => _current;
            set
            {
                _current = value;
                Populate();
            }
        }

        private void Populate()
        {
            if (_adapter == null)
                return;
            _adapter.StartUpdate(this);
            // Unlike Android, which populates during layout, pages are created and destroyed as
            // soon as the adapter or the current item is set.
            for (var i = 0; i < _adapter.Count; i++)
            {
                var near = System.Math.Abs(i - _current) <= OffscreenPageLimit;
                if (near && !_pages.ContainsKey(i))
                    _pages[i] = _adapter.InstantiateItem(this, i);
                else if (!near && _pages.Remove(i, out var page))
                    _adapter.DestroyItem(this, i, page);
            }
            if (_pages.TryGetValue(_current, out var current))
                _adapter.SetPrimaryItem(this, _current, current);
            _adapter.FinishUpdate(this);
        }
    }

    public static class GravityCompat
    {
        public const int Start = 8388611;
    }
}

namespace Android.Support.V4.Widget
{
    public class DrawerLayout : ViewGroup
    {
        /// <summary>
        /// The empty body opens nothing, unlike Android, where the drawer slides open.
        /// </summary>
        public void OpenDrawer(int gravity) { }
    }
}

namespace Android.Support.Design.Widget
{
    using Android.Support.V4.View;

    /// <summary>The tabs of a pager; the device turns the pager itself (its tab command).</summary>
    public class TabLayout : ViewGroup
    {
        /// <summary>
        /// The empty body creates no tabs and links nothing, unlike Android, which builds one tab
        /// per adapter page title and keeps the selection in step with the pager.
        /// </summary>
        public void SetupWithViewPager(ViewPager viewPager) { }
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : FragmentActivity
    {
        public ActionBar SupportActionBar { get; } = new ActionBar();
    }

    /// <summary>The bar atop a screen.</summary>
    public class ActionBar : Java.Lang.Object
    {
        public string Title { get; set; }
        public string Subtitle { get; set; }
    }
}

namespace Android.Support.V7.Widget
{
    public class RecyclerView : ViewGroup
    {
        private LayoutManager _layoutManager;
        public RecyclerView() { }
        public RecyclerView(Context context, IAttributeSet attrs) : base(context) { }
        public virtual LayoutManager GetLayoutManager() => _layoutManager;
        public virtual void SetLayoutManager(LayoutManager layout) => _layoutManager = layout;
        /// <summary>
        /// Nothing is scrolled. Only a LinearLayoutManager records the position, and any other
        /// layout manager ignores the call.
        /// </summary>
        public virtual void SmoothScrollToPosition(int position) => (_layoutManager as LinearLayoutManager)?.ScrolledTo(position);
        public abstract class LayoutManager : Java.Lang.Object { }

        public abstract class Adapter : Java.Lang.Object
        {
            protected Adapter() { }
            protected Adapter(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) { }

            public virtual int GetItemViewType(int position) => 0;
        }
    }

    /// <summary>Its last visible item is the one last scrolled to (-1 before any scroll).</summary>
    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        private int _last = -1;
        public LinearLayoutManager(Context context) { }
        public virtual int FindLastVisibleItemPosition() => _last;
        internal void ScrolledTo(int position) => _last = position;
    }
}
