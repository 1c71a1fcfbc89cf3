/*
 * Adapts the Hikvision alarm page to TVR11 recorders by changing how the alarm-audio controls
 * respond to being enabled or disabled.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
    using Hikvision;

    public class Tvr11DeviceAlarms : HikvisionNetraDeviceAlarms
    {
        #region Constructors

        public Tvr11DeviceAlarms() { }

        public Tvr11DeviceAlarms(HikvisionStateDevice deviceState) : base(deviceState) { }

        public Tvr11DeviceAlarms(HikvisionStateDevice deviceState, ConfigMode mode) : base(deviceState, mode) { }

        #endregion

        /// <summary>
        /// The audio button, label and output list follow enable, but the advanced settings group
        /// is enabled either way, so turning audio off does not lock those settings.
        /// </summary>
        protected override void EnableAlarmAudioControls(bool enable)
        {
            //Exception handling to support TVR10/11 DVRs
            cmdAlarmAudio.Enabled = enable;
            labelAudioOutput.Enabled = enable;
            comboBoxAudioOutput.Enabled = enable;
            groupBoxAdvancedSettings.Enabled = true; //Always
        }

        #region Initialize Components

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
