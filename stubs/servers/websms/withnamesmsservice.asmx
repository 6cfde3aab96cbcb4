<%@ WebService Language="C#" Class="WithNameSMSService" %>
// Stand-in of the web site's sender-name SMS service (not part of the product): each SMS sent or
// scheduled through it is recorded in WebSmsStore and spends one point of the sender id (the
// user's first one when none is given); nothing is sent when the points do not cover it. Reports
// and the live status come from what was recorded: an SMS is "Scheduled" until its time, then
// "Sent". The operations and SOAP actions (ReportsByDate, ReportsBySenderID) are those the
// program's proxy BulkEmail.WithNameService.WithNameSMSService calls.
using System;
using System.Data;
using System.Web.Services;

[WebService(Namespace = "http://tempuri.org/")]
public class WithNameSMSService : WebService
{
    [WebMethod]
    public string SendSingleWithNameSMS(string Username, string Password, string MobileNumber, string Message)
    {
        return Send(Username, Password, null, DateTime.Now, new string[] { MobileNumber }, new string[] { Message });
    }

    [WebMethod]
    public string SendSingleWithNameSMSBySenderID(string Username, string Password, string MobileNumber, string Message, string SenderID)
    {
        return Send(Username, Password, SenderID, DateTime.Now, new string[] { MobileNumber }, new string[] { Message });
    }

    [WebMethod]
    public string SendScheduleWithNameSMS(string Username, string Password, string MobileNumber, string Message, DateTime ScheduleDateAndTime)
    {
        return Send(Username, Password, null, ScheduleDateAndTime, new string[] { MobileNumber }, new string[] { Message });
    }

    /// <summary>Sends one SMS for each row of dtMessage (columns MobileNo and Message).</summary>
    [WebMethod]
    public string SendBulkWithNameSMS(string Username, string Password, DataTable dtMessage, string SenderID)
    {
        string[] numbers = new string[dtMessage.Rows.Count], messages = new string[dtMessage.Rows.Count];
        for (int i = 0; i < numbers.Length; i++)
        {
            numbers[i] = dtMessage.Rows[i]["MobileNo"].ToString();
            messages[i] = dtMessage.Rows[i]["Message"].ToString();
        }
        return Send(Username, Password, SenderID, DateTime.Now, numbers, messages);
    }

    [WebMethod]
    public long GetWithNamePointsByUserName(string Username, string Password, string SenderID)
    {
        return WebSmsStore.Use(false, ds => (long)Sender(ds, Username, Password, SenderID)["Points"]);
    }

    [WebMethod(MessageName = "ReportsByDate")]
    public DataTable GetWithNameReportsByDate(string Username, string Password, DateTime FromDate, DateTime ToDate, string SenderID)
    {
        return Status(WebSmsStore.Report(Username, Password, "SMS", "SenderID", SenderID, "SentDate", FromDate, ToDate));
    }

    [WebMethod(MessageName = "ReportsBySenderID")]
    public DataTable GetWithNameReportsBySenderID(string Username, string Password, string SenderID)
    {
        return Status(WebSmsStore.Report(Username, Password, "SMS", "SenderID", SenderID, "SentDate", new DateTime(1900, 1, 1), new DateTime(9999, 1, 1)));
    }

    /// <summary>The live status: today's SMS of the sender id.</summary>
    [WebMethod]
    public DataTable GetSMSStatus(string Username, string Password, string SenderID)
    {
        return Status(WebSmsStore.Report(Username, Password, "SMS", "SenderID", SenderID, "SentDate", DateTime.Today, DateTime.Today.AddDays(1)));
    }

    static DataTable Status(DataTable sms)
    {
        sms.Columns.Add("Status");
        foreach (DataRow row in sms.Rows)
            row["Status"] = (DateTime)row["SentDate"] > DateTime.Now ? "Scheduled" : "Sent";
        return sms;
    }

    /// <summary>The account row of the sender id (or the user's first); a wrong login or an unknown sender id is a fault.</summary>
    static DataRow Sender(DataSet ds, string user, string password, string senderId)
    {
        DataRow[] accounts = WebSmsStore.Accounts(ds, user, password);
        if (accounts.Length == 0)
            throw new UnauthorizedAccessException("Invalid username or password");
        foreach (DataRow account in accounts)
            if (string.IsNullOrEmpty(senderId) || string.Equals(account["SenderID"].ToString(), senderId, StringComparison.OrdinalIgnoreCase))
                return account;
        throw new ArgumentException("Unknown sender id " + senderId);
    }

    static string Send(string user, string password, string senderId, DateTime at, string[] numbers, string[] messages)
    {
        return WebSmsStore.Use(true, delegate(DataSet ds)
        {
            DataRow account;
            try
            {
                account = Sender(ds, user, password, senderId);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            if ((long)account["Points"] < numbers.Length)
                return "Insufficient points: " + account["Points"];
            for (int i = 0; i < numbers.Length; i++)
                ds.Tables["SMS"].Rows.Add(user, account["SenderID"], numbers[i], messages[i], at);
            account["Points"] = (long)account["Points"] - numbers.Length;
            return (at > DateTime.Now ? "Scheduled " : "Sent ") + numbers.Length + " SMS, points left " + account["Points"];
        });
    }
}
