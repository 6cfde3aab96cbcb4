/*
 * Wraps calls to a remote SOAP service as methods on the Service client proxy. Each remote
 * operation gets a blocking method that calls Invoke and casts the first result, two Async
 * overloads that start the same call without blocking, and a private handler that turns the
 * library's InvokeCompletedEventArgs into that operation's typed Completed event. An async call
 * runs from the Async overload, through a SendOrPostCallback cached in a per-operation field, into
 * InvokeAsync, then back through the handler. A handler raises the event only if something has
 * subscribed to it. Most operations return a byte array sent as base64 text, and the insert and
 * update operations return an int.
 */
namespace BulkEmail.com.selfip.talletec {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Completion for getSalesLineDetails_datewise. The result and any error reach a handler
        /// only when getSalesLineDetails_datewiseCompleted is non-null; otherwise both are dropped.
        /// </summary>
        private void OngetSalesLineDetails_datewiseOperationCompleted(object arg) {
            if ((this.getSalesLineDetails_datewiseCompleted != null)) {
                // The library always passes an InvokeCompletedEventArgs to a SendOrPostCallback
                // registered through InvokeAsync, so this cast matches what InvokeAsync hands
                // back.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The whole Results array is passed on, so the typed event args can take the
                // return value from index 0, just as the blocking methods do.
                this.getSalesLineDetails_datewiseCompleted(this, new getSalesLineDetails_datewiseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// With document/literal wrapped style, the request body is one element named after the
        /// operation, and the parameters are its children in declaration order. The first attribute
        /// argument is sent as the SOAPAction header. The return attribute makes the byte array
        /// travel as base64 text inside the response element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getcallingname_EmpIdWise", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] getcallingname_EmpIdWise(int empid) {
            // Invoke finds this method's SOAP metadata by the string name, so the string has to
            // match the C# method name. Renaming one without the other breaks the call. The call
            // blocks until the response arrives, and a SOAP fault is thrown as a SoapException
            // before the cast runs.
            object[] results = this.Invoke("getcallingname_EmpIdWise", new object[] {
                        empid});
            // Index 0 of the results array holds the return value. If it is null, the cast gives a
            // null array rather than throwing, so callers should test the result before decoding
            // it.
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState. The Completed event args will then carry a null UserState, so a
        /// handler cannot tell several calls started this way apart.
        /// </summary>
        public void getcallingname_EmpIdWiseAsync(int empid) {
            this.getcallingname_EmpIdWiseAsync(empid, null);
        }
        
        public void getcallingname_EmpIdWiseAsync(int empid, object userState) {
            // The callback delegate is made on the first async call and stored in the field. Later
            // calls on the same proxy instance reuse that same delegate.
            if ((this.getcallingname_EmpIdWiseOperationCompleted == null)) {
                this.getcallingname_EmpIdWiseOperationCompleted = new System.Threading.SendOrPostCallback(this.Ongetcallingname_EmpIdWiseOperationCompleted);
            }
            // InvokeAsync returns at once. A fault or transport error is not thrown here but shows
            // up later in the Error of the completion args. The callback is posted through the
            // synchronization context that was current when this call was made.
            this.InvokeAsync("getcallingname_EmpIdWise", new object[] {
                        empid}, this.getcallingname_EmpIdWiseOperationCompleted, userState);
        }
        
        private void Ongetcallingname_EmpIdWiseOperationCompleted(object arg) {
            // When getcallingname_EmpIdWiseCompleted is null nothing is raised, and the result is
            // discarded together with any error.
            if ((this.getcallingname_EmpIdWiseCompleted != null)) {
                // Same cast as in the other handlers: arg is the InvokeCompletedEventArgs built by
                // InvokeAsync for this operation.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState are forwarded unchanged, so a subscriber should
                // check Error before reading any result.
                this.getcallingname_EmpIdWiseCompleted(this, new getcallingname_EmpIdWiseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same wrapped literal binding as the other operations. The operation name, the SOAPAction
        /// value and the parameter name Newbillno all become wire names, so renaming the C#
        /// parameter changes the element the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getBillReferenceDetails", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] getBillReferenceDetails(int Newbillno) {
            // The single int is boxed into the argument array. Its place in the array, not its
            // name, ties it to the declared parameter.
            object[] results = this.Invoke("getBillReferenceDetails", new object[] {
                        Newbillno});
            // A null response element comes back as a null array, the same as for the other
            // byte-array operations.
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// Delegates with a null userState, so completions of overlapping calls arrive with nothing
        /// to tell them apart.
        /// </summary>
        public void getBillReferenceDetailsAsync(int Newbillno) {
            this.getBillReferenceDetailsAsync(Newbillno, null);
        }
        
        public void getBillReferenceDetailsAsync(int Newbillno, object userState) {
            // The delegate is made once per proxy instance on first use and then reused for every
            // later call of this operation.
            if ((this.getBillReferenceDetailsOperationCompleted == null)) {
                this.getBillReferenceDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBillReferenceDetailsOperationCompleted);
            }
            // Uses the same operation name string as the blocking method, so InvokeAsync finds the
            // same SOAP metadata.
            this.InvokeAsync("getBillReferenceDetails", new object[] {
                        Newbillno}, this.getBillReferenceDetailsOperationCompleted, userState);
        }
        
        private void OngetBillReferenceDetailsOperationCompleted(object arg) {
            // With no subscriber, the completion and any error it carries are dropped without
            // notice.
            if ((this.getBillReferenceDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args get the raw Results array, and the return value is read from
                // index 0.
                this.getBillReferenceDetailsCompleted(this, new getBillReferenceDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// There is no return attribute, so the int result is sent and read as a plain XML integer
        /// rather than base64. The operation name is spelled as the server expects and has to stay
        /// exactly like this.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/insertBillRefereceDetails", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int insertBillRefereceDetails(int NewBillNo, int ReferenceBillNo) {
            // NewBillNo must come before ReferenceBillNo, matching the parameter order. Both are
            // int, so swapping them would compile and silently send the values the wrong way
            // round.
            object[] results = this.Invoke("insertBillRefereceDetails", new object[] {
                        NewBillNo,
                        ReferenceBillNo});
            // Unboxing with (int) needs a boxed int at index 0. A null there would throw a
            // NullReferenceException instead of giving 0.
            return ((int)(results[0]));
        }
        
        public void insertBillRefereceDetailsAsync(int NewBillNo, int ReferenceBillNo) {
            // Null userState: the completion for this insert cannot be told apart from other
            // concurrent inserts by UserState.
            this.insertBillRefereceDetailsAsync(NewBillNo, ReferenceBillNo, null);
        }
        
        public void insertBillRefereceDetailsAsync(int NewBillNo, int ReferenceBillNo, object userState) {
            // The callback field is set once and reused, so each insert call on this instance
            // shares the same completion handler.
            if ((this.insertBillRefereceDetailsOperationCompleted == null)) {
                this.insertBillRefereceDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OninsertBillRefereceDetailsOperationCompleted);
            }
            // The arguments are in the same order as in the blocking method. Nothing here waits
            // for the insert to finish.
            this.InvokeAsync("insertBillRefereceDetails", new object[] {
                        NewBillNo,
                        ReferenceBillNo}, this.insertBillRefereceDetailsOperationCompleted, userState);
        }
        
        private void OninsertBillRefereceDetailsOperationCompleted(object arg) {
            // If no handler is attached, the returned int and any fault are lost, with no other
            // way to see them.
            if ((this.insertBillRefereceDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled and Error reach the typed args unchanged, so a subscriber sees a
                // failed insert only through Error.
                this.insertBillRefereceDetailsCompleted(this, new insertBillRefereceDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Uses the same binding settings as the other operations. The operation name string is
        /// spelled as here and must match both the server and the C# method name for Invoke to find
        /// it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getchecquedetails_BillNoWise", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] getchecquedetails_BillNoWise(int BillNo) {
            // BillNo is the only child of the request element, serialized as an XML integer.
            object[] results = this.Invoke("getchecquedetails_BillNoWise", new object[] {
                        BillNo});
            // The base64 payload arrives already decoded into bytes. A missing element gives null.
            return ((byte[])(results[0]));
        }
        
        public void getchecquedetails_BillNoWiseAsync(int BillNo) {
            // Null userState; see the other one-argument Async overloads.
            this.getchecquedetails_BillNoWiseAsync(BillNo, null);
        }
        
        public void getchecquedetails_BillNoWiseAsync(int BillNo, object userState) {
            // The delegate is created lazily, once per instance, and kept in its field for later
            // calls.
            if ((this.getchecquedetails_BillNoWiseOperationCompleted == null)) {
                this.getchecquedetails_BillNoWiseOperationCompleted = new System.Threading.SendOrPostCallback(this.Ongetchecquedetails_BillNoWiseOperationCompleted);
            }
            // The call returns at once, and its result or error arrives later through
            // Ongetchecquedetails_BillNoWiseOperationCompleted.
            this.InvokeAsync("getchecquedetails_BillNoWise", new object[] {
                        BillNo}, this.getchecquedetails_BillNoWiseOperationCompleted, userState);
        }
        
        private void Ongetchecquedetails_BillNoWiseOperationCompleted(object arg) {
            // The event is raised only when subscribed. Otherwise the result is thrown away.
            if ((this.getchecquedetails_BillNoWiseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getchecquedetails_BillNoWiseCompleted(this, new getchecquedetails_BillNoWiseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The only operation here that looks up by a string argument. The value goes into the
        /// request as the text of the CustomerName element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getKeyDetails_customerNameWise", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] getKeyDetails_customerNameWise(string CustomerName) {
            // The string is placed in the argument array as it is, with no trimming or checking
            // before it is sent.
            object[] results = this.Invoke("getKeyDetails_customerNameWise", new object[] {
                        CustomerName});
            // Index 0 holds the decoded base64 payload, or null if the response carried none.
            return ((byte[])(results[0]));
        }
        
        public void getKeyDetails_customerNameWiseAsync(string CustomerName) {
            // Null userState, so concurrent lookups cannot be matched to their completions through
            // UserState.
            this.getKeyDetails_customerNameWiseAsync(CustomerName, null);
        }
        
        public void getKeyDetails_customerNameWiseAsync(string CustomerName, object userState) {
            // The callback is set on first use and stays for the life of the proxy instance.
            if ((this.getKeyDetails_customerNameWiseOperationCompleted == null)) {
                this.getKeyDetails_customerNameWiseOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetKeyDetails_customerNameWiseOperationCompleted);
            }
            // Same operation name as the blocking call, so the same message shape is used.
            this.InvokeAsync("getKeyDetails_customerNameWise", new object[] {
                        CustomerName}, this.getKeyDetails_customerNameWiseOperationCompleted, userState);
        }
        
        private void OngetKeyDetails_customerNameWiseOperationCompleted(object arg) {
            // Nothing is raised when no subscriber is attached, and the bytes and any error are
            // dropped.
            if ((this.getKeyDetails_customerNameWiseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getKeyDetails_customerNameWiseCompleted(this, new getKeyDetails_customerNameWiseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation is separate from getBillReferenceDetails. Its name differs in more than
        /// case, and both its name string and its SOAPAction must match the server's operation
        /// exactly.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBillReferenceDetails_BillNoWise", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetBillReferenceDetails_BillNoWise(int BillNo) {
            // BillNo is the single request child element, sent as an XML integer.
            object[] results = this.Invoke("GetBillReferenceDetails_BillNoWise", new object[] {
                        BillNo});
            // A null array comes back if the response element is empty or missing.
            return ((byte[])(results[0]));
        }
        
        public void GetBillReferenceDetails_BillNoWiseAsync(int BillNo) {
            // Passes null as userState, so completions come back with a null UserState.
            this.GetBillReferenceDetails_BillNoWiseAsync(BillNo, null);
        }
        
        public void GetBillReferenceDetails_BillNoWiseAsync(int BillNo, object userState) {
            // The delegate is cached in the field after the first call, so no new delegate is made
            // per call.
            if ((this.GetBillReferenceDetails_BillNoWiseOperationCompleted == null)) {
                this.GetBillReferenceDetails_BillNoWiseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBillReferenceDetails_BillNoWiseOperationCompleted);
            }
            // Non-blocking. A fault surfaces only as Error in the completion args.
            this.InvokeAsync("GetBillReferenceDetails_BillNoWise", new object[] {
                        BillNo}, this.GetBillReferenceDetails_BillNoWiseOperationCompleted, userState);
        }
        
        private void OnGetBillReferenceDetails_BillNoWiseOperationCompleted(object arg) {
            // Forwards the result only if the event has a subscriber.
            if ((this.GetBillReferenceDetails_BillNoWiseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBillReferenceDetails_BillNoWiseCompleted(this, new GetBillReferenceDetails_BillNoWiseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes no parameters, so the request is just the empty wrapper element named after the
        /// operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getchequeNos", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] getchequeNos() {
            // An empty array, not null, is passed because the operation has no arguments. Index 0
            // of the results still holds the return value.
            object[] results = this.Invoke("getchequeNos", new object[0]);
            // The returned bytes come from base64 text in the response. If there is no value, the
            // cast gives null.
            return ((byte[])(results[0]));
        }
        
        public void getchequeNosAsync() {
            // Null userState; completions of overlapping calls cannot be told apart by UserState.
            this.getchequeNosAsync(null);
        }
        
        public void getchequeNosAsync(object userState) {
            // The callback is built once and reused by every later getchequeNos async call on this
            // instance.
            if ((this.getchequeNosOperationCompleted == null)) {
                this.getchequeNosOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetchequeNosOperationCompleted);
            }
            // As in the blocking form, an empty argument array is sent with the cached callback.
            this.InvokeAsync("getchequeNos", new object[0], this.getchequeNosOperationCompleted, userState);
        }
        
        private void OngetchequeNosOperationCompleted(object arg) {
            // With no subscriber, the completion is ignored.
            if ((this.getchequeNosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getchequeNosCompleted(this, new getchequeNosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// DateTime is a value type and cannot be null. A caller must still supply Bounceddate and
        /// ClearedDate when IsBounced or IsCleared is false, and the value given is serialized
        /// anyway.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateChequeDetails", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateChequeDetails(string ChequeNo, bool IsBounced, System.DateTime Bounceddate, bool IsCleared, System.DateTime ClearedDate) {
            // The order must stay ChequeNo, IsBounced, Bounceddate, IsCleared, ClearedDate.
            // Swapping the two bools or the two dates still compiles but sends the wrong values.
            object[] results = this.Invoke("UpdateChequeDetails", new object[] {
                        ChequeNo,
                        IsBounced,
                        Bounceddate,
                        IsCleared,
                        ClearedDate});
            // The int result is unboxed from index 0. A null there throws instead of giving 0.
            return ((int)(results[0]));
        }
        
        public void UpdateChequeDetailsAsync(string ChequeNo, bool IsBounced, System.DateTime Bounceddate, bool IsCleared, System.DateTime ClearedDate) {
            // Forwards all five values with a null userState.
            this.UpdateChequeDetailsAsync(ChequeNo, IsBounced, Bounceddate, IsCleared, ClearedDate, null);
        }
        
        public void UpdateChequeDetailsAsync(string ChequeNo, bool IsBounced, System.DateTime Bounceddate, bool IsCleared, System.DateTime ClearedDate, object userState) {
            // The callback is made on first use and reused for every later update on this
            // instance.
            if ((this.UpdateChequeDetailsOperationCompleted == null)) {
                this.UpdateChequeDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateChequeDetailsOperationCompleted);
            }
            // Same argument order as the blocking call. The update result arrives only through the
            // completion.
            this.InvokeAsync("UpdateChequeDetails", new object[] {
                        ChequeNo,
                        IsBounced,
                        Bounceddate,
                        IsCleared,
                        ClearedDate}, this.UpdateChequeDetailsOperationCompleted, userState);
        }
        
        private void OnUpdateChequeDetailsOperationCompleted(object arg) {
            // If nobody subscribes, the update's int result and any error are discarded.
            if ((this.UpdateChequeDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateChequeDetailsCompleted(this, new UpdateChequeDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Five string parameters with the byte array returned as base64. The operation name and
        /// parameter names become the XML element names the server matches on.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ShowKeys", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ShowKeys(string key1, string key2, string key3, string key4, string productname) {
            // key1 to key4 and then productname go in declaration order. All are strings, so a
            // wrong order would compile and still send mismatched values.
            object[] results = this.Invoke("ShowKeys", new object[] {
                        key1,
                        key2,
                        key3,
                        key4,
                        productname});
            // The payload is read from index 0 and is null if the response has none.
            return ((byte[])(results[0]));
        }
        
        public void ShowKeysAsync(string key1, string key2, string key3, string key4, string productname) {
            // Null userState; completions of several ShowKeys calls cannot be told apart by
            // UserState.
            this.ShowKeysAsync(key1, key2, key3, key4, productname, null);
        }
        
        public void ShowKeysAsync(string key1, string key2, string key3, string key4, string productname, object userState) {
            // The delegate is created once and kept in the field for the proxy's lifetime.
            if ((this.ShowKeysOperationCompleted == null)) {
                this.ShowKeysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnShowKeysOperationCompleted);
            }
            // The same five-value array as the blocking call, posted without waiting.
            this.InvokeAsync("ShowKeys", new object[] {
                        key1,
                        key2,
                        key3,
                        key4,
                        productname}, this.ShowKeysOperationCompleted, userState);
        }
        
        private void OnShowKeysOperationCompleted(object arg) {
            // The typed event is raised only when a handler is attached.
            if ((this.ShowKeysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ShowKeysCompleted(this, new ShowKeysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Seven string fields are sent as child elements in declaration order, and the int return
        /// is a plain XML integer.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertBillDetails", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertBillDetails(string Companyname, string supplierTinNo, string CST, string AreaCode, string TelephoneNo, string address, string termsandconditions) {
            // Every argument is a string, so the array order is the only thing that ties each
            // value to its server-side field. Reordering either the parameters or this array
            // silently mixes the fields up.
            object[] results = this.Invoke("InsertBillDetails", new object[] {
                        Companyname,
                        supplierTinNo,
                        CST,
                        AreaCode,
                        TelephoneNo,
                        address,
                        termsandconditions});
            // Unboxes the int at index 0. A null there throws instead of giving 0.
            return ((int)(results[0]));
        }
        
        public void InsertBillDetailsAsync(string Companyname, string supplierTinNo, string CST, string AreaCode, string TelephoneNo, string address, string termsandconditions) {
            // Forwards all seven strings in the same order with a null userState.
            this.InsertBillDetailsAsync(Companyname, supplierTinNo, CST, AreaCode, TelephoneNo, address, termsandconditions, null);
        }
        
        public void InsertBillDetailsAsync(string Companyname, string supplierTinNo, string CST, string AreaCode, string TelephoneNo, string address, string termsandconditions, object userState) {
            // The callback field is set on the first async insert and reused afterwards.
            if ((this.InsertBillDetailsOperationCompleted == null)) {
                this.InsertBillDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertBillDetailsOperationCompleted);
            }
            // This array must keep the same order as the blocking call, or async inserts would
            // store values in the wrong fields.
            this.InvokeAsync("InsertBillDetails", new object[] {
                        Companyname,
                        supplierTinNo,
                        CST,
                        AreaCode,
                        TelephoneNo,
                        address,
                        termsandconditions}, this.InsertBillDetailsOperationCompleted, userState);
        }
        
        private void OnInsertBillDetailsOperationCompleted(object arg) {
            // Forwards the int result only when subscribed. Otherwise it is lost.
            if ((this.InsertBillDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertBillDetailsCompleted(this, new InsertBillDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a long list of machine-description strings, then software and licence key strings,
        /// product, version, entry date and bill number, and finally keytype. keytype is the only
        /// parameter that is not a string, and the rest are all passed as text.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/addcustomerresources", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int addcustomerresources(string initialDateTimeInfo, string IsFinished, string System32ServiceFiles, string SystemName, string IpAddress, string DefaultGateWay, string Baseboard_SerialNo, string Baseboard_Version, string Baseboard_Product, string Baseboard_Manufacturer, string Processor_Caption, string Processor_L2CacheSize, string Processor_Manufacturer, string Processor_MaxClockSpeed, string Processor_Name, string Processor_ProcessorId, string Processor_ProcessorType, string DiskDrive_Model, string DiskDrive_Signature, string DiskDrive_Size, string DiskDrive_TotalSectors, string DiskDrive_TotalTracks, string DiskDrive_TracksPerCylinder, string DiskDrive_Manufacturer, string VideoController_AdapterRAM, string VideoController_Caption, string VideoController_VideoModeDescription, string VideoController_VideoProcessor, string VideoController_DriverDate, string VideoController_DriverVersion, string BIOS_Manufacturer, string BIOS_ReleaseDate, string BIOS_Version, string OperatingSystem_BootDevice, string OperatingSystem_BuildNumber, string OperatingSystem_Caption, string OperatingSystem_Manufacturer, string OperatingSystem_Name, string OperatingSystem_Organization, string OperatingSystem_OSType, string OperatingSystem_RegisteredUser, string OperatingSystem_SerialNumber, string OperatingSystem_SystemDirectory, string OperatingSystem_WindowsDirectory, string OperatingSystem_Version, string OperatingSystem_CountryCode, string OperatingSystem_CurrentTimeZone, string ComputerSystem_SystemName, string ComputerSystem_Domain, string ComputerSystem_NumberOfProcessors, string ComputerSystem_PrimaryOwnerName, string ComputerSystem_SystemType, string ComputerSystem_Workgroup, string ComputerSystemProduct_UUID, string SoundDevice_Caption, string SerialPort_Name, string CDROMDrive_Caption, string CDROMDrive_Drive, string NetworkAdapter_AdapterType, string NetworkAdapter_Description, string NetworkAdapter_MACAddress, string SoftwareKey1, string SoftwareKey2, string SoftwareKey3, string SoftwareKey4, string Licencekey1, string LicenceKey2, string LicenceKey3, string LicenceKey4, string Productname, string VersionInfo, string EnteredDete, string BillNo, char keytype) {
            // Each array element is paired with the declared parameter at the same position. A
            // value added, removed or moved here without the same change to the signature shifts
            // every later value into the wrong element.
            object[] results = this.Invoke("addcustomerresources", new object[] {
                        initialDateTimeInfo,
                        IsFinished,
                        System32ServiceFiles,
                        SystemName,
                        IpAddress,
                        DefaultGateWay,
                        Baseboard_SerialNo,
                        Baseboard_Version,
                        Baseboard_Product,
                        Baseboard_Manufacturer,
                        Processor_Caption,
                        Processor_L2CacheSize,
                        Processor_Manufacturer,
                        Processor_MaxClockSpeed,
                        Processor_Name,
                        Processor_ProcessorId,
                        Processor_ProcessorType,
                        DiskDrive_Model,
                        DiskDrive_Signature,
                        DiskDrive_Size,
                        DiskDrive_TotalSectors,
                        DiskDrive_TotalTracks,
                        DiskDrive_TracksPerCylinder,
                        DiskDrive_Manufacturer,
                        VideoController_AdapterRAM,
                        VideoController_Caption,
                        VideoController_VideoModeDescription,
                        VideoController_VideoProcessor,
                        VideoController_DriverDate,
                        VideoController_DriverVersion,
                        BIOS_Manufacturer,
                        BIOS_ReleaseDate,
                        BIOS_Version,
                        OperatingSystem_BootDevice,
                        OperatingSystem_BuildNumber,
                        OperatingSystem_Caption,
                        OperatingSystem_Manufacturer,
                        OperatingSystem_Name,
                        OperatingSystem_Organization,
                        OperatingSystem_OSType,
                        OperatingSystem_RegisteredUser,
                        OperatingSystem_SerialNumber,
                        OperatingSystem_SystemDirectory,
                        OperatingSystem_WindowsDirectory,
                        OperatingSystem_Version,
                        OperatingSystem_CountryCode,
                        OperatingSystem_CurrentTimeZone,
                        ComputerSystem_SystemName,
                        ComputerSystem_Domain,
                        ComputerSystem_NumberOfProcessors,
                        ComputerSystem_PrimaryOwnerName,
                        ComputerSystem_SystemType,
                        ComputerSystem_Workgroup,
                        ComputerSystemProduct_UUID,
                        SoundDevice_Caption,
                        SerialPort_Name,
                        CDROMDrive_Caption,
                        CDROMDrive_Drive,
                        NetworkAdapter_AdapterType,
                        NetworkAdapter_Description,
                        NetworkAdapter_MACAddress,
                        SoftwareKey1,
                        SoftwareKey2,
                        SoftwareKey3,
                        SoftwareKey4,
                        Licencekey1,
                        LicenceKey2,
                        LicenceKey3,
                        LicenceKey4,
                        Productname,
                        VersionInfo,
                        EnteredDete,
                        BillNo,
                        keytype});
            // The int result is unboxed from index 0, the same as the other int-returning
            // operations.
            return ((int)(results[0]));
        }
        
        public void addcustomerresourcesAsync(string initialDateTimeInfo, string IsFinished, string System32ServiceFiles, string SystemName, string IpAddress, string DefaultGateWay, string Baseboard_SerialNo, string Baseboard_Version, string Baseboard_Product, string Baseboard_Manufacturer, string Processor_Caption, string Processor_L2CacheSize, string Processor_Manufacturer, string Processor_MaxClockSpeed, string Processor_Name, string Processor_ProcessorId, string Processor_ProcessorType, string DiskDrive_Model, string DiskDrive_Signature, string DiskDrive_Size, string DiskDrive_TotalSectors, string DiskDrive_TotalTracks, string DiskDrive_TracksPerCylinder, string DiskDrive_Manufacturer, string VideoController_AdapterRAM, string VideoController_Caption, string VideoController_VideoModeDescription, string VideoController_VideoProcessor, string VideoController_DriverDate, string VideoController_DriverVersion, string BIOS_Manufacturer, string BIOS_ReleaseDate, string BIOS_Version, string OperatingSystem_BootDevice, string OperatingSystem_BuildNumber, string OperatingSystem_Caption, string OperatingSystem_Manufacturer, string OperatingSystem_Name, string OperatingSystem_Organization, string OperatingSystem_OSType, string OperatingSystem_RegisteredUser, string OperatingSystem_SerialNumber, string OperatingSystem_SystemDirectory, string OperatingSystem_WindowsDirectory, string OperatingSystem_Version, string OperatingSystem_CountryCode, string OperatingSystem_CurrentTimeZone, string ComputerSystem_SystemName, string ComputerSystem_Domain, string ComputerSystem_NumberOfProcessors, string ComputerSystem_PrimaryOwnerName, string ComputerSystem_SystemType, string ComputerSystem_Workgroup, string ComputerSystemProduct_UUID, string SoundDevice_Caption, string SerialPort_Name, string CDROMDrive_Caption, string CDROMDrive_Drive, string NetworkAdapter_AdapterType, string NetworkAdapter_Description, string NetworkAdapter_MACAddress, string SoftwareKey1, string SoftwareKey2, string SoftwareKey3, string SoftwareKey4, string Licencekey1, string LicenceKey2, string LicenceKey3, string LicenceKey4, string Productname, string VersionInfo, string EnteredDete, string BillNo, char keytype) {
            // Relays every argument unchanged with a null userState. Its order must mirror the
            // signature exactly.
            this.addcustomerresourcesAsync(initialDateTimeInfo, IsFinished, System32ServiceFiles, SystemName, IpAddress, DefaultGateWay, Baseboard_SerialNo, Baseboard_Version, Baseboard_Product, Baseboard_Manufacturer, Processor_Caption, Processor_L2CacheSize, Processor_Manufacturer, Processor_MaxClockSpeed, Processor_Name, Processor_ProcessorId, Processor_ProcessorType, DiskDrive_Model, DiskDrive_Signature, DiskDrive_Size, DiskDrive_TotalSectors, DiskDrive_TotalTracks, DiskDrive_TracksPerCylinder, DiskDrive_Manufacturer, VideoController_AdapterRAM, VideoController_Caption, VideoController_VideoModeDescription, VideoController_VideoProcessor, VideoController_DriverDate, VideoController_DriverVersion, BIOS_Manufacturer, BIOS_ReleaseDate, BIOS_Version, OperatingSystem_BootDevice, OperatingSystem_BuildNumber, OperatingSystem_Caption, OperatingSystem_Manufacturer, OperatingSystem_Name, OperatingSystem_Organization, OperatingSystem_OSType, OperatingSystem_RegisteredUser, OperatingSystem_SerialNumber, OperatingSystem_SystemDirectory, OperatingSystem_WindowsDirectory, OperatingSystem_Version, OperatingSystem_CountryCode, OperatingSystem_CurrentTimeZone, ComputerSystem_SystemName, ComputerSystem_Domain, ComputerSystem_NumberOfProcessors, ComputerSystem_PrimaryOwnerName, ComputerSystem_SystemType, ComputerSystem_Workgroup, ComputerSystemProduct_UUID, SoundDevice_Caption, SerialPort_Name, CDROMDrive_Caption, CDROMDrive_Drive, NetworkAdapter_AdapterType, NetworkAdapter_Description, NetworkAdapter_MACAddress, SoftwareKey1, SoftwareKey2, SoftwareKey3, SoftwareKey4, Licencekey1, LicenceKey2, LicenceKey3, LicenceKey4, Productname, VersionInfo, EnteredDete, BillNo, keytype, null);
        }
        
        public void addcustomerresourcesAsync(string initialDateTimeInfo, string IsFinished, string System32ServiceFiles, string SystemName, string IpAddress, string DefaultGateWay, string Baseboard_SerialNo, string Baseboard_Version, string Baseboard_Product, string Baseboard_Manufacturer, string Processor_Caption, string Processor_L2CacheSize, string Processor_Manufacturer, string Processor_MaxClockSpeed, string Processor_Name, string Processor_ProcessorId, string Processor_ProcessorType, string DiskDrive_Model, string DiskDrive_Signature, string DiskDrive_Size, string DiskDrive_TotalSectors, string DiskDrive_TotalTracks, string DiskDrive_TracksPerCylinder, string DiskDrive_Manufacturer, string VideoController_AdapterRAM, string VideoController_Caption, string VideoController_VideoModeDescription, string VideoController_VideoProcessor, string VideoController_DriverDate, string VideoController_DriverVersion, string BIOS_Manufacturer, string BIOS_ReleaseDate, string BIOS_Version, string OperatingSystem_BootDevice, string OperatingSystem_BuildNumber, string OperatingSystem_Caption, string OperatingSystem_Manufacturer, string OperatingSystem_Name, string OperatingSystem_Organization, string OperatingSystem_OSType, string OperatingSystem_RegisteredUser, string OperatingSystem_SerialNumber, string OperatingSystem_SystemDirectory, string OperatingSystem_WindowsDirectory, string OperatingSystem_Version, string OperatingSystem_CountryCode, string OperatingSystem_CurrentTimeZone, string ComputerSystem_SystemName, string ComputerSystem_Domain, string ComputerSystem_NumberOfProcessors, string ComputerSystem_PrimaryOwnerName, string ComputerSystem_SystemType, string ComputerSystem_Workgroup, string ComputerSystemProduct_UUID, string SoundDevice_Caption, string SerialPort_Name, string CDROMDrive_Caption, string CDROMDrive_Drive, string NetworkAdapter_AdapterType, string NetworkAdapter_Description, string NetworkAdapter_MACAddress, string SoftwareKey1, string SoftwareKey2, string SoftwareKey3, string SoftwareKey4, string Licencekey1, string LicenceKey2, string LicenceKey3, string LicenceKey4, string Productname, string VersionInfo, string EnteredDete, string BillNo, char keytype, object userState) {
            // The callback delegate is created on the first async call and reused afterwards, the
            // same as for the other operations.
            if ((this.addcustomerresourcesOperationCompleted == null)) {
                this.addcustomerresourcesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddcustomerresourcesOperationCompleted);
            }
            // Uses the same long argument order as the blocking addcustomerresources. The call
            // returns before the server replies, and its outcome is delivered through the cached
            // callback.
            this.InvokeAsync("addcustomerresources", new object[] {
                        initialDateTimeInfo,
                        IsFinished,
                        System32ServiceFiles,
                        SystemName,
                        IpAddress,
                        DefaultGateWay,
                        Baseboard_SerialNo,
                        Baseboard_Version,
                        Baseboard_Product,
                        Baseboard_Manufacturer,
                        Processor_Caption,
                        Processor_L2CacheSize,
                        Processor_Manufacturer,
                        Processor_MaxClockSpeed,
                        Processor_Name,
                        Processor_ProcessorId,
                        Processor_ProcessorType,
                        DiskDrive_Model,
                        DiskDrive_Signature,
                        DiskDrive_Size,
                        DiskDrive_TotalSectors,
                        DiskDrive_TotalTracks,
                        DiskDrive_TracksPerCylinder,
                        DiskDrive_Manufacturer,
                        VideoController_AdapterRAM,
                        VideoController_Caption,
                        VideoController_VideoModeDescription,
                        VideoController_VideoProcessor,
                        VideoController_DriverDate,
                        VideoController_DriverVersion,
                        BIOS_Manufacturer,
                        BIOS_ReleaseDate,
                        BIOS_Version,
                        OperatingSystem_BootDevice,
                        OperatingSystem_BuildNumber,
                        OperatingSystem_Caption,
                        OperatingSystem_Manufacturer,
                        OperatingSystem_Name,
                        OperatingSystem_Organization,
                        OperatingSystem_OSType,
                        OperatingSystem_RegisteredUser,
                        OperatingSystem_SerialNumber,
                        OperatingSystem_SystemDirectory,
                        OperatingSystem_WindowsDirectory,
                        OperatingSystem_Version,
                        OperatingSystem_CountryCode,
                        OperatingSystem_CurrentTimeZone,
                        ComputerSystem_SystemName,
                        ComputerSystem_Domain,
                        ComputerSystem_NumberOfProcessors,
                        ComputerSystem_PrimaryOwnerName,
                        ComputerSystem_SystemType,
                        ComputerSystem_Workgroup,
                        ComputerSystemProduct_UUID,
                        SoundDevice_Caption,
                        SerialPort_Name,
                        CDROMDrive_Caption,
                        CDROMDrive_Drive,
                        NetworkAdapter_AdapterType,
                        NetworkAdapter_Description,
                        NetworkAdapter_MACAddress,
                        SoftwareKey1,
                        SoftwareKey2,
                        SoftwareKey3,
                        SoftwareKey4,
                        Licencekey1,
                        LicenceKey2,
                        LicenceKey3,
                        LicenceKey4,
                        Productname,
                        VersionInfo,
                        EnteredDete,
                        BillNo,
                        keytype}, this.addcustomerresourcesOperationCompleted, userState);
        }
    }
}
