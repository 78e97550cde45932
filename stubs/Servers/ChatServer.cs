// Stand-in for the chat SOAP web service (IChatService at /chat/ChatService.svc): one chat per
// vehicle, whose id is the vehicle id; messages kept in ServerState.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using MelraVan.ValvaVo.Mobile.Client.Portable.ChatService;

namespace Stubs.Servers
{
    /// <summary>
    /// Synchronous twin of the generated IChatService: same contract name, namespace, operation and
    /// parameter names, so the default actions are http://tempuri.org/IChatService/{Operation}.
    /// </summary>
    [ServiceContract(Name = "IChatService", Namespace = "http://tempuri.org/")]
    public interface IChatServer
    {
        [OperationContract] List<Chat> GetAvailableChats(string username, string password);
        [OperationContract] GetMessagesResult GetMessages(Guid chatId, DateTime? fromDate, DateTime? toDate, int returnMessagesCount, string username, string password);
        [OperationContract] bool SetDelivered2(Guid messageId, string username, string password);
        [OperationContract] bool SetRead2(Guid messageId, string username, string password);
        [OperationContract] ChatMessage SendMessage2(string message, Guid messageId, ChatParticipants from, ChatParticipants to, Guid chatId, string username, string password);
    }

    public class ChatServer : IChatServer
    {
        private readonly ServerState _s;

        public ChatServer(ServerState state)
        {
            _s = state;
        }

        /// <summary>Dates without a kind come from the app's database, where they are UTC.</summary>
        private static DateTime Utc(DateTime d) => d.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(d, DateTimeKind.Utc) : d.ToUniversalTime();

        private Vehicle ChatVehicle(Guid chatId, string username, string password) =>
            _s.Visible(username, password).FirstOrDefault(v => v.Id == chatId) ?? throw new FaultException("Чат не найден");

        public List<Chat> GetAvailableChats(string username, string password) => _s.Locked(_ =>
            _s.Visible(username, password).Select(v => new Chat
            {
                Id = v.Id,
                Brand = v.Brand,
                DisplayName = $"{v.Number} {v.Brand}",
                DriverFio = v.DriverName,
                Number = v.Number,
                IconFileName = v.IconFileName,
                LastMessage = _s.Messages.Where(m => m.ChatId == v.Id).OrderBy(m => m.CreateDate).LastOrDefault(),
            }).ToList());

        /// <summary>From fromDate inclusive to toDate; a count above 0 keeps the newest ones and tells how many more there are.</summary>
        public GetMessagesResult GetMessages(Guid chatId, DateTime? fromDate, DateTime? toDate, int returnMessagesCount, string username, string password) => _s.Locked(_ =>
        {
            ChatVehicle(chatId, username, password);
            var messages = _s.Messages.Where(m => m.ChatId == chatId
                    && (fromDate == null || m.CreateDate >= Utc(fromDate.Value)) && (toDate == null || m.CreateDate <= Utc(toDate.Value)))
                .OrderBy(m => m.CreateDate).ToList();
            var more = returnMessagesCount > 0 ? Math.Max(0, messages.Count - returnMessagesCount) : 0;
            return new GetMessagesResult { Messages = new(messages.Skip(more)), MoreMessagesCount = more };
        });

        public bool SetDelivered2(Guid messageId, string username, string password) =>
            SetStatus(messageId, username, password, ChatMessageStatuses.Delivered);

        public bool SetRead2(Guid messageId, string username, string password) =>
            SetStatus(messageId, username, password, ChatMessageStatuses.HasBeenRead);

        /// <summary>A status never goes back: a read message stays read when it is reported delivered.</summary>
        private bool SetStatus(Guid messageId, string username, string password, ChatMessageStatuses status) => _s.Locked(_ =>
        {
            var chats = _s.Visible(username, password).Select(v => v.Id).ToList();
            var message = _s.Messages.FirstOrDefault(m => m.Id == messageId && chats.Contains(m.ChatId));
            if (message != null && message.Status < status)
            {
                message.Status = status;
            }

            return message != null;
        });

        /// <summary>The message keeps the id the app made, so a resent message is stored once.</summary>
        public ChatMessage SendMessage2(string message, Guid messageId, ChatParticipants from, ChatParticipants to, Guid chatId, string username, string password) => _s.Locked(_ =>
        {
            var vehicle = ChatVehicle(chatId, username, password);
            var stored = _s.Messages.FirstOrDefault(m => m.Id == messageId);
            if (stored == null)
            {
                _s.Messages.Add(stored = new ChatMessage
                {
                    Id = messageId,
                    ChatId = chatId,
                    AuthorId = from == ChatParticipants.Dispatcher ? _s.Data.Dispatcher.Id : vehicle.Id,
                    CreateDate = DateTime.UtcNow,
                    Message = message,
                    Status = ChatMessageStatuses.New,
                    From = from,
                    DriverFio = vehicle.DriverName,
                    CarNumber = vehicle.Number,
                });
            }

            return stored;
        });
    }
}
