/*
 * Fills the rotation combo box on this recording settings control. When defaults are not
 * requested, the choices come from the camera's reported rotation range, and the camera's current
 * rotation is selected. Otherwise it binds the default choices.
 */
using System;
using System.Windows.Forms;
using System.Management;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Web;
using System.Drawing.Imaging;

namespace FenvoBex.Hal.Vendors.Elrevex
{
  public partial class SvrDeviceConfigurationRecordingUi : UserControl
    {
        private void BindRotationData(bool isDefault)
        {
            if (!isDefault)
            {
                BindRotationDataFromConfig();
            }
            else
            {
                BindDefaultRotationData();
            }
        }

        private void BindRotationDataFromConfig()
        {
            List<string> rotationList = null;
            var cameraData = _cameraData.SvrStateCamera;
            if (cameraData.JsonCameraCaps.VideoSource.Rotation != null)
            {
                rotationList = new List<string>();

                int minValue = cameraData.JsonCameraCaps.VideoSource.Rotation.min;
                int maxValue = cameraData.JsonCameraCaps.VideoSource.Rotation.max;
                int stepValue = cameraData.JsonCameraCaps.VideoSource.Rotation.step;
                // Walks from min to max inclusive in step increments. For example, min 0, max 359
                // and step 90 yields 0, 90, 180 and 270.
                for (int rotationValue = minValue; rotationValue < maxValue + 1; rotationValue = rotationValue + stepValue)
                {
                    // Only right angles are offered. With step 45, the values 45, 135 and so on
                    // are skipped.
                    if (rotationValue == 0 || rotationValue == 90 || rotationValue == 180 || rotationValue == 270)
                    {
                        rotationList.Add(Convert.ToString(rotationValue));
                    }
                }
                BindingSource bindingSource = new BindingSource();
                bindingSource.DataSource = rotationList;
                // Clearing the data source before assigning the new one drops the old items.
                comboBoxRotationValue.DataSource = null;
                comboBoxRotationValue.DataSource = bindingSource;
                comboBoxRotationValue.EndUpdate();
                // Set after binding so the current rotation shows as the selection.
                comboBoxRotationValue.Text = cameraData.VideoSource.Rotation;
            }
            else 
            {
                // The camera reports no rotation capability, so the list is emptied and the
                // control is disabled.
                comboBoxRotationValue.DataSource = null;
                comboBoxRotationValue.Enabled=false;
            }
        }
    }
}
