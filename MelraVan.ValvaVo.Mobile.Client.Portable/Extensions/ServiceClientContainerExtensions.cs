using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using MelraVan.ValvaVo.Mobile.Client.Portable.Constants;
using MelraVan.ValvaVo.Mobile.Client.Portable.Enums;
using MelraVan.ValvaVo.Mobile.Client.Portable.Exceptions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Extensions
{
    /// <summary>
    /// Turns the generated clients' {Operation}Async method and {Operation}Completed event into a
    /// task, found by reflection from the operation name.
    /// </summary>
    public static class ServiceClientContainerExtensions
    {
        /// <summary>
        /// Calls {methodName}Async(args..., userState) on the container's client and completes with
        /// the Result of the matching {methodName}Completed event (default when TResult is
        /// Nothing). Failures come as ServiceClientException; a missing method or event throws at
        /// once.
        /// </summary>
        public static Task<TResult> ExecuteAsync<TServiceClient, TResult, TEventArgs>(
            this IServiceClientContainer<TServiceClient> container, string methodName, params object[] args)
            where TEventArgs : AsyncCompletedEventArgs
        {
            object client = container.Client;
            var clientType = client.GetType();
            var asyncName = methodName + ServiceClientConstants.AsyncMethodSuffix;
            // The overload with a trailing userState lets concurrent calls on the one shared client
            // be told apart.
            var method = clientType.GetMethods().FirstOrDefault(m => m.Name == asyncName && m.GetParameters().Length == args.Length + 1);
            var completedEvent = clientType.GetEvent(methodName + ServiceClientConstants.CompletedEventSuffix);
            if (method == null || completedEvent?.EventHandlerType != typeof(EventHandler<TEventArgs>))
            {
                throw new ServiceClientException(
                    $"{clientType.Name} has no {asyncName} with {args.Length} arguments and {methodName}{ServiceClientConstants.CompletedEventSuffix} of {typeof(TEventArgs).Name}", null);
            }

            var userState = new object();
            var completion = new TaskCompletionSource<TResult>();
            EventHandler<TEventArgs> handler = null;
            handler = (sender, e) =>
            {
                if (e.UserState != userState)
                {
                    return;
                }

                completedEvent.RemoveEventHandler(client, handler);
                if (e.Error != null)
                {
                    completion.TrySetException(new ServiceClientException(e.Error.Message, e.Error));
                }
                else if (e.Cancelled)
                {
                    completion.TrySetCanceled();
                }
                else
                {
                    completion.TrySetResult(typeof(TResult) == typeof(Nothing)
                        ? default(TResult)
                        : (TResult)typeof(TEventArgs).GetProperty("Result").GetValue(e));
                }
            };

            try
            {
                completedEvent.AddEventHandler(client, handler);
                method.Invoke(client, args.Concat(new[] { userState }).ToArray());
            }
            catch (Exception ex)
            {
                completedEvent.RemoveEventHandler(client, handler);
                var error = (ex as TargetInvocationException)?.InnerException ?? ex;
                throw new ServiceClientException(error.Message, error);
            }

            return completion.Task;
        }

        /// <summary>
        /// Same as ExecuteAsync, with the stored user name and password put before or after args.
        /// </summary>
        public static Task<TResult> ExecuteWithUserCredentialsAsync<TServiceClient, TResult, TEventArgs>(
            this IServiceClientContainer<TServiceClient> container, string methodName,
            UserCredentialsMethodPosition userCredentialsMethodPosition, params object[] args)
            where TEventArgs : AsyncCompletedEventArgs
        {
            var credentials = new object[] { container.UserCredentials.UserName, container.UserCredentials.Password };
            switch (userCredentialsMethodPosition)
            {
                case UserCredentialsMethodPosition.FirstArguments:
                    args = credentials.Concat(args).ToArray();
                    break;
                case UserCredentialsMethodPosition.LastArguments:
                    args = args.Concat(credentials).ToArray();
                    break;
            }

            return container.ExecuteAsync<TServiceClient, TResult, TEventArgs>(methodName, args);
        }
    }
}
