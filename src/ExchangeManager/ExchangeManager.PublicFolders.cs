/*
 * Client-side SOAP proxy calls for a web service that manages Exchange public folders and their
 * email addresses, plus the async tail of the mail-list rejected-senders operation. Each remote
 * operation is offered in three ways: a blocking call through Invoke, a Begin/End pair built on
 * IAsyncResult, and event-based Async overloads. The Async overloads route completion through a
 * per-operation SendOrPostCallback field, which is created on first use, to a private handler that
 * raises the matching Completed event. Every call sends the host credentials, owner name, mail
 * domain and an optional XmlNode as a positional object array, and unwraps the reply as the first
 * result cast to Response.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Xml;

namespace ElroLix.ExchangeManager {
    public partial class ExchangeManager : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the rejected-senders update without blocking. The userState object comes back
        /// unchanged in the completed event args, so callers can tell overlapping calls apart, and
        /// it is the key a caller passes to CancelAsync to cancel this call.
        /// </summary>
        public void SetExchangeMailListRejectedSendersAsync(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // The completion delegate is built only on the first async call and then reused, so
            // repeated calls do not allocate a new delegate each time.
            if ((this.SetExchangeMailListRejectedSendersOperationCompleted == null)) {
                // InvokeAsync posts this delegate to the synchronization context captured when the
                // call starts, so the handler below runs there (for example on a UI thread) rather
                // than on a network thread.
                this.SetExchangeMailListRejectedSendersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetExchangeMailListRejectedSendersOperationCompleted);
            }
            // The operation name must match a method on this class that carries a
            // SoapDocumentMethod attribute, because the base class looks up the SOAP metadata by
            // this string. The array order must match that method's parameter order, since values
            // are serialized by position.
            this.InvokeAsync("SetExchangeMailListRejectedSenders", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        ListName,
                        MailDomainName,
                        OptionalParam}, this.SetExchangeMailListRejectedSendersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the base class's completion object once the reply, a fault or a cancellation
        /// has been processed, and turns it into the operation-specific event.
        /// </summary>
        private void OnSetExchangeMailListRejectedSendersOperationCompleted(object arg) {
            // If no handler is subscribed, the result is discarded, and so is any error, with
            // nothing thrown to the caller.
            if ((this.SetExchangeMailListRejectedSendersCompleted != null)) {
                // The base class always passes InvokeCompletedEventArgs through the object-typed
                // SendOrPostCallback parameter, so this cast recovers the results array, error,
                // cancelled flag and user state.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // All four pieces are handed on unchanged, so a subscriber must check Error and
                // Cancelled before reading the result.
                this.SetExchangeMailListRejectedSendersCompleted(this, new SetExchangeMailListRejectedSendersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The SOAPAction header is this URI, and Wrapped style puts each parameter as a child
        /// element named after it inside a request element named after the method. Literal use
        /// means the body follows the schema with no SOAP encoding, so the OptionalParam node is
        /// embedded as plain XML.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExchangePublicFolders", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetExchangePublicFolders(string HostUserName, string HostPassword, string OwnerName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Blocks the calling thread until the reply arrives. A SOAP fault from the service
            // surfaces as a SoapException, and transport failures surface as a WebException,
            // instead of as a Response.
            object[] results = this.Invoke("GetExchangePublicFolders", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailDomainName,
                        OptionalParam});
            // With Wrapped style the return value is the first deserialized element of the
            // response, so index 0 holds the Response. A reply of another type would fail here
            // with an InvalidCastException.
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Begins the folder listing and returns at once. The callback runs when the call finishes,
        /// on a thread chosen by the runtime rather than the caller's context, and asyncState is
        /// exposed as the result's AsyncState.
        /// </summary>
        public System.IAsyncResult BeginGetExchangePublicFolders(string HostUserName, string HostPassword, string OwnerName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            // Uses the same operation name and argument order as the synchronous call, so both
            // reach the same service operation with identical XML.
            return this.BeginInvoke("GetExchangePublicFolders", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BeginGetExchangePublicFolders. If the call is still
        /// running this blocks until it ends, and any fault or transport error is thrown here, not
        /// in Begin.
        /// </summary>
        public Response EndGetExchangePublicFolders(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Unwraps the reply the same way as the synchronous method, taking element 0 as the
            // Response.
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. Callers that need to cancel or match
        /// concurrent calls should use the overload that takes a state object.
        /// </summary>
        public void GetExchangePublicFoldersAsync(string HostUserName, string HostPassword, string OwnerName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            this.GetExchangePublicFoldersAsync(HostUserName, HostPassword, OwnerName, MailDomainName, OptionalParam, null);
        }
        
        /// <summary>
        /// Event-based folder listing. The Response arrives through the
        /// GetExchangePublicFoldersCompleted event instead of as a return value.
        /// </summary>
        public void GetExchangePublicFoldersAsync(string HostUserName, string HostPassword, string OwnerName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // Lazily creates the completion delegate for this operation alone. Each operation
            // keeps its own field, so handlers for different operations never share one.
            if ((this.GetExchangePublicFoldersOperationCompleted == null)) {
                this.GetExchangePublicFoldersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExchangePublicFoldersOperationCompleted);
            }
            // The listing needs no folder name, so the array has five entries: credentials, owner,
            // mail domain and optional XML.
            this.InvokeAsync("GetExchangePublicFolders", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        MailDomainName,
                        OptionalParam}, this.GetExchangePublicFoldersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context after the listing completes and raises the completion event
        /// for it.
        /// </summary>
        private void OnGetExchangePublicFoldersOperationCompleted(object arg) {
            // The null check means a listing started with no subscriber still travels to the
            // service, but its result is never seen.
            if ((this.GetExchangePublicFoldersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results array is passed whole, and index 0 holds the Response once the call
                // has succeeded.
                this.GetExchangePublicFoldersCompleted(this, new GetExchangePublicFoldersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same wrapped literal binding as the other operations, with its own SOAPAction URI. The
        /// service tells operations apart by this action and element name, not by their parameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddExchangePublicFolder", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response AddExchangePublicFolder(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // PublicFolderName sits fourth, between OwnerName and MailDomainName. Because all of
            // these are strings, swapping two of them at a call site still compiles but sends
            // values under the wrong element names.
            object[] results = this.Invoke("AddExchangePublicFolder", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        PublicFolderName,
                        MailDomainName,
                        OptionalParam});
            // Returns the service's Response for the create. Whether the folder now exists must be
            // read from that object, since a failure the service reports without a SOAP fault does
            // not throw here.
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Starts folder creation without blocking. The six service arguments are followed by the
        /// standard callback and state pair.
        /// </summary>
        public System.IAsyncResult BeginAddExchangePublicFolder(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            // The argument order must stay identical to the synchronous AddExchangePublicFolder so
            // both paths serialize the same request.
            return this.BeginInvoke("AddExchangePublicFolder", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        PublicFolderName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginAddExchangePublicFolder call. Passing the result of a different Begin
        /// method pairs the reply with the wrong operation.
        /// </summary>
        public Response EndAddExchangePublicFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so this call cannot be matched to a specific state object in
        /// the completed event.
        /// </summary>
        public void AddExchangePublicFolderAsync(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            this.AddExchangePublicFolderAsync(HostUserName, HostPassword, OwnerName, PublicFolderName, MailDomainName, OptionalParam, null);
        }
        
        /// <summary>
        /// Event-based folder creation. The outcome is delivered by
        /// AddExchangePublicFolderCompleted on the context that was current when this method was
        /// called.
        /// </summary>
        public void AddExchangePublicFolderAsync(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // The delegate is built the first time this operation is called asynchronously and
            // reused afterwards.
            if ((this.AddExchangePublicFolderOperationCompleted == null)) {
                this.AddExchangePublicFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddExchangePublicFolderOperationCompleted);
            }
            // The same six values as the blocking form, in the same order, with the cached
            // delegate and the caller's state appended.
            this.InvokeAsync("AddExchangePublicFolder", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        PublicFolderName,
                        MailDomainName,
                        OptionalParam}, this.AddExchangePublicFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the finished folder-creation call to subscribers of the matching event.
        /// </summary>
        private void OnAddExchangePublicFolderOperationCompleted(object arg) {
            // With no subscriber, errors from the create are silently dropped.
            if ((this.AddExchangePublicFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The error, cancelled flag and user state from the base class are passed through
                // unchanged.
                this.AddExchangePublicFolderCompleted(this, new AddExchangePublicFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same wrapped literal binding. This operation and
        /// SetExchangePublicFolderGeneralProperties share an identical signature, so only the
        /// action URI and method name decide which one runs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExchangePublicFolderGeneralProperties", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetExchangePublicFolderGeneralProperties(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // The operation name string is what selects the read rather than the write, so copying
            // this block for a new operation needs the name changed in every place it appears.
            object[] results = this.Invoke("GetExchangePublicFolderGeneralProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        PublicFolderName,
                        MailDomainName,
                        OptionalParam});
            // The general properties come back inside the Response. The proxy does not interpret
            // them.
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Begins the property read. The asyncState value is what the callback later finds on
        /// IAsyncResult.AsyncState.
        /// </summary>
        public System.IAsyncResult BeginGetExchangePublicFolderGeneralProperties(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetExchangePublicFolderGeneralProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        PublicFolderName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the read started by BeginGetExchangePublicFolderGeneralProperties and rethrows any
        /// error it met.
        /// </summary>
        public Response EndGetExchangePublicFolderGeneralProperties(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Overload with no state object, which forwards null as userState.
        /// </summary>
        public void GetExchangePublicFolderGeneralPropertiesAsync(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            this.GetExchangePublicFolderGeneralPropertiesAsync(HostUserName, HostPassword, OwnerName, PublicFolderName, MailDomainName, OptionalParam, null);
        }
        
        /// <summary>
        /// Event-based property read, completed through
        /// GetExchangePublicFolderGeneralPropertiesCompleted.
        /// </summary>
        public void GetExchangePublicFolderGeneralPropertiesAsync(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // The completion delegate for this operation is created once and then kept.
            if ((this.GetExchangePublicFolderGeneralPropertiesOperationCompleted == null)) {
                this.GetExchangePublicFolderGeneralPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExchangePublicFolderGeneralPropertiesOperationCompleted);
            }
            // Argument order is credentials, owner, folder name, domain and then optional XML,
            // matching the synchronous call.
            this.InvokeAsync("GetExchangePublicFolderGeneralProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        PublicFolderName,
                        MailDomainName,
                        OptionalParam}, this.GetExchangePublicFolderGeneralPropertiesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base completion object into this operation's event args on the captured
        /// context.
        /// </summary>
        private void OnGetExchangePublicFolderGeneralPropertiesOperationCompleted(object arg) {
            // The event is raised only when at least one handler is attached.
            if ((this.GetExchangePublicFolderGeneralPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The first element of the results array holds the Response when the call
                // succeeded.
                this.GetExchangePublicFolderGeneralPropertiesCompleted(this, new GetExchangePublicFolderGeneralPropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for the general-properties write, with its own action URI but the same parameter
        /// list as the read.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetExchangePublicFolderGeneralProperties", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SetExchangePublicFolderGeneralProperties(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // The signature has no dedicated value parameter, so any property values to set can
            // only travel inside OptionalParam.
            object[] results = this.Invoke("SetExchangePublicFolderGeneralProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        PublicFolderName,
                        MailDomainName,
                        OptionalParam});
            // Returns the service's Response for the write. The proxy keeps no copy of what was
            // sent.
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Begins the general-properties write. The callback fires after the reply or failure has
        /// been received.
        /// </summary>
        public System.IAsyncResult BeginSetExchangePublicFolderGeneralProperties(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetExchangePublicFolderGeneralProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        PublicFolderName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous write, blocking if it has not finished, and rethrows faults
        /// raised during it.
        /// </summary>
        public Response EndSetExchangePublicFolderGeneralProperties(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the stateful overload with a null userState.
        /// </summary>
        public void SetExchangePublicFolderGeneralPropertiesAsync(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            this.SetExchangePublicFolderGeneralPropertiesAsync(HostUserName, HostPassword, OwnerName, PublicFolderName, MailDomainName, OptionalParam, null);
        }
        
        /// <summary>
        /// Event-based general-properties write, reported through
        /// SetExchangePublicFolderGeneralPropertiesCompleted.
        /// </summary>
        public void SetExchangePublicFolderGeneralPropertiesAsync(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // The delegate is lazily created and reused for every later asynchronous write of this
            // kind.
            if ((this.SetExchangePublicFolderGeneralPropertiesOperationCompleted == null)) {
                this.SetExchangePublicFolderGeneralPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetExchangePublicFolderGeneralPropertiesOperationCompleted);
            }
            // The cached completion delegate must be the one bound to this operation's handler, or
            // the wrong Completed event would fire.
            this.InvokeAsync("SetExchangePublicFolderGeneralProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        PublicFolderName,
                        MailDomainName,
                        OptionalParam}, this.SetExchangePublicFolderGeneralPropertiesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the general-properties write event once the call ends.
        /// </summary>
        private void OnSetExchangePublicFolderGeneralPropertiesOperationCompleted(object arg) {
            // If nobody listens, a failed write goes unnoticed.
            if ((this.SetExchangePublicFolderGeneralPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args are built from the base class's results, error, cancellation flag
                // and state, in that order.
                this.SetExchangePublicFolderGeneralPropertiesCompleted(this, new SetExchangePublicFolderGeneralPropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for reading the advance properties, with the same six-parameter shape as the
        /// general-properties calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExchangePublicFolderAdvanceProperties", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetExchangePublicFolderAdvanceProperties(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Only the operation name separates this call from the general-properties read, since
            // the arguments are identical.
            object[] results = this.Invoke("GetExchangePublicFolderAdvanceProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        PublicFolderName,
                        MailDomainName,
                        OptionalParam});
            // The advance properties come back in the Response, cast from the first result
            // element.
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Begins the advance-properties read and returns the handle that
        /// EndGetExchangePublicFolderAdvanceProperties needs.
        /// </summary>
        public System.IAsyncResult BeginGetExchangePublicFolderAdvanceProperties(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetExchangePublicFolderAdvanceProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        PublicFolderName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be paired with the Begin call above, and rethrows any error the call produced.
        /// </summary>
        public Response EndGetExchangePublicFolderAdvanceProperties(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// A null userState is sent on, so this call is not tied to a caller-chosen state.
        /// </summary>
        public void GetExchangePublicFolderAdvancePropertiesAsync(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            this.GetExchangePublicFolderAdvancePropertiesAsync(HostUserName, HostPassword, OwnerName, PublicFolderName, MailDomainName, OptionalParam, null);
        }
        
        /// <summary>
        /// Event-based advance-properties read, with results raised through
        /// GetExchangePublicFolderAdvancePropertiesCompleted.
        /// </summary>
        public void GetExchangePublicFolderAdvancePropertiesAsync(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // The delegate is set up on first use for this operation only.
            if ((this.GetExchangePublicFolderAdvancePropertiesOperationCompleted == null)) {
                this.GetExchangePublicFolderAdvancePropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExchangePublicFolderAdvancePropertiesOperationCompleted);
            }
            // Same argument order as the synchronous advance-properties read.
            this.InvokeAsync("GetExchangePublicFolderAdvanceProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        PublicFolderName,
                        MailDomainName,
                        OptionalParam}, this.GetExchangePublicFolderAdvancePropertiesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the completion event for the advance-properties read on the captured context.
        /// </summary>
        private void OnGetExchangePublicFolderAdvancePropertiesOperationCompleted(object arg) {
            // The result is thrown away when no handler is attached.
            if ((this.GetExchangePublicFolderAdvancePropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers must check Error before reading the result, which sits at index 0 of
                // the results array.
                this.GetExchangePublicFolderAdvancePropertiesCompleted(this, new GetExchangePublicFolderAdvancePropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for the advance-properties write, distinguished from the read only by its action
        /// URI and name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetExchangePublicFolderAdvanceProperties", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SetExchangePublicFolderAdvanceProperties(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // As with the general write, new values can only be carried by OptionalParam, because
            // the other five arguments identify the caller, owner, folder and domain.
            object[] results = this.Invoke("SetExchangePublicFolderAdvanceProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        PublicFolderName,
                        MailDomainName,
                        OptionalParam});
            // Returns the service's Response for the advance-properties write.
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Begins the advance-properties write and hands the callback and state to the base
        /// BeginInvoke.
        /// </summary>
        public System.IAsyncResult BeginSetExchangePublicFolderAdvanceProperties(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetExchangePublicFolderAdvanceProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        PublicFolderName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the write and throws here if the service returned a fault.
        /// </summary>
        public Response EndSetExchangePublicFolderAdvanceProperties(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Overload that supplies a null userState.
        /// </summary>
        public void SetExchangePublicFolderAdvancePropertiesAsync(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            this.SetExchangePublicFolderAdvancePropertiesAsync(HostUserName, HostPassword, OwnerName, PublicFolderName, MailDomainName, OptionalParam, null);
        }
        
        /// <summary>
        /// Event-based advance-properties write, completed through
        /// SetExchangePublicFolderAdvancePropertiesCompleted.
        /// </summary>
        public void SetExchangePublicFolderAdvancePropertiesAsync(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // The completion delegate is created once for this operation and reused afterwards.
            if ((this.SetExchangePublicFolderAdvancePropertiesOperationCompleted == null)) {
                this.SetExchangePublicFolderAdvancePropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetExchangePublicFolderAdvancePropertiesOperationCompleted);
            }
            // Argument order must match the synchronous SetExchangePublicFolderAdvanceProperties
            // exactly.
            this.InvokeAsync("SetExchangePublicFolderAdvanceProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        PublicFolderName,
                        MailDomainName,
                        OptionalParam}, this.SetExchangePublicFolderAdvancePropertiesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the finished advance-properties write to the matching event.
        /// </summary>
        private void OnSetExchangePublicFolderAdvancePropertiesOperationCompleted(object arg) {
            // With no handler attached, both success and failure are dropped.
            if ((this.SetExchangePublicFolderAdvancePropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The base class's results, error, cancelled flag and user state are wrapped in
                // this operation's event args.
                this.SetExchangePublicFolderAdvancePropertiesCompleted(this, new SetExchangePublicFolderAdvancePropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for folder deletion, with the same six-parameter shape as folder creation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteExchangePublicFolder", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response DeleteExchangePublicFolder(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Deletion is chosen only by this operation name. Copying the creation call and
            // keeping the wrong name would create the folder instead of deleting it.
            object[] results = this.Invoke("DeleteExchangePublicFolder", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        PublicFolderName,
                        MailDomainName,
                        OptionalParam});
            // The Response reports the outcome of the delete. The proxy does not change any local
            // state afterwards.
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Begins the delete without blocking the caller.
        /// </summary>
        public System.IAsyncResult BeginDeleteExchangePublicFolder(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteExchangePublicFolder", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        PublicFolderName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the delete and rethrows any error from it. It must be given the handle from
        /// BeginDeleteExchangePublicFolder.
        /// </summary>
        public Response EndDeleteExchangePublicFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState to the full overload.
        /// </summary>
        public void DeleteExchangePublicFolderAsync(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            this.DeleteExchangePublicFolderAsync(HostUserName, HostPassword, OwnerName, PublicFolderName, MailDomainName, OptionalParam, null);
        }
        
        /// <summary>
        /// Event-based delete, reported through DeleteExchangePublicFolderCompleted on the captured
        /// context.
        /// </summary>
        public void DeleteExchangePublicFolderAsync(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // The delegate for the delete is created on its first asynchronous use.
            if ((this.DeleteExchangePublicFolderOperationCompleted == null)) {
                this.DeleteExchangePublicFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteExchangePublicFolderOperationCompleted);
            }
            // The same five service values as the synchronous delete, plus the completion delegate
            // and caller state.
            this.InvokeAsync("DeleteExchangePublicFolder", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        PublicFolderName,
                        MailDomainName,
                        OptionalParam}, this.DeleteExchangePublicFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the delete completion event once the call ends.
        /// </summary>
        private void OnDeleteExchangePublicFolderOperationCompleted(object arg) {
            // A delete started with no subscriber still reaches the service, but its outcome is
            // not reported.
            if ((this.DeleteExchangePublicFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results, error, cancelled flag and state are passed through unchanged.
                this.DeleteExchangePublicFolderCompleted(this, new DeleteExchangePublicFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for listing a folder's email addresses, using the same folder-scoped parameters
        /// as the property calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExchangePublicFolderEmailAddresses", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetExchangePublicFolderEmailAddresses(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // The folder is picked out by PublicFolderName together with OwnerName and
            // MailDomainName, all sent as separate wrapped elements.
            object[] results = this.Invoke("GetExchangePublicFolderEmailAddresses", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        PublicFolderName,
                        MailDomainName,
                        OptionalParam});
            // The addresses arrive inside the Response, and the proxy does not parse them.
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Begins the address listing, using the standard trailing callback and state pair.
        /// </summary>
        public System.IAsyncResult BeginGetExchangePublicFolderEmailAddresses(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetExchangePublicFolderEmailAddresses", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        PublicFolderName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the listing and returns the Response, or throws the error the call met.
        /// </summary>
        public Response EndGetExchangePublicFolderEmailAddresses(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Overload that forwards a null userState.
        /// </summary>
        public void GetExchangePublicFolderEmailAddressesAsync(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            this.GetExchangePublicFolderEmailAddressesAsync(HostUserName, HostPassword, OwnerName, PublicFolderName, MailDomainName, OptionalParam, null);
        }
        
        /// <summary>
        /// Event-based address listing, delivered through
        /// GetExchangePublicFolderEmailAddressesCompleted.
        /// </summary>
        public void GetExchangePublicFolderEmailAddressesAsync(string HostUserName, string HostPassword, string OwnerName, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // The delegate is created lazily and then reused.
            if ((this.GetExchangePublicFolderEmailAddressesOperationCompleted == null)) {
                this.GetExchangePublicFolderEmailAddressesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExchangePublicFolderEmailAddressesOperationCompleted);
            }
            // Same argument order as the synchronous address listing.
            this.InvokeAsync("GetExchangePublicFolderEmailAddresses", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        PublicFolderName,
                        MailDomainName,
                        OptionalParam}, this.GetExchangePublicFolderEmailAddressesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the address-listing completion event on the context captured at the start of the
        /// call.
        /// </summary>
        private void OnGetExchangePublicFolderEmailAddressesOperationCompleted(object arg) {
            // Results are dropped when no handler is subscribed.
            if ((this.GetExchangePublicFolderEmailAddressesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The listing's Response is at index 0 of the results once the call has succeeded.
                this.GetExchangePublicFolderEmailAddressesCompleted(this, new GetExchangePublicFolderEmailAddressesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for adding an address, which needs seven parameters because the address itself
        /// is sent along with the folder.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddExchangePublicFolderEmailAddress", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response AddExchangePublicFolderEmailAddress(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // EmailAddress comes before PublicFolderName here. Both are strings, so passing them
            // the other way round compiles but sends each value under the wrong element.
            object[] results = this.Invoke("AddExchangePublicFolderEmailAddress", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        EmailAddress,
                        PublicFolderName,
                        MailDomainName,
                        OptionalParam});
            // Returns the service's Response for the added address. Duplicate or invalid addresses
            // are judged by the service, not checked here.
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Begins the address addition. The seven service arguments come before the callback and
        /// state.
        /// </summary>
        public System.IAsyncResult BeginAddExchangePublicFolderEmailAddress(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            // The argument order must mirror the synchronous call, with the address fourth and the
            // folder fifth.
            return this.BeginInvoke("AddExchangePublicFolderEmailAddress", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        EmailAddress,
                        PublicFolderName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the address addition and rethrows any fault from it.
        /// </summary>
        public Response EndAddExchangePublicFolderEmailAddress(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the stateful overload with a null userState, keeping the
        /// address-before-folder order.
        /// </summary>
        public void AddExchangePublicFolderEmailAddressAsync(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            this.AddExchangePublicFolderEmailAddressAsync(HostUserName, HostPassword, OwnerName, EmailAddress, PublicFolderName, MailDomainName, OptionalParam, null);
        }
        
        /// <summary>
        /// Event-based address addition. Its outcome is raised through the handler bound to the
        /// AddExchangePublicFolderEmailAddressOperationCompleted delegate.
        /// </summary>
        public void AddExchangePublicFolderEmailAddressAsync(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string PublicFolderName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // The delegate for this operation is created on its first asynchronous call and cached
            // afterwards.
            if ((this.AddExchangePublicFolderEmailAddressOperationCompleted == null)) {
                this.AddExchangePublicFolderEmailAddressOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddExchangePublicFolderEmailAddressOperationCompleted);
            }
            // Sends the seven values in the same order as the blocking form, with the cached
            // delegate and caller state appended.
            this.InvokeAsync("AddExchangePublicFolderEmailAddress", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        EmailAddress,
                        PublicFolderName,
                        MailDomainName,
                        OptionalParam}, this.AddExchangePublicFolderEmailAddressOperationCompleted, userState);
        }
    }
}
