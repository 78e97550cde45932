#pragma warning disable 1591

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ChatService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ChatMessageStatuses", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.Chat.DTO")]
    public enum ChatMessageStatuses : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        New = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Delivered = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HasBeenRead = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ChatParticipants", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.Chat.DTO")]
    public enum ChatParticipants : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dispatcher = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MobileUser = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ChatService.IChatService")]
    public interface IChatService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IChatService/GetNewMessages", ReplyAction="http://tempuri.org/IChatService/GetNewMessagesResponse")]
        System.IAsyncResult BeginGetNewMessages(System.Guid chatId, MelraVan.ValvaVo.Mobile.Client.Portable.ChatService.ChatParticipants to, string username, string password, System.AsyncCallback callback, object asyncState);

        System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.ChatService.ChatMessage> EndGetNewMessages(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IChatService/SetDelivered", ReplyAction="http://tempuri.org/IChatService/SetDeliveredResponse")]
        System.IAsyncResult BeginSetDelivered(System.Guid messageId, System.Guid chatId, string username, string password, System.AsyncCallback callback, object asyncState);

        void EndSetDelivered(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IChatService/SetDelivered2", ReplyAction="http://tempuri.org/IChatService/SetDelivered2Response")]
        System.IAsyncResult BeginSetDelivered2(System.Guid messageId, string username, string password, System.AsyncCallback callback, object asyncState);

        bool EndSetDelivered2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IChatService/SetRead", ReplyAction="http://tempuri.org/IChatService/SetReadResponse")]
        System.IAsyncResult BeginSetRead(System.Guid messageId, System.Guid chatId, string username, string password, System.AsyncCallback callback, object asyncState);

        void EndSetRead(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IChatService/SetRead2", ReplyAction="http://tempuri.org/IChatService/SetRead2Response")]
        System.IAsyncResult BeginSetRead2(System.Guid messageId, string username, string password, System.AsyncCallback callback, object asyncState);

        bool EndSetRead2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IChatService/SendMessage", ReplyAction="http://tempuri.org/IChatService/SendMessageResponse")]
        System.IAsyncResult BeginSendMessage(string message, MelraVan.ValvaVo.Mobile.Client.Portable.ChatService.ChatParticipants from, MelraVan.ValvaVo.Mobile.Client.Portable.ChatService.ChatParticipants to, System.Guid chatId, string username, string password, System.AsyncCallback callback, object asyncState);

        MelraVan.ValvaVo.Mobile.Client.Portable.ChatService.ChatMessage EndSendMessage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IChatService/SendMessage2", ReplyAction="http://tempuri.org/IChatService/SendMessage2Response")]
        System.IAsyncResult BeginSendMessage2(string message, System.Guid messageId, MelraVan.ValvaVo.Mobile.Client.Portable.ChatService.ChatParticipants from, MelraVan.ValvaVo.Mobile.Client.Portable.ChatService.ChatParticipants to, System.Guid chatId, string username, string password, System.AsyncCallback callback, object asyncState);
        
        MelraVan.ValvaVo.Mobile.Client.Portable.ChatService.ChatMessage EndSendMessage2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IChatService/GetMessageById", ReplyAction="http://tempuri.org/IChatService/GetMessageByIdResponse")]
        System.IAsyncResult BeginGetMessageById(System.Guid messageId, System.Guid chatId, string username, string password, System.AsyncCallback callback, object asyncState);
        
        MelraVan.ValvaVo.Mobile.Client.Portable.ChatService.ChatMessage EndGetMessageById(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IChatService/GetMessageById2", ReplyAction="http://tempuri.org/IChatService/GetMessageById2Response")]
        System.IAsyncResult BeginGetMessageById2(System.Guid messageId, string username, string password, System.AsyncCallback callback, object asyncState);
        
        MelraVan.ValvaVo.Mobile.Client.Portable.ChatService.ChatMessage EndGetMessageById2(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IChatService/GetMessagesBefore2", ReplyAction="http://tempuri.org/IChatService/GetMessagesBefore2Response")]
        System.IAsyncResult BeginGetMessagesBefore2(System.Guid chatId, System.Nullable<System.DateTime> beforeDate, int returnMessagesCount, string username, string password, System.AsyncCallback callback, object asyncState);

        System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.ChatService.ChatMessage> EndGetMessagesBefore2(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IChatService/GetMessagesBefore", ReplyAction="http://tempuri.org/IChatService/GetMessagesBeforeResponse")]
        System.IAsyncResult BeginGetMessagesBefore(string imeimac, System.Nullable<System.DateTime> beforeDate, int returnMessagesCount, string username, string password, System.AsyncCallback callback, object asyncState);

        System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.ChatService.ChatMessage> EndGetMessagesBefore(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IChatService/GetMessages", ReplyAction="http://tempuri.org/IChatService/GetMessagesResponse")]
        System.IAsyncResult BeginGetMessages(System.Guid chatId, System.Nullable<System.DateTime> fromDate, System.Nullable<System.DateTime> toDate, int returnMessagesCount, string username, string password, System.AsyncCallback callback, object asyncState);
        
        MelraVan.ValvaVo.Mobile.Client.Portable.ChatService.GetMessagesResult EndGetMessages(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IChatService/GetAvailableChats", ReplyAction="http://tempuri.org/IChatService/GetAvailableChatsResponse")]
        System.IAsyncResult BeginGetAvailableChats(string username, string password, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.ChatService.Chat> EndGetAvailableChats(System.IAsyncResult result);
    }
}

#pragma warning restore 1591

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ChatService {
    using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ChatMessage", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.Chat.DTO")]
    public partial class ChatMessage {
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Guid Id { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Guid ChatId { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Guid AuthorId { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.DateTime CreateDate { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Message { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string DriverFio { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string CarNumber { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public MelraVan.ValvaVo.Mobile.Client.Portable.ChatService.ChatMessageStatuses Status { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public MelraVan.ValvaVo.Mobile.Client.Portable.ChatService.ChatParticipants From { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Chat", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.Chat.DTO")]
    public partial class Chat {
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Guid Id { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Brand { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string DisplayName { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string DriverFio { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Number { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string IconFileName { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public MelraVan.ValvaVo.Mobile.Client.Portable.ChatService.ChatMessage LastMessage { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GetMessagesResult", Namespace="http://schemas.datacontract.org/2004/07/MelraVan.SputnikAvto.WebUI.Chat.DTO")]
    public partial class GetMessagesResult {
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Collections.ObjectModel.ObservableCollection<MelraVan.ValvaVo.Mobile.Client.Portable.ChatService.ChatMessage> Messages { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public int MoreMessagesCount { get; set; }
    }
    
    public partial class GetNewMessagesCompletedEventArgs : ResultCompletedEventArgs<System.Collections.ObjectModel.ObservableCollection<ChatMessage>> { public GetNewMessagesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class SetDelivered2CompletedEventArgs : ResultCompletedEventArgs<bool> { public SetDelivered2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class SetRead2CompletedEventArgs : ResultCompletedEventArgs<bool> { public SetRead2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class SendMessageCompletedEventArgs : ResultCompletedEventArgs<ChatMessage> { public SendMessageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class SendMessage2CompletedEventArgs : ResultCompletedEventArgs<ChatMessage> { public SendMessage2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetMessageByIdCompletedEventArgs : ResultCompletedEventArgs<ChatMessage> { public GetMessageByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetMessageById2CompletedEventArgs : ResultCompletedEventArgs<ChatMessage> { public GetMessageById2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetMessagesBefore2CompletedEventArgs : ResultCompletedEventArgs<System.Collections.ObjectModel.ObservableCollection<ChatMessage>> { public GetMessagesBefore2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetMessagesBeforeCompletedEventArgs : ResultCompletedEventArgs<System.Collections.ObjectModel.ObservableCollection<ChatMessage>> { public GetMessagesBeforeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetMessagesCompletedEventArgs : ResultCompletedEventArgs<GetMessagesResult> { public GetMessagesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public partial class GetAvailableChatsCompletedEventArgs : ResultCompletedEventArgs<System.Collections.ObjectModel.ObservableCollection<Chat>> { public GetAvailableChatsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
}
