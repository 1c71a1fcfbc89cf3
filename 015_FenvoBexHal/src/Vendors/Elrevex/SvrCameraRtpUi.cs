/*
 * A WinForms control that edits a camera's RTP protocol and RTSP port, held in the camera's
 * SvrStateCamera.VideoSource. The constructor builds the controls, localizes their labels and
 * subscribes to the driver's codec and camera-type events. LoadData and codec changes both go
 * through LoadProtocolData, which enables the controls only when the capabilities contain an RTP
 * section and then binds the saved values. SaveData writes the control values back, checking them
 * against the capabilities from the latest codec change while _newCapabilities holds them. The
 * Default checkbox locks the port to 554 and writes the new port to the state at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
	public class SvrCameraRtpUi : UserControl
	{
		private CameraData _cameraData;
		/// <summary>
		/// Set by CameraCodecChanged and cleared by LoadData; while it is non-null, SaveData checks
		/// which RTP fields to keep against it rather than against the controls' Enabled state.
		/// </summary>
		private dynamic _newCapabilities;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBoxRtpSettings;
		private System.Windows.Forms.NumericUpDown numericRTSPPort;
		protected System.Windows.Forms.Label labelRtspPort;
		protected System.Windows.Forms.Label labelProtocol;
		private System.Windows.Forms.CheckBox checkBoxDefaultPort;
		private CustomNumericUpDown customNumericProtocol;

		public SvrCameraRtpUi(CameraData cameraData)
		{
			// InitializeComponent must run first because it creates the controls that
			// LocalizeControls and the later loads write to.
			this.InitializeComponent();
			this._cameraData = cameraData;
			this.LocalizeControls();
			this.InitializeControls();
		}

		// Elrevex SVR static labels localizing
		private void LocalizeControls()
		{
			this.groupBoxRtpSettings.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForRtpSettings);
			this.labelRtspPort.Text       = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForRTSPPort);
			this.labelProtocol.Text       = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForRTSPProtocol);
			this.checkBoxDefaultPort.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForDefault);
		}

		private void InitializeControls()
		{
			SvrStateDevice device = this._cameraData.SvrStateDevice;
			device.Driver.CodecChanged += new SvrDriver.CodecChangedCallbackDelegate(this.CameraCodecChanged);
			device.Driver.CameraTypeChanged += new SvrDriver.CameraDataHandler(Driver_CameraTypeChanged);
		}

		void Driver_CameraTypeChanged(CameraData cameraData)
		{
			if (cameraData == null)
			{
				return;
			}
			this._cameraData = cameraData;
			this.LoadData(cameraData);
		}

		void CameraCodecChanged(CameraData cameraData, string source, string codec, object capabilities)
		{
			if (cameraData == null)
			{
				return;
			}
			this._cameraData = cameraData;
			this._newCapabilities = capabilities;
			// The dynamic capabilities object is expected to expose SourceCapabilities, which has
			// the same shape that LoadData passes from JsonCameraCaps.
			this.LoadProtocolData(cameraData, ((dynamic)capabilities).SourceCapabilities, true);
		}

		public void LoadData(CameraData cameraData)
		{
			if (cameraData == null)
			{
				return;
			}
			this._cameraData = cameraData;
			// The stored capabilities are shown now, so those of an earlier codec change no longer apply.
			this._newCapabilities = null;
			this.LoadProtocolData(cameraData, cameraData.SvrStateCamera.JsonCameraCaps, false);
		}

		private void LoadProtocolData(CameraData cameraData, dynamic capabilities, bool useDefaultSettings)
		{
			// Without an RTP section the controls are only disabled, so their old values stay on
			// screen, and SaveData's path without new capabilities then skips both fields.
			if (capabilities.VideoSource.RTP != null)
			{
				this.customNumericProtocol.Enabled = true;
				this.numericRTSPPort.Enabled = true;
				this.checkBoxDefaultPort.Enabled = true;
				this.BindProtocolData(cameraData, capabilities, useDefaultSettings);
			}
			else
			{
				this.customNumericProtocol.Enabled = false;
				this.numericRTSPPort.Enabled = false;
				this.checkBoxDefaultPort.Enabled = false;
			}
		}

		private void BindProtocolData(CameraData cameraData, dynamic caps, bool defaultSettings)
		{
			if (cameraData == null)
			{
				return;
			}

			SvrStateCamera stateCamera = this._cameraData.SvrStateCamera;
			// The callers set _cameraData to the cameraData argument before this call, so
			// stateCamera comes from the same camera.
			ConfigurationUtil.SetDynamicControl(typeof(ConfigurationUtil), "RtpProtocol", caps.VideoSource.RTP.Protocol, this.customNumericProtocol);

			if (stateCamera != null)
			{
				if (stateCamera.VideoSource.RtpProtocol != null)
				{
					// int.Parse throws FormatException if the stored protocol text is not an
					// integer.
					this.customNumericProtocol.Value = int.Parse(stateCamera.VideoSource.RtpProtocol);
				}

				if (stateCamera.VideoSource.RtpRtspPort != null)
				{
					// user saved setting to the default value
					if (stateCamera.VideoSource.RtpRtspPort == Convert.ToString(554))
					{
						// Minimum and Maximum are set before Value because NumericUpDown throws
						// ArgumentOutOfRangeException for a Value outside its range; a range of
						// 554 to 554 locks the spinner.
						this.numericRTSPPort.Minimum = Convert.ToDecimal(554);
						this.numericRTSPPort.Maximum = Convert.ToDecimal(554);
						this.numericRTSPPort.Value = Convert.ToDecimal(554);
						this.checkBoxDefaultPort.Checked = true;
						this.numericRTSPPort.Enabled = false;
					}
					else
					{
						// A custom port must lie between 1024 and 65535: a stored "0" is shown as
						// 1024, while a stored "80" parses but throws when it is assigned to
						// Value.
						this.numericRTSPPort.Minimum = Convert.ToDecimal(1024);
						this.numericRTSPPort.Maximum = Convert.ToDecimal(65535);
						if (stateCamera.VideoSource.RtpRtspPort == "0")
						{
							this.numericRTSPPort.Value = Convert.ToDecimal(1024);
						}
						else
						{
							this.numericRTSPPort.Value = Convert.ToDecimal(int.Parse(stateCamera.VideoSource.RtpRtspPort));
						}
						this.numericRTSPPort.Enabled = true;
					}
				}
			}

			// RTSPPort has no value
			if (this.numericRTSPPort.Value == new decimal(0) && this.numericRTSPPort.Enabled)
			{
				// The designer sets Maximum to 0, so a new control holds 0; if no port was stored,
				// the control falls back to the locked default 554 here.
				this.numericRTSPPort.Minimum = Convert.ToDecimal(554);
				this.numericRTSPPort.Maximum = Convert.ToDecimal(554);
				this.numericRTSPPort.Value = Convert.ToDecimal(554);
				this.checkBoxDefaultPort.Checked = true;
				this.numericRTSPPort.Enabled = false;
			}
		}

		public void SaveData()
		{
			// _cameraData must be non-null here; only a null SvrStateCamera is guarded.
			SvrStateCamera stateCamera = this._cameraData.SvrStateCamera;

			if (stateCamera == null)
			{
				return;
			}

			dynamic capabilities = stateCamera.JsonCameraCaps;
			dynamic config = stateCamera.JsonCameraConfig;
			
			if (this._newCapabilities != null)
			{
				// After a codec change each field is kept only if the new capabilities declare it
				// and is otherwise cleared to null, so both are null when the RTP section is
				// missing.
				if (this._newCapabilities.SourceCapabilities.VideoSource.RTP != null)
				{
					if (this._newCapabilities.SourceCapabilities.VideoSource.RTP.Protocol != null && this.customNumericProtocol.Enabled)
					{
						stateCamera.VideoSource.RtpProtocol = Convert.ToString(this.customNumericProtocol.Value);
					}
					else
					{
						stateCamera.VideoSource.RtpProtocol = null;
					}

					if (this._newCapabilities.SourceCapabilities.VideoSource.RTP.RTSPPort != null)
					{
						stateCamera.VideoSource.RtpRtspPort = Convert.ToString(this.numericRTSPPort.Value);
					}
					else
					{
						stateCamera.VideoSource.RtpRtspPort = null;
					}
					return;
				}

				stateCamera.VideoSource.RtpProtocol = null;
				stateCamera.VideoSource.RtpRtspPort = null;
				return;
			}

			// A disabled control is not written, so the stored value stays; the locked 554 reaches
			// the state through the checkbox handler instead.
			if (this.customNumericProtocol.Enabled)
			{
				stateCamera.VideoSource.RtpProtocol = Convert.ToString(this.customNumericProtocol.Value);
			}

			if (this.numericRTSPPort.Enabled)
			{
				stateCamera.VideoSource.RtpRtspPort = Convert.ToString(this.numericRTSPPort.Value);
			}
		}

		/// <summary>
		/// This also runs when BindProtocolData sets Checked to true in code, so loading a default
		/// port writes "554" to the state.
		/// </summary>
		private void checkBoxDefaultPort_CheckedChanged(object sender, EventArgs e)
		{
			if (this.checkBoxDefaultPort.Checked)
			{
				this.numericRTSPPort.Minimum = Convert.ToDecimal(554);
				this.numericRTSPPort.Maximum = Convert.ToDecimal(554);
				this.numericRTSPPort.Value = Convert.ToDecimal(554);
				this.numericRTSPPort.Enabled = false;
				this._cameraData.SvrStateCamera.VideoSource.RtpRtspPort = Convert.ToString(554);
			}
			else
			{
				this.numericRTSPPort.Minimum = Convert.ToDecimal(1024);
				this.numericRTSPPort.Maximum = Convert.ToDecimal(65535);
				this.numericRTSPPort.Value = Convert.ToDecimal(1024);
				this.numericRTSPPort.Enabled = true;
				// Unchecking always resets the port to 1024 and stores "1024", even if a custom
				// port was used before.
				this._cameraData.SvrStateCamera.VideoSource.RtpRtspPort = Convert.ToString(this.numericRTSPPort.Value);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.groupBoxRtpSettings = new System.Windows.Forms.GroupBox();
			this.customNumericProtocol = new CustomNumericUpDown();
			this.checkBoxDefaultPort = new System.Windows.Forms.CheckBox();
			this.numericRTSPPort = new System.Windows.Forms.NumericUpDown();
			this.labelRtspPort = new System.Windows.Forms.Label();
			this.labelProtocol = new System.Windows.Forms.Label();
			this.groupBoxRtpSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericRTSPPort)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxRtpSettings
			// 
			this.groupBoxRtpSettings.Controls.Add(this.customNumericProtocol);
			this.groupBoxRtpSettings.Controls.Add(this.checkBoxDefaultPort);
			this.groupBoxRtpSettings.Controls.Add(this.numericRTSPPort);
			this.groupBoxRtpSettings.Controls.Add(this.labelRtspPort);
			this.groupBoxRtpSettings.Controls.Add(this.labelProtocol);
			this.groupBoxRtpSettings.Location = new System.Drawing.Point(17, 17);
			this.groupBoxRtpSettings.Name = "groupBoxRtpSettings";
			this.groupBoxRtpSettings.Size = new System.Drawing.Size(311, 94);
			this.groupBoxRtpSettings.TabIndex = 220;
			this.groupBoxRtpSettings.TabStop = false;
			this.groupBoxRtpSettings.Text = "RTP Settings";
			// 
			// customNumericProtocol
			// 
			this.customNumericProtocol.CapMax = -1;
			this.customNumericProtocol.CapMin = -1;
			this.customNumericProtocol.Current = 0;
			this.customNumericProtocol.Default = -1;
			this.customNumericProtocol.Location = new System.Drawing.Point(116, 16);
			this.customNumericProtocol.Name = "customNumericProtocol";
			this.customNumericProtocol.Size = new System.Drawing.Size(173, 30);
			this.customNumericProtocol.TabIndex = 274;
			this.customNumericProtocol.Value = new decimal(new int[] {
			0, 0, 0, 0});
			// 
			// checkBoxDefaultPort
			// 
			this.checkBoxDefaultPort.AutoSize = true;
			this.checkBoxDefaultPort.Location = new System.Drawing.Point(245, 54);
			this.checkBoxDefaultPort.Name = "checkBoxDefaultPort";
			this.checkBoxDefaultPort.Size = new System.Drawing.Size(60, 17);
			this.checkBoxDefaultPort.TabIndex = 211;
			this.checkBoxDefaultPort.Text = "Default";
			this.checkBoxDefaultPort.UseVisualStyleBackColor = true;
			this.checkBoxDefaultPort.CheckedChanged += new System.EventHandler(this.checkBoxDefaultPort_CheckedChanged);
			// 
			// numericRTSPPort
			// 
			this.numericRTSPPort.Location = new System.Drawing.Point(119, 53);
			this.numericRTSPPort.Maximum = new decimal(new int[] {
			0, 0, 0, 0});
			this.numericRTSPPort.Name = "numericRTSPPort";
			this.numericRTSPPort.Size = new System.Drawing.Size(120, 20);
			this.numericRTSPPort.TabIndex = 209;
			// 
			// labelRtspPort
			// 
			this.labelRtspPort.AutoEllipsis = true;
			this.labelRtspPort.BackColor = System.Drawing.Color.Transparent;
			this.labelRtspPort.Location = new System.Drawing.Point(10, 53);
			this.labelRtspPort.Name = "labelRtspPort";
			this.labelRtspPort.Size = new System.Drawing.Size(104, 21);
			this.labelRtspPort.TabIndex = 204;
			this.labelRtspPort.Text = "RTSP Port:";
			this.labelRtspPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelProtocol
			// 
			this.labelProtocol.AutoEllipsis = true;
			this.labelProtocol.BackColor = System.Drawing.Color.Transparent;
			this.labelProtocol.Location = new System.Drawing.Point(10, 23);
			this.labelProtocol.Name = "labelProtocol";
			this.labelProtocol.Size = new System.Drawing.Size(104, 21);
			this.labelProtocol.TabIndex = 200;
			this.labelProtocol.Text = "RTSP Protocol:";
			this.labelProtocol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SvrCameraRtpUi
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxRtpSettings);
			this.Name = "SvrCameraRtpUi";
			this.Size = new System.Drawing.Size(340, 130);
			this.groupBoxRtpSettings.ResumeLayout(false);
			this.groupBoxRtpSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericRTSPPort)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
