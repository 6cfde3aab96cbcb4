/*
 * Manages application logins in the Login table of BulkEmail.mdb under WindowsService\DataBase,
 * through the Jet OLE DB provider. Each method opens its own connection, runs one query and closes
 * it on success. Results go into the single shared DataTable dt, so a table returned by one call
 * is cleared and refilled by the next. The constructor sets UserName and Password, which supply
 * the parameters; OLE DB binds ? placeholders by order, not by the names given. Errors are logged
 * and swallowed, leaving dt empty or partly filled.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
namespace BulkEmail
{
    class Login
    {
        OleDbConnection oledbcon;
        OleDbCommand oledbcmd;
        OleDbDataAdapter oleadapter;
        string query = "";
        DataTable dt = new DataTable("table1");

        /// <summary>
        /// Static, so it is built once from the application base directory when the class is first
        /// used.
        /// </summary>
        public static string ConnString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "\\WindowsService\\DataBase\\BulkEmail.mdb;persist security Info=false";
        Log objlog = new Log();
        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0L);
        public Login(string username, string password)
        {
            UserName = username;
            Password = password;
        }
        string _userName;
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        string _password;
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
        /// <summary>
        /// Reports whether the Login table holds any rows at all, not whether these credentials
        /// match. A failed query counts as no users.
        /// </summary>
        public bool checklogin()
        {
            bool usersExist = false;
           
            try
            {
                dt.Rows.Clear();
                dt.Columns.Clear();
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "select Username,Password from Login";
                oledbcmd = new OleDbCommand(query, oledbcon);
                oleadapter = new OleDbDataAdapter(oledbcmd);
                oleadapter.Fill(dt);
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
               
            }
            if (dt.Rows.Count > 0)
                usersExist = true;
            else
                usersExist = false;
            return usersExist;
        }

        /// <summary>
        /// Returns the rows whose user name and password both equal the current properties; an
        /// empty table means no match. Null properties are sent as empty strings.
        /// </summary>
        public DataTable checkingLoginDetails()
        {
            try
            {
                dt.Rows.Clear();
                dt.Columns.Clear();
                oledbcon = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "\\WindowsService\\DataBase\\BulkEmail.mdb;persist security Info=false");
                oledbcon.Open();
                query = "select * from Login where Username=? AND Password=?";
                oledbcmd = new OleDbCommand(query, oledbcon);
                oledbcmd.Parameters.AddWithValue("@Username", UserName ?? "");
                oledbcmd.Parameters.AddWithValue("@Password", Password ?? "");
                oleadapter = new OleDbDataAdapter(oledbcmd);
                oleadapter.Fill(dt);
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }
        /// <summary>
        /// Sets the new Password only where both the user name and the old password in
        /// clsGlobalFields.loginPassword match. If they do not, ExecuteNonQuery changes no row and
        /// no error is raised.
        /// </summary>
        public void changepassword()
        {
            try
            {
                oledbcon = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "\\WindowsService\\DataBase\\BulkEmail.mdb;persist security Info=false");
                oledbcon.Open();
                // Parameters must be added in placeholder order: new password, old password, user
                // name.
                query = "UPDATE Login SET Login.[Password] = ? WHERE (((Login.Password)=?) AND ((Login.Username)=?))";
                oledbcmd = new OleDbCommand(query, oledbcon);
                oledbcmd.Parameters.AddWithValue("@NewPassword", Password ?? "");
                oledbcmd.Parameters.AddWithValue("@OldPassword", clsGlobalFields.loginPassword ?? "");
                oledbcmd.Parameters.AddWithValue("@Username", UserName ?? "");
                oledbcmd.ExecuteNonQuery();
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Runs caller-supplied SQL into dt. Only rows are cleared here, so columns from an earlier
        /// query remain and Fill adds any new columns beside them.
        /// </summary>
        public DataTable checkuser(string query)
        {
            try
            {
                dt.Rows.Clear();
                oledbcon = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "\\WindowsService\\DataBase\\BulkEmail.mdb;persist security Info=false");
                oledbcon.Open();
                oledbcmd = new OleDbCommand(query, oledbcon);
                oleadapter = new OleDbDataAdapter(oledbcmd);
                oleadapter.Fill(dt);
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }
        /// <summary>
        /// Same as checkuser, but binds userName to the query's single ? placeholder.
        /// </summary>
        DataTable checkuser(string query, string userName)
        {
            try
            {
                dt.Rows.Clear();
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                oledbcmd = new OleDbCommand(query, oledbcon);
                oledbcmd.Parameters.AddWithValue("@Username", userName ?? "");
                oleadapter = new OleDbDataAdapter(oledbcmd);
                oleadapter.Fill(dt);
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }
        /// <summary>
        /// Adds the current user unless the name already exists. A logged-in role-1 user may add
        /// anyone. Otherwise a new role-1 user is accepted only while the Login table is empty,
        /// which allows the first account to be created. Returns an empty string when insertUser is
        /// called, else the message to show.
        /// </summary>
        public string insertLoginDetails(int role)
        {
            string str = "";
            dt.Rows.Clear();
            dt.Columns.Clear();
            query = "select Username,Password from Login where Username=?";
            // checkuser refills and returns this same dt; clearing its columns first means only
            // the columns of this query are present.
            dt = checkuser(query, UserName);
            if (dt.Rows.Count > 0)
            {
                str = "UserName is Already Exists ,Please Choose Another UserName";
            }
            else
            {
                if (clsGlobalFields.loginRole == 1)
                {
                    str= "";
                    insertUser(role);
                }
                else if (role == 1 && !checklogin())
                {
                    str = "";
                    insertUser(role);
                }
                else
                {
                    str= "Admin can add new user";
                }
            }
            return str;
        }
        /// <summary>
        /// Inserts by column position, in the order user name, password, role. Callers that need
        /// unique names go through insertLoginDetails, which checks the name first.
        /// </summary>
        public void insertUser(int role)
        {
            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "insert into Login values(?,?,?)";
                oledbcmd = new OleDbCommand(query, oledbcon);
                oledbcmd.Parameters.AddWithValue("@Username", UserName ?? "");
                oledbcmd.Parameters.AddWithValue("@Password", Password ?? "");
                oledbcmd.Parameters.AddWithValue("@Role", role);
                oledbcmd.ExecuteNonQuery();
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Returns the Password column for rows matching UserName; the table is empty when the user
        /// does not exist.
        /// </summary>
        public DataTable getPassword()
        {
            try
            {
                dt.Rows.Clear();
                dt.Columns.Clear();
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "select Password from Login where Username=?";
                oledbcmd = new OleDbCommand(query, oledbcon);
                oledbcmd.Parameters.AddWithValue("@Username", UserName ?? "");
                oleadapter = new OleDbDataAdapter(oledbcmd);
                oleadapter.Fill(dt);
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }
    }
}
