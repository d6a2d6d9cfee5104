#pragma warning disable 1591

namespace ElroLix.ASPFusionManager {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ASPFusionManagerSoap", Namespace="http://tempuri.org/")]
    public class ASPFusionManager : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback EnableASPFusionOperationCompleted;
        
        private System.Threading.SendOrPostCallback DisableASPFusionOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public ASPFusionManager() {
            this.Url = "http://localhost/HC7API/ASPFusionManager.asmx";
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
        
        public event EnableASPFusionCompletedEventHandler EnableASPFusionCompleted;
        
        public event DisableASPFusionCompletedEventHandler DisableASPFusionCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EnableASPFusion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response EnableASPFusion(string HostUserName, string HostPassword, string OwnerName, string WebsiteName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("EnableASPFusion", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        WebsiteName,
                        OptionalParam});
            return ((Response)(results[0]));
        }
        
        public System.IAsyncResult BeginEnableASPFusion(string HostUserName, string HostPassword, string OwnerName, string WebsiteName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EnableASPFusion", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        WebsiteName,
                        OptionalParam}, callback, asyncState);
        }
        
        public Response EndEnableASPFusion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        public void EnableASPFusionAsync(string HostUserName, string HostPassword, string OwnerName, string WebsiteName, System.Xml.XmlNode OptionalParam) {
            this.EnableASPFusionAsync(HostUserName, HostPassword, OwnerName, WebsiteName, OptionalParam, null);
        }
        
        public void EnableASPFusionAsync(string HostUserName, string HostPassword, string OwnerName, string WebsiteName, System.Xml.XmlNode OptionalParam, object userState) {
            if ((this.EnableASPFusionOperationCompleted == null)) {
                this.EnableASPFusionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnableASPFusionOperationCompleted);
            }
            this.InvokeAsync("EnableASPFusion", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        WebsiteName,
                        OptionalParam}, this.EnableASPFusionOperationCompleted, userState);
        }
        
        private void OnEnableASPFusionOperationCompleted(object arg) {
            if ((this.EnableASPFusionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnableASPFusionCompleted(this, new EnableASPFusionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DisableASPFusion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response DisableASPFusion(string HostUserName, string HostPassword, string OwnerName, string WebsiteName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("DisableASPFusion", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        WebsiteName,
                        OptionalParam});
            return ((Response)(results[0]));
        }
        
        public System.IAsyncResult BeginDisableASPFusion(string HostUserName, string HostPassword, string OwnerName, string WebsiteName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DisableASPFusion", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        WebsiteName,
                        OptionalParam}, callback, asyncState);
        }
        
        public Response EndDisableASPFusion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        public void DisableASPFusionAsync(string HostUserName, string HostPassword, string OwnerName, string WebsiteName, System.Xml.XmlNode OptionalParam) {
            this.DisableASPFusionAsync(HostUserName, HostPassword, OwnerName, WebsiteName, OptionalParam, null);
        }
        
        public void DisableASPFusionAsync(string HostUserName, string HostPassword, string OwnerName, string WebsiteName, System.Xml.XmlNode OptionalParam, object userState) {
            if ((this.DisableASPFusionOperationCompleted == null)) {
                this.DisableASPFusionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDisableASPFusionOperationCompleted);
            }
            this.InvokeAsync("DisableASPFusion", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        WebsiteName,
                        OptionalParam}, this.DisableASPFusionOperationCompleted, userState);
        }
        
        private void OnDisableASPFusionOperationCompleted(object arg) {
            if ((this.DisableASPFusionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DisableASPFusionCompleted(this, new DisableASPFusionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.832")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Response {
        
        private string methodField;
        
        private bool statusField;
        
        private string errorCodeField;
        
        private string errorDescriptionField;
        
        private System.Xml.XmlNode resultField;
        
        public string Method {
            get {
                return this.methodField;
            }
            set {
                this.methodField = value;
            }
        }
        
        public bool Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        public string ErrorDescription {
            get {
                return this.errorDescriptionField;
            }
            set {
                this.errorDescriptionField = value;
            }
        }
        
        public System.Xml.XmlNode Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnableASPFusionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal EnableASPFusionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Response Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Response)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DisableASPFusionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal DisableASPFusionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Response Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Response)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
