/*
 * Builds a list of numbers from a provider code, a starting number, a step, a count and an
 * optional country code. Generate hands these to ClsNumbergeneration and shows the returned table
 * in the grid. Add to List copies the first column of that table into a grid held in a global. The
 * form serves as its own primary control and form for ICommonForm, and paints a gradient
 * background.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace BulkEmail
{
    public class frmAutoGenerateNo : Form, ICommonForm
    {
        /// <summary>
        /// Generates the number table that is bound to dgvGenerateNo.
        /// </summary>
        private ClsNumbergeneration ObjGeneratir = new ClsNumbergeneration();
        private System.ComponentModel.IContainer components = null;

        private Label label1;
        private TextBox txtStartingNo;
        private RadioButton rdbIncrement;
        private RadioButton rdbDecrement;
        private TextBox txtIncrement;
        private TextBox txtDecrement;
        private Label label2;
        private TextBox txtHowmany;
        private DataGridView dgvGenerateNo;
        private Button btnGenerate;
        private Button btnAdd;
        private TextBox txtCountryCode;
        private CheckBox CboxAddCountryCode;
        private Label label3;
        private TextBox txtStart;
        private Label label4;
        private Label label5;
        private Label label6;

        

        public frmAutoGenerateNo()
        {
            InitializeComponent();
        }

        #region ICommonForm

        /// <summary>
        /// The form itself: FormShower's centering leaves the designed layout as it is.
        /// </summary>
        public Control getPrimaryControl
        {
            get { return this; }
        }

        public Form getForm
        {
            get { return this; }
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Checking one radio button disables the other option's step box; unchecking enables it
        /// again.
        /// </summary>
        private void rdbIncrement_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbIncrement.Checked)
            {
                txtDecrement.Enabled = false;
            }
            else
            {
                txtDecrement.Enabled = true;
            }
        }
        
        private void rdbDecrement_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbDecrement.Checked)
            {
                txtIncrement.Enabled = false;
            }
            else
            {
                txtIncrement.Enabled = true;
            }
        }

        /// <summary>
        /// With neither radio checked, strType stays empty and the step stays 0. Convert.ToInt16
        /// throws for text that is not a number or lies outside -32768..32767; the message is shown
        /// in a box.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            string strType = "";
            int incremntValue = 0;

            try
            {
                if (rdbDecrement.Checked)
                {
                    strType = "Decrement";
                    incremntValue=Convert.ToInt16(txtDecrement.Text);
                }
                else if (rdbIncrement.Checked)
                {
                    strType = "Increment";
                    incremntValue = Convert.ToInt16(txtIncrement.Text);
                }

                // Only the country code is trimmed; the other text boxes are passed as typed.
                dgvGenerateNo.DataSource = ObjGeneratir.GenerateNumbers(txtCountryCode.Text.Trim(), txtStart.Text, txtStartingNo.Text, strType, incremntValue, Convert.ToInt16(txtHowmany.Text), CboxAddCountryCode.Checked);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, clssoftwarename.softwarename);
            }
        }

        private void CboxAddCountryCode_CheckedChanged(object sender, EventArgs e)
        {
            if (CboxAddCountryCode.Checked)
            {
                txtCountryCode.Enabled = true;
            }
            else
            {
                txtCountryCode.Enabled =false;
            }
        }

        private void frmAutoGenerateNo_Paint(object sender, PaintEventArgs e)
        {
            Form TempFrm = this;
            Graphics g = e.Graphics;

            // Fills the whole form with a diagonal gradient, white at the top left and blue at the
            // bottom right.
            System.Drawing.Drawing2D.LinearGradientBrush br = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(TempFrm.Width, TempFrm.Height), Color.White, Color.FromArgb(72, 159, 255));
            g.FillRectangle(br, 0, 0, TempFrm.Width, TempFrm.Height);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The target grid comes from a shared global, and the source is the table produced
                // by Generate. Any failure in this handler ends it without a message.
                DataGridView dgvTarget = (DataGridView)ImporterAndExporter.GlobalClass.TargetControl;
                DataTable dtNumbers = (DataTable)dgvGenerateNo.DataSource;

                try
                {
                    // Clearing can throw, for example on a data-bound grid; the error is ignored
                    // and rows are still appended.
                    dgvTarget.Rows.Clear();
                }
                catch { }
                foreach (DataRow dr in dtNumbers.Rows)
                {
                    // Rows are added only when the target has exactly three columns; the number
                    // goes into the third, and the first two are empty.
                    if (dgvTarget.ColumnCount == 3)
                    {
                        dgvTarget.Rows.Add(new object[] { "", "", dr[0].ToString() });
                    }
                }
            }
            catch (Exception ex)
            {
 
            }
        }

        #endregion

        #region Code Auto generated
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtStartingNo = new System.Windows.Forms.TextBox();
            this.rdbIncrement = new System.Windows.Forms.RadioButton();
            this.rdbDecrement = new System.Windows.Forms.RadioButton();
            this.txtIncrement = new System.Windows.Forms.TextBox();
            this.txtDecrement = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHowmany = new System.Windows.Forms.TextBox();
            this.dgvGenerateNo = new System.Windows.Forms.DataGridView();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.txtCountryCode = new System.Windows.Forms.TextBox();
            this.CboxAddCountryCode = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtStart = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGenerateNo)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(33, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = " Mobile Number";
            // 
            // txtStartingNo
            // 
            this.txtStartingNo.Location = new System.Drawing.Point(141, 45);
            this.txtStartingNo.Name = "txtStartingNo";
            this.txtStartingNo.Size = new System.Drawing.Size(98, 20);
            this.txtStartingNo.TabIndex = 1;
            // 
            // rdbIncrement
            // 
            this.rdbIncrement.AutoSize = true;
            this.rdbIncrement.BackColor = System.Drawing.Color.Transparent;
            this.rdbIncrement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbIncrement.Location = new System.Drawing.Point(128, 119);
            this.rdbIncrement.Name = "rdbIncrement";
            this.rdbIncrement.Size = new System.Drawing.Size(98, 17);
            this.rdbIncrement.TabIndex = 2;
            this.rdbIncrement.TabStop = true;
            this.rdbIncrement.Text = "Increment by";
            this.rdbIncrement.UseVisualStyleBackColor = false;
            this.rdbIncrement.CheckedChanged += new System.EventHandler(this.rdbIncrement_CheckedChanged);
            // 
            // rdbDecrement
            // 
            this.rdbDecrement.AutoSize = true;
            this.rdbDecrement.BackColor = System.Drawing.Color.Transparent;
            this.rdbDecrement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbDecrement.Location = new System.Drawing.Point(128, 147);
            this.rdbDecrement.Name = "rdbDecrement";
            this.rdbDecrement.Size = new System.Drawing.Size(103, 17);
            this.rdbDecrement.TabIndex = 3;
            this.rdbDecrement.TabStop = true;
            this.rdbDecrement.Text = "Decrement by";
            this.rdbDecrement.UseVisualStyleBackColor = false;
            this.rdbDecrement.CheckedChanged += new System.EventHandler(this.rdbDecrement_CheckedChanged);
            // 
            // txtIncrement
            // 
            this.txtIncrement.Location = new System.Drawing.Point(262, 119);
            this.txtIncrement.Name = "txtIncrement";
            this.txtIncrement.Size = new System.Drawing.Size(100, 20);
            this.txtIncrement.TabIndex = 4;
            // 
            // txtDecrement
            // 
            this.txtDecrement.Location = new System.Drawing.Point(262, 147);
            this.txtDecrement.Name = "txtDecrement";
            this.txtDecrement.Size = new System.Drawing.Size(100, 20);
            this.txtDecrement.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(51, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "No Of Count";
            // 
            // txtHowmany
            // 
            this.txtHowmany.Location = new System.Drawing.Point(141, 77);
            this.txtHowmany.Name = "txtHowmany";
            this.txtHowmany.Size = new System.Drawing.Size(100, 20);
            this.txtHowmany.TabIndex = 7;
            // 
            // dgvGenerateNo
            // 
            this.dgvGenerateNo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvGenerateNo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGenerateNo.Location = new System.Drawing.Point(472, 0);
            this.dgvGenerateNo.Name = "dgvGenerateNo";
            this.dgvGenerateNo.Size = new System.Drawing.Size(405, 265);
            this.dgvGenerateNo.TabIndex = 8;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(190, 231);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(75, 23);
            this.btnGenerate.TabIndex = 9;
            this.btnGenerate.Text = "Generate";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(271, 231);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 10;
            this.btnAdd.Text = "Add to List";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtCountryCode
            // 
            this.txtCountryCode.Location = new System.Drawing.Point(262, 173);
            this.txtCountryCode.Name = "txtCountryCode";
            this.txtCountryCode.Size = new System.Drawing.Size(100, 20);
            this.txtCountryCode.TabIndex = 12;
            // 
            // CboxAddCountryCode
            // 
            this.CboxAddCountryCode.AutoSize = true;
            this.CboxAddCountryCode.BackColor = System.Drawing.Color.Transparent;
            this.CboxAddCountryCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CboxAddCountryCode.Location = new System.Drawing.Point(128, 175);
            this.CboxAddCountryCode.Name = "CboxAddCountryCode";
            this.CboxAddCountryCode.Size = new System.Drawing.Size(128, 17);
            this.CboxAddCountryCode.TabIndex = 13;
            this.CboxAddCountryCode.Text = "Add Country Code";
            this.CboxAddCountryCode.UseVisualStyleBackColor = false;
            this.CboxAddCountryCode.CheckedChanged += new System.EventHandler(this.CboxAddCountryCode_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(41, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Provider Code";
            // 
            // txtStart
            // 
            this.txtStart.Location = new System.Drawing.Point(141, 16);
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new System.Drawing.Size(100, 20);
            this.txtStart.TabIndex = 15;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(368, 175);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "EX : +91";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(247, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "MobileNo / EX : 9943";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(247, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(122, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "MobileNo / EX : 347700";
            // 
            // frmAutoGenerateNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(889, 266);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtStart);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.CboxAddCountryCode);
            this.Controls.Add(this.txtCountryCode);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.dgvGenerateNo);
            this.Controls.Add(this.txtHowmany);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDecrement);
            this.Controls.Add(this.txtIncrement);
            this.Controls.Add(this.rdbDecrement);
            this.Controls.Add(this.rdbIncrement);
            this.Controls.Add(this.txtStartingNo);
            this.Controls.Add(this.label1);
            this.Name = "frmAutoGenerateNo";
            this.Text = "Auto Generate Number";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmAutoGenerateNo_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGenerateNo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

      
    }
}
