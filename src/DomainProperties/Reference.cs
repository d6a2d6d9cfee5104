#pragma warning disable 1591

namespace ElroLix.DomainProperties {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DomainPropertiesSoap", Namespace="http://tempuri.org/")]
    public class DomainProperties : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public DomainProperties() {
            this.Url = global::ElroLix.Properties.Settings.Default.ElroLix_DomainProperties_DomainProperties;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCustomError", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetCustomError(string HostUserName, string HostPassword, string OwnerName, string WebsiteName, string HTTPError, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("GetCustomError", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    WebsiteName,
                    HTTPError,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPermissions", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetPermissions(string HostUserName, string HostPassword, string OwnerName, string WebsiteName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("GetPermissions", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    WebsiteName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AssignSharedIP", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response AssignSharedIP(string HostUserName, string HostPassword, string WebsiteName, string IPAddress, string OwnerName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("AssignSharedIP", new object[] {
                    HostUserName,
                    HostPassword,
                    WebsiteName,
                    IPAddress,
                    OwnerName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteHostHeader", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response DeleteHostHeader(string HostUserName, string HostPassword, string WebsiteName, string HostHeaderName, string OwnerName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("DeleteHostHeader", new object[] {
                    HostUserName,
                    HostPassword,
                    WebsiteName,
                    HostHeaderName,
                    OwnerName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteVirtualDirectory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response DeleteVirtualDirectory(string HostUserName, string HostPassword, string OwnerName, string VirtualDirectoryPath, string WebsiteName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("DeleteVirtualDirectory", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    VirtualDirectoryPath,
                    WebsiteName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetCustomError", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SetCustomError(string HostUserName, string HostPassword, string OwnerName, string HTTPError, string WebsiteName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("SetCustomError", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    HTTPError,
                    WebsiteName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetURLRedirection", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SetURLRedirection(string HostUserName, string HostPassword, string OwnerName, string WebsiteName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("SetURLRedirection", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    WebsiteName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetPermissions", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SetPermissions(string HostUserName, string HostPassword, string OwnerName, string WebsiteName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("SetPermissions", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    WebsiteName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCustomErrors", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetCustomErrors(string HostUserName, string HostPassword, string OwnerName, string WebsiteName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("GetCustomErrors", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    WebsiteName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetHostHeaders", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetHostHeaders(string HostUserName, string HostPassword, string OwnerName, string WebsiteName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("GetHostHeaders", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    WebsiteName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPrivateFolders", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetPrivateFolders(string HostUserName, string HostPassword, string OwnerName, string WebsiteName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("GetPrivateFolders", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    WebsiteName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetVirtualDirectories", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetVirtualDirectories(string HostUserName, string HostPassword, string OwnerName, string WebsiteName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("GetVirtualDirectories", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    WebsiteName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/StartWebsite", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response StartWebsite(string HostUserName, string HostPassword, string WebsiteName, string OwnerName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("StartWebsite", new object[] {
                    HostUserName,
                    HostPassword,
                    WebsiteName,
                    OwnerName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetVirtualDirectoryProperties", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SetVirtualDirectoryProperties(string HostUserName, string HostPassword, string OwnerName, string VirtualDirectoryPath, string WebsiteName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("SetVirtualDirectoryProperties", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    VirtualDirectoryPath,
                    WebsiteName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetURLRedirection", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetURLRedirection(string HostUserName, string HostPassword, string OwnerName, string WebsiteName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("GetURLRedirection", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    WebsiteName,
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
