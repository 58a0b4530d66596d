namespace Lib
{
    partial class frmLogin
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lblConnection = new System.Windows.Forms.Label();
            this.cmxConnection = new System.Windows.Forms.ComboBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.cmxUser = new System.Windows.Forms.ComboBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.axTiny1 = new AxTINYLib.AxTiny();
            ((System.ComponentModel.ISupportInitialize)(this.axTiny1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblConnection
            // 
            this.lblConnection.AutoSize = true;
            this.lblConnection.Location = new System.Drawing.Point(250, 18);
            this.lblConnection.Name = "lblConnection";
            this.lblConnection.Text = "شركت:";
            // 
            // cmxConnection
            // 
            this.cmxConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmxConnection.Location = new System.Drawing.Point(12, 15);
            this.cmxConnection.Name = "cmxConnection";
            this.cmxConnection.Size = new System.Drawing.Size(220, 21);
            this.cmxConnection.TabIndex = 0;
            this.cmxConnection.SelectedIndexChanged += new System.EventHandler(this.cmxConnection_SelectedIndexChanged);
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(250, 48);
            this.lblUser.Name = "lblUser";
            this.lblUser.Text = "كاربر:";
            // 
            // cmxUser
            // 
            this.cmxUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmxUser.Location = new System.Drawing.Point(12, 45);
            this.cmxUser.Name = "cmxUser";
            this.cmxUser.Size = new System.Drawing.Size(220, 21);
            this.cmxUser.TabIndex = 1;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(250, 78);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "رمز عبور:";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(12, 75);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(220, 20);
            this.tbPassword.TabIndex = 2;
            this.tbPassword.UseSystemPasswordChar = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(157, 110);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "ورود";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(76, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "انصراف";
            // 
            // axTiny1
            // 
            this.axTiny1.Name = "axTiny1";
            // 
            // frmLogin
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(320, 150);
            this.Controls.Add(this.lblConnection);
            this.Controls.Add(this.cmxConnection);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.cmxUser);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.axTiny1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogin";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ورود به برنامه";
            this.Load += new System.EventHandler(this.frmLogin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.axTiny1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblConnection;
        private System.Windows.Forms.ComboBox cmxConnection;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.ComboBox cmxUser;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        public AxTINYLib.AxTiny axTiny1;
    }
}
