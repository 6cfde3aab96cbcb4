/*
 * Lets the user pick a table or sheet from an Access .mdb or Excel .xls/.xlsx file through OLE DB,
 * map its columns to name, email and mobile fields, and import the rows into the control stored in
 * GlobalClass.TargetControl. Entering the table combo lists the file's tables. Choosing a table
 * fills the three mapping combos and passes its column names to ObjDb. OK builds a bracketed
 * column list, hands it to Importer, stores the re-read table and sheet name in GlobalClass, and
 * can drop duplicate rows. One OleDbConnection is shared: each handler sets its connection string,
 * opens it, and closes it in finally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Data;
using BulkEmail;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data.OleDb;

namespace ImporterAndExporter
{
    internal class frmAccessFileSelection : System.Windows.Forms.Form
    {
        System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Reassigned by the table-list handler, the column-list handler and OK, so GetContext
        /// returns whichever of these ran last.
        /// </summary>
        DataTable dt = new DataTable();
        OleDbConnection con = new OleDbConnection();
        Cls_DbStroages ObjDb = new Cls_DbStroages();
        BulkEmail.clsLog ObjLog = new BulkEmail.clsLog(Application.StartupPath + @"\Log.txt", 0L);
        /// <summary>
        /// Position of the next extra column combo inside panel1. y is raised by 30 before each
        /// placement, so the first combo sits at (10, 40).
        /// </summary>
        int x = 10, y = 10;
        /// <summary>
        /// Extra column combos in the order they were added. OK reads their text, and Remove Column
        /// takes them off the end.
        /// </summary>
        List<ComboBox> lstcbo = new List<ComboBox>();

        public frmAccessFileSelection()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            gp = new GroupBox();
            cboxRemoveDuplicates = new CheckBox();
            BtnclrList = new Button();
            lstUpLoadInvalid = new ListBox();
            label3 = new Label();
            cmbMobileNo = new ComboBox();
            label2 = new Label();
            label1 = new Label();
            panel1 = new Panel();
            cmbEmailId = new ComboBox();
            cboNameColumn = new ComboBox();
            cboTableName = new ComboBox();
            btnBack = new Ascend.Windows.Forms.GradientNavigationButton();
            btnCancel = new Ascend.Windows.Forms.GradientNavigationButton();
            btnRemoveColumn = new Ascend.Windows.Forms.GradientNavigationButton();
            btnAddColumns = new Ascend.Windows.Forms.GradientNavigationButton();
            btnOK = new Ascend.Windows.Forms.GradientNavigationButton();
            gradientCaption4 = new Label();
            gradientCaption3 = new Label();
            gradientCaption2 = new Label();
            opfledg = new OpenFileDialog();
            gp.SuspendLayout();
            this.SuspendLayout();
            // gp
            gp.BackColor = Color.Transparent;
            gp.Controls.Add(cboxRemoveDuplicates);
            gp.Controls.Add(BtnclrList);
            gp.Controls.Add(lstUpLoadInvalid);
            gp.Controls.Add(label3);
            gp.Controls.Add(cmbMobileNo);
            gp.Controls.Add(label2);
            gp.Controls.Add(label1);
            gp.Controls.Add(panel1);
            gp.Controls.Add(cmbEmailId);
            gp.Controls.Add(cboNameColumn);
            gp.Controls.Add(cboTableName);
            gp.Controls.Add(btnBack);
            gp.Controls.Add(btnCancel);
            gp.Controls.Add(btnRemoveColumn);
            gp.Controls.Add(btnAddColumns);
            gp.Controls.Add(btnOK);
            gp.Controls.Add(gradientCaption4);
            gp.Controls.Add(gradientCaption3);
            gp.Controls.Add(gradientCaption2);
            gp.Location = new Point(12, 12);
            gp.Name = "gp";
            gp.Size = new Size(593, 309);
            gp.TabIndex = 0;
            gp.TabStop = false;
            // cboxRemoveDuplicates
            cboxRemoveDuplicates.AutoSize = true;
            cboxRemoveDuplicates.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            cboxRemoveDuplicates.Location = new Point(369, 23);
            cboxRemoveDuplicates.Name = "cboxRemoveDuplicates";
            cboxRemoveDuplicates.Size = new Size(136, 17);
            cboxRemoveDuplicates.TabIndex = 19;
            cboxRemoveDuplicates.Text = "Remove Duplicates";
            cboxRemoveDuplicates.UseVisualStyleBackColor = true;
            // BtnclrList
            BtnclrList.Location = new Point(291, 277);
            BtnclrList.Name = "BtnclrList";
            BtnclrList.Size = new Size(57, 31);
            BtnclrList.TabIndex = 18;
            BtnclrList.Text = "Clear";
            BtnclrList.UseVisualStyleBackColor = true;
            BtnclrList.Click += new EventHandler(BtnclrList_Click);
            // lstUpLoadInvalid
            lstUpLoadInvalid.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lstUpLoadInvalid.ForeColor = Color.Red;
            lstUpLoadInvalid.FormattingEnabled = true;
            lstUpLoadInvalid.Location = new Point(134, 111);
            lstUpLoadInvalid.Name = "lstUpLoadInvalid";
            lstUpLoadInvalid.Size = new Size(232, 160);
            lstUpLoadInvalid.TabIndex = 17;
            // label3
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.Location = new Point(131, 95);
            label3.Name = "label3";
            label3.Size = new Size(82, 13);
            label3.TabIndex = 16;
            label3.Text = "Invalid Datas";
            // cmbMobileNo
            cmbMobileNo.FormattingEnabled = true;
            cmbMobileNo.Location = new Point(466, 60);
            cmbMobileNo.Name = "cmbMobileNo";
            cmbMobileNo.Size = new Size(121, 21);
            cmbMobileNo.TabIndex = 15;
            cmbMobileNo.Text = "              ----";
            // label2
            label2.AutoSize = true;
            label2.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.Black;
            label2.Location = new Point(397, 61);
            label2.Margin = new Padding(3, 4, 3, 4);
            label2.Name = "label2";
            label2.Size = new Size(64, 16);
            label2.TabIndex = 14;
            label2.Text = "Mobile No";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(385, 95);
            label1.Name = "label1";
            label1.Size = new Size(76, 13);
            label1.TabIndex = 13;
            label1.Text = "Other Columns";
            // panel1
            panel1.AutoScroll = true;
            panel1.Location = new Point(369, 111);
            panel1.Name = "panel1";
            panel1.Size = new Size(218, 151);
            panel1.TabIndex = 12;
            // cmbEmailId
            cmbEmailId.FormattingEnabled = true;
            cmbEmailId.Location = new Point(258, 60);
            cmbEmailId.Name = "cmbEmailId";
            cmbEmailId.Size = new Size(121, 21);
            cmbEmailId.TabIndex = 11;
            cmbEmailId.Text = "              ----";
            // cboNameColumn
            cboNameColumn.FormattingEnabled = true;
            cboNameColumn.Location = new Point(49, 57);
            cboNameColumn.Name = "cboNameColumn";
            cboNameColumn.Size = new Size(121, 21);
            cboNameColumn.TabIndex = 11;
            cboNameColumn.Text = "              ----";
            // cboTableName
            cboTableName.FormattingEnabled = true;
            cboTableName.Location = new Point(231, 19);
            cboTableName.Name = "cboTableName";
            cboTableName.Size = new Size(120, 21);
            cboTableName.TabIndex = 11;
            cboTableName.Text = "              ----";
            cboTableName.SelectedIndexChanged += new EventHandler(cboTableName_SelectedIndexChanged);
            cboTableName.Enter += new EventHandler(cboTableName_Enter);
            // btnBack
            btnBack.ActiveGradientHighColor = Color.White;
            btnBack.ActiveGradientLowColor = Color.FromArgb(72, 159, 255);
            btnBack.BackColor = Color.FromArgb(0, 236, 233, 216);
            btnBack.CornerRadius = new Ascend.CornerRadius(12);
            btnBack.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnBack.GradientHighColor = Color.White;
            btnBack.GradientLowColor = Color.FromArgb(72, 159, 255);
            btnBack.Location = new Point(16, 186);
            btnBack.LowColorLuminance = 2f;
            btnBack.Name = "btnBack";
            btnBack.RenderMode = Ascend.Windows.Forms.RenderMode.Glass;
            btnBack.Size = new Size(116, 23);
            btnBack.StayActiveAfterClick = false;
            btnBack.TabIndex = 10;
            btnBack.Text = "Back";
            btnBack.TextAlign = ContentAlignment.MiddleCenter;
            btnBack.Click += new EventHandler(btnBack_Click);
            // btnCancel
            btnCancel.ActiveGradientHighColor = Color.White;
            btnCancel.ActiveGradientLowColor = Color.FromArgb(72, 159, 255);
            btnCancel.BackColor = Color.FromArgb(0, 236, 233, 216);
            btnCancel.CornerRadius = new Ascend.CornerRadius(12);
            btnCancel.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCancel.GradientHighColor = Color.White;
            btnCancel.GradientLowColor = Color.FromArgb(72, 159, 255);
            btnCancel.Location = new Point(16, 157);
            btnCancel.LowColorLuminance = 2f;
            btnCancel.Name = "btnCancel";
            btnCancel.RenderMode = Ascend.Windows.Forms.RenderMode.Glass;
            btnCancel.Size = new Size(116, 23);
            btnCancel.StayActiveAfterClick = false;
            btnCancel.TabIndex = 10;
            btnCancel.Text = "Close";
            btnCancel.TextAlign = ContentAlignment.MiddleCenter;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // btnRemoveColumn
            btnRemoveColumn.ActiveGradientHighColor = Color.White;
            btnRemoveColumn.ActiveGradientLowColor = Color.FromArgb(72, 159, 255);
            btnRemoveColumn.BackColor = Color.FromArgb(0, 236, 233, 216);
            btnRemoveColumn.CornerRadius = new Ascend.CornerRadius(12);
            btnRemoveColumn.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnRemoveColumn.GradientHighColor = Color.White;
            btnRemoveColumn.GradientLowColor = Color.FromArgb(72, 159, 255);
            btnRemoveColumn.Location = new Point(16, 244);
            btnRemoveColumn.LowColorLuminance = 2f;
            btnRemoveColumn.Name = "btnRemoveColumn";
            btnRemoveColumn.RenderMode = Ascend.Windows.Forms.RenderMode.Glass;
            btnRemoveColumn.Size = new Size(116, 23);
            btnRemoveColumn.StayActiveAfterClick = false;
            btnRemoveColumn.TabIndex = 10;
            btnRemoveColumn.Text = "Remove Column";
            btnRemoveColumn.TextAlign = ContentAlignment.MiddleCenter;
            btnRemoveColumn.Click += new EventHandler(btnRemoveColumn_Click);
            // btnAddColumns
            btnAddColumns.ActiveGradientHighColor = Color.White;
            btnAddColumns.ActiveGradientLowColor = Color.FromArgb(72, 159, 255);
            btnAddColumns.BackColor = Color.FromArgb(0, 236, 233, 216);
            btnAddColumns.CornerRadius = new Ascend.CornerRadius(12);
            btnAddColumns.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAddColumns.GradientHighColor = Color.White;
            btnAddColumns.GradientLowColor = Color.FromArgb(72, 159, 255);
            btnAddColumns.Location = new Point(16, 215);
            btnAddColumns.LowColorLuminance = 2f;
            btnAddColumns.Name = "btnAddColumns";
            btnAddColumns.RenderMode = Ascend.Windows.Forms.RenderMode.Glass;
            btnAddColumns.Size = new Size(116, 23);
            btnAddColumns.StayActiveAfterClick = false;
            btnAddColumns.TabIndex = 10;
            btnAddColumns.Text = "Add Column";
            btnAddColumns.TextAlign = ContentAlignment.MiddleCenter;
            btnAddColumns.Click += new EventHandler(btnAddColumns_Click);
            // btnOK
            btnOK.ActiveGradientHighColor = Color.White;
            btnOK.ActiveGradientLowColor = Color.FromArgb(72, 159, 255);
            btnOK.BackColor = Color.FromArgb(0, 236, 233, 216);
            btnOK.CornerRadius = new Ascend.CornerRadius(12);
            btnOK.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnOK.GradientHighColor = Color.White;
            btnOK.GradientLowColor = Color.FromArgb(72, 159, 255);
            btnOK.Location = new Point(16, 128);
            btnOK.LowColorLuminance = 2f;
            btnOK.Name = "btnOK";
            btnOK.RenderMode = Ascend.Windows.Forms.RenderMode.Glass;
            btnOK.Size = new Size(116, 23);
            btnOK.StayActiveAfterClick = false;
            btnOK.TabIndex = 10;
            btnOK.Text = "OK";
            btnOK.TextAlign = ContentAlignment.MiddleCenter;
            btnOK.Click += new EventHandler(btnOK_Click);
            // gradientCaption4
            gradientCaption4.AutoSize = true;
            gradientCaption4.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            gradientCaption4.ForeColor = Color.Black;
            gradientCaption4.Location = new Point(189, 61);
            gradientCaption4.Margin = new Padding(3, 4, 3, 4);
            gradientCaption4.Name = "gradientCaption4";
            gradientCaption4.Size = new Size(58, 16);
            gradientCaption4.TabIndex = 8;
            gradientCaption4.Text = " Email Id";
            gradientCaption4.TextAlign = ContentAlignment.MiddleCenter;
            // gradientCaption3
            gradientCaption3.AutoSize = true;
            gradientCaption3.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            gradientCaption3.ForeColor = Color.Black;
            gradientCaption3.Location = new Point(2, 57);
            gradientCaption3.Margin = new Padding(3, 4, 3, 4);
            gradientCaption3.Name = "gradientCaption3";
            gradientCaption3.Size = new Size(41, 16);
            gradientCaption3.TabIndex = 8;
            gradientCaption3.Text = "Name";
            gradientCaption3.TextAlign = ContentAlignment.MiddleCenter;
            // gradientCaption2
            gradientCaption2.AutoSize = true;
            gradientCaption2.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            gradientCaption2.ForeColor = Color.Black;
            gradientCaption2.Location = new Point(144, 20);
            gradientCaption2.Margin = new Padding(3, 4, 3, 4);
            gradientCaption2.Name = "gradientCaption2";
            gradientCaption2.Size = new Size(77, 16);
            gradientCaption2.TabIndex = 8;
            gradientCaption2.Text = "Table Name";
            gradientCaption2.TextAlign = ContentAlignment.MiddleCenter;
            // frmAccessFileSelection
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(617, 342);
            this.ControlBox = false;
            this.Controls.Add(gp);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAccessFileSelection";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Import Wizard";
            this.Load += new EventHandler(frmAccessFileSelection_Load);
            this.Paint += new PaintEventHandler(frmAccessFileSelection_Paint);
            this.Activated += new EventHandler(frmAccessFileSelection_Activated);
            gp.ResumeLayout(false);
            gp.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Picks the OLE DB provider from the path's extension. ".xlsx" does not end with ".xls",
        /// so the branch order does not matter. Any other extension yields an empty string, and the
        /// callers' Open then throws into their catch blocks.
        /// </summary>
        string getConnectionString()
        {
            if(GlobalClass.FilePath.EndsWith(".mdb"))
                return "Provider=Microsoft.jet.oledb.4.0;data source=" + GlobalClass.FilePath;
            else if(GlobalClass.FilePath.EndsWith(".xls"))
                return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + GlobalClass.FilePath + ";Extended Properties=Excel 8.0;";
            else if(GlobalClass.FilePath.EndsWith(".xlsx"))
                return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + GlobalClass.FilePath + ";Extended Properties=Excel 12.0;";
            else
                return "";
        }

        /// <summary>
        /// Rebuilds the table list each time the combo gains focus, so a newly chosen file is
        /// picked up.
        /// </summary>
        private void cboTableName_Enter(object sender, EventArgs e)
        {
            try
            {
                con.ConnectionString = getConnectionString();
                con.Open();

                dt = con.GetSchema("Tables");
                // Keeps only rows whose Table_Type is Table, which drops views and system tables
                // from the list.
                DataRow[] drow = dt.Select("Table_Type='Table'");

                // Cleared before refilling so repeated focus does not duplicate entries.
                cboTableName.Items.Clear();
                foreach (DataRow rowss in drow)
                {
                    cboTableName.Items.Add(rowss["Table_Name"]);
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\nError in frmAccessFileSelection.cs cboTableName_Enter", Application.ProductName);
            }
            finally
            {
                // Closing in finally frees the shared connection for the next handler, even after
                // a failed Open.
                con.Close();
            }
        }

        private void cboTableName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 after the items are cleared, so no schema query runs then.
            if (cboTableName.SelectedIndex >= 0)
            {
                try
                {
                    con.ConnectionString = getConnectionString();
                    con.Open();
                    dt = con.GetSchema("Columns");

                    // Single quotes are doubled so the name stays valid inside the Select filter,
                    // e.g. O'Brien becomes 'O''Brien'.
                    DataRow[] drow1 = dt.Select("Table_Name='" + cboTableName.Text.Replace("'", "''") + "'");                    
                    cboNameColumn.Items.Clear();
                    cmbEmailId.Items.Clear();
                    cmbMobileNo.Items.Clear();
                    
                    // The previous table's entries are deleted before this table's columns are
                    // inserted.
                    ObjDb.deleteContext();
                    
                    foreach (DataRow rowss in drow1)
                    {
                        bool Flag = true;
                        // Skips columns named F0 to F29, the names the Excel driver gives to
                        // headerless columns. "F7" is dropped, while "F30" or "Fax" is kept.
                        for (int i = 0; i < 30; i++)
                        {
                            if (rowss["Column_Name"].ToString() == "F" + i)
                            {
                                Flag = false;
                            }
                        }
                        if (Flag)
                        {
                            cboNameColumn.Items.Add(rowss["Column_Name"]);
                            cmbEmailId.Items.Add(rowss["Column_Name"]);
                            cmbMobileNo.Items.Add(rowss["Column_Name"]);
                            // Spaces are removed from the name before it is passed on, e.g. "Email
                            // Id" becomes "EmailId".
                            ObjDb.InsertContextMenu(rowss["Column_Name"].ToString().Replace(" ", ""));
                        }
                    }

                }
                catch (Exception exp)
                {
                    // Unlike the table-list handler, failures here are only logged and not shown
                    // to the user.
                    ObjLog.Write(exp);
                }
                finally
                {
                    con.Close();
                }
            }
            
        }

        private void frmAccessFileSelection_Paint(object sender, PaintEventArgs e)
        {
            Form fc = this;
            Graphics g = e.Graphics;
            // Diagonal gradient from white at the top left to blue at the bottom right. The brush
            // is disposed after the single fill.
            LinearGradientBrush brushh = new LinearGradientBrush(new Point(0, 0), new Point(fc.Width, fc.Height), Color.White, Color.FromArgb(72, 159, 255));
            g.FillRectangle(brushh, 0, 0, fc.Width, fc.Height);
            brushh.Dispose();
        }

        private void frmAccessFileSelection_Activated(object sender, EventArgs e)
        {
            // Re-centres the group box on every activation, using the outer form size.
            gp.Left = (this.Width - gp.Width) / 2;
            gp.Top = (this.Height - gp.Height) / 2;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Cleared first so a mobile column from an earlier import is not carried over.
            GlobalClass.TempPendingMobile = "";
            if ((cboTableName.SelectedIndex != -1))
            {
                lstUpLoadInvalid.Items.Clear();
                ImporterAndExporter.Importer Ctlr_ImporterExport = new ImporterAndExporter.Importer();
                //========= when target control is datagridview =============
                if (GlobalClass.TargetControl is DataGridView)
                {
                    try
                    {
                        DataGridView gv = (DataGridView)GlobalClass.TargetControl;
                        // Three slots for name, email and mobile plus one per extra combo. Slots
                        // never written stay null, for example mobile when none is chosen.
                        string[] columnNames = new string[lstcbo.Count + 3];
                        int p = 1;
                        // With no email column chosen, "[----]" is passed in its place.
                        if (cmbEmailId.Text.Trim() != "")
                        {
                            columnNames[0] = "[" + cboNameColumn.Text.Trim() + "]";
                            columnNames[1] = "[" + cmbEmailId.Text.Trim() + "]";
                        }
                        else
                        {
                            columnNames[0] = "[" + cboNameColumn.Text.Trim() + "]";
                            columnNames[1] = "[----]";
                        }

                        GlobalClass.TempPendingEmail = cmbEmailId.Text.Trim();

                        // The initial placeholder "              ----" trims to "----", so a
                        // mobile combo left untouched adds no column.
                        if (cmbMobileNo.Text.Trim() != "----")
                        {
                            if (cmbMobileNo.Text != "" && cmbMobileNo.Text != null)
                            {
                                columnNames[2] = "[" + cmbMobileNo.Text.Trim() + "]";
                                GlobalClass.TempPendingMobile = cmbMobileNo.Text.Trim();
                            }
                        }
                        
                        foreach (ComboBox c in lstcbo)
                        {
                            if (c.Text.Trim().Length > 0)
                            {
                                p = p + 1;
                                columnNames[p] = "[" + c.Text.Trim() + "]";
                            }
                        }
                        // If ImportMe reports failure, the context table, GlobalClass values and
                        // success message are all skipped.
                        if (!Ctlr_ImporterExport.ImportMe(gv, lstUpLoadInvalid, GlobalClass.FilePath, "[" + cboTableName.Text + "]", columnNames)) return;
                        // dt keeps the table as read, while GlobalClass.dt receives the result of
                        // RemoveWhiteSpace.
                        dt = Ctlr_ImporterExport.ReadContextMenu(GlobalClass.FilePath, "[" + cboTableName.Text + "]");
                        GlobalClass.dt = ObjDb.RemoveWhiteSpace(dt);
                        GlobalClass.SheetName = cboTableName.Text;
                        if (cboxRemoveDuplicates.Checked)
                        {
                            // Deduplicates on column 1 when the first grid row has a value there,
                            // otherwise on column 2. With both empty, nothing is removed.
                            if (gv.Rows[0].Cells[1].Value != null && gv.Rows[0].Cells[1].Value.ToString() != "")
                            {
                                RemoveDuplicates(gv, 1);
                            }
                            else if (gv.Rows[0].Cells[2].Value != null && gv.Rows[0].Cells[2].Value.ToString() != "")
                            {
                                RemoveDuplicates(gv, 2);
                            }
                        }
                        MessageBox.Show("Added Successfully");
                    }
                    catch (OleDbException ex)
                    {
                        // Only OleDbException is caught. It is logged, and no success message
                        // appears.
                        ObjLog.Write(ex);
                    }
                }
                    //========= when target control is listbox ===================
                else if (GlobalClass.TargetControl is ListBox)
                {
                    try
                    {
                        ListBox lb = (ListBox)GlobalClass.TargetControl;
                        // The ListBox path uses only the email column, and passes the table name
                        // without brackets.
                        Ctlr_ImporterExport.ImportMe(lb, GlobalClass.FilePath, cboTableName.Text, "[" + cmbEmailId.Text + "]");
                    }
                    catch (OleDbException ex)
                    {
                        ObjLog.Write(ex);
                    }
                }
                else
                {
                    // Thrown out of the click handler when the target is neither a DataGridView
                    // nor a ListBox.
                    throw new ApplicationException("Destination control not valid. Either Datagridview or Listbox needed");
                }
            }
            
        }

        public DataTable GetContext()
        {
            return dt;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Hides rather than closes, so the form and its selections stay alive for reuse.
            this.Visible = false;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Shows the earlier selection form held in GlobalClass before hiding this one.
            GlobalClass.frmSelection.Visible = true;
            this.Visible = false;
        }

        private void btnAddColumns_Click(object sender, EventArgs e)
        {
            try
            {


                // The new combo copies the name combo's current items, so it offers the same
                // column list. panel1 scrolls once combos pass its height.
                cboOtherColumns = new ComboBox();
                foreach (object obj in cboNameColumn.Items)
                {
                    cboOtherColumns.Items.Add(obj);
                }
                y = y + 30;
                cboOtherColumns.Location = new Point(x, y);
                panel1.Controls.Add(cboOtherColumns);
                lstcbo.Add(cboOtherColumns);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }

        private void btnRemoveColumn_Click(object sender, EventArgs e)
        {
            if (lstcbo.Count > 0)
            {
                // The last combo is removed, disposed and dropped, and y moves back 30 so the next
                // add reuses that spot.
                panel1.Controls.Remove(lstcbo[(lstcbo.Count - 1)]);
                lstcbo[(lstcbo.Count - 1)].Dispose();
                lstcbo.RemoveAt(lstcbo.Count - 1);
                y = y - 30;
            }
        }

        /// <summary>
        /// Leaves each mapping combo with a single blank item selected. The table combo is
        /// untouched, and any exception is swallowed.
        /// </summary>
        private void BtnclrList_Click(object sender, EventArgs e)
        {
            try
            {
                lstUpLoadInvalid.Items.Clear();
                cmbEmailId.Items.Clear();
                cmbMobileNo.Items.Clear();
                cboNameColumn.Items.Clear();

                cmbMobileNo.Items.Add(" ");
                cmbEmailId.Items.Add(" ");
                cboNameColumn.Items.Add(" ");
                cmbMobileNo.SelectedIndex = 0;
                cmbEmailId.SelectedIndex = 0;
                cboNameColumn.SelectedIndex = 0;
            }
            catch (Exception)
            { }
        }

        private void frmAccessFileSelection_Load(object sender, EventArgs e)
        {
            // Add and Remove Column start hidden, so lstcbo stays empty unless they are made
            // visible.
            btnAddColumns.Visible = false;
            btnRemoveColumn.Visible = false;
            ObjDb.AssignImageList(BtnclrList, 1);
            
            cmbEmailId.Items.Clear();
            cmbMobileNo.Items.Clear();
            cboTableName.Items.Clear();
            cboNameColumn.Items.Clear();
            // Placeholder text that OK compares against "----" after trimming.
            cmbEmailId.Text = "              ----";
            cmbMobileNo.Text = "              ----";
            cboTableName.Text = "              ----";
            cboNameColumn.Text = "              ----";
        }

        // Remove duplicates
        private void RemoveDuplicates(DataGridView gv, int colIndex)
        {
            // Keeps the first row of each value and removes later rows with the same text in
            // colIndex, with null counted as "". j advances only when no row is removed, because
            // removal shifts later rows up. Values a, b, a, a become a, b. Errors are logged and
            // leave partial results.
            try
            {
                string Compare1 = "", Compare2 = "";
                for (int i = 0; i < gv.Rows.Count; i++)
                {
                    if (!gv.Rows[i].IsNewRow)
                    {
                        Compare1 = gv.Rows[i].Cells[colIndex].Value == null ? "" : gv.Rows[i].Cells[colIndex].Value.ToString();
                        for (int j = i + 1; j < gv.Rows.Count; )
                        {
                            Compare2 = gv.Rows[j].Cells[colIndex].Value == null ? "" : gv.Rows[j].Cells[colIndex].Value.ToString();
                            if (Compare1 == Compare2 && !gv.Rows[j].IsNewRow)
                            {
                                gv.Rows.Remove(gv.Rows[j]);
                            }
                            else
                            {
                                j++;
                            }
                        }
                    }
                }
            }
            catch (Exception eq)
            {
                ObjLog.Write(eq);
            }
        }

        private GroupBox gp;
        private Label gradientCaption4;
        private Label gradientCaption3;
        private Label gradientCaption2;
        private ComboBox cmbEmailId;
        private ComboBox cboNameColumn;
        private ComboBox cboTableName;
        private Ascend.Windows.Forms.GradientNavigationButton btnCancel;
        private Ascend.Windows.Forms.GradientNavigationButton btnOK;
        private OpenFileDialog opfledg;
        private Ascend.Windows.Forms.GradientNavigationButton btnBack;
        private Ascend.Windows.Forms.GradientNavigationButton btnAddColumns;
        private Label label1;
        private Panel panel1;
        private Ascend.Windows.Forms.GradientNavigationButton btnRemoveColumn;
        private ComboBox cmbMobileNo;
        private Label label2;
        private ListBox lstUpLoadInvalid;
        private Label label3;
        private Button BtnclrList;
        private CheckBox cboxRemoveDuplicates;
        /// <summary>
        /// Holds only the most recently added combo; lstcbo tracks all of them.
        /// </summary>
        private ComboBox cboOtherColumns;
    }
}
