namespace BulkEmail.com.selfip.talletec {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://tempuri.org/")]
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback InsertKeyDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateKeyDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBillDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllEmployeesCallingNamesOperationCompleted;
        
        private System.Threading.SendOrPostCallback gettempsoftwaredetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getkeydetails_datewiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckkeydetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBillDetails_BillNoWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUserSendDetails_BillNoWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getKeyDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPaymentStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllpaymentdetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllEmployeeSalesDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllKeyDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getKeyDetails_PaymentWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddNewUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback changepasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback checklogindetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback deletelogtabledetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback deletepaymentdetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback deletesoftwaresOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteSalesDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteEmployeeSalesDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllEmplyeesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCustomerDetails_CompanyIDWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getlogtabledetails_dateWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBillDetails_CustomerIdWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCompanyDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getcompanydetails_CompanyIdWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCompanysOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCustomerDetails_BillNowiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getpaymentdetails_BillNoWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getpaymentdetailsSalesDateWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEmployeeSalesDetailsSalesDateWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getKeyDetailsSalesDateWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getusersendKeyDetailsSalesDateWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPaymentdetails_DateWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEmployeeSalesDetailsPaymentDateWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getKeyDetailsPaymentsDateWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getusersendKeyDetailsPaymentsDateWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSalesDetailsPaymentDateWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSalesDetailsSalesDatewiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getallSalesDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllUserSendKeyDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPaymentstatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSalesLine_BillNoWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSalesLine_CustomerNameWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSoftwaresOperationCompleted;
        
        private System.Threading.SendOrPostCallback getproductdetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUserSendDetails_EmpNameWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertCardDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertChequeDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertCompanyDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertCustomerDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertEmployeeDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertEmployeeSalesDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertLogTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertOperatorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback insertpaymentdetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertPaymentStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback insertProductDetilsOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertSalesDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertSalesLineOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertSoftwaresOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUserSendDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCustomerDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateEmployeeDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatepaymentdetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSalesLineOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateCancelledOrdersOperationCompleted;
        
        private System.Threading.SendOrPostCallback getordersLandLineWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSalesDetails_ProductNamwWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getchequedetails_datewiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSalesLine_CompanyIdWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCardDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getChequeDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback checkbillNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getKeyDetails_BillNoWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEmployeeSalesDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getordersMobilePhoneWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCompanyDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateAuthenticationModeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllusersOperationCompleted;
        
        private System.Threading.SendOrPostCallback getrolesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCustomerDetailsCustomerIDwiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSalesDetails_BillNoWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getMaxBillNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCustomerDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSalesBill_DetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getlogtabledetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getOperatorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEmployeeDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getauthenticationmodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getTestingKeyDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertTestingKeyDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getbilldetailswithpaymentsforReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEmployeeSalesDetailsforIncentivesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBookedPersonSalesDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback insertsentdetailsfortestingOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertCallingNamesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getsenddetailsfortestingOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCallingNamesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUsersentdetails_datewiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUsersentdetailsfortesting_datewiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSalesLineDetails_datewiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getcallingname_EmpIdWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBillReferenceDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback insertBillRefereceDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getchecquedetails_BillNoWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getKeyDetails_customerNameWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBillReferenceDetails_BillNoWiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getchequeNosOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateChequeDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ShowKeysOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertBillDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback addcustomerresourcesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getcutomerresourcesOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public Service() {
            this.Url = global::BulkEmail.Properties.Settings.Default.Email_All_XP_com_selfip_talletec_Service;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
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
        public event InsertKeyDetailsCompletedEventHandler InsertKeyDetailsCompleted;
        
        /// <remarks/>
        public event updateKeyDetailsCompletedEventHandler updateKeyDetailsCompleted;
        
        /// <remarks/>
        public event getBillDetailsCompletedEventHandler getBillDetailsCompleted;
        
        /// <remarks/>
        public event getAllEmployeesCallingNamesCompletedEventHandler getAllEmployeesCallingNamesCompleted;
        
        /// <remarks/>
        public event gettempsoftwaredetailsCompletedEventHandler gettempsoftwaredetailsCompleted;
        
        /// <remarks/>
        public event getkeydetails_datewiseCompletedEventHandler getkeydetails_datewiseCompleted;
        
        /// <remarks/>
        public event CheckkeydetailsCompletedEventHandler CheckkeydetailsCompleted;
        
        /// <remarks/>
        public event getBillDetails_BillNoWiseCompletedEventHandler getBillDetails_BillNoWiseCompleted;
        
        /// <remarks/>
        public event getUserSendDetails_BillNoWiseCompletedEventHandler getUserSendDetails_BillNoWiseCompleted;
        
        /// <remarks/>
        public event getKeyDetailsCompletedEventHandler getKeyDetailsCompleted;
        
        /// <remarks/>
        public event getPaymentStatusCompletedEventHandler getPaymentStatusCompleted;
        
        /// <remarks/>
        public event getAllpaymentdetailsCompletedEventHandler getAllpaymentdetailsCompleted;
        
        /// <remarks/>
        public event getAllEmployeeSalesDetailsCompletedEventHandler getAllEmployeeSalesDetailsCompleted;
        
        /// <remarks/>
        public event getAllKeyDetailsCompletedEventHandler getAllKeyDetailsCompleted;
        
        /// <remarks/>
        public event getKeyDetails_PaymentWiseCompletedEventHandler getKeyDetails_PaymentWiseCompleted;
        
        /// <remarks/>
        public event AddNewUserCompletedEventHandler AddNewUserCompleted;
        
        /// <remarks/>
        public event changepasswordCompletedEventHandler changepasswordCompleted;
        
        /// <remarks/>
        public event checklogindetailsCompletedEventHandler checklogindetailsCompleted;
        
        /// <remarks/>
        public event deletelogtabledetailsCompletedEventHandler deletelogtabledetailsCompleted;
        
        /// <remarks/>
        public event deletepaymentdetailsCompletedEventHandler deletepaymentdetailsCompleted;
        
        /// <remarks/>
        public event deletesoftwaresCompletedEventHandler deletesoftwaresCompleted;
        
        /// <remarks/>
        public event deleteSalesDetailsCompletedEventHandler deleteSalesDetailsCompleted;
        
        /// <remarks/>
        public event deleteEmployeeSalesDetailsCompletedEventHandler deleteEmployeeSalesDetailsCompleted;
        
        /// <remarks/>
        public event getAllEmplyeesCompletedEventHandler getAllEmplyeesCompleted;
        
        /// <remarks/>
        public event getCustomerDetails_CompanyIDWiseCompletedEventHandler getCustomerDetails_CompanyIDWiseCompleted;
        
        /// <remarks/>
        public event getlogtabledetails_dateWiseCompletedEventHandler getlogtabledetails_dateWiseCompleted;
        
        /// <remarks/>
        public event getBillDetails_CustomerIdWiseCompletedEventHandler getBillDetails_CustomerIdWiseCompleted;
        
        /// <remarks/>
        public event getCompanyDetailsCompletedEventHandler getCompanyDetailsCompleted;
    }
}
