/*
 * Edits a camera's in-camera storage settings: an on/off checkbox, a schedule drop-down and an FTP
 * port box. The constructor fills the schedule list from the device driver settings and subscribes
 * to driver events. LoadData or a camera-type or codec change stores the camera data, then turns
 * the capabilities and the camera's recording state into control values. SaveData writes the
 * controls back to that recording state. It does nothing until camera data has arrived through one
 * of those paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace FenvoBex.Hal.Vendors.Elrevex
{
	public class SvrCameraInStorageUi : UserControl
	{
		public delegate void UniversalHandler();

		#region Code Created By Designer

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBoxInCameraStorage = new System.Windows.Forms.GroupBox();
			this.numericUpDownFtpPort = new System.Windows.Forms.NumericUpDown();
			this.checkBoxActivate = new System.Windows.Forms.CheckBox();
			this.labelFtpPort = new System.Windows.Forms.Label();
			this.comboBoxTimeZone = new System.Windows.Forms.ComboBox();
			this.labelSchedule = new System.Windows.Forms.Label();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.groupBoxInCameraStorage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFtpPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxInCameraStorage
			// 
			this.groupBoxInCameraStorage.Controls.Add(this.numericUpDownFtpPort);
			this.groupBoxInCameraStorage.Controls.Add(this.checkBoxActivate);
			this.groupBoxInCameraStorage.Controls.Add(this.labelFtpPort);
			this.groupBoxInCameraStorage.Controls.Add(this.comboBoxTimeZone);
			this.groupBoxInCameraStorage.Controls.Add(this.labelSchedule);
			this.groupBoxInCameraStorage.Location = new System.Drawing.Point(18, 13);
			this.groupBoxInCameraStorage.Name = "groupBoxInCameraStorage";
			this.groupBoxInCameraStorage.Size = new System.Drawing.Size(295, 127);
			this.groupBoxInCameraStorage.TabIndex = 216;
			this.groupBoxInCameraStorage.TabStop = false;
			this.groupBoxInCameraStorage.Text = "Camera Storage";
			// 
			// numericUpDownFtpPort
			// 
			this.numericUpDownFtpPort.Location = new System.Drawing.Point(148, 82);
			this.numericUpDownFtpPort.Maximum = new decimal(new Int32[] { 0, 0, 0, 0});
			this.numericUpDownFtpPort.Name = "numericUpDownFtpPort";
			this.numericUpDownFtpPort.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownFtpPort.TabIndex = 209;
			// 
			// checkBoxActivate
			// 
			this.checkBoxActivate.AutoSize = true;
			this.checkBoxActivate.Location = new System.Drawing.Point(20, 21);
			this.checkBoxActivate.Name = "checkBoxActivate";
			this.checkBoxActivate.Size = new System.Drawing.Size(65, 17);
			this.checkBoxActivate.TabIndex = 208;
			this.checkBoxActivate.Text = "Activate";
			this.checkBoxActivate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkBoxActivate.UseVisualStyleBackColor = true;
			this.checkBoxActivate.CheckedChanged += new System.EventHandler(this.checkBoxActivate_CheckedChanged);
			this.checkBoxActivate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBoxActivate_MouseClick);
			// 
			// labelFtpPort
			// 
			this.labelFtpPort.AutoEllipsis = true;
			this.labelFtpPort.BackColor = System.Drawing.Color.Transparent;
			this.labelFtpPort.Location = new System.Drawing.Point(6, 82);
			this.labelFtpPort.Name = "labelFtpPort";
			this.labelFtpPort.Size = new System.Drawing.Size(136, 21);
			this.labelFtpPort.TabIndex = 204;
			this.labelFtpPort.Text = "FTP Port:";
			this.labelFtpPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxTimeZone
			// 
			this.comboBoxTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTimeZone.FormattingEnabled = true;
			this.comboBoxTimeZone.Location = new System.Drawing.Point(147, 49);
			this.comboBoxTimeZone.Name = "comboBoxTimeZone";
			this.comboBoxTimeZone.Size = new System.Drawing.Size(121, 21);
			this.comboBoxTimeZone.TabIndex = 171;
			// 
			// labelSchedule
			// 
			this.labelSchedule.AutoEllipsis = true;
			this.labelSchedule.BackColor = System.Drawing.Color.Transparent;
			this.labelSchedule.Location = new System.Drawing.Point(6, 49);
			this.labelSchedule.Name = "labelSchedule";
			this.labelSchedule.Size = new System.Drawing.Size(136, 21);
			this.labelSchedule.TabIndex = 200;
			this.labelSchedule.Text = "Schedule:";
			this.labelSchedule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// SvrCameraInStorageUi
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxInCameraStorage);
			this.Name = "SvrCameraInStorageUi";
			this.Size = new System.Drawing.Size(331, 154);
			this.groupBoxInCameraStorage.ResumeLayout(false);
			this.groupBoxInCameraStorage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFtpPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);

		}

		private IContainer components;
		private GroupBox groupBoxInCameraStorage;
		private NumericUpDown numericUpDownFtpPort;
		protected CheckBox checkBoxActivate;
		protected Label labelFtpPort;
		protected ComboBox comboBoxTimeZone;
		protected Label labelSchedule;
		private ErrorProvider errorProvider;

		#endregion Code Created By Designer

		/// <summary>
		/// Gives access to the driver events and the driver settings that hold the schedule list.
		/// </summary>
		private SvrStateDevice _deviceState;
		/// <summary>
		/// Stays null until LoadData or a driver event supplies data; SaveData relies on this to
		/// skip saving.
		/// </summary>
		private CameraData _cameraData;

		public SvrCameraInStorageUi(CameraData cameraData)
		{
			InitializeComponent();
			LocalizeControls();

			// init device
			_deviceState = cameraData.SvrStateDevice;
			_deviceState.Driver.CodecChanged += CameraCodecChanged;
			_deviceState.Driver.CameraTypeChanged += Driver_CameraTypeChanged;

			
			// When the settings have no schedules, defaults are created and written back into the
			// settings, so later loads find them.
			if (_deviceState.DeviceDriverSettings.SchedulesStates != null && _deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState != null)
			{
				PopulateSchedules(_deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState);
			}
			else
			{
				List<SchedulesState> schedulesStates = new List<SchedulesState>();
				schedulesStates = _deviceState.CreateDefaultSchedulesStatesIfNoSchedulesStatesFound(schedulesStates);
				_deviceState.DeviceDriverSettings.SchedulesStates = new SchedulesStates();
				_deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState = new SchedulesState[2];
				_deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState = schedulesStates.ToArray();
				PopulateSchedules(_deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState);
			}
		}
		#region localization text

		private void LocalizeControls()
		{
			groupBoxInCameraStorage.Text = CoordinatorText.GetText(TextId.ElrevexSVRCameraInStorageConfigurationGroupBox);
			checkBoxActivate.Text = CoordinatorText.GetText(TextId.ElrevexSVRCameraInStorageConfigurationActivate);
			labelSchedule.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelSchedule);
			labelFtpPort.Text = CoordinatorText.GetText(TextId.ElrevexSVRCameraInStorageConfigurationFtpPort);
		}
		#endregion localization text

		public void PopulateSchedules(SchedulesState[] SchedulesState)
		{
			var schedules = new Dictionary<int, string>();

			// Dictionary.Add throws on a repeated Id, so two schedules with the same Id stop the
			// population.
			foreach (var state in SchedulesState)
			{
				schedules.Add(state.Id, state.Title);
			}

			ComboboxesSchedulesSetDisplayAndValueMembers(schedules, comboBoxTimeZone);
		}

		private void ComboboxesSchedulesSetDisplayAndValueMembers(Dictionary<int, string> schedules, ComboBox comboBox)
		{
			// Keeps the user's current choice across a rebind; with nothing selected yet, the
			// value 2 is selected.
			int selectedOptionValue = 2;
			if (comboBox.SelectedValue != null)
			{
				selectedOptionValue = (int)comboBox.SelectedValue;
			}

			// Items cannot be cleared while a DataSource is bound, so the binding is removed
			// first.
			comboBox.DataSource = null;
			comboBox.Items.Clear();

			// The BindingSource lists the dictionary's key/value pairs: a schedule with Id 5 and
			// Title "Night" shows "Night" and has SelectedValue 5.
			comboBox.DataSource = new BindingSource(schedules, null);
			comboBox.DisplayMember = "Value";
			comboBox.ValueMember = "Key";
			comboBox.SelectedValue = selectedOptionValue;
		}


		private void Driver_CameraTypeChanged(CameraData cameraData)
		{
			if (cameraData == null)
			{
				return;
			}

			// update the camera data with the latest
			_cameraData = cameraData;

			LoadData(_cameraData);
		}

		private void CameraCodecChanged(CameraData cameraData, string source, string codec, dynamic capabilities)
		{
			if (cameraData == null)
			{
				return;
			}

			// update the camera data with the latest
			_cameraData = cameraData;

			//bind to the new codecs
			LoadCameraMemoryData(_cameraData, capabilities.SourceCapabilities);
		}

		/// <summary>
		/// Loads the device configuration data
		/// </summary>
		public void LoadData(CameraData cameraData)
		{
			if (cameraData == null)
			{
				return;
			}

			// update the camera data with the latest
			_cameraData = cameraData;

			//bind to the new codecs
			LoadCameraMemoryData(_cameraData, _cameraData.SvrStateCamera.JsonCameraCaps);
		}

		private void LoadCameraMemoryData(CameraData cameraData, dynamic capabilities)
		{
			var cameraState = _cameraData.SvrStateCamera;


			// With no stored active flag or no camera-memory capability, the checkbox is unchecked
			// and disabled, and the other two controls are disabled.
			if (cameraState.Recording.CameraMemoryActive == null || capabilities.CameraMemory == null)
			{
				checkBoxActivate.Enabled = false;
				InCameraStoragePopulateControls(false);
				return;
			}

				checkBoxActivate.Enabled = true;
				
				// load settings from driver
				if (cameraState.Recording.CameraMemoryActive == "1")
				{
					InCameraStoragePopulateControls(true);
				}
				else
				{
					InCameraStoragePopulateControls(false);
				}
				if (cameraState.Recording.RetrievalTzId != null)
				{
					// int.Parse throws on a non-numeric stored id.
					comboBoxTimeZone.SelectedValue = int.Parse(cameraState.Recording.RetrievalTzId);
				}
				BindCameraMemoryPort(cameraState, cameraState.JsonCameraCaps, false);
		}

		private void InCameraStoragePopulateControls(bool value)
		{
			checkBoxActivate.Checked = value;
			comboBoxTimeZone.Enabled = value;
			numericUpDownFtpPort.Enabled = value;
		}

		private void BindCameraMemoryPort(SvrStateCamera cameraState, dynamic caps, bool defaultSettings)
		{
			if (cameraState == null)
			{
				return;
			}
			// check camera memory supported
			if (caps.CameraMemory == null)
				return;

			// bind the port settings
			numericUpDownFtpPort.Minimum = int.Parse(caps.CameraMemory.CameraMemoryPort.Manual.min.Value);
			numericUpDownFtpPort.Maximum = int.Parse(caps.CameraMemory.CameraMemoryPort.Manual.max.Value);

			// A stored port wins; otherwise the capability's default port is used.
			if (cameraState.Recording.Port != null)
			{
				numericUpDownFtpPort.Value = int.Parse(cameraState.Recording.Port);
			}
			else
			{
				numericUpDownFtpPort.Value = int.Parse(caps.CameraMemory.CameraMemoryPort.Default.Value);
			}
		}
		
		private void checkBoxActivate_CheckedChanged(object sender, EventArgs e)
		{
			// Keeps both inputs usable only while storage is active.
			// InCameraStoragePopulateControls also sets them directly, because this event does not
			// fire when Checked keeps the same value.
			comboBoxTimeZone.Enabled = checkBoxActivate.Checked;
			numericUpDownFtpPort.Enabled = checkBoxActivate.Checked;
		}

		
		/// <summary>
		/// Validates the schedule selection control
		/// </summary>
		/// <returns>Returns true if no validation errors occur. Otherwise, false is returned.</returns>
		public bool IsValid()
		{
			errorProvider.Clear();
			int invalidControlCount = 0;

			// A disabled schedule list always passes, so inactive storage needs no schedule.
			if (comboBoxTimeZone.Enabled && comboBoxTimeZone.SelectedValue == null)
			{
				++invalidControlCount;
				errorProvider.SetError(comboBoxTimeZone, "Please select a valid Time Zone.");
			}

			return invalidControlCount == 0;
		}

		public void SaveData()
		{
			if (_cameraData == null)
			{
				return;
			}

			// save settings for activate
			var cameraState = _cameraData.SvrStateCamera;
			cameraState.Recording.CameraMemoryActive = checkBoxActivate.Checked ? "1" : "0";
			// The port is saved only while active; otherwise the previously stored port is kept.
			// The schedule id is saved whether or not storage is active.
			if (checkBoxActivate.Checked)
			{
				cameraState.Recording.Port = Convert.ToString(numericUpDownFtpPort.Value);
			}
			if (comboBoxTimeZone.SelectedValue != null)
				cameraState.Recording.RetrievalTzId = Convert.ToString(comboBoxTimeZone.SelectedValue);
		}

		private void checkBoxActivate_MouseClick(object sender, MouseEventArgs e)
		{
			// Only mouse clicks come here, so keyboard toggles and code that sets Checked never
			// raise InStorageSettingsChanged. The event is raised only when the box is checked.
			if(checkBoxActivate.Checked)
			FireRecordingSettingsChanged();
		}
		public void UncheckInMemoryStorage()
		{
			var text = CoordinatorText.GetText(TextId.SvrDeviceCameraRecording_MessageBoxUncheckInCameraStorage);
			var caption = CoordinatorText.GetText(TextId.SvrDeviceCamera_MessageBoxCaptionUncheckInCameraStorageAndrecording);

			// Nothing to warn about when storage is already off.
			if (!checkBoxActivate.Checked)
				return;

			if (MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning) != DialogResult.OK)
				return;

			// Unchecking runs CheckedChanged, which disables the schedule and port inputs. It does
			// not raise InStorageSettingsChanged.
			if (checkBoxActivate.Enabled == true)
				checkBoxActivate.Checked = false;
		}

		public event UniversalHandler InStorageSettingsChanged;

		private void FireRecordingSettingsChanged()
		{
			// The null check avoids a NullReferenceException when no listener is attached.
			if (InStorageSettingsChanged != null)
				InStorageSettingsChanged();
		}
	}
}
