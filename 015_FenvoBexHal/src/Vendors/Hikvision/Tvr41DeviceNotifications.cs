/*
 * Provides a Hikvision notifications form whose notification-type combo box offers eight fixed
 * events coded 0 through 7, with device state and optional config mode passed to the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvr41DeviceNotifications : HikvisionDeviceNotifications
    {
        #region MemberVariables

        private System.ComponentModel.IContainer components;

        #endregion Member Variables
        #region IDisposable Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each constructor calls this after the base constructor, creating the container that
        /// Dispose later releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Tvr41DeviceNotifications";
        }
        #endregion IDisposable Methods

        #region Constructors
        public Tvr41DeviceNotifications(HikvisionStateDevice deviceState) :
            base(deviceState)
        {
            InitializeComponent();
        }

        public Tvr41DeviceNotifications(HikvisionStateDevice deviceState, ConfigMode mode) :
            base(deviceState, mode)
        {
            InitializeComponent();
        }
        #endregion Constructors

        #region Methods
        protected override void PopulateNotificationTypes()
        {

            // These keys are the codes the combo box reports as its selected value; Add throws on
            // a repeated key.
            Dictionary<int, string> notificationTypes = new Dictionary<int, string>();
            notificationTypes.Add(0, "Disk Full");
            notificationTypes.Add(1, "Disk Failure");
            notificationTypes.Add(2, "Network Error");
            notificationTypes.Add(3, "IP Address Conflict");
            notificationTypes.Add(4, "Illegal Access");
            notificationTypes.Add(5, "NTSC/PAL Mismatch");
            notificationTypes.Add(6, "Video Exception");
            notificationTypes.Add(7, "Record Exception");

            // The bound items are key/value pairs, so the names show as text while SelectedValue
            // yields the integer code.
            comboBoxNotificationType.DataSource = new BindingSource(notificationTypes, null);
            comboBoxNotificationType.DisplayMember = "value";
            comboBoxNotificationType.ValueMember = "key";
        }

        #endregion Methods
    }
}
