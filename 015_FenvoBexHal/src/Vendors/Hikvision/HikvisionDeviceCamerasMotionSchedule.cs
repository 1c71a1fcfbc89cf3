/*
 * Edits a motion schedule using the recording schedule form. It takes the camera's schedule list,
 * hides the recording type choice and shows its own localized title. Save succeeds only when the
 * time periods validate and the state is stored.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class HikvisionDeviceCamerasMotionSchedule : HikvisionDeviceRecordingSchedule
    {
        public HikvisionDeviceCamerasMotionSchedule()
        {
        }

        public HikvisionDeviceCamerasMotionSchedule(List<HikvisionStateCamera.HikvisionStateCameraSchedule> scheduleList)
            : this()
        {
            _scheduleList = scheduleList;

            ShowRecordingType(false);

            Text = CoordinatorText.GetText(TextId.HikvisionMotionScheduleSetupTitle);
        }

        /// <summary>
        /// Short-circuits: SaveState runs only after ValidateTimePeriods passes, and the result
        /// reflects both steps.
        /// </summary>
        public override bool Save()
        {
            return ValidateTimePeriods() && SaveState();
        }

        /// <summary>
        /// Hides both parts of the reboot warning, the text and its asterisk.
        /// </summary>
        public void ClearRebootLabel()
        {
            labelRebootWarning.Visible = false;
            labelRebootWarningAsterisk.Visible = false;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            comboboxRecordTypeAllDay.TabIndex = 3;
            groupBox_Container.Size = new System.Drawing.Size(565, 199);
            buttonOk.Location = new System.Drawing.Point(414, 283);
            buttonCancel.Location = new System.Drawing.Point(510, 283);
            labelRecordTypeAllDay.TabIndex = 2;
            checkBoxAllDay.TabIndex = 1;
            buttonCopy.Location = new System.Drawing.Point(200, 283);
            comboBoxParamAllDay.TabIndex = 5;
            labelParamAllDay.TabIndex = 4;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(519, 298);
            Name = "HikvisionDeviceCamerasMotionSchedule";
            Text = "Motion Schedule Setup";
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
