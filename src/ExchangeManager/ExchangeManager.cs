/*
 * Client-side SOAP proxy that sends mail-domain, mailbox-database and mailbox requests to a remote
 * web service and returns each reply as a Response object. Every operation is offered three ways,
 * and all of them end in the SoapHttpClientProtocol base class. The blocking method calls Invoke.
 * The Begin/End pair uses BeginInvoke and EndInvoke. The Async method uses InvokeAsync and reports
 * back through its On...OperationCompleted method, which raises a typed Completed event. The only
 * state the operations keep between calls is a lazily created SendOrPostCallback for each
 * operation. A Begin call must be paired with the End call of the same operation, using the
 * IAsyncResult that Begin returned.
 */
#pragma warning disable 1591

namespace ElroLix.ExchangeManager {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class ExchangeManager : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each event here holds a multicast delegate that stays null until a handler is attached.
        /// The On...OperationCompleted methods below test their own Completed events for null in
        /// the same way before raising them.
        /// </summary>
        public event SetExchangePublicFolderEmailAddressAsPrimaryCompletedEventHandler SetExchangePublicFolderEmailAddressAsPrimaryCompleted;
        
        public event RemoveExchangePublicFolderEmailAddressCompletedEventHandler RemoveExchangePublicFolderEmailAddressCompleted;
        
        public event GetExchangePublicFolderAcceptedSendersCompletedEventHandler GetExchangePublicFolderAcceptedSendersCompleted;
        
        public event SetExchangePublicFolderAcceptedSendersCompletedEventHandler SetExchangePublicFolderAcceptedSendersCompleted;
        
        public event GetExchangePublicFolderRejectedSendersCompletedEventHandler GetExchangePublicFolderRejectedSendersCompleted;
        
        public event SetExchangePublicFolderRejectedSendersCompletedEventHandler SetExchangePublicFolderRejectedSendersCompleted;
        
        public event MailEnableExchangePublicFolderCompletedEventHandler MailEnableExchangePublicFolderCompleted;
        
        public event MailDisableExchangePublicFolderCompletedEventHandler MailDisableExchangePublicFolderCompleted;
        
        /// <summary>
        /// The attribute sets the SOAPAction header and the XML namespace of the request and
        /// response elements. Literal use with Wrapped style puts every parameter inside one
        /// element named after the operation. Invoke reads this attribute from the method whose
        /// name it is given, so the method name and the string passed to Invoke must stay
        /// identical.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExchangeMailDomains", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetExchangeMailDomains(string HostUserName, string HostPassword, string OwnerName, System.Xml.XmlNode OptionalParam) {
            // Invoke serializes the array by position against this method's parameters, so the
            // array order must match the signature exactly. The call blocks until the reply
            // arrives. A SOAP fault from the server is thrown as a SoapException, and a transport
            // failure as a WebException, so nothing is returned in either case.
            object[] results = this.Invoke("GetExchangeMailDomains", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        OptionalParam});
            // Invoke returns the operation's return value at index 0 of the result array, followed
            // by any out parameters. This operation has none, so only index 0 is read.
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// BeginInvoke starts the same request and returns at once without waiting for the reply.
        /// The callback runs when the reply arrives, usually on a thread other than the caller's.
        /// asyncState comes back unchanged as the AsyncState of the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginGetExchangeMailDomains(string HostUserName, string HostPassword, string OwnerName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetExchangeMailDomains", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Pass only the IAsyncResult returned by BeginGetExchangeMailDomains. EndInvoke blocks
        /// until the call finishes if it is still running. Any exception raised during the call is
        /// thrown from this method, not from the Begin method or the callback.
        /// </summary>
        public Response EndGetExchangeMailDomains(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState. The base protocol tracks pending event-based calls by their
        /// user state, so starting a second call while one with the same state is still
        /// outstanding, including two null states, is rejected with an exception. Use the userState
        /// overload for calls that overlap.
        /// </summary>
        public void GetExchangeMailDomainsAsync(string HostUserName, string HostPassword, string OwnerName, System.Xml.XmlNode OptionalParam) {
            this.GetExchangeMailDomainsAsync(HostUserName, HostPassword, OwnerName, OptionalParam, null);
        }
        
        public void GetExchangeMailDomainsAsync(string HostUserName, string HostPassword, string OwnerName, System.Xml.XmlNode OptionalParam, object userState) {
            // The callback delegate is built on the first asynchronous call and kept in a field,
            // so later calls reuse the same instance instead of allocating a new one each time.
            if ((this.GetExchangeMailDomainsOperationCompleted == null)) {
                this.GetExchangeMailDomainsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExchangeMailDomainsOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context when the call starts. It
            // later posts the completion callback to that context, so in a UI application the
            // handler runs on the thread that started the call. Errors are not thrown here; they
            // are delivered in the completion arguments.
            this.InvokeAsync("GetExchangeMailDomains", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        OptionalParam}, this.GetExchangeMailDomainsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the base class's InvokeCompletedEventArgs through the posted callback. It
        /// converts them into the operation-specific event arguments that subscribers expect.
        /// </summary>
        private void OnGetExchangeMailDomainsOperationCompleted(object arg) {
            // If no handler is attached when the call completes, the result is discarded without
            // any notice, and so is any error or cancellation.
            if ((this.GetExchangeMailDomainsCompleted != null)) {
                // The posted argument is typed as object by SendOrPostCallback, so it is cast back
                // to the concrete type that InvokeAsync supplies.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded unchanged. A subscriber
                // can therefore tell a failed or cancelled call from a successful one and match
                // the event to the userState it passed in.
                this.GetExchangeMailDomainsCompleted(this, new GetExchangeMailDomainsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same four values as GetExchangeMailDomains and wraps them in an element with a
        /// different operation name. The two requests differ on the wire only by that name and the
        /// SOAPAction header.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMailboxDatabases", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetMailboxDatabases(string HostUserName, string HostPassword, string OwnerName, System.Xml.XmlNode OptionalParam) {
            // The four values are sent in signature order: HostUserName, HostPassword, OwnerName,
            // OptionalParam. OptionalParam is an XmlNode, so it is embedded as raw XML rather than
            // serialized as a string.
            object[] results = this.Invoke("GetMailboxDatabases", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        OptionalParam});
            // The reply's return value sits at index 0. A SOAP fault never reaches this cast,
            // because Invoke throws first.
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Starts the request without blocking. Pair it with EndGetMailboxDatabases. Pairing it
        /// with an End method of another operation casts the result to Response without checking
        /// that the operations match.
        /// </summary>
        public System.IAsyncResult BeginGetMailboxDatabases(string HostUserName, string HostPassword, string OwnerName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMailboxDatabases", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the request started by BeginGetMailboxDatabases finishes, then throws any
        /// error that occurred during it.
        /// </summary>
        public Response EndGetMailboxDatabases(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState, so at most one such call without state may be pending at
        /// a time.
        /// </summary>
        public void GetMailboxDatabasesAsync(string HostUserName, string HostPassword, string OwnerName, System.Xml.XmlNode OptionalParam) {
            this.GetMailboxDatabasesAsync(HostUserName, HostPassword, OwnerName, OptionalParam, null);
        }
        
        public void GetMailboxDatabasesAsync(string HostUserName, string HostPassword, string OwnerName, System.Xml.XmlNode OptionalParam, object userState) {
            // The delegate is created lazily and reused, as in the other Async methods. Each
            // operation keeps its own field, so one operation's completions never reach another
            // operation's handler.
            if ((this.GetMailboxDatabasesOperationCompleted == null)) {
                this.GetMailboxDatabasesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMailboxDatabasesOperationCompleted);
            }
            // Completion is reported through OnGetMailboxDatabasesOperationCompleted on the
            // captured synchronization context, not through a return value.
            this.InvokeAsync("GetMailboxDatabases", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        OptionalParam}, this.GetMailboxDatabasesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished asynchronous GetMailboxDatabases call, whether it succeeded,
        /// failed or was cancelled.
        /// </summary>
        private void OnGetMailboxDatabasesOperationCompleted(object arg) {
            if ((this.GetMailboxDatabasesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments carry the raw result array, so the Response is read from
                // index 0 of Results only when Error is null.
                this.GetMailboxDatabasesCompleted(this, new GetMailboxDatabasesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The largest request in this proxy: it has eight parameters, and the wrapped request
        /// element contains one child element per parameter, in declaration order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddExchangeMailDomain", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response AddExchangeMailDomain(string HostUserName, string HostPassword, string OwnerName, string MailDomainName, string MailDomainPassword, string WebsiteName, string MailboxDatabaseName, System.Xml.XmlNode OptionalParam) {
            // The positions are fixed by the signature. For example, index 3 is MailDomainName and
            // index 6 is MailboxDatabaseName. Reordering the array would send each value under the
            // wrong element name, because serialization maps array slots to the method's
            // parameters by position.
            object[] results = this.Invoke("AddExchangeMailDomain", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailDomainName,
                        MailDomainPassword,
                        WebsiteName,
                        MailboxDatabaseName,
                        OptionalParam});
            // Only the Response at index 0 is returned. The server's reply has no out parameters
            // for this operation.
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Takes the same eight values as AddExchangeMailDomain plus the callback and the state
        /// object. Those last two are not sent to the server.
        /// </summary>
        public System.IAsyncResult BeginAddExchangeMailDomain(string HostUserName, string HostPassword, string OwnerName, string MailDomainName, string MailDomainPassword, string WebsiteName, string MailboxDatabaseName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddExchangeMailDomain", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailDomainName,
                        MailDomainPassword,
                        WebsiteName,
                        MailboxDatabaseName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Throws here if the add failed remotely or in transport, so code after this call can rely
        /// on having a Response.
        /// </summary>
        public Response EndAddExchangeMailDomain(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState. Overlapping calls need the userState overload with
        /// distinct state objects.
        /// </summary>
        public void AddExchangeMailDomainAsync(string HostUserName, string HostPassword, string OwnerName, string MailDomainName, string MailDomainPassword, string WebsiteName, string MailboxDatabaseName, System.Xml.XmlNode OptionalParam) {
            this.AddExchangeMailDomainAsync(HostUserName, HostPassword, OwnerName, MailDomainName, MailDomainPassword, WebsiteName, MailboxDatabaseName, OptionalParam, null);
        }
        
        public void AddExchangeMailDomainAsync(string HostUserName, string HostPassword, string OwnerName, string MailDomainName, string MailDomainPassword, string WebsiteName, string MailboxDatabaseName, System.Xml.XmlNode OptionalParam, object userState) {
            // The callback field is created on first use and reused by every later
            // AddExchangeMailDomainAsync call on this proxy instance.
            if ((this.AddExchangeMailDomainOperationCompleted == null)) {
                this.AddExchangeMailDomainOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddExchangeMailDomainOperationCompleted);
            }
            // The argument array must match the synchronous method's order exactly, because
            // InvokeAsync serializes against that method's signature.
            this.InvokeAsync("AddExchangeMailDomain", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailDomainName,
                        MailDomainPassword,
                        WebsiteName,
                        MailboxDatabaseName,
                        OptionalParam}, this.AddExchangeMailDomainOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the generic completion into AddExchangeMailDomainCompletedEventArgs. It does
        /// nothing if no handler is attached.
        /// </summary>
        private void OnAddExchangeMailDomainOperationCompleted(object arg) {
            if ((this.AddExchangeMailDomainCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddExchangeMailDomainCompleted(this, new AddExchangeMailDomainCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends five values. MailDomainName is the fourth, between OwnerName and OptionalParam.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteExchangeMailDomain", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response DeleteExchangeMailDomain(string HostUserName, string HostPassword, string OwnerName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Blocks until the service replies. A fault from the service surfaces as a
            // SoapException rather than as a Response.
            object[] results = this.Invoke("DeleteExchangeMailDomain", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailDomainName,
                        OptionalParam});
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Starts the delete request without blocking. The callback may run on a worker thread, so
        /// it must not touch UI objects directly.
        /// </summary>
        public System.IAsyncResult BeginDeleteExchangeMailDomain(string HostUserName, string HostPassword, string OwnerName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteExchangeMailDomain", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BeginDeleteExchangeMailDomain. It waits for
        /// completion if the call has not finished yet.
        /// </summary>
        public Response EndDeleteExchangeMailDomain(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        public void DeleteExchangeMailDomainAsync(string HostUserName, string HostPassword, string OwnerName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Forwards with a null userState.
            this.DeleteExchangeMailDomainAsync(HostUserName, HostPassword, OwnerName, MailDomainName, OptionalParam, null);
        }
        
        public void DeleteExchangeMailDomainAsync(string HostUserName, string HostPassword, string OwnerName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // Lazily builds the completion delegate once per proxy instance.
            if ((this.DeleteExchangeMailDomainOperationCompleted == null)) {
                this.DeleteExchangeMailDomainOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteExchangeMailDomainOperationCompleted);
            }
            // Completion is posted to the synchronization context captured here.
            this.InvokeAsync("DeleteExchangeMailDomain", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailDomainName,
                        OptionalParam}, this.DeleteExchangeMailDomainOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised with the result, error, cancellation flag and userState of the finished delete
        /// call.
        /// </summary>
        private void OnDeleteExchangeMailDomainOperationCompleted(object arg) {
            if ((this.DeleteExchangeMailDomainCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteExchangeMailDomainCompleted(this, new DeleteExchangeMailDomainCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Uses the same five parameters as DeleteExchangeMailDomain. Only the operation name and
        /// SOAPAction tell the service which action to perform.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExchangeMailboxes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetExchangeMailboxes(string HostUserName, string HostPassword, string OwnerName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Blocks until the reply arrives. The values are sent in signature order.
            object[] results = this.Invoke("GetExchangeMailboxes", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailDomainName,
                        OptionalParam});
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start. Pair it with EndGetExchangeMailboxes.
        /// </summary>
        public System.IAsyncResult BeginGetExchangeMailboxes(string HostUserName, string HostPassword, string OwnerName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetExchangeMailboxes", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Throws any error from the remote call. Otherwise it returns the Response at index 0.
        /// </summary>
        public Response EndGetExchangeMailboxes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetExchangeMailboxesAsync(string HostUserName, string HostPassword, string OwnerName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            this.GetExchangeMailboxesAsync(HostUserName, HostPassword, OwnerName, MailDomainName, OptionalParam, null);
        }
        
        public void GetExchangeMailboxesAsync(string HostUserName, string HostPassword, string OwnerName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // The delegate is created once and cached in a field.
            if ((this.GetExchangeMailboxesOperationCompleted == null)) {
                this.GetExchangeMailboxesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExchangeMailboxesOperationCompleted);
            }
            // The result arrives through OnGetExchangeMailboxesOperationCompleted.
            this.InvokeAsync("GetExchangeMailboxes", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailDomainName,
                        OptionalParam}, this.GetExchangeMailboxesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Discards the completion if no handler is attached when it runs.
        /// </summary>
        private void OnGetExchangeMailboxesOperationCompleted(object arg) {
            if ((this.GetExchangeMailboxesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExchangeMailboxesCompleted(this, new GetExchangeMailboxesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends seven values. MailboxName comes before MailDomainName here, while the property
        /// operations below use the same order. Swapping the two arguments at a call site still
        /// compiles, because both are strings, but it would send each value under the other's
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddExchangeMailbox", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response AddExchangeMailbox(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailboxPassword, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Order in the array: HostUserName, HostPassword, OwnerName, MailboxName,
            // MailboxPassword, MailDomainName, OptionalParam.
            object[] results = this.Invoke("AddExchangeMailbox", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailboxPassword,
                        MailDomainName,
                        OptionalParam});
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of the add-mailbox request.
        /// </summary>
        public System.IAsyncResult BeginAddExchangeMailbox(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailboxPassword, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddExchangeMailbox", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailboxPassword,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call finishes and throws any error it raised.
        /// </summary>
        public Response EndAddExchangeMailbox(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        public void AddExchangeMailboxAsync(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailboxPassword, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Forwards with a null userState.
            this.AddExchangeMailboxAsync(HostUserName, HostPassword, OwnerName, MailboxName, MailboxPassword, MailDomainName, OptionalParam, null);
        }
        
        public void AddExchangeMailboxAsync(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailboxPassword, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // The callback delegate is built once and reused.
            if ((this.AddExchangeMailboxOperationCompleted == null)) {
                this.AddExchangeMailboxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddExchangeMailboxOperationCompleted);
            }
            // The completion is posted to the synchronization context captured at this call.
            this.InvokeAsync("AddExchangeMailbox", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailboxPassword,
                        MailDomainName,
                        OptionalParam}, this.AddExchangeMailboxOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AddExchangeMailboxCompleted with the forwarded completion data, if a handler is
        /// attached.
        /// </summary>
        private void OnAddExchangeMailboxOperationCompleted(object arg) {
            if ((this.AddExchangeMailboxCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddExchangeMailboxCompleted(this, new AddExchangeMailboxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has exactly the same parameters as SetExchangeMailboxGeneralProperties. The two differ
        /// only in the operation name string and SOAPAction, so those strings must stay correct for
        /// the intended action to reach the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExchangeMailboxGeneralProperties", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetExchangeMailboxGeneralProperties(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Six values are sent, with MailboxName fourth and MailDomainName fifth.
            object[] results = this.Invoke("GetExchangeMailboxGeneralProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailDomainName,
                        OptionalParam});
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start. Pair it with EndGetExchangeMailboxGeneralProperties.
        /// </summary>
        public System.IAsyncResult BeginGetExchangeMailboxGeneralProperties(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetExchangeMailboxGeneralProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Throws any remote or transport error. Otherwise it returns the Response at index 0.
        /// </summary>
        public Response EndGetExchangeMailboxGeneralProperties(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        public void GetExchangeMailboxGeneralPropertiesAsync(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Forwards with a null userState.
            this.GetExchangeMailboxGeneralPropertiesAsync(HostUserName, HostPassword, OwnerName, MailboxName, MailDomainName, OptionalParam, null);
        }
        
        public void GetExchangeMailboxGeneralPropertiesAsync(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // The delegate is created lazily and cached in a field.
            if ((this.GetExchangeMailboxGeneralPropertiesOperationCompleted == null)) {
                this.GetExchangeMailboxGeneralPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExchangeMailboxGeneralPropertiesOperationCompleted);
            }
            // Completion is reported through the matching On...OperationCompleted method.
            this.InvokeAsync("GetExchangeMailboxGeneralProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailDomainName,
                        OptionalParam}, this.GetExchangeMailboxGeneralPropertiesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Does nothing if no handler is attached to GetExchangeMailboxGeneralPropertiesCompleted.
        /// </summary>
        private void OnGetExchangeMailboxGeneralPropertiesOperationCompleted(object arg) {
            if ((this.GetExchangeMailboxGeneralPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExchangeMailboxGeneralPropertiesCompleted(this, new GetExchangeMailboxGeneralPropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes no parameter other than OptionalParam that could carry new property values.
        /// Whatever is to be changed must travel in the XmlNode, because the other five values only
        /// identify the caller and the mailbox.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetExchangeMailboxGeneralProperties", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SetExchangeMailboxGeneralProperties(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // The array is serialized by position against this method's six parameters.
            object[] results = this.Invoke("SetExchangeMailboxGeneralProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailDomainName,
                        OptionalParam});
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of the set request.
        /// </summary>
        public System.IAsyncResult BeginSetExchangeMailboxGeneralProperties(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetExchangeMailboxGeneralProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the set request finishes and throws any error it raised.
        /// </summary>
        public Response EndSetExchangeMailboxGeneralProperties(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        public void SetExchangeMailboxGeneralPropertiesAsync(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Forwards with a null userState.
            this.SetExchangeMailboxGeneralPropertiesAsync(HostUserName, HostPassword, OwnerName, MailboxName, MailDomainName, OptionalParam, null);
        }
        
        public void SetExchangeMailboxGeneralPropertiesAsync(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // The completion delegate is built once and reused.
            if ((this.SetExchangeMailboxGeneralPropertiesOperationCompleted == null)) {
                this.SetExchangeMailboxGeneralPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetExchangeMailboxGeneralPropertiesOperationCompleted);
            }
            // The result is delivered later through the posted completion callback.
            this.InvokeAsync("SetExchangeMailboxGeneralProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailDomainName,
                        OptionalParam}, this.SetExchangeMailboxGeneralPropertiesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion data unchanged to SetExchangeMailboxGeneralPropertiesCompleted
        /// subscribers.
        /// </summary>
        private void OnSetExchangeMailboxGeneralPropertiesOperationCompleted(object arg) {
            if ((this.SetExchangeMailboxGeneralPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetExchangeMailboxGeneralPropertiesCompleted(this, new SetExchangeMailboxGeneralPropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has the same six parameters as the general-properties operations, under a different
        /// operation name and SOAPAction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExchangeMailboxAdvanceProperties", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetExchangeMailboxAdvanceProperties(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Blocks until the reply arrives. A fault is thrown as an exception.
            object[] results = this.Invoke("GetExchangeMailboxAdvanceProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailDomainName,
                        OptionalParam});
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start. Pair it with EndGetExchangeMailboxAdvanceProperties.
        /// </summary>
        public System.IAsyncResult BeginGetExchangeMailboxAdvanceProperties(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetExchangeMailboxAdvanceProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if needed, throws any error from the call, and otherwise returns index 0 as a
        /// Response.
        /// </summary>
        public Response EndGetExchangeMailboxAdvanceProperties(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the userState overload with a null state. That overload is not defined in
        /// this part of the class.
        /// </summary>
        public void GetExchangeMailboxAdvancePropertiesAsync(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // A null userState means a second call of this kind, started while one is still
            // pending, is rejected by the base class.
            this.GetExchangeMailboxAdvancePropertiesAsync(HostUserName, HostPassword, OwnerName, MailboxName, MailDomainName, OptionalParam, null);
        }
    }
}

#pragma warning restore 1591
