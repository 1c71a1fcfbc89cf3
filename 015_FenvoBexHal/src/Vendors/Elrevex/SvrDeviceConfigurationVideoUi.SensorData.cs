/*
 * Applies a sensor setting string to a CustomNumericUpDown: "Auto" ticks its auto box, while any
 * other text clears it and is shown as combo text or, for numeric controls, parsed into a value
 * and a denormalized default.
 */
using System;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrDeviceConfigurationVideoUi
    {
        private void CheckSensorData(CustomNumericUpDown customNumericControl, String sensorValue)
        {
            // The comparison is case-sensitive, so "auto" or "AUTO" take the manual path.
            if (string.Compare(sensorValue, "Auto", false) != 0)
            {
                customNumericControl.AutoData.Checked = false;
                if (!customNumericControl.IsNumeric)
                {
                    ((ComboBox)customNumericControl.DataControl).Text = Convert.ToString(sensorValue);
                }
                else
                {
                    // Denormalize always receives the smaller cap first, so reversed caps such as
                    // min 100 and max 0 give the same default as 0 and 100.
                    if (customNumericControl.CapMin.Value <= customNumericControl.CapMax.Value)
                    {
                        // int.Parse throws FormatException on non-integer text before Value is
                        // ever set.
                        customNumericControl.Default = ConfigurationUtil.Denormalize(customNumericControl.CapMin.Value, customNumericControl.CapMax.Value, int.Parse(sensorValue));
                    }
                    else if (customNumericControl.CapMin.Value > customNumericControl.CapMax.Value)
                    {
                        customNumericControl.Default = ConfigurationUtil.Denormalize(customNumericControl.CapMax.Value, customNumericControl.CapMin.Value, int.Parse(sensorValue));
                    }
                }
                // Only numeric settings carry an integer value to parse here.
                if (customNumericControl.IsNumeric)
                {
                    customNumericControl.Value = int.Parse(sensorValue);
                }
            }
            else
            {
                // Only the auto flag changes here, so Value and Default keep their previous
                // contents.
                customNumericControl.AutoData.Checked = true;
            }
        }
    }
}
