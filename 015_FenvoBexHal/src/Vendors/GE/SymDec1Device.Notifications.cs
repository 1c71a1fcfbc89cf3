/*
 * Reuses the inherited notifications panel without changing any controls; each constructor
 * forwards its arguments to the base and then runs InitializeComponent, which only allocates a
 * container.
 */
namespace FenvoBex.Hal.Vendors.GE
{
    public class SymDec1DeviceNotifications : SymDec4DeviceNotifications
    {
        private System.ComponentModel.IContainer components;

        public SymDec1DeviceNotifications()
        {
            InitializeComponent();
        }

        public SymDec1DeviceNotifications(SymDec4StateDevice deviceState)
            : base(deviceState)
        {
            InitializeComponent();
        }

        public SymDec1DeviceNotifications(SymDec4StateDevice deviceState, ConfigMode configMode)
            : base(deviceState, configMode)
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent always assigns components here, so disposing releases that container
        /// before the base cleans up its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
