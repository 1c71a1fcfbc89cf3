/*
 * Windows Forms view of the migration tool, wired as view, controller and singleton model. User
 * edits and folder dialogs go to the controller; the model is read back through UpdateView, which
 * only rewrites a box that differs. Start locks the folder inputs and turns Close into Cancel
 * until extractionProcessCompleteCallback restores them. Closing the form logs a message and
 * unregisters it from the model.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RALTANOR.Elrevex.TopazMigration.Controller;
using RALTANOR.Elrevex.TopazMigration.Model;
using RALTANOR.Elrevex.TopazMigration.Utilities;

namespace RALTANOR.Elrevex.TopazMigration.View
{
    /// <summary>
    /// The tool's window: backup and output folders, Start, Cancel/Close, a progress bar and the
    /// run's log. It registers with the model before any folder is set, because the model's
    /// setters notify the registered view.
    /// </summary>
    class TopazMigrationForm : Form, ITopazMigrationView
    {
        TopazMigrationModel mModel;
        ITopazMigrationController mController;
        /// <summary>
        /// True between Start and the completion callback; it decides whether the Cancel/Close
        /// button cancels or closes.
        /// </summary>
        bool mRunning;

        TextBox txtBackupFolder = new TextBox();
        TextBox txtOutputFolder = new TextBox();
        Button btnBackupFolder = new Button();
        Button btnOutputFolder = new Button();
        Button btnStart = new Button();
        Button btnCancel = new Button();
        ProgressBar progressBar = new ProgressBar();
        ListBox lstLog = new ListBox();

        public TopazMigrationForm()
        {
            InitializeComponent();

            mModel = TopazMigrationModel.getInstance();
            mModel.Register(this);
            mController = new TopazMigrationController(this);
        }

        private void InitializeComponent()
        {
            Label lblBackupFolder = new Label();
            Label lblOutputFolder = new Label();

            lblBackupFolder.Text = "Topaz Backup Folder:";
            lblBackupFolder.Location = new Point(12, 15);
            lblBackupFolder.Size = new Size(130, 20);
            txtBackupFolder.Location = new Point(145, 12);
            txtBackupFolder.Size = new Size(340, 20);
            txtBackupFolder.TextChanged += txtBackupFolder_TextChanged;
            btnBackupFolder.Text = "Browse...";
            btnBackupFolder.Location = new Point(495, 10);
            btnBackupFolder.Size = new Size(80, 24);
            btnBackupFolder.Click += btnBackupFolder_Click;

            lblOutputFolder.Text = "Output Folder:";
            lblOutputFolder.Location = new Point(12, 45);
            lblOutputFolder.Size = new Size(130, 20);
            txtOutputFolder.Location = new Point(145, 42);
            txtOutputFolder.Size = new Size(340, 20);
            txtOutputFolder.TextChanged += txtOutputFolder_TextChanged;
            btnOutputFolder.Text = "Browse...";
            btnOutputFolder.Location = new Point(495, 40);
            btnOutputFolder.Size = new Size(80, 24);
            btnOutputFolder.Click += btnOutputFolder_Click;

            btnStart.Text = "Start";
            btnStart.Location = new Point(405, 75);
            btnStart.Size = new Size(80, 24);
            btnStart.Click += btnStart_Click;
            btnCancel.Text = "Close";
            btnCancel.Location = new Point(495, 75);
            btnCancel.Size = new Size(80, 24);
            btnCancel.Click += btnCancel_Click;

            progressBar.Location = new Point(12, 110);
            progressBar.Size = new Size(563, 20);
            progressBar.Minimum = 0;
            progressBar.Maximum = 100;

            lstLog.Location = new Point(12, 140);
            lstLog.Size = new Size(563, 210);
            lstLog.HorizontalScrollbar = true;

            Controls.AddRange(new Control[] { lblBackupFolder, txtBackupFolder, btnBackupFolder, lblOutputFolder, txtOutputFolder,
                                              btnOutputFolder, btnStart, btnCancel, progressBar, lstLog });
            Text = "Topaz Migration";
            ClientSize = new Size(587, 362);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            FormClosing += TopazMigrationForm_FormClosing;
        }

        public void UpdateView()
        {
            // Setting Text fires TextChanged, which sends the value back through the controller;
            // skipping equal values stops that round trip from repeating.
            if (txtBackupFolder.Text != mModel.backupFolder)
            {
                txtBackupFolder.Text = mModel.backupFolder;
            }
            if (txtOutputFolder.Text != mModel.outputFolder)
            {
                txtOutputFolder.Text = mModel.outputFolder;
            }
        }

        public void ShowLog(string log)
        {
            lstLog.Items.Add(log);
            // Scrolls the list so the newest entry is visible.
            lstLog.TopIndex = lstLog.Items.Count - 1;
        }

        public void SetProgress(int progress)
        {
            // ProgressBar.Value throws outside Minimum..Maximum, so values are clamped: 130
            // becomes 100 and -5 becomes 0.
            progressBar.Value = Math.Min(Math.Max(progress, progressBar.Minimum), progressBar.Maximum);
        }

        /// <summary>
        /// Reverses every state change made in btnStart_Click.
        /// </summary>
        public void extractionProcessCompleteCallback()
        {
            mRunning = false;
            btnStart.Enabled = true;
            btnBackupFolder.Enabled = true;
            btnOutputFolder.Enabled = true;
            btnCancel.Text = "Close";
        }

        private void txtBackupFolder_TextChanged(object sender, EventArgs e)
        {
            mController.SetBackupFolder(txtBackupFolder.Text);
        }

        private void txtOutputFolder_TextChanged(object sender, EventArgs e)
        {
            mController.SetOutputFolder(txtOutputFolder.Text);
        }

        private void btnBackupFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // Opens the dialog at the folder currently held by the model.
                dialog.SelectedPath = mModel.backupFolder;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The choice goes to the controller instead of the text box; the box shows it
                    // only when UpdateView runs.
                    mController.SetBackupFolder(dialog.SelectedPath);
                }
            }
        }

        private void btnOutputFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = mModel.outputFolder;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    mController.SetOutputFolder(dialog.SelectedPath);
                }
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Clears the log and bar left by a previous run.
            lstLog.Items.Clear();
            progressBar.Value = 0;
            mRunning = true;
            btnStart.Enabled = false;
            btnBackupFolder.Enabled = false;
            btnOutputFolder.Enabled = false;
            btnCancel.Text = "Cancel";
            mController.StartExtractionProcess();
        }

        /// <summary>
        /// Cancels a run in progress; otherwise closes the window.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (mRunning)
            {
                mController.CancelExtractionProcess();
            }
            else
            {
                Close();
            }
        }

        private void TopazMigrationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Logger.Log(Constants.APPLICATION_CLOSE_MESSAGE);
            // Unregisters so the model stops calling a form that is closing.
            mModel.UnRegister();
        }
    }
}
