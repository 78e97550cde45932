/*
 * Turns an incoming push payload into app-side effects. It reads the "action" entry and matches it
 * against the action constants. A match publishes a messenger message, flags the current route for
 * synchronization, or pulls settings from the server. The two chat actions also read an "argument"
 * entry holding a JSON array whose first element is a chat message id. Unmatched or empty actions
 * are only logged.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using Newtonsoft.Json;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    /// <inheritdoc />
    public class PushNotificationHandler : IPushNotificationHandler
    {
        /// <summary>
        /// These are matched against the "action" value by the switch below. A string switch
        /// compares ordinally and case-sensitively, so "routeassigned" falls through to the
        /// no-handler log.
        /// </summary>
        public const string NewChatMessageAction = "NewChatMessage";
        public const string NewSettingsAction = "NewSettings";
        public const string NewRouteAction = "RouteAssigned";
        public const string ChatMessageHasBeenReadAction = "ChatMessageHasBeenRead";
        public const string AllChatMessagesHasBeenReadAction = "AllChatMessagesHasBeenRead";

        private readonly IActualRoute _actualRoute;
        private readonly ISettingsSynchronizer _settingsSynchronizer;
        private readonly IMvxMessenger _messenger;
        private readonly ILog _log;

        public PushNotificationHandler(IActualRoute actualRoute, ISettingsSynchronizer settingsSynchronizer,
            IMvxMessenger messenger, ILog log)
        {
            _actualRoute = actualRoute;
            _settingsSynchronizer = settingsSynchronizer;
            _messenger = messenger;
            _log = log;
        }

        /// <inheritdoc/>
        public async void HandlePushNotification(IDictionary<string, string> values)
        {
            var action = values["action"];
            if (!string.IsNullOrEmpty(action))
            {
                _log.Info(this, "HandlePushNotification: action = " + action);
                switch (action)
                {
                    case NewRouteAction:
                        _messenger.Publish(new NewRouteNotificationMessage(this));
                        // This is checked after Publish. When nothing subscribed to the new-route
                        // message, the current route's ShouldBeSynchronized flag is set, so the
                        // event is still recorded.
                        if (!_messenger.HasSubscriptionsFor<NewRouteNotificationMessage>())
                            _actualRoute.ShouldBeSynchronized = true;
                        return;
                    case NewSettingsAction:
                        // The await runs inside an async void method, so the caller cannot await
                        // this synchronization. ConfigureAwait(true) resumes on the captured
                        // context before returning.
                        await _settingsSynchronizer.TrySynchronizeSettingsFromServerAsync().ConfigureAwait(true);
                        return;
                    case NewChatMessageAction:
                    {
                        // Only index 0 of the JSON array is used and any extra elements are
                        // ignored. Guid.Parse then throws FormatException if that first element is
                        // not a GUID string.
                        var chatMessageId = JsonConvert.DeserializeObject<object[]>(values["argument"])[0]
                            .ToString();
                        _messenger.Publish(new NewChatMessageNotificationMessage(this, Guid.Parse(chatMessageId)));
                        return;
                    }
                    case AllChatMessagesHasBeenReadAction:
                        _messenger.Publish(new AllChatMessagesHasBeenReadNotificationMessage(this));
                        return;
                    case ChatMessageHasBeenReadAction:
                    {
                        var chatMessageId = JsonConvert.DeserializeObject<object[]>(values["argument"])[0]
                            .ToString();
                        _messenger.Publish(new ChatMessageHasBeenReadNotificationMessage(this,
                            Guid.Parse(chatMessageId)));
                        return;
                    }
                }

                // Reached only when no case matched, because every handled case returns.
                _log.Info(this, "HandlePushNotification: no handlers found for action = " + action);
            }
            else
            {
                _log.Info(this, "HandlePushNotification: action is empty");
            }
        }
    }
}
