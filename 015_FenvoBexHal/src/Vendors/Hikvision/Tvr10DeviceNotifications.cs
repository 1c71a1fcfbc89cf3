/*
 * Shows the notification page for a TVR10 recorder on the shared Hikvision notifications form. The
 * notification-type drop-down lists six types keyed 0 to 5. LoadStateNotifications uses the
 * selected key to index the device's notification list and fill the check boxes.
 * SaveStateNotification writes the check boxes back, storing the one alarm-output check box into
 * both the trigger flag and the first output alarm.
 */
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvr10DeviceNotifications : HikvisionDeviceNotifications
    {
        #region Constructors

        public Tvr10DeviceNotifications(HikvisionStateDevice deviceState) 
            : base(deviceState)
        {
            HideControls();
        }
        
        public Tvr10DeviceNotifications(HikvisionStateDevice deviceState, ConfigMode mode) 
            : base(deviceState, mode)
        {
            HideControls();
        }
        
        #endregion

        /// <summary>
        /// The digital-output list is hidden and the e-mail check box is disabled, but the e-mail
        /// value is still loaded and saved.
        /// </summary>
        private void HideControls()
        {
            checkedListBoxTriggerDigitalOutput.Visible = false;
            checkBoxSendEmailNotification.Enabled = false;
            checkBoxSendEmailNotification.Enabled = false;
        }

        protected override void PopulateNotificationTypes()
        {
            // Each key becomes the index into _deviceState.Notifications.Notifications in
            // LoadStateNotifications, so the keys must stay in step with that list's order.
            Dictionary<int, string> notificationMap = new Dictionary<int, string>();
            notificationMap.Add(0, CoordinatorText.GetText(TextId.Diagnostics_StatusDiskFull));
            notificationMap.Add(1, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsDiskFailureType));
            notificationMap.Add(2, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsNetworkErrorType));
            notificationMap.Add(3, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsIPConflictType));
            notificationMap.Add(4, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsIllegalAccessType));
            notificationMap.Add(5, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsMismatchType));
            comboBoxNotificationType.DataSource = new System.Windows.Forms.BindingSource(notificationMap, null);
            comboBoxNotificationType.DisplayMember = "value";
            comboBoxNotificationType.ValueMember = "key";
        }

        protected override void LoadStateNotifications(int notificationType)
        {
            HikvisionStateNotification notificationState = _deviceState.Notifications.Notifications[notificationType];
            ConfigUtilities.SetValue(checkBoxBuzzerNotification, notificationState.NotificationTypeBuzzerOnAlarm);
            ConfigUtilities.SetValue(checkBoxUploadToClientNotification, notificationState.NotificationTypeUploadToClientOnAlarm);
            ConfigUtilities.SetValue(checkBoxSendEmailNotification, notificationState.NotificationTypeSendEmailOnAlarm);

            //There's a digital output, so we've got to handle this legacy mess...
            if (notificationState.NotificationTypeTriggerAlarmOutOnAlarm != null)
            {
                if (notificationState.OutputAlarms[0] != null)
                {
                    if (notificationState.NotificationTypeTriggerAlarmOutOnAlarm == true)
                    {
                        if (notificationState.OutputAlarms[0] == true)
                        {
                            checkBoxTriggerAlarmOutNotification.Checked = true;
                            // The early returns keep the indeterminate assignment below from
                            // overwriting a known value.
                            return;
                        }
                    }
                    checkBoxTriggerAlarmOutNotification.Checked = false;
                    return;
                }
            }
            checkBoxTriggerAlarmOutNotification.CheckState = System.Windows.Forms.CheckState.Indeterminate;
        }

        protected override void SaveStateNotification(HikvisionStateNotification notificationState)
        {
            notificationState.NotificationTypeBuzzerOnAlarm = ConfigUtilities.GetValue(checkBoxBuzzerNotification);
            notificationState.NotificationTypeUploadToClientOnAlarm = ConfigUtilities.GetValue(checkBoxUploadToClientNotification);
            notificationState.NotificationTypeSendEmailOnAlarm = ConfigUtilities.GetValue(checkBoxSendEmailNotification);
            // Both fields get the same check-box value, so after a save the trigger flag and the
            // first output alarm agree.
            notificationState.NotificationTypeTriggerAlarmOutOnAlarm = ConfigUtilities.GetValue(checkBoxTriggerAlarmOutNotification);
            notificationState.OutputAlarms[0] = ConfigUtilities.GetValue(checkBoxTriggerAlarmOutNotification);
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
