/*
 * Binds account settings from WinForms controls to local storage and to the remote site, and turns
 * stored settings into site calls. Input is checked in the form's order: user name, then password,
 * then at least one option. Only then does ClsSiteDB save the account or ClsSiteAccount log in,
 * check points or fetch reports. Apart from login and the three-argument points check, site calls
 * use the credentials in the first row of ReadAllAccountInfo(). Some methods write exceptions to a
 * log file, while invalid input gets a message box.
 */
using System;
using System.Windows.Forms;
using BulkEmail.EmailExtracter;
namespace BulkEmail.SiteIntegration
{
    class ClsSiteUI
    {
        /// <summary>
        /// Shared error sink: UpdateAccountInfo, both FillAccountInfo overloads, the four-argument
        /// FixQueryString and FillFromAddressInfo catch exceptions and write them here instead of
        /// showing them.
        /// </summary>
        clsLog ObjLog = new clsLog(Application.StartupPath+"\\Log.txt", 0);
        ClsSiteAccount ObjSiteAccount = new ClsSiteAccount();
        ClsSiteDB ObjDb = new ClsSiteDB();
        /// <summary>
        /// Used only for AssignDataSource, which binds a named column of a table to a combo box.
        /// </summary>
        ClsXtracterUI ObjCommon = new ClsXtracterUI();
        /// <summary>
        /// Checks the user name before the password and shows a message for the first empty one; in
        /// that case the site is never called and false is returned. Otherwise the trimmed values
        /// go to SiteLogin and its result is returned unchanged.
        /// </summary>
        public bool Login(ComboBox txtUser, TextBox txtPwd)
        {
            bool Status = false;
            if (txtUser.Text.Trim() != "" && txtUser.Text != null)
            {

                if (txtPwd.Text.Trim() != "" && txtPwd.Text != null)
                {
                    Status = ObjSiteAccount.SiteLogin(txtUser.Text.Trim(), txtPwd.Text.Trim());

                }
                else
                    MessageBox.Show("Please Enter Password");
            }
            else
                MessageBox.Show("Please Enter UserName");
            return Status;
        }
        /// <summary>
        /// Validation runs in a fixed order and stops at the first failure: user name, password,
        /// then at least one of read receipt, auto-reply or unsubscribe. A new row is added only if
        /// none exists for the trimmed name. The success message appears only when AddUserInfo
        /// returns true; a false result shows nothing.
        /// </summary>
        public void StoreAccountInfo(ComboBox txtUser, TextBox txtPwd, CheckBox cboxUnsubscripe, CheckBox cboxAutoreply, CheckBox cboxReadRecipt, CheckBox cboxWithName,TextBox txtsenderId)
        {
            if (txtUser.Text.Trim() != "" && txtUser.Text != null)
            {
                if (txtPwd.Text.Trim() != "" && txtPwd.Text != null)
                {
                    if ((cboxReadRecipt.Checked) || (cboxAutoreply.Checked) || (cboxUnsubscripe.Checked))
                    {
                        System.Data.DataTable dttemp = ObjDb.ReadAllAccountInfo(txtUser.Text.Trim());
                        if (dttemp.Rows.Count == 0)
                        {
                            // The sender id is saved only with the with-name flag set. Without it,
                            // an empty sender id and false are stored whatever the text box holds.
                            if (cboxWithName.Checked)
                            {
                                if(ObjDb.AddUserInfo(txtUser.Text, txtPwd.Text, true, cboxUnsubscripe.Checked, cboxAutoreply.Checked, cboxReadRecipt.Checked,true,txtsenderId.Text))
                            MessageBox.Show("Activate Successfully");
                            }
                            else
                            {
                                if (ObjDb.AddUserInfo(txtUser.Text, txtPwd.Text, true, cboxUnsubscripe.Checked, cboxAutoreply.Checked, cboxReadRecipt.Checked,false,""))
                                    MessageBox.Show("Activate Successfully");
                            }
                        }
                        else
                            MessageBox.Show("UserName already Exist");
                    }
                    else
                        MessageBox.Show("Choose Options");
                }
                else
                    MessageBox.Show("Please Enter Password");
            }
            else
                MessageBox.Show("Please Enter UserName");
        }
        /// <summary>
        /// An update is a delete followed by StoreAccountInfo, in that order, because
        /// StoreAccountInfo rejects a name that already has a row. This pre-check repeats
        /// StoreAccountInfo's checks, so input it would reject never reaches the delete.
        /// </summary>
        public void UpdateAccountInfo(ComboBox txtUser, TextBox txtPwd, CheckBox cboxUnsubscripe, CheckBox cboxAutoreply, CheckBox cboxReadRecipt, CheckBox cboxWithName,TextBox txtsenderId)
        {

            try
            {
                if (txtUser.Text.Trim() != "" && txtPwd.Text.Trim() != "" && (cboxReadRecipt.Checked || cboxAutoreply.Checked || cboxUnsubscripe.Checked))
                {
                    ObjDb.DeleteRecord(txtUser.Text);
                    StoreAccountInfo(txtUser, txtPwd, cboxUnsubscripe, cboxAutoreply, cboxReadRecipt, cboxWithName, txtsenderId);
                }
                else
                    MessageBox.Show("Please select any one Option");
            }
            catch (Exception objError)
            {
                ObjLog.Write(objError);
            }

        }
        /// <summary>
        /// A bound combo box's Items cannot be cleared directly, so the binding is removed instead.
        /// Setting DataSource to null also empties the bound list. An unbound box is cleared with
        /// Items.Clear. It is then bound to the SmsterUserName column of every stored account.
        /// </summary>
        public void FillAccountInfo(ComboBox CboxUserName)
        {
            try
            {
                if (CboxUserName.DataSource != null)
                {
                    CboxUserName.DataSource = null;
                }
                else
                {
                    CboxUserName.Items.Clear();
                }
                ObjCommon.AssignDataSource(CboxUserName, "SmsterUserName", ObjDb.ReadAllAccountInfo());
            }
            catch (Exception objError)
            {
                ObjLog.Write(objError);
            }
        }
        public void FillAccountInfo(string strUserName, TextBox txtPwd, CheckBox cboxUnsubscripe, CheckBox cboxAutoreply, CheckBox cboxReadRecipt, CheckBox CboxwithName, TextBox txtSenderId)
        {
            try
            {
                // A bound item with no usable display member shows the DataRowView type name as
                // its text, so that value is skipped along with an empty name.
                if ( (strUserName.Trim() != "")&&(strUserName.Trim()!="System.Data.DataRowView"))
                {
                    // Only the first matching row is read. If no row matches, Rows[0] throws
                    // before any control is changed, and the exception is only logged.
                    System.Data.DataTable dttemp = ObjDb.ReadAllAccountInfo(strUserName);
                    txtPwd.Text = dttemp.Rows[0]["SmsterPassword"].ToString();
                    cboxUnsubscripe.Checked = Convert.ToBoolean(dttemp.Rows[0]["IsUnsubscripe"]);
                    cboxAutoreply.Checked = Convert.ToBoolean(dttemp.Rows[0]["IsAutoReply"]);
                    cboxReadRecipt.Checked = Convert.ToBoolean(dttemp.Rows[0]["IsReadRecipt"]);
                    CboxwithName.Checked = Convert.ToBoolean(dttemp.Rows[0]["IsWithName"]);
                    txtSenderId.Text = dttemp.Rows[0]["SenderId"].ToString();
                }
            }
            catch (Exception objError)
            {
                ObjLog.Write(objError);
            }
        }
        /// <summary>
        /// Deletes whatever name the combo box shows. It does not trim or validate the name, and it
        /// gives no feedback.
        /// </summary>
        public void DeleteAccountInfo(ComboBox CboxUserName)
        {
            ObjDb.DeleteRecord(CboxUserName.Text);
        }
        /// <summary>
        /// Uses the first stored row's user name, password and sender id. With no stored rows
        /// NumPoint stays 0, so the result is false; any positive count gives true.
        /// </summary>
        public bool IsPointAvailable()
        {
            System.Data.DataTable dtAccountInfo = ObjDb.ReadAllAccountInfo();
            long NumPoint = 0;
            if (dtAccountInfo.Rows.Count > 0)
            {
                NumPoint = ObjSiteAccount.GetWithNamePoints(dtAccountInfo.Rows[0]["SmsterUserName"].ToString(), dtAccountInfo.Rows[0]["SmsterPassword"].ToString(), dtAccountInfo.Rows[0]["SenderId"].ToString());
            }
            if (NumPoint > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Same as above but with the caller's sender id, and the balance is shown when positive.
        /// For example, 25 points shows "Your Current Points is 25".
        /// </summary>
        public bool IsPointAvailable(string SenderId)
        {
            System.Data.DataTable dtAccountInfo = ObjDb.ReadAllAccountInfo();
            long NumPoint = 0;
            if (dtAccountInfo.Rows.Count > 0)
            {
                NumPoint = ObjSiteAccount.GetWithNamePoints(dtAccountInfo.Rows[0]["SmsterUserName"].ToString(), dtAccountInfo.Rows[0]["SmsterPassword"].ToString(), SenderId);
            }
            if (NumPoint > 0)
            {

                MessageBox.Show("Your Current Points is " + NumPoint);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Credentials come from the caller, not storage. Any exception from the site call is
        /// swallowed, so NumPoint stays 0 and false is returned, just as for an empty balance.
        /// </summary>
        public bool IsPointAvailable(string strUserName, string strPassword,string SenderId)
        {
            long NumPoint = 0;
            try
            {
                NumPoint = ObjSiteAccount.GetWithNamePoints(strUserName, strPassword, SenderId);
            }
            catch { }
            if (NumPoint > 0)
            {

                MessageBox.Show("Your Current Credit limit is " + NumPoint);
                return true;
            }
            else
            {
                return false;
            }
        }
        public void CheckPoint(string SenderId)
        {
            if (!IsPointAvailable(SenderId))
                MessageBox.Show("No credit limit available for with name sms you Can't send sms");
        }
        /// <summary>
        /// On failure it also unticks the given check box, so the with-name option cannot stay
        /// selected without credit.
        /// </summary>
        public void CheckPoint(string strUserName, string strPassword, string SenderId,CheckBox CboxChecked)
        {
            if (!IsPointAvailable(strUserName,strPassword,SenderId))
            {
            MessageBox.Show("No credit limit available for with name sms you Can't send sms");
                CboxChecked.Checked = false;
            }
        }
        /// <summary>
        /// Each block runs only when its flag is set, so with both flags off the body is returned
        /// unchanged. When both are set, the receipt image comes first, then the unsubscribe link.
        /// </summary>
        public string FixQueryString(string MailBody, Int64 UId, string strUserName, string strFrom, string strTo, bool IsUnsubscripe, bool IsAutoReply, bool IsReadRecipit)
        {
            if (IsReadRecipit)
            {
                // A bool concatenates as True or False, so mail id 42 with auto-reply off ends in
                // "&mailid=42&reply=False". The address is quoted, so the closing slash stays out of
                // it. The receipt image goes in before the unsubscribe link.
                string strRRClickHere = "<br></br> <IMG src=\"http://tracking.example/websms/DravelorReceipt.aspx?username=" + strUserName + "&from=" + strFrom + "&to=" + strTo + "&mailid=" + UId + "&reply=" + IsAutoReply + "\"/>";
                MailBody = MailBody + strRRClickHere;
            }
            if (IsUnsubscripe)
            {
                // The href is unquoted, so the address ends at the ">" of the tag. With user u1,
                // from a@x and to b@y it reads userid=u1&fromid=a@x&toid=b@y.
                string strUClickHere = "<br></br> <a href=http://tracking.example/websms/Unsubscripe.aspx?userid=" + strUserName + "&fromid=" + strFrom + "&toid=" + strTo + "> UnSubscribe Click Here!</a>";
                MailBody = MailBody + strUClickHere;
            }

            return MailBody;
        }
        /// <summary>
        /// Takes the flags and user name from the first stored account. With no stored account, or
        /// if reading it throws, the original body is returned, because MailBody is reassigned only
        /// after the inner call succeeds.
        /// </summary>
        public string FixQueryString(string MailBody, Int64 MailId, string strFromAddress, string strToAddress)
        {
            try
            {
                    System.Data.DataTable dtAccountInfo = ObjDb.ReadAllAccountInfo();
                    if (dtAccountInfo.Rows.Count > 0)
                    {
                        MailBody = FixQueryString(MailBody, MailId, dtAccountInfo.Rows[0]["SmsterUserName"].ToString(), strFromAddress, strToAddress, Convert.ToBoolean(dtAccountInfo.Rows[0]["IsUnsubscripe"]), Convert.ToBoolean(dtAccountInfo.Rows[0]["IsAutoReply"]), Convert.ToBoolean(dtAccountInfo.Rows[0]["IsReadRecipt"]));

                    }
                
            }
            catch (Exception objError)
            {
            ObjLog.Write(objError);
            }
            return MailBody;
        }
        /// <summary>
        /// Does nothing when no account is stored or when StrKey is neither "Block" nor "Read". The
        /// radio buttons are tested in a fixed order: both, date, from, to-address. If none is
        /// checked, the full list is shown.
        /// </summary>
        public void ViewReport(DataGridView dgvReport, ComboBox CmbFrom, TextBox txtToAddress, DateTimePicker DtFrom, DateTimePicker DtTo, RadioButton rtbFrom, RadioButton rtbdate, RadioButton rtbBoth, RadioButton rtbToAddress, string StrKey)//SmsterUserName,SmsterPassword
        {
            System.Data.DataTable dtAccountInfo = ObjDb.ReadAllAccountInfo();
            if (dtAccountInfo.Rows.Count > 0)
            {
                if (StrKey == "Block")
                {
                    if (rtbBoth.Checked)
                    {
                        // The range covers whole days: the start picker's date at 12:00 AM through
                        // the end picker's date at 11:59 PM. Picking the same day in both gives
                        // that single day. The short-date text is parsed back with the same
                        // culture that produced it.
                        dgvReport.DataSource = ObjSiteAccount.SiteGetBlockedList(dtAccountInfo.Rows[0]["SmsterUserName"].ToString(), dtAccountInfo.Rows[0]["SmsterPassword"].ToString(), CmbFrom.Text, DateTime.Parse(DtFrom.Value.ToShortDateString() + " 12:00 AM"), DateTime.Parse(DtTo.Value.ToShortDateString() + " 11:59 PM"));
                    }
                    else if (rtbdate.Checked)
                    {
                        dgvReport.DataSource = ObjSiteAccount.SiteGetBlockedList(dtAccountInfo.Rows[0]["SmsterUserName"].ToString(), dtAccountInfo.Rows[0]["SmsterPassword"].ToString(), DateTime.Parse(DtFrom.Value.ToShortDateString() + " 12:00 AM"), DateTime.Parse(DtTo.Value.ToShortDateString() + " 11:59 PM"));
                    }
                    else if (rtbFrom.Checked)
                    {
                        dgvReport.DataSource = ObjSiteAccount.SiteGetBlockedList(dtAccountInfo.Rows[0]["SmsterUserName"].ToString(), dtAccountInfo.Rows[0]["SmsterPassword"].ToString(), CmbFrom.Text);
                    }
                    else if (rtbToAddress.Checked)
                    {
                        System.Data.DataTable dttemp = ObjSiteAccount.SiteGetBlockedList(dtAccountInfo.Rows[0]["SmsterUserName"].ToString(), dtAccountInfo.Rows[0]["SmsterPassword"].ToString());

                        // The blocked list has no to-address overload here, so the whole list is
                        // fetched and filtered locally. Single quotes are doubled so the address
                        // stays one literal: o'neil@x becomes 'o''neil@x'. The column name
                        // BlockedAdress must match the one the site returns.
                        dttemp.DefaultView.RowFilter = "BlockedAdress='" + txtToAddress.Text.Trim().Replace("'", "''") + "'";
                        // ToTable copies only the rows that pass the filter, so the grid gets a
                        // table holding just the matches.
                        dgvReport.DataSource = dttemp.DefaultView.ToTable();
                    }
                    else
                    {
                        dgvReport.DataSource = ObjSiteAccount.SiteGetBlockedList(dtAccountInfo.Rows[0]["SmsterUserName"].ToString(), dtAccountInfo.Rows[0]["SmsterPassword"].ToString());
                    }
                }

                else if (StrKey == "Read")
                {
                    if (rtbBoth.Checked)
                    {
                        // The read-receipt call takes both a from and a to value. Here an empty
                        // string fills the to slot, so only the from address and the dates narrow
                        // the list.
                        dgvReport.DataSource = ObjSiteAccount.SiteGetReadReceiptList(dtAccountInfo.Rows[0]["SmsterUserName"].ToString(), dtAccountInfo.Rows[0]["SmsterPassword"].ToString(), CmbFrom.Text, "", DateTime.Parse(DtFrom.Value.ToShortDateString() + " 12:00 AM"), DateTime.Parse(DtTo.Value.ToShortDateString() + " 11:59 PM"));
                    }
                    else if (rtbdate.Checked)
                    {
                        dgvReport.DataSource = ObjSiteAccount.SiteGetReadReceiptList(dtAccountInfo.Rows[0]["SmsterUserName"].ToString(), dtAccountInfo.Rows[0]["SmsterPassword"].ToString(), DateTime.Parse(DtFrom.Value.ToShortDateString() + " 12:00 AM"), DateTime.Parse(DtTo.Value.ToShortDateString() + " 11:59 PM"));
                    }
                    else if (rtbFrom.Checked)
                    {
                        dgvReport.DataSource = ObjSiteAccount.SiteGetReadReceiptList(dtAccountInfo.Rows[0]["SmsterUserName"].ToString(), dtAccountInfo.Rows[0]["SmsterPassword"].ToString(), CmbFrom.Text);
                    }
                    else if (rtbToAddress.Checked)
                    {

                        // The to-address filter is sent to the site with an empty from value, and
                        // it still applies the date pickers' range.
                        dgvReport.DataSource = ObjSiteAccount.SiteGetReadReceiptList(dtAccountInfo.Rows[0]["SmsterUserName"].ToString(), dtAccountInfo.Rows[0]["SmsterPassword"].ToString(), "", txtToAddress.Text, DateTime.Parse(DtFrom.Value.ToShortDateString() + " 12:00 AM"), DateTime.Parse(DtTo.Value.ToShortDateString() + " 11:59 PM"));
                    }
                    else
                    {
                        dgvReport.DataSource = ObjSiteAccount.SiteGetReadReceiptList(dtAccountInfo.Rows[0]["SmsterUserName"].ToString(), dtAccountInfo.Rows[0]["SmsterPassword"].ToString());
                    }

                }
            }
        }
        /// <summary>
        /// Binds the FromAddress column of the full read-receipt list, fetched with the first
        /// stored account's credentials. The combo box is cleared only when an account exists.
        /// </summary>
        public void FillFromAddressInfo(ComboBox CboxUserName)
        {
            try
            {
                System.Data.DataTable dtAccountInfo = ObjDb.ReadAllAccountInfo();
                if (dtAccountInfo.Rows.Count > 0)
                {
                    if (CboxUserName.DataSource != null)
                    {
                        CboxUserName.DataSource = null;
                    }
                    else
                    {
                        CboxUserName.Items.Clear();
                    }
                }
                // This line sits outside the row-count check. With no stored account, Rows[0]
                // throws and the exception is logged, leaving the box unchanged.
                ObjCommon.AssignDataSource(CboxUserName, "FromAddress", ObjSiteAccount.SiteGetReadReceiptList(dtAccountInfo.Rows[0]["SmsterUserName"].ToString(), dtAccountInfo.Rows[0]["SmsterPassword"].ToString()));
            }
            catch (Exception objError)
            {
            ObjLog.Write(objError);
            }
        }

    }
    
}
