// Stand-in for Xamarin.Android's application model (Android.App, Android.Content and .PM/.Res,
// Android.OS, Android.Preferences, Android.Net): contexts, activities, services, intents, alarms,
// notifications and preferences, all run by the phone host (Android.Device.Phone).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Device;
using Android.OS;
using Android.Views;
using Newtonsoft.Json;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) => Actions = actions;

        public string[] Actions { get; }
    }

    public class Application : Context
    {
        /// <summary>The application context of the running phone.</summary>
        public static Context Context => Phone.App;
    }

    /// <summary>A screen; the phone runs its lifecycle (see Phone.Launch, StartActivity, Finish, Phone.Back).</summary>
    public class Activity : Context
    {
        internal const int Created = 1, Started = 2, Resumed = 3;
        private static readonly string[] Up = { null, "OnCreate", "OnStart", "OnResume" }, Down = { null, "OnDestroy", "OnStop", "OnPause" };
        private View _content;

        public Intent Intent { get; set; }

        public bool IsFinishing { get; private set; }

        internal int State { get; private set; }

        public virtual View CurrentFocus => _content;
        public virtual T FindViewById<T>(int id) where T : View => _content?.FindViewById<T>(id);
        public virtual void SetContentView(int layoutResID) => _content = View.Inflate(this, layoutResID, null);

        public virtual void Finish()
        {
            if (!IsFinishing)
            {
                IsFinishing = true;
                Phone.Post(() => Phone.Close(this));
            }
        }

        public virtual void OnBackPressed() => Finish();
        /// <summary>
        /// Ignores the request code and never returns a result, whereas Android later calls the
        /// caller's OnActivityResult with that code.
        /// </summary>
        public virtual void StartActivityForResult(Intent intent, int requestCode) => StartActivity(intent);
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnWindowFocusChanged(bool hasFocus) { }
        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }

        /// <summary>Steps the lifecycle to <paramref name="target"/> (0 destroyed ... 3 resumed); a finishing activity goes no further up.</summary>
        internal void MoveTo(int target)
        {
            while (State < target && !IsFinishing)
            {
                State++;
                (State == Created ? () => OnCreate(null) : State == Started ? OnStart : (Action)OnResume)();
                Phone.OnLifecycle(this, Up[State]);
                MoveFragments(State);
            }
            while (State > target)
            {
                MoveFragments(State - 1);
                (State == Resumed ? OnPause : State == Started ? OnStop : (Action)OnDestroy)();
                Phone.OnLifecycle(this, Down[State--]);
            }
        }

        internal virtual void MoveFragments(int state) { }
    }

    /// <summary>A background service, started and stopped through a context.</summary>
    public abstract class Service : Context
    {
        internal int StartId;
        public abstract IBinder OnBind(Intent intent);
        public virtual void OnCreate() { }
        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
        public virtual void OnDestroy() { }
        /// <summary>
        /// Only shows the notification in this stub; Android also makes the service a foreground
        /// service.
        /// </summary>
        public void StartForeground(int id, Notification notification) => Phone.Notify(id, notification);
    }

    public enum StartCommandResult { NotSticky = 2, Sticky = 1 }

    [Flags]
    public enum StartCommandFlags { Redelivery = 1, Retry = 2 }

    /// <summary>An intent to fire later; equal to another with the same kind, request code and target.</summary>
    public class PendingIntent : Java.Lang.Object
    {
        private readonly bool _activity;
        private readonly int _requestCode;

        private PendingIntent(bool activity, int requestCode, Intent intent)
        {
            _activity = activity;
            _requestCode = requestCode;
            Intent = intent;
        }

        public Intent Intent { get; }

        /// <summary>
        /// Ignores the flags, so UpdateCurrent and CancelCurrent have no effect; Android uses them
        /// to update or cancel an existing matching pending intent.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(true, requestCode, intent);
        public static PendingIntent GetService(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(false, requestCode, intent);
        public static PendingIntent GetForegroundService(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(false, requestCode, intent);

        public void Send()
        {
            if (_activity)
                Application.Context.StartActivity(Intent);
            else
                Application.Context.StartService(Intent);
        }

        /// <summary>
        /// Compares only the kind, request code, component and action; Android's matching also
        /// compares the intent's data, type and categories.
        /// </summary>
        public override bool Equals(object obj) => obj is PendingIntent p && p._activity == _activity && p._requestCode == _requestCode
            && p.Intent.ComponentType == Intent.ComponentType && p.Intent.Action == Intent.Action;

        public override int GetHashCode() => _requestCode;
    }

    [Flags]
    public enum PendingIntentFlags { CancelCurrent = 268435456, UpdateCurrent = 134217728 }

    /// <summary>Fires pending intents on timers until they are cancelled.</summary>
    public class AlarmManager : Java.Lang.Object
    {
        private readonly Dictionary<PendingIntent, Timer> _alarms = new Dictionary<PendingIntent, Timer>();
        internal AlarmManager() { }

        public void SetInexactRepeating(AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation)
        {
            Cancel(operation);
            lock (_alarms)
                _alarms[operation] = new Timer(_ => Phone.TryPost(operation.Send), null, Math.Max(0, triggerAtMillis - Phone.Uptime), intervalMillis);
        }

        public void Cancel(PendingIntent operation)
        {
            lock (_alarms)
            {
                if (_alarms.Remove(operation, out var timer))
                    timer.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            lock (_alarms)
            {
                _alarms.Values.ToList().ForEach(t => t.Dispose());
                _alarms.Clear();
            }
        }
    }

    public enum AlarmType { ElapsedRealtime = 3 }

    /// <summary>What the status bar shows.</summary>
    public class Notification : Java.Lang.Object
    {
        public string Title { get; internal set; }
        public string Text { get; internal set; }
        public string ChannelId { get; internal set; }

        public class Builder : Java.Lang.Object
        {
            private readonly Notification _notification;
            public Builder(Context context, string channelId) => _notification = new Notification { ChannelId = channelId };
            public Builder SetContentTitle(string title) => this.With(() => _notification.Title = title);
            public Builder SetContentText(string text) => this.With(() => _notification.Text = text);
            /// <summary>
            /// Ignored in this stub, unlike Android, where an ongoing notification cannot be swiped
            /// away.
            /// </summary>
            public Builder SetOngoing(bool ongoing) => this;
            public Notification Build() => _notification;
        }
    }

    public class NotificationChannel : Java.Lang.Object
    {
        /// <summary>
        /// Keeps only the id; the name and importance that Android shows and applies are dropped.
        /// </summary>
        public NotificationChannel(string id, string name, NotificationImportance importance) => Id = id;

        public string Id { get; }
    }

    public enum NotificationImportance { Default = 3, High = 4 }

    [Flags]
    public enum NotificationDefaults { All = -1 }

    public class NotificationManager : Java.Lang.Object
    {
        internal NotificationManager() { }

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            lock (Phone.Channels)
                Phone.Channels.Add(channel.Id);
        }

        public void Notify(int id, Notification notification) => Phone.Notify(id, notification);
    }

    /// <summary>A dialog on screen: Phone.Dialogs lists it, Phone.Answer answers it, Phone.Back cancels it.</summary>
    public class Dialog : Java.Lang.Object
    {
        public Dialog(Context context) { }

        protected string Title { get; private set; }

        /// <summary>What the phone shows of it.</summary>
        public virtual string Text => GetType().Name;

        /// <summary>Raised when the user cancels the dialog (Back).</summary>
        public event EventHandler CancelEvent;

        public void SetTitle(string title) => Title = title;

        public virtual void Show()
        {
            lock (Phone.OpenDialogs)
                Phone.OpenDialogs.Add(this);
            Phone.Show("[dialog]", Text);
        }

        public virtual void Dismiss()
        {
            lock (Phone.OpenDialogs)
                Phone.OpenDialogs.Remove(this);
        }

        /// <summary>The user's answer (null: cancelled), on the main thread after the dialog is dismissed.</summary>
        protected internal virtual void OnAnswer(string answer)
        {
            if (answer == null)
                CancelEvent?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A message with up to three buttons and an optional input view; answered by a button's text, or by an input's text (then OK).</summary>
    public class AlertDialog : Dialog
    {
        private readonly List<(string Text, EventHandler<DialogClickEventArgs> Handler, int Which)> _buttons = new List<(string, EventHandler<DialogClickEventArgs>, int)>();
        private string _message;
        private View _view;
        protected AlertDialog(Context context) : base(context) { }

        public override string Text => $"{Title}: {_message}" + (_view is Android.Widget.EditText input ? $" [{input.Text}]" : "")
            + $" ({string.Join(" | ", _buttons.Select(b => b.Text))})";

        public void SetMessage(string message) => _message = message;

        protected internal override void OnAnswer(string answer)
        {
            var button = _buttons.FirstOrDefault(b => b.Text == answer);
            if (button.Handler == null && answer != null && _view is Android.Widget.EditText input)
            {
                input.Text = answer;
                button = _buttons.FirstOrDefault(b => b.Which == (int)DialogButtonType.Positive);
            }
            if (button.Handler != null)
                button.Handler(this, new DialogClickEventArgs(button.Which));
            else
                base.OnAnswer(null);
        }

        public class Builder : Java.Lang.Object
        {
            private readonly AlertDialog _dialog;
            public Builder(Context context) => _dialog = new AlertDialog(context);
            public Builder SetTitle(string title) => this.With(() => _dialog.SetTitle(title));
            public Builder SetMessage(string message) => this.With(() => _dialog.SetMessage(message));
            public Builder SetView(View view) => this.With(() => _dialog._view = view);
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(text, handler, DialogButtonType.Positive);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(text, handler, DialogButtonType.Negative);
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(text, handler, DialogButtonType.Neutral);
            public AlertDialog Create() => _dialog;

            private Builder Button(string text, EventHandler<DialogClickEventArgs> handler, DialogButtonType which)
                => this.With(() => _dialog._buttons.Add((text, handler, (int)which)));
        }
    }

    /// <summary>A spinner with a title and a message.</summary>
    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
    }

    public class DatePickerDialog : Dialog
    {
        private readonly EventHandler<DateSetEventArgs> _callBack;
        private readonly DateTime _date;

        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            _callBack = callBack;
            _date = new DateTime(year, monthOfYear + 1, dayOfMonth);
        }

        public override string Text => $"date {_date:yyyy-MM-dd}";

        protected internal override void OnAnswer(string answer)
        {
            if (answer != null)
                _callBack(this, new DateSetEventArgs(DateTime.ParseExact(answer, "yyyy-MM-dd", CultureInfo.InvariantCulture)));
        }

        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(DateTime date) => Date = date;

            public DateTime Date { get; }
        }
    }

    public class TimePickerDialog : Dialog
    {
        private readonly EventHandler<TimeSetEventArgs> _callBack;
        private readonly TimeSpan _time;

        public TimePickerDialog(Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView) : base(context)
        {
            _callBack = callBack;
            _time = new TimeSpan(hourOfDay, minute, 0);
        }

        public override string Text => $"time {_time:hh\\:mm}";

        protected internal override void OnAnswer(string answer)
        {
            if (answer != null)
            {
                var time = TimeSpan.ParseExact(answer, "hh\\:mm", CultureInfo.InvariantCulture);
                _callBack(this, new TimeSetEventArgs(time.Hours, time.Minutes));
            }
        }

        public class TimeSetEventArgs : EventArgs
        {
            public TimeSetEventArgs(int hourOfDay, int minute)
            {
                HourOfDay = hourOfDay;
                Minute = minute;
            }

            public int HourOfDay { get; }

            public int Minute { get; }
        }
    }
}

namespace Android.Content
{
    /// <summary>A context of the running phone; every context shares the phone's state.</summary>
    public abstract class Context : Java.Lang.Object
    {
        public const string AlarmService = "alarm", InputMethodService = "input_method", LocationService = "location",
            NotificationService = "notification", PowerService = "power", TelephonyService = "phone", WifiService = "wifi";

        public virtual Context ApplicationContext => Phone.App;
        public virtual string PackageName => Phone.PackageName;
        public virtual Resources Resources => Resources.App;
        public virtual AssetManager Assets => new AssetManager();
        public virtual ApplicationInfo ApplicationInfo => new ApplicationInfo { NonLocalizedLabel = Resources.App.GetString("app_name") };
        public virtual PackageManager PackageManager => new PackageManager();
        public virtual Java.IO.File FilesDir => new Java.IO.File(Phone.Folder("files"));
        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => Phone.Preferences(name);
        public virtual Java.Lang.Object GetSystemService(string name) => Phone.SystemService(name);
        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) => Phone.Register(receiver, filter);
        public virtual void UnregisterReceiver(BroadcastReceiver receiver) => Phone.Unregister(receiver);
        public virtual void SendBroadcast(Intent intent) => Phone.SendBroadcast(intent);
        public virtual ComponentName StartService(Intent service) => Phone.StartService(service);
        public virtual ComponentName StartForegroundService(Intent service) => Phone.StartService(service);
        public virtual bool StopService(Intent name) => Phone.StopService(name);
        public virtual void StartActivity(Intent intent) => Phone.Post(() => Phone.Open(intent));
    }

    public class ComponentName : Java.Lang.Object { }

    public class DialogClickEventArgs : EventArgs
    {
        internal DialogClickEventArgs(int which) => Which = which;

        public int Which { get; }
    }

    public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

    [Flags]
    public enum ActivityFlags { ClearTask = 32768, NewTask = 268435456 }

    public enum FileCreationMode { Private = 0 }

    /// <summary>An action, a component (an activity or service class) and extras.</summary>
    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN", ActionView = "android.intent.action.VIEW",
            ActionSend = "android.intent.action.SEND", ActionChooser = "android.intent.action.CHOOSER",
            ActionBatteryChanged = "android.intent.action.BATTERY_CHANGED", ActionBootCompleted = "android.intent.action.BOOT_COMPLETED",
            ActionLockedBootCompleted = "android.intent.action.LOCKED_BOOT_COMPLETED", ActionReboot = "android.intent.action.REBOOT",
            ExtraSubject = "android.intent.extra.SUBJECT", ExtraText = "android.intent.extra.TEXT", ExtraIntent = "android.intent.extra.INTENT";

        public Intent(string action) => Action = action;
        public Intent(string action, Android.Net.Uri uri) : this(action) => Data = uri;
        public Intent(Context packageContext, Type type) => ComponentType = type;

        public string Action { get; private set; }

        /// <summary>The activity or service class this intent starts.</summary>
        public Type ComponentType { get; }

        public Android.Net.Uri Data { get; }

        public string Type { get; private set; }

        public ActivityFlags Flags { get; private set; }

        public Bundle Extras { get; } = new Bundle();
        public static Intent CreateChooser(Intent target, string title) => new Intent(ActionChooser).Put(ExtraIntent, target);
        public virtual Intent SetAction(string action) => this.With(() => Action = action);
        public virtual Intent SetType(string type) => this.With(() => Type = type);
        public virtual Intent AddFlags(ActivityFlags flags) => this.With(() => Flags |= flags);
        public virtual Intent PutExtra(string name, string value) => Put(name, value);
        public virtual Intent PutExtra(string name, int value) => Put(name, value);
        public virtual string GetStringExtra(string name) => Extras.GetString(name);
        public virtual int GetIntExtra(string name, int defaultValue) => Extras.GetInt(name, defaultValue);
        internal Intent Put(string name, object value) => this.With(() => Extras.Map[name] = value);
    }

    public class IntentFilter : Java.Lang.Object
    {
        public IntentFilter(string action) => Actions.Add(action);
        internal List<string> Actions { get; } = new List<string>();
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }
    }

    public interface ISharedPreferences : Android.Runtime.IJavaObject
    {
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
        bool GetBoolean(string key, bool defValue);
        float GetFloat(string key, float defValue);
        int GetInt(string key, int defValue);
        string GetString(string key, string defValue);
    }

    public interface ISharedPreferencesEditor : Android.Runtime.IJavaObject
    {
        void Apply();
        bool Commit();
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
    }

    /// <summary>Preferences kept as one JSON file per name in the phone's data folder.</summary>
    internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        private readonly string _file;
        private readonly Dictionary<string, object> _values;

        public SharedPreferences(string file)
        {
            _file = file;
            _values = File.Exists(file) ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(file)) : new Dictionary<string, object>();
        }

        public bool Contains(string key)
        {
            lock (_values)
                return _values.ContainsKey(key);
        }

        public ISharedPreferencesEditor Edit() => new Editor(this);
        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public float GetFloat(string key, float defValue) => Get(key, defValue);
        public int GetInt(string key, int defValue) => Get(key, defValue);
        public string GetString(string key, string defValue) => Get(key, defValue);

        private T Get<T>(string key, T defValue)
        {
            lock (_values)
                return _values.TryGetValue(key, out var value) ? (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture) : defValue;
        }

        private void Write(Dictionary<string, object> changes)
        {
            lock (_values)
            {
                foreach (var change in changes)
                {
                    if (change.Value == null)
                        _values.Remove(change.Key);
                    else
                        _values[change.Key] = change.Value;
                }
                File.WriteAllText(_file, JsonConvert.SerializeObject(_values));
            }
        }

        private sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            private readonly SharedPreferences _preferences;
            private readonly Dictionary<string, object> _changes = new Dictionary<string, object>();
            public Editor(SharedPreferences preferences) => _preferences = preferences;
            /// <summary>
            /// Writes the file at once on the calling thread. Android's Apply returns at once and
            /// writes to disk in the background.
            /// </summary>
            public void Apply() => Commit();

            public bool Commit()
            {
                _preferences.Write(_changes);
                return true;
            }

            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            public ISharedPreferencesEditor Remove(string key) => Put(key, null);

            private ISharedPreferencesEditor Put(string key, object value)
            {
                _changes[key] = value;
                return this;
            }
        }
    }
}

namespace Android.Content.PM
{
    public class ApplicationInfo : Java.Lang.Object
    {
        public string NonLocalizedLabel { get; set; }

        public string LoadLabel(PackageManager pm) => NonLocalizedLabel;
    }

    public class PackageManager : Java.Lang.Object { }

    public enum Permission { Denied = -1, Granted = 0 }

    public enum ScreenOrientation { Unspecified = -1, Portrait = 1 }
}

namespace Android.Content.Res
{
    /// <summary>The app's resources: ids from its Resource class, string values from res/values/strings.xml in its folder.</summary>
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources App = new Resources();
        private Dictionary<string, string> _strings;
        /// <summary>
        /// Reads the app's own strings.xml, whereas Android's System resources hold only the
        /// framework's resources.
        /// </summary>
        public static Resources System { get; } = new Resources();

        public virtual string GetString(int id)
        {
            var name = Phone.AppAssembly.GetTypes().Single(t => t.FullName.EndsWith(".Resource+String")).GetFields()
                .FirstOrDefault(f => f.IsLiteral && (int)f.GetRawConstantValue() == id)?.Name;
            // Throws KeyNotFoundException where Android throws Resources.NotFoundException.
            return GetString(name ?? throw new KeyNotFoundException($"String resource 0x{id:x}"));
        }

        internal string GetString(string name)
        {
            _strings = _strings ?? XDocument.Load(Path.Combine(AppContext.BaseDirectory, "res", "values", "strings.xml"))
                .Root.Elements("string").ToDictionary(e => (string)e.Attribute("name"), e => e.Value);
            // A name not found in strings.xml gives null here, where Android throws
            // Resources.NotFoundException.
            return _strings.TryGetValue(name, out var value) ? value : null;
        }
    }

    public class AssetManager : Java.Lang.Object
    {
        /// <summary>Opens a file of the app's Assets folder beside its assembly.</summary>
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(AppContext.BaseDirectory, "Assets", fileName));
    }
}

namespace Android.OS
{
    /// <summary>Saved state and extras.</summary>
    public class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Map = new Dictionary<string, object>();
        public ICollection<string> KeySet() => Map.Keys;
        public object Get(string key) => Map.TryGetValue(key, out var value) ? value : null;
        public string GetString(string key) => Get(key) as string;
        public int GetInt(string key, int defaultValue) => Get(key) as int? ?? defaultValue;
        public void PutString(string key, string value) => Map[key] = value;
    }

    public interface IBinder : Android.Runtime.IJavaObject { }
    public class Binder : Java.Lang.Object, IBinder { }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => Phone.SdkInt;
        }
    }

    public enum BuildVersionCodes { JellyBeanMr1 = 17, Kitkat = 19, M = 23, N = 24, O = 26, P = 28, Q = 29 }

    public static class BatteryManager
    {
        public const string ExtraLevel = "level", ExtraPlugged = "plugged", ExtraScale = "scale", ExtraStatus = "status";
    }

    public enum BatteryStatus { Unknown = 1, Charging = 2, Discharging = 3, NotCharging = 4, Full = 5 }

    public enum BatteryPlugged { Ac = 1, Usb = 2, Wireless = 4 }

    public enum WakeLockFlags { Partial = 1 }

    public class PowerManager : Java.Lang.Object
    {
        internal PowerManager() { }

        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag) => new WakeLock();

        /// <summary>Reference counted: held while acquired more often than released.</summary>
        public class WakeLock : Java.Lang.Object
        {
            private int _count;
            public void Acquire() => Interlocked.Increment(ref _count);

            public void Release()
            {
                if (Interlocked.Decrement(ref _count) < 0)
                {
                    _count = 0;
                    throw new InvalidOperationException("WakeLock under-locked");
                }
            }
        }
    }
}

namespace Android.Preferences
{
    public class PreferenceManager : Java.Lang.Object
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
            => context.GetSharedPreferences(context.PackageName + "_preferences", FileCreationMode.Private);
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        private readonly string _text;
        private Uri(string text) => _text = text;
        public static Uri Parse(string uriString) => new Uri(uriString);
        public override string ToString() => _text;
    }
}
