/*
 * Adapts the inherited recording-schedule form to alarm input schedules. The list-taking
 * constructor stores the caller's schedule list in the inherited field, hides the recording-type
 * controls and sets a localized header. Save then checks time periods before persisting, and
 * ClearRebootLabel lets callers suppress the reboot warning.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class HikvisionDeviceAlarmsInSchedule : HikvisionDeviceRecordingSchedule
    {
        #region public
        public HikvisionDeviceAlarmsInSchedule()
        {
        }

        public HikvisionDeviceAlarmsInSchedule(List<HikvisionStateCamera.HikvisionStateCameraSchedule> scheduleList)
            : this()
        {
            _scheduleList = scheduleList;
            ShowRecordingType(false);
            Text = CoordinatorText.GetText(TextId.HikvisionAlarmInputScheduleFormHeader);
        }

        public override bool Save()
        {
            // Because && short-circuits, SaveState runs only when ValidateTimePeriods returns
            // true; a failed validation returns false without saving.
            return ValidateTimePeriods() && SaveState();
        }

        public void ClearRebootLabel()
        {
            // The warning text and its asterisk are hidden together so neither stays visible
            // alone.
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
            labelRecordType.TabIndex = 1;
            buttonCopy.Location = new Point(200, 283);
            comboBoxParamAllDay.TabIndex = 5;
            labelParamAllDay.TabIndex = 4;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(572, 326);
            Name = "HikvisionDeviceAlarmsInSchedule";
            Text = "HikvisionDeviceAlarmsInSchedule";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
