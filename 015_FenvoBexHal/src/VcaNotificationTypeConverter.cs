
/*
 * Turns VCA notification types into localized alarm messages by looking up one text id per type
 * through CoordinatorText.GetText. Any other notification type falls back to its enum member name.
 */
namespace FenvoBex.Hal
{
    public class VcaNotificationTypeConverter
    {
        /// <summary>
        /// Accepts any NotificationType, not only the VCA ones, but only the listed members get a
        /// text lookup.
        /// </summary>
        public static string GetDisplayText(NotificationType type)
        {
            switch (type)
            {
                case NotificationType.VcaAudioException:
                    return CoordinatorText.GetText(TextId.VcaAlarmMessage_AudioException);
                case NotificationType.VcaCrossLine:
                    return CoordinatorText.GetText(TextId.VcaAlarmMessage_CrossLine);
                case NotificationType.VcaDefocusDetection:
                    return CoordinatorText.GetText(TextId.VcaAlarmMessage_Defocus);
                case NotificationType.VcaFaceDetection:
                    return CoordinatorText.GetText(TextId.VcaAlarmMessage_FaceDetection);
                case NotificationType.VcaIntrusion:
                    return CoordinatorText.GetText(TextId.VcaAlarmMessage_Intrusion);
                case NotificationType.VcaSceneChange:
                    return CoordinatorText.GetText(TextId.VcaAlarmMessage_SceneChange);
                case NotificationType.VcaRegionEnter:
                    return CoordinatorText.GetText(TextId.VcaAlarmMessage_EnterArea);
                case NotificationType.VcaRegionExit:
                    return CoordinatorText.GetText(TextId.VcaAlarmMessage_ExitArea);
                case NotificationType.VcaUnattendedBaggage:
                    return CoordinatorText.GetText(TextId.VcaAlarmMessage_Left);
                case NotificationType.VcaObjectRemoval:
                    return CoordinatorText.GetText(TextId.VcaAlarmMessage_Take);
                // An unlisted type is shown as its enum name from ToString(), not as an empty
                // string or a placeholder. A value with no member name prints as its number.
                default:
                    return type.ToString();
            }
        }
    }
}
