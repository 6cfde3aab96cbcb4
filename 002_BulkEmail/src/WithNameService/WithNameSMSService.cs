namespace BulkEmail.WithNameService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WithNameSMSServiceSoap", Namespace="http://tempuri.org/")]
    public class WithNameSMSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback SendSingleWithNameSMSOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendSingleWithNameSMSBySenderIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendBulkWithNameSMSOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWithNamePointsByUserNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendScheduleWithNameSMSOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWithNameReportsByDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWithNameReportsBySenderIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSMSStatusOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public WithNameSMSService() {
            this.Url = global::BulkEmail.Properties.Settings.Default.Advanced_Email_All_WithNameService_WithNameSMSService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event SendSingleWithNameSMSCompletedEventHandler SendSingleWithNameSMSCompleted;
        
        /// <remarks/>
        public event SendSingleWithNameSMSBySenderIDCompletedEventHandler SendSingleWithNameSMSBySenderIDCompleted;
        
        /// <remarks/>
        public event SendBulkWithNameSMSCompletedEventHandler SendBulkWithNameSMSCompleted;
        
        /// <remarks/>
        public event GetWithNamePointsByUserNameCompletedEventHandler GetWithNamePointsByUserNameCompleted;
        
        /// <remarks/>
        public event SendScheduleWithNameSMSCompletedEventHandler SendScheduleWithNameSMSCompleted;
        
        /// <remarks/>
        public event GetWithNameReportsByDateCompletedEventHandler GetWithNameReportsByDateCompleted;
        
        /// <remarks/>
        public event GetWithNameReportsBySenderIDCompletedEventHandler GetWithNameReportsBySenderIDCompleted;
        
        /// <remarks/>
        public event GetSMSStatusCompletedEventHandler GetSMSStatusCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SendSingleWithNameSMS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SendSingleWithNameSMS(string Username, string Password, string MobileNumber, string Message) {
            object[] results = this.Invoke("SendSingleWithNameSMS", new object[] {
                        Username,
                        Password,
                        MobileNumber,
                        Message});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SendSingleWithNameSMSAsync(string Username, string Password, string MobileNumber, string Message) {
            this.SendSingleWithNameSMSAsync(Username, Password, MobileNumber, Message, null);
        }
        
        /// <remarks/>
        public void SendSingleWithNameSMSAsync(string Username, string Password, string MobileNumber, string Message, object userState) {
            if ((this.SendSingleWithNameSMSOperationCompleted == null)) {
                this.SendSingleWithNameSMSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendSingleWithNameSMSOperationCompleted);
            }
            this.InvokeAsync("SendSingleWithNameSMS", new object[] {
                        Username,
                        Password,
                        MobileNumber,
                        Message}, this.SendSingleWithNameSMSOperationCompleted, userState);
        }
        
        private void OnSendSingleWithNameSMSOperationCompleted(object arg) {
            if ((this.SendSingleWithNameSMSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendSingleWithNameSMSCompleted(this, new SendSingleWithNameSMSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SendSingleWithNameSMSBySenderID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SendSingleWithNameSMSBySenderID(string Username, string Password, string MobileNumber, string Message, string SenderID) {
            object[] results = this.Invoke("SendSingleWithNameSMSBySenderID", new object[] {
                        Username,
                        Password,
                        MobileNumber,
                        Message,
                        SenderID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SendSingleWithNameSMSBySenderIDAsync(string Username, string Password, string MobileNumber, string Message, string SenderID) {
            this.SendSingleWithNameSMSBySenderIDAsync(Username, Password, MobileNumber, Message, SenderID, null);
        }
        
        /// <remarks/>
        public void SendSingleWithNameSMSBySenderIDAsync(string Username, string Password, string MobileNumber, string Message, string SenderID, object userState) {
            if ((this.SendSingleWithNameSMSBySenderIDOperationCompleted == null)) {
                this.SendSingleWithNameSMSBySenderIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendSingleWithNameSMSBySenderIDOperationCompleted);
            }
            this.InvokeAsync("SendSingleWithNameSMSBySenderID", new object[] {
                        Username,
                        Password,
                        MobileNumber,
                        Message,
                        SenderID}, this.SendSingleWithNameSMSBySenderIDOperationCompleted, userState);
        }
        
        private void OnSendSingleWithNameSMSBySenderIDOperationCompleted(object arg) {
            if ((this.SendSingleWithNameSMSBySenderIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendSingleWithNameSMSBySenderIDCompleted(this, new SendSingleWithNameSMSBySenderIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SendBulkWithNameSMS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SendBulkWithNameSMS(string Username, string Password, System.Data.DataTable dtMessage, string SenderID) {
            object[] results = this.Invoke("SendBulkWithNameSMS", new object[] {
                        Username,
                        Password,
                        dtMessage,
                        SenderID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SendBulkWithNameSMSAsync(string Username, string Password, System.Data.DataTable dtMessage, string SenderID) {
            this.SendBulkWithNameSMSAsync(Username, Password, dtMessage, SenderID, null);
        }
        
        /// <remarks/>
        public void SendBulkWithNameSMSAsync(string Username, string Password, System.Data.DataTable dtMessage, string SenderID, object userState) {
            if ((this.SendBulkWithNameSMSOperationCompleted == null)) {
                this.SendBulkWithNameSMSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendBulkWithNameSMSOperationCompleted);
            }
            this.InvokeAsync("SendBulkWithNameSMS", new object[] {
                        Username,
                        Password,
                        dtMessage,
                        SenderID}, this.SendBulkWithNameSMSOperationCompleted, userState);
        }
        
        private void OnSendBulkWithNameSMSOperationCompleted(object arg) {
            if ((this.SendBulkWithNameSMSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendBulkWithNameSMSCompleted(this, new SendBulkWithNameSMSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetWithNamePointsByUserName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long GetWithNamePointsByUserName(string Username, string Password, string SenderID) {
            object[] results = this.Invoke("GetWithNamePointsByUserName", new object[] {
                        Username,
                        Password,
                        SenderID});
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public void GetWithNamePointsByUserNameAsync(string Username, string Password, string SenderID) {
            this.GetWithNamePointsByUserNameAsync(Username, Password, SenderID, null);
        }
        
        /// <remarks/>
        public void GetWithNamePointsByUserNameAsync(string Username, string Password, string SenderID, object userState) {
            if ((this.GetWithNamePointsByUserNameOperationCompleted == null)) {
                this.GetWithNamePointsByUserNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWithNamePointsByUserNameOperationCompleted);
            }
            this.InvokeAsync("GetWithNamePointsByUserName", new object[] {
                        Username,
                        Password,
                        SenderID}, this.GetWithNamePointsByUserNameOperationCompleted, userState);
        }
        
        private void OnGetWithNamePointsByUserNameOperationCompleted(object arg) {
            if ((this.GetWithNamePointsByUserNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWithNamePointsByUserNameCompleted(this, new GetWithNamePointsByUserNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SendScheduleWithNameSMS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SendScheduleWithNameSMS(string Username, string Password, string MobileNumber, string Message, System.DateTime ScheduleDateAndTime) {
            object[] results = this.Invoke("SendScheduleWithNameSMS", new object[] {
                        Username,
                        Password,
                        MobileNumber,
                        Message,
                        ScheduleDateAndTime});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SendScheduleWithNameSMSAsync(string Username, string Password, string MobileNumber, string Message, System.DateTime ScheduleDateAndTime) {
            this.SendScheduleWithNameSMSAsync(Username, Password, MobileNumber, Message, ScheduleDateAndTime, null);
        }
        
        /// <remarks/>
        public void SendScheduleWithNameSMSAsync(string Username, string Password, string MobileNumber, string Message, System.DateTime ScheduleDateAndTime, object userState) {
            if ((this.SendScheduleWithNameSMSOperationCompleted == null)) {
                this.SendScheduleWithNameSMSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendScheduleWithNameSMSOperationCompleted);
            }
            this.InvokeAsync("SendScheduleWithNameSMS", new object[] {
                        Username,
                        Password,
                        MobileNumber,
                        Message,
                        ScheduleDateAndTime}, this.SendScheduleWithNameSMSOperationCompleted, userState);
        }
        
        private void OnSendScheduleWithNameSMSOperationCompleted(object arg) {
            if ((this.SendScheduleWithNameSMSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendScheduleWithNameSMSCompleted(this, new SendScheduleWithNameSMSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ReportsByDate", RequestElementName="ReportsByDate", RequestNamespace="http://tempuri.org/", ResponseElementName="ReportsByDateResponse", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ReportsByDateResult")]
        public System.Data.DataTable GetWithNameReportsByDate(string Username, string Password, System.DateTime FromDate, System.DateTime ToDate, string SenderID) {
            object[] results = this.Invoke("GetWithNameReportsByDate", new object[] {
                        Username,
                        Password,
                        FromDate,
                        ToDate,
                        SenderID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetWithNameReportsByDateAsync(string Username, string Password, System.DateTime FromDate, System.DateTime ToDate, string SenderID) {
            this.GetWithNameReportsByDateAsync(Username, Password, FromDate, ToDate, SenderID, null);
        }
        
        /// <remarks/>
        public void GetWithNameReportsByDateAsync(string Username, string Password, System.DateTime FromDate, System.DateTime ToDate, string SenderID, object userState) {
            if ((this.GetWithNameReportsByDateOperationCompleted == null)) {
                this.GetWithNameReportsByDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWithNameReportsByDateOperationCompleted);
            }
            this.InvokeAsync("GetWithNameReportsByDate", new object[] {
                        Username,
                        Password,
                        FromDate,
                        ToDate,
                        SenderID}, this.GetWithNameReportsByDateOperationCompleted, userState);
        }
        
        private void OnGetWithNameReportsByDateOperationCompleted(object arg) {
            if ((this.GetWithNameReportsByDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWithNameReportsByDateCompleted(this, new GetWithNameReportsByDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ReportsBySenderID", RequestElementName="ReportsBySenderID", RequestNamespace="http://tempuri.org/", ResponseElementName="ReportsBySenderIDResponse", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ReportsBySenderIDResult")]
        public System.Data.DataTable GetWithNameReportsBySenderID(string Username, string Password, string SenderID) {
            object[] results = this.Invoke("GetWithNameReportsBySenderID", new object[] {
                        Username,
                        Password,
                        SenderID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetWithNameReportsBySenderIDAsync(string Username, string Password, string SenderID) {
            this.GetWithNameReportsBySenderIDAsync(Username, Password, SenderID, null);
        }
        
        /// <remarks/>
        public void GetWithNameReportsBySenderIDAsync(string Username, string Password, string SenderID, object userState) {
            if ((this.GetWithNameReportsBySenderIDOperationCompleted == null)) {
                this.GetWithNameReportsBySenderIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWithNameReportsBySenderIDOperationCompleted);
            }
            this.InvokeAsync("GetWithNameReportsBySenderID", new object[] {
                        Username,
                        Password,
                        SenderID}, this.GetWithNameReportsBySenderIDOperationCompleted, userState);
        }
        
        private void OnGetWithNameReportsBySenderIDOperationCompleted(object arg) {
            if ((this.GetWithNameReportsBySenderIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWithNameReportsBySenderIDCompleted(this, new GetWithNameReportsBySenderIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSMSStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSMSStatus(string Username, string Password, string SenderID) {
            object[] results = this.Invoke("GetSMSStatus", new object[] {
                        Username,
                        Password,
                        SenderID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSMSStatusAsync(string Username, string Password, string SenderID) {
            this.GetSMSStatusAsync(Username, Password, SenderID, null);
        }
        
        /// <remarks/>
        public void GetSMSStatusAsync(string Username, string Password, string SenderID, object userState) {
            if ((this.GetSMSStatusOperationCompleted == null)) {
                this.GetSMSStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSMSStatusOperationCompleted);
            }
            this.InvokeAsync("GetSMSStatus", new object[] {
                        Username,
                        Password,
                        SenderID}, this.GetSMSStatusOperationCompleted, userState);
        }
        
        private void OnGetSMSStatusOperationCompleted(object arg) {
            if ((this.GetSMSStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSMSStatusCompleted(this, new GetSMSStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void SendSingleWithNameSMSCompletedEventHandler(object sender, SendSingleWithNameSMSCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SendSingleWithNameSMSCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SendSingleWithNameSMSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void SendSingleWithNameSMSBySenderIDCompletedEventHandler(object sender, SendSingleWithNameSMSBySenderIDCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SendSingleWithNameSMSBySenderIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SendSingleWithNameSMSBySenderIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
