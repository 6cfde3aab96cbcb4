/*
 * Completion plumbing for the asynchronous calls of the Service web service proxy. The partial
 * Service class declares the completion events that handlers subscribe to, raises one of them from
 * its operation callback, and checks whether a URL points at a local server. The delegates below
 * fix each handler's signature. Most take plain AsyncCompletedEventArgs and so get only the error,
 * cancel flag and user state. The typed argument classes near the end add a Result property that
 * rethrows a failure before it casts the first returned value.
 */
namespace BulkEmail.com.selfip.talletec {
    // The completion delegates and event arguments the proxy names, in the generated proxies' shape.
    public partial class Service {
        // Service.WebMethods.cs raises its completions through these events.
        public event getSalesLineDetails_datewiseCompletedEventHandler getSalesLineDetails_datewiseCompleted;
        /// <summary>
        /// Like the event above, each event from here down uses a typed delegate declared further
        /// below, so its subscribers get a Result as well as the status.
        /// </summary>
        public event getcallingname_EmpIdWiseCompletedEventHandler getcallingname_EmpIdWiseCompleted;
        public event getBillReferenceDetailsCompletedEventHandler getBillReferenceDetailsCompleted;
        public event insertBillRefereceDetailsCompletedEventHandler insertBillRefereceDetailsCompleted;
        public event getchecquedetails_BillNoWiseCompletedEventHandler getchecquedetails_BillNoWiseCompleted;
        public event getKeyDetails_customerNameWiseCompletedEventHandler getKeyDetails_customerNameWiseCompleted;
        public event GetBillReferenceDetails_BillNoWiseCompletedEventHandler GetBillReferenceDetails_BillNoWiseCompleted;
        public event getchequeNosCompletedEventHandler getchequeNosCompleted;
        public event UpdateChequeDetailsCompletedEventHandler UpdateChequeDetailsCompleted;
        public event ShowKeysCompletedEventHandler ShowKeysCompleted;
        public event InsertBillDetailsCompletedEventHandler InsertBillDetailsCompleted;
        public event addcustomerresourcesCompletedEventHandler addcustomerresourcesCompleted;

        /// <summary>
        /// Callback for the addcustomerresources call. With no subscriber it does nothing.
        /// Otherwise it copies the results, error, cancel flag and user state of the
        /// InvokeCompletedEventArgs into the typed arguments that the event hands on.
        /// </summary>
        private void OnaddcustomerresourcesOperationCompleted(object arg) {
            if ((this.addcustomerresourcesCompleted != null)) {
                // The cast throws InvalidCastException if the callback is handed any other kind of
                // object.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addcustomerresourcesCompleted(this, new addcustomerresourcesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private bool IsLocalFileSystemWebService(string url) {
            // Null or empty URLs return false before any Uri is built.
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // A relative or malformed URL makes this constructor throw UriFormatException.
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// The handlers of the insert calls, AddNewUser through InsertUserSendDetails, take plain
    /// AsyncCompletedEventArgs, so they can learn only whether the call failed or was cancelled and
    /// which user state it carried.
    /// </summary>
    public delegate void AddNewUserCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void CheckkeydetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void InsertCardDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void InsertChequeDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void InsertCompanyDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void InsertCustomerDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void InsertEmployeeDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void InsertEmployeeSalesDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// As with every delegate in this plain group, the arguments hold no return value, and Error
    /// stays null when the call succeeds.
    /// </summary>
    public delegate void InsertKeyDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void InsertLogTableCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void InsertOperatorsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void InsertPaymentStatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void InsertSalesDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void InsertSalesLineCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void InsertSoftwaresCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void InsertTestingKeyDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void InsertUserSendDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// The update delegates also hand their handlers nothing but status, so a handler must check
    /// Error and Cancelled before it treats the update as done.
    /// </summary>
    public delegate void UpdateCompanyDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void UpdateCustomerDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void UpdateEmployeeDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void UpdateSalesLineCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void UpdatepaymentdetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// changepassword, checkbillNo and checklogindetails share the plain signature too, so no
    /// outcome of a check arrives in these arguments.
    /// </summary>
    public delegate void changepasswordCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void checkbillNoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void checklogindetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// The delete handlers get the same three status fields and no count of removed rows.
    /// </summary>
    public delegate void deleteEmployeeSalesDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void deleteSalesDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void deletelogtabledetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void deletepaymentdetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void deletesoftwaresCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// The get handlers from here down also receive only the base status fields, unlike the typed
    /// handlers near the end, whose arguments add Result.
    /// </summary>
    public delegate void getAllEmployeeSalesDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getAllEmployeesCallingNamesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// C# matches identifiers exactly, so this delegate is found only under the spelling written
    /// here.
    /// </summary>
    public delegate void getAllEmplyeesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getAllKeyDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getAllUserSendKeyDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getAllpaymentdetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getAllusersCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// The three getBillDetails delegates differ only in name; any method with an object sender and
    /// AsyncCompletedEventArgs parameters can be assigned to each of them.
    /// </summary>
    public delegate void getBillDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getBillDetails_BillNoWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getBillDetails_CustomerIdWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getBookedPersonSalesDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getCardDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getChequeDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getCompanyDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getCompanysCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// The customer-details delegates follow the same pattern, and a single handler method can
    /// serve all four.
    /// </summary>
    public delegate void getCustomerDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getCustomerDetailsCustomerIDwiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getCustomerDetails_BillNowiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getCustomerDetails_CompanyIDWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// The employee delegates likewise pass no employee data to their handlers.
    /// </summary>
    public delegate void getEmployeeDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getEmployeeSalesDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getEmployeeSalesDetailsPaymentDateWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getEmployeeSalesDetailsSalesDateWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getEmployeeSalesDetailsforIncentivesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// The key-details delegates, by date, by bill number and by payment, share the one plain
    /// signature.
    /// </summary>
    public delegate void getKeyDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getKeyDetailsPaymentsDateWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getKeyDetailsSalesDateWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getKeyDetails_BillNoWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getKeyDetails_PaymentWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getMaxBillNoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getOperatorsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// getPaymentStatus here and getPaymentstatus below differ only in the case of one letter; C#
    /// treats them as two separate types.
    /// </summary>
    public delegate void getPaymentStatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getPaymentdetails_DateWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getPaymentstatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// The sales delegates from here on carry only status as well; whichever sort order their names
    /// mention, nothing of it reaches the arguments.
    /// </summary>
    public delegate void getSalesBill_DetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getSalesDetailsPaymentDateWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getSalesDetailsSalesDatewiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getSalesDetails_BillNoWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getSalesDetails_ProductNamwWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getSalesLine_BillNoWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getSalesLine_CompanyIdWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getSalesLine_CustomerNameWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// getSoftwares and getTestingKeyDetails follow the same plain form.
    /// </summary>
    public delegate void getSoftwaresCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getTestingKeyDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getUserSendDetails_BillNoWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getUserSendDetails_EmpNameWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getallSalesDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getauthenticationmodeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getbilldetailswithpaymentsforReportCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// The date-wise and company-wise delegates here keep the plain form; only the typed date-wise
    /// sales-line delegate further below returns a value.
    /// </summary>
    public delegate void getchequedetails_datewiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getcompanydetails_CompanyIdWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getkeydetails_datewiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getlogtabledetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getlogtabledetails_dateWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// The two orders delegates, by land line and by mobile phone, share this signature.
    /// </summary>
    public delegate void getordersLandLineWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getordersMobilePhoneWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getpaymentdetailsSalesDateWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getpaymentdetails_BillNoWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getproductdetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getrolesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void gettempsoftwaredetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// The usersend key-details delegates, by payment date and by sales date, follow the same form.
    /// </summary>
    public delegate void getusersendKeyDetailsPaymentsDateWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void getusersendKeyDetailsSalesDateWiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// insertProductDetils is spelt as shown, and any code naming it must use the same spelling.
    /// </summary>
    public delegate void insertProductDetilsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void insertpaymentdetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void insertsentdetailsfortestingCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// These last plain delegates, for the authentication mode, cancelled orders and key details
    /// updates, close the group without a return value.
    /// </summary>
    public delegate void updateAuthenticationModeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void updateCancelledOrdersCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void updateKeyDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// The typed handler for the GetBillReferenceDetails_BillNoWiseCompleted event above; its
    /// Result gives results[0] as a byte array, or null if the service returned none.
    /// </summary>
    public delegate void GetBillReferenceDetails_BillNoWiseCompletedEventHandler(object sender, GetBillReferenceDetails_BillNoWiseCompletedEventArgs e);

    public partial class GetBillReferenceDetails_BillNoWiseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the call's return values in order; only element 0 is read.
        /// </summary>
        private object[] results;
        /// <summary>
        /// The error, cancel flag and user state go to the base class, which Result checks.
        /// </summary>
        internal GetBillReferenceDetails_BillNoWiseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public byte[] Result {
            get {
                // Throws when Error is set or the call was cancelled, before the array is touched.
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The delegate of the InsertBillDetailsCompleted event declared above; its arguments carry an
    /// int result.
    /// </summary>
    public delegate void InsertBillDetailsCompletedEventHandler(object sender, InsertBillDetailsCompletedEventArgs e);

    public partial class InsertBillDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertBillDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxing a null results[0] throws NullReferenceException, and a value boxed as
                // any type other than int throws InvalidCastException.
                return ((int)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The delegate of ShowKeysCompleted, whose Result is a byte array.
    /// </summary>
    public delegate void ShowKeysCompletedEventHandler(object sender, ShowKeysCompletedEventArgs e);

    public partial class ShowKeysCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ShowKeysCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The cast hands back the array object held in results, so changes to it show in
                // later reads of Result.
                return ((byte[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The delegate of UpdateChequeDetailsCompleted, which gets an int through Result.
    /// </summary>
    public delegate void UpdateChequeDetailsCompletedEventHandler(object sender, UpdateChequeDetailsCompletedEventArgs e);

    public partial class UpdateChequeDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateChequeDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// OnaddcustomerresourcesOperationCompleted above builds these arguments from the
    /// InvokeCompletedEventArgs fields.
    /// </summary>
    public delegate void addcustomerresourcesCompletedEventHandler(object sender, addcustomerresourcesCompletedEventArgs e);

    public partial class addcustomerresourcesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal addcustomerresourcesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The same int unboxing rule as for InsertBillDetails applies here.
                return ((int)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The delegate of getBillReferenceDetailsCompleted, which is read as a byte array.
    /// </summary>
    public delegate void getBillReferenceDetailsCompletedEventHandler(object sender, getBillReferenceDetailsCompletedEventArgs e);

    public partial class getBillReferenceDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getBillReferenceDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The delegate of getKeyDetails_customerNameWiseCompleted, whose Result is also a byte array.
    /// </summary>
    public delegate void getKeyDetails_customerNameWiseCompletedEventHandler(object sender, getKeyDetails_customerNameWiseCompletedEventArgs e);

    public partial class getKeyDetails_customerNameWiseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getKeyDetails_customerNameWiseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }

    public delegate void getSalesLineDetails_datewiseCompletedEventHandler(object sender, getSalesLineDetails_datewiseCompletedEventArgs e);

    public partial class getSalesLineDetails_datewiseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getSalesLineDetails_datewiseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// The cast to object changes nothing, so the handler gets the value with its runtime type
        /// and must cast it itself.
        /// </summary>
        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The delegate of getcallingname_EmpIdWiseCompleted, whose Result is a byte array.
    /// </summary>
    public delegate void getcallingname_EmpIdWiseCompletedEventHandler(object sender, getcallingname_EmpIdWiseCompletedEventArgs e);

    public partial class getcallingname_EmpIdWiseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getcallingname_EmpIdWiseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The delegate of getchecquedetails_BillNoWiseCompleted, spelt as in its event above; its
    /// Result is a byte array.
    /// </summary>
    public delegate void getchecquedetails_BillNoWiseCompletedEventHandler(object sender, getchecquedetails_BillNoWiseCompletedEventArgs e);

    public partial class getchecquedetails_BillNoWiseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getchecquedetails_BillNoWiseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The delegate of getchequeNosCompleted, whose Result is a byte array as well.
    /// </summary>
    public delegate void getchequeNosCompletedEventHandler(object sender, getchequeNosCompletedEventArgs e);

    public partial class getchequeNosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getchequeNosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The delegate of insertBillRefereceDetailsCompleted, whose Result is an int.
    /// </summary>
    public delegate void insertBillRefereceDetailsCompletedEventHandler(object sender, insertBillRefereceDetailsCompletedEventArgs e);

    public partial class insertBillRefereceDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal insertBillRefereceDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Like the other int results, this throws unless results[0] holds a boxed int.
                return ((int)(this.results[0]));
            }
        }
    }
}
