/*
 * Configures per-event notifications for one device model. The event-type list is built from fixed
 * codes, plus an array-fault code added only when the device reports RAID support. Choosing a type
 * loads its buzzer, upload, email and alarm-out flags and the check state of each output. The
 * private _enableDigitalAlmOut flag links LoadStateNotifications with the ItemCheck handler:
 * loading raises it before changing digital-output items and may lower it afterwards, which makes
 * the handler undo later changes to those items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvn50DeviceNotifications : HikvisionNetraDeviceNotifications
    {
        private bool isRaidSupported;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// When false, ItemCheck rejects changes to items at or above maxAnalogAlmout. It starts
        /// true so the first load can set them.
        /// </summary>
        private bool _enableDigitalAlmOut = true;

        public Tvn50DeviceNotifications(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
            InitializeComponent();
        }

        public Tvn50DeviceNotifications(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
            InitializeComponent();
        }

        protected override void PopulateNotificationTypes()
        {
            // Keys are notification type codes and are not contiguous: 5, 6, 9 and 10 are skipped,
            // and 8 appears only with RAID support.
            Dictionary<int, string> notificationValues = new Dictionary<int, string>();
            notificationValues.Add(0, CoordinatorText.GetText(TextId.Diagnostics_StatusDiskFull));
            notificationValues.Add(1, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsDiskFailureType));
            notificationValues.Add(2, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsNetworkErrorType));
            notificationValues.Add(3, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsIPConflictType));
            notificationValues.Add(4, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsIllegalAccessType));
            notificationValues.Add(7, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsRecordExceptionType));
            // Read from the device state each time the type list is built, so the array-fault
            // entry follows the current RAID setting.
            isRaidSupported = _deviceState.StateNetraAdvSystem.IsRaidSupported;
            if (isRaidSupported)
            {
                notificationValues.Add(8, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsAbnormalArrayType));
            }
            notificationValues.Add(11, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsHotSpareExceptionType));
            ConfigUtilities.BindComboBoxWithValues(comboBoxNotificationType, notificationValues);
        }

        protected override void LoadStateNotifications(int notificationType)
        {
            HikvisionStateNotification notification = _deviceState.Notifications.Notifications[notificationType];

            ConfigUtilities.SetValue(checkBoxBuzzerNotification, notification.NotificationTypeBuzzerOnAlarm);
            ConfigUtilities.SetValue(checkBoxUploadToClientNotification, notification.NotificationTypeUploadToClientOnAlarm);
            ConfigUtilities.SetValue(checkBoxSendEmailNotification, notification.NotificationTypeSendEmailOnAlarm);
            ConfigUtilities.SetValue(checkBoxTriggerAlarmOutNotification, notification.NotificationTypeTriggerAlarmOutOnAlarm);

            // enable for controlling whether or not to enable/disable 16-32 digital out.
            _enableDigitalAlmOut = true;

            if (notification.NotificationTypeTriggerAlarmOutOnAlarm == true)
            {
                // Items below maxAnalogAlmout map one-to-one onto OutputAlarms, and a null entry
                // shows as indeterminate rather than unchecked.
                for (int alarmOutIndex = 0; alarmOutIndex < maxAnalogAlmout; alarmOutIndex++)
                {
                    if (notification.OutputAlarms[alarmOutIndex] != null)
                    {
                        this.checkedListBoxTriggerDigitalOutput.SetItemChecked(alarmOutIndex, (bool)notification.OutputAlarms[alarmOutIndex]);
                    }
                    else
                    {
                        this.checkedListBoxTriggerDigitalOutput.SetItemCheckState(alarmOutIndex, System.Windows.Forms.CheckState.Indeterminate);
                    }
                }

                // The remaining items map into OutputAlarms at item index minus maxAnalogAlmout
                // plus 32. For example, if maxAnalogAlmout were 16, list item 16 reads
                // OutputAlarms[32] and item 20 reads OutputAlarms[36].
                int analogToDigtalOutputOffset = 32;
                for (int alarmOutIndex = maxAnalogAlmout; alarmOutIndex < this.checkedListBoxTriggerDigitalOutput.Items.Count; alarmOutIndex++)
                {
                    switch (notificationType)
                    {
                        case 2: //network error
                        case 3: //IP conflict
                            // Raising the flag lets the handler accept this uncheck, and lowering
                            // it afterwards leaves the digital outputs locked for network-error
                            // and IP-conflict types until the next load sets the flag back to
                            // true.
                            _enableDigitalAlmOut = true;
                            this.checkedListBoxTriggerDigitalOutput.SetItemCheckState(alarmOutIndex, CheckState.Unchecked);
                            _enableDigitalAlmOut = false;
                            break;

                        default:
                            // Unlike the first block, a null entry here is shown as unchecked, not
                            // indeterminate.
                            if (notification.OutputAlarms[alarmOutIndex - maxAnalogAlmout + analogToDigtalOutputOffset] != null)
                            {
                                this.checkedListBoxTriggerDigitalOutput.SetItemChecked(alarmOutIndex, (bool)notification.OutputAlarms[alarmOutIndex - maxAnalogAlmout + analogToDigtalOutputOffset]);
                            }
                            else
                            {
                                this.checkedListBoxTriggerDigitalOutput.SetItemCheckState(alarmOutIndex, CheckState.Unchecked);
                            }
                            break;
                    }

                }
            }
            else
            {
                // The flag is true at this point, so the handler allows every item to be cleared.
                for (int alarmOutIndex = 0; alarmOutIndex < this.checkedListBoxTriggerDigitalOutput.Items.Count; alarmOutIndex++)
                {
                    this.checkedListBoxTriggerDigitalOutput.SetItemCheckState(alarmOutIndex, CheckState.Unchecked);
                }
            }

            // The output list is editable only while the trigger-alarm-out box is checked.
            checkedListBoxTriggerDigitalOutput.Enabled = checkBoxTriggerAlarmOutNotification.Checked;
        }

        protected override void checkedListBoxTriggerDigitalOutput_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // If we are not supposed to enable the 16-32 digital-out, make sure nothing checked.
            if (e.Index >= maxAnalogAlmout && !_enableDigitalAlmOut)
            {
                // Assigning the current value back cancels the change. This covers both user
                // clicks and the SetItemChecked calls above, since both raise ItemCheck.
                e.NewValue = e.CurrentValue;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!(components == null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Tvn50DeviceNotifications";
        }
    }
}
