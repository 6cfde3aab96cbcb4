/*
 * Builds a grid of 30 input text boxes inside a group box, collects the non-empty entries, and
 * flattens list boxes into string arrays. The grid methods share txtMblno and innercount.
 * AddControls must run before displayControls styles and places the boxes. Getno must run before
 * CountFilledtextbox reports how many boxes held text. The two public methods read each list by
 * moving its selection, so they change what is selected in the ListBoxes passed in.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BulkEmail
{
    class ClsAddMobileno
    {
        /// <summary>
        /// Sized cNumber + 1 by AddControls; index 0 is created but never placed, so the visible
        /// boxes are indexes 1 to 30.
        /// </summary>
        TextBox[] txtMblno = null;
        int lblNum = 0;
        ListBox[] lstmobile;
        int innercount = 0, fillcount;

        private void displayControls(GroupBox groupboxname)
        {
            groupboxname.Visible = true;

            lblNum = 30;

            AddControls("Mobile", lblNum);
            int left = 30, top = 22, count = 30;

            for (int a = 1; a < count + 1; a++)
            {
                txtMblno[a].Tag = a;
                txtMblno[a].Width = 120;
                txtMblno[a].Height = 24;
                txtMblno[a].MaxLength = 10;
                txtMblno[a].Font = new Font("Arial", 8.25f,
                    System.Drawing.FontStyle.Bold, GraphicsUnit.Point,
                    ((byte)(0)));
                txtMblno[a].BackColor = SystemColors.Info;
                txtMblno[a].Text = "";



                // Boxes step down 32 pixels (24 height plus 8 gap) from top 22, so boxes 1 to 9
                // sit at tops 22 to 278. Box 10 would land at 310, so it starts a new column at
                // top 20 and left 30 + 145 = 175.
                if (top > 280)
                {
                    top = 20;
                    left += txtMblno[a].Width + 25;
                }
                txtMblno[a].Left = left;
                txtMblno[a].Top = top;

                top += txtMblno[a].Height + 8;
                groupboxname.Controls.Add(txtMblno[a]);
                txtMblno[a].KeyPress += new KeyPressEventHandler(ClickTextBox);

            }
        }

        private void AddControls(string anyControl, int cNumber)
        {
            txtMblno = new TextBox[cNumber + 1];

            for (int i = 0; i < cNumber + 1; i++)
            {
                txtMblno[i] = new TextBox();

            }
        }
        private string[] Getno(string[] Getstring)
        {
            // Filled texts go to Getstring from index 1 upward and index 0 is left untouched, so
            // the caller's array needs 31 slots when all boxes are filled; innercount ends equal
            // to the number of filled boxes.
            innercount = 0;
            fillcount = 0;
            for (int i = 1; i <= 30; i++)
            {
                if (txtMblno[i].Text != "")
                {
                    innercount++;

                    Getstring[innercount] = txtMblno[i].Text;
                }

            }
            return Getstring;
        }
        private int CountFilledtextbox()
        {
            return innercount;
        }
        private void ClickTextBox(Object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// The result has ItemsCount + 1 slots: slot 0 is the text box text and slots 1 to n are
        /// the list items in order, so 3 items give length 4 and an empty list gives only slot 0.
        /// Reading through SelectedIndex leaves the last item selected.
        /// </summary>
        public void CountmobileNo(ListBox LstAddMobileNo, TextBox TxtMobileNo, ref int ItemsCount, ref string[] MobileNo)
        {
            ItemsCount = LstAddMobileNo.Items.Count;
            MobileNo = new string[ItemsCount + 1];

            MobileNo[0] = TxtMobileNo.Text;
            for (int i = 1; i <= ItemsCount; i++)
            {
                LstAddMobileNo.SelectedIndex = i - 1;
                MobileNo[i] = LstAddMobileNo.SelectedItem.ToString();

            }
        }

        /// <summary>
        /// Same layout for two parallel lists; Lstpwd needs at least as many items as LstAddMailId,
        /// because setting a ListBox SelectedIndex past its items throws.
        /// </summary>
        public void CountMailID(ListBox LstAddMailId, ListBox Lstpwd, TextBox TxtUserName, TextBox txtPassword, ref int IDCount, ref string[] MailID, ref string[] Pwd)
        {
            IDCount = LstAddMailId.Items.Count;
            MailID = new string[IDCount + 1];
            Pwd = new string[IDCount + 1];
            MailID[0] = TxtUserName.Text;
            Pwd[0] = txtPassword.Text;
            for (int i = 1; i <= IDCount; i++)
            {
                LstAddMailId.SelectedIndex = i - 1;
                Lstpwd.SelectedIndex = i - 1;
                MailID[i] = LstAddMailId.SelectedItem.ToString();
                Pwd[i] = Lstpwd.SelectedItem.ToString();

            }
        }
    }
}
