// Stand-in for MvvmCross 5's core library (MvvmCross.Core): view models with their lifecycle and state
// bundles, commands, navigation requests handed to the platform's view dispatcher, the application
// and its start object. Written from the calls this app makes; not the real library.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Core.Platform;
using MvvmCross.Core.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;

namespace MvvmCross.Core.ViewModels
{
    public interface IMvxViewModel
    {
        void Init(IMvxBundle parameters);

        void ReloadState(IMvxBundle state);

        void SaveState(IMvxBundle state);

        void ViewAppeared();
    }

    public abstract class MvxNotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Runs on the platform's main thread; with no platform registered, it runs here.
        /// </summary>
        protected void InvokeOnMainThread(Action action) => Mvx.RunOnMainThread(action);

        protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
            => RaisePropertyChanged(((MemberExpression)property.Body).Member.Name);

        /// <summary>
        /// This stub raises PropertyChanged at once on the calling thread, unlike MvvmCross, which
        /// by default marshals the event to the main thread first.
        /// </summary>
        protected void RaisePropertyChanged(string whichProperty)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(whichProperty));

        /// <summary>
        /// An empty property name tells listeners that every property may have changed.
        /// </summary>
        protected void RaiseAllPropertiesChanged() => RaisePropertyChanged(string.Empty);
    }

    public abstract class MvxNavigatingObject : MvxNotifyPropertyChanged
    {
        /// <summary>
        /// The parameter object's simple properties become the request's parameters, which the
        /// loader hands to the new view model's Init by parameter name.
        /// </summary>
        protected bool ShowViewModel<TViewModel>(object parameterValuesObject = null)
            where TViewModel : IMvxViewModel
            => Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(new MvxViewModelRequest(typeof(TViewModel),
                parameterValuesObject?.ToSimplePropertyDictionary()));
    }

    public abstract class MvxViewModel : MvxNavigatingObject, IMvxViewModel
    {
        /// <summary>
        /// Calls each public Init method other than this one, each parameter parsed from the
        /// bundle value of its name (a missing value gives the type's default).
        /// </summary>
        public void Init(IMvxBundle parameters)
        {
            var methods = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .Where(m => m.Name == "Init" && !m.GetParameters().Any(p => p.ParameterType == typeof(IMvxBundle)));
            foreach (var method in methods)
            {
                method.Invoke(this, method.GetParameters().Select(p => MvxSimplePropertyDictionaryExtensionMethods.Parse(
                    parameters.Data.TryGetValue(p.Name, out var text) ? text : null, p.ParameterType)).ToArray());
            }
        }

        public void ReloadState(IMvxBundle state) => ReloadFromBundle(state);

        public void SaveState(IMvxBundle state) => SaveStateToBundle(state);

        protected virtual void ReloadFromBundle(IMvxBundle state)
        {
        }

        protected virtual void SaveStateToBundle(IMvxBundle bundle)
        {
        }

        public virtual void ViewAppeared()
        {
        }
    }

    public static class MvxViewModelExtensions
    {
        public static IMvxBundle SaveStateBundle(this IMvxViewModel viewModel)
        {
            var bundle = new MvxBundle();
            viewModel.SaveState(bundle);
            return bundle;
        }
    }

    public interface IMvxBundle
    {
        IDictionary<string, string> Data { get; }

        void Write(object toStore);

        T Read<T>() where T : new();
    }

    /// <summary>
    /// Named string values, written from and read into objects' simple properties.
    /// </summary>
    public class MvxBundle : IMvxBundle
    {
        public MvxBundle(IDictionary<string, string> data = null)
        {
            Data = new Dictionary<string, string>(data ?? new Dictionary<string, string>());
        }

        public IDictionary<string, string> Data { get; }

        public void Write(object toStore)
        {
            foreach (var pair in toStore.ToSimplePropertyDictionary())
            {
                Data[pair.Key] = pair.Value;
            }
        }

        public T Read<T>() where T : new() => (T)Read(typeof(T));

        private object Read(Type type)
        {
            var result = Activator.CreateInstance(type, true);
            foreach (var property in type.GetProperties().Where(p => p.CanWrite && Data.ContainsKey(p.Name)))
            {
                property.SetValue(result, MvxSimplePropertyDictionaryExtensionMethods.Parse(Data[property.Name], property.PropertyType));
            }
            return result;
        }
    }

    /// <summary>
    /// What the platform needs to show a view model: its type and the values for its Init.
    /// </summary>
    public class MvxViewModelRequest
    {
        public MvxViewModelRequest(Type viewModelType, IDictionary<string, string> parameterValues = null)
        {
            ViewModelType = viewModelType;
            ParameterValues = parameterValues ?? new Dictionary<string, string>();
        }

        public Type ViewModelType { get; }

        public IDictionary<string, string> ParameterValues { get; }

        public static MvxViewModelRequest GetDefaultRequest(Type viewModelType) => new MvxViewModelRequest(viewModelType);
    }

    public interface IMvxViewModelLoader
    {
        IMvxViewModel LoadViewModel(MvxViewModelRequest request, IMvxBundle savedState);
    }

    /// <summary>
    /// Builds the view model through the container, then runs Init with the request's values
    /// and ReloadState with any saved state.
    /// </summary>
    public class MvxViewModelLoader : IMvxViewModelLoader
    {
        public IMvxViewModel LoadViewModel(MvxViewModelRequest request, IMvxBundle savedState)
        {
            var viewModel = (IMvxViewModel)Mvx.IocConstruct(request.ViewModelType);
            viewModel.Init(new MvxBundle(request.ParameterValues));
            // After Init and any ReloadState, MvvmCross's loader also calls the view model's
            // Start; this stub has no Start and stops here.
            if (savedState != null)
            {
                viewModel.ReloadState(savedState);
            }
            return viewModel;
        }
    }

    public interface IMvxApplication
    {
        void Initialize();
    }

    public interface IMvxAppStart
    {
        void Start(object hint = null);
    }

    public abstract class MvxApplication : IMvxApplication
    {
        public virtual void Initialize()
        {
        }

        /// <summary>
        /// The platform's splash screen resolves this start object and starts it.
        /// </summary>
        protected void RegisterAppStart(IMvxAppStart appStart) => Mvx.RegisterSingleton(appStart);
    }

    public abstract class MvxPresentationHint
    {
    }

    public class MvxCommand : ICommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public MvxCommand(Action execute, Func<bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter = null) => _canExecute?.Invoke() ?? true;

        public void Execute(object parameter = null)
        {
            if (CanExecute(parameter))
            {
                _execute();
            }
        }

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }

    public class MvxCommand<T> : ICommand
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public MvxCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => _canExecute?.Invoke(Cast(parameter)) ?? true;

        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
            {
                _execute(Cast(parameter));
            }
        }

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        private static T Cast(object parameter)
            => parameter is string text && typeof(T) != typeof(string)
                ? (T)MvxSimplePropertyDictionaryExtensionMethods.Parse(text, typeof(T))
                : parameter == null ? default(T) : (T)parameter;
    }

    /// <summary>
    /// A command whose work is a task; it cannot run again while that task runs.
    /// </summary>
    public class MvxAsyncCommand : ICommand
    {
        private readonly Func<Task> _execute;
        private readonly Func<bool> _canExecute;
        private int _running;

        public MvxAsyncCommand(Func<Task> execute, Func<bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter = null) => _running == 0 && (_canExecute?.Invoke() ?? true);

        public async void Execute(object parameter = null) => await ExecuteAsync(parameter);

        public async Task ExecuteAsync(object parameter = null)
        {
            if (!CanExecute(parameter))
            {
                return;
            }
            _running++;
            RaiseCanExecuteChanged();
            try
            {
                await _execute();
            }
            finally
            {
                _running--;
                RaiseCanExecuteChanged();
            }
        }

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }
}

namespace MvvmCross.Core.Navigation
{
    using MvvmCross.Core.ViewModels;

    public interface IMvxNavigationService
    {
        Task Navigate(Type viewModelType);

        Task Navigate<TViewModel>() where TViewModel : IMvxViewModel;
    }

    /// <summary>
    /// Hands a request for the view model to the platform's view dispatcher.
    /// </summary>
    public class MvxNavigationService : IMvxNavigationService
    {
        public Task Navigate(Type viewModelType)
        {
            Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(new MvxViewModelRequest(viewModelType));
            return Task.CompletedTask;
        }

        public Task Navigate<TViewModel>() where TViewModel : IMvxViewModel
            => Navigate(typeof(TViewModel));
    }
}

namespace MvvmCross.Core.Views
{
    using MvvmCross.Core.ViewModels;

    public interface IMvxViewsContainer
    {
        void AddAll(IDictionary<Type, Type> viewModelViewLookup);

        Type GetViewType(Type viewModelType);
    }

    public class MvxViewsContainer : IMvxViewsContainer
    {
        private readonly Dictionary<Type, Type> _views = new Dictionary<Type, Type>();

        public void AddAll(IDictionary<Type, Type> viewModelViewLookup)
        {
            foreach (var pair in viewModelViewLookup)
            {
                _views[pair.Key] = pair.Value;
            }
        }

        public Type GetViewType(Type viewModelType)
            => _views.TryGetValue(viewModelType, out var viewType)
                ? viewType
                : throw new KeyNotFoundException($"No view registered for {viewModelType.Name}");
    }

    /// <summary>
    /// The platform shows requested view models and runs actions on its main thread.
    /// </summary>
    public interface IMvxViewDispatcher : IMvxMainThreadDispatcher
    {
        bool ShowViewModel(MvxViewModelRequest request);
    }

    public interface IMvxViewPresenter
    {
        void Show(MvxViewModelRequest request);
    }
}

namespace MvvmCross.Core.Platform
{
    public static class MvxSimplePropertyDictionaryExtensionMethods
    {
        /// <summary>
        /// The object's readable simple properties (strings, numbers, enums, dates, Guids and their
        /// nullable forms) as invariant text, in declaration order; other properties are skipped.
        /// </summary>
        public static IDictionary<string, string> ToSimplePropertyDictionary(this object input)
        {
            var result = new Dictionary<string, string>();
            foreach (var property in input.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
                         .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && IsSimple(p.PropertyType)))
            {
                var value = property.GetValue(input);
                result[property.Name] = value is DateTime date ? date.ToString("o", CultureInfo.InvariantCulture)
                    : value is IFormattable formattable ? formattable.ToString(null, CultureInfo.InvariantCulture)
                    : value?.ToString();
            }
            return result;
        }

        public static bool IsSimple(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid);
        }

        public static object Parse(string text, Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (text == null || (text.Length == 0 && target != typeof(string)))
            {
                return type.IsValueType && target == type ? Activator.CreateInstance(type) : null;
            }
            if (target.IsEnum)
            {
                return Enum.Parse(target, text);
            }
            if (target == typeof(Guid))
            {
                return Guid.Parse(text);
            }
            if (target == typeof(DateTime))
            {
                return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            }
            if (target == typeof(TimeSpan))
            {
                return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
            }
            return Convert.ChangeType(text, target, CultureInfo.InvariantCulture);
        }
    }
}
