#pragma warning disable 1591

namespace ElroLix.DomainManager {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DomainManagerSoap", Namespace="http://tempuri.org/")]
    public class DomainManager : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public DomainManager() {
            this.Url = global::ElroLix.Properties.Settings.Default.ElroLix_DomainManager_DomainManager;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFTPProperties", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetFTPProperties(string HostUserName, string HostPassword, string OwnerName, string FTPSiteName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("GetFTPProperties", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    FTPSiteName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNameBasedFTPProperties", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetNameBasedFTPProperties(string HostUserName, string HostPassword, string OwnerName, string FTPName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("GetNameBasedFTPProperties", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    FTPName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddWebsite", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response AddWebsite(string HostUserName, string HostPassword, string OwnerName, string WebsiteName, string WebsiteOwner, string WebsiteType, string IPAddress, int SoldPlanID, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("AddWebsite", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    WebsiteName,
                    WebsiteOwner,
                    WebsiteType,
                    IPAddress,
                    SoldPlanID,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddSubDomain", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response AddSubDomain(string HostUserName, string HostPassword, string OwnerName, string SubDomainName, string WebsiteName, string SubDomainOwner, string SubDomainType, string IPAddress, int SoldPlanID, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("AddSubDomain", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    SubDomainName,
                    WebsiteName,
                    SubDomainOwner,
                    SubDomainType,
                    IPAddress,
                    SoldPlanID,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteWebsite", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response DeleteWebsite(string HostUserName, string HostPassword, string OwnerName, string WebsiteName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("DeleteWebsite", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    WebsiteName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFTPProperties", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SetFTPProperties(string HostUserName, string HostPassword, string OwnerName, string FTPSiteName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("SetFTPProperties", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    FTPSiteName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFTPSites", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetFTPSites(string HostUserName, string HostPassword, string OwnerName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("GetFTPSites", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNameBasedFTPSites", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetNameBasedFTPSites(string HostUserName, string HostPassword, string OwnerName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("GetNameBasedFTPSites", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetWebsiteProperties", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetWebsiteProperties(string HostUserName, string HostPassword, string OwnerName, string WebsiteName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("GetWebsiteProperties", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    WebsiteName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetWebsites", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetWebsites(string HostUserName, string HostPassword, string OwnerName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("GetWebsites", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PauseFTPSite", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response PauseFTPSite(string HostUserName, string HostPassword, string OwnerName, string FTPSiteName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("PauseFTPSite", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    FTPSiteName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RestartFTPSite", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response RestartFTPSite(string HostUserName, string HostPassword, string OwnerName, string FTPSiteName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("RestartFTPSite", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    FTPSiteName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/StopFTPSite", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response StopFTPSite(string HostUserName, string HostPassword, string OwnerName, string FTPSiteName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("StopFTPSite", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    FTPSiteName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetNameBasedFTPProperties", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SetNameBasedFTPProperties(string HostUserName, string HostPassword, string OwnerName, string FTPName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("SetNameBasedFTPProperties", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    FTPName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/StartFTPSite", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response StartFTPSite(string HostUserName, string HostPassword, string OwnerName, string FTPSiteName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("StartFTPSite", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    FTPSiteName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
    }
    
}

#pragma warning restore 1591
