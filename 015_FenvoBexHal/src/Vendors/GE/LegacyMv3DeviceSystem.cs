/*
 * Lets a user view and edit a device's system parameters and clock, copying values between the
 * controls and a shared LegacyMv3StateDevice. LoadData binds the three combo boxes to fresh option
 * lists, fills the date and time pickers, selects the stored values and starts a one-second timer
 * that keeps the shown time running. Edits to the date picker, keys in the time picker or clicks
 * on its up/down buttons set _isDeviceTimeModified, and the time edits also stop the timer.
 * SaveData and Save write the selections back; SaveData writes the clock only after such an edit,
 * while Save always writes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.GE
{
    public class LegacyMv3DeviceSystem : UserControl
    {
        /// <summary>
        /// Shared state object read by LoadData and written by SaveState; the constructor stores it
        /// as given.
        /// </summary>
        private LegacyMv3StateDevice _stateDevice;
        private LegacyMv3SystemParameter systemParameters;
        /// <summary>
        /// Set just before LoadData assigns the date picker, so the ValueChanged raised by loading
        /// is not counted as a user edit. LoadData clears it again once the pickers are assigned.
        /// </summary>
        private bool _isLocalTimeUpdating;
        /// <summary>
        /// Set by user date or time edits and by the Local Time button; SaveState copies the
        /// pickers into TimeSettings only while it is true. LoadData and Reload do not clear it, so
        /// an earlier edit still counts after reloading.
        /// </summary>
        private bool _isDeviceTimeModified;

        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and can set picker values directly.
        /// </summary>
        private Timer _deviceTimer = new Timer();



        public LegacyMv3DeviceSystem(LegacyMv3StateDevice state)
        {
            InitializeComponent();
            _stateDevice = state;
        }

        /// <summary>
        /// Method to initialize the system parameters and populate controls
        /// </summary>
        public void LoadData()
        {
            // A new parameter object is built on every call, Reload included, and each combo is
            // rebound to one of its lists; DisplayText is what the user sees and Value is what
            // SelectedValue returns.
            systemParameters = new LegacyMv3SystemParameter();
            comboBoxAudioLevel.DataSource = systemParameters.Volume;
            comboBoxAudioLevel.DisplayMember = "DisplayText";
            comboBoxAudioLevel.ValueMember = "Value";

            comboBoxVideoStandard.DataSource = systemParameters.VideoStandard;
            comboBoxVideoStandard.DisplayMember = "DisplayText";
            comboBoxVideoStandard.ValueMember = "Value";

            comboBoxDaylightRegion.DataSource = systemParameters.DaylightRegion;
            comboBoxDaylightRegion.DisplayMember = "DisplayText";
            comboBoxDaylightRegion.ValueMember = "Value";

            _isLocalTimeUpdating = true;
            // Both pickers get the full stored DateTime; the date picker's Short format shows only
            // the date and the time picker's Time format shows only the time.
            dateTimePickerDeviceDate.Value = _stateDevice.TimeSettings.DeviceDateTime;
            dateTimePickerDeviceTime.Value = _stateDevice.TimeSettings.DeviceDateTime;
            _isLocalTimeUpdating = false;

            // Selection comes after binding so that SelectedValue can be matched against the Value
            // member of the new lists.
            UpdateControls();
            InitiateTimer();
        }

        /// <summary>
        /// Method to Initiate Timer control to manage Time on UI panel
        /// </summary>
        private void InitiateTimer()
        {
            _deviceTimer.Interval = 1000;
            // Removing before adding keeps exactly one handler when LoadData runs again; removing
            // a handler that was never attached does nothing.
            _deviceTimer.Tick -= DeviceTimer_Tick;
            _deviceTimer.Tick += DeviceTimer_Tick;
            _deviceTimer.Start();
        }

        /// <summary>
        /// Event handler to increment device time by one second 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceTimer_Tick(object sender, EventArgs e)
        {
            // Advances the full Value, date included, by one second. This also raises
            // ValueChanged, which the time picker handler ignores unless a mouse button is down
            // over the picker.
            dateTimePickerDeviceTime.Value = dateTimePickerDeviceTime.Value.AddSeconds(1);
        }

        /// <summary>
        /// Method to save the values of the controls to the device state
        /// </summary>
        public void SaveData()
        {
            // Saves the combo selections through SaveState. The clock is written only if
            // _isDeviceTimeModified is set, and no validation runs here.
            SaveState();
        }

        /// <summary>
        /// Updates the value for all the controls in the panel
        /// </summary>
        private void UpdateControls()
        {
            if (_stateDevice == null)
            {
                return;
            }
            // A null stored value leaves the combo's current selection unchanged.
            if (_stateDevice.SystemSettings.AudioLevel != null)
            {
                comboBoxAudioLevel.SelectedValue = _stateDevice.SystemSettings.AudioLevel;
            }
            if (_stateDevice.SystemSettings.VideoStandard != null)
            {
                comboBoxVideoStandard.SelectedValue = _stateDevice.SystemSettings.VideoStandard;
            }
            if (_stateDevice.SystemSettings.DaylightRegion != null)
            {
                comboBoxDaylightRegion.SelectedValue = _stateDevice.SystemSettings.DaylightRegion;
            }
        }

        public bool Save()
        {
            if (IsValidData())
            {
                // Writes the picker clock unconditionally before SaveState, so Save stores the
                // shown time even when nothing was edited; SaveState may then write the same value
                // again.
                SaveDataDateTime();
                SaveState();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Save the device date and time from the controls to the device state
        /// </summary>
        private void SaveDataDateTime()
        {
            // Takes the date from the date picker and only the time of day from the time picker.
            // For example, date D in the date picker and 14:30:15 in the time picker store D at
            // 14:30:15, whatever date the time picker's own Value carries.
            _stateDevice.TimeSettings.DeviceDateTime = dateTimePickerDeviceDate.Value.Date.Add(dateTimePickerDeviceTime.Value.TimeOfDay);
        }

        private void SaveState()
        {
            // When a combo has no selection, SelectedValue is null and the stored string is kept
            // rather than cleared.
            _stateDevice.SystemSettings.AudioLevel = comboBoxAudioLevel.SelectedValue?.ToString() ?? _stateDevice.SystemSettings.AudioLevel;
            _stateDevice.SystemSettings.VideoStandard = comboBoxVideoStandard.SelectedValue?.ToString() ?? _stateDevice.SystemSettings.VideoStandard;
            _stateDevice.SystemSettings.DaylightRegion = comboBoxDaylightRegion.SelectedValue?.ToString() ?? _stateDevice.SystemSettings.DaylightRegion;

            if (_isDeviceTimeModified)
            {
                _stateDevice.TimeSettings.DeviceDateTime = dateTimePickerDeviceDate.Value.Date.Add(dateTimePickerDeviceTime.Value.TimeOfDay);
            }
        }

        /// <summary>
        /// Validate the data fields in the applet
        /// </summary>
        /// <returns></returns>
        public bool IsValidData()
        {
            // Returns true unconditionally, so Save always goes on to write.
            return true;
        }

        /// <summary>
        /// Event handler for the Local system time button
        /// updates device time to reflect the current system time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonGetLocalTime_Click(object sender, EventArgs e)
        {
            // Setting the date raises the date handler, which also clears _isLocalTimeUpdating.
            dateTimePickerDeviceDate.Value = DateTime.Now.Date;
            dateTimePickerDeviceTime.Value = DateTime.Now;
            // Restarts the clock in case a manual edit had stopped it.
            _deviceTimer.Start();
            _isDeviceTimeModified = true;
        }

        /// <summary>
        /// Event handler for date change
        /// Sets the IsDeviceTimeModified to true, when the date is modified
        /// Sets the IsLocalTimeUpdating to false, any change in the date value will make it as false
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateTimePickerDeviceDate_ValueChanged(object sender, EventArgs e)
        {
            // Only a date that differs from the stored date counts as an edit; choosing the stored
            // date again does not undo an earlier edit.
            if (dateTimePickerDeviceDate.Value.Date != _stateDevice.TimeSettings.DeviceDateTime.Date && !_isLocalTimeUpdating)
            {
                _isDeviceTimeModified = true;
            }
            _isLocalTimeUpdating = false;
        }

        /// <summary>
        /// Event handler for time change
        /// when time is manually updated, device timer is stopped to provide the ability to enter any value
        /// Sets the IsDeviceTimeModified to true, when the time is modified
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DateTimePickerDeviceTime_ManualUpdate(object sender, KeyEventArgs e)
        {
            // Wired to both KeyDown and KeyUp, so any key in the time picker, navigation keys
            // included, marks the time as edited and stops the ticking that would otherwise
            // overwrite the entry.
            _isDeviceTimeModified = true;
            _deviceTimer.Stop();
        }

        private void dateTimePickerDeviceTime_ValueChanged(object sender, EventArgs e)
        {
            // A click on the up/down buttons raises no key event, so it is treated like a key edit.
            if (Control.MouseButtons != MouseButtons.None
                && dateTimePickerDeviceTime.ClientRectangle.Contains(dateTimePickerDeviceTime.PointToClient(Control.MousePosition)))
            {
                // Requires a pressed mouse button with the pointer inside the picker, which
                // separates up/down clicks from changes made by the timer or by code.
                _isDeviceTimeModified = true;
                _deviceTimer.Stop();
            }
        }

        private void buttonReload_Click(object sender, EventArgs e)
        {
            // Re-reads the state and restarts the timer, replacing any unsaved selections and
            // picker values.
            LoadData();
        }

        #region "Auto Generated Methods"
        /// <summary>
        /// Disposes the designer container, which holds the error provider.
        /// </summary>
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
            this.groupBoxSystemParameters = new System.Windows.Forms.GroupBox();
            this.comboBoxDaylightRegion = new System.Windows.Forms.ComboBox();
            this.comboBoxVideoStandard = new System.Windows.Forms.ComboBox();
            this.comboBoxAudioLevel = new System.Windows.Forms.ComboBox();
            this.labelDaylightRegion = new System.Windows.Forms.Label();
            this.labelVideoStandard = new System.Windows.Forms.Label();
            this.labelAudioLevel = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxDeviceDateTimeSetup = new System.Windows.Forms.GroupBox();
            this.buttonGetLocalTime = new System.Windows.Forms.Button();
            this.dateTimePickerDeviceDate = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerDeviceTime = new System.Windows.Forms.DateTimePicker();
            this.buttonReload = new System.Windows.Forms.Button();
            this.groupBoxSystemParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxDeviceDateTimeSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSystemParameters
            // 
            this.groupBoxSystemParameters.Controls.Add(this.comboBoxDaylightRegion);
            this.groupBoxSystemParameters.Controls.Add(this.comboBoxVideoStandard);
            this.groupBoxSystemParameters.Controls.Add(this.comboBoxAudioLevel);
            this.groupBoxSystemParameters.Controls.Add(this.labelDaylightRegion);
            this.groupBoxSystemParameters.Controls.Add(this.labelVideoStandard);
            this.groupBoxSystemParameters.Controls.Add(this.labelAudioLevel);
            this.groupBoxSystemParameters.Location = new System.Drawing.Point(23, 35);
            this.groupBoxSystemParameters.Name = "groupBoxSystemParameters";
            this.groupBoxSystemParameters.Size = new System.Drawing.Size(358, 153);
            this.groupBoxSystemParameters.TabIndex = 0;
            this.groupBoxSystemParameters.TabStop = false;
            this.groupBoxSystemParameters.Text = "SystemParameters";
            // 
            // comboBoxDaylightRegion
            // 
            this.comboBoxDaylightRegion.FormattingEnabled = true;
            this.comboBoxDaylightRegion.Location = new System.Drawing.Point(164, 101);
            this.comboBoxDaylightRegion.Name = "comboBoxDaylightRegion";
            this.comboBoxDaylightRegion.Size = new System.Drawing.Size(121, 21);
            this.comboBoxDaylightRegion.TabIndex = 16;
            // 
            // comboBoxVideoStandard
            // 
            this.comboBoxVideoStandard.FormattingEnabled = true;
            this.comboBoxVideoStandard.Location = new System.Drawing.Point(164, 67);
            this.comboBoxVideoStandard.Name = "comboBoxVideoStandard";
            this.comboBoxVideoStandard.Size = new System.Drawing.Size(121, 21);
            this.comboBoxVideoStandard.TabIndex = 15;
            // 
            // comboBoxAudioLevel
            // 
            this.comboBoxAudioLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAudioLevel.Enabled = false;
            this.comboBoxAudioLevel.FormattingEnabled = true;
            this.comboBoxAudioLevel.Location = new System.Drawing.Point(164, 31);
            this.comboBoxAudioLevel.Name = "comboBoxAudioLevel";
            this.comboBoxAudioLevel.Size = new System.Drawing.Size(121, 21);
            this.comboBoxAudioLevel.TabIndex = 14;
            // 
            // labelDaylightRegion
            // 
            this.labelDaylightRegion.AutoSize = true;
            this.labelDaylightRegion.Location = new System.Drawing.Point(28, 101);
            this.labelDaylightRegion.Name = "labelDaylightRegion";
            this.labelDaylightRegion.Size = new System.Drawing.Size(88, 13);
            this.labelDaylightRegion.TabIndex = 2;
            this.labelDaylightRegion.Text = "Daylight Region :";
            // 
            // labelVideoStandard
            // 
            this.labelVideoStandard.AutoSize = true;
            this.labelVideoStandard.Location = new System.Drawing.Point(28, 67);
            this.labelVideoStandard.Name = "labelVideoStandard";
            this.labelVideoStandard.Size = new System.Drawing.Size(86, 13);
            this.labelVideoStandard.TabIndex = 1;
            this.labelVideoStandard.Text = "Video Standard :";
            // 
            // labelAudioLevel
            // 
            this.labelAudioLevel.AutoSize = true;
            this.labelAudioLevel.Location = new System.Drawing.Point(28, 34);
            this.labelAudioLevel.Name = "labelAudioLevel";
            this.labelAudioLevel.Size = new System.Drawing.Size(69, 13);
            this.labelAudioLevel.TabIndex = 0;
            this.labelAudioLevel.Text = "Audio Level :";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // groupBoxDeviceDateTimeSetup
            // 
            this.groupBoxDeviceDateTimeSetup.Controls.Add(this.buttonGetLocalTime);
            this.groupBoxDeviceDateTimeSetup.Controls.Add(this.dateTimePickerDeviceDate);
            this.groupBoxDeviceDateTimeSetup.Controls.Add(this.dateTimePickerDeviceTime);
            this.groupBoxDeviceDateTimeSetup.Location = new System.Drawing.Point(23, 219);
            this.groupBoxDeviceDateTimeSetup.Name = "groupBoxDeviceDateTimeSetup";
            this.groupBoxDeviceDateTimeSetup.Size = new System.Drawing.Size(358, 83);
            this.groupBoxDeviceDateTimeSetup.TabIndex = 7;
            this.groupBoxDeviceDateTimeSetup.TabStop = false;
            this.groupBoxDeviceDateTimeSetup.Text = "DeviceDateTimeSetup";
            // 
            // buttonGetLocalTime
            // 
            this.buttonGetLocalTime.Location = new System.Drawing.Point(249, 31);
            this.buttonGetLocalTime.Name = "buttonGetLocalTime";
            this.buttonGetLocalTime.Size = new System.Drawing.Size(75, 23);
            this.buttonGetLocalTime.TabIndex = 21;
            this.buttonGetLocalTime.Text = "Local Time";
            this.buttonGetLocalTime.UseVisualStyleBackColor = true;
            this.buttonGetLocalTime.Click += new System.EventHandler(this.buttonGetLocalTime_Click);
            // 
            // dateTimePickerDeviceDate
            // 
            this.dateTimePickerDeviceDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDeviceDate.Location = new System.Drawing.Point(6, 34);
            this.dateTimePickerDeviceDate.Name = "dateTimePickerDeviceDate";
            this.dateTimePickerDeviceDate.Size = new System.Drawing.Size(108, 20);
            this.dateTimePickerDeviceDate.TabIndex = 5;
            this.dateTimePickerDeviceDate.Value = new System.DateTime(2012, 2, 11, 0, 0, 0, 0);
            this.dateTimePickerDeviceDate.ValueChanged += new System.EventHandler(this.dateTimePickerDeviceDate_ValueChanged);
            // 
            // dateTimePickerDeviceTime
            // 
            this.dateTimePickerDeviceTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerDeviceTime.Location = new System.Drawing.Point(131, 34);
            this.dateTimePickerDeviceTime.Name = "dateTimePickerDeviceTime";
            this.dateTimePickerDeviceTime.ShowUpDown = true;
            this.dateTimePickerDeviceTime.Size = new System.Drawing.Size(97, 20);
            this.dateTimePickerDeviceTime.TabIndex = 1;
            this.dateTimePickerDeviceTime.Value = new System.DateTime(2012, 2, 11, 0, 0, 0, 0);
            this.dateTimePickerDeviceTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DateTimePickerDeviceTime_ManualUpdate);
            this.dateTimePickerDeviceTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DateTimePickerDeviceTime_ManualUpdate);
            this.dateTimePickerDeviceTime.ValueChanged += new System.EventHandler(this.dateTimePickerDeviceTime_ValueChanged);
            // 
            // buttonReload
            // 
            this.buttonReload.Location = new System.Drawing.Point(306, 345);
            this.buttonReload.Name = "buttonReload";
            this.buttonReload.Size = new System.Drawing.Size(75, 23);
            this.buttonReload.TabIndex = 8;
            this.buttonReload.Text = "Reload";
            this.buttonReload.UseVisualStyleBackColor = true;
            this.buttonReload.Click += new System.EventHandler(this.buttonReload_Click);
            // 
            // LegacyMv3DeviceSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonReload);
            this.Controls.Add(this.groupBoxDeviceDateTimeSetup);
            this.Controls.Add(this.groupBoxSystemParameters);
            this.Name = "LegacyMv3DeviceSystem";
            this.Size = new System.Drawing.Size(404, 447);
            this.groupBoxSystemParameters.ResumeLayout(false);
            this.groupBoxSystemParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxDeviceDateTimeSetup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Controls declaration
        private GroupBox groupBoxSystemParameters;
        private Label labelDaylightRegion;
        private Label labelVideoStandard;
        private Label labelAudioLevel;
        private ComboBox comboBoxDaylightRegion;
        private ComboBox comboBoxVideoStandard;
        /// <summary>
        /// The designer makes this a disabled DropDownList, so the user cannot change it, but
        /// SaveState still writes its selection back.
        /// </summary>
        private ComboBox comboBoxAudioLevel;
        private IContainer components;
        private ErrorProvider errorProvider;

        private GroupBox groupBoxDeviceDateTimeSetup;
        private DateTimePicker dateTimePickerDeviceDate;
        /// <summary>
        /// ShowUpDown is on, so this picker is edited with up/down buttons and keys rather than a
        /// calendar.
        /// </summary>
        private DateTimePicker dateTimePickerDeviceTime;
        private Button buttonGetLocalTime;

        private Button buttonReload;
        #endregion
    }
}
