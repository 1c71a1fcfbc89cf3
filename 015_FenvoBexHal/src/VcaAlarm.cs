/*
 * Describes one VCA alarm by name and type, both serialized as XML attributes, and turns the type
 * into localized display text. ToString passes Type to a switch that looks up a TextId for each
 * known type through CoordinatorText.GetText. Name plays no part in the displayed text.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace FenvoBex.Hal
{
    /// <summary>
    /// VCA Alarm
    /// </summary>
    public class VcaAlarm
    {
        /// <summary>
        /// VCA Alarm Type Name
        /// </summary>
        [XmlAttribute]
        public string Name;

        /// <summary>
        /// VCA Alarm Type Value.
        /// </summary>
        [XmlAttribute]
        public VcaAlarmType Type;

        /// <summary>
        /// Two alarms with the same Type but different Names print the same text.
        /// </summary>
        public override string ToString()
        {
            return GetDisplayAlarmName(Type);
        }

        /// <summary>
        /// Convert from the type to a friendly string
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private String GetDisplayAlarmName(VcaAlarmType type)
        {
            // Every branch below assigns alarmName, so this empty string is never returned.
            String alarmName = String.Empty;

            switch (type)
            {
                // All and None reuse the common button texts rather than alarm messages.
                case VcaAlarmType.All:
                    alarmName = CoordinatorText.GetText(TextId.CommonButtonAll);
                    break;
                case VcaAlarmType.AudioException:
                    alarmName = CoordinatorText.GetText(TextId.VcaAlarmMessage_AudioException);
                    break;
                case VcaAlarmType.CrossLine:
                    alarmName = CoordinatorText.GetText(TextId.VcaAlarmMessage_CrossLine);
                    break;
                case VcaAlarmType.DefocusDetection:
                    alarmName = CoordinatorText.GetText(TextId.VcaAlarmMessage_Defocus);
                    break;
                case VcaAlarmType.FaceDetection:
                    alarmName = CoordinatorText.GetText(TextId.VcaAlarmMessage_FaceDetection);
                    break;
                case VcaAlarmType.Intrusion:
                    alarmName = CoordinatorText.GetText(TextId.VcaAlarmMessage_Intrusion);
                    break;
                case VcaAlarmType.None:
                    alarmName = CoordinatorText.GetText(TextId.CommonButtonNone);
                    break;
                case VcaAlarmType.SceneChange:
                    alarmName = CoordinatorText.GetText(TextId.VcaAlarmMessage_SceneChange);
                    break;
                // Text ids do not follow the type names here: RegionEntrance and RegionExit use
                // EnterArea and ExitArea, UnattendedBaggage uses Left and ObjectRemoval uses Take.
                case VcaAlarmType.RegionEntrance:
                    alarmName = CoordinatorText.GetText(TextId.VcaAlarmMessage_EnterArea);
                    break;
                case VcaAlarmType.RegionExit:
                    alarmName = CoordinatorText.GetText(TextId.VcaAlarmMessage_ExitArea);
                    break;
                case VcaAlarmType.UnattendedBaggage:
                    alarmName = CoordinatorText.GetText(TextId.VcaAlarmMessage_Left);
                    break;
                case VcaAlarmType.ObjectRemoval:
                    alarmName = CoordinatorText.GetText(TextId.VcaAlarmMessage_Take);
                    break;
                // Types without a case, including any VcaAlarmType member added later, fall back
                // to Enum.ToString, which gives the untranslated identifier, or the number for an
                // undefined value.
                default:
                    alarmName = type.ToString();
                    break;
            }

            return alarmName;

        }
    }
}
