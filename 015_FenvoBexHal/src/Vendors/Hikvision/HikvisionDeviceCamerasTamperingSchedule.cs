/*
 * Edits a tampering schedule using the motion schedule form. The constructor runs the
 * parameterless base constructors rather than the list overload. It therefore assigns the schedule
 * list, hides the recording type and sets its own title itself. The inherited Save still requires
 * the time periods to validate before the state is stored.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class HikvisionDeviceCamerasTamperingSchedule : HikvisionDeviceCamerasMotionSchedule
    {
        public HikvisionDeviceCamerasTamperingSchedule(List<HikvisionStateCamera.HikvisionStateCameraSchedule> scheduleList)
        {
            _scheduleList = scheduleList;

            ShowRecordingType(false);

            Text = CoordinatorText.GetText(TextId.HikvisionDeviceCameraTamperingScheduleHeader);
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
            comboboxRecordTypeAllDay.TabIndex = 2;
            groupBox_Container.Size = new System.Drawing.Size(531, 199);
            groupBox_Container.TabIndex = 4;
            buttonOk.Location = new System.Drawing.Point(380, 283);
            buttonCancel.Location = new System.Drawing.Point(476, 283);
            checkBoxAllDay.TabIndex = 1;
            buttonCopy.Location = new System.Drawing.Point(200, 283);
            comboBoxParamAllDay.TabIndex = 3;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(572, 326);
            Name = "HikvisionDeviceCamerasTamperingSchedule";
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
