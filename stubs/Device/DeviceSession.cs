// Stand-in for the phone's launcher and its user (not Android API): starts the app's launcher activity
// on the device stand-in (Android.Device.Phone), edits its stored settings as a tester would, and then
// does what the user does (reads the screen, types, taps, answers dialogs, presses Back) and what the
// phone's world does (GPS, battery, pushes, boot), one command line at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Android.App;
using Android.Content;
using Android.Device;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Firebase.Messaging;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Core.Platform;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MelraVan.ValvaVo.Mobile.Client.Android;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace Stubs.Device
{
    /// <summary>
    /// One run of the phone with the app: <see cref="Start"/> boots it and opens the app,
    /// <see cref="Execute"/> runs one command; what the phone shows goes to the writer given to Start.
    /// </summary>
    public sealed class DeviceSession
    {
        /// <summary>The command list printed by <c>help</c>.</summary>
        public const string Help = @"screen [path]               the top screen: tabs, view-model properties and commands; or one object in full
set <path> <value>          type into a field, e.g. set UserName dispatcher
run <path> [arg]            tap a command; arg: a path (Vehicles.FilteredCars[0]) or a value
click <Fragment>.<view id>  tap a view of a fragment, e.g. click VehiclesView.ToggleButton
tab <index>                 turn the tab pager to a page
answer [text]               answer the open dialog (button text, input, yyyy-MM-dd, HH:mm); none cancels
back                        press Back
gps <lat> <lon> [speed m/s] [heading] | gps on | gps off
battery <level> [charger|battery]
push <action> [argument|-] [title|body]   a push message
boot                        the phone restarted (boot broadcast)
token <value>               Firebase hands the app a new push token
store <version>             the store lists a new version of the app
wait <seconds>              let time pass (timers run)
quit";

        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(60);
        private static readonly Assembly[] AppAssemblies = { typeof(SplashScreen).Assembly, typeof(IKeyValueStorage).Assembly };
        private readonly Screen _out;
        private readonly string _settingsFile;
        private readonly StreamWriter _logcat;
        private bool _settingsWritten;

        private DeviceSession(string dataDir, string settingsFile, TextWriter output)
        {
            _out = new Screen(output);
            _settingsFile = settingsFile;
            Directory.CreateDirectory(dataDir);
            _logcat = new StreamWriter(Path.Combine(dataDir, "logcat.txt"), true) { AutoFlush = true };
        }

        /// <summary>
        /// Boots the phone on <paramref name="dataDir"/> as <paramref name="deviceId"/>, launches the app
        /// and writes <paramref name="settingsFile"/>'s keys into its stored settings once its start has
        /// run the migrations (before the first screen opens).
        /// </summary>
        public static DeviceSession Start(string dataDir, string settingsFile, string deviceId, TextWriter output)
        {
            var session = new DeviceSession(dataDir, settingsFile, output);
            Phone.Out = session._out;
            Phone.Logcat = session._logcat;
            Phone.Start(dataDir, deviceId);
            Phone.AppAssembly = typeof(SplashScreen).Assembly;
            Phone.Lifecycle += (activity, step) =>
            {
                if (step == "OnResume" && activity is SplashScreen)
                    session.WriteSettings();
            };
            Phone.Launch();
            session.Settle();
            if (!session._settingsWritten)
                Phone.Invoke(session.WriteSettings);
            session.Print("[screen] " + ScreenName());
            return session;
        }

        /// <summary>Runs one command line.</summary>
        public void Execute(string commandLine)
        {
            var top = Phone.Top;
            var words = (commandLine ?? "").Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            var rest = words.Length > 1 ? words[1].Trim() : "";
            try
            {
                Run(words.FirstOrDefault() ?? "", rest);
            }
            catch (Exception e)
            {
                e = e is AggregateException || e is TargetInvocationException ? e.GetBaseException() : e;
                Print($"error: {e.GetType().Name}: {e.Message}");
            }
            if (Phone.Top != top)
                Print("[screen] " + ScreenName());
        }

        /// <summary>Switches the phone off.</summary>
        public void Stop()
        {
            Phone.Stop();
            Phone.Logcat = TextWriter.Null;
            _logcat.Dispose();
        }

        private void Run(string command, string rest)
        {
            var args = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            switch (command)
            {
                case "":
                    return;
                case "help":
                    Print(Help);
                    return;
                case "screen":
                    Print(Phone.Invoke(() => rest.Length == 0 ? Describe() : Describe(Resolve(rest))));
                    return;
                case "set":
                    var (target, text) = (args[0], rest.Substring(args[0].Length).Trim());
                    Phone.Invoke(() =>
                    {
                        var (owner, property) = Member(target);
                        // A choice from a list (a spinner's item) is given by its path.
                        property.SetValue(owner, MvxSimplePropertyDictionaryExtensionMethods.IsSimple(property.PropertyType)
                            ? MvxSimplePropertyDictionaryExtensionMethods.Parse(text, property.PropertyType) : Resolve(text));
                    });
                    break;
                case "run":
                    RunCommand(args[0], args.Length > 1 ? rest.Substring(args[0].Length).Trim() : null);
                    break;
                case "click":
                    var (fragmentName, viewId) = (args[0].Split('.')[0], args[0].Split('.')[1]);
                    Phone.Invoke(() => Fragments().First(f => f.GetType().Name == fragmentName).View
                        .FindViewById<Android.Views.View>((int)typeof(Resource.Id).GetField(viewId).GetValue(null)).PerformClick());
                    break;
                case "tab":
                    Phone.Invoke(() => (Pager() ?? throw new InvalidOperationException("no tabs on this screen")).CurrentItem = int.Parse(args[0]));
                    break;
                case "answer":
                    Phone.Answer(rest.Length == 0 ? null : rest);
                    break;
                case "back":
                    Phone.Back();
                    break;
                case "gps" when rest == "on" || rest == "off":
                    Phone.SetGps(rest == "on", rest == "on" ? 8 : 0);
                    break;
                case "gps":
                    var n = args.Select(a => float.Parse(a, CultureInfo.InvariantCulture)).ToArray();
                    Phone.SetLocation(n[0], n[1], 0, n.Length > 2 ? n[2] : 0, n.Length > 3 ? n[3] : 0);
                    break;
                case "battery":
                    Phone.SetBattery(int.Parse(args[0]), args.ElementAtOrDefault(1) == "charger" ? BatteryPlugged.Ac : (BatteryPlugged?)null);
                    break;
                case "push":
                    var push = rest.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
                    var data = new Dictionary<string, string> { ["action"] = push[0] };
                    if (push.Length > 1 && push[1] != "-")
                        data["argument"] = push[1];
                    var note = push.Length > 2 ? push[2].Split('|') : new string[0];
                    Phone.Push(new RemoteMessage(data, note.ElementAtOrDefault(0)?.Trim(), note.ElementAtOrDefault(1)?.Trim()));
                    break;
                case "boot":
                    Phone.SendBroadcast(new Intent(Intent.ActionBootCompleted));
                    break;
                case "token":
                    Phone.NewToken(args[0]);
                    break;
                case "store":
                    Phone.StoreVersion = args[0];
                    break;
                case "wait":
                    Thread.Sleep(TimeSpan.FromSeconds(double.Parse(args[0], CultureInfo.InvariantCulture)));
                    break;
                default:
                    Print($"unknown command {command}: type help");
                    return;
            }
            Settle();
        }

        /// <summary>Taps the command at <paramref name="path"/> and waits until its work is done.</summary>
        private void RunCommand(string path, string argument)
        {
            var task = Phone.Invoke(() =>
            {
                var command = Resolve(path) as ICommand ?? throw new InvalidOperationException(path + " is no command");
                var parameter = argument != null && IsPath(argument) ? Resolve(argument) : argument;
                if (!command.CanExecute(parameter))
                {
                    Print(path + " cannot run now");
                    return Task.CompletedTask;
                }
                if (command is MvxAsyncCommand asyncCommand)
                    return asyncCommand.ExecuteAsync(parameter);
                command.Execute(parameter);
                return Task.CompletedTask;
            });
            // A command that asks the user something waits for the answer: stop waiting once a dialog shows.
            var end = DateTime.UtcNow + Timeout;
            while (!task.Wait(200) && Phone.Dialogs.Count == 0 && DateTime.UtcNow < end)
            {
            }
        }

        /// <summary>
        /// Waits until the screen has been quiet for half a second and the main thread is idle, a dialog
        /// waits for the user, or three seconds have passed (the app's timer loops count as busy for good).
        /// </summary>
        private void Settle()
        {
            var start = DateTime.UtcNow;
            while (true)
            {
                var printed = _out.Count;
                var idle = Phone.WaitIdle(TimeSpan.FromMilliseconds(500));
                Thread.Sleep(idle ? 500 : 0);
                var waited = DateTime.UtcNow - start;
                if (printed == _out.Count && (idle || Phone.Dialogs.Count > 0 || waited > TimeSpan.FromSeconds(3)) || waited > Timeout)
                    return;
            }
        }

        /// <summary>Writes the settings file's keys through the app's own storage, typed as the app reads them.</summary>
        private void WriteSettings()
        {
            _settingsWritten = true;
            var storage = Mvx.Resolve<IKeyValueStorage>();
            using var json = JsonDocument.Parse(File.ReadAllText(_settingsFile));
            foreach (var entry in json.RootElement.EnumerateObject())
            {
                var value = entry.Value;
                if (value.ValueKind == JsonValueKind.Object)
                    storage.Set(entry.Name, value.EnumerateObject().ToDictionary(p => p.Name, p => p.Value.GetString()));
                else if (value.ValueKind == JsonValueKind.Number)
                    storage.Set(entry.Name, value.GetInt32());
                else if (value.ValueKind == JsonValueKind.True || value.ValueKind == JsonValueKind.False)
                    storage.Set(entry.Name, value.GetBoolean());
                else if (value.GetString().Contains(':') && TimeSpan.TryParse(value.GetString(), CultureInfo.InvariantCulture, out var time))
                    storage.Set(entry.Name, time);
                else
                    storage.Set(entry.Name, value.GetString());
            }
            Print($"[settings] {json.RootElement.EnumerateObject().Count()} keys written from {Path.GetFileName(_settingsFile)}");
        }

        private static string ScreenName() => Phone.Top?.GetType().Name ?? "(home screen: the app is closed)";

        private void Print(string text)
        {
            lock (_out)
                _out.WriteLine(text);
        }

        // ---- the screen: the top activity, its pager and fragments, their view models ----

        private static object ViewModelOf(object view) => (view as IMvxBindingContextOwner)?.BindingContext?.DataContext;

        /// <summary>The fragments of the top activity that have a view model.</summary>
        private static IEnumerable<Fragment> Fragments() => (Phone.Top as FragmentActivity)?.SupportFragmentManager.Fragments
            .Where(f => ViewModelOf(f) != null) ?? Enumerable.Empty<Fragment>();

        /// <summary>The top activity's view pager, found among its fields and views.</summary>
        private static ViewPager Pager()
        {
            var seen = new HashSet<object>(ReferenceEqualityComparer.Instance);
            var queue = new Queue<object>(Fragments().Select(f => (object)f.View).Prepend(Phone.Top));
            while (queue.Count > 0)
            {
                var item = queue.Dequeue();
                if (item is ViewPager pager)
                    return pager;
                if (item == null || !seen.Add(item))
                    continue;
                foreach (var value in Fields(item))
                {
                    if (value is Android.Views.View)
                        queue.Enqueue(value);
                    else if (value is IDictionary children)
                        children.Values.OfType<Android.Views.View>().ToList().ForEach(queue.Enqueue);
                }
            }
            return null;
        }

        private static IEnumerable<object> Fields(object item)
        {
            for (var type = item.GetType(); type != null; type = type.BaseType)
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return field.GetValue(item);
        }

        /// <summary>The pager's page fragment at <paramref name="position"/>, from the adapter's pages.</summary>
        private static Fragment Page(PagerAdapter adapter, int position)
        {
            var pages = Fields(adapter).OfType<IDictionary>().FirstOrDefault(d => d.Values.OfType<Fragment>().Any());
            return pages != null && pages.Contains(position) ? pages[position] as Fragment : null;
        }

        private static string Describe()
        {
            var activity = Phone.Top;
            if (activity == null)
                return "(no screen)";
            var root = ViewModelOf(activity);
            var text = new StringBuilder($"{activity.GetType().Name} ({root?.GetType().Name})\n");
            var shown = new HashSet<object>(ReferenceEqualityComparer.Instance);
            if (root != null)
                Properties(text, root, "  ", shown, 0);
            var pager = Pager();
            if (pager?.Adapter != null)
            {
                text.Append("tabs:\n");
                for (var i = 0; i < pager.Adapter.Count; i++)
                {
                    var page = Page(pager.Adapter, i);
                    var model = ViewModelOf(page);
                    var name = NameIn(root, model) ?? model?.GetType().Name;
                    var active = page?.GetType().GetProperty("IsActive")?.GetValue(page) as bool?;
                    text.Append($"  {(i == pager.CurrentItem ? "*" : " ")}[{i}] {pager.Adapter.GetPageTitleFormatted(i)}: "
                        + (page == null ? "(not created)" : $"{page.GetType().Name} -> {name} ({(page.IsResumed && active != false ? "resumed" : "paused")})") + "\n");
                }
            }
            foreach (var fragment in Fragments().Where(f => NameIn(root, ViewModelOf(f)) == null))
            {
                text.Append($"{fragment.GetType().Name} ({ViewModelOf(fragment).GetType().Name})\n");
                Properties(text, ViewModelOf(fragment), "  ", shown, 0);
            }
            foreach (var fragment in Fragments())
            {
                if (fragment.GetType().GetProperty("Map", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(fragment) is Android.Gms.Maps.GoogleMap map)
                    text.Append($"{fragment.GetType().Name} map: {map.Markers.Count} markers [{string.Join("; ", map.Markers.Select(m =>
                        $"{Short(m.Title)} {Short(m.Position.Latitude)},{Short(m.Position.Longitude)}"))}], {map.Polylines.Count} lines\n");
            }
            return text.ToString().TrimEnd();
        }

        /// <summary>One object in full: a list's items one a line, else its properties and commands.</summary>
        private static string Describe(object value)
        {
            var text = new StringBuilder();
            if (value is IEnumerable items && !(value is string))
                text.Append(string.Join("\n", items.Cast<object>().Select((item, i) => $"  [{i}] {Short(item)}")));
            else if (value == null || !IsNested(value))
                text.Append(Short(value, true));
            else
                Properties(text, value, "  ", new HashSet<object>(ReferenceEqualityComparer.Instance), 0);
            return text.ToString().TrimEnd();
        }

        private static string NameIn(object root, object model) => root == null || model == null ? null
            : model == root ? "(screen)" : Shown(root.GetType()).FirstOrDefault(p => Value(p, root) == model)?.Name;

        /// <summary>The app's public properties of a type (not the framework's).</summary>
        private static IEnumerable<PropertyInfo> Shown(Type type) => type.GetProperties()
            .Where(p => p.GetIndexParameters().Length == 0 && AppAssemblies.Contains(p.DeclaringType.Assembly))
            .GroupBy(p => p.Name).Select(g => g.First());

        private static object Value(PropertyInfo property, object owner)
        {
            try
            {
                return property.GetValue(owner);
            }
            catch (Exception e)
            {
                return "!" + e.GetBaseException().GetType().Name;
            }
        }

        private static void Properties(StringBuilder text, object model, string indent, HashSet<object> shown, int depth)
        {
            shown.Add(model);
            var commands = new List<string>();
            var nested = new List<(string, object)>();
            foreach (var property in Shown(model.GetType()))
            {
                var value = Value(property, model);
                if (value is ICommand command)
                    commands.Add($"{property.Name}{(CanRun(command) ? "" : " (disabled)")}");
                else if (value != null && depth < 2 && !shown.Contains(value) && IsNested(value))
                    nested.Add((property.Name, value));
                else
                    text.Append($"{indent}{property.Name} = {Short(value, true)}\n");
            }
            if (commands.Count > 0)
                text.Append($"{indent}commands: {string.Join(", ", commands)}\n");
            foreach (var (name, value) in nested)
            {
                text.Append($"{indent}{name} ({value.GetType().Name}):\n");
                Properties(text, value, indent + "  ", shown, depth + 1);
            }
        }

        private static bool CanRun(ICommand command)
        {
            try
            {
                return command.CanExecute(null);
            }
            catch
            {
                return false;
            }
        }

        private static bool IsNested(object value) => AppAssemblies.Contains(value.GetType().Assembly) && !(value is IEnumerable)
            && !MvxSimplePropertyDictionaryExtensionMethods.IsSimple(value.GetType());

        /// <summary>A value's short text; a collection's is its count and its first items.</summary>
        private static string Short(object value, bool list = false)
        {
            switch (value)
            {
                case null:
                    return "null";
                case string text:
                    return text.Length > 80 ? text.Substring(0, 80) + "…" : text;
                case DateTime date:
                    return date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                case DateTimeOffset date:
                    return date.ToString("yyyy-MM-dd HH:mm:ss zzz", CultureInfo.InvariantCulture);
                case IFormattable formattable:
                    return formattable.ToString(null, CultureInfo.InvariantCulture);
                case IEnumerable items when list:
                    var all = items.Cast<object>().ToList();
                    return $"{all.Count} [{string.Join("; ", all.Take(3).Select(i => Short(i)))}{(all.Count > 3 ? "; …" : "")}]";
            }
            var type = value.GetType();
            if (type.IsPrimitive || !AppAssemblies.Contains(type.Assembly) && type.GetMethod("ToString", Type.EmptyTypes).DeclaringType != typeof(object))
                return value.ToString();
            var simple = type.GetProperties().Where(p => p.GetIndexParameters().Length == 0 && MvxSimplePropertyDictionaryExtensionMethods.IsSimple(p.PropertyType))
                .Select(p => Value(p, value)).Where(v => v != null && !(v is bool) && !(v is Guid) && v.ToString() != "").Take(4).Select(v => Short(v));
            var joined = string.Join(", ", simple);
            return joined.Length == 0 ? type.Name : joined.Length > 80 ? joined.Substring(0, 80) + "…" : joined;
        }

        // ---- paths: Name.Name[index]... from the screen's view model, or from a fragment's class name ----

        private static object Resolve(string path)
        {
            var segments = path.Split('.');
            var value = Step(Root(segments[0]), segments[0]);
            foreach (var segment in segments.Skip(1))
                value = Step(value, segment);
            return value;
        }

        /// <summary>Whether <paramref name="text"/> starts with a name on the screen (else it is a plain value).</summary>
        private static bool IsPath(string text)
        {
            var name = text.Split('.', '[')[0];
            return ViewModelOf(Phone.Top)?.GetType().GetProperty(name) != null || Fragments().Any(f => f.GetType().Name == name);
        }

        /// <summary>The object a path's first segment is read from: the screen's view model, or the named fragment's.</summary>
        private static object Root(string first)
        {
            var name = first.Split('[')[0];
            var screen = ViewModelOf(Phone.Top) ?? throw new InvalidOperationException("no screen");
            return screen.GetType().GetProperty(name) != null ? screen
                : Fragments().Where(f => f.GetType().Name == name).Select(f => new Dictionary<string, object> { [name] = ViewModelOf(f) }).FirstOrDefault()
                  ?? throw new InvalidOperationException($"no {name} on this screen");
        }

        private static object Step(object owner, string segment)
        {
            var name = segment.Split('[')[0];
            var value = owner is Dictionary<string, object> named ? named[name] : Property(owner, name).GetValue(owner);
            if (segment.Contains('['))
            {
                var index = int.Parse(segment.Split('[', ']')[1]);
                value = value is IList list ? list[index] : ((IEnumerable)value).Cast<object>().ElementAt(index);
            }
            return value;
        }

        private static (object, PropertyInfo) Member(string path)
        {
            var dot = path.LastIndexOf('.');
            var owner = dot < 0 ? ViewModelOf(Phone.Top) : Resolve(path.Substring(0, dot));
            return (owner, Property(owner, path.Substring(dot + 1)));
        }

        /// <summary>The most derived public property of that name (a view model may hide a base one).</summary>
        private static PropertyInfo Property(object owner, string name) => MvxBinding.Property(owner?.GetType(), name)
            ?? throw new InvalidOperationException($"no {name} on {owner?.GetType().Name ?? "null"}");

        /// <summary>The phone's screen output: passed on to the given writer and counted.</summary>
        private sealed class Screen : TextWriter
        {
            private readonly TextWriter _inner;
            public Screen(TextWriter inner) => _inner = inner;
            public int Count { get; private set; }
            public override Encoding Encoding => Encoding.UTF8;

            public override void Write(char value)
            {
                lock (this)
                {
                    _inner.Write(value);
                    Count++;
                }
            }

            public override void Write(string value)
            {
                lock (this)
                {
                    _inner.Write(value);
                    Count += value?.Length ?? 0;
                }
            }

            public override void Flush() => _inner.Flush();
        }
    }
}
