/*
 * Schedule dialog for one device type; it reuses the base schedule editor but keeps the reboot
 * warnings and the all-day parameter controls hidden.
 */
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Collections.Generic;
namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvn20DeviceRecordingSchedule : HikvisionDeviceRecordingSchedule
    {
        #region Constructors
        public Tvn20DeviceRecordingSchedule()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The schedule list is handed to the base editor, and the warning and all-day controls are
        /// hidden once construction is done.
        /// </summary>
        public Tvn20DeviceRecordingSchedule(List<HikvisionStateCamera.HikvisionStateCameraSchedule> scheduleList)
            : base(scheduleList)
        {
            labelRebootWarning.Visible = false;
            labelRebootWarningAsterisk.Visible = false;
            labelParamAllDay.Visible = false;
            comboBoxParamAllDay.Visible = false;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Hides the all-day controls again after the base call, so they stay hidden whatever value
        /// show has.
        /// </summary>
        public override void ShowRecordingType(bool show)
        {
            base.ShowRecordingType(show);
            labelParamAllDay.Visible = false;
            comboBoxParamAllDay.Visible = false;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only creates the container that Dispose releases; the parameterless constructor is the
        /// one that calls this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            
        }

        #endregion


    }
}
