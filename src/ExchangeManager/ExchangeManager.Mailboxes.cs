/*
 * Sends mailbox-management requests to a remote SOAP service: reading and setting advanced
 * properties, enabling, disabling and deleting a mailbox, listing, adding, promoting and removing
 * its e-mail addresses, and setting forwarding. Each operation can be called three ways: a
 * blocking call through Invoke, a Begin/End pair through BeginInvoke and EndInvoke, and an
 * event-based call through InvokeAsync. Every style sends the same ordered argument array and
 * reads one Response from index 0 of the results. The event-based path keeps per-operation state
 * in a lazily created SendOrPostCallback field, and reports through a matching Completed event
 * raised by an OnXxxOperationCompleted method.
 */
namespace ElroLix.ExchangeManager {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    public partial class ExchangeManager : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Returns at once. The outcome reaches GetExchangeMailboxAdvancePropertiesCompleted later.
        /// The base class captures the current synchronization context when the call starts, so the
        /// completion runs on that context (for example a UI thread) rather than on a network
        /// thread. userState comes back unchanged in the completed args, and CancelAsync uses it to
        /// pick out this call, so the base class expects it to differ from every other call still
        /// pending on this client.
        /// </summary>
        public void GetExchangeMailboxAdvancePropertiesAsync(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // The delegate is created on the first call on this client instance and reused
            // afterwards, so all calls of this operation share one callback.
            if ((this.GetExchangeMailboxAdvancePropertiesOperationCompleted == null)) {
                this.GetExchangeMailboxAdvancePropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExchangeMailboxAdvancePropertiesOperationCompleted);
            }
            // The six values become child elements of the wrapped request in exactly this order,
            // so the array must follow the parameter order the operation is declared with. A value
            // moved to another position is sent under the wrong element.
            this.InvokeAsync("GetExchangeMailboxAdvanceProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailDomainName,
                        OptionalParam}, this.GetExchangeMailboxAdvancePropertiesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context once the request has finished. arg is the completion record
        /// the base class built for this one call.
        /// </summary>
        private void OnGetExchangeMailboxAdvancePropertiesOperationCompleted(object arg) {
            // When no handler is attached the outcome is dropped here, including any Error, and nothing is
            // thrown.
            if ((this.GetExchangeMailboxAdvancePropertiesCompleted != null)) {
                // The cast holds because InvokeAsync hands its callback an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed through unchanged. A failed
                // or cancelled call still raises the event, so a handler must check Error and
                // Cancelled before it uses the result.
                this.GetExchangeMailboxAdvancePropertiesCompleted(this, new GetExchangeMailboxAdvancePropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Document/literal binding with wrapped parameters: each argument becomes a child of a
        /// request element named after the operation, in the namespace given here, and the first
        /// string is sent as the SOAP action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetExchangeMailboxAdvanceProperties", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SetExchangeMailboxAdvanceProperties(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Blocks the calling thread until the reply arrives or the client's Timeout runs out.
            // The string must equal this C# method's name, because Invoke finds the attribute
            // above by that name. A SOAP fault surfaces here as SoapException and a transport
            // failure as WebException.
            object[] results = this.Invoke("SetExchangeMailboxAdvanceProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailDomainName,
                        OptionalParam});
            // Index 0 of results holds the return value, and any out or ref values would follow
            // it. This operation has none. If the deserialized value is null, the cast yields null
            // rather than throwing.
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Sends the same request without blocking. The returned IAsyncResult is the only handle
        /// for collecting the outcome. callback, if given, runs on a background thread once the
        /// reply is in, not on a captured context, and asyncState is exposed as
        /// IAsyncResult.AsyncState.
        /// </summary>
        public System.IAsyncResult BeginSetExchangeMailboxAdvanceProperties(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetExchangeMailboxAdvanceProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Needs the IAsyncResult from BeginSetExchangeMailboxAdvanceProperties on this same
        /// client. If the call is still running it waits. A fault or transport error raised during
        /// the call is thrown from here.
        /// </summary>
        public Response EndSetExchangeMailboxAdvanceProperties(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Unpacks the reply the same way as the blocking path: the Response sits at index 0.
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState. Several pending calls made this way all report the same null
        /// UserState, so the completed handler can't tell them apart by it.
        /// </summary>
        public void SetExchangeMailboxAdvancePropertiesAsync(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            this.SetExchangeMailboxAdvancePropertiesAsync(HostUserName, HostPassword, OwnerName, MailboxName, MailDomainName, OptionalParam, null);
        }
        
        /// <summary>
        /// The outcome arrives through SetExchangeMailboxAdvancePropertiesCompleted, not through a
        /// return value or an exception from this method.
        /// </summary>
        public void SetExchangeMailboxAdvancePropertiesAsync(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            if ((this.SetExchangeMailboxAdvancePropertiesOperationCompleted == null)) {
                this.SetExchangeMailboxAdvancePropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetExchangeMailboxAdvancePropertiesOperationCompleted);
            }
            // OptionalParam is an XmlNode, so its markup is written into the request as XML and
            // not escaped as text.
            this.InvokeAsync("SetExchangeMailboxAdvanceProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailDomainName,
                        OptionalParam}, this.SetExchangeMailboxAdvancePropertiesOperationCompleted, userState);
        }
        
        /// <summary>
        /// When no handler is attached the result, including any Error, is discarded.
        /// </summary>
        private void OnSetExchangeMailboxAdvancePropertiesOperationCompleted(object arg) {
            if ((this.SetExchangeMailboxAdvancePropertiesCompleted != null)) {
                // The UserState carried through is the object given to
                // SetExchangeMailboxAdvancePropertiesAsync. A handler can use it to match this
                // completion to the call that started it.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetExchangeMailboxAdvancePropertiesCompleted(this, new SetExchangeMailboxAdvancePropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding as the neighbouring operations. Only the action and the operation name
        /// differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EnableExchangeMailbox", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response EnableExchangeMailbox(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // HostUserName and HostPassword are sent as ordinary body elements with this request,
            // as with every other operation in this class.
            object[] results = this.Invoke("EnableExchangeMailbox", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailDomainName,
                        OptionalParam});
            // A return here only means the service replied without a SOAP fault. Whatever the
            // reply says about the outcome is inside the Response.
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Each Begin call needs one matching EndEnableExchangeMailbox call to collect its result
        /// or error. The request is already under way when this returns.
        /// </summary>
        public System.IAsyncResult BeginEnableExchangeMailbox(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EnableExchangeMailbox", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// After the call completes, throws what the blocking EnableExchangeMailbox would have
        /// thrown, so errors must be handled around this call, not around Begin.
        /// </summary>
        public Response EndEnableExchangeMailbox(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Shorthand for the userState overload with null.
        /// </summary>
        public void EnableExchangeMailboxAsync(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            this.EnableExchangeMailboxAsync(HostUserName, HostPassword, OwnerName, MailboxName, MailDomainName, OptionalParam, null);
        }
        
        /// <summary>
        /// Runs the lazy callback setup and then InvokeAsync. Calls made before any handler is
        /// attached to EnableExchangeMailboxCompleted still go out, but their outcome is lost.
        /// </summary>
        public void EnableExchangeMailboxAsync(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            if ((this.EnableExchangeMailboxOperationCompleted == null)) {
                this.EnableExchangeMailboxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnableExchangeMailboxOperationCompleted);
            }
            // Does not throw for a fault or network error. Either one arrives later as the Error
            // of the completed args.
            this.InvokeAsync("EnableExchangeMailbox", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailDomainName,
                        OptionalParam}, this.EnableExchangeMailboxOperationCompleted, userState);
        }
        
        /// <summary>
        /// The captured context posts this call, so it runs after EnableExchangeMailboxAsync has
        /// already returned to its caller.
        /// </summary>
        private void OnEnableExchangeMailboxOperationCompleted(object arg) {
            // When no handler is attached the result, including any Error, is discarded.
            if ((this.EnableExchangeMailboxCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled is true when CancelAsync was called with this call's userState before
                // the call finished. In that case Results should not be relied on.
                this.EnableExchangeMailboxCompleted(this, new EnableExchangeMailboxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Document/literal wrapped, like the rest of the operations here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DisableExchangeMailbox", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response DisableExchangeMailbox(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Blocks until the service answers. The client's Timeout property bounds the wait, and
            // a WebException is thrown once it passes.
            object[] results = this.Invoke("DisableExchangeMailbox", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailDomainName,
                        OptionalParam});
            // The Response at index 0 is the whole reply. There are no out parameters.
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// The request starts here. If the IAsyncResult is dropped without a call to
        /// EndDisableExchangeMailbox, the request still runs, but its result and any error are
        /// never seen.
        /// </summary>
        public System.IAsyncResult BeginDisableExchangeMailbox(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DisableExchangeMailbox", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Throws any SOAP fault or transport error from the call. Calling it a second time with
        /// the same IAsyncResult is not supported by the base class.
        /// </summary>
        public Response EndDisableExchangeMailbox(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Delegates to the userState overload with null, so the completion cannot be matched by
        /// state.
        /// </summary>
        public void DisableExchangeMailboxAsync(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            this.DisableExchangeMailboxAsync(HostUserName, HostPassword, OwnerName, MailboxName, MailDomainName, OptionalParam, null);
        }
        
        /// <summary>
        /// The first call on this client creates DisableExchangeMailboxOperationCompleted. Later
        /// calls reuse it, so the field holds one delegate for the client's lifetime.
        /// </summary>
        public void DisableExchangeMailboxAsync(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            if ((this.DisableExchangeMailboxOperationCompleted == null)) {
                this.DisableExchangeMailboxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDisableExchangeMailboxOperationCompleted);
            }
            // Same ordered argument array as the blocking and Begin forms. Keep all three in step
            // when parameters change.
            this.InvokeAsync("DisableExchangeMailbox", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailDomainName,
                        OptionalParam}, this.DisableExchangeMailboxOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called for every outcome of DisableExchangeMailboxAsync: success, fault or cancellation.
        /// </summary>
        private void OnDisableExchangeMailboxOperationCompleted(object arg) {
            // When no handler is attached the result, including any Error, is discarded.
            if ((this.DisableExchangeMailboxCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args wrap the raw results array. Its first element is the Response, as
                // in the other call styles.
                this.DisableExchangeMailboxCompleted(this, new DisableExchangeMailboxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same action and namespace scheme as the other mailbox operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteExchangeMailbox", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response DeleteExchangeMailbox(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // The arguments are the same as Enable and Disable, and only the name string differs.
            // If that string is not changed when this block is copied for a new operation, the old
            // operation is sent for the same mailbox.
            object[] results = this.Invoke("DeleteExchangeMailbox", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailDomainName,
                        OptionalParam});
            // The cast assumes the deserializer produced a Response for the return element, as the
            // method's return type tells the base class to do.
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form of DeleteExchangeMailbox. Pair it with EndDeleteExchangeMailbox.
        /// </summary>
        public System.IAsyncResult BeginDeleteExchangeMailbox(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteExchangeMailbox", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the pending delete if it has not finished yet.
        /// </summary>
        public Response EndDeleteExchangeMailbox(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Null userState. CancelAsync cannot target this call by a distinct state object.
        /// </summary>
        public void DeleteExchangeMailboxAsync(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            this.DeleteExchangeMailboxAsync(HostUserName, HostPassword, OwnerName, MailboxName, MailDomainName, OptionalParam, null);
        }
        
        /// <summary>
        /// Shares the lazily created DeleteExchangeMailboxOperationCompleted callback with every
        /// earlier call on this client.
        /// </summary>
        public void DeleteExchangeMailboxAsync(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            if ((this.DeleteExchangeMailboxOperationCompleted == null)) {
                this.DeleteExchangeMailboxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteExchangeMailboxOperationCompleted);
            }
            // Hands the completion callback and userState to the base class, which raises the
            // event later through the captured context.
            this.InvokeAsync("DeleteExchangeMailbox", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailDomainName,
                        OptionalParam}, this.DeleteExchangeMailboxOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a handler on DeleteExchangeMailboxCompleted, the caller gets no sign of whether
        /// the delete went through.
        /// </summary>
        private void OnDeleteExchangeMailboxOperationCompleted(object arg) {
            // When no handler is attached the result, including any Error, is discarded.
            if ((this.DeleteExchangeMailboxCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the typed args from the raw completion and raises the event with this
                // client as sender.
                this.DeleteExchangeMailboxCompleted(this, new DeleteExchangeMailboxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same document/literal wrapped binding, under this operation's own action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExchangeMailboxEmailAddresses", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetExchangeMailboxEmailAddresses(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Takes the same mailbox identification as the property and state calls. The addresses
            // come back inside the single Response at index 0, not through out parameters.
            object[] results = this.Invoke("GetExchangeMailboxEmailAddresses", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailDomainName,
                        OptionalParam});
            // Returns the deserialized Response, or null when results[0] is null.
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the address lookup. The asyncState given here is returned through
        /// IAsyncResult.AsyncState.
        /// </summary>
        public System.IAsyncResult BeginGetExchangeMailboxEmailAddresses(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetExchangeMailboxEmailAddresses", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the lookup's Response, or throws its fault or transport error.
        /// </summary>
        public Response EndGetExchangeMailboxEmailAddresses(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the userState overload with null.
        /// </summary>
        public void GetExchangeMailboxEmailAddressesAsync(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            this.GetExchangeMailboxEmailAddressesAsync(HostUserName, HostPassword, OwnerName, MailboxName, MailDomainName, OptionalParam, null);
        }
        
        /// <summary>
        /// Same lazy-delegate-then-InvokeAsync sequence as the other event-based entry points.
        /// </summary>
        public void GetExchangeMailboxEmailAddressesAsync(string HostUserName, string HostPassword, string OwnerName, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            if ((this.GetExchangeMailboxEmailAddressesOperationCompleted == null)) {
                this.GetExchangeMailboxEmailAddressesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExchangeMailboxEmailAddressesOperationCompleted);
            }
            // Argument order must match the operation's declared parameters, or values land under
            // the wrong request elements.
            this.InvokeAsync("GetExchangeMailboxEmailAddresses", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailboxName,
                        MailDomainName,
                        OptionalParam}, this.GetExchangeMailboxEmailAddressesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the raw completion for one GetExchangeMailboxEmailAddressesAsync call.
        /// </summary>
        private void OnGetExchangeMailboxEmailAddressesOperationCompleted(object arg) {
            // When no handler is attached the result, including any Error, is discarded.
            if ((this.GetExchangeMailboxEmailAddressesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler reads the address data from the typed args, and only after checking
                // Error and Cancelled.
                this.GetExchangeMailboxEmailAddressesCompleted(this, new GetExchangeMailboxEmailAddressesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Seven arguments. EmailAddress comes fourth, between OwnerName and MailboxName.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddExchangeMailboxEmailAddress", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response AddExchangeMailboxEmailAddress(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // The array must keep EmailAddress in fourth place. Two string arguments swapped here
            // would still compile and be sent, but under each other's element names.
            object[] results = this.Invoke("AddExchangeMailboxEmailAddress", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        EmailAddress,
                        MailboxName,
                        MailDomainName,
                        OptionalParam});
            // The reply's Response is the only way to learn how the service handled the address.
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Same seven arguments as the blocking call, followed by callback and asyncState.
        /// </summary>
        public System.IAsyncResult BeginAddExchangeMailboxEmailAddress(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddExchangeMailboxEmailAddress", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        EmailAddress,
                        MailboxName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Throws any error the add raised, once the reply has been received.
        /// </summary>
        public Response EndAddExchangeMailboxEmailAddress(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Null userState shorthand for the overload below.
        /// </summary>
        public void AddExchangeMailboxEmailAddressAsync(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            this.AddExchangeMailboxEmailAddressAsync(HostUserName, HostPassword, OwnerName, EmailAddress, MailboxName, MailDomainName, OptionalParam, null);
        }
        
        /// <summary>
        /// Outcome goes to AddExchangeMailboxEmailAddressCompleted.
        /// </summary>
        public void AddExchangeMailboxEmailAddressAsync(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            if ((this.AddExchangeMailboxEmailAddressOperationCompleted == null)) {
                this.AddExchangeMailboxEmailAddressOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddExchangeMailboxEmailAddressOperationCompleted);
            }
            // The request goes out on a background operation. This method returns before the
            // service has seen it.
            this.InvokeAsync("AddExchangeMailboxEmailAddress", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        EmailAddress,
                        MailboxName,
                        MailDomainName,
                        OptionalParam}, this.AddExchangeMailboxEmailAddressOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised through the captured context when the add finishes, fails or is cancelled.
        /// </summary>
        private void OnAddExchangeMailboxEmailAddressOperationCompleted(object arg) {
            // When no handler is attached the result, including any Error, is discarded.
            if ((this.AddExchangeMailboxEmailAddressCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error is set for faults and network failures. Results is only meaningful when
                // Error is null and Cancelled is false.
                this.AddExchangeMailboxEmailAddressCompleted(this, new AddExchangeMailboxEmailAddressCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding and action for making an existing address the primary one.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetExchangeMailboxEmailAddressAsPrimary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SetExchangeMailboxEmailAddressAsPrimary(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Same seven-argument layout as adding and removing an address. Only the operation
            // name tells the service which action to take.
            object[] results = this.Invoke("SetExchangeMailboxEmailAddressAsPrimary", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        EmailAddress,
                        MailboxName,
                        MailDomainName,
                        OptionalParam});
            // No out values. The Response at index 0 is the entire result.
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Begin form. EndSetExchangeMailboxEmailAddressAsPrimary must be called with the handle
        /// returned here.
        /// </summary>
        public System.IAsyncResult BeginSetExchangeMailboxEmailAddressAsPrimary(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetExchangeMailboxEmailAddressAsPrimary", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        EmailAddress,
                        MailboxName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if needed, then returns the Response or rethrows the call's error.
        /// </summary>
        public Response EndSetExchangeMailboxEmailAddressAsPrimary(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState.
        /// </summary>
        public void SetExchangeMailboxEmailAddressAsPrimaryAsync(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            this.SetExchangeMailboxEmailAddressAsPrimaryAsync(HostUserName, HostPassword, OwnerName, EmailAddress, MailboxName, MailDomainName, OptionalParam, null);
        }
        
        /// <summary>
        /// Creates SetExchangeMailboxEmailAddressAsPrimaryOperationCompleted once per client, then
        /// starts the call.
        /// </summary>
        public void SetExchangeMailboxEmailAddressAsPrimaryAsync(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            if ((this.SetExchangeMailboxEmailAddressAsPrimaryOperationCompleted == null)) {
                this.SetExchangeMailboxEmailAddressAsPrimaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetExchangeMailboxEmailAddressAsPrimaryOperationCompleted);
            }
            // EmailAddress stays in fourth position, as in the blocking form.
            this.InvokeAsync("SetExchangeMailboxEmailAddressAsPrimary", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        EmailAddress,
                        MailboxName,
                        MailDomainName,
                        OptionalParam}, this.SetExchangeMailboxEmailAddressAsPrimaryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the outcome of SetExchangeMailboxEmailAddressAsPrimaryAsync through its
        /// Completed event.
        /// </summary>
        private void OnSetExchangeMailboxEmailAddressAsPrimaryOperationCompleted(object arg) {
            // When no handler is attached the result, including any Error, is discarded.
            if ((this.SetExchangeMailboxEmailAddressAsPrimaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UserState is the object passed to the Async call, or null from the shorthand
                // overload.
                this.SetExchangeMailboxEmailAddressAsPrimaryCompleted(this, new SetExchangeMailboxEmailAddressAsPrimaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for removing an address from a mailbox.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RemoveExchangeMailboxEmailAddress", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response RemoveExchangeMailboxEmailAddress(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // The argument layout matches adding an address, so a wrong name string here would
            // send the opposite action.
            object[] results = this.Invoke("RemoveExchangeMailboxEmailAddress", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        EmailAddress,
                        MailboxName,
                        MailDomainName,
                        OptionalParam});
            // The cast expects a Response at index 0. A null element gives a null result.
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Starts the removal without blocking. The callback, if given, runs on a background thread
        /// when the reply arrives.
        /// </summary>
        public System.IAsyncResult BeginRemoveExchangeMailboxEmailAddress(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveExchangeMailboxEmailAddress", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        EmailAddress,
                        MailboxName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// The removal's fault or transport error, if any, is thrown here.
        /// </summary>
        public Response EndRemoveExchangeMailboxEmailAddress(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Null userState shorthand.
        /// </summary>
        public void RemoveExchangeMailboxEmailAddressAsync(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            this.RemoveExchangeMailboxEmailAddressAsync(HostUserName, HostPassword, OwnerName, EmailAddress, MailboxName, MailDomainName, OptionalParam, null);
        }
        
        /// <summary>
        /// Uses the shared RemoveExchangeMailboxEmailAddressOperationCompleted delegate, creating
        /// it on first use.
        /// </summary>
        public void RemoveExchangeMailboxEmailAddressAsync(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            if ((this.RemoveExchangeMailboxEmailAddressOperationCompleted == null)) {
                this.RemoveExchangeMailboxEmailAddressOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveExchangeMailboxEmailAddressOperationCompleted);
            }
            // Errors are not thrown from here. They arrive as Error in the completed args.
            this.InvokeAsync("RemoveExchangeMailboxEmailAddress", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        EmailAddress,
                        MailboxName,
                        MailDomainName,
                        OptionalParam}, this.RemoveExchangeMailboxEmailAddressOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context after RemoveExchangeMailboxEmailAddressAsync has returned.
        /// </summary>
        private void OnRemoveExchangeMailboxEmailAddressOperationCompleted(object arg) {
            // When no handler is attached the result, including any Error, is discarded.
            if ((this.RemoveExchangeMailboxEmailAddressCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw completion in the operation's typed args and raises the event with
                // this client as sender.
                this.RemoveExchangeMailboxEmailAddressCompleted(this, new RemoveExchangeMailboxEmailAddressCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Eight arguments. ForwardType and ForwardTo sit after OwnerName and before MailboxName.
        /// Both are plain strings, so any check of their values is left to the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetExchangeMailboxForwarding", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SetExchangeMailboxForwarding(string HostUserName, string HostPassword, string OwnerName, string ForwardType, string ForwardTo, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // The order here decides which element each string is sent under. Swapping ForwardType
            // and ForwardTo would still compile.
            object[] results = this.Invoke("SetExchangeMailboxForwarding", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        ForwardType,
                        ForwardTo,
                        MailboxName,
                        MailDomainName,
                        OptionalParam});
            // The Response at index 0 is the whole result of the forwarding change.
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Begin form with the same eight ordered arguments, then callback and asyncState.
        /// </summary>
        public System.IAsyncResult BeginSetExchangeMailboxForwarding(string HostUserName, string HostPassword, string OwnerName, string ForwardType, string ForwardTo, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetExchangeMailboxForwarding", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        ForwardType,
                        ForwardTo,
                        MailboxName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the forwarding call's Response, or throws its error, once the reply is in.
        /// </summary>
        public Response EndSetExchangeMailboxForwarding(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Forwards all eight arguments, plus a null userState, to the overload that takes a
        /// userState.
        /// </summary>
        public void SetExchangeMailboxForwardingAsync(string HostUserName, string HostPassword, string OwnerName, string ForwardType, string ForwardTo, string MailboxName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            this.SetExchangeMailboxForwardingAsync(HostUserName, HostPassword, OwnerName, ForwardType, ForwardTo, MailboxName, MailDomainName, OptionalParam, null);
        }
    }
}
