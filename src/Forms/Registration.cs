/*
 * Edits the stored activation details. The three text boxes start from UserDetails when the form
 * is built and are written back only when OK is clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MIA.Other;

namespace MIA.Forms
{
    /// <summary>
    /// The activation window: email, country and activation code, saved to UserDetails on OK.
    /// </summary>
    public class Registration : Form
    {
        private IContainer components = null;
        private Label lblEmail;
        private TextBox txtEmail;
        private Label lblCountry;
        private TextBox txtCountry;
        private Label lblCode;
        private TextBox txtCode;
        private Button btnOK;
        private Button btnCancel;

        public Registration()
        {
            InitializeComponent();
            this.txtEmail.Text = UserDetails.Default.Email;
            this.txtCountry.Text = UserDetails.Default.Country;
            this.txtCode.Text = UserDetails.Default.Code;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs before the dialog closes with OK, and also on Enter through AcceptButton. The boxes
        /// are copied as they stand, empty ones included, and Save then persists them; Cancel and
        /// Esc leave UserDetails unchanged.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            UserDetails.Default.Email = this.txtEmail.Text;
            UserDetails.Default.Country = this.txtCountry.Text;
            UserDetails.Default.Code = this.txtCode.Text;
            UserDetails.Default.Save();
        }

        /// <summary>
        /// The final PerformLayout lets the AutoSize labels size themselves to their text.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblEmail = new Label();
            this.txtEmail = new TextBox();
            this.lblCountry = new Label();
            this.txtCountry = new TextBox();
            this.lblCode = new Label();
            this.txtCode = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new Point(12, 15);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new Size(35, 13);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "Email:";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new Point(110, 12);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(250, 20);
            this.txtEmail.TabIndex = 1;
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = true;
            this.lblCountry.Location = new Point(12, 44);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new Size(46, 13);
            this.lblCountry.TabIndex = 2;
            this.lblCountry.Text = "Country:";
            // 
            // txtCountry
            // 
            this.txtCountry.Location = new Point(110, 41);
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new Size(250, 20);
            this.txtCountry.TabIndex = 3;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new Point(12, 73);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new Size(80, 13);
            this.lblCode.TabIndex = 4;
            this.lblCode.Text = "Activation code:";
            // 
            // txtCode
            // 
            this.txtCode.Location = new Point(110, 70);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(250, 20);
            this.txtCode.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(204, 104);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(285, 104);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            // 
            // Registration
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(372, 139);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblCountry);
            this.Controls.Add(this.txtCountry);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Registration";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Activate";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
