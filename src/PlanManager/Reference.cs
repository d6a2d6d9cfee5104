#pragma warning disable 1591

namespace ElroLix.PlanManager {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PlanManagerSoap", Namespace="http://tempuri.org/")]
    public class PlanManager : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public PlanManager() {
            this.Url = "http://localhost/HC7API/PlanManager.asmx";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSoldPlans", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetSoldPlans(string HostUserName, string HostPassword, string OwnerName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("GetSoldPlans", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPlanDetails", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetPlanDetails(string HostUserName, string HostPassword, string OwnerName, string PlanName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("GetPlanDetails", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    PlanName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSoldAddOns", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetSoldAddOns(string HostUserName, string HostPassword, string OwnerName, int SoldPlanID, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("GetSoldAddOns", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    SoldPlanID,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddPlan", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response AddPlan(string HostUserName, string HostPassword, string OwnerName, string PlanName, string Platform, System.Xml.XmlNode ResourceList, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("AddPlan", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    PlanName,
                    Platform,
                    ResourceList,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeletePlan", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response DeletePlan(string HostUserName, string HostPassword, string PlanName, string OwnerName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("DeletePlan", new object[] {
                    HostUserName,
                    HostPassword,
                    PlanName,
                    OwnerName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteSoldPlan", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response DeleteSoldPlan(string HostUserName, string HostPassword, int SoldPlanID, string OwnerName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("DeleteSoldPlan", new object[] {
                    HostUserName,
                    HostPassword,
                    SoldPlanID,
                    OwnerName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetPlanDetails", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SetPlanDetails(string HostUserName, string HostPassword, string OwnerName, string PlanName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("SetPlanDetails", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    PlanName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPlans", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetPlans(string HostUserName, string HostPassword, string OwnerName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("GetPlans", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPurchasedPlans", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetPurchasedPlans(string HostUserName, string HostPassword, string OwnerName, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("GetPurchasedPlans", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSoldPlanDetails", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetSoldPlanDetails(string HostUserName, string HostPassword, string OwnerName, int SoldPlanID, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("GetSoldPlanDetails", new object[] {
                    HostUserName,
                    HostPassword,
                    OwnerName,
                    SoldPlanID,
                    OptionalParam});
            return ((Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SellPlan", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SellPlan(string HostUserName, string HostPassword, string PlanName, string CustomerName, int Quantity, System.Xml.XmlNode OptionalParam) {
            object[] results = this.Invoke("SellPlan", new object[] {
                    HostUserName,
                    HostPassword,
                    PlanName,
                    CustomerName,
                    Quantity,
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
