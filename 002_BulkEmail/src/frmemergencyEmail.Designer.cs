namespace BulkEmail
{
    partial class frmemergencyEmail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmemergencyEmail));
            this.gbmessage = new System.Windows.Forms.GroupBox();
            this.tbbody = new System.Windows.Forms.TabControl();
            this.tpmessage = new System.Windows.Forms.TabPage();
            this.tbbodyoptions = new System.Windows.Forms.ToolStrip();
            this.btncut = new System.Windows.Forms.ToolStripButton();
            this.btncopy = new System.Windows.Forms.ToolStripButton();
            this.btnpaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnbold = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnitalic = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnUnderLine = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmbfonts = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.cmbfontsize = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btncolor = new System.Windows.Forms.ToolStripButton();
            this.Insertpicture = new System.Windows.Forms.ToolStripButton();
            this.ToolbtnInsertImage = new System.Windows.Forms.ToolStripButton();
            this.Tsbpreview = new System.Windows.Forms.ToolStripButton();
            this.TsbFullView = new System.Windows.Forms.ToolStripButton();
            this.rtbbody = new onlyconnect.HtmlEditor();
            this.tphtml = new System.Windows.Forms.TabPage();
            this.rtbhtml = new System.Windows.Forms.RichTextBox();
            this.txtsubject = new System.Windows.Forms.TextBox();
            this.lblsubject = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.txtMobileMessage = new System.Windows.Forms.TextBox();
            this.gbto = new System.Windows.Forms.GroupBox();
            this.dgvEmemail = new System.Windows.Forms.DataGridView();
            this.Names = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmailAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MobileNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.lblSentcount = new System.Windows.Forms.Label();
            this.pbaremail = new System.Windows.Forms.ProgressBar();
            this.rtbstatus = new System.Windows.Forms.RichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.cld1 = new System.Windows.Forms.ColorDialog();
            this.fldemailall = new System.Windows.Forms.OpenFileDialog();
            this.SendEmail = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.gbmessage.SuspendLayout();
            this.tbbody.SuspendLayout();
            this.tpmessage.SuspendLayout();
            this.tbbodyoptions.SuspendLayout();
            this.tphtml.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.gbto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmemail)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbmessage
            // 
            this.gbmessage.BackColor = System.Drawing.Color.Transparent;
            this.gbmessage.Controls.Add(this.tbbody);
            this.gbmessage.Controls.Add(this.txtsubject);
            this.gbmessage.Controls.Add(this.lblsubject);
            this.gbmessage.Location = new System.Drawing.Point(12, 55);
            this.gbmessage.Name = "gbmessage";
            this.gbmessage.Size = new System.Drawing.Size(441, 265);
            this.gbmessage.TabIndex = 1;
            this.gbmessage.TabStop = false;
            this.gbmessage.Text = "Message:";
            // 
            // tbbody
            // 
            this.tbbody.CausesValidation = false;
            this.tbbody.Controls.Add(this.tpmessage);
            this.tbbody.Controls.Add(this.tphtml);
            this.tbbody.HotTrack = true;
            this.tbbody.Location = new System.Drawing.Point(6, 41);
            this.tbbody.Multiline = true;
            this.tbbody.Name = "tbbody";
            this.tbbody.SelectedIndex = 0;
            this.tbbody.Size = new System.Drawing.Size(433, 218);
            this.tbbody.TabIndex = 32;
            // 
            // tpmessage
            // 
            this.tpmessage.Controls.Add(this.tbbodyoptions);
            this.tpmessage.Controls.Add(this.rtbbody);
            this.tpmessage.Location = new System.Drawing.Point(4, 22);
            this.tpmessage.Name = "tpmessage";
            this.tpmessage.Padding = new System.Windows.Forms.Padding(3);
            this.tpmessage.Size = new System.Drawing.Size(425, 192);
            this.tpmessage.TabIndex = 0;
            this.tpmessage.Text = "Message";
            this.tpmessage.UseVisualStyleBackColor = true;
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
            this.btnUnderLine,
            this.toolStripSeparator1,
            this.cmbfonts,
            this.toolStripSeparator5,
            this.cmbfontsize,
            this.toolStripSeparator6,
            this.btncolor,
            this.Insertpicture,
            this.ToolbtnInsertImage,
            this.Tsbpreview,
            this.TsbFullView});
            this.tbbodyoptions.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tbbodyoptions.Location = new System.Drawing.Point(3, 3);
            this.tbbodyoptions.Name = "tbbodyoptions";
            this.tbbodyoptions.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tbbodyoptions.Size = new System.Drawing.Size(419, 46);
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
            // btnUnderLine
            // 
            this.btnUnderLine.CheckOnClick = true;
            this.btnUnderLine.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUnderLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUnderLine.Name = "btnUnderLine";
            this.btnUnderLine.Size = new System.Drawing.Size(23, 17);
            this.btnUnderLine.Text = "U";
            this.btnUnderLine.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnUnderLine.ToolTipText = "Underline";
            this.btnUnderLine.Click += new System.EventHandler(this.btnUnderLine_Click);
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
            this.cmbfonts.Size = new System.Drawing.Size(100, 23);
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
            this.cmbfontsize.Size = new System.Drawing.Size(75, 23);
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
            // Tsbpreview
            // 
            this.Tsbpreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tsbpreview.Image = ((System.Drawing.Image)(resources.GetObject("Tsbpreview.Image")));
            this.Tsbpreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tsbpreview.Name = "Tsbpreview";
            this.Tsbpreview.Size = new System.Drawing.Size(23, 20);
            this.Tsbpreview.Text = "Tsbpreview";
            this.Tsbpreview.ToolTipText = "Preview";
            this.Tsbpreview.Click += new System.EventHandler(this.Tsbpreview_Click);
            // 
            // TsbFullView
            // 
            this.TsbFullView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TsbFullView.Image = ((System.Drawing.Image)(resources.GetObject("TsbFullView.Image")));
            this.TsbFullView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbFullView.Name = "TsbFullView";
            this.TsbFullView.Size = new System.Drawing.Size(23, 20);
            this.TsbFullView.Text = "TspFullView";
            this.TsbFullView.ToolTipText = "FullView";
            this.TsbFullView.Click += new System.EventHandler(this.TsbFullView_Click);
            // 
            // rtbbody
            // 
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
            this.rtbbody.Location = new System.Drawing.Point(2, 39);
            this.rtbbody.Name = "rtbbody";
            this.rtbbody.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.rtbbody.SelectionBackColor = System.Drawing.Color.Empty;
            this.rtbbody.SelectionBullets = false;
            this.rtbbody.SelectionFont = null;
            this.rtbbody.SelectionForeColor = System.Drawing.Color.Empty;
            this.rtbbody.SelectionNumbering = false;
            this.rtbbody.Size = new System.Drawing.Size(416, 150);
            this.rtbbody.TabIndex = 29;
            this.rtbbody.Text = "http://sms-service.example/ReadSMSServicedll/Service.asmx";
            // 
            // tphtml
            // 
            this.tphtml.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tphtml.Controls.Add(this.rtbhtml);
            this.tphtml.Location = new System.Drawing.Point(4, 22);
            this.tphtml.Name = "tphtml";
            this.tphtml.Padding = new System.Windows.Forms.Padding(3);
            this.tphtml.Size = new System.Drawing.Size(425, 192);
            this.tphtml.TabIndex = 1;
            this.tphtml.Text = "HTML";
            this.tphtml.UseVisualStyleBackColor = true;
            this.tphtml.VisibleChanged += new System.EventHandler(this.tphtml_VisibleChanged);
            this.tphtml.Click += new System.EventHandler(this.tphtml_Click);
            // 
            // rtbhtml
            // 
            this.rtbhtml.Location = new System.Drawing.Point(1, 6);
            this.rtbhtml.Name = "rtbhtml";
            this.rtbhtml.Size = new System.Drawing.Size(416, 302);
            this.rtbhtml.TabIndex = 0;
            this.rtbhtml.Text = "";
            this.rtbhtml.TextChanged += new System.EventHandler(this.rtbhtml_TextChanged);
            // 
            // txtsubject
            // 
            this.txtsubject.Location = new System.Drawing.Point(57, 15);
            this.txtsubject.Name = "txtsubject";
            this.txtsubject.Size = new System.Drawing.Size(382, 20);
            this.txtsubject.TabIndex = 0;
            // 
            // lblsubject
            // 
            this.lblsubject.AutoSize = true;
            this.lblsubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblsubject.Location = new System.Drawing.Point(5, 17);
            this.lblsubject.Name = "lblsubject";
            this.lblsubject.Size = new System.Drawing.Size(53, 13);
            this.lblsubject.TabIndex = 26;
            this.lblsubject.Text = "Subject:";
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.Transparent;
            this.groupBox6.Controls.Add(this.lblCount);
            this.groupBox6.Controls.Add(this.txtMobileMessage);
            this.groupBox6.Location = new System.Drawing.Point(12, 335);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(432, 99);
            this.groupBox6.TabIndex = 31;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Mobile Message";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(414, 70);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(0, 13);
            this.lblCount.TabIndex = 1;
            // 
            // txtMobileMessage
            // 
            this.txtMobileMessage.Location = new System.Drawing.Point(10, 17);
            this.txtMobileMessage.Multiline = true;
            this.txtMobileMessage.Name = "txtMobileMessage";
            this.txtMobileMessage.Size = new System.Drawing.Size(414, 76);
            this.txtMobileMessage.TabIndex = 0;
            // 
            // gbto
            // 
            this.gbto.BackColor = System.Drawing.Color.Transparent;
            this.gbto.Controls.Add(this.dgvEmemail);
            this.gbto.Location = new System.Drawing.Point(459, 55);
            this.gbto.Name = "gbto";
            this.gbto.Size = new System.Drawing.Size(396, 159);
            this.gbto.TabIndex = 32;
            this.gbto.TabStop = false;
            this.gbto.Text = "To:";
            // 
            // dgvEmemail
            // 
            this.dgvEmemail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvEmemail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEmemail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Names,
            this.EmailAddress,
            this.MobileNo});
            this.dgvEmemail.Location = new System.Drawing.Point(14, 19);
            this.dgvEmemail.Name = "dgvEmemail";
            this.dgvEmemail.Size = new System.Drawing.Size(376, 121);
            this.dgvEmemail.TabIndex = 0;
            // 
            // Names
            // 
            this.Names.HeaderText = "Names";
            this.Names.Name = "Names";
            // 
            // EmailAddress
            // 
            this.EmailAddress.HeaderText = "EmailAddress";
            this.EmailAddress.Name = "EmailAddress";
            // 
            // MobileNo
            // 
            this.MobileNo.HeaderText = "MobileNo";
            this.MobileNo.Name = "MobileNo";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.Location = new System.Drawing.Point(344, 320);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(94, 17);
            this.checkBox1.TabIndex = 37;
            this.checkBox1.Text = "Set For Sms";
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // lblSentcount
            // 
            this.lblSentcount.AutoSize = true;
            this.lblSentcount.BackColor = System.Drawing.Color.Transparent;
            this.lblSentcount.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblSentcount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSentcount.Location = new System.Drawing.Point(0, 590);
            this.lblSentcount.Name = "lblSentcount";
            this.lblSentcount.Size = new System.Drawing.Size(101, 13);
            this.lblSentcount.TabIndex = 40;
            this.lblSentcount.Text = "Mail Sent Count:";
            // 
            // pbaremail
            // 
            this.pbaremail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pbaremail.Location = new System.Drawing.Point(0, 603);
            this.pbaremail.Name = "pbaremail";
            this.pbaremail.Size = new System.Drawing.Size(927, 10);
            this.pbaremail.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pbaremail.TabIndex = 39;
            this.pbaremail.Visible = false;
            // 
            // rtbstatus
            // 
            this.rtbstatus.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.rtbstatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbstatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rtbstatus.Location = new System.Drawing.Point(0, 613);
            this.rtbstatus.Name = "rtbstatus";
            this.rtbstatus.ReadOnly = true;
            this.rtbstatus.Size = new System.Drawing.Size(927, 36);
            this.rtbstatus.TabIndex = 38;
            this.rtbstatus.Text = "";
            this.rtbstatus.CursorChanged += new System.EventHandler(this.rtbstatus_CursorChanged);
            this.rtbstatus.MultilineChanged += new System.EventHandler(this.rtbstatus_MultilineChanged);
            this.rtbstatus.TextChanged += new System.EventHandler(this.rtbstatus_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.btnClear);
            this.groupBox1.Controls.Add(this.btnSend);
            this.groupBox1.Location = new System.Drawing.Point(499, 237);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(127, 100);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(15, 59);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(15, 28);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 0;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // cld1
            // 
            this.cld1.AnyColor = true;
            // 
            // SendEmail
            // 
            this.SendEmail.DoWork += new System.ComponentModel.DoWorkEventHandler(this.SendEmail_DoWork);
            this.SendEmail.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.SendEmail_RunWorkerCompleted);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(525, 577);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(458, 13);
            this.label1.TabIndex = 42;
            this.label1.Text = "Note : Please don\'t close or navigate to any other window when emergency email is " +
    "on progress";
            // 
            // frmemergencyEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(927, 649);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblSentcount);
            this.Controls.Add(this.pbaremail);
            this.Controls.Add(this.rtbstatus);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.gbto);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.gbmessage);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmemergencyEmail";
            this.Text = " Email";
            this.Load += new System.EventHandler(this.frmemergencyEmail_Load);
            this.Activated += new System.EventHandler(this.frmemergencyEmail_Activated);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmemergencyEmail_Paint);
            this.gbmessage.ResumeLayout(false);
            this.gbmessage.PerformLayout();
            this.tbbody.ResumeLayout(false);
            this.tpmessage.ResumeLayout(false);
            this.tpmessage.PerformLayout();
            this.tbbodyoptions.ResumeLayout(false);
            this.tbbodyoptions.PerformLayout();
            this.tphtml.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.gbto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmemail)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbmessage;
        public System.Windows.Forms.TabControl tbbody;
        public System.Windows.Forms.TabPage tpmessage;
        private System.Windows.Forms.ToolStrip tbbodyoptions;
        private System.Windows.Forms.ToolStripButton btncut;
        private System.Windows.Forms.ToolStripButton btncopy;
        private System.Windows.Forms.ToolStripButton btnpaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnbold;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnitalic;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnUnderLine;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox cmbfonts;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripComboBox cmbfontsize;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton btncolor;
        private System.Windows.Forms.ToolStripButton Insertpicture;
        private System.Windows.Forms.ToolStripButton ToolbtnInsertImage;
        private System.Windows.Forms.ToolStripButton Tsbpreview;
        private System.Windows.Forms.ToolStripButton TsbFullView;
        public onlyconnect.HtmlEditor rtbbody;
        public System.Windows.Forms.TabPage tphtml;
        public System.Windows.Forms.RichTextBox rtbhtml;
        private System.Windows.Forms.TextBox txtsubject;
        private System.Windows.Forms.Label lblsubject;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.TextBox txtMobileMessage;
        private System.Windows.Forms.GroupBox gbto;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label lblSentcount;
        private System.Windows.Forms.ProgressBar pbaremail;
        private System.Windows.Forms.RichTextBox rtbstatus;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.ColorDialog cld1;
        private clsLog ObjLog = new clsLog(System.Windows.Forms.Application.StartupPath + "\\Log.txt", 0);

        private System.Windows.Forms.OpenFileDialog fldemailall;
        private System.Data.DataTable dt = new System.Data.DataTable();

        private System.Windows.Forms.DataGridView dgvEmemail;
        private System.Windows.Forms.DataGridViewTextBoxColumn Names;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmailAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn MobileNo;
        private System.ComponentModel.BackgroundWorker SendEmail;
        private int portnumber = 0;
        private int MsgCount = 0;
        private int SMSCount = 0;
        private bool sslstatus = false;
        private string servername = "";
        private System.Windows.Forms.Timer timer1;
        private string sentsmsreport = "";
        private string smsmessage = "";
        private System.Data.DataTable imagetable = new System.Data.DataTable();
        private System.Windows.Forms.Label label1;
        ClsAccounts objaccounts = new ClsAccounts();     
    }
}
