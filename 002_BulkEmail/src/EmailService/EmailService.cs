/*
 * Each method sends a wrapped, literal SOAP request to Url, putting its arguments in order into
 * Invoke under the operation's name, and returns the first element of the response. Every call
 * carries the user name and password first, followed by the method's own filters. The operations
 * fall into two groups, blocked addresses and read receipts. Each group is narrowed by user, date
 * range, from-address, to-address or mail ID. VerifyLogin returns a bool, and every other method
 * returns a DataTable.
 */
namespace BulkEmail.EmailService {
    using System.Web.Services;
    using System.Web.Services.Protocols;


    /// <summary>
    /// Proxy of the e-mail tracking web service (logins, blocked addresses, read receipts), in the
    /// shape of the generated proxies beside it; its address is the setting
    /// Advanced_Email_All_EmailService_EmailService.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EmailServiceSoap", Namespace="http://tempuri.org/")]
    public class EmailService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public EmailService() {
            // The address is read once, when the object is made; a later change to the setting
            // does not reach this instance unless Url is set again.
            this.Url = global::BulkEmail.Properties.Settings.Default.Advanced_Email_All_EmailService_EmailService;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/VerifyLogin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool VerifyLogin(string Username, string Password) {
            // Invoke serializes the array in order as the child elements of the VerifyLogin
            // request, so their order and names must match the service's parameters; a SOAP fault
            // from the service is thrown as SoapException.
            object[] results = this.Invoke("VerifyLogin", new object[] {
                        Username,
                        Password});
            // The first response value is unboxed to bool, so a missing value throws instead of
            // reading as false.
            return ((bool)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBlockedAddressByUsername", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetBlockedAddressByUsername(string Username, string Password) {
            // Returns the blocked addresses of the given user, with no other filter.
            object[] results = this.Invoke("GetBlockedAddressByUsername", new object[] {
                        Username,
                        Password});
            // A cast to DataTable lets a null result pass through as null, so callers should check
            // it before reading Rows.
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetReadReceiptByUserName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetReadReceiptByUserName(string Username, string Password) {
            // Returns the read receipts of the given user, with no other filter.
            object[] results = this.Invoke("GetReadReceiptByUserName", new object[] {
                        Username,
                        Password});
            // Same cast as the other table methods: only the first response element is used.
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBlockedAddressByDate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetBlockedAddressByDate(string Username, string Password, System.DateTime FromDate, System.DateTime ToDate) {
            // FromDate and ToDate travel as dateTime values; whether ToDate is included in the
            // range is decided by the service.
            object[] results = this.Invoke("GetBlockedAddressByDate", new object[] {
                        Username,
                        Password,
                        FromDate,
                        ToDate});
            // The table's columns are those the service sends; this proxy does not shape or check
            // them.
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetReadReceiptByUserNameAndDate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetReadReceiptByUserNameAndDate(string Username, string Password, System.DateTime FromDate, System.DateTime ToDate) {
            // Read receipts of the user within the date range, with the dates in the same order as
            // in GetBlockedAddressByDate.
            object[] results = this.Invoke("GetReadReceiptByUserNameAndDate", new object[] {
                        Username,
                        Password,
                        FromDate,
                        ToDate});
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBlockedAddressByUsernameAndFromAdress", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetBlockedAddressByUsernameAndFromAdress(string Username, string Password, string FromAddress) {
            // The operation name must match the service's exactly, spelling included, both here
            // and in the SOAP action above.
            object[] results = this.Invoke("GetBlockedAddressByUsernameAndFromAdress", new object[] {
                        Username,
                        Password,
                        FromAddress});
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetReadReceiptByFromAddress", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetReadReceiptByFromAddress(string Username, string Password, string FromAddress) {
            // Read receipts of mails sent from FromAddress by the given user, with no date limit.
            object[] results = this.Invoke("GetReadReceiptByFromAddress", new object[] {
                        Username,
                        Password,
                        FromAddress});
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBlockedAddressByDateAndFromAddress", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetBlockedAddressByDateAndFromAddress(string Username, string Password, string FromAddress, System.DateTime FromDate, System.DateTime ToDate) {
            // FromAddress comes before the dates, so an argument order differing from the
            // service's parameter order would put values in the wrong elements.
            object[] results = this.Invoke("GetBlockedAddressByDateAndFromAddress", new object[] {
                        Username,
                        Password,
                        FromAddress,
                        FromDate,
                        ToDate});
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetReadReceiptByFromAddressAndDate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetReadReceiptByFromAddressAndDate(string Username, string Password, string FromAddress, System.DateTime FromDate, System.DateTime ToDate) {
            // Same filters as the blocked-address query above, applied to read receipts.
            object[] results = this.Invoke("GetReadReceiptByFromAddressAndDate", new object[] {
                        Username,
                        Password,
                        FromAddress,
                        FromDate,
                        ToDate});
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetReadReceiptByToAddressAndDate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetReadReceiptByToAddressAndDate(string Username, string Password, string ToAddress, System.DateTime FromDate, System.DateTime ToDate) {
            // The only query keyed on the recipient, ToAddress, rather than on the sender.
            object[] results = this.Invoke("GetReadReceiptByToAddressAndDate", new object[] {
                        Username,
                        Password,
                        ToAddress,
                        FromDate,
                        ToDate});
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetReadReceiptByMailID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetReadReceiptByMailID(string Username, string Password, long MailID) {
            // MailID is a long and goes as a 64-bit integer element; it selects the receipts of a
            // single mail.
            object[] results = this.Invoke("GetReadReceiptByMailID", new object[] {
                        Username,
                        Password,
                        MailID});
            return ((System.Data.DataTable)(results[0]));
        }
    }
}
