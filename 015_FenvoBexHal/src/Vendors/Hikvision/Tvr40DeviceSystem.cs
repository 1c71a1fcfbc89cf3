using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Shows system configuration for a DVSRxU.
    /// </summary>
    public class Tvr40DeviceSystem : DVSRxUDeviceSystem
    {
        private System.ComponentModel.IContainer components;

        #region Construction and Destruction

        /// <summary>
        /// Hack to keep the designer happy.
        /// </summary>
        public Tvr40DeviceSystem()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="deviceState"></param>
        public Tvr40DeviceSystem(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="deviceState"></param>
        /// <param name="mode"></param>
        public Tvr40DeviceSystem(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {

        }

        #endregion

        /// <summary>
        /// Displays the combo boxes that users can change for this device. This should be
        /// the same for this and DVSRxU.
        /// </summary>
        protected override void PopulateRs232DropDowns()
        {
            // The base class fills the drop-downs first. The settings below are applied
            // afterwards, so they override whatever the base set on the text-insertion checkbox.
            base.PopulateRs232DropDowns();

            // A blank bulk template is built without reading a device. In that mode the checkbox
            // is left exactly as the base class set it.
            if (_mode != ConfigMode.BulkBlank)
            {
                checkBoxRs232PosTextOverlayEnable.Visible = true;
                checkBoxRs232PosTextOverlayEnable.Enabled = true;
                // The label comes from the localized text table, replacing any designer text.
                checkBoxRs232PosTextOverlayEnable.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemCheckboxEnableTextInsertion);
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The base Dispose runs even when no container was created, so base-class controls are
            // still released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion

    }
}
