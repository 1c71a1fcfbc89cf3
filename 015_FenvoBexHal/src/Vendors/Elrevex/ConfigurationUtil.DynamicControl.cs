using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    /// <summary>
    /// Helpers for setting up camera setting controls for configurations
    /// </summary>
    public partial class ConfigurationUtil
    {
        /// <summary>
        /// The form the settings screens call (they pass typeof(ConfigurationUtil)); sets the
        /// control as the 3-argument form does.
        /// </summary>
        public static void SetDynamicControl(System.Type type, string property, dynamic configSetting, CustomNumericUpDown customControl)
        {
            SetDynamicControl(property, configSetting, customControl);
        }

        /// <summary>
        /// Sets the dynamic control (this will dynamically set the data on the control in usage).
        /// </summary>
        /// <param name="property">The property decides how the discrete values are listed</param>
        /// <param name="configSetting">The configuration setting holding the Default, Auto and Manual capability data</param>
        /// <param name="customControl">The custom control is the instance of CustomNumericUpDown user control: usage => (CustomNumericUpDown newControl = new CustomNumericUpDown();)</param>
        public static void SetDynamicControl(string property, dynamic configSetting, CustomNumericUpDown customControl)
        {
            try
            {
                // Get the control and clear out useless stuf
                customControl.ResetControl();
                customControl.Enabled = true;

                int min, max, step, curr;
                bool auto;
                dynamic discreteData;

                // when the setting is null then the controll is disabled
                if (configSetting == null)
                {
                    customControl.AutoData.Checked = false;
                    customControl.Enabled = false;
                    customControl.Value = 0;
                    return;
                }

                // decode the current value
                curr = ((configSetting.Default != null) ? int.Parse(configSetting.Default.Value) : 0);
                // Auto is a presence flag, so any non-null Auto node turns automatic mode on.
                auto = configSetting.Auto != null;

                // auto is available only when the setting provides it
                customControl.AutoData.Checked = auto;
                customControl.AutoData.Enabled = auto;

                // without manual data there is nothing more to set up
                if (configSetting.Manual == null)
                {
                    // Leaves the control enabled with only the auto state set and no range
                    // applied.
                    return;
                }

                // decode all other values
                min = ((configSetting.Manual.min != null) ? int.Parse(configSetting.Manual.min.Value) : 0);
                max = ((configSetting.Manual.max != null) ? int.Parse(configSetting.Manual.max.Value) : 100);
                step = ((configSetting.Manual.step != null) ? int.Parse(configSetting.Manual.step.Value) : 1);

                if (configSetting.Manual.DiscreteValue != null)
                {
                    // Get all discrete data in case its provided
                    discreteData = configSetting.Manual.DiscreteValue;

                    // Set Min and Max value
                    if (min != max)
                    {
                        // A span wider than 100 with step 1 would make more than 100 list items,
                        // so it gets a numeric field instead. With a larger step, even a wide span
                        // is listed.
                        if ((max - min) > 100 && step == 1)
                        {
                            customControl.SetControlType(true);
                            // Default keeps the reported value before it is clamped into range, so
                            // the unclamped value stays available.
                            customControl.Default = curr;
                            curr = Normalize(min, max, curr);
                            SetDefaultsToNumericControl(customControl, min, max, step, curr);
                            SetAutoControlStatus(customControl, true);
                        }
                        else
                        {
                            customControl.SetControlType(false);
                            customControl.Default = curr;
                            customControl.CapMax = max;
                            customControl.CapMin = min;

                            curr = Normalize(min, max, curr);

                            // Ordering the bounds lets the loop run upward even when the device
                            // reports min above max.
                            int loopMin = (min > max) ? max : min;
                            int loopMax = (min > max) ? min : max;

                            // add items
                            Dictionary<string, string> dictstr = new Dictionary<string, string>();
                            // Walks the range inclusively from the lower to the higher bound, so
                            // min 0, max 10 and step 5 gives items 0, 5 and 10. A zero or negative
                            // step never advances i and the loop does not end.
                            for (int i = loopMin; i < loopMax + step; i = i + step)
                            {
                                // Clamps each step value into the range. When the span is not a
                                // multiple of step, the last i passes loopMax and is clamped back
                                // to it.
                                int outOfBoundMin = Normalize(loopMin, loopMax, i);

                                // populate the dictionary with discrete dtata
                                if (discreteData != null)
                                {
                                    if (property == "Quality")
                                    {
                                        PopulateQuality(discreteData, dictstr, i, outOfBoundMin);
                                    }
                                    else if (property == "Bitrate" || property == "AudioInSource" || property == "RtpProtocol")
                                    {
                                        // These properties take their keys from the entry's own
                                        // tag, not from the step value, and discreteData is
                                        // indexed by the raw value i. A repeated tag makes Add
                                        // throw.
                                        dictstr.Add((string)discreteData[i].tag.Value, (string)discreteData[i].text.Value);
                                    }
                                    else
                                    {
                                        // add as is
                                        dictstr.Add(Convert.ToString(outOfBoundMin), (string)discreteData[i].text.Value);
                                    }
                                }

                            }

                            // populate the data in the combo
                            PopulateDataOnCombobox(customControl, curr, dictstr);

                            // select the current value; if the list does not hold it, select the default
                            if (!dictstr.ContainsKey(Convert.ToString(curr)))
                            {
                                // when it does not contian, set default
                                ((ComboBox)customControl.DataControl).SelectedValue = Convert.ToString(customControl.Default.Value);
                            }

                            SetAutoControlStatus(customControl, false);
                        }
                    }
                    else
                    {
                        customControl.SetControlType(true);
                        customControl.Default = curr;
                        customControl.CapMax = max;
                        customControl.CapMin = min;
                        // A single allowed value makes min, max and current all the same number.
                        customControl.Current = curr;
                        SetAutoControlStatus(customControl, true);
                        if (discreteData != null)
                        {
                            customControl.SetControlType(false);
                            ((ComboBox)customControl.DataControl).Enabled = true;
                            Dictionary<string, string> dictstr = new Dictionary<string, string>();
                            // With min equal to max, DiscreteValue is read as a single entry with
                            // tag and text, not as a list indexed by value.
                            dictstr.Add((string)discreteData.tag.Value, (string)discreteData.text.Value);
                            PopulateDataOnCombobox(customControl, curr, dictstr);
                        }
                        else
                        {
                            customControl.SetControlType(true);
                            customControl.Default = curr;
                            curr = Normalize(min, max, curr);
                            SetDefaultsToNumericControl(customControl, min, max, step, curr);
                            ((NumericUpDown)customControl.DataControl).Enabled = true;
                        }
                    }
                }
                else
                {
                    customControl.SetControlType(true);
                    customControl.Default = curr;
                    // Swaps reversed bounds so the numeric field always receives lower before
                    // upper.
                    int lowerBound = (min > max) ? max : min;
                    int upperBound = (min > max) ? min : max;
                    curr = Normalize(lowerBound, upperBound, curr);
                    SetDefaultsToNumericControl(customControl, lowerBound, upperBound, step, curr);
                    // Bitrate is only edited from its discrete list, so the field is shown without
                    // being editable.
                    if (property == "Bitrate")
                    {
                        customControl.Enabled = false;
                    }
                    SetAutoControlStatus(customControl, true);
                }
            }
            catch (Exception e)
            {
                // Rethrowing the caught exception this way resets its stack trace to this method.
                throw e;
            }
        }
    }
}
