using FenvoBex.Hal;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrCameraSecurityUi : System.Windows.Forms.UserControl
    {
        #region Generated Code Do Not Change
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxSecurity = new System.Windows.Forms.GroupBox();
            this.textBoxConfirmPassword = new System.Windows.Forms.TextBox();
            this.labelConfirmPassword = new System.Windows.Forms.Label();
            this.textBoxResetPassword = new System.Windows.Forms.TextBox();
            this.labelNewPassword = new System.Windows.Forms.Label();
            this.textBoxCurrentUser = new System.Windows.Forms.TextBox();
            this.labelCurrentUser = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxSecurity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxSecurity
            // 
            this.groupBoxSecurity.Controls.Add(this.textBoxConfirmPassword);
            this.groupBoxSecurity.Controls.Add(this.labelConfirmPassword);
            this.groupBoxSecurity.Controls.Add(this.textBoxResetPassword);
            this.groupBoxSecurity.Controls.Add(this.labelNewPassword);
            this.groupBoxSecurity.Controls.Add(this.textBoxCurrentUser);
            this.groupBoxSecurity.Controls.Add(this.labelCurrentUser);
            this.groupBoxSecurity.Location = new System.Drawing.Point(14, 10);
            this.groupBoxSecurity.Name = "groupBoxSecurity";
            this.groupBoxSecurity.Size = new System.Drawing.Size(283, 157);
            this.groupBoxSecurity.TabIndex = 205;
            this.groupBoxSecurity.TabStop = false;
            this.groupBoxSecurity.Text = "Security";
            // 
            // textBoxConfirmPassword
            // 
            this.textBoxConfirmPassword.Location = new System.Drawing.Point(148, 116);
            this.textBoxConfirmPassword.Name = "textBoxConfirmPassword";
            this.textBoxConfirmPassword.Size = new System.Drawing.Size(121, 20);
            this.textBoxConfirmPassword.TabIndex = 210;
            this.textBoxConfirmPassword.UseSystemPasswordChar = true;
            // 
            // labelConfirmPassword
            // 
            this.labelConfirmPassword.AutoEllipsis = true;
            this.labelConfirmPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelConfirmPassword.Location = new System.Drawing.Point(5, 116);
            this.labelConfirmPassword.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelConfirmPassword.Name = "labelConfirmPassword";
            this.labelConfirmPassword.Size = new System.Drawing.Size(136, 21);
            this.labelConfirmPassword.TabIndex = 209;
            this.labelConfirmPassword.Text = "Confirm Password";
            this.labelConfirmPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxResetPassword
            // 
            this.textBoxResetPassword.Location = new System.Drawing.Point(148, 72);
            this.textBoxResetPassword.Name = "textBoxResetPassword";
            this.textBoxResetPassword.Size = new System.Drawing.Size(121, 20);
            this.textBoxResetPassword.TabIndex = 208;
            this.textBoxResetPassword.UseSystemPasswordChar = true;
            // 
            // labelNewPassword
            // 
            this.labelNewPassword.AutoEllipsis = true;
            this.labelNewPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelNewPassword.Location = new System.Drawing.Point(5, 72);
            this.labelNewPassword.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelNewPassword.Name = "labelNewPassword";
            this.labelNewPassword.Size = new System.Drawing.Size(136, 21);
            this.labelNewPassword.TabIndex = 207;
            this.labelNewPassword.Text = "New Password:";
            this.labelNewPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxCurrentUser
            // 
            this.textBoxCurrentUser.Enabled = false;
            this.textBoxCurrentUser.Location = new System.Drawing.Point(148, 28);
            this.textBoxCurrentUser.Name = "textBoxCurrentUser";
            this.textBoxCurrentUser.Size = new System.Drawing.Size(121, 20);
            this.textBoxCurrentUser.TabIndex = 206;
            // 
            // labelCurrentUser
            // 
            this.labelCurrentUser.AutoEllipsis = true;
            this.labelCurrentUser.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCurrentUser.Location = new System.Drawing.Point(5, 28);
            this.labelCurrentUser.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCurrentUser.Name = "labelCurrentUser";
            this.labelCurrentUser.Size = new System.Drawing.Size(136, 21);
            this.labelCurrentUser.TabIndex = 205;
            this.labelCurrentUser.Text = "Current User:";
            this.labelCurrentUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // SvrCameraSecurityUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxSecurity);
            this.Name = "SvrCameraSecurityUi";
            this.Size = new System.Drawing.Size(313, 183);
            this.groupBoxSecurity.ResumeLayout(false);
            this.groupBoxSecurity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.GroupBox groupBoxSecurity;
        private System.Windows.Forms.TextBox textBoxConfirmPassword;
        protected System.Windows.Forms.Label labelConfirmPassword;
        private System.Windows.Forms.TextBox textBoxResetPassword;
        protected System.Windows.Forms.Label labelNewPassword;
        private System.Windows.Forms.TextBox textBoxCurrentUser;
        protected System.Windows.Forms.Label labelCurrentUser;
        private System.Windows.Forms.ErrorProvider errorProvider;
        #endregion
    }
}
