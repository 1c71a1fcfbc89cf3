/*
 * Shows a list of holidays for editing: one HolidayParam row per entry of the given list, stacked
 * in a scrolling flow panel under a header of column labels. The list constructor chains to the
 * parameterless one so the row list exists, then localizes the texts, which in turn loads the
 * rows. Pressing OK copies each row's HolidayDisplay back into the matching slot of the caller's
 * list, while Cancel leaves the list as it was.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class HikvisionDeviceSystemHolidays : Form
    {
        #region Member variables
        /// <summary>
        /// Replaced by the caller's list in the list constructor, so SaveState writes into that
        /// same List object; the default empty list gives no rows.
        /// </summary>
        protected List<HikvisionStateDeviceHoliday> _holidayStates = new List<HikvisionStateDeviceHoliday>();
        protected List<HolidayParam>                _holidayControls;

        private IContainer        components = null;
        protected GroupBox        groupBox_Container;
        protected FlowLayoutPanel flowLayoutPanel_Main;
        private Panel             panel1;
        protected Label           labelEndDate;
        private Label             labelType;
        private Label             labelHolidayName;
        protected Label           labelStartDate;
        private Label             labelStatus;
        protected Button          buttonCancel;
        protected Button          buttonOk;
        private Label             labelWarning;
        #endregion Member variables

        #region Constructors - Destructor
        /// <summary>
        /// Creates _holidayControls after the designer code runs; the list constructor relies on it
        /// through this().
        /// </summary>
        public HikvisionDeviceSystemHolidays()
        {
            InitializeComponent();
            _holidayControls = new List<HolidayParam>();
        }
        public HikvisionDeviceSystemHolidays(List<HikvisionStateDeviceHoliday> holidayList)
            : this()
        {
            _holidayStates = holidayList;
            // LocalizeControls ends by calling LoadState, so rows are built only through this
            // constructor.
            LocalizeControls();
        }

        private void LocalizeControls()
        {
            this.Text                = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelHolidaySettings);
            buttonOk.Text            = CoordinatorText.GetText(TextId.CommonButtonOk);
            buttonCancel.Text        = CoordinatorText.GetText(TextId.CommonButtonCancel);
            labelHolidayName.Text    = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelHolidayName);
            labelStatus.Text         = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelHolidayStatus);
            labelType.Text           = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelHolidayType);
            labelStartDate.Text      = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelHolidayStartDate);
            labelEndDate.Text        = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelHolidayEndDate);
            labelWarning.Text        = CoordinatorText.GetText(TextId.HikvisionCommonScheduleLabelPeriodCannotOverlap);
            LoadState();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Constructors - Destructor

        #region Methods
        /// <summary>
        /// Each row is constructed with its one-based position as a string, so the third holiday
        /// gets "3"; an empty list adds no rows.
        /// </summary>
        protected virtual void LoadState()
        {
            for (int i = 0; i < _holidayStates.Count; i++)
            {
                HolidayParam tmp = new HolidayParam(string.Format("{0}", (i + 1)));
                tmp.HolidayDisplay = _holidayStates[i];
                flowLayoutPanel_Main.Controls.Add(tmp);
                _holidayControls.Add(tmp);
            }
        }
        protected virtual void SaveState()
        {
            // Loops over the row count, which equals the holiday count because LoadState added one
            // row per holiday in order; slot i is assigned row i's HolidayDisplay.
            for (int i = 0; i < _holidayControls.Count; i++)
            {
                _holidayStates[i] = _holidayControls[i].HolidayDisplay;
            }
        }
        #endregion Methods

        #region Events
        /// <summary>
        /// buttonOk has DialogResult.OK, so the dialog closes right after the holidays are saved.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            SaveState();
        }
        #endregion Events

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.groupBox_Container   = new GroupBox();
            this.flowLayoutPanel_Main = new FlowLayoutPanel();
            this.panel1               = new Panel();
            this.labelEndDate         = new Label();
            this.labelType            = new Label();
            this.labelHolidayName     = new Label();
            this.labelStartDate       = new Label();
            this.labelStatus          = new Label();
            this.buttonCancel         = new Button();
            this.buttonOk             = new Button();
            this.labelWarning         = new Label();
            this.groupBox_Container.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Container
            // 
            this.groupBox_Container.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox_Container.Controls.Add(this.flowLayoutPanel_Main);
            this.groupBox_Container.Controls.Add(this.panel1);
            this.groupBox_Container.Location = new Point(12, 12);
            this.groupBox_Container.Name = "groupBox_Container";
            this.groupBox_Container.Size = new Size(818, 419);
            this.groupBox_Container.TabIndex = 8;
            this.groupBox_Container.TabStop = false;
            // 
            // flowLayoutPanel_Main
            // 
            this.flowLayoutPanel_Main.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.flowLayoutPanel_Main.AutoScroll = true;
            this.flowLayoutPanel_Main.BackColor = Color.Transparent;
            this.flowLayoutPanel_Main.Location = new Point(6, 45);
            this.flowLayoutPanel_Main.MaximumSize = new Size(790, 380);
            this.flowLayoutPanel_Main.Name = "flowLayoutPanel_Main";
            this.flowLayoutPanel_Main.Padding = new Padding(0, 0, 25, 0);
            this.flowLayoutPanel_Main.Size = new Size(790, 340);
            this.flowLayoutPanel_Main.TabIndex = 49;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelEndDate);
            this.panel1.Controls.Add(this.labelType);
            this.panel1.Controls.Add(this.labelHolidayName);
            this.panel1.Controls.Add(this.labelStartDate);
            this.panel1.Controls.Add(this.labelStatus);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(812, 32);
            this.panel1.TabIndex = 0;
            // 
            // labelEndDate
            // 
            this.labelEndDate.AutoEllipsis = true;
            this.labelEndDate.AutoSize = true;
            this.labelEndDate.ForeColor = SystemColors.ControlText;
            this.labelEndDate.Location = new Point(603, 12);
            this.labelEndDate.Name = "labelEndDate";
            this.labelEndDate.Size = new Size(52, 13);
            this.labelEndDate.TabIndex = 47;
            this.labelEndDate.Text = "End Date";
            // 
            // labelType
            // 
            this.labelType.AutoEllipsis = true;
            this.labelType.AutoSize = true;
            this.labelType.ForeColor = SystemColors.ControlText;
            this.labelType.Location = new Point(348, 13);
            this.labelType.Name = "labelType";
            this.labelType.Size = new Size(31, 13);
            this.labelType.TabIndex = 45;
            this.labelType.Text = "Type";
            // 
            // labelHolidayName
            // 
            this.labelHolidayName.AutoEllipsis = true;
            this.labelHolidayName.AutoSize = true;
            this.labelHolidayName.ForeColor = SystemColors.ControlText;
            this.labelHolidayName.Location = new Point(48, 12);
            this.labelHolidayName.Name = "labelHolidayName";
            this.labelHolidayName.Size = new Size(73, 13);
            this.labelHolidayName.TabIndex = 42;
            this.labelHolidayName.Text = "Holiday Name";
            // 
            // labelStartDate
            // 
            this.labelStartDate.AutoEllipsis = true;
            this.labelStartDate.AutoSize = true;
            this.labelStartDate.ForeColor = SystemColors.ControlText;
            this.labelStartDate.Location = new Point(457, 12);
            this.labelStartDate.Name = "labelStartDate";
            this.labelStartDate.Size = new Size(55, 13);
            this.labelStartDate.TabIndex = 46;
            this.labelStartDate.Text = "Start Date";
            // 
            // labelStatus
            // 
            this.labelStatus.AutoEllipsis = true;
            this.labelStatus.AutoSize = true;
            this.labelStatus.ForeColor = SystemColors.ControlText;
            this.labelStatus.Location = new Point(257, 12);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new Size(37, 13);
            this.labelStatus.TabIndex = 43;
            this.labelStatus.Text = "Status";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.AutoEllipsis = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(749, 452);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOk.AutoEllipsis = true;
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(653, 452);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 9;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // labelWarning
            // 
            this.labelWarning.ForeColor = Color.Teal;
            this.labelWarning.Location = new Point(28, 410);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new Size(780, 13);
            this.labelWarning.TabIndex = 11;
            this.labelWarning.Text = "Note: Holiday periods can't overlap";
            // 
            // HikvisionDeviceSystemHolidays
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(842, 487);
            this.Controls.Add(this.labelWarning);
            this.Controls.Add(this.groupBox_Container);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HikvisionDeviceSystemHolidays";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Holiday Settings";
            this.groupBox_Container.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Windows Form Designer generated code
    }
}
