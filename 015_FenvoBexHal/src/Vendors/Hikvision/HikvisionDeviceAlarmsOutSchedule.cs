/*
 * Adapts the inherited recording-schedule form to alarm output schedules, mirroring the alarm
 * input form. The list-taking constructor keeps the given schedule list, hides recording-type
 * choices and applies a localized header. Saving is gated on time-period validation, and the
 * reboot warning can be hidden on request.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class HikvisionDeviceAlarmsOutSchedule : HikvisionDeviceRecordingSchedule
    {
        #region public
        public HikvisionDeviceAlarmsOutSchedule()
        {
        }

        public HikvisionDeviceAlarmsOutSchedule(List<HikvisionStateCamera.HikvisionStateCameraSchedule> scheduleList)
            : this()
        {
            _scheduleList = scheduleList;
            ShowRecordingType(false);
            Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsOutScheduleHeader);
        }

        public override bool Save()
        {
            // SaveState is reached only when ValidateTimePeriods returns true, because && stops at
            // the first false.
            return ValidateTimePeriods() && SaveState();
        }

        public void ClearRebootLabel()
        {
            // Both reboot-warning labels are cleared together so no orphan asterisk remains.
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
        #endregion

        #region private
        private void InitializeComponent()
        {
            SuspendLayout();
            comboboxRecordTypeAllDay.TabIndex = 3; // Change the tab order so the menu is btwn 'all day' and the menu locker (LWDAGENT-2272)
            groupBox_Container.Size = new Size(531, 199);
            buttonOk.Location = new Point(380, 283);
            buttonCancel.Location = new Point(476, 283);
            labelRecordTypeAllDay.TabIndex = 2;
            checkBoxAllDay.TabIndex = 1;
            buttonCopy.Location = new Point(200, 283);
            comboBoxParamAllDay.TabIndex = 5;
            labelParamAllDay.TabIndex = 4;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(572, 326);
            Name = "HikvisionDeviceAlarmsOutSchedule";
            Text = "HikvisionDeviceAlarmsOutSchedule";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
