/*
 * Binds the camera's video sensor settings (brightness through iris) to ten numeric controls in
 * two passes. The first pass hands each control and its capability entry from the dynamic caps
 * object to ConfigurationUtil.SetDynamicControl. The second pass passes each non-null value from
 * the camera's current state to CheckSensorData for its matching control, so values are applied
 * only after every control has gone through the first pass.
 */
using System.Timers;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.CSharp;

namespace FenvoBex.Hal.Vendors.Elrevex
{
	public partial class SvrDeviceConfigurationVideoUi : UserControl
	{
		#region Private Methods
		/// <summary>
		/// caps is dynamic, so caps.VideoSource and its members are resolved at runtime; a caps
		/// object lacking any of them throws a runtime binder exception instead of failing to
		/// compile.
		/// </summary>
		private void BindVideoSensorSettings(SvrStateCamera cameraState, dynamic caps, bool defaultSettings)
		{
			// The string key and the control stay paired across both passes; adding a sensor means
			// adding it to both.
			ConfigurationUtil.SetDynamicControl(typeof(ConfigurationUtil),
			                                    "Brightness", caps.VideoSource.Brightness,
			                                    customNumericBrightness);

			ConfigurationUtil.SetDynamicControl(typeof(ConfigurationUtil),
			                                    "Contrast", caps.VideoSource.Contrast,
			                                    customNumericContrast);

			ConfigurationUtil.SetDynamicControl(typeof(ConfigurationUtil),
			                                    "Saturation", caps.VideoSource.Saturation,
			                                    customNumericSaturation);

			ConfigurationUtil.SetDynamicControl(typeof(ConfigurationUtil),
			                                    "Hue", caps.VideoSource.Hue,
			                                    customNumericHue);

			ConfigurationUtil.SetDynamicControl(typeof(ConfigurationUtil),
			                                    "Sharpness", caps.VideoSource.Sharpness,
			                                    customNumericSharpness);

			ConfigurationUtil.SetDynamicControl(typeof(ConfigurationUtil),
			                                    "Exposure", caps.VideoSource.Exposure,
			                                    customNumericExposure);

			ConfigurationUtil.SetDynamicControl(typeof(ConfigurationUtil),
			                                    "WhiteBalance", caps.VideoSource.WhiteBalance,
			                                    customNumericWhiteBalance);

			ConfigurationUtil.SetDynamicControl(typeof(ConfigurationUtil),
			                                    "Gamma", caps.VideoSource.Gamma,
			                                    customNumericGamma);

			// The capability member is named BacklightComp while the state member is
			// BacklightCompensation, so each pass must use its own spelling.
			ConfigurationUtil.SetDynamicControl(typeof(ConfigurationUtil),
			                                    "BacklightCompensation", caps.VideoSource.BacklightComp,
			                                    customNumericBLCompensation);

			ConfigurationUtil.SetDynamicControl(typeof(ConfigurationUtil),
			                                    "Iris", caps.VideoSource.Iris,
			                                    customNumericIris);

			// Both this check and the next end the method when no state is given, so the controls
			// keep only what the first pass gave them.
			if (cameraState == null && defaultSettings)
				return;
			if (cameraState == null || cameraState.VideoSource == null)
				return;
			// Each value is checked for null on its own, so a state that reports only some sensors
			// updates only those controls.
			if (cameraState.VideoSource.Brightness != null)
				CheckSensorData(customNumericBrightness, cameraState.VideoSource.Brightness);

			if (cameraState.VideoSource.Contrast != null)
				CheckSensorData(customNumericContrast, cameraState.VideoSource.Contrast);

			if (cameraState.VideoSource.Saturation != null)
				CheckSensorData(customNumericSaturation, cameraState.VideoSource.Saturation);

			if (cameraState.VideoSource.Hue != null)
				CheckSensorData(customNumericHue, cameraState.VideoSource.Hue);

			if (cameraState.VideoSource.Sharpness != null)
				CheckSensorData(customNumericSharpness, cameraState.VideoSource.Sharpness);

			if (cameraState.VideoSource.Exposure != null)
				CheckSensorData(customNumericExposure, cameraState.VideoSource.Exposure);

			if (cameraState.VideoSource.WhiteBalance != null)
				CheckSensorData(customNumericWhiteBalance, cameraState.VideoSource.WhiteBalance);

			if (cameraState.VideoSource.Gamma != null)
				CheckSensorData(customNumericGamma, cameraState.VideoSource.Gamma);

			if (cameraState.VideoSource.BacklightCompensation != null)
				CheckSensorData(customNumericBLCompensation, cameraState.VideoSource.BacklightCompensation);

			// Iris is the last of the ten pairs; no step runs after it.
			if (cameraState.VideoSource.Iris != null)
				CheckSensorData(customNumericIris, cameraState.VideoSource.Iris);

		}
		#endregion
	}
}
