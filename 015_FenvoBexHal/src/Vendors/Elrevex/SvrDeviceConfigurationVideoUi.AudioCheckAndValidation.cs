/*
 * Fills audio controls from sensor strings and checks the camera fields before saving, marking
 * each failing field through the shared error provider.
 */
using System;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrDeviceConfigurationVideoUi : UserControl
    {
        /// <summary>
        /// A null value disables the control; otherwise the string becomes a combo selection or an
        /// integer value, and int.Parse throws on text such as "12.5".
        /// </summary>
        private void checkAudio(CustomNumericUpDown customNumericControl, string sensorValue)
        {
            if (sensorValue != null)
            {
                customNumericControl.Enabled = true;

                // Non-numeric controls are cast to ComboBox, so a different DataControl type
                // throws here.
                if (!customNumericControl.IsNumeric)
                {
                    ((ComboBox) customNumericControl.DataControl).SelectedValue = Convert.ToString(sensorValue);
                }
                else
                {
                    customNumericControl.Value = int.Parse(sensorValue);
                }
            }
            else
            {
                customNumericControl.Enabled = false;
            }
        }

        public bool IsValid()
        {
            // Clearing first drops errors from a previous call so only current failures show.
            errorProvider.Clear();
            int errorCount = 0;
            if (comboBoxCamera.Enabled && comboBoxCamera.SelectedValue == null)
            {
                errorCount++;
                errorProvider.SetError(comboBoxCamera, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }

            if (textBoxCameraTitle.Enabled && string.IsNullOrWhiteSpace(textBoxCameraTitle.Text))
            {
                errorProvider.SetError(textBoxCameraTitle, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
                errorCount++;
            }

            // The error provider keeps one message per control, so this message replaces the
            // "required" one when both checks fail.
            if (textBoxCameraTitle.Enabled && !DataValidation.IsValidTitle(textBoxCameraTitle.Text))
            {
                errorProvider.SetError(textBoxCameraTitle, CoordinatorText.GetText(TextId.CommonErrorMessageOnlyAlphaNumericsAllowed));
                errorCount++;
            }

            // One failed check is enough to return false.
            return errorCount == 0;
        }
    }
}
