/** @ingroup Srv
 * @{ */

using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


namespace FenvoBex.Hal.Vendors.Elrevex
{
	public partial class SvrDeviceConfigurationVideoUi : UserControl
	{
		/// <summary>
		/// The numbers are set explicitly, so reordering members keeps their values. The
		/// Description text can be read through reflection, and editing it changes only that text,
		/// not the stored number.
		/// </summary>
		private enum AudioCaptureValue
		{
			[Description("Audio (But not capture enabled)")]
			AudioDeactive = 0,
			[Description("Audio (And capture enabled)")]
			AudioActive = 1,
			[Description("Audio (but not configured for capture)")]
			AudioCaptureUnconfigured = 2,
		}


		/// <summary>
		/// Every number is set explicitly and starts at 1, so reordering members keeps their
		/// values, and the default value 0 matches no member.
		/// </summary>
		private enum VideoStandardTypeValue
		{
			qNTSC_M = 1,								// North America, Aruba, Burma, Liberia, Philippines, most of South America, South Korea, Taiwan
			qNTSC_M_J = 2,								// Japan
			qNTSC_433 = 3,								// (not used)
			qPAL_B = 4,								    // Australia, Bosnia and Herzegovina, China, Croatia, Czech Republic, Hong Kong, Iceland, Indonesia, Israel, Kuwait, Liechtenstein, Malaysia, New Zealand, Namibia, Romania, Serbia, Singapore, Slovakia, Slovenia, Sri Lanka, Sweden, Switzerland, Thailand
			qPAL_D = 5,								    // Armenia, Azerbaijan, Bhutan, Bosnia and Herzegovina, Bulgaria, China, Croatia, Cuba, Czech Republic, Estonia, Georgia, Hungary, Kazakhstan, North Korea, Kyrgyzstan, Mongolia, Montenegro, Macedonia, Poland, Romania, Serbia, Slovakia, Slovenia, Tajikistan, Turkmenistan, Ukraine, Uzbekistan
			qPAL_G = 6,								    // Netherlands, Norway
			qPAL_H = 7,								    // Belgium
			qPAL_I = 8,								    // Bangladesh, Hong Kong, Ireland, Macau, Nigeria, South Africa, Tanzania, United Kingdom and Uganda
			qPAL_M = 9,								    // The Bahamas, Chile, Colombia, Jamaica, Mexico, Peru, Philippines, South Korea (PAL-B by convention), Suriname, Taiwan, Yemen, and United States
			qPAL_N = 10,								// Argentina, Uruguay and Paraguay, Macau (PAL-I by convention) and The Bahamas, (PAL-M by convention)
			qSECAM_B = 11,							    // Algeria, Armenia, Greece, Haiti, Iran, Iraq, Lesotho, Mauritania, Morocco, Saudi Arabia, Syria, Tunisia, and Ukraine (Uncommon)
			qSECAM_D = 12,							    // Armenia, Azerbaijan, Bhutan, Bosnia and Herzegovina, Bulgaria, China, Croatia, Cuba, Czech Republic, Estonia, Georgia, Hungary, Kazakhstan, North Korea, Kyrgyzstan, Mongolia, Montenegro, Macedonia, Poland, Romania, Serbia, Slovakia, Slovenia, Tajikistan, Turkmenistan, Ukraine, Uzbekistan
			qSECAM_G = 13,							    // Algeria, Greece, Lebanon, Mauritania, Morocco, Syria, Tunisia, and Ukraine (Uncommon)
			qSECAM_H = 14,							    // France, Guinea, Monaco and Russia
			qSECAM_K = 15,							    // Kenya, Malagasy, Romania and Ukraine (Uncommon)
			qSECAM_K1 = 16,							    // Bulgaria, Hungary, Moldova, Poland
			qSECAM_L = 17,							    // France, Guinea, Monaco and Russia
			qNTSC_M_NC = 18							    // Canada, Cuba, Mexico
		}

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panelDeviceConfigurationCamera;
		private System.Windows.Forms.GroupBox groupBoxEvents;
		protected System.Windows.Forms.CheckBox checkBoxMotionDetection;
		private System.Windows.Forms.GroupBox groupBoxVideo;
		protected System.Windows.Forms.Label labelBacklightComprensation;
		protected System.Windows.Forms.Label labelIris;
		protected System.Windows.Forms.Label labelSharpness;
		protected System.Windows.Forms.Label labelExposure;
		protected System.Windows.Forms.Label labelGamma;
		protected System.Windows.Forms.Label labelWhiteBalance;
		protected System.Windows.Forms.Label labelBrightness;
		protected System.Windows.Forms.Label labelContrast;
		protected System.Windows.Forms.Label labelHue;
		protected System.Windows.Forms.Label labelSaturation;
		protected System.Windows.Forms.CheckBox checkBoxCameraTampering;
		protected System.Windows.Forms.CheckBox checkBoxCameraBrightness;
		protected System.Windows.Forms.Button buttonCameraTamperingGrid;
		protected System.Windows.Forms.Button buttonCameraBrightnessGrid;
		protected System.Windows.Forms.Button buttonMotionGrid;
		private CustomNumericUpDown customNumericBrightness;
		private CustomNumericUpDown customNumericContrast;
		private CustomNumericUpDown customNumericExposure;
		private CustomNumericUpDown customNumericSharpness;
		private CustomNumericUpDown customNumericHue;
		private CustomNumericUpDown customNumericSaturation;
		private CustomNumericUpDown customNumericIris;
		private CustomNumericUpDown customNumericBLCompensation;
		private CustomNumericUpDown customNumericGamma;
		private CustomNumericUpDown customNumericWhiteBalance;
		private System.Windows.Forms.GroupBox groupBoxAudio;
		protected System.Windows.Forms.Label labelVolume;
		private System.Windows.Forms.CheckBox checkBoxCapturing;
		protected System.Windows.Forms.Label labelCapturingState;
		protected System.Windows.Forms.Label labelSourceType;
		private System.Windows.Forms.GroupBox groupBoxCameraData;
		public System.Windows.Forms.LinkLabel linkLabel_IpCameraConfiguration;
		protected System.Windows.Forms.Label labelVideoStandard;
		protected System.Windows.Forms.ComboBox comboBoxVideoStandard;
		protected System.Windows.Forms.CheckBox checkBoxEnableCamera;
		protected System.Windows.Forms.CheckBox checkBoxShowInNavigator;
		private System.Windows.Forms.TextBox textBoxCameraTitle;
		protected System.Windows.Forms.Label labelCameraTitle;
		protected System.Windows.Forms.Label labelChannel;
		protected System.Windows.Forms.ComboBox comboBoxCamera;
		private CustomNumericUpDown customNumericAudioSource;
		private CustomNumericUpDown customNumericAudioVol;
		protected System.Windows.Forms.Label labelChannelStatus;
		protected System.Windows.Forms.Button buttonGetCameraStatus;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.Label labelCameraStatusLabel;

		private SvrStateDevice _deviceState;
		private CameraData _cameraData;
		/// <summary>
		/// The lookup uses CameraData's Equals and GetHashCode. Add throws on a key that is already
		/// present, and a null key is rejected.
		/// </summary>
		private Dictionary<CameraData, string> _cameraList;
		private Camera _camera;
		private dynamic _newCapabilities;
		/// <summary>
		/// Until it is assigned, this holds 0, which is AudioDeactive.
		/// </summary>
		private AudioCaptureValue _audioCapture;
		private AudioCaptureValue _savedAudioCapture;
		/// <summary>
		/// Until it is assigned, this holds 0, which is not a defined VideoStandardTypeValue.
		/// Enum.IsDefined returns false for it.
		/// </summary>
		private VideoStandardTypeValue _videoStandard;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// The components container stays null when no designer component needs it, so the null
			// check avoids a NullReferenceException. Managed objects are released only when
			// disposing is true, because on the finalizer path they may already have been
			// finalized.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// This runs on both paths so the base control can release its window handle and its
			// own resources.
			base.Dispose(disposing);
		}

	}
}
