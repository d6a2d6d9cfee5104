namespace ElroLix.DomainManager
{
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.832")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class Response
    {
        private string methodField;
        private bool statusField;
        private string errorCodeField;
        private string errorDescriptionField;
        private System.Xml.XmlNode resultField;

        public string Method
        {
            get { return this.methodField; }
            set { this.methodField = value; }
        }

        public bool Status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }

        public string ErrorCode
        {
            get { return this.errorCodeField; }
            set { this.errorCodeField = value; }
        }

        public string ErrorDescription
        {
            get { return this.errorDescriptionField; }
            set { this.errorDescriptionField = value; }
        }

        public System.Xml.XmlNode Result
        {
            get { return this.resultField; }
            set { this.resultField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GetWebsitesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetWebsitesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Response Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (Response)this.results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GetWebsitePropertiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetWebsitePropertiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Response Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (Response)this.results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class DeleteWebsiteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal DeleteWebsiteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Response Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (Response)this.results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class AddSubDomainCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal AddSubDomainCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Response Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (Response)this.results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class AddWebsiteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal AddWebsiteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Response Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (Response)this.results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GetFTPSitesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetFTPSitesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Response Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (Response)this.results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GetFTPPropertiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetFTPPropertiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Response Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (Response)this.results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class SetFTPPropertiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal SetFTPPropertiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Response Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (Response)this.results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class StartFTPSiteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal StartFTPSiteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Response Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (Response)this.results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class StopFTPSiteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal StopFTPSiteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Response Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (Response)this.results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class RestartFTPSiteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal RestartFTPSiteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Response Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (Response)this.results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class PauseFTPSiteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal PauseFTPSiteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Response Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (Response)this.results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class ContinueFTPSiteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ContinueFTPSiteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Response Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (Response)this.results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GetNameBasedFTPSitesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNameBasedFTPSitesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Response Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (Response)this.results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GetNameBasedFTPPropertiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNameBasedFTPPropertiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Response Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (Response)this.results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class SetNameBasedFTPPropertiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal SetNameBasedFTPPropertiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Response Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (Response)this.results[0];
            }
        }
    }
}
