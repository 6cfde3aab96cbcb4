/*
 * Edits an HTML message body in a design-mode HtmlEditor and writes the result back to the editor
 * held in GlobalClass.TargetControl. The constructor loads the given HTML, records its source in
 * clsGlobalFields.Body and builds the placeholder menu from Cls_DbStroages. Load then fills the
 * font lists. Toolbar handlers run MSHTML commands on the current selection. Placeholder items
 * paste bracketed tokens such as [UserName] at the caret through the clipboard.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace BulkEmail
{
    public partial class Preview : System.Windows.Forms.Form
    {
        #region Declaration Section

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the rows from ReadContext. Only the first column of each row is used, as a
        /// placeholder name.
        /// </summary>
        private DataTable dt = new DataTable();

        #endregion Declaration Section

        #region Constructor

        public Preview(string Text)
        {
            InitializeComponent();
            rtbbody.LoadDocument(Text);
            // Captured right after loading and before any edit, so later changes and Save do not
            // update Body.
            clsGlobalFields.Body=rtbbody.GetDocumentSource();
            Contextmenus();
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Fills the font list from the installed families and the size list with 1 to 7, the sizes
        /// the FontSize command takes.
        /// </summary>
        public void PreviewLoad()
        {
            cmbfonts.Items.Clear();
            FontFamily[] fontFamilies;
            fontFamilies = FontFamily.Families;

            foreach (FontFamily font in fontFamilies)
            {
                cmbfonts.Items.Add(font.Name);
                cmbfonts.AutoCompleteCustomSource.Add(font.Name);
            }
            cmbfontsize.Items.Clear();
            for (int font = 1; font <= 7; font++)
            { 
                cmbfontsize.Items.Add(font);
                
            }

        }

        private void Preview_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // The cast needs TargetControl to hold an onlyconnect.HtmlEditor. Its initial value, a
            // plain Control, would throw InvalidCastException.
            assign((onlyconnect.HtmlEditor)ImporterAndExporter.GlobalClass.TargetControl);
        }

        private void assign(onlyconnect.HtmlEditor editor)
        {
            // The whole document source replaces the target's content, and then the form closes.
            editor.LoadDocument(rtbbody.GetDocumentSource());
            this.Close();
        }

        private void btncut_Click(object sender, EventArgs e)
        {
            this.rtbbody.Cut();
        }

        private void btnbold_Click(object sender, EventArgs e)
        {
            this.rtbbody.HtmlDocument2.ExecCommand("bold", false, null);
        }

        private void btnitalic_Click(object sender, EventArgs e)
        {
            this.rtbbody.HtmlDocument2.ExecCommand("italic", false, null);
        }

        private void btnUnderLine_Click(object sender, EventArgs e)
        {
            this.rtbbody.HtmlDocument2.ExecCommand("underline", false, null);
        }

        private void btncopy_Click(object sender, EventArgs e)
        {
            this.rtbbody.Copy();
        }

        private void btnpaste_Click(object sender, EventArgs e)
        {
            this.rtbbody.Paste();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            this.rtbbody.HtmlDocument2.ExecCommand("underline", false, null);
        }

        private void cmbfonts_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.rtbbody.HtmlDocument2.ExecCommand("FontName", false, cmbfonts.SelectedItem.ToString());
        }

        private void cmbfontsize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen item is an int and is passed as its text, so 3 becomes "3".
            this.rtbbody.HtmlDocument2.ExecCommand("FontSize", false, cmbfontsize.SelectedItem.ToString());
        }

        private void btncolor_Click(object sender, EventArgs e)
        {
            this.ClrDialog.AnyColor = true;
            this.ClrDialog.ShowHelp = true;
            if (this.ClrDialog.ShowDialog() == DialogResult.OK)
            {
                // Masking with 0xFFFFFF drops the alpha byte, and x6 pads to six hex digits. Red,
                // 0xFFFF0000, gives #ff0000, and 0xFF00000A gives #00000a.
                this.rtbbody.HtmlDocument2.ExecCommand("ForeColor", false, "#" + (ClrDialog.Color.ToArgb() & 0xFFFFFF).ToString("x6"));
            }

        }

        private void ToolbtnInsertImage_Click(object sender, EventArgs e)
        {
            FileOpen.Filter = "Image Files(*.JPG;*.GIF)|*.JPG;*.GIF";
            if (FileOpen.ShowDialog() == DialogResult.OK)
            {
                string extn = System.IO.Path.GetExtension(FileOpen.FileName);
                extn = extn.ToLower().Trim();
                // The extension is checked again, lower-cased, because the user can type any name
                // in the dialog. .jpeg passes even though the filter does not list it.
                if (extn == ".gif" || extn == ".jpg" || extn == ".jpeg")
                {
                    onlyconnect.IHTMLElement body = this.rtbbody.HtmlDocument2.GetBody();
                    // The image is appended at the end of the body, not at the caret, and its src
                    // is the local file path.
                    body.innerHTML += "<DIV><IMG src=\"" + FileOpen.FileName + "\"< img></DIV>";
                }    
            }
        }

        private void Preview_Load(object sender, EventArgs e)
        {
            PreviewLoad();
        }

        private void UserName_Click(object sender, EventArgs e)
        {
            // Clearing, setting and then pasting puts the token in place of the selection at the
            // caret, and the user's clipboard content is lost.
            Clipboard.Clear();
            Clipboard.SetText("[UserName]");
            rtbbody.Paste();
        }

        private void MailAddress_Click(object sender, EventArgs e)
        {
            Clipboard.Clear();
            Clipboard.SetText("[MailAddress]");
            rtbbody.Paste();
        }

        /// <summary>
        /// Runs only from the constructor. When ReadContext returns rows, the designer's Name and
        /// MailAddress items are removed. They are replaced by one item per row, whose Name and
        /// Text both come from the row's first column. With no rows, the designer items and their
        /// Click handlers stay.
        /// </summary>
        private void Contextmenus()
        {
            Cls_DbStroages Clsdb = new Cls_DbStroages();
            dt = Clsdb.ReadContext();
            if (dt.Rows.Count > 0)
            {
                ctxtChoose.Items.Clear();
                ctxtChoose.ItemClicked += new ToolStripItemClickedEventHandler(ctxtChoose_ItemClicked);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    menuItem = new ToolStripMenuItem();
                    menuItem.Name = dt.Rows[i][0].ToString();
                    menuItem.Text = dt.Rows[i][0].ToString();
                    ctxtChoose.Items.Add(menuItem);
                }
            }
        }

        private void ctxtChoose_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            Clipboard.Clear();
            // Uses the item's Name, so a row value of City pastes [City].
            Clipboard.SetText("[" + e.ClickedItem.Name + "]");
            rtbbody.Paste();
        }
        #endregion Methods
    }
}
