// Stand-in of the web SMS / e-mail tracking site (not part of the product): the data its two web
// services and its tracking pages share, kept in one XML file, $WEBSMS_DIR/websms.xml (default
// /tmp/bulkemail-websms). Accounts (one row per user and sender id, with its points) are written
// there by start-websms.sh or by hand; sent SMS, read receipts and blocked addresses are recorded
// by the services and pages. Each call loads the file and, when it changed something, saves it.
using System;
using System.Data;
using System.Globalization;
using System.IO;

public static class WebSmsStore
{
    static readonly object Gate = new object();

    public static string FilePath
    {
        get { return Path.Combine(Environment.GetEnvironmentVariable("WEBSMS_DIR") ?? "/tmp/bulkemail-websms", "websms.xml"); }
    }

    static DataSet Empty()
    {
        DataSet ds = new DataSet("websms");
        Table(ds, "Account", "UserName", "Password", "SenderID", "Points:Int64");
        Table(ds, "SMS", "UserName", "SenderID", "MobileNo", "Message", "SentDate:DateTime");
        Table(ds, "ReadReceipt", "UserName", "FromAddress", "ToAddress", "MailID:Int64", "AutoReply:Boolean", "ReadDate:DateTime");
        Table(ds, "Blocked", "UserName", "FromAddress", "BlockedAdress", "BlockedDate:DateTime");
        return ds;
    }

    static void Table(DataSet ds, string name, params string[] columns)
    {
        DataTable table = ds.Tables.Add(name);
        foreach (string column in columns)
        {
            string[] part = column.Split(':');
            table.Columns.Add(part[0], part.Length > 1 ? Type.GetType("System." + part[1]) : typeof(string));
        }
    }

    /// <summary>Runs work on the stored data under a lock; saves the data afterwards when save is set.</summary>
    public static T Use<T>(bool save, Func<DataSet, T> work)
    {
        lock (Gate)
        {
            DataSet ds = Empty();
            if (File.Exists(FilePath))
                ds.ReadXml(FilePath, XmlReadMode.IgnoreSchema);
            T result = work(ds);
            if (save)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                ds.WriteXml(FilePath);
            }
            return result;
        }
    }

    /// <summary>A quoted literal for a row filter.</summary>
    public static string Q(string value)
    {
        return "'" + (value ?? "").Replace("'", "''") + "'";
    }

    /// <summary>The user's account rows (the first is the default sender id); none when the password is wrong.</summary>
    public static DataRow[] Accounts(DataSet ds, string user, string password)
    {
        return ds.Tables["Account"].Select("UserName=" + Q(user) + " AND Password=" + Q(password));
    }

    /// <summary>
    /// The user's rows of a table, those whose column "column" equals value (when value is not
    /// null) and whose date column lies in [from, to]. A wrong login is a fault.
    /// </summary>
    public static DataTable Report(string user, string password, string table, string column, string value, string dateColumn, DateTime from, DateTime to)
    {
        return Use(false, delegate(DataSet ds)
        {
            if (Accounts(ds, user, password).Length == 0)
                throw new UnauthorizedAccessException("Invalid username or password");
            string filter = "UserName=" + Q(user) + " AND " + dateColumn + ">=" + Date(from) + " AND " + dateColumn + "<=" + Date(to);
            if (value != null)
                filter += " AND " + column + "=" + Q(value);
            DataTable result = new DataView(ds.Tables[table], filter, dateColumn, DataViewRowState.CurrentRows).ToTable(table);
            return result;
        });
    }

    static string Date(DateTime value)
    {
        return "#" + value.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
    }
}
