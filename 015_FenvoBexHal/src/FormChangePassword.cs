/*
 * Collects a new password and its confirmation, and the caller can preset the user name and old
 * password. The OK button carries DialogResult.OK, so the form closes by default. The click
 * handler stops the close when the two new entries do not pass DataValidation. The caller reads
 * NewPassword only after the dialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal
{
    /// <summary>
    /// Asks for a new password twice (and shows the user name and old password a caller may
    /// preset). OK closes only when both new entries match; the caller then applies NewPassword.
    /// </summary>
    public class FormChangePassword : Form
    {
        private Label labelUserName;
        private TextBox textBoxUserName;
        private Label labelOldPassword;
        private TextBox textBoxOldPassword;
        private Label labelNewPassword;
        private TextBox textBoxNewPassword;
        private Label labelConfirmPassword;
        private TextBox textBoxConfirmPassword;
        private Button buttonOk;
        private Button buttonCancel;
        private ErrorProvider errorProvider;

        public FormChangePassword()
        {
            InitializeComponent();

            this.Text = CoordinatorText.GetText(TextId.CommonFormNameChangePassword);
            labelUserName.Text = CoordinatorText.GetText(TextId.CommonLabelUserName);
            labelOldPassword.Text = CoordinatorText.GetText(TextId.CommonLabelPasswordOld);
            labelNewPassword.Text = CoordinatorText.GetText(TextId.CommonLabelPasswordNew);
            labelConfirmPassword.Text = CoordinatorText.GetText(TextId.CommonLabelPasswordConfirm);
            buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
        }

        public string UserName
        {
            get { return textBoxUserName.Text; }
            set { textBoxUserName.Text = value; }
        }

        public string OldPassword
        {
            get { return textBoxOldPassword.Text; }
            set { textBoxOldPassword.Text = value; }
        }

        /// <summary>
        /// This property has no setter, so the new password always starts empty and only the user
        /// can fill it in.
        /// </summary>
        public string NewPassword
        {
            get { return textBoxNewPassword.Text; }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Clearing first removes the error icon left by an earlier failed attempt once the
            // entries match.
            errorProvider.Clear();

            string errorMessage;
            if (!DataValidation.IsPasswordConfirmed(textBoxNewPassword.Text, textBoxConfirmPassword.Text, out errorMessage))
            {
                errorProvider.SetError(textBoxConfirmPassword, errorMessage);
                // Setting None cancels the close that DialogResult.OK on the button would
                // otherwise cause.
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// The loop puts row i at y = 15 + i * 27 for the label and y = 12 + i * 27 for the box;
        /// row 3, the confirmation, sits at 93. Only the user name box (i = 0) shows plain text.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelUserName = new Label();
            this.textBoxUserName = new TextBox();
            this.labelOldPassword = new Label();
            this.textBoxOldPassword = new TextBox();
            this.labelNewPassword = new Label();
            this.textBoxNewPassword = new TextBox();
            this.labelConfirmPassword = new Label();
            this.textBoxConfirmPassword = new TextBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.errorProvider = new ErrorProvider();
            this.SuspendLayout();

            var labels = new Label[] { labelUserName, labelOldPassword, labelNewPassword, labelConfirmPassword };
            var boxes = new TextBox[] { textBoxUserName, textBoxOldPassword, textBoxNewPassword, textBoxConfirmPassword };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Location = new Point(12, 15 + i * 27);
                labels[i].Size = new Size(120, 13);
                boxes[i].Location = new Point(140, 12 + i * 27);
                boxes[i].Size = new Size(170, 20);
                boxes[i].TabIndex = i;
                boxes[i].UseSystemPasswordChar = i > 0;
                this.Controls.Add(labels[i]);
                this.Controls.Add(boxes[i]);
            }
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(154, 125);
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 10;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(235, 125);
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 11;
            // 
            // FormChangePassword
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(324, 160);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChangePassword";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
