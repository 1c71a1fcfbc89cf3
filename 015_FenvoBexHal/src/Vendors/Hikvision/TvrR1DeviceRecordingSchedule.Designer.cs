using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class TvrR1DeviceRecordingSchedule : TvrR2DeviceRecordingSchedule
    {

        public TvrR1DeviceRecordingSchedule()
        {

        }

        public TvrR1DeviceRecordingSchedule(List<HikvisionStateCamera.HikvisionStateCameraSchedule> scheduleList)
            : base( scheduleList)
        {
        }

        protected override void LocalizeRecordType()
        {
            string strAlways = string.Format("{0} ({1})", CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextAlways), "HQ");
            string strMotion = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextMotionDetection);
            string strAlarm = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextAlarmRecord);
            string strMotionOrAlarm = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextMotionOrAlarm);
            string strMotionAndAlarm = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextMotionAndAlarm);
            string strCommand = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextCommand);
            string strLowQualityAlways = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextAlwaysLowQuality);
            string strAlwaysOrEvent = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextAlwaysOrEvent);
            string strLowQualityAlwaysOrEvent = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextAlwaysLowQualityorEvent);
            comboboxRecordTypeAllDay.DataSource = new String[]{
                strAlways, strMotion, strAlarm, strMotionOrAlarm, strMotionAndAlarm, strCommand, strLowQualityAlways, strAlwaysOrEvent, strLowQualityAlwaysOrEvent };
        }

        protected override void CreateControls()
        {
            for (int i = 0; i < _visiblePeriodCount; i++)
            {
                TvrR1SchedulePeriod control = 
                    new TvrR1SchedulePeriod(string.Format("Period {0}", i + 1));
                control.ShowParam(_showParameters);
                control.ShowRecordingType(_showRecordingType);
                control.ShowRecordingTypeCommand(_showRecordingTypeCommand);
                flowLayoutPanel_Main.Controls.Add(control);
                _schedulePeriodControls.Add(control);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
      
    }
}
