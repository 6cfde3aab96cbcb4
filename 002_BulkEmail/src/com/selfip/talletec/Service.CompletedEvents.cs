/*
 * Declares the completion events of a SOAP web-service client proxy, one public event per remote
 * operation, on a partial class that derives from SoapHttpClientProtocol. In the event-based
 * asynchronous pattern that this base class supports, a caller subscribes a handler to the event
 * for an operation and then starts that operation asynchronously. When the call finishes, the
 * proxy reports the result or the error through that operation's event. Each event has its own
 * delegate type, so the signature of a handler and its event-argument type are fixed per
 * operation. The events are only declared here and hold no other shared state.
 */
namespace BulkEmail.com.selfip.talletec {


    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// A field-like event: its delegate stays null until a handler is added, so any code that
        /// raises it has to cope with having no subscribers. Handlers added after the asynchronous
        /// call has already completed do not receive that call's result.
        /// </summary>
        public event getcompanydetails_CompanyIdWiseCompletedEventHandler getcompanydetails_CompanyIdWiseCompleted;

        /// <summary>
        /// Each event pairs with a delegate type named after it. Renaming one without the other
        /// breaks this declaration or the code that subscribes to it.
        /// </summary>
        public event getCompanysCompletedEventHandler getCompanysCompleted;

        /// <summary>
        /// Bill-number-keyed operations such as this one and the next each report on their own
        /// event. A handler attached here never sees results from the payment lookup.
        /// </summary>
        public event getCustomerDetails_BillNowiseCompletedEventHandler getCustomerDetails_BillNowiseCompleted;

        public event getpaymentdetails_BillNoWiseCompletedEventHandler getpaymentdetails_BillNoWiseCompleted;

        /// <summary>
        /// The sales-date and payment-date variants below are separate events even where their
        /// names differ only in the date they filter on. Subscribing to one does not deliver
        /// results for the other.
        /// </summary>
        public event getpaymentdetailsSalesDateWiseCompletedEventHandler getpaymentdetailsSalesDateWiseCompleted;

        public event getEmployeeSalesDetailsSalesDateWiseCompletedEventHandler getEmployeeSalesDetailsSalesDateWiseCompleted;

        public event getKeyDetailsSalesDateWiseCompletedEventHandler getKeyDetailsSalesDateWiseCompleted;

        public event getusersendKeyDetailsSalesDateWiseCompletedEventHandler getusersendKeyDetailsSalesDateWiseCompleted;

        /// <summary>
        /// The spelling and casing of every event name must match exactly whatever subscribes to
        /// it, because C# names are case-sensitive. For example, getPaymentdetails_DateWise and
        /// getpaymentdetails_BillNoWise are distinct members.
        /// </summary>
        public event getPaymentdetails_DateWiseCompletedEventHandler getPaymentdetails_DateWiseCompleted;

        public event getEmployeeSalesDetailsPaymentDateWiseCompletedEventHandler getEmployeeSalesDetailsPaymentDateWiseCompleted;

        public event getKeyDetailsPaymentsDateWiseCompletedEventHandler getKeyDetailsPaymentsDateWiseCompleted;

        public event getusersendKeyDetailsPaymentsDateWiseCompletedEventHandler getusersendKeyDetailsPaymentsDateWiseCompleted;

        public event getSalesDetailsPaymentDateWiseCompletedEventHandler getSalesDetailsPaymentDateWiseCompleted;

        public event getSalesDetailsSalesDatewiseCompletedEventHandler getSalesDetailsSalesDatewiseCompleted;

        public event getallSalesDetailsCompletedEventHandler getallSalesDetailsCompleted;

        public event getAllUserSendKeyDetailsCompletedEventHandler getAllUserSendKeyDetailsCompleted;

        public event getPaymentstatusCompletedEventHandler getPaymentstatusCompleted;

        public event getSalesLine_BillNoWiseCompletedEventHandler getSalesLine_BillNoWiseCompleted;

        public event getSalesLine_CustomerNameWiseCompletedEventHandler getSalesLine_CustomerNameWiseCompleted;

        public event getSoftwaresCompletedEventHandler getSoftwaresCompleted;

        public event getproductdetailsCompletedEventHandler getproductdetailsCompleted;

        public event getUserSendDetails_EmpNameWiseCompletedEventHandler getUserSendDetails_EmpNameWiseCompleted;

        /// <summary>
        /// From here the Insert events begin. Like the lookups, each one fires once per completed
        /// asynchronous call, and failures are also reported through that call's event rather than
        /// thrown to the caller.
        /// </summary>
        public event InsertCardDetailsCompletedEventHandler InsertCardDetailsCompleted;

        public event InsertChequeDetailsCompletedEventHandler InsertChequeDetailsCompleted;

        public event InsertCompanyDetailsCompletedEventHandler InsertCompanyDetailsCompleted;

        public event InsertCustomerDetailsCompletedEventHandler InsertCustomerDetailsCompleted;

        public event InsertEmployeeDetailsCompletedEventHandler InsertEmployeeDetailsCompleted;

        public event InsertEmployeeSalesDetailsCompletedEventHandler InsertEmployeeSalesDetailsCompleted;

        public event InsertLogTableCompletedEventHandler InsertLogTableCompleted;

        public event InsertOperatorsCompletedEventHandler InsertOperatorsCompleted;

        public event insertpaymentdetailsCompletedEventHandler insertpaymentdetailsCompleted;

        public event InsertPaymentStatusCompletedEventHandler InsertPaymentStatusCompleted;

        public event insertProductDetilsCompletedEventHandler insertProductDetilsCompleted;

        public event InsertSalesDetailsCompletedEventHandler InsertSalesDetailsCompleted;

        public event InsertSalesLineCompletedEventHandler InsertSalesLineCompleted;

        public event InsertSoftwaresCompletedEventHandler InsertSoftwaresCompleted;

        public event InsertUserSendDetailsCompletedEventHandler InsertUserSendDetailsCompleted;

        /// <summary>
        /// The Update events follow the same rule. One subscribed handler receives every completion
        /// of its operation, so a handler shared by several concurrent calls must tell them apart,
        /// for example through the user state that is passed when each call starts.
        /// </summary>
        public event UpdateCustomerDetailsCompletedEventHandler UpdateCustomerDetailsCompleted;

        public event UpdateEmployeeDetailsCompletedEventHandler UpdateEmployeeDetailsCompleted;

        public event UpdatepaymentdetailsCompletedEventHandler UpdatepaymentdetailsCompleted;

        public event UpdateSalesLineCompletedEventHandler UpdateSalesLineCompleted;

        public event updateCancelledOrdersCompletedEventHandler updateCancelledOrdersCompleted;

        public event getordersLandLineWiseCompletedEventHandler getordersLandLineWiseCompleted;

        public event getSalesDetails_ProductNamwWiseCompletedEventHandler getSalesDetails_ProductNamwWiseCompleted;

        public event getchequedetails_datewiseCompletedEventHandler getchequedetails_datewiseCompleted;

        public event getSalesLine_CompanyIdWiseCompletedEventHandler getSalesLine_CompanyIdWiseCompleted;

        public event getCardDetailsCompletedEventHandler getCardDetailsCompleted;

        public event getChequeDetailsCompletedEventHandler getChequeDetailsCompleted;

        /// <summary>
        /// If the same handler instance is added twice, it runs twice per completion. Removing it
        /// once leaves one subscription in place.
        /// </summary>
        public event checkbillNoCompletedEventHandler checkbillNoCompleted;

        public event getKeyDetails_BillNoWiseCompletedEventHandler getKeyDetails_BillNoWiseCompleted;

        public event getEmployeeSalesDetailsCompletedEventHandler getEmployeeSalesDetailsCompleted;

        public event getordersMobilePhoneWiseCompletedEventHandler getordersMobilePhoneWiseCompleted;

        public event UpdateCompanyDetailsCompletedEventHandler UpdateCompanyDetailsCompleted;

        public event updateAuthenticationModeCompletedEventHandler updateAuthenticationModeCompleted;

        public event getAllusersCompletedEventHandler getAllusersCompleted;

        public event getrolesCompletedEventHandler getrolesCompleted;

        public event getCustomerDetailsCustomerIDwiseCompletedEventHandler getCustomerDetailsCustomerIDwiseCompleted;

        public event getSalesDetails_BillNoWiseCompletedEventHandler getSalesDetails_BillNoWiseCompleted;

        /// <summary>
        /// Subscribing and unsubscribing use the default event accessors. No ordering among
        /// handlers is promised beyond the order in which they were added.
        /// </summary>
        public event getMaxBillNoCompletedEventHandler getMaxBillNoCompleted;

        public event getCustomerDetailsCompletedEventHandler getCustomerDetailsCompleted;

        public event getSalesBill_DetailsCompletedEventHandler getSalesBill_DetailsCompleted;

        public event getlogtabledetailsCompletedEventHandler getlogtabledetailsCompleted;

        public event getOperatorsCompletedEventHandler getOperatorsCompleted;

        public event getEmployeeDetailsCompletedEventHandler getEmployeeDetailsCompleted;

        public event getauthenticationmodeCompletedEventHandler getauthenticationmodeCompleted;

        public event getTestingKeyDetailsCompletedEventHandler getTestingKeyDetailsCompleted;

        public event InsertTestingKeyDetailsCompletedEventHandler InsertTestingKeyDetailsCompleted;

        public event getbilldetailswithpaymentsforReportCompletedEventHandler getbilldetailswithpaymentsforReportCompleted;

        public event getEmployeeSalesDetailsforIncentivesCompletedEventHandler getEmployeeSalesDetailsforIncentivesCompleted;

        public event getBookedPersonSalesDetailsCompletedEventHandler getBookedPersonSalesDetailsCompleted;

        /// <summary>
        /// This is the last event of this part of the class. New remote operations need a matching
        /// event and delegate type declared alongside these to report completion.
        /// </summary>
        public event insertsentdetailsfortestingCompletedEventHandler insertsentdetailsfortestingCompleted;
    }
}
