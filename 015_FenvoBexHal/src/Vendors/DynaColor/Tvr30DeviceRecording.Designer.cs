namespace FenvoBex.Hal.Vendors.DynaColor
{
    partial class Tvr30DeviceRecording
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
            this.components = new System.ComponentModel.Container();
            this.groupBoxRecordingSettings = new System.Windows.Forms.GroupBox();
            this.labelDataLifetime = new System.Windows.Forms.Label();
            this.numericDataLifetime = new System.Windows.Forms.NumericUpDown();
            this.labelCircularRecording = new System.Windows.Forms.Label();
            this.checkBoxCircular = new System.Windows.Forms.CheckBox();
            this.labelPreEvent = new System.Windows.Forms.Label();
            this.numericPreEvent = new System.Windows.Forms.NumericUpDown();
            this.labelPostEvent = new System.Windows.Forms.Label();
            this.numericPostEvent = new System.Windows.Forms.NumericUpDown();
            this.labelWeekendSchedule = new System.Windows.Forms.Label();
            this.checkBoxWeekendSchedule = new System.Windows.Forms.CheckBox();
            this.labelDayTime = new System.Windows.Forms.Label();
            this.numericDayStart = new System.Windows.Forms.NumericUpDown();
            this.numericDayEnd = new System.Windows.Forms.NumericUpDown();
            this.labelNightTime = new System.Windows.Forms.Label();
            this.numericNightStart = new System.Windows.Forms.NumericUpDown();
            this.numericNightEnd = new System.Windows.Forms.NumericUpDown();
            this.labelWeekend = new System.Windows.Forms.Label();
            this.numericWeekendStart = new System.Windows.Forms.NumericUpDown();
            this.numericWeekendEnd = new System.Windows.Forms.NumericUpDown();
            this.groupBoxCompression = new System.Windows.Forms.GroupBox();
            this.labelRecordingFormat = new System.Windows.Forms.Label();
            this.comboBoxResolution = new System.Windows.Forms.ComboBox();
            this.labelTotalFps = new System.Windows.Forms.Label();
            this.labelTotalFpsValue = new System.Windows.Forms.Label();
            this.comboBoxPreset = new System.Windows.Forms.ComboBox();
            this.buttonExpertModes = new System.Windows.Forms.Button();
            this.labelRebootMessage = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericDataLifetime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPreEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPostEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDayStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDayEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNightStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNightEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericWeekendStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericWeekendEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxRecordingSettings
            // 
            this.groupBoxRecordingSettings.Controls.Add(this.labelDataLifetime);
            this.groupBoxRecordingSettings.Controls.Add(this.numericDataLifetime);
            this.groupBoxRecordingSettings.Controls.Add(this.labelCircularRecording);
            this.groupBoxRecordingSettings.Controls.Add(this.checkBoxCircular);
            this.groupBoxRecordingSettings.Controls.Add(this.labelPreEvent);
            this.groupBoxRecordingSettings.Controls.Add(this.numericPreEvent);
            this.groupBoxRecordingSettings.Controls.Add(this.labelPostEvent);
            this.groupBoxRecordingSettings.Controls.Add(this.numericPostEvent);
            this.groupBoxRecordingSettings.Controls.Add(this.labelWeekendSchedule);
            this.groupBoxRecordingSettings.Controls.Add(this.checkBoxWeekendSchedule);
            this.groupBoxRecordingSettings.Controls.Add(this.labelDayTime);
            this.groupBoxRecordingSettings.Controls.Add(this.numericDayStart);
            this.groupBoxRecordingSettings.Controls.Add(this.numericDayEnd);
            this.groupBoxRecordingSettings.Controls.Add(this.labelNightTime);
            this.groupBoxRecordingSettings.Controls.Add(this.numericNightStart);
            this.groupBoxRecordingSettings.Controls.Add(this.numericNightEnd);
            this.groupBoxRecordingSettings.Controls.Add(this.labelWeekend);
            this.groupBoxRecordingSettings.Controls.Add(this.numericWeekendStart);
            this.groupBoxRecordingSettings.Controls.Add(this.numericWeekendEnd);
            this.groupBoxRecordingSettings.Location = new System.Drawing.Point(16, 16);
            this.groupBoxRecordingSettings.Name = "groupBoxRecordingSettings";
            this.groupBoxRecordingSettings.Size = new System.Drawing.Size(400, 300);
            this.groupBoxRecordingSettings.TabIndex = 0;
            this.groupBoxRecordingSettings.Text = "Recording Settings";
            // 
            // labelDataLifetime
            // 
            this.labelDataLifetime.Location = new System.Drawing.Point(12, 26);
            this.labelDataLifetime.Name = "labelDataLifetime";
            this.labelDataLifetime.Size = new System.Drawing.Size(120, 13);
            this.labelDataLifetime.TabIndex = 1;
            this.labelDataLifetime.AutoSize = true;
            this.labelDataLifetime.Text = "Data Lifetime";
            // 
            // numericDataLifetime
            // 
            this.numericDataLifetime.Location = new System.Drawing.Point(200, 24);
            this.numericDataLifetime.Name = "numericDataLifetime";
            this.numericDataLifetime.Size = new System.Drawing.Size(80, 20);
            this.numericDataLifetime.TabIndex = 2;
            this.numericDataLifetime.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            // 
            // labelCircularRecording
            // 
            this.labelCircularRecording.Location = new System.Drawing.Point(12, 54);
            this.labelCircularRecording.Name = "labelCircularRecording";
            this.labelCircularRecording.Size = new System.Drawing.Size(120, 13);
            this.labelCircularRecording.TabIndex = 3;
            this.labelCircularRecording.AutoSize = true;
            this.labelCircularRecording.Text = "Circular Recording";
            // 
            // checkBoxCircular
            // 
            this.checkBoxCircular.Location = new System.Drawing.Point(200, 52);
            this.checkBoxCircular.Name = "checkBoxCircular";
            this.checkBoxCircular.Size = new System.Drawing.Size(20, 17);
            this.checkBoxCircular.TabIndex = 4;
            // 
            // labelPreEvent
            // 
            this.labelPreEvent.Location = new System.Drawing.Point(12, 82);
            this.labelPreEvent.Name = "labelPreEvent";
            this.labelPreEvent.Size = new System.Drawing.Size(120, 13);
            this.labelPreEvent.TabIndex = 5;
            this.labelPreEvent.AutoSize = true;
            this.labelPreEvent.Text = "Pre-Event";
            // 
            // numericPreEvent
            // 
            this.numericPreEvent.Location = new System.Drawing.Point(200, 80);
            this.numericPreEvent.Name = "numericPreEvent";
            this.numericPreEvent.Size = new System.Drawing.Size(80, 20);
            this.numericPreEvent.TabIndex = 6;
            this.numericPreEvent.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            // 
            // labelPostEvent
            // 
            this.labelPostEvent.Location = new System.Drawing.Point(12, 110);
            this.labelPostEvent.Name = "labelPostEvent";
            this.labelPostEvent.Size = new System.Drawing.Size(120, 13);
            this.labelPostEvent.TabIndex = 7;
            this.labelPostEvent.AutoSize = true;
            this.labelPostEvent.Text = "Post-Event";
            // 
            // numericPostEvent
            // 
            this.numericPostEvent.Location = new System.Drawing.Point(200, 108);
            this.numericPostEvent.Name = "numericPostEvent";
            this.numericPostEvent.Size = new System.Drawing.Size(80, 20);
            this.numericPostEvent.TabIndex = 8;
            this.numericPostEvent.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            // 
            // labelWeekendSchedule
            // 
            this.labelWeekendSchedule.Location = new System.Drawing.Point(12, 138);
            this.labelWeekendSchedule.Name = "labelWeekendSchedule";
            this.labelWeekendSchedule.Size = new System.Drawing.Size(120, 13);
            this.labelWeekendSchedule.TabIndex = 9;
            this.labelWeekendSchedule.AutoSize = true;
            this.labelWeekendSchedule.Text = "Weekend Schedule";
            // 
            // checkBoxWeekendSchedule
            // 
            this.checkBoxWeekendSchedule.Location = new System.Drawing.Point(200, 136);
            this.checkBoxWeekendSchedule.Name = "checkBoxWeekendSchedule";
            this.checkBoxWeekendSchedule.Size = new System.Drawing.Size(20, 17);
            this.checkBoxWeekendSchedule.TabIndex = 10;
            // 
            // labelDayTime
            // 
            this.labelDayTime.Location = new System.Drawing.Point(12, 166);
            this.labelDayTime.Name = "labelDayTime";
            this.labelDayTime.Size = new System.Drawing.Size(120, 13);
            this.labelDayTime.TabIndex = 11;
            this.labelDayTime.AutoSize = true;
            this.labelDayTime.Text = "Daytime";
            // 
            // numericDayStart
            // 
            this.numericDayStart.Location = new System.Drawing.Point(200, 164);
            this.numericDayStart.Name = "numericDayStart";
            this.numericDayStart.Size = new System.Drawing.Size(60, 20);
            this.numericDayStart.TabIndex = 12;
            this.numericDayStart.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            // 
            // numericDayEnd
            // 
            this.numericDayEnd.Location = new System.Drawing.Point(270, 164);
            this.numericDayEnd.Name = "numericDayEnd";
            this.numericDayEnd.Size = new System.Drawing.Size(60, 20);
            this.numericDayEnd.TabIndex = 13;
            this.numericDayEnd.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            // 
            // labelNightTime
            // 
            this.labelNightTime.Location = new System.Drawing.Point(12, 194);
            this.labelNightTime.Name = "labelNightTime";
            this.labelNightTime.Size = new System.Drawing.Size(120, 13);
            this.labelNightTime.TabIndex = 14;
            this.labelNightTime.AutoSize = true;
            this.labelNightTime.Text = "Nighttime";
            // 
            // numericNightStart
            // 
            this.numericNightStart.Location = new System.Drawing.Point(200, 192);
            this.numericNightStart.Name = "numericNightStart";
            this.numericNightStart.Size = new System.Drawing.Size(60, 20);
            this.numericNightStart.TabIndex = 15;
            this.numericNightStart.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            // 
            // numericNightEnd
            // 
            this.numericNightEnd.Location = new System.Drawing.Point(270, 192);
            this.numericNightEnd.Name = "numericNightEnd";
            this.numericNightEnd.Size = new System.Drawing.Size(60, 20);
            this.numericNightEnd.TabIndex = 16;
            this.numericNightEnd.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            // 
            // labelWeekend
            // 
            this.labelWeekend.Location = new System.Drawing.Point(12, 222);
            this.labelWeekend.Name = "labelWeekend";
            this.labelWeekend.Size = new System.Drawing.Size(120, 13);
            this.labelWeekend.TabIndex = 17;
            this.labelWeekend.AutoSize = true;
            this.labelWeekend.Text = "Weekend";
            // 
            // numericWeekendStart
            // 
            this.numericWeekendStart.Location = new System.Drawing.Point(200, 220);
            this.numericWeekendStart.Name = "numericWeekendStart";
            this.numericWeekendStart.Size = new System.Drawing.Size(60, 20);
            this.numericWeekendStart.TabIndex = 18;
            this.numericWeekendStart.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            // 
            // numericWeekendEnd
            // 
            this.numericWeekendEnd.Location = new System.Drawing.Point(270, 220);
            this.numericWeekendEnd.Name = "numericWeekendEnd";
            this.numericWeekendEnd.Size = new System.Drawing.Size(60, 20);
            this.numericWeekendEnd.TabIndex = 19;
            this.numericWeekendEnd.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            // 
            // groupBoxCompression
            // 
            this.groupBoxCompression.Controls.Add(this.labelRecordingFormat);
            this.groupBoxCompression.Controls.Add(this.comboBoxResolution);
            this.groupBoxCompression.Controls.Add(this.labelTotalFps);
            this.groupBoxCompression.Controls.Add(this.labelTotalFpsValue);
            this.groupBoxCompression.Controls.Add(this.comboBoxPreset);
            this.groupBoxCompression.Controls.Add(this.buttonExpertModes);
            this.groupBoxCompression.Location = new System.Drawing.Point(16, 330);
            this.groupBoxCompression.Name = "groupBoxCompression";
            this.groupBoxCompression.Size = new System.Drawing.Size(400, 130);
            this.groupBoxCompression.TabIndex = 20;
            this.groupBoxCompression.Text = "Compression Settings";
            // 
            // labelRecordingFormat
            // 
            this.labelRecordingFormat.Location = new System.Drawing.Point(12, 26);
            this.labelRecordingFormat.Name = "labelRecordingFormat";
            this.labelRecordingFormat.Size = new System.Drawing.Size(120, 13);
            this.labelRecordingFormat.TabIndex = 21;
            this.labelRecordingFormat.AutoSize = true;
            this.labelRecordingFormat.Text = "Recording Format";
            // 
            // comboBoxResolution
            // 
            this.comboBoxResolution.Location = new System.Drawing.Point(200, 23);
            this.comboBoxResolution.Name = "comboBoxResolution";
            this.comboBoxResolution.Size = new System.Drawing.Size(120, 21);
            this.comboBoxResolution.TabIndex = 22;
            this.comboBoxResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelTotalFps
            // 
            this.labelTotalFps.Location = new System.Drawing.Point(12, 54);
            this.labelTotalFps.Name = "labelTotalFps";
            this.labelTotalFps.Size = new System.Drawing.Size(120, 13);
            this.labelTotalFps.TabIndex = 23;
            this.labelTotalFps.AutoSize = true;
            this.labelTotalFps.Text = "Total Recording FPS";
            // 
            // labelTotalFpsValue
            // 
            this.labelTotalFpsValue.Location = new System.Drawing.Point(200, 54);
            this.labelTotalFpsValue.Name = "labelTotalFpsValue";
            this.labelTotalFpsValue.Size = new System.Drawing.Size(60, 13);
            this.labelTotalFpsValue.TabIndex = 24;
            this.labelTotalFpsValue.AutoSize = true;
            this.labelTotalFpsValue.Text = "";
            // 
            // comboBoxPreset
            // 
            this.comboBoxPreset.Location = new System.Drawing.Point(200, 79);
            this.comboBoxPreset.Name = "comboBoxPreset";
            this.comboBoxPreset.Size = new System.Drawing.Size(120, 21);
            this.comboBoxPreset.TabIndex = 25;
            this.comboBoxPreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // buttonExpertModes
            // 
            this.buttonExpertModes.Location = new System.Drawing.Point(12, 78);
            this.buttonExpertModes.Name = "buttonExpertModes";
            this.buttonExpertModes.Size = new System.Drawing.Size(150, 23);
            this.buttonExpertModes.TabIndex = 26;
            this.buttonExpertModes.Text = "Expert Modes";
            this.buttonExpertModes.UseVisualStyleBackColor = true;
            this.buttonExpertModes.Click += new System.EventHandler(this.buttonExpertModes_Click);
            // 
            // labelRebootMessage
            // 
            this.labelRebootMessage.Location = new System.Drawing.Point(16, 470);
            this.labelRebootMessage.Name = "labelRebootMessage";
            this.labelRebootMessage.Size = new System.Drawing.Size(400, 13);
            this.labelRebootMessage.TabIndex = 27;
            this.labelRebootMessage.AutoSize = true;
            this.labelRebootMessage.Text = "The recorder reboots to apply the new resolution.";
            this.labelRebootMessage.Visible = false;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // Tvr30DeviceRecording
            // 
            this.Controls.Add(this.groupBoxRecordingSettings);
            this.Controls.Add(this.groupBoxCompression);
            this.Controls.Add(this.labelRebootMessage);
            this.Name = "Tvr30DeviceRecording";
            this.Size = new System.Drawing.Size(737, 578);
            this.Load += new System.EventHandler(this.Tvr30DeviceRecording_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericDataLifetime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPreEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPostEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDayStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDayEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNightStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNightEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericWeekendStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericWeekendEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBoxRecordingSettings;
        private System.Windows.Forms.Label labelDataLifetime;
        private System.Windows.Forms.NumericUpDown numericDataLifetime;
        private System.Windows.Forms.Label labelCircularRecording;
        private System.Windows.Forms.CheckBox checkBoxCircular;
        private System.Windows.Forms.Label labelPreEvent;
        private System.Windows.Forms.NumericUpDown numericPreEvent;
        private System.Windows.Forms.Label labelPostEvent;
        private System.Windows.Forms.NumericUpDown numericPostEvent;
        private System.Windows.Forms.Label labelWeekendSchedule;
        private System.Windows.Forms.CheckBox checkBoxWeekendSchedule;
        private System.Windows.Forms.Label labelDayTime;
        private System.Windows.Forms.NumericUpDown numericDayStart;
        private System.Windows.Forms.NumericUpDown numericDayEnd;
        private System.Windows.Forms.Label labelNightTime;
        private System.Windows.Forms.NumericUpDown numericNightStart;
        private System.Windows.Forms.NumericUpDown numericNightEnd;
        private System.Windows.Forms.Label labelWeekend;
        private System.Windows.Forms.NumericUpDown numericWeekendStart;
        private System.Windows.Forms.NumericUpDown numericWeekendEnd;
        private System.Windows.Forms.GroupBox groupBoxCompression;
        private System.Windows.Forms.Label labelRecordingFormat;
        private System.Windows.Forms.ComboBox comboBoxResolution;
        private System.Windows.Forms.Label labelTotalFps;
        private System.Windows.Forms.Label labelTotalFpsValue;
        private System.Windows.Forms.ComboBox comboBoxPreset;
        private System.Windows.Forms.Button buttonExpertModes;
        private System.Windows.Forms.Label labelRebootMessage;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
