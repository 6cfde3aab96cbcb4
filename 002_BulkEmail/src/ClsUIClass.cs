using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BulkEmail
{
    /// <summary>
    /// Helper behind the mailbox-to-SMS form. It owns the serial port wrapper, the XML settings
    /// store and the log. Most handlers catch and log exceptions instead of letting them reach the
    /// form.
    /// </summary>
    class ClsUIClass
    {
        /// <summary>
        /// This will dispose the serial port on closing of Form
        /// </summary>
        public void FormClose()
        {
            try
            {
                // A failure while closing is only logged, so the form can still close.
                SMS.PortClose(); 
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }

        /// <summary>
        /// FormClose and EditClick both act on this one port object.
        /// </summary>
        private ClsSerialPort SMS = new ClsSerialPort();

        private ClsTaskmanager Task = new ClsTaskmanager();
        
        /// <summary>
        /// When value is 1 the serial port is closed and reopened with the given port name
        /// </summary>
        /// <param name="Port"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public int EditClick(TextBox Port,int value)
        {
            try
            {
                // Only a value of 1 triggers the reopen. Any other value is returned unchanged.
                if (value == 1)
                {
                    // Reset before the port calls so that 0 is returned even if closing or
                    // reopening throws, and a caller that stores the result won't reopen again.
                    value = 0;
                    SMS.PortClose();
                    // This sleep blocks the calling thread for one second between closing and
                    // reopening.
                    System.Threading.Thread.Sleep(1000);
                    SMS.OpenSerialPort(Port.Text);
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }

            return value;

        }

        /// <summary>
        /// This will EditButton Checked 
        /// </summary>
        /// <param name="btnAlert"></param>
        /// <param name="btnSave"></param>
        /// <param name="timer1"></param>
        /// <param name="group"></param>
        /// <param name="Txtuser"></param>
        /// <param name="txtpwd"></param>
        /// <param name="txtcell"></param>
        public void MenuEditClick(Button btnAlert, Button btnSave, Timer timer1, GroupBox group, TextBox Txtuser, TextBox txtpwd, TextBox txtcell)
        {
            group.Enabled = true;
            // The timer stays stopped while the group and credential fields are open for editing.
            timer1.Enabled = false;
            txtpwd.Enabled = true;
            Txtuser.Enabled = true;
            txtcell.Enabled = true;
        }

        /// <summary>
        /// This will Show Tab will Check
        /// </summary>
        /// <param name="btnAlert"></param>
        /// <param name="btnSave"></param>
        /// <param name="group"></param>
        public void MenuShowClick(Button btnAlert, Button btnSave, GroupBox group)
        {
            // Only the group is locked again here; the timer is not restarted.
            group.Enabled = false;
        }

        /// <summary>
        /// This wiil Add Mobile No According to Mobile Id Selected
        /// </summary>
        /// <param name="dgvEmail"></param>
        /// <param name="TxtMobileNo"></param>
        public void AddPhoneno(DataGridView dgvEmail, TextBox TxtMobileNo)
        {
            try
            {
                // Empty or whitespace-only input shows a prompt and leaves the grid unchanged.
                if (TxtMobileNo.Text.Trim() != "")
                {
                    // Always writes into row 0. The column depends on GlobalSMSClass.MobileId.
                    FillMobile(dgvEmail, 0, TxtMobileNo.Text);
                    // After the fourth number is stored the box is disabled, so no further numbers
                    // can be entered here.
                    if (GlobalSMSClass.MobileId == 4)
                    {
                        TxtMobileNo.Enabled = false;
                    }
                    TxtMobileNo.Text = "";
                    TxtMobileNo.Focus(); 
                }
                else
                {
                    MessageBox.Show("Fill Mobile No");
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }

        private void FillMobile(DataGridView dgvEmail,
                                  int row,
                                  string Value)
        {
            // An id outside 1 to 4 writes nothing. A grid with no row 0 throws, and AddPhoneno
            // logs that.
            switch (GlobalSMSClass.MobileId)
            {
                case 1:
                    dgvEmail.Rows[row].Cells["Mobile1"].Value = Value;
                    break;

                case 2:
                    dgvEmail.Rows[row].Cells["Mobile2"].Value = Value;
                    break;

                case 3:
                    dgvEmail.Rows[row].Cells["Mobile3"].Value = Value;
                    break;

                case 4:
                    dgvEmail.Rows[row].Cells["Mobile4"].Value = Value;
                    break;
            }

        }

        /// <summary>
        /// This function Check Only Number Validation
        /// </summary>
        /// <param name="keyChar"></param>
        /// <returns></returns>
        public bool keyvalidation(char keyChar)
        {
            // Returns true for keys to reject: anything other than a digit or backspace (char 8).
            // For example, '5' gives false, 'a' gives true and '\b' gives false.
            bool allow = false;
            if (!char.IsDigit(keyChar) && keyChar != 8)//8 Back Space
            {
                allow = true;
            }
            return allow;
        }

        /// <summary>
        /// This function Check Mandatory Filed Validations
        /// </summary>
        /// <param name="txtportno"></param>
        /// <param name="txtpopport"></param>
        /// <param name="txtpopserver"></param>
        /// <param name="choose"></param>
        /// <returns></returns>
        public bool FormValidation(TextBox txtportno,TextBox txtpopport,TextBox txtpopserver,ref int choose)
        {
            // choose is always set to 0. All three checks run, so a form with all three fields
            // empty shows three messages. Whitespace counts as filled.
            choose = 0;
            bool flag = true;
            if (txtportno.Text == "")
            {
                MessageBox.Show("plz Enter PortName");
                flag = false; 
            }
            if (txtpopport.Text == "")
            {
                MessageBox.Show("plz Enter PopPortno");
                flag = false;
            }
            if (txtpopserver.Text == "")
            {
                MessageBox.Show("plz Enter PopServer Name");
                flag = false; 
            }
            return flag;
        }
        /// <summary>
        /// This will Read and validated form Loaded
        /// </summary>
        /// <param name="portno">Port name</param>
        /// <param name="txtportno">Textbox Pass the values </param>
        /// <param name="tmrwait">Timer</param>
        /// <param name="Cmd_Edit">Button</param>
        /// <param name="dgvEmail"></param>
        public void FormLoad(string portno, TextBox txtportno, TextBox txtpopserver,
                                Timer tmrwait, Button Cmd_Edit,
                                DataGridView dgvEmail)
        {
            try
            {
                tmrwait.Enabled = false;
                txtportno.Text = portno;
                txtpopserver.Focus();
                // The prompt appears only when saved entries exist. Yes loads them into the grid;
                // No removes every saved entry from the XML.
                if (Xmls.countid() > 0)
                {
                    DialogResult dr = MessageBox.Show("Do you continue already Filed Information ?", "Please Say", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        ClsMain obj = new ClsMain();
                        obj.FillAllRecords(dgvEmail);
                    }
                    if (dr == DialogResult.No)
                    {
                        Xmls.RemoveAllChild();
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }

        /// <summary>
        /// This Button Removed Selected Item(S) in List
        /// </summary>
        /// <param name="LstMobilNo"></param>
        public void RemoveNo(ListBox LstMobilNo)
        {
            try
            {
                // SelectedIndex is -1 when nothing is selected. With several items selected, only
                // the first is removed.
                int Selected = LstMobilNo.SelectedIndex;
                if (Selected >= 0)
                {
                    LstMobilNo.Items.RemoveAt(Selected);
                }
                else
                {
                    MessageBox.Show("Always Empty", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }

        /// <summary>
        /// This will ReadXml File count the root element according to Email and Mobileno
        /// </summary>
        /// <returns>Count of Child Element</returns>
        public int countid()
        {
            return Xmls.countid();
        }

        private ClsReadwriteXML Xmls = new ClsReadwriteXML();

        /// <summary>
        /// Returns true only when the user chose No and the XML file was deleted. Yes, or no saved
        /// entries, gives false.
        /// </summary>
        private bool Fileexisist()
        {
            bool flag = false;
            if (Xmls.countid() > 0)
            {
                DialogResult dr = MessageBox.Show("Do you continue already Filed Information ?", "Please Say", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    flag = false;
                }
                if (dr == DialogResult.No)
                {
                    System.IO.File.Delete(path);
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// This will Clear all Text Fileds and Lstbox
        /// </summary>
        /// <param name="LstMailId"></param>
        /// <param name="LstMobileno"></param>
        /// <param name="TxtUserName"></param>
        /// <param name="Txtpwd"></param>
        public void clear(ListBox LstMailId,
            ListBox LstMobileno, TextBox TxtUserName, TextBox Txtpwd)
        {
            LstMailId.Items.Clear();
            LstMobileno.Items.Clear();
            Txtpwd.Text = "";
            TxtUserName.Text = "";
        }

      

        /// <summary>
        /// This will define radiobutton and return 
        /// </summary>
        /// <param name="RbtFromSubject"></param>
        /// <param name="RtbFullMsg"></param>
        /// <param name="RtbUserOption"></param>
        /// <returns></returns>
        public int getchecked(RadioButton RbtFromSubject,RadioButton RtbFullMsg,RadioButton RtbUserOption)
        {
            // Checked in this order: 1, 2, then 3. Returns 0 when no button is checked.
            int Choice = 0;
            if (RbtFromSubject.Checked)
            {
                Choice = 1;
            }
            else if (RtbFullMsg.Checked)
            {
                Choice = 2;
            }
            else if (RtbUserOption.Checked)
            {
                Choice = 3;
            }
            return Choice;
        }

        /// <summary>
        /// This wiil put control in radio button which field is needed in SMS Format
        /// </summary>
        /// <param name="choice"></param>
        /// <param name="RbtFromSubject"></param>
        /// <param name="RtbFullMsg"></param>
        /// <param name="RtbUserOption"></param>
        public void putchecked(int choice, RadioButton RbtFromSubject, RadioButton RtbFullMsg, RadioButton RtbUserOption)
        {
            switch (choice)
            {
                case 1:
                    RbtFromSubject.Checked = true;
                    break;
                case 2:
                    RtbFullMsg.Checked = true;
                    break;
                case 3:
                    RtbUserOption.Checked = true;
                    break;

                // 0 or an unknown choice leaves the buttons as they were. Use clearchecked to
                // uncheck them all.
                default:
                    break;
            }
        }

        /// <summary>
        /// This will ClearAll Radio Button
        /// </summary>
        /// <param name="RbtFromSubject"></param>
        /// <param name="RtbFullMsg"></param>
        /// <param name="RtbUserOption"></param>
        public void clearchecked(RadioButton RbtFromSubject, RadioButton RtbFullMsg, RadioButton RtbUserOption)
        {
            RbtFromSubject.Checked = false;
            RtbFullMsg.Checked = false;
            RtbUserOption.Checked = false;
        }

        private clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);
        private string path = AppDomain.CurrentDomain.BaseDirectory + "XMLMailtoSMS.xml";

        /// <summary>
        /// Fills the refs by position from the saved attributes for UserName: 1 password, 2 server,
        /// 3 port, 4 choice, 5 values, 6 filter, 7 IMAP, 8 POP, and 9 onward mobile numbers.
        /// Numbers are appended to MobileNo, which must not be null. On an exception, fields
        /// already assigned keep their new values and the rest keep what was passed in.
        /// </summary>
        public void ReadAllFileds(string UserName,
            ref string Password,
             ref string ServerName,
              ref int PortNo,
               ref int Choice,
                ref int Values,
                  ref string Filter,
                    ref List<string> MobileNo,
                       ref bool IsImap,ref bool IsPop)
        {
            try
            {
                List<string> UserDetails = new List<string>();
                UserDetails = Xmls.GetAttributesByUsername(UserName);
                Password = UserDetails[1].ToString();
                ServerName = UserDetails[2].ToString();
                // Convert.ToInt16 throws above 32767. That exception is logged and stops the
                // remaining fields from being read.
                PortNo = Convert.ToInt16(UserDetails[3].ToString());
                Choice = Convert.ToInt16(UserDetails[4].ToString());
                try
                {
                    // A Values entry that fails to parse is ignored, so Values keeps the caller's
                    // value and reading continues.
                    Values = Convert.ToInt16(UserDetails[5].ToString());
                }
                catch
                {
                }
                Filter = UserDetails[6].ToString();                          
                IsImap = Convert.ToBoolean(UserDetails[7].ToString());
                IsPop = Convert.ToBoolean(UserDetails[8].ToString());

                // Both branches add entries 9 to Count-1. For example, 12 entries give three
                // numbers (9, 10, 11), and exactly 10 entries give one. Fewer than 10 entries
                // throws here, and the exception is logged.
                if (UserDetails.Count > 10)
                {
                    for (int j = 9; j < UserDetails.Count; j++)
                    {
                        MobileNo.Add(UserDetails[j].ToString());
                    }
                }
                else
                {
                    MobileNo.Add(UserDetails[9].ToString());
                }
                
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }

        

    }
}
