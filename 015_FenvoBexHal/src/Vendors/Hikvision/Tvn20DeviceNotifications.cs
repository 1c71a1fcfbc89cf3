/*
 * Fills a notification-type combo box and copies one notification type's settings between a
 * HikvisionStateNotification and the page's check boxes and output list. The first maxAnalogAlmout
 * items of the output list map to OutputAlarms indices 0 to maxAnalogAlmout-1, and every later
 * item maps to an index starting at 32. LoadStateNotifications reads the entry for the chosen type
 * from _deviceState, and SaveStateNotification writes the same controls back into the notification
 * object it is handed, using the same index mapping.
 */
using System.Collections.Generic;
using System.Windows.Forms;

#region Using Directives
using FenvoBex.Hal;

#endregion

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Notification page of Hikvision devices
    /// </summary>
    public class Tvn20DeviceNotifications : HikvisionDeviceNotifications
    {
        /// <summary>
        /// Number of leading output-list items mapped directly to OutputAlarms indices, and the
        /// list position where the offset mapping starts.
        /// </summary>
        protected int maxAnalogAlmout = 4;

        public Tvn20DeviceNotifications(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
        }

        public Tvn20DeviceNotifications(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
        }

        #region implemented abstract members of DeviceNotificatons

        protected override void PopulateNotificationTypes()
        {
            // Keys are the type codes shown in the combo box; codes 5 and 6 are not listed, so
            // they cannot be selected here.
            Dictionary<int, string> notificationTypeList = new Dictionary<int, string> {
                { 0, CoordinatorText.GetText(TextId.Diagnostics_StatusDiskFull) },
                { 1, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsDiskFailureType) },
                { 2, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsNetworkErrorType) },
                { 3, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsIPConflictType) },
                { 4, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsIllegalAccessType) },
                { 7, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsRecordExceptionType) }
            };
            ConfigUtilities.BindComboBoxWithValues(comboBoxNotificationType, notificationTypeList);
        }

        protected override void LoadStateNotifications(int notificationType)
        {
            HikvisionStateNotification aNotification = _deviceState.Notifications.Notifications[notificationType];
            ConfigUtilities.SetValue(checkBoxBuzzerNotification, aNotification.NotificationTypeBuzzerOnAlarm);
            ConfigUtilities.SetValue(checkBoxUploadToClientNotification, aNotification.NotificationTypeUploadToClientOnAlarm);
            ConfigUtilities.SetValue(checkBoxSendEmailNotification, aNotification.NotificationTypeSendEmailOnAlarm);
            ConfigUtilities.SetValue(checkBoxTriggerAlarmOutNotification, aNotification.NotificationTypeTriggerAlarmOutOnAlarm);

            // If the stored trigger-alarm-out flag is off, every list item is cleared and the
            // stored OutputAlarms values are not shown.
            if (aNotification.NotificationTypeTriggerAlarmOutOnAlarm == true)
            {
                
                for (int i = 0; i < maxAnalogAlmout; i++)
                {
                    // OutputAlarms entries are nullable; a null entry in this leading block shows
                    // as Indeterminate, while a null entry in the later block shows as Unchecked.
                    if (aNotification.OutputAlarms[i] != null)
                    {
                        this.checkedListBoxTriggerDigitalOutput.SetItemChecked(i, aNotification.OutputAlarms[i].Value);
                    }
                    else
                    {
                        this.checkedListBoxTriggerDigitalOutput.SetItemCheckState(i, CheckState.Indeterminate);
                    }
                }
                int alarmDigitalOffset = 32;
                for (int i = maxAnalogAlmout; i < checkedListBoxTriggerDigitalOutput.Items.Count; i++)
                {
                    // Worked example with maxAnalogAlmout at 4: list item 4 reads
                    // OutputAlarms[4-4+32] = OutputAlarms[32], and item 5 reads OutputAlarms[33].
                    if (aNotification.OutputAlarms[i - maxAnalogAlmout + alarmDigitalOffset] != null)
                    {
                        this.checkedListBoxTriggerDigitalOutput.SetItemChecked(i, aNotification.OutputAlarms[i - maxAnalogAlmout + alarmDigitalOffset].Value);
                    }
                    else
                    {
                        this.checkedListBoxTriggerDigitalOutput.SetItemCheckState(i, CheckState.Unchecked);
                    }
                }

            }
            else
            {
                for (int i = 0; i < checkedListBoxTriggerDigitalOutput.Items.Count; i++)
                {
                    this.checkedListBoxTriggerDigitalOutput.SetItemCheckState(i, CheckState.Unchecked);
                }
            }
            // The list is enabled only while the trigger-alarm-out check box, set a few lines
            // above, is checked.
            this.checkedListBoxTriggerDigitalOutput.Enabled = this.checkBoxTriggerAlarmOutNotification.Checked;
        }

        protected override void SaveStateNotification(HikvisionStateNotification notificationState)
        {
            notificationState.NotificationTypeBuzzerOnAlarm = ConfigUtilities.GetValue(checkBoxBuzzerNotification);
            notificationState.NotificationTypeUploadToClientOnAlarm = ConfigUtilities.GetValue(checkBoxUploadToClientNotification);
            notificationState.NotificationTypeTriggerAlarmOutOnAlarm = ConfigUtilities.GetValue(checkBoxTriggerAlarmOutNotification);
            notificationState.NotificationTypeSendEmailOnAlarm = ConfigUtilities.GetValue(checkBoxSendEmailNotification);

            // Every list item is written back, even when trigger-alarm-out is unchecked, so the
            // cleared items from loading are saved as they appear.
            for (int i = 0; i < maxAnalogAlmout; i++)
            {
                notificationState.OutputAlarms[i] = checkedListBoxTriggerDigitalOutput.GetItemChecked(i);
            }
            int alarmDigitalOffset=32;
            for (int i = maxAnalogAlmout; i < checkedListBoxTriggerDigitalOutput.Items.Count; i++)
            {
                // Uses the same offset of 32 as loading, so each list item is saved to the same
                // OutputAlarms index it was loaded from.
                notificationState.OutputAlarms[i-maxAnalogAlmout+alarmDigitalOffset] = checkedListBoxTriggerDigitalOutput.GetItemChecked(i);
            }
        }

        #endregion


    }
}
