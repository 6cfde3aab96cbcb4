namespace BulkEmail
{
    partial class Preview
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Preview));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rtbbody = new onlyconnect.HtmlEditor();
            this.ctxtChoose = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.UserName = new System.Windows.Forms.ToolStripMenuItem();
            this.MailAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnSave = new System.Windows.Forms.Button();
            this.tbbodyoptions = new System.Windows.Forms.ToolStrip();
            this.btncut = new System.Windows.Forms.ToolStripButton();
            this.btncopy = new System.Windows.Forms.ToolStripButton();
            this.btnpaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnbold = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnitalic = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmbfonts = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.cmbfontsize = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btncolor = new System.Windows.Forms.ToolStripButton();
            this.Insertpicture = new System.Windows.Forms.ToolStripButton();
            this.ToolbtnInsertImage = new System.Windows.Forms.ToolStripButton();
            this.ClrDialog = new System.Windows.Forms.ColorDialog();
            this.FileOpen = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1.SuspendLayout();
            this.ctxtChoose.SuspendLayout();
            this.tbbodyoptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rtbbody);
            this.groupBox1.Location = new System.Drawing.Point(138, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(735, 605);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // rtbbody
            // 
            this.rtbbody.ContextMenuStrip = this.ctxtChoose;
            this.rtbbody.DataBindings.Add(new System.Windows.Forms.Binding("IsContextMenuEnabled", global::BulkEmail.Properties.Settings.Default, "test3", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rtbbody.DefaultComposeSettings.BackColor = System.Drawing.Color.White;
            this.rtbbody.DefaultComposeSettings.DefaultFont = new System.Drawing.Font("Arial", 10F);
            this.rtbbody.DefaultComposeSettings.Enabled = true;
            this.rtbbody.DefaultComposeSettings.ForeColor = System.Drawing.Color.Black;
            this.rtbbody.DefaultPreamble = onlyconnect.EncodingType.UTF8;
            this.rtbbody.DocumentEncoding = onlyconnect.EncodingType.WindowsCurrent;
            this.rtbbody.IsAutoCompleteEnabled = true;
            this.rtbbody.IsContextMenuEnabled = global::BulkEmail.Properties.Settings.Default.test3;
            this.rtbbody.IsDesignMode = true;
            this.rtbbody.Location = new System.Drawing.Point(6, 9);
            this.rtbbody.Name = "rtbbody";
            this.rtbbody.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.rtbbody.SelectionBackColor = System.Drawing.Color.Empty;
            this.rtbbody.SelectionBullets = false;
            this.rtbbody.SelectionFont = null;
            this.rtbbody.SelectionForeColor = System.Drawing.Color.Empty;
            this.rtbbody.SelectionNumbering = false;
            this.rtbbody.Size = new System.Drawing.Size(715, 590);
            this.rtbbody.TabIndex = 29;
            this.rtbbody.Text = "http://sms-gateway.example/ReadSMSServicedll/Service.asmx";
            // 
            // ctxtChoose
            // 
            this.ctxtChoose.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UserName,
            this.MailAddress});
            this.ctxtChoose.Name = "ctxtChoose";
            this.ctxtChoose.Size = new System.Drawing.Size(143, 48);
            // 
            // UserName
            // 
            this.UserName.Name = "UserName";
            this.UserName.Size = new System.Drawing.Size(142, 22);
            this.UserName.Text = "Name";
            this.UserName.Click += new System.EventHandler(this.UserName_Click);
            // 
            // MailAddress
            // 
            this.MailAddress.Name = "MailAddress";
            this.MailAddress.Size = new System.Drawing.Size(142, 22);
            this.MailAddress.Text = "MailAddress";
            this.MailAddress.Click += new System.EventHandler(this.MailAddress_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSave.Location = new System.Drawing.Point(12, 34);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(110, 23);
            this.BtnSave.TabIndex = 30;
            this.BtnSave.Text = "Save Change";
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // tbbodyoptions
            // 
            this.tbbodyoptions.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbbodyoptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btncut,
            this.btncopy,
            this.btnpaste,
            this.toolStripSeparator4,
            this.btnbold,
            this.toolStripSeparator3,
            this.btnitalic,
            this.toolStripSeparator2,
            this.toolStripButton1,
            this.toolStripSeparator1,
            this.cmbfonts,
            this.toolStripSeparator5,
            this.cmbfontsize,
            this.toolStripSeparator6,
            this.btncolor,
            this.Insertpicture,
            this.ToolbtnInsertImage});
            this.tbbodyoptions.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tbbodyoptions.Location = new System.Drawing.Point(0, 0);
            this.tbbodyoptions.Name = "tbbodyoptions";
            this.tbbodyoptions.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tbbodyoptions.Size = new System.Drawing.Size(885, 23);
            this.tbbodyoptions.TabIndex = 31;
            // 
            // btncut
            // 
            this.btncut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btncut.Image = ((System.Drawing.Image)(resources.GetObject("btncut.Image")));
            this.btncut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btncut.Name = "btncut";
            this.btncut.Size = new System.Drawing.Size(23, 20);
            this.btncut.Text = "C&ut";
            this.btncut.Click += new System.EventHandler(this.btncut_Click);
            // 
            // btncopy
            // 
            this.btncopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btncopy.Image = ((System.Drawing.Image)(resources.GetObject("btncopy.Image")));
            this.btncopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btncopy.Name = "btncopy";
            this.btncopy.Size = new System.Drawing.Size(23, 20);
            this.btncopy.Text = "&Copy";
            this.btncopy.Click += new System.EventHandler(this.btncopy_Click);
            // 
            // btnpaste
            // 
            this.btnpaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnpaste.Image = ((System.Drawing.Image)(resources.GetObject("btnpaste.Image")));
            this.btnpaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnpaste.Name = "btnpaste";
            this.btnpaste.Size = new System.Drawing.Size(23, 20);
            this.btnpaste.Text = "&Paste";
            this.btnpaste.Click += new System.EventHandler(this.btnpaste_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 23);
            // 
            // btnbold
            // 
            this.btnbold.CheckOnClick = true;
            this.btnbold.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnbold.MergeIndex = 3;
            this.btnbold.Name = "btnbold";
            this.btnbold.Size = new System.Drawing.Size(23, 17);
            this.btnbold.Text = "B";
            this.btnbold.Click += new System.EventHandler(this.btnbold_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 23);
            // 
            // btnitalic
            // 
            this.btnitalic.CheckOnClick = true;
            this.btnitalic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnitalic.MergeIndex = 4;
            this.btnitalic.Name = "btnitalic";
            this.btnitalic.Size = new System.Drawing.Size(23, 17);
            this.btnitalic.Text = "I";
            this.btnitalic.Click += new System.EventHandler(this.btnitalic_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.CheckOnClick = true;
            this.toolStripButton1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 17);
            this.toolStripButton1.Text = "U";
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolStripButton1.ToolTipText = "Underline";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // cmbfonts
            // 
            this.cmbfonts.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbfonts.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbfonts.Name = "cmbfonts";
            this.cmbfonts.Size = new System.Drawing.Size(100, 21);
            this.cmbfonts.Sorted = true;
            this.cmbfonts.Text = "Select Font";
            this.cmbfonts.SelectedIndexChanged += new System.EventHandler(this.cmbfonts_SelectedIndexChanged);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 23);
            // 
            // cmbfontsize
            // 
            this.cmbfontsize.Name = "cmbfontsize";
            this.cmbfontsize.Size = new System.Drawing.Size(75, 21);
            this.cmbfontsize.Text = "Font Size";
            this.cmbfontsize.SelectedIndexChanged += new System.EventHandler(this.cmbfontsize_SelectedIndexChanged);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 23);
            // 
            // btncolor
            // 
            this.btncolor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btncolor.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btncolor.ForeColor = System.Drawing.Color.Red;
            this.btncolor.Image = ((System.Drawing.Image)(resources.GetObject("btncolor.Image")));
            this.btncolor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btncolor.Name = "btncolor";
            this.btncolor.Size = new System.Drawing.Size(23, 20);
            this.btncolor.Text = "COLOR";
            this.btncolor.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btncolor.ToolTipText = "FONTCOLOR";
            this.btncolor.Click += new System.EventHandler(this.btncolor_Click);
            // 
            // Insertpicture
            // 
            this.Insertpicture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Insertpicture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Insertpicture.Name = "Insertpicture";
            this.Insertpicture.Size = new System.Drawing.Size(23, 4);
            this.Insertpicture.Text = "Insert picture";
            // 
            // ToolbtnInsertImage
            // 
            this.ToolbtnInsertImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolbtnInsertImage.Image = ((System.Drawing.Image)(resources.GetObject("ToolbtnInsertImage.Image")));
            this.ToolbtnInsertImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolbtnInsertImage.Name = "ToolbtnInsertImage";
            this.ToolbtnInsertImage.Size = new System.Drawing.Size(23, 20);
            this.ToolbtnInsertImage.Text = "toolStripButton2";
            this.ToolbtnInsertImage.ToolTipText = "Insert Picture";
            this.ToolbtnInsertImage.Click += new System.EventHandler(this.ToolbtnInsertImage_Click);
            // 
            // FileOpen
            // 
            this.FileOpen.FileName = "openFileDialog1";
            // 
            // Preview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(885, 658);
            this.Controls.Add(this.tbbodyoptions);
            this.Controls.Add(this.BtnSave);
            this.Controls.Add(this.groupBox1);
            this.Name = "Preview";
            this.Text = "Preview";
            this.Load += new System.EventHandler(this.Preview_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Preview_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.ctxtChoose.ResumeLayout(false);
            this.tbbodyoptions.ResumeLayout(false);
            this.tbbodyoptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        public onlyconnect.HtmlEditor rtbbody;
        private System.Windows.Forms.Button BtnSave;
        private System.Windows.Forms.ToolStrip tbbodyoptions;
        private System.Windows.Forms.ToolStripButton btncut;
        private System.Windows.Forms.ToolStripButton btncopy;
        private System.Windows.Forms.ToolStripButton btnpaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnbold;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnitalic;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox cmbfonts;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripComboBox cmbfontsize;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton btncolor;
        private System.Windows.Forms.ToolStripButton Insertpicture;
        private System.Windows.Forms.ToolStripButton ToolbtnInsertImage;
        private System.Windows.Forms.ColorDialog ClrDialog;
        private System.Windows.Forms.OpenFileDialog FileOpen;
        private System.Windows.Forms.ContextMenuStrip ctxtChoose;
        private System.Windows.Forms.ToolStripMenuItem UserName;
        private System.Windows.Forms.ToolStripMenuItem MailAddress;
        private System.Windows.Forms.ToolStripMenuItem menuItem;
    }
}
