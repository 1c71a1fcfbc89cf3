namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrDeviceConfigurationSchedules
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.panelScheduleData = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonModify = new System.Windows.Forms.Button();
            this.labelH8 = new System.Windows.Forms.Label();
            this.labelH7 = new System.Windows.Forms.Label();
            this.labelH6 = new System.Windows.Forms.Label();
            this.labelH5 = new System.Windows.Forms.Label();
            this.labelH4 = new System.Windows.Forms.Label();
            this.labelH3 = new System.Windows.Forms.Label();
            this.labelH2 = new System.Windows.Forms.Label();
            this.labelH1 = new System.Windows.Forms.Label();
            this.labelSun = new System.Windows.Forms.Label();
            this.labelSat = new System.Windows.Forms.Label();
            this.labelFri = new System.Windows.Forms.Label();
            this.labelThu = new System.Windows.Forms.Label();
            this.labelWed = new System.Windows.Forms.Label();
            this.labelTue = new System.Windows.Forms.Label();
            this.labelMon = new System.Windows.Forms.Label();
            this.labelEnd = new System.Windows.Forms.Label();
            this.labelStart = new System.Windows.Forms.Label();
            this.labelScheduleIds = new System.Windows.Forms.Label();
            this.comboBoxSchedules = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelScheduleTitle = new System.Windows.Forms.Label();
            this.textScheduleTitle = new System.Windows.Forms.TextBox();
            this.buttonHolidays = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(29, 362);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(58, 23);
            this.buttonAdd.TabIndex = 48;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.CreateNewSchedule);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(184, 362);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(63, 23);
            this.buttonDelete.TabIndex = 47;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.DeleteSchedule);
            // 
            // panelScheduleData
            // 
            this.panelScheduleData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelScheduleData.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelScheduleData.Location = new System.Drawing.Point(6, 121);
            this.panelScheduleData.Name = "panelScheduleData";
            this.panelScheduleData.Size = new System.Drawing.Size(763, 219);
            this.panelScheduleData.TabIndex = 46;
            // 
            // buttonModify
            // 
            this.buttonModify.Location = new System.Drawing.Point(103, 362);
            this.buttonModify.Name = "buttonModify";
            this.buttonModify.Size = new System.Drawing.Size(61, 23);
            this.buttonModify.TabIndex = 45;
            this.buttonModify.Text = "Modify";
            this.buttonModify.UseVisualStyleBackColor = true;
            this.buttonModify.Click += new System.EventHandler(this.ModifySchedule);
            // 
            // labelH8
            // 
            this.labelH8.AutoSize = true;
            this.labelH8.Location = new System.Drawing.Point(718, 108);
            this.labelH8.Name = "labelH8";
            this.labelH8.Size = new System.Drawing.Size(21, 13);
            this.labelH8.TabIndex = 44;
            this.labelH8.Text = "H8";
            // 
            // labelH7
            // 
            this.labelH7.AutoSize = true;
            this.labelH7.Location = new System.Drawing.Point(685, 108);
            this.labelH7.Name = "labelH7";
            this.labelH7.Size = new System.Drawing.Size(21, 13);
            this.labelH7.TabIndex = 43;
            this.labelH7.Text = "H7";
            // 
            // labelH6
            // 
            this.labelH6.AutoSize = true;
            this.labelH6.Location = new System.Drawing.Point(653, 108);
            this.labelH6.Name = "labelH6";
            this.labelH6.Size = new System.Drawing.Size(21, 13);
            this.labelH6.TabIndex = 42;
            this.labelH6.Text = "H6";
            // 
            // labelH5
            // 
            this.labelH5.AutoSize = true;
            this.labelH5.Location = new System.Drawing.Point(619, 108);
            this.labelH5.Name = "labelH5";
            this.labelH5.Size = new System.Drawing.Size(21, 13);
            this.labelH5.TabIndex = 41;
            this.labelH5.Text = "H5";
            // 
            // labelH4
            // 
            this.labelH4.AutoSize = true;
            this.labelH4.Location = new System.Drawing.Point(585, 108);
            this.labelH4.Name = "labelH4";
            this.labelH4.Size = new System.Drawing.Size(21, 13);
            this.labelH4.TabIndex = 40;
            this.labelH4.Text = "H4";
            // 
            // labelH3
            // 
            this.labelH3.AutoSize = true;
            this.labelH3.Location = new System.Drawing.Point(551, 108);
            this.labelH3.Name = "labelH3";
            this.labelH3.Size = new System.Drawing.Size(21, 13);
            this.labelH3.TabIndex = 39;
            this.labelH3.Text = "H3";
            // 
            // labelH2
            // 
            this.labelH2.AutoSize = true;
            this.labelH2.Location = new System.Drawing.Point(517, 108);
            this.labelH2.Name = "labelH2";
            this.labelH2.Size = new System.Drawing.Size(21, 13);
            this.labelH2.TabIndex = 38;
            this.labelH2.Text = "H2";
            // 
            // labelH1
            // 
            this.labelH1.AutoSize = true;
            this.labelH1.Location = new System.Drawing.Point(485, 108);
            this.labelH1.Name = "labelH1";
            this.labelH1.Size = new System.Drawing.Size(21, 13);
            this.labelH1.TabIndex = 37;
            this.labelH1.Text = "H1";
            // 
            // labelSun
            // 
            this.labelSun.AutoSize = true;
            this.labelSun.Location = new System.Drawing.Point(444, 108);
            this.labelSun.Name = "labelSun";
            this.labelSun.Size = new System.Drawing.Size(26, 13);
            this.labelSun.TabIndex = 36;
            this.labelSun.Text = "Sun";
            // 
            // labelSat
            // 
            this.labelSat.AutoSize = true;
            this.labelSat.Location = new System.Drawing.Point(409, 108);
            this.labelSat.Name = "labelSat";
            this.labelSat.Size = new System.Drawing.Size(23, 13);
            this.labelSat.TabIndex = 35;
            this.labelSat.Text = "Sat";
            // 
            // labelFri
            // 
            this.labelFri.AutoSize = true;
            this.labelFri.Location = new System.Drawing.Point(375, 108);
            this.labelFri.Name = "labelFri";
            this.labelFri.Size = new System.Drawing.Size(18, 13);
            this.labelFri.TabIndex = 34;
            this.labelFri.Text = "Fri";
            // 
            // labelThu
            // 
            this.labelThu.AutoSize = true;
            this.labelThu.Location = new System.Drawing.Point(334, 108);
            this.labelThu.Name = "labelThu";
            this.labelThu.Size = new System.Drawing.Size(26, 13);
            this.labelThu.TabIndex = 33;
            this.labelThu.Text = "Thu";
            // 
            // labelWed
            // 
            this.labelWed.AutoSize = true;
            this.labelWed.Location = new System.Drawing.Point(296, 108);
            this.labelWed.Name = "labelWed";
            this.labelWed.Size = new System.Drawing.Size(30, 13);
            this.labelWed.TabIndex = 32;
            this.labelWed.Text = "Wed";
            // 
            // labelTue
            // 
            this.labelTue.AutoSize = true;
            this.labelTue.Location = new System.Drawing.Point(263, 108);
            this.labelTue.Name = "labelTue";
            this.labelTue.Size = new System.Drawing.Size(26, 13);
            this.labelTue.TabIndex = 31;
            this.labelTue.Text = "Tue";
            // 
            // labelMon
            // 
            this.labelMon.AutoSize = true;
            this.labelMon.Location = new System.Drawing.Point(226, 108);
            this.labelMon.Name = "labelMon";
            this.labelMon.Size = new System.Drawing.Size(28, 13);
            this.labelMon.TabIndex = 30;
            this.labelMon.Text = "Mon";
            // 
            // labelEnd
            // 
            this.labelEnd.AutoSize = true;
            this.labelEnd.Location = new System.Drawing.Point(134, 108);
            this.labelEnd.Name = "labelEnd";
            this.labelEnd.Size = new System.Drawing.Size(52, 13);
            this.labelEnd.TabIndex = 29;
            this.labelEnd.Text = "End Time";
            // 
            // labelStart
            // 
            this.labelStart.AutoSize = true;
            this.labelStart.Location = new System.Drawing.Point(32, 108);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(55, 13);
            this.labelStart.TabIndex = 28;
            this.labelStart.Text = "Start Time";
            // 
            // labelScheduleIds
            // 
            this.labelScheduleIds.AutoSize = true;
            this.labelScheduleIds.Location = new System.Drawing.Point(26, 52);
            this.labelScheduleIds.Name = "labelScheduleIds";
            this.labelScheduleIds.Size = new System.Drawing.Size(72, 13);
            this.labelScheduleIds.TabIndex = 27;
            this.labelScheduleIds.Text = "Schedule Ids:";
            // 
            // comboBoxSchedules
            // 
            this.comboBoxSchedules.FormattingEnabled = true;
            this.comboBoxSchedules.Location = new System.Drawing.Point(104, 49);
            this.comboBoxSchedules.Name = "comboBoxSchedules";
            this.comboBoxSchedules.Size = new System.Drawing.Size(121, 21);
            this.comboBoxSchedules.TabIndex = 26;
            this.comboBoxSchedules.SelectedIndexChanged += new System.EventHandler(this.LoadSchedulesData);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(29, 361);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(69, 23);
            this.buttonOK.TabIndex = 49;
            this.buttonOK.Text = "Confirm";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(103, 361);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 50;
            this.buttonCancel.Text = "Revert";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelScheduleTitle
            // 
            this.labelScheduleTitle.AutoSize = true;
            this.labelScheduleTitle.Location = new System.Drawing.Point(277, 52);
            this.labelScheduleTitle.Name = "labelScheduleTitle";
            this.labelScheduleTitle.Size = new System.Drawing.Size(78, 13);
            this.labelScheduleTitle.TabIndex = 51;
            this.labelScheduleTitle.Text = "Schedule Title:";
            // 
            // textScheduleTitle
            // 
            this.textScheduleTitle.Location = new System.Drawing.Point(361, 50);
            this.textScheduleTitle.Name = "textScheduleTitle";
            this.textScheduleTitle.Size = new System.Drawing.Size(100, 20);
            this.textScheduleTitle.TabIndex = 52;
            // 
            // buttonHolidays
            // 
            this.buttonHolidays.Location = new System.Drawing.Point(682, 371);
            this.buttonHolidays.Name = "buttonHolidays";
            this.buttonHolidays.Size = new System.Drawing.Size(75, 23);
            this.buttonHolidays.TabIndex = 53;
            this.buttonHolidays.Text = "Holidays...";
            this.buttonHolidays.UseVisualStyleBackColor = true;
            this.buttonHolidays.Click += new System.EventHandler(this.buttonHolidays_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // SvrDeviceConfigurationSchedules
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonHolidays);
            this.Controls.Add(this.textScheduleTitle);
            this.Controls.Add(this.labelScheduleTitle);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.panelScheduleData);
            this.Controls.Add(this.buttonModify);
            this.Controls.Add(this.labelH8);
            this.Controls.Add(this.labelH7);
            this.Controls.Add(this.labelH6);
            this.Controls.Add(this.labelH5);
            this.Controls.Add(this.labelH4);
            this.Controls.Add(this.labelH3);
            this.Controls.Add(this.labelH2);
            this.Controls.Add(this.labelH1);
            this.Controls.Add(this.labelSun);
            this.Controls.Add(this.labelSat);
            this.Controls.Add(this.labelFri);
            this.Controls.Add(this.labelThu);
            this.Controls.Add(this.labelWed);
            this.Controls.Add(this.labelTue);
            this.Controls.Add(this.labelMon);
            this.Controls.Add(this.labelEnd);
            this.Controls.Add(this.labelStart);
            this.Controls.Add(this.labelScheduleIds);
            this.Controls.Add(this.comboBoxSchedules);
            this.Name = "SvrDeviceConfigurationSchedules";
            this.Size = new System.Drawing.Size(783, 408);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.FlowLayoutPanel panelScheduleData;
        private System.Windows.Forms.Button buttonModify;
        private System.Windows.Forms.Label labelH8;
        private System.Windows.Forms.Label labelH7;
        private System.Windows.Forms.Label labelH6;
        private System.Windows.Forms.Label labelH5;
        private System.Windows.Forms.Label labelH4;
        private System.Windows.Forms.Label labelH3;
        private System.Windows.Forms.Label labelH2;
        private System.Windows.Forms.Label labelH1;
        private System.Windows.Forms.Label labelSun;
        private System.Windows.Forms.Label labelSat;
        private System.Windows.Forms.Label labelFri;
        private System.Windows.Forms.Label labelThu;
        private System.Windows.Forms.Label labelWed;
        private System.Windows.Forms.Label labelTue;
        private System.Windows.Forms.Label labelMon;
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.Label labelScheduleIds;
        private System.Windows.Forms.ComboBox comboBoxSchedules;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelScheduleTitle;
        private System.Windows.Forms.TextBox textScheduleTitle;
        private System.Windows.Forms.Button buttonHolidays;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
