/*
 * Adapts the inherited system settings panel so that daylight-saving bias is set in minutes from a
 * combo box. After every constructor it shows the bias controls and hides the start and end minute
 * inputs.
 */
using System;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class TvrR1DeviceSystem : TvrR2DeviceSystem
    {

        public TvrR1DeviceSystem()
            : base()
        {
            HideControls();
        }

        public TvrR1DeviceSystem(HikvisionStateDevice deviceState)
            : base(deviceState, ConfigMode.Single)
        {
            HideControls();
        }

        public TvrR1DeviceSystem(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
            HideControls();
        }

        /// <summary>
        /// Runs after the base constructor in all three overloads, so these visibility settings
        /// replace whatever the base layout applied.
        /// </summary>
        private void HideControls()
        {
            labelDstBias.Visible = true;
            labelDstBiasMinutes.Visible = true;
            comboBoxDstBiasMinute.Visible = true;

            numericUpDownDstStartOnMinute.Visible = false;
            labelDstStartOnMinute.Visible = false;

            numericUpDownDstEndOnMinute.Visible = false;
            labelDstEndOnMinute.Visible = false;
        }
    }
}
