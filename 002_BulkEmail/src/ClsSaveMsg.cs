/*
 * Stores a composed bulk message in the Save table of an Access database and later reads it back
 * into grids. InsertMessage writes one header row keyed by IDName, then one row per recipient,
 * attachment, blocked address and pending entry, each carrying the same IDName. DataGrids refills
 * the shared Addresses list from a grid just before each recipient pass. Each statement opens its
 * own Jet connection in ExecuteQuery. Exceptions in the public methods are written to Log.txt
 * rather than thrown, so callers get no error signal.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
namespace BulkEmail
{
    class ClsSaveMsg
    {
        /// <summary>
        /// Shared by every method. Each statement overwrites it before running.
        /// </summary>
        private string query = "";
        private OleDbConnection oledbcon;
        private OleDbCommand oledbcmd;
        private OleDbDataAdapter oleadapter;
        private Log objlog = new Log();
        private int i;
        /// <summary>
        /// Buffer filled by DataGrids and read by InsertMessage straight after each fill. Its
        /// contents belong to whichever grid was read last.
        /// </summary>
        private List<Address> Addresses = new List<Address>();
        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);
        /// <summary>
        /// Statements run one by one with no transaction. ExecuteQuery logs its own failures, so a
        /// failed insert is skipped and the rest still run, which can leave a partial set of rows
        /// for IDName.
        /// </summary>
        public void InsertMessage(string IDName, string Subject, string TextMessage, string HTMLMessage, string MobilePort, string MobileMsg, DataGridView dgvToMail, ListBox lstattach, ListBox lstblocked, DataGridView dgvPending)
        {
            try
            {
                // Each value goes through Esc, so a subject like O'Brien is written as O''Brien
                // inside the literal.
                query = "insert into Save(IDName,Subject,TextMsg,HTMLMsg,PortNo,MobileMsg) values('" + Esc(IDName) + "','" + Esc(Subject) + "','" + Esc(TextMessage) + "','" + Esc(HTMLMessage) + "','" + Esc(MobilePort) + "','" + Esc(MobileMsg) + "')";
                ExecuteQuery(query);
                // Grid column 0 becomes Name, column 1 becomes Addresss and column 2 becomes
                // Mobile.
                DataGrids(dgvToMail);
                Addresses.ForEach(delegate(Address p)
                {
                    // Each recipient row fills only IDName plus the three To columns. The other
                    // Save columns stay empty in that row.
                    query = getInsertQry(IDName, "ToName", "ToAddress", "ToMobileNo", p.Name, p.Addresss, p.Mobile);
                    ExecuteQuery(query);
                });
                i = 0;
                for (i = 0; i < lstattach.Items.Count; i++)
                {
                    // One row per attachment, using the list item's ToString text.
                    query = getInsertQry(IDName, "Attachments", lstattach.Items[i].ToString());
                    ExecuteQuery(query);
                }
                i = 0;
                for (i = 0; i < lstblocked.Items.Count; i++)
                {
                    query = getInsertQry(IDName, "BlockedMails", lstblocked.Items[i].ToString());
                    ExecuteQuery(query);
                }
                // This clears the To recipients from Addresses. The To rows must therefore be
                // written before this call.
                DataGrids(dgvPending);
                Addresses.ForEach(delegate(Address p)
                {
                    query = getInsertQry(IDName, "PendingMailId", "PendingMobileNo", p.Name, p.Addresss);
                    ExecuteQuery(query);
                });

            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// A null becomes an empty literal, and each single quote is doubled for a Jet string
        /// literal. Column names passed to the getInsertQry overloads are not escaped.
        /// </summary>
        private static string Esc(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// The overloads differ only in how many column/value pairs follow IDName. Column names are
        /// concatenated exactly as given.
        /// </summary>
        private string getInsertQry(string ID, string ColumnName, string CNValue)
        {
            string str = "";
            try
            {
                str = "Insert into Save (IDName," + ColumnName + ") values('" + Esc(ID) + "','" + Esc(CNValue) + "')";
                return str;
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return str;
        }
        private string getInsertQry(string ID, string ColumnName, string ColumnName1, string CNvalue, string CN1Value)
        {
            string str = "";
            try
            {
                str = "Insert into Save (IDName," + ColumnName + "," + ColumnName1 + ") values('" + Esc(ID) + "','" + Esc(CNvalue) + "','" + Esc(CN1Value) + "')";
                return str;
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return str;
        }
        private string getInsertQry(string ID, string ColumnName, string ColumnName1, string ColumnName2, string CNvalue, string CN1value, string CN2value)
        {
            string str = "";
            try
            {
                str = "Insert into Save (IDName," + ColumnName + "," + ColumnName1 + "," + ColumnName2 + ") values('" + Esc(ID) + "','" + Esc(CNvalue) + "','" + Esc(CN1value) + "','" + Esc(CN2value) + "')";
                return str;
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return str;
        }
        /// <summary>
        /// A new connection is opened and closed for every statement. The database is expected
        /// under WindowsService\DataBase beside the application's base directory. The Jet 4.0
        /// provider is available only to 32-bit processes.
        /// </summary>
        private void ExecuteQuery(string Query)
        {
            try
            {
                oledbcon = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppDomain.CurrentDomain.BaseDirectory + @"\WindowsService\DataBase\BulkEmail.mdb;persist security Info=false");
                oledbcon.Open();
                oledbcmd = new OleDbCommand(Query, oledbcon);
                oledbcmd.ExecuteNonQuery();
                oledbcon.Close();

            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        #region " For Reading From DataGrid "
        /// <summary>
        /// Columns 0 and 1 must hold values. A null in either throws, which is logged and leaves
        /// the list with only the rows read before it. A grid of two columns (the pending grid's
        /// e-mail and mobile) has no third value.
        /// </summary>
        private void DataGrids(DataGridView dgvToMail)
        {
            try
            {
                // Clearing first keeps rows from an earlier grid out of the new list.
                Addresses.Clear();
                if (dgvToMail.Rows.Count > 0)
                {
                    for (int i = 0; i < dgvToMail.Rows.Count; i++)
                    {
                        // Skips the blank placeholder row a grid shows for adding new entries.
                        if (dgvToMail.Rows[i].IsNewRow == false)
                        {

                            // A third column whose cell is null also gives an empty mobile.
                            if (dgvToMail.ColumnCount > 2 && dgvToMail[2, i].Value != null)
                            {
                                Addresses.Add(new Address(dgvToMail[0, i].Value.ToString(), dgvToMail[1, i].Value.ToString(), dgvToMail[2, i].Value.ToString()));
                            }
                            else
                            {
                                Addresses.Add(new Address(dgvToMail[0, i].Value.ToString(), dgvToMail[1, i].Value.ToString(), ""));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        #endregion
        /// <summary>
        /// Every row for IDName shares that key, so the header and all of its list rows are removed
        /// together.
        /// </summary>
        public void DeleteSave(string IDName)
        {
            try
            {
                query = "delete from Save where IDName='" + Esc(IDName) + "'";
                ExecuteQuery(query);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Runs the caller's SQL text unchanged. On failure it returns the table as it stands,
        /// which is empty if the connection never opened.
        /// </summary>
        public DataTable ReadSaveItems(string quer)
        {
            DataTable dt = new DataTable();
            try
            {
                oledbcon = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppDomain.CurrentDomain.BaseDirectory + @"\WindowsService\DataBase\BulkEmail.mdb;persist security Info=false");
                oledbcon.Open();
                oleadapter = new OleDbDataAdapter(quer, oledbcon);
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
        /// Addresss holds grid column 1. That is the e-mail in the To grid and the mobile number in
        /// the pending grid.
        /// </summary>
        public class Address
        {
            public string Name;
            public string Addresss;
            public string Mobile;

            public Address(string Name, string Address, string Mobile)
            {
                this.Name = Name;
                this.Addresss = Address;
                this.Mobile = Mobile;
            }
        }

        public void FillEmailAddress(DataGridView dgvemail, DataTable dt)
        {
            try
            {
                using (DataTable tabla = new DataTable("ToAddressList"))
                {
                    tabla.Columns.Add("Name", typeof(string));
                    tabla.Columns.Add("EmailAddress", typeof(string));
                    tabla.Columns.Add("MobileNo", typeof(string));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = tabla.NewRow();
                        string name = dt.Rows[i][0].ToString();
                        string email = dt.Rows[i][1].ToString();
                        string mobile = dt.Rows[i][2].ToString();
                        if (name != "" && email != "")
                        {
                            dr[0] = name;
                            dr[1] = email;
                            dr[2] = mobile;
                            tabla.Rows.Add(dr);
                        }
                    }
                    dgvemail.DataSource = tabla;
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Drops the grid's first two existing columns, then binds a two-column table of e-mail and
        /// mobile. A row is kept when either value is non-empty. A grid with fewer than two columns
        /// throws on removal, which is logged, and nothing is bound.
        /// </summary>
        public void FillPendingEmailAddress(DataGridView dgvemail, DataTable dt)
        {
            try
            {
                // Both calls use index 0 because the first removal shifts the next column down
                // into that position.
                dgvemail.Columns.RemoveAt(0);
                dgvemail.Columns.RemoveAt(0);
                using (DataTable tabla = new DataTable("ToAddressList"))
                {
                    tabla.Columns.Add("EmailId", typeof(string));
                    tabla.Columns.Add("MobileNo", typeof(string));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = tabla.NewRow();
                        string email = dt.Rows[i][0].ToString();
                        string mobile = dt.Rows[i][1].ToString();
                        if (mobile != "" || email != "")
                        {
                            dr[0] = email;
                            dr[1] = mobile;
                            tabla.Rows.Add(dr);
                        }
                    }
                    dgvemail.DataSource = tabla;
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
    }
}
