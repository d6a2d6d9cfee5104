/*
 * Client calls that send mail list operations to a SOAP web service and hand back its Response.
 * Each operation comes in up to four forms that share one path: a blocking call through Invoke, a
 * Begin/End pair through BeginInvoke and EndInvoke, and an XAsync method through InvokeAsync whose
 * result comes back through a private On...Completed handler that raises a public Completed event.
 * Each call that reaches the base class packs the arguments into an object array in parameter
 * order and names the web method by string, and the base protocol class uses that name to find the
 * SOAP metadata for the request. Apart from the events, the only state the forms share is the
 * cached SendOrPostCallback per operation, and an End method must be given the IAsyncResult from
 * its matching Begin call.
 */
namespace ElroLix.ExchangeManager {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    public partial class ExchangeManager : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public System.IAsyncResult BeginSetExchangeMailListAdvanceProperties(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            // Starts the request and returns at once with an IAsyncResult. The caller must later
            // pass that handle to EndSetExchangeMailListAdvanceProperties to get the Response, or
            // to see the error; the callback, if given, fires when the response or failure
            // arrives.
            return this.BeginInvoke("SetExchangeMailListAdvanceProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        ListName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <remarks/>
        public Response EndSetExchangeMailListAdvanceProperties(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the call is done if it has not finished yet, and rethrows any
            // failure from the call, such as a SoapException for a server fault, so errors surface
            // here rather than in BeginInvoke.
            object[] results = this.EndInvoke(asyncResult);
            // The results array holds the deserialized return value and any out parameters; these
            // methods have no out parameters, so a successful call gives a one-element array and
            // slot 0 is the Response.
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public void SetExchangeMailListAdvancePropertiesAsync(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Forwards with a null userState, so this call cannot be told apart from other pending
            // ones in the Completed handler or singled out for cancellation.
            this.SetExchangeMailListAdvancePropertiesAsync(HostUserName, HostPassword, OwnerName, ListName, MailDomainName, OptionalParam, null);
        }
        
        /// <remarks/>
        public void SetExchangeMailListAdvancePropertiesAsync(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // The delegate is built only on the first async call of this operation on this client
            // and is then reused by every later call.
            if ((this.SetExchangeMailListAdvancePropertiesOperationCompleted == null)) {
                // The callback points at the private handler below, which turns the base class's
                // InvokeCompletedEventArgs into the typed event arguments.
                this.SetExchangeMailListAdvancePropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetExchangeMailListAdvancePropertiesOperationCompleted);
            }
            // InvokeAsync returns at once; when the call ends, the base class posts the callback
            // through the SynchronizationContext current at this call, so with a UI context the
            // Completed event runs on the calling thread. Failures are not thrown here but arrive
            // in the event's Error.
            this.InvokeAsync("SetExchangeMailListAdvanceProperties", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        ListName,
                        MailDomainName,
                        OptionalParam}, this.SetExchangeMailListAdvancePropertiesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs through the cached callback once the request started by
        /// SetExchangeMailListAdvancePropertiesAsync has finished, failed or been cancelled.
        /// </summary>
        private void OnSetExchangeMailListAdvancePropertiesOperationCompleted(object arg) {
            // When no handler is attached, the outcome of the call, including any error, is dropped without
            // notice.
            if ((this.SetExchangeMailListAdvancePropertiesCompleted != null)) {
                // The argument always comes from InvokeAsync in the base class, so the cast to
                // InvokeCompletedEventArgs holds.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes this client as sender and copies Results, Error, Cancelled and UserState,
                // so a handler can tell success from failure or cancellation and match the result
                // to the userState it supplied.
                this.SetExchangeMailListAdvancePropertiesCompleted(this, new SetExchangeMailListAdvancePropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteExchangeMailList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response DeleteExchangeMailList(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Blocks until the service answers. A fault returned by the server is thrown as a
            // SoapException and a transport failure as a WebException, so a Response is returned
            // only when the call completed. The name string must match this method so the
            // attribute above supplies the SOAP action and namespaces.
            object[] results = this.Invoke("DeleteExchangeMailList", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        ListName,
                        MailDomainName,
                        OptionalParam});
            // With the wrapped parameter style, the return value is read from the response
            // element, and slot 0 of the results array holds it; the cast only changes its static
            // type.
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteExchangeMailList(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            // Uses the same method name as the blocking DeleteExchangeMailList, so the SOAP action
            // and namespaces from that method's attribute also apply to this request.
            return this.BeginInvoke("DeleteExchangeMailList", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        ListName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <remarks/>
        public Response EndDeleteExchangeMailList(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult from BeginDeleteExchangeMailList; any exception raised
            // during the call is rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            // Slot 0 is the only entry, since the call has no out parameters.
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteExchangeMailListAsync(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Passes null as userState, so the Completed handler receives a null UserState for
            // calls made through this overload.
            this.DeleteExchangeMailListAsync(HostUserName, HostPassword, OwnerName, ListName, MailDomainName, OptionalParam, null);
        }
        
        /// <remarks/>
        public void DeleteExchangeMailListAsync(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // The lazy check means the first DeleteExchangeMailListAsync call creates the delegate
            // and later calls reuse it.
            if ((this.DeleteExchangeMailListOperationCompleted == null)) {
                this.DeleteExchangeMailListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteExchangeMailListOperationCompleted);
            }
            // The arguments travel in the same order as in the blocking call; the order, not the
            // names in this array, decides which request element each value fills.
            this.InvokeAsync("DeleteExchangeMailList", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        ListName,
                        MailDomainName,
                        OptionalParam}, this.DeleteExchangeMailListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reached only through the cached callback set up in DeleteExchangeMailListAsync.
        /// </summary>
        private void OnDeleteExchangeMailListOperationCompleted(object arg) {
            // When no handler is attached, the outcome of the delete is lost, including an error from the
            // server.
            if ((this.DeleteExchangeMailListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error is set when the service or transport failed, and Cancelled when the call
                // was aborted, so a handler checks these before reading the result.
                this.DeleteExchangeMailListCompleted(this, new DeleteExchangeMailListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExchangeMailListEmailAddresses", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetExchangeMailListEmailAddresses(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Same argument set as DeleteExchangeMailList: credentials, owner, list name, mail
            // domain and the optional XML node, in that order.
            object[] results = this.Invoke("GetExchangeMailListEmailAddresses", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        ListName,
                        MailDomainName,
                        OptionalParam});
            // The addresses come back inside the Response object; this method does not read or
            // check them.
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetExchangeMailListEmailAddresses(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            // Starts the lookup without blocking; the result is available only through
            // EndGetExchangeMailListEmailAddresses with the returned handle.
            return this.BeginInvoke("GetExchangeMailListEmailAddresses", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        ListName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <remarks/>
        public Response EndGetExchangeMailListEmailAddresses(System.IAsyncResult asyncResult) {
            // Waits for the call if it is still running and rethrows a server fault or transport
            // error.
            object[] results = this.EndInvoke(asyncResult);
            // Slot 0 of the results array carries the returned Response for this lookup.
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public void GetExchangeMailListEmailAddressesAsync(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // The null userState means concurrent lookups made through this overload cannot be
            // matched to their results by state.
            this.GetExchangeMailListEmailAddressesAsync(HostUserName, HostPassword, OwnerName, ListName, MailDomainName, OptionalParam, null);
        }
        
        /// <remarks/>
        public void GetExchangeMailListEmailAddressesAsync(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // Built once per client on first use and kept in the field for later calls.
            if ((this.GetExchangeMailListEmailAddressesOperationCompleted == null)) {
                this.GetExchangeMailListEmailAddressesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExchangeMailListEmailAddressesOperationCompleted);
            }
            // Supplying a distinct userState for each overlapping call lets the Completed handler
            // tell which lookup finished.
            this.InvokeAsync("GetExchangeMailListEmailAddresses", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        ListName,
                        MailDomainName,
                        OptionalParam}, this.GetExchangeMailListEmailAddressesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called through the delegate cached in GetExchangeMailListEmailAddressesAsync after the
        /// lookup ends.
        /// </summary>
        private void OnGetExchangeMailListEmailAddressesOperationCompleted(object arg) {
            // When no handler is attached, the address list returned by the server is dropped.
            if ((this.GetExchangeMailListEmailAddressesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The address data reaches the handler only through the typed event arguments
                // built from invokeArgs.Results.
                this.GetExchangeMailListEmailAddressesCompleted(this, new GetExchangeMailListEmailAddressesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddExchangeMailListEmailAddress", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response AddExchangeMailListEmailAddress(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // EmailAddress sits in slot 3, between OwnerName and ListName, matching the parameter
            // order. For example, swapping slots 3 and 4 would send the list name as the address
            // and the address as the list name, because both are strings and nothing checks them.
            object[] results = this.Invoke("AddExchangeMailListEmailAddress", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        EmailAddress,
                        ListName,
                        MailDomainName,
                        OptionalParam});
            // The server's outcome for the added address comes back only in this Response; a
            // server fault is thrown instead of being returned.
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddExchangeMailListEmailAddress(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            // Uses the seven-argument layout with EmailAddress in slot 3, the same as the blocking
            // AddExchangeMailListEmailAddress.
            return this.BeginInvoke("AddExchangeMailListEmailAddress", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        EmailAddress,
                        ListName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <remarks/>
        public Response EndAddExchangeMailListEmailAddress(System.IAsyncResult asyncResult) {
            // Rethrows any failure from the request started by
            // BeginAddExchangeMailListEmailAddress.
            object[] results = this.EndInvoke(asyncResult);
            // As with the other operations, the Response is the first and only element of the
            // results array.
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public void AddExchangeMailListEmailAddressAsync(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Forwards every argument unchanged and adds a null userState.
            this.AddExchangeMailListEmailAddressAsync(HostUserName, HostPassword, OwnerName, EmailAddress, ListName, MailDomainName, OptionalParam, null);
        }
        
        /// <remarks/>
        public void AddExchangeMailListEmailAddressAsync(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // The check-then-assign runs on each call but builds the delegate only once per
            // client.
            if ((this.AddExchangeMailListEmailAddressOperationCompleted == null)) {
                this.AddExchangeMailListEmailAddressOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddExchangeMailListEmailAddressOperationCompleted);
            }
            // The argument array matches the blocking call slot by slot, so both forms send the
            // same request body.
            this.InvokeAsync("AddExchangeMailListEmailAddress", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        EmailAddress,
                        ListName,
                        MailDomainName,
                        OptionalParam}, this.AddExchangeMailListEmailAddressOperationCompleted, userState);
        }
        
        /// <summary>
        /// Fires after the add request started by AddExchangeMailListEmailAddressAsync ends in any
        /// way.
        /// </summary>
        private void OnAddExchangeMailListEmailAddressOperationCompleted(object arg) {
            // When no handler is attached, nothing reports whether the address was added.
            if ((this.AddExchangeMailListEmailAddressCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled and Error are passed along so a handler can tell a request that never
                // completed from one the service refused.
                this.AddExchangeMailListEmailAddressCompleted(this, new AddExchangeMailListEmailAddressCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetExchangeMailListEmailAddressAsPrimary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SetExchangeMailListEmailAddressAsPrimary(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Takes the same seven arguments in the same order as AddExchangeMailListEmailAddress;
            // only the method name string differs, which selects another SOAP action.
            object[] results = this.Invoke("SetExchangeMailListEmailAddressAsPrimary", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        EmailAddress,
                        ListName,
                        MailDomainName,
                        OptionalParam});
            // Slot 0 holds the Response the service returned for this change.
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetExchangeMailListEmailAddressAsPrimary(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            // The handle returned here must go to EndSetExchangeMailListEmailAddressAsPrimary to
            // finish the call and collect its result.
            return this.BeginInvoke("SetExchangeMailListEmailAddressAsPrimary", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        EmailAddress,
                        ListName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <remarks/>
        public Response EndSetExchangeMailListEmailAddressAsPrimary(System.IAsyncResult asyncResult) {
            // Blocks until the response arrives if it has not yet, and rethrows any error from the
            // call.
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public void SetExchangeMailListEmailAddressAsPrimaryAsync(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Calls the overload below with a null userState.
            this.SetExchangeMailListEmailAddressAsPrimaryAsync(HostUserName, HostPassword, OwnerName, EmailAddress, ListName, MailDomainName, OptionalParam, null);
        }
        
        /// <remarks/>
        public void SetExchangeMailListEmailAddressAsPrimaryAsync(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // Created on the first call through this operation and reused afterwards.
            if ((this.SetExchangeMailListEmailAddressAsPrimaryOperationCompleted == null)) {
                this.SetExchangeMailListEmailAddressAsPrimaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetExchangeMailListEmailAddressAsPrimaryOperationCompleted);
            }
            // OptionalParam is an XmlNode, so it is written into the request as XML markup rather
            // than as escaped text.
            this.InvokeAsync("SetExchangeMailListEmailAddressAsPrimary", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        EmailAddress,
                        ListName,
                        MailDomainName,
                        OptionalParam}, this.SetExchangeMailListEmailAddressAsPrimaryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked through the delegate cached in SetExchangeMailListEmailAddressAsPrimaryAsync.
        /// </summary>
        private void OnSetExchangeMailListEmailAddressAsPrimaryOperationCompleted(object arg) {
            // When no handler is attached, the result of setting the primary address is dropped.
            if ((this.SetExchangeMailListEmailAddressAsPrimaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event with this client as sender and the state given by the
                // caller.
                this.SetExchangeMailListEmailAddressAsPrimaryCompleted(this, new SetExchangeMailListEmailAddressAsPrimaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RemoveExchangeMailListEmailAddress", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response RemoveExchangeMailListEmailAddress(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Same seven-argument layout as the add and set-primary calls, with EmailAddress in
            // slot 3.
            object[] results = this.Invoke("RemoveExchangeMailListEmailAddress", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        EmailAddress,
                        ListName,
                        MailDomainName,
                        OptionalParam});
            // The Response is returned only when the call completed; faults are thrown as
            // exceptions instead.
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveExchangeMailListEmailAddress(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            // Begins the removal request and returns before the service replies.
            return this.BeginInvoke("RemoveExchangeMailListEmailAddress", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        EmailAddress,
                        ListName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <remarks/>
        public Response EndRemoveExchangeMailListEmailAddress(System.IAsyncResult asyncResult) {
            // Must be called with the handle from BeginRemoveExchangeMailListEmailAddress; it
            // rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // The results array holds only the return value, so the Response is read from slot 0.
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveExchangeMailListEmailAddressAsync(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Uses a null userState, so these calls cannot be cancelled or matched individually by
            // state.
            this.RemoveExchangeMailListEmailAddressAsync(HostUserName, HostPassword, OwnerName, EmailAddress, ListName, MailDomainName, OptionalParam, null);
        }
        
        /// <remarks/>
        public void RemoveExchangeMailListEmailAddressAsync(string HostUserName, string HostPassword, string OwnerName, string EmailAddress, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // The delegate is built on the first async removal and kept for later calls.
            if ((this.RemoveExchangeMailListEmailAddressOperationCompleted == null)) {
                this.RemoveExchangeMailListEmailAddressOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveExchangeMailListEmailAddressOperationCompleted);
            }
            // Completion is reported through the cached callback, which runs the private handler
            // below.
            this.InvokeAsync("RemoveExchangeMailListEmailAddress", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        EmailAddress,
                        ListName,
                        MailDomainName,
                        OptionalParam}, this.RemoveExchangeMailListEmailAddressOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once the removal request ends, fails or is cancelled.
        /// </summary>
        private void OnRemoveExchangeMailListEmailAddressOperationCompleted(object arg) {
            // When no handler is attached, the result of the removal and any error are dropped.
            if ((this.RemoveExchangeMailListEmailAddressCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the base class results into the typed event arguments for the handler.
                this.RemoveExchangeMailListEmailAddressCompleted(this, new RemoveExchangeMailListEmailAddressCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExchangeMailListAcceptedSenders", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetExchangeMailListAcceptedSenders(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Reads the accepted senders with the six-argument layout that has no EmailAddress
            // slot.
            object[] results = this.Invoke("GetExchangeMailListAcceptedSenders", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        ListName,
                        MailDomainName,
                        OptionalParam});
            // The sender data, if any, is carried inside the returned Response.
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetExchangeMailListAcceptedSenders(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            // Starts the lookup; EndGetExchangeMailListAcceptedSenders with this handle returns
            // the Response.
            return this.BeginInvoke("GetExchangeMailListAcceptedSenders", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        ListName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <remarks/>
        public Response EndGetExchangeMailListAcceptedSenders(System.IAsyncResult asyncResult) {
            // Waits for completion when needed and rethrows a server fault or transport error.
            object[] results = this.EndInvoke(asyncResult);
            // Slot 0 holds the deserialized Response.
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public void GetExchangeMailListAcceptedSendersAsync(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Forwards with a null userState to the overload that takes one.
            this.GetExchangeMailListAcceptedSendersAsync(HostUserName, HostPassword, OwnerName, ListName, MailDomainName, OptionalParam, null);
        }
        
        /// <remarks/>
        public void GetExchangeMailListAcceptedSendersAsync(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // Built once per client and reused on each later call of this operation.
            if ((this.GetExchangeMailListAcceptedSendersOperationCompleted == null)) {
                this.GetExchangeMailListAcceptedSendersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExchangeMailListAcceptedSendersOperationCompleted);
            }
            // The name string must match the blocking method so its SOAP attribute drives this
            // request too.
            this.InvokeAsync("GetExchangeMailListAcceptedSenders", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        ListName,
                        MailDomainName,
                        OptionalParam}, this.GetExchangeMailListAcceptedSendersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs through the callback cached in GetExchangeMailListAcceptedSendersAsync.
        /// </summary>
        private void OnGetExchangeMailListAcceptedSendersOperationCompleted(object arg) {
            // When no handler is attached, the accepted senders returned by the server are dropped.
            if ((this.GetExchangeMailListAcceptedSendersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results, error, cancel flag and caller state on to the handler.
                this.GetExchangeMailListAcceptedSendersCompleted(this, new GetExchangeMailListAcceptedSendersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetExchangeMailListAcceptedSenders", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SetExchangeMailListAcceptedSenders(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Same six arguments as the accepted-senders lookup; the sender values themselves can
            // only travel in OptionalParam, since no other parameter holds them.
            object[] results = this.Invoke("SetExchangeMailListAcceptedSenders", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        ListName,
                        MailDomainName,
                        OptionalParam});
            // The outcome of the update is reported in this Response; a server fault is thrown
            // instead.
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetExchangeMailListAcceptedSenders(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            // Starts the update without blocking; the result is available only through
            // EndSetExchangeMailListAcceptedSenders.
            return this.BeginInvoke("SetExchangeMailListAcceptedSenders", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        ListName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <remarks/>
        public Response EndSetExchangeMailListAcceptedSenders(System.IAsyncResult asyncResult) {
            // Rethrows any exception raised while the update was in progress.
            object[] results = this.EndInvoke(asyncResult);
            // Slot 0 carries the Response returned by the service.
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public void SetExchangeMailListAcceptedSendersAsync(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Calls the overload with userState and passes null for it.
            this.SetExchangeMailListAcceptedSendersAsync(HostUserName, HostPassword, OwnerName, ListName, MailDomainName, OptionalParam, null);
        }
        
        /// <remarks/>
        public void SetExchangeMailListAcceptedSendersAsync(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // The callback field is filled on the first call and reused afterwards.
            if ((this.SetExchangeMailListAcceptedSendersOperationCompleted == null)) {
                this.SetExchangeMailListAcceptedSendersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetExchangeMailListAcceptedSendersOperationCompleted);
            }
            // Arguments go out in the same order as in the blocking call.
            this.InvokeAsync("SetExchangeMailListAcceptedSenders", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        ListName,
                        MailDomainName,
                        OptionalParam}, this.SetExchangeMailListAcceptedSendersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked once the update started by SetExchangeMailListAcceptedSendersAsync has ended.
        /// </summary>
        private void OnSetExchangeMailListAcceptedSendersOperationCompleted(object arg) {
            // When no handler is attached, the outcome of setting accepted senders is lost.
            if ((this.SetExchangeMailListAcceptedSendersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Gives the handler the results together with the error and cancel state.
                this.SetExchangeMailListAcceptedSendersCompleted(this, new SetExchangeMailListAcceptedSendersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExchangeMailListRejectedSenders", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetExchangeMailListRejectedSenders(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Mirrors the accepted-senders lookup with its own SOAP action selected by the method
            // name.
            object[] results = this.Invoke("GetExchangeMailListRejectedSenders", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        ListName,
                        MailDomainName,
                        OptionalParam});
            // The rejected senders, if any, come back inside this Response.
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetExchangeMailListRejectedSenders(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            // Starts the lookup; the matching End method must receive the returned handle.
            return this.BeginInvoke("GetExchangeMailListRejectedSenders", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        ListName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <remarks/>
        public Response EndGetExchangeMailListRejectedSenders(System.IAsyncResult asyncResult) {
            // Blocks until the response arrives and rethrows any failure from the call.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the Response from slot 0, the only element for this call.
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public void GetExchangeMailListRejectedSendersAsync(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Forwards with a null userState.
            this.GetExchangeMailListRejectedSendersAsync(HostUserName, HostPassword, OwnerName, ListName, MailDomainName, OptionalParam, null);
        }
        
        /// <remarks/>
        public void GetExchangeMailListRejectedSendersAsync(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam, object userState) {
            // The delegate is made on the first async lookup of rejected senders and kept for
            // reuse.
            if ((this.GetExchangeMailListRejectedSendersOperationCompleted == null)) {
                this.GetExchangeMailListRejectedSendersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExchangeMailListRejectedSendersOperationCompleted);
            }
            // On completion, the base class posts the cached callback, which raises
            // GetExchangeMailListRejectedSendersCompleted.
            this.InvokeAsync("GetExchangeMailListRejectedSenders", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        ListName,
                        MailDomainName,
                        OptionalParam}, this.GetExchangeMailListRejectedSendersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs through the delegate cached in GetExchangeMailListRejectedSendersAsync.
        /// </summary>
        private void OnGetExchangeMailListRejectedSendersOperationCompleted(object arg) {
            // When no handler is attached, the rejected senders returned by the server are dropped.
            if ((this.GetExchangeMailListRejectedSendersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the base class results in the typed event arguments, with this client as
                // sender.
                this.GetExchangeMailListRejectedSendersCompleted(this, new GetExchangeMailListRejectedSendersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetExchangeMailListRejectedSenders", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SetExchangeMailListRejectedSenders(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Takes the same six arguments as SetExchangeMailListAcceptedSenders; any sender
            // values can only be carried in OptionalParam.
            object[] results = this.Invoke("SetExchangeMailListRejectedSenders", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        ListName,
                        MailDomainName,
                        OptionalParam});
            // Returns the Response only after the call completed; a fault is thrown instead.
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetExchangeMailListRejectedSenders(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam, System.AsyncCallback callback, object asyncState) {
            // Begins the update; EndSetExchangeMailListRejectedSenders with this handle collects
            // the Response.
            return this.BeginInvoke("SetExchangeMailListRejectedSenders", new object[] {
                        HostUserName,
                        HostPassword,
                        OwnerName,
                        ListName,
                        MailDomainName,
                        OptionalParam}, callback, asyncState);
        }
        
        /// <remarks/>
        public Response EndSetExchangeMailListRejectedSenders(System.IAsyncResult asyncResult) {
            // Rethrows any exception raised while the update ran.
            object[] results = this.EndInvoke(asyncResult);
            // Slot 0 of the results array holds the returned Response.
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public void SetExchangeMailListRejectedSendersAsync(string HostUserName, string HostPassword, string OwnerName, string ListName, string MailDomainName, System.Xml.XmlNode OptionalParam) {
            // Forwards every argument and a null userState to the overload that takes one, so this
            // call carries no state the Completed handler could match.
            this.SetExchangeMailListRejectedSendersAsync(HostUserName, HostPassword, OwnerName, ListName, MailDomainName, OptionalParam, null);
        }
   }
}
