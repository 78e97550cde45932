namespace MelraVan.ValvaVo.Mobile.Client.Portable.ChatService {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ChatServiceClient : System.ServiceModel.ClientBase<IChatService>, IChatService {

        private BeginOperationDelegate onBeginGetNewMessagesDelegate;

        private EndOperationDelegate onEndGetNewMessagesDelegate;

        private System.Threading.SendOrPostCallback onGetNewMessagesCompletedDelegate;

        private BeginOperationDelegate onBeginSetDeliveredDelegate;

        private EndOperationDelegate onEndSetDeliveredDelegate;

        private System.Threading.SendOrPostCallback onSetDeliveredCompletedDelegate;

        private BeginOperationDelegate onBeginSetDelivered2Delegate;

        private EndOperationDelegate onEndSetDelivered2Delegate;

        private System.Threading.SendOrPostCallback onSetDelivered2CompletedDelegate;

        private BeginOperationDelegate onBeginSetReadDelegate;

        private EndOperationDelegate onEndSetReadDelegate;

        private System.Threading.SendOrPostCallback onSetReadCompletedDelegate;

        private BeginOperationDelegate onBeginSetRead2Delegate;

        private EndOperationDelegate onEndSetRead2Delegate;

        private System.Threading.SendOrPostCallback onSetRead2CompletedDelegate;

        private BeginOperationDelegate onBeginSendMessageDelegate;

        private EndOperationDelegate onEndSendMessageDelegate;

        private System.Threading.SendOrPostCallback onSendMessageCompletedDelegate;

        private BeginOperationDelegate onBeginSendMessage2Delegate;

        private EndOperationDelegate onEndSendMessage2Delegate;

        private System.Threading.SendOrPostCallback onSendMessage2CompletedDelegate;

        private BeginOperationDelegate onBeginGetMessageByIdDelegate;

        private EndOperationDelegate onEndGetMessageByIdDelegate;

        private System.Threading.SendOrPostCallback onGetMessageByIdCompletedDelegate;

        private BeginOperationDelegate onBeginGetMessageById2Delegate;

        private EndOperationDelegate onEndGetMessageById2Delegate;

        private System.Threading.SendOrPostCallback onGetMessageById2CompletedDelegate;

        private BeginOperationDelegate onBeginGetMessagesBefore2Delegate;

        private EndOperationDelegate onEndGetMessagesBefore2Delegate;

        private System.Threading.SendOrPostCallback onGetMessagesBefore2CompletedDelegate;

        private BeginOperationDelegate onBeginGetMessagesBeforeDelegate;

        private EndOperationDelegate onEndGetMessagesBeforeDelegate;

        private System.Threading.SendOrPostCallback onGetMessagesBeforeCompletedDelegate;

        private BeginOperationDelegate onBeginGetMessagesDelegate;

        private EndOperationDelegate onEndGetMessagesDelegate;

        private System.Threading.SendOrPostCallback onGetMessagesCompletedDelegate;

        private BeginOperationDelegate onBeginGetAvailableChatsDelegate;

        private EndOperationDelegate onEndGetAvailableChatsDelegate;

        private System.Threading.SendOrPostCallback onGetAvailableChatsCompletedDelegate;

        private BeginOperationDelegate onBeginOpenDelegate;

        private EndOperationDelegate onEndOpenDelegate;

        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;

        private BeginOperationDelegate onBeginCloseDelegate;

        private EndOperationDelegate onEndCloseDelegate;

        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;

        public event System.EventHandler<GetNewMessagesCompletedEventArgs> GetNewMessagesCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetDeliveredCompleted;

        public event System.EventHandler<SetDelivered2CompletedEventArgs> SetDelivered2Completed;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetReadCompleted;

        public event System.EventHandler<SetRead2CompletedEventArgs> SetRead2Completed;

        public event System.EventHandler<SendMessageCompletedEventArgs> SendMessageCompleted;

        public event System.EventHandler<SendMessage2CompletedEventArgs> SendMessage2Completed;

        public event System.EventHandler<GetMessageByIdCompletedEventArgs> GetMessageByIdCompleted;

        public event System.EventHandler<GetMessageById2CompletedEventArgs> GetMessageById2Completed;

        public event System.EventHandler<GetMessagesBefore2CompletedEventArgs> GetMessagesBefore2Completed;

        public event System.EventHandler<GetMessagesBeforeCompletedEventArgs> GetMessagesBeforeCompleted;

        public event System.EventHandler<GetMessagesCompletedEventArgs> GetMessagesCompleted;

        public event System.EventHandler<GetAvailableChatsCompletedEventArgs> GetAvailableChatsCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;

        public ChatServiceClient() : 
                base(GetDefaultBinding(), GetDefaultEndpointAddress()) {
        }

        public ChatServiceClient(EndpointConfiguration endpointConfiguration) : 
                base(GetBindingForEndpoint(endpointConfiguration), GetEndpointAddress(endpointConfiguration)) {
        }

        public ChatServiceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
        }

        public ChatServiceClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
        }

        public ChatServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpC" +
                            "ookieContainerBindingElement.");
                }
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IChatService.BeginGetNewMessages(System.Guid chatId, ChatParticipants to, string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetNewMessages(chatId, to, username, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<ChatMessage> IChatService.EndGetNewMessages(System.IAsyncResult result) {
            return base.Channel.EndGetNewMessages(result);
        }

        private System.IAsyncResult OnBeginGetNewMessages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid chatId = ((System.Guid)(inValues[0]));
            ChatParticipants to = ((ChatParticipants)(inValues[1]));
            string username = ((string)(inValues[2]));
            string password = ((string)(inValues[3]));
            return ((IChatService)(this)).BeginGetNewMessages(chatId, to, username, password, callback, asyncState);
        }

        private object[] OnEndGetNewMessages(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<ChatMessage> retVal = ((IChatService)(this)).EndGetNewMessages(result);
            return new object[] {
                    retVal};
        }

        private void OnGetNewMessagesCompleted(object state) {
            if ((this.GetNewMessagesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetNewMessagesCompleted(this, new GetNewMessagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetNewMessagesAsync(System.Guid chatId, ChatParticipants to, string username, string password) {
            this.GetNewMessagesAsync(chatId, to, username, password, null);
        }

        public void GetNewMessagesAsync(System.Guid chatId, ChatParticipants to, string username, string password, object userState) {
            if ((this.onBeginGetNewMessagesDelegate == null)) {
                this.onBeginGetNewMessagesDelegate = new BeginOperationDelegate(this.OnBeginGetNewMessages);
            }
            if ((this.onEndGetNewMessagesDelegate == null)) {
                this.onEndGetNewMessagesDelegate = new EndOperationDelegate(this.OnEndGetNewMessages);
            }
            if ((this.onGetNewMessagesCompletedDelegate == null)) {
                this.onGetNewMessagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNewMessagesCompleted);
            }
            base.InvokeAsync(this.onBeginGetNewMessagesDelegate, new object[] {
                        chatId,
                        to,
                        username,
                        password}, this.onEndGetNewMessagesDelegate, this.onGetNewMessagesCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IChatService.BeginSetDelivered(System.Guid messageId, System.Guid chatId, string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetDelivered(messageId, chatId, username, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IChatService.EndSetDelivered(System.IAsyncResult result) {
            base.Channel.EndSetDelivered(result);
        }

        private System.IAsyncResult OnBeginSetDelivered(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid messageId = ((System.Guid)(inValues[0]));
            System.Guid chatId = ((System.Guid)(inValues[1]));
            string username = ((string)(inValues[2]));
            string password = ((string)(inValues[3]));
            return ((IChatService)(this)).BeginSetDelivered(messageId, chatId, username, password, callback, asyncState);
        }

        private object[] OnEndSetDelivered(System.IAsyncResult result) {
            ((IChatService)(this)).EndSetDelivered(result);
            return null;
        }

        private void OnSetDeliveredCompleted(object state) {
            if ((this.SetDeliveredCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetDeliveredCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetDeliveredAsync(System.Guid messageId, System.Guid chatId, string username, string password) {
            this.SetDeliveredAsync(messageId, chatId, username, password, null);
        }

        public void SetDeliveredAsync(System.Guid messageId, System.Guid chatId, string username, string password, object userState) {
            if ((this.onBeginSetDeliveredDelegate == null)) {
                this.onBeginSetDeliveredDelegate = new BeginOperationDelegate(this.OnBeginSetDelivered);
            }
            if ((this.onEndSetDeliveredDelegate == null)) {
                this.onEndSetDeliveredDelegate = new EndOperationDelegate(this.OnEndSetDelivered);
            }
            if ((this.onSetDeliveredCompletedDelegate == null)) {
                this.onSetDeliveredCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetDeliveredCompleted);
            }
            base.InvokeAsync(this.onBeginSetDeliveredDelegate, new object[] {
                        messageId,
                        chatId,
                        username,
                        password}, this.onEndSetDeliveredDelegate, this.onSetDeliveredCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IChatService.BeginSetDelivered2(System.Guid messageId, string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetDelivered2(messageId, username, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IChatService.EndSetDelivered2(System.IAsyncResult result) {
            return base.Channel.EndSetDelivered2(result);
        }

        private System.IAsyncResult OnBeginSetDelivered2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid messageId = ((System.Guid)(inValues[0]));
            string username = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            return ((IChatService)(this)).BeginSetDelivered2(messageId, username, password, callback, asyncState);
        }

        private object[] OnEndSetDelivered2(System.IAsyncResult result) {
            bool retVal = ((IChatService)(this)).EndSetDelivered2(result);
            return new object[] {
                    retVal};
        }

        private void OnSetDelivered2Completed(object state) {
            if ((this.SetDelivered2Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetDelivered2Completed(this, new SetDelivered2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetDelivered2Async(System.Guid messageId, string username, string password) {
            this.SetDelivered2Async(messageId, username, password, null);
        }

        public void SetDelivered2Async(System.Guid messageId, string username, string password, object userState) {
            if ((this.onBeginSetDelivered2Delegate == null)) {
                this.onBeginSetDelivered2Delegate = new BeginOperationDelegate(this.OnBeginSetDelivered2);
            }
            if ((this.onEndSetDelivered2Delegate == null)) {
                this.onEndSetDelivered2Delegate = new EndOperationDelegate(this.OnEndSetDelivered2);
            }
            if ((this.onSetDelivered2CompletedDelegate == null)) {
                this.onSetDelivered2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetDelivered2Completed);
            }
            base.InvokeAsync(this.onBeginSetDelivered2Delegate, new object[] {
                        messageId,
                        username,
                        password}, this.onEndSetDelivered2Delegate, this.onSetDelivered2CompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IChatService.BeginSetRead(System.Guid messageId, System.Guid chatId, string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetRead(messageId, chatId, username, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IChatService.EndSetRead(System.IAsyncResult result) {
            base.Channel.EndSetRead(result);
        }

        private System.IAsyncResult OnBeginSetRead(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid messageId = ((System.Guid)(inValues[0]));
            System.Guid chatId = ((System.Guid)(inValues[1]));
            string username = ((string)(inValues[2]));
            string password = ((string)(inValues[3]));
            return ((IChatService)(this)).BeginSetRead(messageId, chatId, username, password, callback, asyncState);
        }

        private object[] OnEndSetRead(System.IAsyncResult result) {
            ((IChatService)(this)).EndSetRead(result);
            return null;
        }

        private void OnSetReadCompleted(object state) {
            if ((this.SetReadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetReadCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetReadAsync(System.Guid messageId, System.Guid chatId, string username, string password) {
            this.SetReadAsync(messageId, chatId, username, password, null);
        }

        public void SetReadAsync(System.Guid messageId, System.Guid chatId, string username, string password, object userState) {
            if ((this.onBeginSetReadDelegate == null)) {
                this.onBeginSetReadDelegate = new BeginOperationDelegate(this.OnBeginSetRead);
            }
            if ((this.onEndSetReadDelegate == null)) {
                this.onEndSetReadDelegate = new EndOperationDelegate(this.OnEndSetRead);
            }
            if ((this.onSetReadCompletedDelegate == null)) {
                this.onSetReadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetReadCompleted);
            }
            base.InvokeAsync(this.onBeginSetReadDelegate, new object[] {
                        messageId,
                        chatId,
                        username,
                        password}, this.onEndSetReadDelegate, this.onSetReadCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IChatService.BeginSetRead2(System.Guid messageId, string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetRead2(messageId, username, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IChatService.EndSetRead2(System.IAsyncResult result) {
            return base.Channel.EndSetRead2(result);
        }

        private System.IAsyncResult OnBeginSetRead2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid messageId = ((System.Guid)(inValues[0]));
            string username = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            return ((IChatService)(this)).BeginSetRead2(messageId, username, password, callback, asyncState);
        }

        private object[] OnEndSetRead2(System.IAsyncResult result) {
            bool retVal = ((IChatService)(this)).EndSetRead2(result);
            return new object[] {
                    retVal};
        }

        private void OnSetRead2Completed(object state) {
            if ((this.SetRead2Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetRead2Completed(this, new SetRead2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetRead2Async(System.Guid messageId, string username, string password) {
            this.SetRead2Async(messageId, username, password, null);
        }

        public void SetRead2Async(System.Guid messageId, string username, string password, object userState) {
            if ((this.onBeginSetRead2Delegate == null)) {
                this.onBeginSetRead2Delegate = new BeginOperationDelegate(this.OnBeginSetRead2);
            }
            if ((this.onEndSetRead2Delegate == null)) {
                this.onEndSetRead2Delegate = new EndOperationDelegate(this.OnEndSetRead2);
            }
            if ((this.onSetRead2CompletedDelegate == null)) {
                this.onSetRead2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetRead2Completed);
            }
            base.InvokeAsync(this.onBeginSetRead2Delegate, new object[] {
                        messageId,
                        username,
                        password}, this.onEndSetRead2Delegate, this.onSetRead2CompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IChatService.BeginSendMessage(string message, ChatParticipants from, ChatParticipants to, System.Guid chatId, string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendMessage(message, from, to, chatId, username, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ChatMessage IChatService.EndSendMessage(System.IAsyncResult result) {
            return base.Channel.EndSendMessage(result);
        }

        private System.IAsyncResult OnBeginSendMessage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string message = ((string)(inValues[0]));
            ChatParticipants from = ((ChatParticipants)(inValues[1]));
            ChatParticipants to = ((ChatParticipants)(inValues[2]));
            System.Guid chatId = ((System.Guid)(inValues[3]));
            string username = ((string)(inValues[4]));
            string password = ((string)(inValues[5]));
            return ((IChatService)(this)).BeginSendMessage(message, from, to, chatId, username, password, callback, asyncState);
        }

        private object[] OnEndSendMessage(System.IAsyncResult result) {
            ChatMessage retVal = ((IChatService)(this)).EndSendMessage(result);
            return new object[] {
                    retVal};
        }

        private void OnSendMessageCompleted(object state) {
            if ((this.SendMessageCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendMessageCompleted(this, new SendMessageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SendMessageAsync(string message, ChatParticipants from, ChatParticipants to, System.Guid chatId, string username, string password) {
            this.SendMessageAsync(message, from, to, chatId, username, password, null);
        }

        public void SendMessageAsync(string message, ChatParticipants from, ChatParticipants to, System.Guid chatId, string username, string password, object userState) {
            if ((this.onBeginSendMessageDelegate == null)) {
                this.onBeginSendMessageDelegate = new BeginOperationDelegate(this.OnBeginSendMessage);
            }
            if ((this.onEndSendMessageDelegate == null)) {
                this.onEndSendMessageDelegate = new EndOperationDelegate(this.OnEndSendMessage);
            }
            if ((this.onSendMessageCompletedDelegate == null)) {
                this.onSendMessageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendMessageCompleted);
            }
            base.InvokeAsync(this.onBeginSendMessageDelegate, new object[] {
                        message,
                        from,
                        to,
                        chatId,
                        username,
                        password}, this.onEndSendMessageDelegate, this.onSendMessageCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IChatService.BeginSendMessage2(string message, System.Guid messageId, ChatParticipants from, ChatParticipants to, System.Guid chatId, string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendMessage2(message, messageId, from, to, chatId, username, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ChatMessage IChatService.EndSendMessage2(System.IAsyncResult result) {
            return base.Channel.EndSendMessage2(result);
        }

        private System.IAsyncResult OnBeginSendMessage2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string message = ((string)(inValues[0]));
            System.Guid messageId = ((System.Guid)(inValues[1]));
            ChatParticipants from = ((ChatParticipants)(inValues[2]));
            ChatParticipants to = ((ChatParticipants)(inValues[3]));
            System.Guid chatId = ((System.Guid)(inValues[4]));
            string username = ((string)(inValues[5]));
            string password = ((string)(inValues[6]));
            return ((IChatService)(this)).BeginSendMessage2(message, messageId, from, to, chatId, username, password, callback, asyncState);
        }

        private object[] OnEndSendMessage2(System.IAsyncResult result) {
            ChatMessage retVal = ((IChatService)(this)).EndSendMessage2(result);
            return new object[] {
                    retVal};
        }

        private void OnSendMessage2Completed(object state) {
            if ((this.SendMessage2Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendMessage2Completed(this, new SendMessage2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SendMessage2Async(string message, System.Guid messageId, ChatParticipants from, ChatParticipants to, System.Guid chatId, string username, string password) {
            this.SendMessage2Async(message, messageId, from, to, chatId, username, password, null);
        }

        public void SendMessage2Async(string message, System.Guid messageId, ChatParticipants from, ChatParticipants to, System.Guid chatId, string username, string password, object userState) {
            if ((this.onBeginSendMessage2Delegate == null)) {
                this.onBeginSendMessage2Delegate = new BeginOperationDelegate(this.OnBeginSendMessage2);
            }
            if ((this.onEndSendMessage2Delegate == null)) {
                this.onEndSendMessage2Delegate = new EndOperationDelegate(this.OnEndSendMessage2);
            }
            if ((this.onSendMessage2CompletedDelegate == null)) {
                this.onSendMessage2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendMessage2Completed);
            }
            base.InvokeAsync(this.onBeginSendMessage2Delegate, new object[] {
                        message,
                        messageId,
                        from,
                        to,
                        chatId,
                        username,
                        password}, this.onEndSendMessage2Delegate, this.onSendMessage2CompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IChatService.BeginGetMessageById(System.Guid messageId, System.Guid chatId, string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMessageById(messageId, chatId, username, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ChatMessage IChatService.EndGetMessageById(System.IAsyncResult result) {
            return base.Channel.EndGetMessageById(result);
        }

        private System.IAsyncResult OnBeginGetMessageById(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid messageId = ((System.Guid)(inValues[0]));
            System.Guid chatId = ((System.Guid)(inValues[1]));
            string username = ((string)(inValues[2]));
            string password = ((string)(inValues[3]));
            return ((IChatService)(this)).BeginGetMessageById(messageId, chatId, username, password, callback, asyncState);
        }

        private object[] OnEndGetMessageById(System.IAsyncResult result) {
            ChatMessage retVal = ((IChatService)(this)).EndGetMessageById(result);
            return new object[] {
                    retVal};
        }

        private void OnGetMessageByIdCompleted(object state) {
            if ((this.GetMessageByIdCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetMessageByIdCompleted(this, new GetMessageByIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetMessageByIdAsync(System.Guid messageId, System.Guid chatId, string username, string password) {
            this.GetMessageByIdAsync(messageId, chatId, username, password, null);
        }

        public void GetMessageByIdAsync(System.Guid messageId, System.Guid chatId, string username, string password, object userState) {
            if ((this.onBeginGetMessageByIdDelegate == null)) {
                this.onBeginGetMessageByIdDelegate = new BeginOperationDelegate(this.OnBeginGetMessageById);
            }
            if ((this.onEndGetMessageByIdDelegate == null)) {
                this.onEndGetMessageByIdDelegate = new EndOperationDelegate(this.OnEndGetMessageById);
            }
            if ((this.onGetMessageByIdCompletedDelegate == null)) {
                this.onGetMessageByIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMessageByIdCompleted);
            }
            base.InvokeAsync(this.onBeginGetMessageByIdDelegate, new object[] {
                        messageId,
                        chatId,
                        username,
                        password}, this.onEndGetMessageByIdDelegate, this.onGetMessageByIdCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IChatService.BeginGetMessageById2(System.Guid messageId, string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMessageById2(messageId, username, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ChatMessage IChatService.EndGetMessageById2(System.IAsyncResult result) {
            return base.Channel.EndGetMessageById2(result);
        }

        private System.IAsyncResult OnBeginGetMessageById2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid messageId = ((System.Guid)(inValues[0]));
            string username = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            return ((IChatService)(this)).BeginGetMessageById2(messageId, username, password, callback, asyncState);
        }

        private object[] OnEndGetMessageById2(System.IAsyncResult result) {
            ChatMessage retVal = ((IChatService)(this)).EndGetMessageById2(result);
            return new object[] {
                    retVal};
        }

        private void OnGetMessageById2Completed(object state) {
            if ((this.GetMessageById2Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetMessageById2Completed(this, new GetMessageById2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetMessageById2Async(System.Guid messageId, string username, string password) {
            this.GetMessageById2Async(messageId, username, password, null);
        }

        public void GetMessageById2Async(System.Guid messageId, string username, string password, object userState) {
            if ((this.onBeginGetMessageById2Delegate == null)) {
                this.onBeginGetMessageById2Delegate = new BeginOperationDelegate(this.OnBeginGetMessageById2);
            }
            if ((this.onEndGetMessageById2Delegate == null)) {
                this.onEndGetMessageById2Delegate = new EndOperationDelegate(this.OnEndGetMessageById2);
            }
            if ((this.onGetMessageById2CompletedDelegate == null)) {
                this.onGetMessageById2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMessageById2Completed);
            }
            base.InvokeAsync(this.onBeginGetMessageById2Delegate, new object[] {
                        messageId,
                        username,
                        password}, this.onEndGetMessageById2Delegate, this.onGetMessageById2CompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IChatService.BeginGetMessagesBefore2(System.Guid chatId, System.Nullable<System.DateTime> beforeDate, int returnMessagesCount, string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMessagesBefore2(chatId, beforeDate, returnMessagesCount, username, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<ChatMessage> IChatService.EndGetMessagesBefore2(System.IAsyncResult result) {
            return base.Channel.EndGetMessagesBefore2(result);
        }

        private System.IAsyncResult OnBeginGetMessagesBefore2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid chatId = ((System.Guid)(inValues[0]));
            System.Nullable<System.DateTime> beforeDate = ((System.Nullable<System.DateTime>)(inValues[1]));
            int returnMessagesCount = ((int)(inValues[2]));
            string username = ((string)(inValues[3]));
            string password = ((string)(inValues[4]));
            return ((IChatService)(this)).BeginGetMessagesBefore2(chatId, beforeDate, returnMessagesCount, username, password, callback, asyncState);
        }

        private object[] OnEndGetMessagesBefore2(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<ChatMessage> retVal = ((IChatService)(this)).EndGetMessagesBefore2(result);
            return new object[] {
                    retVal};
        }

        private void OnGetMessagesBefore2Completed(object state) {
            if ((this.GetMessagesBefore2Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetMessagesBefore2Completed(this, new GetMessagesBefore2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetMessagesBefore2Async(System.Guid chatId, System.Nullable<System.DateTime> beforeDate, int returnMessagesCount, string username, string password) {
            this.GetMessagesBefore2Async(chatId, beforeDate, returnMessagesCount, username, password, null);
        }

        public void GetMessagesBefore2Async(System.Guid chatId, System.Nullable<System.DateTime> beforeDate, int returnMessagesCount, string username, string password, object userState) {
            if ((this.onBeginGetMessagesBefore2Delegate == null)) {
                this.onBeginGetMessagesBefore2Delegate = new BeginOperationDelegate(this.OnBeginGetMessagesBefore2);
            }
            if ((this.onEndGetMessagesBefore2Delegate == null)) {
                this.onEndGetMessagesBefore2Delegate = new EndOperationDelegate(this.OnEndGetMessagesBefore2);
            }
            if ((this.onGetMessagesBefore2CompletedDelegate == null)) {
                this.onGetMessagesBefore2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMessagesBefore2Completed);
            }
            base.InvokeAsync(this.onBeginGetMessagesBefore2Delegate, new object[] {
                        chatId,
                        beforeDate,
                        returnMessagesCount,
                        username,
                        password}, this.onEndGetMessagesBefore2Delegate, this.onGetMessagesBefore2CompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IChatService.BeginGetMessagesBefore(string imeimac, System.Nullable<System.DateTime> beforeDate, int returnMessagesCount, string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMessagesBefore(imeimac, beforeDate, returnMessagesCount, username, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<ChatMessage> IChatService.EndGetMessagesBefore(System.IAsyncResult result) {
            return base.Channel.EndGetMessagesBefore(result);
        }

        private System.IAsyncResult OnBeginGetMessagesBefore(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string imeimac = ((string)(inValues[0]));
            System.Nullable<System.DateTime> beforeDate = ((System.Nullable<System.DateTime>)(inValues[1]));
            int returnMessagesCount = ((int)(inValues[2]));
            string username = ((string)(inValues[3]));
            string password = ((string)(inValues[4]));
            return ((IChatService)(this)).BeginGetMessagesBefore(imeimac, beforeDate, returnMessagesCount, username, password, callback, asyncState);
        }

        private object[] OnEndGetMessagesBefore(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<ChatMessage> retVal = ((IChatService)(this)).EndGetMessagesBefore(result);
            return new object[] {
                    retVal};
        }

        private void OnGetMessagesBeforeCompleted(object state) {
            if ((this.GetMessagesBeforeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetMessagesBeforeCompleted(this, new GetMessagesBeforeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetMessagesBeforeAsync(string imeimac, System.Nullable<System.DateTime> beforeDate, int returnMessagesCount, string username, string password) {
            this.GetMessagesBeforeAsync(imeimac, beforeDate, returnMessagesCount, username, password, null);
        }

        public void GetMessagesBeforeAsync(string imeimac, System.Nullable<System.DateTime> beforeDate, int returnMessagesCount, string username, string password, object userState) {
            if ((this.onBeginGetMessagesBeforeDelegate == null)) {
                this.onBeginGetMessagesBeforeDelegate = new BeginOperationDelegate(this.OnBeginGetMessagesBefore);
            }
            if ((this.onEndGetMessagesBeforeDelegate == null)) {
                this.onEndGetMessagesBeforeDelegate = new EndOperationDelegate(this.OnEndGetMessagesBefore);
            }
            if ((this.onGetMessagesBeforeCompletedDelegate == null)) {
                this.onGetMessagesBeforeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMessagesBeforeCompleted);
            }
            base.InvokeAsync(this.onBeginGetMessagesBeforeDelegate, new object[] {
                        imeimac,
                        beforeDate,
                        returnMessagesCount,
                        username,
                        password}, this.onEndGetMessagesBeforeDelegate, this.onGetMessagesBeforeCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IChatService.BeginGetMessages(System.Guid chatId, System.Nullable<System.DateTime> fromDate, System.Nullable<System.DateTime> toDate, int returnMessagesCount, string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMessages(chatId, fromDate, toDate, returnMessagesCount, username, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMessagesResult IChatService.EndGetMessages(System.IAsyncResult result) {
            return base.Channel.EndGetMessages(result);
        }

        private System.IAsyncResult OnBeginGetMessages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid chatId = ((System.Guid)(inValues[0]));
            System.Nullable<System.DateTime> fromDate = ((System.Nullable<System.DateTime>)(inValues[1]));
            System.Nullable<System.DateTime> toDate = ((System.Nullable<System.DateTime>)(inValues[2]));
            int returnMessagesCount = ((int)(inValues[3]));
            string username = ((string)(inValues[4]));
            string password = ((string)(inValues[5]));
            return ((IChatService)(this)).BeginGetMessages(chatId, fromDate, toDate, returnMessagesCount, username, password, callback, asyncState);
        }

        private object[] OnEndGetMessages(System.IAsyncResult result) {
            GetMessagesResult retVal = ((IChatService)(this)).EndGetMessages(result);
            return new object[] {
                    retVal};
        }

        private void OnGetMessagesCompleted(object state) {
            if ((this.GetMessagesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetMessagesCompleted(this, new GetMessagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetMessagesAsync(System.Guid chatId, System.Nullable<System.DateTime> fromDate, System.Nullable<System.DateTime> toDate, int returnMessagesCount, string username, string password) {
            this.GetMessagesAsync(chatId, fromDate, toDate, returnMessagesCount, username, password, null);
        }

        public void GetMessagesAsync(System.Guid chatId, System.Nullable<System.DateTime> fromDate, System.Nullable<System.DateTime> toDate, int returnMessagesCount, string username, string password, object userState) {
            if ((this.onBeginGetMessagesDelegate == null)) {
                this.onBeginGetMessagesDelegate = new BeginOperationDelegate(this.OnBeginGetMessages);
            }
            if ((this.onEndGetMessagesDelegate == null)) {
                this.onEndGetMessagesDelegate = new EndOperationDelegate(this.OnEndGetMessages);
            }
            if ((this.onGetMessagesCompletedDelegate == null)) {
                this.onGetMessagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMessagesCompleted);
            }
            base.InvokeAsync(this.onBeginGetMessagesDelegate, new object[] {
                        chatId,
                        fromDate,
                        toDate,
                        returnMessagesCount,
                        username,
                        password}, this.onEndGetMessagesDelegate, this.onGetMessagesCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IChatService.BeginGetAvailableChats(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAvailableChats(username, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<Chat> IChatService.EndGetAvailableChats(System.IAsyncResult result) {
            return base.Channel.EndGetAvailableChats(result);
        }

        private System.IAsyncResult OnBeginGetAvailableChats(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return ((IChatService)(this)).BeginGetAvailableChats(username, password, callback, asyncState);
        }

        private object[] OnEndGetAvailableChats(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<Chat> retVal = ((IChatService)(this)).EndGetAvailableChats(result);
            return new object[] {
                    retVal};
        }

        private void OnGetAvailableChatsCompleted(object state) {
            if ((this.GetAvailableChatsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAvailableChatsCompleted(this, new GetAvailableChatsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetAvailableChatsAsync(string username, string password) {
            this.GetAvailableChatsAsync(username, password, null);
        }

        public void GetAvailableChatsAsync(string username, string password, object userState) {
            if ((this.onBeginGetAvailableChatsDelegate == null)) {
                this.onBeginGetAvailableChatsDelegate = new BeginOperationDelegate(this.OnBeginGetAvailableChats);
            }
            if ((this.onEndGetAvailableChatsDelegate == null)) {
                this.onEndGetAvailableChatsDelegate = new EndOperationDelegate(this.OnEndGetAvailableChats);
            }
            if ((this.onGetAvailableChatsCompletedDelegate == null)) {
                this.onGetAvailableChatsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAvailableChatsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAvailableChatsDelegate, new object[] {
                        username,
                        password}, this.onEndGetAvailableChatsDelegate, this.onGetAvailableChatsCompletedDelegate, userState);
        }

        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }

        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }

        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void OpenAsync() {
            this.OpenAsync(null);
        }

        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }

        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }

        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }

        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void CloseAsync() {
            this.CloseAsync(null);
        }

        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }

        protected override IChatService CreateChannel() {
            return new ChatServiceClientChannel(this);
        }

        private class ChatServiceClientChannel : ChannelBase<IChatService>, IChatService {

            public ChatServiceClientChannel(System.ServiceModel.ClientBase<IChatService> client) : 
                    base(client) {
            }

            public System.IAsyncResult BeginGetNewMessages(System.Guid chatId, ChatParticipants to, string username, string password, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = chatId;
                _args[1] = to;
                _args[2] = username;
                _args[3] = password;
                System.IAsyncResult _result = base.BeginInvoke("GetNewMessages", _args, callback, asyncState);
                return _result;
            }

            public System.Collections.ObjectModel.ObservableCollection<ChatMessage> EndGetNewMessages(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<ChatMessage> _result = ((System.Collections.ObjectModel.ObservableCollection<ChatMessage>)(base.EndInvoke("GetNewMessages", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginSetDelivered(System.Guid messageId, System.Guid chatId, string username, string password, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = messageId;
                _args[1] = chatId;
                _args[2] = username;
                _args[3] = password;
                System.IAsyncResult _result = base.BeginInvoke("SetDelivered", _args, callback, asyncState);
                return _result;
            }

            public void EndSetDelivered(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetDelivered", _args, result);
            }

            public System.IAsyncResult BeginSetDelivered2(System.Guid messageId, string username, string password, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = messageId;
                _args[1] = username;
                _args[2] = password;
                System.IAsyncResult _result = base.BeginInvoke("SetDelivered2", _args, callback, asyncState);
                return _result;
            }

            public bool EndSetDelivered2(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("SetDelivered2", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginSetRead(System.Guid messageId, System.Guid chatId, string username, string password, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = messageId;
                _args[1] = chatId;
                _args[2] = username;
                _args[3] = password;
                System.IAsyncResult _result = base.BeginInvoke("SetRead", _args, callback, asyncState);
                return _result;
            }

            public void EndSetRead(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetRead", _args, result);
            }

            public System.IAsyncResult BeginSetRead2(System.Guid messageId, string username, string password, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = messageId;
                _args[1] = username;
                _args[2] = password;
                System.IAsyncResult _result = base.BeginInvoke("SetRead2", _args, callback, asyncState);
                return _result;
            }

            public bool EndSetRead2(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("SetRead2", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginSendMessage(string message, ChatParticipants from, ChatParticipants to, System.Guid chatId, string username, string password, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = message;
                _args[1] = from;
                _args[2] = to;
                _args[3] = chatId;
                _args[4] = username;
                _args[5] = password;
                System.IAsyncResult _result = base.BeginInvoke("SendMessage", _args, callback, asyncState);
                return _result;
            }

            public ChatMessage EndSendMessage(System.IAsyncResult result) {
                object[] _args = new object[0];
                ChatMessage _result = ((ChatMessage)(base.EndInvoke("SendMessage", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginSendMessage2(string message, System.Guid messageId, ChatParticipants from, ChatParticipants to, System.Guid chatId, string username, string password, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[7];
                _args[0] = message;
                _args[1] = messageId;
                _args[2] = from;
                _args[3] = to;
                _args[4] = chatId;
                _args[5] = username;
                _args[6] = password;
                System.IAsyncResult _result = base.BeginInvoke("SendMessage2", _args, callback, asyncState);
                return _result;
            }

            public ChatMessage EndSendMessage2(System.IAsyncResult result) {
                object[] _args = new object[0];
                ChatMessage _result = ((ChatMessage)(base.EndInvoke("SendMessage2", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGetMessageById(System.Guid messageId, System.Guid chatId, string username, string password, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = messageId;
                _args[1] = chatId;
                _args[2] = username;
                _args[3] = password;
                System.IAsyncResult _result = base.BeginInvoke("GetMessageById", _args, callback, asyncState);
                return _result;
            }

            public ChatMessage EndGetMessageById(System.IAsyncResult result) {
                object[] _args = new object[0];
                ChatMessage _result = ((ChatMessage)(base.EndInvoke("GetMessageById", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGetMessageById2(System.Guid messageId, string username, string password, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = messageId;
                _args[1] = username;
                _args[2] = password;
                System.IAsyncResult _result = base.BeginInvoke("GetMessageById2", _args, callback, asyncState);
                return _result;
            }

            public ChatMessage EndGetMessageById2(System.IAsyncResult result) {
                object[] _args = new object[0];
                ChatMessage _result = ((ChatMessage)(base.EndInvoke("GetMessageById2", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGetMessagesBefore2(System.Guid chatId, System.Nullable<System.DateTime> beforeDate, int returnMessagesCount, string username, string password, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = chatId;
                _args[1] = beforeDate;
                _args[2] = returnMessagesCount;
                _args[3] = username;
                _args[4] = password;
                System.IAsyncResult _result = base.BeginInvoke("GetMessagesBefore2", _args, callback, asyncState);
                return _result;
            }

            public System.Collections.ObjectModel.ObservableCollection<ChatMessage> EndGetMessagesBefore2(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<ChatMessage> _result = ((System.Collections.ObjectModel.ObservableCollection<ChatMessage>)(base.EndInvoke("GetMessagesBefore2", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGetMessagesBefore(string imeimac, System.Nullable<System.DateTime> beforeDate, int returnMessagesCount, string username, string password, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = imeimac;
                _args[1] = beforeDate;
                _args[2] = returnMessagesCount;
                _args[3] = username;
                _args[4] = password;
                System.IAsyncResult _result = base.BeginInvoke("GetMessagesBefore", _args, callback, asyncState);
                return _result;
            }

            public System.Collections.ObjectModel.ObservableCollection<ChatMessage> EndGetMessagesBefore(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<ChatMessage> _result = ((System.Collections.ObjectModel.ObservableCollection<ChatMessage>)(base.EndInvoke("GetMessagesBefore", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGetMessages(System.Guid chatId, System.Nullable<System.DateTime> fromDate, System.Nullable<System.DateTime> toDate, int returnMessagesCount, string username, string password, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = chatId;
                _args[1] = fromDate;
                _args[2] = toDate;
                _args[3] = returnMessagesCount;
                _args[4] = username;
                _args[5] = password;
                System.IAsyncResult _result = base.BeginInvoke("GetMessages", _args, callback, asyncState);
                return _result;
            }

            public GetMessagesResult EndGetMessages(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetMessagesResult _result = ((GetMessagesResult)(base.EndInvoke("GetMessages", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGetAvailableChats(string username, string password, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = username;
                _args[1] = password;
                System.IAsyncResult _result = base.BeginInvoke("GetAvailableChats", _args, callback, asyncState);
                return _result;
            }

            public System.Collections.ObjectModel.ObservableCollection<Chat> EndGetAvailableChats(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<Chat> _result = ((System.Collections.ObjectModel.ObservableCollection<Chat>)(base.EndInvoke("GetAvailableChats", _args, result)));
                return _result;
            }
        }

        public enum EndpointConfiguration {

            BasicHttpBinding_IChatService,
        }

        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IChatService)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.MaxReceivedMessageSize = int.MaxValue;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }

        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IChatService)) {
                return new System.ServiceModel.EndpointAddress("http://203.0.113.10/chat/ChatService.svc");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }

        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return GetBindingForEndpoint(EndpointConfiguration.BasicHttpBinding_IChatService);
        }

        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return GetEndpointAddress(EndpointConfiguration.BasicHttpBinding_IChatService);
        }
    }
}
