namespace ElroLix.ExchangeManager {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ExchangeManagerSoap", Namespace="http://tempuri.org/")]
    public partial class ExchangeManager : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetExchangeMailDomainsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMailboxDatabasesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddExchangeMailDomainOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteExchangeMailDomainOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExchangeMailboxesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddExchangeMailboxOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExchangeMailboxGeneralPropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetExchangeMailboxGeneralPropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExchangeMailboxAdvancePropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetExchangeMailboxAdvancePropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnableExchangeMailboxOperationCompleted;
        
        private System.Threading.SendOrPostCallback DisableExchangeMailboxOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteExchangeMailboxOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExchangeMailboxEmailAddressesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddExchangeMailboxEmailAddressOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetExchangeMailboxEmailAddressAsPrimaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveExchangeMailboxEmailAddressOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetExchangeMailboxForwardingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExchangeMailboxForwardingOperationCompleted;
        
        private System.Threading.SendOrPostCallback DisableExchangeMailboxForwardingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExchangeMailboxPermissionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetExchangeMailboxPermissionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExchangeMailListsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddExchangeMailListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExchangeMailListMembersOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetExchangeMailListMembersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExchangeMailListAdvancePropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetExchangeMailListAdvancePropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteExchangeMailListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExchangeMailListEmailAddressesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddExchangeMailListEmailAddressOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetExchangeMailListEmailAddressAsPrimaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveExchangeMailListEmailAddressOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExchangeMailListAcceptedSendersOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetExchangeMailListAcceptedSendersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExchangeMailListRejectedSendersOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetExchangeMailListRejectedSendersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExchangePublicFoldersOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddExchangePublicFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExchangePublicFolderGeneralPropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetExchangePublicFolderGeneralPropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExchangePublicFolderAdvancePropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetExchangePublicFolderAdvancePropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteExchangePublicFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExchangePublicFolderEmailAddressesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddExchangePublicFolderEmailAddressOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetExchangePublicFolderEmailAddressAsPrimaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveExchangePublicFolderEmailAddressOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExchangePublicFolderAcceptedSendersOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetExchangePublicFolderAcceptedSendersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExchangePublicFolderRejectedSendersOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetExchangePublicFolderRejectedSendersOperationCompleted;
        
        private System.Threading.SendOrPostCallback MailEnableExchangePublicFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback MailDisableExchangePublicFolderOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public ExchangeManager() {
            this.Url = global::ElroLix.Properties.Settings.Default.ElroLix_ExchangeManager_ExchangeManager;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        /// <remarks/>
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
        
        /// <remarks/>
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
        public event GetExchangeMailDomainsCompletedEventHandler GetExchangeMailDomainsCompleted;

        /// <remarks/>
        public event GetMailboxDatabasesCompletedEventHandler GetMailboxDatabasesCompleted;

        /// <remarks/>
        public event AddExchangeMailDomainCompletedEventHandler AddExchangeMailDomainCompleted;

        /// <remarks/>
        public event DeleteExchangeMailDomainCompletedEventHandler DeleteExchangeMailDomainCompleted;

        /// <remarks/>
        public event GetExchangeMailboxesCompletedEventHandler GetExchangeMailboxesCompleted;

        /// <remarks/>
        public event AddExchangeMailboxCompletedEventHandler AddExchangeMailboxCompleted;

        /// <remarks/>
        public event GetExchangeMailboxGeneralPropertiesCompletedEventHandler GetExchangeMailboxGeneralPropertiesCompleted;

        /// <remarks/>
        public event SetExchangeMailboxGeneralPropertiesCompletedEventHandler SetExchangeMailboxGeneralPropertiesCompleted;

        /// <remarks/>
        public event GetExchangeMailboxAdvancePropertiesCompletedEventHandler GetExchangeMailboxAdvancePropertiesCompleted;

        /// <remarks/>
        public event SetExchangeMailboxAdvancePropertiesCompletedEventHandler SetExchangeMailboxAdvancePropertiesCompleted;

        /// <remarks/>
        public event EnableExchangeMailboxCompletedEventHandler EnableExchangeMailboxCompleted;

        /// <remarks/>
        public event DisableExchangeMailboxCompletedEventHandler DisableExchangeMailboxCompleted;

        /// <remarks/>
        public event DeleteExchangeMailboxCompletedEventHandler DeleteExchangeMailboxCompleted;

        /// <remarks/>
        public event GetExchangeMailboxEmailAddressesCompletedEventHandler GetExchangeMailboxEmailAddressesCompleted;

        /// <remarks/>
        public event AddExchangeMailboxEmailAddressCompletedEventHandler AddExchangeMailboxEmailAddressCompleted;

        /// <remarks/>
        public event SetExchangeMailboxEmailAddressAsPrimaryCompletedEventHandler SetExchangeMailboxEmailAddressAsPrimaryCompleted;

        /// <remarks/>
        public event RemoveExchangeMailboxEmailAddressCompletedEventHandler RemoveExchangeMailboxEmailAddressCompleted;

        /// <remarks/>
        public event SetExchangeMailboxForwardingCompletedEventHandler SetExchangeMailboxForwardingCompleted;

        /// <remarks/>
        public event GetExchangeMailboxForwardingCompletedEventHandler GetExchangeMailboxForwardingCompleted;

        /// <remarks/>
        public event DisableExchangeMailboxForwardingCompletedEventHandler DisableExchangeMailboxForwardingCompleted;

        /// <remarks/>
        public event GetExchangeMailboxPermissionsCompletedEventHandler GetExchangeMailboxPermissionsCompleted;

        /// <remarks/>
        public event SetExchangeMailboxPermissionCompletedEventHandler SetExchangeMailboxPermissionCompleted;

        /// <remarks/>
        public event GetExchangeMailListsCompletedEventHandler GetExchangeMailListsCompleted;

        /// <remarks/>
        public event AddExchangeMailListCompletedEventHandler AddExchangeMailListCompleted;

        /// <remarks/>
        public event GetExchangeMailListMembersCompletedEventHandler GetExchangeMailListMembersCompleted;

        /// <remarks/>
        public event SetExchangeMailListMembersCompletedEventHandler SetExchangeMailListMembersCompleted;

        /// <remarks/>
        public event GetExchangeMailListAdvancePropertiesCompletedEventHandler GetExchangeMailListAdvancePropertiesCompleted;

        /// <remarks/>
        public event SetExchangeMailListAdvancePropertiesCompletedEventHandler SetExchangeMailListAdvancePropertiesCompleted;

        /// <remarks/>
        public event DeleteExchangeMailListCompletedEventHandler DeleteExchangeMailListCompleted;

        /// <remarks/>
        public event GetExchangeMailListEmailAddressesCompletedEventHandler GetExchangeMailListEmailAddressesCompleted;

        /// <remarks/>
        public event AddExchangeMailListEmailAddressCompletedEventHandler AddExchangeMailListEmailAddressCompleted;

        /// <remarks/>
        public event SetExchangeMailListEmailAddressAsPrimaryCompletedEventHandler SetExchangeMailListEmailAddressAsPrimaryCompleted;

        /// <remarks/>
        public event RemoveExchangeMailListEmailAddressCompletedEventHandler RemoveExchangeMailListEmailAddressCompleted;

        /// <remarks/>
        public event GetExchangeMailListAcceptedSendersCompletedEventHandler GetExchangeMailListAcceptedSendersCompleted;

        /// <remarks/>
        public event SetExchangeMailListAcceptedSendersCompletedEventHandler SetExchangeMailListAcceptedSendersCompleted;

        /// <remarks/>
        public event GetExchangeMailListRejectedSendersCompletedEventHandler GetExchangeMailListRejectedSendersCompleted;

        /// <remarks/>
        public event SetExchangeMailListRejectedSendersCompletedEventHandler SetExchangeMailListRejectedSendersCompleted;

        /// <remarks/>
        public event GetExchangePublicFoldersCompletedEventHandler GetExchangePublicFoldersCompleted;

        /// <remarks/>
        public event AddExchangePublicFolderCompletedEventHandler AddExchangePublicFolderCompleted;

        /// <remarks/>
        public event GetExchangePublicFolderGeneralPropertiesCompletedEventHandler GetExchangePublicFolderGeneralPropertiesCompleted;

        /// <remarks/>
        public event SetExchangePublicFolderGeneralPropertiesCompletedEventHandler SetExchangePublicFolderGeneralPropertiesCompleted;

        /// <remarks/>
        public event GetExchangePublicFolderAdvancePropertiesCompletedEventHandler GetExchangePublicFolderAdvancePropertiesCompleted;

        /// <remarks/>
        public event SetExchangePublicFolderAdvancePropertiesCompletedEventHandler SetExchangePublicFolderAdvancePropertiesCompleted;

        /// <remarks/>
        public event DeleteExchangePublicFolderCompletedEventHandler DeleteExchangePublicFolderCompleted;

        /// <remarks/>
        public event GetExchangePublicFolderEmailAddressesCompletedEventHandler GetExchangePublicFolderEmailAddressesCompleted;

        /// <remarks/>
        public event AddExchangePublicFolderEmailAddressCompletedEventHandler AddExchangePublicFolderEmailAddressCompleted;
    }
}
