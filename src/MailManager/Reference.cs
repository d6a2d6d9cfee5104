#pragma warning disable 1591

namespace ElroLix.MailManager {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MailManagerSoap", Namespace="http://tempuri.org/")]
    public class MailManager : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public MailManager() {
            this.Url = global::ElroLix.Properties.Settings.Default.ElroLix_MailManager_MailManager;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMailListMembers", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetMailListMembers(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("GetMailListMembers", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    ListName,
                    MailDomainName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMailboxProperties", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetMailboxProperties(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("GetMailboxProperties", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    MailboxName,
                    MailDomainName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddMailbox", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response AddMailbox(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailboxPassword, string AccountType, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("AddMailbox", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    MailboxName,
                    MailboxPassword,
                    AccountType,
                    MailDomainName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMailDomain", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response DeleteMailDomain(string HostUserName, string HostPassword, string OwnerName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("DeleteMailDomain", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    MailDomainName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMailList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response DeleteMailList(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("DeleteMailList", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    ListName,
                    MailDomainName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetMailboxProperties", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SetMailboxProperties(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("SetMailboxProperties", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    MailboxName,
                    MailDomainName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMailboxes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetMailboxes(string HostUserName, string HostPassword, string OwnerName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("GetMailboxes", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    MailDomainName,
                    OptionalParam});
            return ((Response)(results[0]));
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
}

#pragma warning restore 1591
