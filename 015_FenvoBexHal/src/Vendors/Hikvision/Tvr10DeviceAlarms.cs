/*
 * Alarm configuration control for TVR10 recorders that narrows the base Hikvision alarm form to a
 * single alarm output. Both constructors that take a device state reset the output selector and
 * the copy-to list to the one entry "1". The constructor without a mode also disables the copy-to
 * controls.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvr10DeviceAlarms : HikvisionDeviceAlarms
    {
        /// <summary>
        /// Designer container, released in Dispose when set.
        /// </summary>
        private IContainer components;

        // constructors /////////////////////////////////////////////////////////
        public Tvr10DeviceAlarms()
        {
            InitializeComponent();
        }

        public Tvr10DeviceAlarms( HikvisionStateDevice deviceState )
            : base( deviceState )
        {
            InitializeComponent();

            comboBoxAlarmOutputNumber.Items.Clear();
            comboBoxAlarmOutputNumber.Items.AddRange( new object[] { "1" } );
            // Index 0 is valid only because one item was just added.
            comboBoxAlarmOutputNumber.SelectedIndex = 0;

            checkedListBox_AlarmOutCopyTo.Items.Clear();
            checkedListBox_AlarmOutCopyTo.Items.AddRange( new object[] { "1" } );

            // With a single output there is nothing to copy to, so the copy-to label, list and
            // button are disabled.
            labelAlarmOutCopyToDescription.Enabled = false;
            labelAlarmOutCopyTo.Enabled = false;
            checkedListBox_AlarmOutCopyTo.Enabled = false;
            buttonAlarmOutCopy.Enabled = false;
        }

        public Tvr10DeviceAlarms( HikvisionStateDevice deviceState, ConfigMode mode )
            : base( deviceState, mode )
        {
            // InitializeComponent is not called here, so components stays null and Dispose skips
            // it.
            comboBoxAlarmOutputNumber.Items.Clear();
            comboBoxAlarmOutputNumber.Items.AddRange( new object[] { "1" } );
            comboBoxAlarmOutputNumber.SelectedIndex = 0;

            checkedListBox_AlarmOutCopyTo.Items.Clear();
            checkedListBox_AlarmOutCopyTo.Items.AddRange( new object[] { "1" } );
        }

        // methods ///////////////////////////////////////////////////////////////
        #region form override methods
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
