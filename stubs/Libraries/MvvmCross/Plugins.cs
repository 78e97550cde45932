// Stand-in for MvvmCross 5's Messenger, File and WebBrowser plugins: the messenger hub itself, a file
// store on a real folder, and the web-browser task contract that the platform fulfils.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MvvmCross.Platform;

namespace MvvmCross.Plugins.Messenger
{
    public abstract class MvxMessage
    {
        protected MvxMessage(object sender)
        {
            Sender = sender ?? throw new ArgumentNullException(nameof(sender));
        }

        public object Sender { get; }
    }

    /// <summary>
    /// Keeps a subscription alive; disposing it unsubscribes.
    /// </summary>
    public sealed class MvxSubscriptionToken : IDisposable
    {
        private Action _unsubscribe;

        public MvxSubscriptionToken(Action unsubscribe)
        {
            _unsubscribe = unsubscribe;
        }

        public void Dispose()
        {
            _unsubscribe?.Invoke();
            _unsubscribe = null;
        }
    }

    public interface IMvxMessenger
    {
        MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage;

        MvxSubscriptionToken SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage;

        void Unsubscribe<TMessage>(MvxSubscriptionToken subscriptionId) where TMessage : MvxMessage;

        void Publish<TMessage>(TMessage message) where TMessage : MvxMessage;

        bool HasSubscriptionsFor<TMessage>() where TMessage : MvxMessage;
    }

    /// <summary>
    /// Delivers each published message to the subscribers of its type, in the publisher's thread
    /// or, for main-thread subscriptions, through the platform's main-thread dispatcher. A
    /// subscription lasts until its token is disposed or it is unsubscribed.
    /// </summary>
    public class MvxMessengerHub : IMvxMessenger
    {
        private readonly Dictionary<Type, Dictionary<Guid, Action<MvxMessage>>> _subscriptions =
            new Dictionary<Type, Dictionary<Guid, Action<MvxMessage>>>();

        public MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage
            => Add<TMessage>(m => deliveryAction((TMessage)m));

        public MvxSubscriptionToken SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage
            => Add<TMessage>(m => Mvx.RunOnMainThread(() => deliveryAction((TMessage)m)));

        public void Unsubscribe<TMessage>(MvxSubscriptionToken subscriptionId) where TMessage : MvxMessage
            => subscriptionId?.Dispose();

        public void Publish<TMessage>(TMessage message) where TMessage : MvxMessage
        {
            List<Action<MvxMessage>> deliveries;
            lock (_subscriptions)
            {
                deliveries = _subscriptions.TryGetValue(message.GetType(), out var subscribers)
                    ? subscribers.Values.ToList()
                    : new List<Action<MvxMessage>>();
            }
            deliveries.ForEach(deliver => deliver(message));
        }

        public bool HasSubscriptionsFor<TMessage>() where TMessage : MvxMessage
        {
            lock (_subscriptions)
            {
                return _subscriptions.TryGetValue(typeof(TMessage), out var subscribers) && subscribers.Count > 0;
            }
        }

        private MvxSubscriptionToken Add<TMessage>(Action<MvxMessage> delivery)
        {
            var id = Guid.NewGuid();
            lock (_subscriptions)
            {
                if (!_subscriptions.TryGetValue(typeof(TMessage), out var subscribers))
                {
                    _subscriptions[typeof(TMessage)] = subscribers = new Dictionary<Guid, Action<MvxMessage>>();
                }
                subscribers[id] = delivery;
            }
            return new MvxSubscriptionToken(() =>
            {
                lock (_subscriptions)
                {
                    _subscriptions[typeof(TMessage)].Remove(id);
                }
            });
        }
    }
}

namespace MvvmCross.Plugins.File
{
    public interface IMvxFileStore
    {
        void DeleteFile(string path);
    }

    /// <summary>
    /// Files under one folder, named by paths relative to it.
    /// </summary>
    public class MvxIoFileStore : IMvxFileStore
    {
        private readonly string _basePath;

        public MvxIoFileStore(string basePath)
        {
            _basePath = basePath;
        }

        public void DeleteFile(string path) => System.IO.File.Delete(Path.Combine(_basePath, path));
    }
}

namespace MvvmCross.Plugins.WebBrowser
{
    public interface IMvxWebBrowserTask
    {
        void ShowWebPage(string url);
    }
}
