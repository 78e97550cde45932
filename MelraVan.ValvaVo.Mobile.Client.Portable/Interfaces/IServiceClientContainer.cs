/*
 * Wraps a TServiceClient with a host, send and receive timeouts, and the current IUserCredentials,
 * and declares Reset. ExecuteAsync invokes a client method by name and awaits it. TEventArgs is
 * the completion args type, such as GetMessagesCompletedEventArgs, and TResult is its result, such
 * as GetMessagesResult.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;

using MelraVan.ValvaVo.Mobile.Client.Portable.Enums;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IServiceClientContainer<out TServiceClient>
    {
        TimeSpan ReceiveTimeout { get; set; }

        TimeSpan SendTimeout { get; set; }

        string Host { get; set; }

        TServiceClient Client { get; }

        IUserCredentials UserCredentials { get; }

        void Reset();

        Task<TResult> ExecuteAsync<TResult, TEventArgs>(string methodName, params object[] args)
            where TEventArgs : AsyncCompletedEventArgs;

        /// <summary>
        /// Same as ExecuteAsync, but the position argument says whether credentials go first, last
        /// or nowhere among args.
        /// </summary>
        Task<TResult> ExecuteWithUserCredentialsAsync<TResult, TEventArgs>(string methodName, UserCredentialsMethodPosition userCredentialsMethodPosition, params object[] args)
            where TEventArgs : AsyncCompletedEventArgs;
    }
}
