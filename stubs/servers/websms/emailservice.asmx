<%@ WebService Language="C#" Class="EmailService" %>
// Stand-in of the web site's e-mail tracking service (not part of the product): logins checked
// against the accounts in WebSmsStore, and the blocked addresses and read receipts that the
// tracking pages Unsubscripe.aspx and DravelorReceipt.aspx recorded. The operations are those the
// program's proxy BulkEmail.EmailService.EmailService calls.
using System;
using System.Data;
using System.Web.Services;

[WebService(Namespace = "http://tempuri.org/")]
public class EmailService : WebService
{
    static readonly DateTime First = new DateTime(1900, 1, 1), Last = new DateTime(9999, 1, 1);

    [WebMethod]
    public bool VerifyLogin(string Username, string Password)
    {
        return WebSmsStore.Use(false, ds => WebSmsStore.Accounts(ds, Username, Password).Length > 0);
    }

    [WebMethod]
    public DataTable GetBlockedAddressByUsername(string Username, string Password)
    {
        return WebSmsStore.Report(Username, Password, "Blocked", "FromAddress", null, "BlockedDate", First, Last);
    }

    [WebMethod]
    public DataTable GetBlockedAddressByDate(string Username, string Password, DateTime FromDate, DateTime ToDate)
    {
        return WebSmsStore.Report(Username, Password, "Blocked", "FromAddress", null, "BlockedDate", FromDate, ToDate);
    }

    [WebMethod]
    public DataTable GetBlockedAddressByUsernameAndFromAdress(string Username, string Password, string FromAddress)
    {
        return WebSmsStore.Report(Username, Password, "Blocked", "FromAddress", FromAddress, "BlockedDate", First, Last);
    }

    [WebMethod]
    public DataTable GetBlockedAddressByDateAndFromAddress(string Username, string Password, string FromAddress, DateTime FromDate, DateTime ToDate)
    {
        return WebSmsStore.Report(Username, Password, "Blocked", "FromAddress", FromAddress, "BlockedDate", FromDate, ToDate);
    }

    [WebMethod]
    public DataTable GetReadReceiptByUserName(string Username, string Password)
    {
        return WebSmsStore.Report(Username, Password, "ReadReceipt", "FromAddress", null, "ReadDate", First, Last);
    }

    [WebMethod]
    public DataTable GetReadReceiptByUserNameAndDate(string Username, string Password, DateTime FromDate, DateTime ToDate)
    {
        return WebSmsStore.Report(Username, Password, "ReadReceipt", "FromAddress", null, "ReadDate", FromDate, ToDate);
    }

    [WebMethod]
    public DataTable GetReadReceiptByFromAddress(string Username, string Password, string FromAddress)
    {
        return WebSmsStore.Report(Username, Password, "ReadReceipt", "FromAddress", FromAddress, "ReadDate", First, Last);
    }

    [WebMethod]
    public DataTable GetReadReceiptByFromAddressAndDate(string Username, string Password, string FromAddress, DateTime FromDate, DateTime ToDate)
    {
        return WebSmsStore.Report(Username, Password, "ReadReceipt", "FromAddress", FromAddress, "ReadDate", FromDate, ToDate);
    }

    [WebMethod]
    public DataTable GetReadReceiptByToAddressAndDate(string Username, string Password, string ToAddress, DateTime FromDate, DateTime ToDate)
    {
        return WebSmsStore.Report(Username, Password, "ReadReceipt", "ToAddress", ToAddress, "ReadDate", FromDate, ToDate);
    }

    [WebMethod]
    public DataTable GetReadReceiptByMailID(string Username, string Password, long MailID)
    {
        return WebSmsStore.Report(Username, Password, "ReadReceipt", "MailID", MailID.ToString(), "ReadDate", First, Last);
    }
}
