/*
 * Checks the recording settings form: it clears old error markers, flags each enabled combo box
 * with no selected value, and reports whether none were flagged.
 */
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrDeviceConfigurationRecordingUi : UserControl
    {
        /// <summary>
        /// Every failing box gets its own marker, so one call shows all problems instead of
        /// stopping at the first.
        /// </summary>
        public bool IsValid()
        {
            errorProvider.Clear();
            errorProvider.Clear();

            int errorCount = 0;

            // A disabled box is skipped even when empty, so a turned-off setting cannot block
            // validation.
            if (comboBoxRecordingTimeZone.Enabled && comboBoxRecordingTimeZone.SelectedValue == null)
            {
                errorCount++;
                errorProvider.SetError(comboBoxRecordingTimeZone, "Please select a valid Time Zone.");
            }

            if (comboBoxEventTimzone.Enabled && comboBoxEventTimzone.SelectedValue == null)
            {
                errorCount++;
                errorProvider.SetError(comboBoxEventTimzone, "Please select a valid Time Zone.");
            }

            if (comboBoxLiveFrameRates.Enabled && comboBoxLiveFrameRates.SelectedValue == null)
            {
                errorCount++;
                // Unlike the time zone messages, this text comes from the localized text table.
                errorProvider.SetError(comboBoxLiveFrameRates, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }

            if (comboBoxResolution.Enabled && comboBoxResolution.SelectedValue == null)
            {
                errorCount++;
                errorProvider.SetError(comboBoxResolution, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }


            if (comboBoxRotationValue.Enabled && comboBoxRotationValue.SelectedValue == null)
            {
                errorCount++;
                errorProvider.SetError(comboBoxRotationValue, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }

            // Example: with resolution and rotation both enabled and empty, errorCount is 2, so
            // this returns false.
            return errorCount == 0;
        }
    }
}
