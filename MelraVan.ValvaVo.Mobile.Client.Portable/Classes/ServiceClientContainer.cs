/*
 * Abstract holder for a generated service client, whose derived classes supply CreateClient. This
 * base keeps Host and the two timeouts in key-value storage and rebuilds the client whenever one
 * of them changes. It forwards remote calls to extension methods, logging and rethrowing errors.
 * The client is first built from the constructor, and Reset builds a replacement on demand.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using MelraVan.ValvaVo.Mobile.Client.Portable.Constants;
using MelraVan.ValvaVo.Mobile.Client.Portable.Enums;
using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    /// <inheritdoc />
    public abstract class ServiceClientContainer<TServiceClient> : IServiceClientContainer<TServiceClient>
    {
        private readonly ILog _log;
        private readonly IKeyValueStorage _keyValueStorage;

        protected ServiceClientContainer(ILog log, IKeyValueStorage keyValueStorage,
            IUserCredentials userCredentials)
        {
            // Fields are assigned before Initialize because CreateClient may read Host or the
            // timeouts, and their getters need the key-value storage.
            _log = log;
            _keyValueStorage = keyValueStorage;
            UserCredentials = userCredentials;
            // Initialize runs CreateClient before any derived constructor body executes, so an
            // override must not depend on state that body sets. A failure here makes construction
            // throw.
            Initialize();
        }

        /// <inheritdoc />
        public string Host
        {
            get { return _keyValueStorage.GetField<string>(this, nameof(Host)); }
            set
            {
                // Each setter stores the value and then rebuilds Client, so changing all three
                // settings builds three clients in a row.
                _keyValueStorage.SetField(this, nameof(Host), value);
                Reset();
            }
        }

        /// <inheritdoc />
        public TimeSpan ReceiveTimeout
        {
            get { return _keyValueStorage.GetField<TimeSpan>(this, nameof(ReceiveTimeout)); }
            set
            {
                _keyValueStorage.SetField(this, nameof(ReceiveTimeout), value);
                Reset();
            }
        }

        /// <inheritdoc />
        public TimeSpan SendTimeout
        {
            get { return _keyValueStorage.GetField<TimeSpan>(this, nameof(SendTimeout)); }
            set
            {
                _keyValueStorage.SetField(this, nameof(SendTimeout), value);
                Reset();
            }
        }

        /// <inheritdoc />
        public IUserCredentials UserCredentials { get; }

        /// <inheritdoc />
        public TServiceClient Client { get; private set; }

        /// <inheritdoc />
        public void Initialize()
        {
            try
            {
                Client = CreateClient();
            }
            catch (Exception ex)
            {
                _log.Error(this, ex);
                throw;
            }
        }

        /// <inheritdoc />
        public void Reset()
        {
            try
            {
                // If CreateClient throws, the assignment never happens and Client keeps the
                // previous instance. The error is logged and rethrown.
                Client = CreateClient();
            }
            catch (Exception ex)
            {
                _log.Error(this, ex);
                throw;
            }
        }

        /// <inheritdoc />
        public Task<TResult> ExecuteAsync<TResult, TEventArgs>(string methodName, params object[] args)
            where TEventArgs : AsyncCompletedEventArgs
        {
            try
            {
                // Only exceptions thrown before a task is returned are caught and logged here. A
                // failure carried by the returned task reaches the caller without being logged by
                // this class.
                return this.ExecuteAsync<TServiceClient, TResult, TEventArgs>(methodName, args);
            }
            catch (Exception ex)
            {
                _log.Error(this, ex);
                throw;
            }
        }

        /// <inheritdoc />
        public Task<TResult> ExecuteWithUserCredentialsAsync<TResult, TEventArgs>(string methodName,
            UserCredentialsMethodPosition userCredentialsMethodPosition, params object[] args)
            where TEventArgs : AsyncCompletedEventArgs
        {
            try
            {
                return this.ExecuteWithUserCredentialsAsync<TServiceClient, TResult, TEventArgs>(methodName,
                    userCredentialsMethodPosition, args);
            }
            catch (Exception ex)
            {
                _log.Error(this, ex);
                throw;
            }
        }

        /// <inheritdoc />
        public abstract TServiceClient CreateClient();
    }
}
