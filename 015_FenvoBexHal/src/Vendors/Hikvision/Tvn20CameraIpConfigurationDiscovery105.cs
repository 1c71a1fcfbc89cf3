using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
	/// <summary>
	/// A WinForms control that can configure various IP camera parameters for a TVN 20 camera.
	/// </summary>
	public class Tvn20CameraIpConfigurationDiscovery105 : HikvisionCameraIpConfigurationDiscovery105
	{
		#region Data Members
		private CameraModelInfo _cameraModelInfo;
		private System.ComponentModel.IContainer components;
		#endregion

		#region Constructor
		public Tvn20CameraIpConfigurationDiscovery105()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The fields must be set before the loaders run, because they read _camera and
		/// _cameraModelInfo. The combos are filled before LoadCameraState so the loaded state has
		/// items to select.
		/// </summary>
		public Tvn20CameraIpConfigurationDiscovery105(
			Camera camera,
			VisioWaveConfiguration vosConfig,
			CameraModelInfo cameraModelInfo)
		{
			_camera = camera;
			_vosConfig = vosConfig;
			_cameraModelInfo = cameraModelInfo;
			
			// Starts from the first codec's resolutions. LoadCameraCapabilities then replaces them
			// with those of every codec.
			_resolutions = new List<Resolution>(cameraModelInfo.Codecs[0].Resolutions);

			InitializeComponent();
			InitLocalization();

			LoadCameraCapabilities();
			PopulateResolutionComboBox();
			PopulateFrameRatesComboBox();

			LoadCameraState();


			comboBox_Format.Enabled = true;
		}
		#endregion

		/// <summary>
		/// Throws when the camera model is unknown. Resolutions from every codec are appended in
		/// order, and a resolution listed by two codecs appears twice.
		/// </summary>
		protected override void LoadCameraCapabilities()
		{
			if (_cameraModelInfo == null)
			{
				throw new System.Exception(string.Format("LoadCameraCapabilities Error - Can't find camera {0}, {1}", _camera.Manufacturer, _camera.Model));
			}
			
			_resolutions.Clear();

			foreach (VideoCodecInfo codec in _cameraModelInfo.Codecs)
			{
				foreach (Resolution res in codec.Resolutions)
				{
					this._resolutions.Add(res);
				}
			}
		}
		/// <summary>
		/// The selected format p is not used. Both combos are rebuilt from the full resolution
		/// list, resolutions first so the frame rates follow them.
		/// </summary>
		protected override void VideoFormatSelected(int p)
		{
			PopulateResolutionComboBox();
			PopulateFrameRatesComboBox();
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.PrimaryGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// AlternateGroupBox
			// 
			this.AlternateGroupBox.Enabled = false;
			// 
			// Tvn20CameraIpConfigurationDiscovery105
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "Tvn20CameraIpConfigurationDiscovery105";
			this.Size = new System.Drawing.Size(714, 663);
			this.PrimaryGroupBox.ResumeLayout(false);
			this.PrimaryGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
