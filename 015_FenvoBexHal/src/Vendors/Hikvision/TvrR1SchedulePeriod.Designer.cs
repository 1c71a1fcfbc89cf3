using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class TvrR1SchedulePeriod : TvrR2SchedulePeriod
    {
        private IContainer components;

        public TvrR1SchedulePeriod()
        {

        }

        public TvrR1SchedulePeriod(string title)
            : base(title)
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
            string strLowQualityAlwaysOrEvent = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextAlwaysLowQualityorEvent);
            string strAlwaysOrEvent = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextAlwaysOrEvent);
            comboBoxPeriodRecordingType.DataSource =  new String[]{
                strAlways, strMotion, strAlarm, strMotionOrAlarm, strMotionAndAlarm, strCommand, strLowQualityAlways, strAlwaysOrEvent, strLowQualityAlwaysOrEvent };
                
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
