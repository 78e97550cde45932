// Stand-in for MvvmCross 5's platform library (MvvmCross.Platform): the IoC container behind the static
// Mvx, singletons that tests can clear, the main-thread dispatcher contract, weak property
// subscriptions and value converters. Written from the calls this app makes; not the real library.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.IoC;

namespace MvvmCross.Platform
{
    /// <summary>
    /// Static front of the IoC container.
    /// </summary>
    public static class Mvx
    {
        private static MvxSimpleIoCContainer Ioc => MvxSimpleIoCContainer.Instance ?? MvxSimpleIoCContainer.Initialize();

        public static void LazyConstructAndRegisterSingleton<TInterface, TType>()
            where TInterface : class
            where TType : class, TInterface
            => Ioc.Register(typeof(TInterface), () => IocConstruct(typeof(TType)));

        public static void LazyConstructAndRegisterSingleton<TInterface>(Func<TInterface> constructor)
            where TInterface : class
            => Ioc.Register(typeof(TInterface), constructor);

        public static void RegisterSingleton<TInterface>(TInterface instance)
            where TInterface : class
            => Ioc.Register(typeof(TInterface), () => instance);

        public static T Resolve<T>() where T : class => (T)Ioc.Resolve(typeof(T));

        public static T GetSingleton<T>() where T : class => Resolve<T>();

        public static bool CanResolve<T>() where T : class => Ioc.CanResolve(typeof(T));

        public static bool TryResolve<T>(out T resolved) where T : class
        {
            resolved = CanResolve<T>() ? Resolve<T>() : null;
            return resolved != null;
        }

        public static T IocConstruct<T>() where T : class => (T)IocConstruct(typeof(T));

        /// <summary>
        /// Builds the type through its public constructor with the most parameters, each resolved
        /// from the container.
        /// </summary>
        public static object IocConstruct(Type type)
        {
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).FirstOrDefault()
                ?? throw new MvxIoCResolveException($"{type.Name} has no public constructor");
            var arguments = constructor.GetParameters().Select(p => Ioc.Resolve(p.ParameterType, type)).ToArray();
            return constructor.Invoke(arguments);
        }

        /// <summary>
        /// Runs the action on the platform's main thread; with no platform registered, it runs here.
        /// </summary>
        internal static void RunOnMainThread(Action action)
        {
            if (TryResolve(out IMvxMainThreadDispatcher dispatcher))
            {
                dispatcher.RequestMainThreadAction(action);
            }
            else
            {
                action();
            }
        }
    }

    public class MvxIoCResolveException : Exception
    {
        public MvxIoCResolveException(string message) : base(message)
        {
        }
    }
}

namespace MvvmCross.Platform.IoC
{
    /// <summary>
    /// The container: each registration is a lazily built singleton.
    /// </summary>
    public class MvxSimpleIoCContainer : MvxSingleton<MvxSimpleIoCContainer>
    {
        private readonly Dictionary<Type, Registration> _registrations = new Dictionary<Type, Registration>();

        /// <summary>
        /// Starts an empty container; registrations made before are dropped.
        /// </summary>
        public static MvxSimpleIoCContainer Initialize() => new MvxSimpleIoCContainer();

        public void Register(Type type, Func<object> factory)
        {
            lock (_registrations)
            {
                _registrations[type] = new Registration { Factory = factory };
            }
        }

        public bool CanResolve(Type type)
        {
            lock (_registrations)
            {
                return _registrations.ContainsKey(type);
            }
        }

        public object Resolve(Type type, Type requestedBy = null)
        {
            Registration registration;
            lock (_registrations)
            {
                if (!_registrations.TryGetValue(type, out registration))
                {
                    throw new MvxIoCResolveException($"Failed to resolve {type.Name}" + (requestedBy == null ? "" : $" for {requestedBy.Name}"));
                }
            }
            // Built once, under the registration's own lock; a factory that throws is tried again
            // on the next resolve.
            lock (registration)
            {
                if (!registration.IsBuilt)
                {
                    registration.Instance = registration.Factory();
                    registration.IsBuilt = true;
                }
                return registration.Instance;
            }
        }

        private sealed class Registration
        {
            public Func<object> Factory;
            public object Instance;
            public bool IsBuilt;
        }
    }

    public static class MvxTypeExtensions
    {
        public static IEnumerable<Type> Inherits<TBase>(this IEnumerable<Type> types)
            => types.Where(t => typeof(TBase).IsAssignableFrom(t));
    }
}

namespace MvvmCross.Platform.Core
{
    /// <summary>
    /// Base of the framework's process-wide singletons; the newest instance is the current one.
    /// </summary>
    public abstract class MvxSingleton<TInterface> : MvxSingleton where TInterface : class
    {
        protected MvxSingleton()
        {
            Instance = this as TInterface;
        }

        public static TInterface Instance { get; private set; }

        protected override void Clear() => Instance = null;
    }

    public abstract class MvxSingleton
    {
        private static readonly List<MvxSingleton> Singletons = new List<MvxSingleton>();

        protected MvxSingleton()
        {
            lock (Singletons)
            {
                Singletons.Add(this);
            }
        }

        protected abstract void Clear();

        /// <summary>
        /// Forgets every singleton, as a fresh process would start.
        /// </summary>
        public static void ClearAllSingletons()
        {
            lock (Singletons)
            {
                Singletons.ForEach(s => s.Clear());
                Singletons.Clear();
            }
        }
    }

    /// <summary>
    /// The platform runs actions on its user-interface thread through this.
    /// </summary>
    public interface IMvxMainThreadDispatcher
    {
        bool RequestMainThreadAction(Action action, bool maskExceptions = true);
    }
}

namespace MvvmCross.Platform.WeakSubscription
{
    public static class MvxWeakSubscriptionExtensionMethods
    {
        /// <summary>
        /// Calls the handler when the named property changes. The source keeps only the
        /// subscription, which holds the handler's target weakly; disposing it detaches.
        /// </summary>
        public static IDisposable WeakSubscribe<T>(this INotifyPropertyChanged source, Expression<Func<T>> property,
            EventHandler<PropertyChangedEventArgs> eventHandler)
            => new MvxWeakPropertySubscription(source, ((MemberExpression)property.Body).Member.Name, eventHandler);

        private sealed class MvxWeakPropertySubscription : IDisposable
        {
            private readonly INotifyPropertyChanged _source;
            private readonly string _propertyName;
            private readonly WeakReference _target;
            private readonly MethodInfo _method;

            public MvxWeakPropertySubscription(INotifyPropertyChanged source, string propertyName, EventHandler<PropertyChangedEventArgs> handler)
            {
                _source = source;
                _propertyName = propertyName;
                _target = new WeakReference(handler.Target);
                _method = handler.GetMethodInfo();
                _source.PropertyChanged += OnPropertyChanged;
            }

            private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (!string.IsNullOrEmpty(e.PropertyName) && e.PropertyName != _propertyName)
                {
                    return;
                }
                var target = _target.Target;
                if (target == null && !_method.IsStatic)
                {
                    Dispose();
                    return;
                }
                _method.Invoke(target, new[] { sender, e });
            }

            public void Dispose() => _source.PropertyChanged -= OnPropertyChanged;
        }
    }
}

namespace MvvmCross.Platform.Converters
{
    public interface IMvxValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public abstract class MvxValueConverter<TFrom> : MvxValueConverter<TFrom, object>
    {
        protected virtual TFrom TypedConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }

    public abstract class MvxValueConverter<TFrom, TTo> : IMvxValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => Convert(value is TFrom from ? from : default(TFrom), targetType, parameter, culture);

        protected virtual TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }
}

namespace MvvmCross.Platform.UI
{
    public enum MvxVisibility
    {
        Visible,
        Hidden,
        Collapsed
    }
}

namespace MvvmCross.Plugins.Visibility
{
    using MvvmCross.Platform.Converters;
    using MvvmCross.Platform.UI;

    /// <summary>
    /// Stand-in for the Visibility plugin's converter base: the platform turns the MvxVisibility
    /// into its own view state.
    /// </summary>
    public abstract class MvxBaseVisibilityValueConverter<T> : MvxValueConverter<T>
    {
        protected override object Convert(T value, Type targetType, object parameter, CultureInfo culture)
            => Convert(value, parameter, culture);

        protected abstract MvxVisibility Convert(T value, object parameter, CultureInfo culture);
    }
}
