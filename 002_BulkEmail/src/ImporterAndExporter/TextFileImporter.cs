/*
 * Lets the user pick row and column separators plus a column count or target column, then passes
 * the file at GlobalClass.FilePath to Importer.ImportTextFile for whichever control
 * GlobalClass.TargetControl holds. Each activation enables the spinner that fits the target type
 * and resets the separators to ENTER and comma. For a ListBox target, each imported item is then
 * stored as blocked through objaccount, and the list is refilled from the blocked table. Back
 * shows GlobalClass.frmSelection and hides this form, while Close only hides it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Data;
using ImporterAndExporter;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;
namespace ImporterAndExporter
{
	internal class TextFileImporter : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gp;
		private System.Windows.Forms.NumericUpDown nmrNoOfColumns;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboColSeperator;
		private System.Windows.Forms.ComboBox cboRowSeperator;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;

		private Ascend.Windows.Forms.GradientNavigationButton btnBack;
		private Ascend.Windows.Forms.GradientNavigationButton btnCancel;
		private Ascend.Windows.Forms.GradientNavigationButton btnOK;
		private System.Windows.Forms.NumericUpDown nmrTgtPos;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ListBox lstInvalidAddress;	
		/// <summary>
		/// Shared by StoreBlockedAddress and FillBlockedAddress.
		/// </summary>
		BulkEmail.ClsAccounts objaccount = new BulkEmail.ClsAccounts();
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	


		private System.ComponentModel.IContainer components = null;

		public TextFileImporter()
		{
			

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
		}

	

		private void InitializeComponent()
		{
			this.gp = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.lstInvalidAddress = new System.Windows.Forms.ListBox();
			this.btnBack = new Ascend.Windows.Forms.GradientNavigationButton();
			this.btnCancel = new Ascend.Windows.Forms.GradientNavigationButton();
			this.btnOK = new Ascend.Windows.Forms.GradientNavigationButton();
			this.cboColSeperator = new System.Windows.Forms.ComboBox();
			this.cboRowSeperator = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.nmrTgtPos = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.nmrNoOfColumns = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.gp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nmrTgtPos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nmrNoOfColumns)).BeginInit();
			this.SuspendLayout();
			// 
			// gp
			// 
			this.gp.BackColor = System.Drawing.Color.Transparent;
			this.gp.Controls.Add(this.label5);
			this.gp.Controls.Add(this.lstInvalidAddress);
			this.gp.Controls.Add(this.btnBack);
			this.gp.Controls.Add(this.btnCancel);
			this.gp.Controls.Add(this.btnOK);
			this.gp.Controls.Add(this.cboColSeperator);
			this.gp.Controls.Add(this.cboRowSeperator);
			this.gp.Controls.Add(this.label3);
			this.gp.Controls.Add(this.label2);
			this.gp.Controls.Add(this.nmrTgtPos);
			this.gp.Controls.Add(this.label4);
			this.gp.Controls.Add(this.nmrNoOfColumns);
			this.gp.Controls.Add(this.label1);
			this.gp.Location = new System.Drawing.Point(11, 12);
			this.gp.Name = "gp";
			this.gp.Size = new System.Drawing.Size(410, 183);
			this.gp.TabIndex = 0;
			this.gp.TabStop = false;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(267, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(94, 13);
			this.label5.TabIndex = 17;
			this.label5.Text = "Invalid Address";
			// 
			// lstInvalidAddress
			// 
			this.lstInvalidAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstInvalidAddress.ForeColor = System.Drawing.Color.Red;
			this.lstInvalidAddress.FormattingEnabled = true;
			this.lstInvalidAddress.Location = new System.Drawing.Point(267, 35);
			this.lstInvalidAddress.Name = "lstInvalidAddress";
			this.lstInvalidAddress.Size = new System.Drawing.Size(136, 95);
			this.lstInvalidAddress.TabIndex = 16;
			// 
			// btnBack
			// 
			this.btnBack.ActiveGradientHighColor = System.Drawing.Color.White;
			this.btnBack.ActiveGradientLowColor = System.Drawing.Color.FromArgb(((System.Byte)(72)), ((System.Byte)(159)), ((System.Byte)(255)));
			this.btnBack.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.btnBack.CornerRadius = new Ascend.CornerRadius(12);
			this.btnBack.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnBack.GradientHighColor = System.Drawing.Color.White;
			this.btnBack.GradientLowColor = System.Drawing.Color.FromArgb(((System.Byte)(72)), ((System.Byte)(159)), ((System.Byte)(255)));
			this.btnBack.Location = new System.Drawing.Point(281, 138);
			this.btnBack.LowColorLuminance = 2F;
			this.btnBack.Name = "btnBack";
			this.btnBack.RenderMode = Ascend.Windows.Forms.RenderMode.GlassMediumHighBright;
			this.btnBack.Size = new System.Drawing.Size(116, 23);
			this.btnBack.StayActiveAfterClick = false;
			this.btnBack.TabIndex = 13;
			this.btnBack.Text = "Back";
			this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.ActiveGradientHighColor = System.Drawing.Color.White;
			this.btnCancel.ActiveGradientLowColor = System.Drawing.Color.FromArgb(((System.Byte)(72)), ((System.Byte)(159)), ((System.Byte)(255)));
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.btnCancel.CornerRadius = new Ascend.CornerRadius(12);
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.GradientHighColor = System.Drawing.Color.White;
			this.btnCancel.GradientLowColor = System.Drawing.Color.FromArgb(((System.Byte)(72)), ((System.Byte)(159)), ((System.Byte)(255)));
			this.btnCancel.Location = new System.Drawing.Point(145, 138);
			this.btnCancel.LowColorLuminance = 2F;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RenderMode = Ascend.Windows.Forms.RenderMode.GlassMediumHighBright;
			this.btnCancel.Size = new System.Drawing.Size(116, 23);
			this.btnCancel.StayActiveAfterClick = false;
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "Close";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.ActiveGradientHighColor = System.Drawing.Color.White;
			this.btnOK.ActiveGradientLowColor = System.Drawing.Color.FromArgb(((System.Byte)(72)), ((System.Byte)(159)), ((System.Byte)(255)));
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.btnOK.CornerRadius = new Ascend.CornerRadius(12);
			this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnOK.GradientHighColor = System.Drawing.Color.White;
			this.btnOK.GradientLowColor = System.Drawing.Color.FromArgb(((System.Byte)(72)), ((System.Byte)(159)), ((System.Byte)(255)));
			this.btnOK.Location = new System.Drawing.Point(13, 138);
			this.btnOK.LowColorLuminance = 2F;
			this.btnOK.Name = "btnOK";
			this.btnOK.RenderMode = Ascend.Windows.Forms.RenderMode.GlassMediumHighBright;
			this.btnOK.Size = new System.Drawing.Size(116, 23);
			this.btnOK.StayActiveAfterClick = false; 
			this.btnOK.TabIndex = 11;
			this.btnOK.Text = "OK";
			this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// cboColSeperator
			// 
			this.cboColSeperator.FormattingEnabled = true;
			this.cboColSeperator.Items.AddRange(new object[] {
            ",",
            ":",
            ";",
            "*",
            "SPACE",
            "ENTER",
            "NONE"});
			this.cboColSeperator.Location = new System.Drawing.Point(135, 53);
			this.cboColSeperator.Name = "cboColSeperator";
			this.cboColSeperator.Size = new System.Drawing.Size(126, 21);
			this.cboColSeperator.TabIndex = 3;
			// 
			// cboRowSeperator
			// 
			this.cboRowSeperator.FormattingEnabled = true;
			this.cboRowSeperator.Items.AddRange(new object[] {
            ",",
            ":",
            ";",
            "*",
            "SPACE",
            "ENTER"});
			this.cboRowSeperator.Location = new System.Drawing.Point(135, 25);
			this.cboRowSeperator.Name = "cboRowSeperator";
			this.cboRowSeperator.Size = new System.Drawing.Size(126, 21);
			this.cboRowSeperator.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(38, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(91, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "Column Seperator";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(51, 28);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(78, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Row Seperator";
			// 
			// nmrTgtPos
			// 
			this.nmrTgtPos.Location = new System.Drawing.Point(135, 106);
			this.nmrTgtPos.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nmrTgtPos.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nmrTgtPos.Name = "nmrTgtPos";
			this.nmrTgtPos.Size = new System.Drawing.Size(58, 20);
			this.nmrTgtPos.TabIndex = 1;
			this.nmrTgtPos.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(13, 108);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(116, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Target Column Position";
			// 
			// nmrNoOfColumns
			// 
			this.nmrNoOfColumns.Location = new System.Drawing.Point(135, 80);
			this.nmrNoOfColumns.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nmrNoOfColumns.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nmrNoOfColumns.Name = "nmrNoOfColumns";
			this.nmrNoOfColumns.Size = new System.Drawing.Size(58, 20);
			this.nmrNoOfColumns.TabIndex = 1;
			this.nmrNoOfColumns.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(28, 82);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(101, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Number Of Columns";
			// 
			// TextFileImporter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(433, 209);
			this.Controls.Add(this.gp);
			this.MaximizeBox = false;
			this.MinimizeBox = false; 
			this.Name = "TextFileImporter";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Text File Importer";
			this.Load += new System.EventHandler(this.TextFileImporter_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.TextFileImporter_Paint);
			this.Activated += new System.EventHandler(this.TextFileImporter_Activated);
			this.gp.ResumeLayout(false);
			this.gp.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nmrTgtPos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nmrNoOfColumns)).EndInit();
			this.ResumeLayout(false);

		}



		private void btnBack_Click(object sender, System.EventArgs e)
		{
			GlobalClass.frmSelection.Visible = true;
			this.Visible = false;
		}
		

		

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Visible = false;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			
			Importer imp = new Importer();
			object colSep;
			string rowSep;
			// SPACE maps to a space, ENTER to CRLF and NONE (column only) to null. Any other combo
			// text, including typed text, is passed as is.
			if(cboColSeperator.Text == "SPACE")
			{
				colSep = " ";
			}
			else if(cboColSeperator.Text == "ENTER")
			{
				colSep = "\r\n";
			}
			else if(cboColSeperator.Text == "NONE")
			{
				colSep = null;
			}
			else
			{
				colSep = cboColSeperator.Text;
			}

			if(cboRowSeperator.Text == "SPACE")
			{
				rowSep = " ";
			}
			else if(cboRowSeperator.Text == "ENTER")
			{
				rowSep = "\r\n";
			}
			else
			{
				rowSep = cboRowSeperator.Text;
			}
			
			if(GlobalClass.TargetControl is DataGridView)
			{
				// A grid target gets the column count and the invalid-address list box.
				imp.ImportTextFile((DataGridView)GlobalClass.TargetControl,GlobalClass.FilePath, rowSep, colSep,(int)nmrNoOfColumns.Value,lstInvalidAddress);
			}
			else if(GlobalClass.TargetControl is ListBox)
			{
				// The spinner is 1-based (1 to 10) but the importer gets a 0-based index, so 3
				// becomes 2.
				imp.ImportTextFile((ListBox)GlobalClass.TargetControl,GlobalClass.FilePath,rowSep,colSep,((int)nmrTgtPos.Value - 1));

				// Storing runs before the refill, which clears the list and replaces it with the
				// stored blocked rows.
				StoreBlockedAddress((ListBox)GlobalClass.TargetControl);

				FillBlockedAddress((ListBox)GlobalClass.TargetControl);
			}
		}
		private void FillBlockedAddress(ListBox  lstMailids)
		{
			// Each row contributes only column 0. An empty table leaves the list empty.
			DataTable blokedtable = objaccount.getBlokedMailIds();
			lstMailids.Items.Clear();
			for(int i = 0; i < blokedtable.Rows.Count; i++ )
			{
				lstMailids.Items.Add(blokedtable.Rows[i][0].ToString());
				
			}
		}

		private void TextFileImporter_Activated(object sender, System.EventArgs e)
		{
			if(GlobalClass.TargetControl is ListBox)
			{
				nmrTgtPos.Enabled = true;
				nmrNoOfColumns.Enabled = false;
			}
			else if(GlobalClass.TargetControl is DataGridView)
			{
				nmrTgtPos.Enabled = false;
				nmrNoOfColumns.Enabled = true;
			}
			else throw new ApplicationException("Invalid Control");
			// Runs on every activation, so a separator the user chose earlier is overwritten
			// whenever the form regains focus.
			cboRowSeperator.Text = "ENTER";
			cboColSeperator.Text = ",";
		}

		private void StoreBlockedAddress(ListBox lstblock)
		{
			if(lstblock.Items.Count > 0)
			{
		
				foreach(string s in lstblock.Items)
				{
					objaccount.insertBlockedList(s);
				}
			}

		}

		private void TextFileImporter_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Form form = (Form)sender;
			Graphics graphics = e.Graphics; 
			// Diagonal gradient from white at the top-left to blue at the bottom-right. The brush
			// is disposed once the fill is done.
			System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Point(0, 0), new   System.Drawing.Point(form.Width, form.Height),Color.White   ,   Color.FromArgb(72,159,255));

			graphics.FillRectangle(brush, 0, 0, form.Width, form.Height); 
			brush.Dispose();
		}

		private void TextFileImporter_Load(object sender, System.EventArgs e)
		{
			// Load fires once per form instance. Because the buttons hide the form instead of
			// closing it, invalid addresses from an earlier import stay listed when it is shown
			// again.
			lstInvalidAddress.Items.Clear();
		}

	}
}
