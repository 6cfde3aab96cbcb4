/*
 * Connects a Windows Forms front end for mail-to-SMS accounts with the XML store behind it. The
 * account grid uses its top row (index 0) as an entry row: AddmailId and FillAllRecords write
 * values into row 0 and then insert a blank row above it, so filled rows move down.
 * SaveChangeRecords and EditRecord read grid rows back and rewrite the matching XML user node,
 * removing the node before writing it again. A static BackgroundWorker walks every stored user
 * name, loads that account's settings through UI.ReadAllFileds into shared fields, checks the
 * mailbox with MAIL.CheckMails and then reads mail with MAIL.ReadMails. The read option is stored
 * as 1, 2 or 3 in XML and shown as "FS", "FULL" or "Choice" in the grid; intChoice and StrChoice
 * convert between the two.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;


namespace BulkEmail
{
    class ClsMain
    {
        #region 
        /// <summary>
        /// Collaborators shared by every method: the mail reader, the XML store, the form helper,
        /// and a log that writes to Log.txt beside the executable.
        /// </summary>
        ClsReadmail MAIL = new ClsReadmail();
        string path = AppDomain.CurrentDomain.BaseDirectory + @"XMLMailtoSMS.xml";
        ClsReadwriteXML Xmls = new ClsReadwriteXML();
        ClsUIClass UI = new ClsUIClass();
        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0L);
        #endregion

        #region Fields
        /// <summary>
        /// Shared scratch state. UI.ReadAllFileds fills several of these by reference for each
        /// account in the worker loop, and the form handlers overwrite choice, ServerName, portno,
        /// pwd and Filterfrom, so they hold only the most recent account's values.
        /// </summary>
        int choose, keypress;
        int choice;
        int PortNo;
        int values;
        string[] MobileNo;
        string[] MailID;
        string portno;
        string Filterfrom;
        string ServerName;
        string pwd;
        bool validation;
        bool IsImap;
        bool IsPop; 
        string[] arrays;
        /// <summary>
        /// Static, so one worker is shared by every ClsMain instance; btnok_Click replaces it with
        /// a new instance each time.
        /// </summary>
        public static BackgroundWorker AlertEmail = new BackgroundWorker();
        #endregion
        
        #region Messaging   
        /// <summary>
        /// Sets the wait timer to 50000 ms, hides the SendSMS form and asks any running worker to
        /// cancel. It then swaps in a new worker wired to DoWork and RunWorkerCompleted, with
        /// cancellation enabled. CancelAsync only sets a flag, so the old worker can finish the
        /// account it is on after the swap.
        /// </summary>
        public void btnok_Click(Timer tmrwait)
        {
            tmrwait.Enabled = true;
            tmrwait.Interval = 50000;
            SendSMS.Instance.Hide();
            if (ClsMain.AlertEmail.IsBusy)
                ClsMain.AlertEmail.CancelAsync();
            ClsMain.AlertEmail = new BackgroundWorker();
            ClsMain.AlertEmail.DoWork += new DoWorkEventHandler(AlertEmail_DoWork);
            ClsMain.AlertEmail.RunWorkerCompleted += new RunWorkerCompletedEventHandler(AlertEmail_RunWorkerCompleted);
            ClsMain.AlertEmail.WorkerSupportsCancellation = true;
        }
     
        /// <summary>
        /// Runs on the worker thread. For each user name from the XML it loads that account's
        /// settings, validates the login and reads mail for it. An exception from any account ends
        /// the whole loop and is only logged, so the remaining accounts are not processed on that
        /// run.
        /// </summary>
        void AlertEmail_DoWork(object sender, DoWorkEventArgs e)
        {

            BackgroundWorker bw = (BackgroundWorker)sender;
            try
            {
                // i counts only non-empty names and is passed to ReadMails as the account's
                // position. For example, names "", "a", "b" give a → 0 and b → 1.
                int i = 0;
                List<string> names = Xmls.FillUserName();
                foreach (string name in names)
                {
                    // Cancellation is checked once per account, before its settings are read; the
                    // one-second sleep happens before returning with e.Cancel set.
                    if (bw.CancellationPending)
                    {
                        e.Cancel = true;
                        System.Threading.Thread.Sleep(1000);
                        return;
                    }
                    List<string> MobileNos = new List<string>();
                    // Fills the shared fields by reference for this name; the fresh MobileNos list
                    // receives that account's numbers.
                    UI.ReadAllFileds(name, ref pwd, ref ServerName, ref PortNo, ref choice, ref values, ref Filterfrom, ref MobileNos, ref IsImap, ref IsPop);
                    // Turns the two flags into a protocol label; POP wins when both flags are set.
                    string servername = FindServer(IsImap, IsPop);
                    if (name != "")
                    {
                        // This local shadows the validation field. The login check gets the
                        // trimmed name and password, while the pwd field keeps the untrimmed
                        // value.
                        bool validation = MAIL.CheckMails(ServerName, PortNo, name.Trim(), pwd.Trim(), IsImap, IsPop);
                        if (validation == true)
                        {
                            // ReadMails receives the protocol label from FindServer, not the host
                            // name held in ServerName.
                            bool validation1 = MAIL.ReadMails(servername, MobileNos, Filterfrom, choice, values, i);
                            if (validation1 == false)
                            {
                            }

                        }
                        else
                        {
                            // A failed login hides the SendSMS form. BeginInvoke sends the call to
                            // the form's UI thread because this code runs on the worker thread.
                            SendSMS.Instance.BeginInvoke(new MethodInvoker(SendSMS.Instance.Hide));
                        }
                        i++;
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }

        void AlertEmail_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        #endregion


        
        /// <summary>
        /// Returns "pop" when IsPop is true, otherwise "imap" when IsImap is true, and an empty
        /// string when neither is set.
        /// </summary>
        private string FindServer(bool IsImap, bool IsPop)
        {
            string servername = "";
            if (IsPop == true)
            {
                servername = "pop";

            }
            else if (IsImap == true)
            {
               servername="imap";
            }
            return servername;
        }

        #region 
        #region Add New Email Ids
        /// <summary>
        /// Adds a new account from the form. It needs a user name, a password and a selected radio
        /// option, and it rejects names already in the XML. The typed number goes into the next
        /// free Mobile cell of row 0, and the row 0 numbers are collected. The account is then
        /// written to XML and row 0 gets the display values, and a blank row is inserted at index 0
        /// so the new record moves to row 1.
        /// </summary>
        public void AddmailId(DataGridView dgvEmail, TextBox txtpopserver, TextBox txtpopport, TextBox txtportno, TextBox txtUserName, TextBox txtUserPassword, TextBox txtUserOption, TextBox txtUserCell, TextBox txtfilterfrom, RadioButton rdbtFromSubject, RadioButton rdbFullMsg, RadioButton rdbUserOption, bool IsImap, bool IsPop)
        {
            try
            {
                // getchecked maps the three radio buttons to a choice code; 0 is treated below as
                // no option chosen.
                choice = UI.getchecked(rdbtFromSubject, rdbFullMsg, rdbUserOption);
                if (txtUserName.Text != "" && txtUserPassword.Text != "" && choice != 0)
                {
                    if (Xmls.CheckUserName(txtUserName.Text) != true)
                    {
                        InsertMobileNo(txtUserCell, dgvEmail);
                        List<string> MobileNos = new List<string>();

                        // Each cell is read in its own try: an empty Mobile cell has a null Value,
                        // so ToString throws and that cell is skipped without stopping the later
                        // ones. GlobalSMSClass.MobileId ends as the index of the last filled cell;
                        // with Mobile1 and Mobile3 filled it ends at 3.
                        try
                        {
                            try
                            {
                                MobileNos.Add(dgvEmail.Rows[0].Cells["Mobile1"].Value.ToString()); GlobalSMSClass.MobileId = 1;
                            }
                            catch { }
                            try
                            {
                                MobileNos.Add(dgvEmail.Rows[0].Cells["Mobile2"].Value.ToString()); GlobalSMSClass.MobileId = 2;
                            }
                            catch { }
                            try
                            {
                                MobileNos.Add(dgvEmail.Rows[0].Cells["Mobile3"].Value.ToString()); GlobalSMSClass.MobileId = 3;
                            }
                            catch { }
                            try
                            {
                                MobileNos.Add(dgvEmail.Rows[0].Cells["Mobile4"].Value.ToString()); GlobalSMSClass.MobileId = 4;
                            }
                            catch { }
                        }
                        catch { }
                        // Arguments go in the order server, port, user, password, numbers, choice,
                        // option value, filter, IMAP flag, POP flag.
                        Xmls.WriteXML(txtpopserver.Text, txtpopport.Text, txtUserName.Text, txtUserPassword.Text, MobileNos, choice.ToString(), txtUserOption.Text, txtfilterfrom.Text,IsImap.ToString(), IsPop.ToString());
                        UI.clearchecked(rdbtFromSubject, rdbFullMsg, rdbUserOption);
                        dgvEmail.Rows[0].Cells["ServerName"].Value = txtpopserver.Text;
                        dgvEmail.Rows[0].Cells["PortNumber"].Value = txtpopport.Text;
                        dgvEmail.Rows[0].Cells["UserName"].Value = txtUserName.Text;
                        dgvEmail.Rows[0].Cells["Options"].Value = StrChoice(choice);
                        dgvEmail.Rows[0].Cells["FilterId"].Value = txtfilterfrom.Text;
                        dgvEmail.Rows[0].Cells["Values"].Value = txtUserOption.Text;
                        dgvEmail.Rows[0].Cells["IsImap"].Value = IsImap.ToString();
                        dgvEmail.Rows[0].Cells["IsPop"].Value = IsPop.ToString();
                        // Inserting one row at index 0 pushes the just-filled row to index 1 and
                        // leaves a blank entry row at the top.
                        dgvEmail.Rows.Insert(0, 1);
                        // Reset to 0 once the numbers have been stored.
                        GlobalSMSClass.MobileId = 0;
                        txtUserName.Text = "";
                        txtUserPassword.Text = "";
                        txtUserCell.Text = "";
                        txtfilterfrom.Text = "";
                        txtUserOption.Text = "";
                    }
                    else
                    {
                        MessageBox.Show("Already stored");
                    }
                }
                else
                {
                    MessageBox.Show("Username (or) Password (or) Mobileno(or)Choose Any One option  Missing");
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Replaces a stored account with the values in the edit controls. If SelectName exists in
        /// the XML, its node is removed and a new one is written with the numbers currently in
        /// lstaddmobileno. The new node takes its name from txtUserName, so the account can be
        /// stored under a different name. The controls are cleared whether or not anything was
        /// saved.
        /// </summary>
        public void SaveId(string SelectName, TextBox txtUserName, TextBox txtUserPassword, TextBox txtservername, TextBox txtPortNo, TextBox txtUserCell, TextBox txtfilterfrom, ListBox lstaddmobileno, ListBox lstaddmailid, RadioButton rdbtFromSubject, RadioButton rdbFullMsg, RadioButton rdbUserOption, LinkLabel LlblIdChange, LinkLabel LlblremoveID, LinkLabel LlblSave, TextBox txtUserChoice,bool IsImap, bool IsPop)
        {
            try
            {
                if (txtUserName.Text != "")
                {
                    choice = UI.getchecked(rdbtFromSubject, rdbFullMsg, rdbUserOption);
                    if (Xmls.CheckUserName(SelectName) == true)
                    {
                        List<string> MobileNos = new List<string>();
                        foreach (string item in lstaddmobileno.Items)
                        {
                            MobileNos.Add(item);
                        }
                        // Removing before writing keeps the account from being stored twice.
                        Xmls.RemoveNode(SelectName);
                        Xmls.WriteXML(txtservername.Text, txtPortNo.Text, txtUserName.Text, txtUserPassword.Text, MobileNos, choice.ToString(), txtUserChoice.Text, txtfilterfrom.Text,IsImap.ToString(),IsPop.ToString());
                    }
                }
                UI.clear(lstaddmailid, lstaddmobileno, txtUserName, txtUserPassword);
                UI.clearchecked(rdbtFromSubject, rdbFullMsg, rdbUserOption);
                txtservername.Text = "";
                txtPortNo.Text = "";
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        #endregion
        #region Usermanagement
        /// <summary>
        /// Clears the list box and refills it with every user name from the XML, keeping the same
        /// names in the arrays field.
        /// </summary>
        public void ReadParticularChild(string Path, string ChildInnertext, ListBox lstaddmailid)
        {
            lstaddmailid.Items.Clear();
            arrays = Xmls.FillUserName().ToArray();
            for (int i = 0; i < arrays.Length; i++)
            {
                lstaddmailid.Items.Add(arrays[i]);
            }
        }
        #endregion
        #region Invokeparameters
        public void KeyPress()
        {
        }
        #endregion
        #region EmailaddressManagement
        /// <summary>
        /// Rebuilds the grid from the XML table. It starts with one blank row, then for each stored
        /// account fills row 0 and inserts a blank row above it. Rows therefore appear in reverse
        /// table order: accounts A and B give blank, B, A.
        /// </summary>
        public void FillAllRecords(DataGridView dgvEmail)
        {
            try
            {
                dgvEmail.Rows.Clear();
                dgvEmail.Rows.Add();
                DataTable dt = Xmls.GetAttributesByUsername();
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        dgvEmail.Rows[0].Cells["UserName"].Value = row["UserName"].ToString();
                        dgvEmail.Rows[0].Cells["ServerName"].Value = row["ServerName"].ToString();
                        dgvEmail.Rows[0].Cells["PortNumber"].Value = row["PortNo"].ToString();
                        // The option is stored as a number and shown as its code; for example, "2"
                        // becomes "FULL".
                        dgvEmail.Rows[0].Cells["Options"].Value = StrChoice(Convert.ToInt16(row["Choice"].ToString()));
                        dgvEmail.Rows[0].Cells["Values"].Value = row["Value"].ToString();
                        dgvEmail.Rows[0].Cells["FilterId"].Value = row["FilterId"].ToString();
                        dgvEmail.Rows[0].Cells["IsImap"].Value = row["IsImap"].ToString();
                        dgvEmail.Rows[0].Cells["IsPop"].Value = row["IsPop"].ToString();
                        // MobileNo0 to MobileNo3 map to Mobile1 to Mobile4. A row without one of
                        // these columns throws on lookup, and the empty catch skips it.
                        try { dgvEmail.Rows[0].Cells["Mobile1"].Value = row["MobileNo0"].ToString(); }
                        catch { }
                        try { dgvEmail.Rows[0].Cells["Mobile2"].Value = row["MobileNo1"].ToString(); }
                        catch { }
                        try { dgvEmail.Rows[0].Cells["Mobile3"].Value = row["MobileNo2"].ToString(); }
                        catch { }
                        try { dgvEmail.Rows[0].Cells["Mobile4"].Value = row["MobileNo3"].ToString(); }
                        catch { }
                        // Commits any cell edit in progress before the insert shifts the rows
                        // down.
                        dgvEmail.EndEdit();
                        dgvEmail.Rows.Insert(0, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Copies one account's stored attributes into the edit controls by position: 0 user, 1
        /// password, 2 server, 3 port, 4 choice, 6 filter, and mobile numbers from index 9 on. With
        /// more than 10 entries every item from index 9 onward is listed; otherwise only index 9 is
        /// listed. A list shorter than 10 throws, and the error is logged.
        /// </summary>
        public void GetAllfields(string UserName, TextBox TxtUserName, TextBox TxtPassword, TextBox TxtserverName, TextBox TxtPortNo, ListBox LstMobileNo, TextBox TxtFilterfrom, ref int choice)
        {
            try
            {
                List<string> UserDetails = Xmls.GetAttributesByUsername(UserName);
                TxtUserName.Text = UserDetails[0].ToString();
                TxtPassword.Text = UserDetails[1].ToString();
                TxtserverName.Text = UserDetails[2].ToString();
                TxtPortNo.Text = UserDetails[3].ToString();
                choice = Convert.ToInt16(UserDetails[4].ToString());
                TxtFilterfrom.Text = UserDetails[6].ToString();
                if (UserDetails.Count > 10)
                {
                    for (int i = 9; i < UserDetails.Count; i++)
                    {
                        LstMobileNo.Items.Add(UserDetails[i].ToString());
                    }
                }
                else
                {
                    LstMobileNo.Items.Add(UserDetails[9].ToString());
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }

        }
        /// <summary>
        /// Lists a user's mobile numbers, taking them here from index 6 onward of the attribute
        /// list. With 7 or fewer entries only index 6 is added, and a shorter list throws and is
        /// logged.
        /// </summary>
        public void FillMobileNo(ListBox LstMobileNo, string UserName)
        {
            try
            {
                List<string> UserDetails = Xmls.GetAttributesByUsername(UserName);

                if (UserDetails.Count > 7)
                {
                    for (int i = 6; i < UserDetails.Count; i++)
                    {
                        LstMobileNo.Items.Add(UserDetails[i].ToString());
                    }
                }
                else
                {
                    LstMobileNo.Items.Add(UserDetails[6].ToString());
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        #endregion
        #region SaveXml
        /// <summary>
        /// Writes every grid row that has a server name back to the XML, then reloads the grid. The
        /// password is not in the grid, so it comes from the stored node when the user exists and
        /// is empty otherwise. Each row's node is removed and rewritten, and the final
        /// FillAllRecords rebuilds the rows from the new XML.
        /// </summary>
        public void SaveChangeRecords(DataGridView dgvEmail)
        {
            string IsImap = "";
            string IsPop = "";
            
            try
            {
                if (dgvEmail.Rows.Count > 0)
                {
                    int columns = dgvEmail.Columns.Count;
                    for (int rowCount = dgvEmail.Rows.Count, row = 0; rowCount > row; row++)
                    {
                            // Skips the blank entry row and any other row without a server name.
                            if (dgvEmail.Rows[row].Cells["ServerName"].Value != null)
                            {
                                List<string> MobileNos = new List<string>();
                                ServerName = dgvEmail.Rows[row].Cells["ServerName"].Value.ToString();
                                portno = dgvEmail.Rows[row].Cells["PortNumber"].Value.ToString();
                                string UserName = dgvEmail.Rows[row].Cells["UserName"].Value.ToString();
                                IsImap = dgvEmail.Rows[row].Cells["IsImap"].Value.ToString();
                                IsPop = dgvEmail.Rows[row].Cells["IsPop"].Value.ToString();
                                pwd = "";
                                if (Xmls.CheckUserName(UserName) == true)
                                {
                                    List<string> GetAllAttributes = new List<string>();
                                    GetAllAttributes = Xmls.GetAttributesByUsername(UserName);
                                    pwd = GetAllAttributes[1].ToString();
                                }
                                // Converts the displayed code back to a number; unrecognized text
                                // gives 0.
                                string choice = intChoice(dgvEmail.Rows[row].Cells["Options"].Value.ToString()).ToString();
                                string values = "";
                                // Values and FilterId may be null in the grid. ToString on null
                                // throws, and the catch stores an empty string instead.
                                try
                                {
                                    values = dgvEmail.Rows[row].Cells["Values"].Value.ToString();
                                }
                                catch
                                {
                                    values = "";
                                }
                                try
                                {
                                    Filterfrom = dgvEmail.Rows[row].Cells["FilterId"].Value.ToString();
                                }
                                catch
                                {
                                    Filterfrom ="";
                                }
                                // Mobile cells are looked up by name, one per column past the
                                // first eight. With the eight data columns plus Mobile1 to Mobile4
                                // the grid has 12 columns, so i runs from 8 to 11 and j from 1 to
                                // 4. A column count implying a Mobile name that does not exist
                                // throws and stops the save.
                                int j = 1;
                                for (int i = 8; i < columns; i++)
                                {
                                    string mobile = "Mobile" + j.ToString();
                                    if (dgvEmail.Rows[row].Cells[mobile].Value != null)
                                    {
                                        MobileNos.Add(dgvEmail.Rows[row].Cells[mobile].Value.ToString());
                                    }
                                    j++;
                                }
                                Xmls.RemoveNode(UserName);
                                Xmls.WriteXML(ServerName, portno, UserName, pwd, MobileNos, choice, values, Filterfrom, IsImap, IsPop);
                            }
                    }
                }
                FillAllRecords(dgvEmail);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Updates one stored account from grid row 0, taking the user name from row 0 or, if that
        /// cell is empty, from the text box. The list passed to ChangeNodeByUserName holds, in
        /// order: user, stored password, server, port, choice number, filter, IMAP flag, POP flag,
        /// then up to four numbers. Nothing is written when the user is not already stored.
        /// </summary>
        public void EditRecord(DataGridView dgvEmail, TextBox txtUserName)
        {
            try
            {
                string UserName = "";

                if (dgvEmail.Rows[0].Cells["UserName"].Value != null)
                {
                    UserName = dgvEmail.Rows[0].Cells["UserName"].Value.ToString();
                }
                else
                {
                    UserName = txtUserName.Text;
                }
                List<string> UserDetails = new List<string>();
                UserDetails.Add(UserName);
                if (Xmls.CheckUserName(UserName) == true)
                {
                    List<string> GetAllAttributes = new List<string>();
                    GetAllAttributes = Xmls.GetAttributesByUsername(UserName);
                    UserDetails.Add(GetAllAttributes[1].ToString());
                    UserDetails.Add(dgvEmail.Rows[0].Cells["ServerName"].Value.ToString());
                    UserDetails.Add(dgvEmail.Rows[0].Cells["PortNumber"].Value.ToString());
                    UserDetails.Add(intChoice(dgvEmail.Rows[0].Cells["Options"].Value.ToString()).ToString());
                    UserDetails.Add(dgvEmail.Rows[0].Cells["FilterId"].Value.ToString());
                    UserDetails.Add(dgvEmail.Rows[0].Cells["IsImap"].Value.ToString());
                    UserDetails.Add(dgvEmail.Rows[0].Cells["IsPop"].Value.ToString());
                    // Empty mobile cells throw on ToString and are skipped, so the list holds only
                    // filled numbers, in column order.
                    try { UserDetails.Add(dgvEmail.Rows[0].Cells["Mobile1"].Value.ToString()); }
                    catch { }
                    try { UserDetails.Add(dgvEmail.Rows[0].Cells["Mobile2"].Value.ToString()); }
                    catch { }
                    try { UserDetails.Add(dgvEmail.Rows[0].Cells["Mobile3"].Value.ToString()); }
                    catch { }
                    try { UserDetails.Add(dgvEmail.Rows[0].Cells["Mobile4"].Value.ToString()); }
                    catch { }
                    Xmls.ChangeNodeByUserName(UserName, UserDetails);
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Maps the grid codes back to numbers: "FS" → 1, "FULL" → 2, "Choice" → 3, anything else →
        /// 0. The comparison is case-sensitive.
        /// </summary>
        public int intChoice(string Choice)
        {
            int ch = 0;
            if (Choice == "FS")
            {
                ch = 1;
            }
            else if (Choice == "FULL")
            {
                ch = 2;
            }
            else if (Choice == "Choice")
            {
                ch = 3;
            }
            return ch;
        }
        /// <summary>
        /// Inverse of intChoice; values outside 1 to 3 give an empty string.
        /// </summary>
        public string StrChoice(int Choice)
        {
            string ch = "";
            if (Choice == 1)
            {
                ch = "FS";
            }
            else if (Choice == 2)
            {
                ch = "FULL";
            }
            else if (Choice == 3)
            {
                ch = "Choice";
            }
            return ch;
        }
        #endregion
        /// <summary>
        /// Puts the typed number into the first empty Mobile cell of row 0, trying Mobile1 to
        /// Mobile4 in order. Nothing changes when the box is empty or all four cells already hold
        /// values.
        /// </summary>
        void InsertMobileNo(TextBox txtUserCell, DataGridView dgvEmail)
        {
            if (txtUserCell.Text != "")
            {
                string Mobileno = (txtUserCell.Text);
                if (dgvEmail.Rows[0].Cells["Mobile1"].Value == null)
                {
                    dgvEmail.Rows[0].Cells["Mobile1"].Value = Mobileno;
                }
                else if (dgvEmail.Rows[0].Cells["Mobile2"].Value == null)
                {
                    dgvEmail.Rows[0].Cells["Mobile2"].Value = Mobileno;
                }
                else if (dgvEmail.Rows[0].Cells["Mobile3"].Value == null)
                {
                    dgvEmail.Rows[0].Cells["Mobile3"].Value = Mobileno;
                }
                else if (dgvEmail.Rows[0].Cells["Mobile4"].Value == null)
                {
                    dgvEmail.Rows[0].Cells["Mobile4"].Value = Mobileno;
                }
            }
        }
        #endregion

    }
}
