/*
 * Reads an XML reply whose root element is ack into five integers through XmlSerializer, then
 * exposes four of them as per-channel flags. The serializer fills only the fields marked with
 * XmlElement. The four list properties are XmlIgnore and are computed from those fields on every
 * read, so they never reach the XML and always match the current field values. Each list holds
 * sixteen entries, one for each of bits 0 through 15 of its bitmap.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    /// <summary>
    /// Element names must match the reply's tags exactly, case included, because XmlSerializer
    /// matches names case-sensitively. A missing element leaves its int field at 0, which gives
    /// sixteen zeros in the matching list.
    /// </summary>
    [XmlRoot(ElementName = "ack", IsNullable = false)]
    public class CameraStatusDeserializedFromXml
    {
        /// <summary>
        /// Kept as a plain int with no check here, so callers decide which values count as success.
        /// </summary>
        [XmlElement(ElementName = "result")]
        public int SuccessfulResult;

        /// <summary>
        /// Bit n set means the entry at index n of CamerasInAlarm is 1. Only bits 0 to 15 are read.
        /// </summary>
        [XmlElement(ElementName = "alarm")]
        public int AlarmBitmap;

        /// <summary>
        /// Decoded bit by bit into CamerasInMotion.
        /// </summary>
        [XmlElement(ElementName = "motion")]
        public int MotionBitmap;

        /// <summary>
        /// Decoded bit by bit into CamerasInEvent.
        /// </summary>
        [XmlElement(ElementName = "event")]
        public int EventBitmap;

        /// <summary>
        /// Decoded bit by bit into CamerasInVideoLoss.
        /// </summary>
        [XmlElement(ElementName = "video_loss")]
        public int VideoLossBitmap;

        /// <summary>
        /// XmlIgnore keeps this computed property out of serialization.
        /// </summary>
        [XmlIgnore]
        public List<int> CamerasInAlarm
        {
            get
            {
                // Builds a new 16-entry list on each call, so edits to the list never change
                // AlarmBitmap. Example: AlarmBitmap 5 is binary 101, which gives 1 at indexes 0
                // and 2 and 0 everywhere else.
                return new List<int>
                {
                     (AlarmBitmap & (1 << 0)) == (1 << 0) ? 1 : 0,
                     (AlarmBitmap & (1 << 1)) == (1 << 1) ? 1 : 0,
                     (AlarmBitmap & (1 << 2)) == (1 << 2) ? 1 : 0,
                     (AlarmBitmap & (1 << 3)) == (1 << 3) ? 1 : 0,
                     (AlarmBitmap & (1 << 4)) == (1 << 4) ? 1 : 0,
                     (AlarmBitmap & (1 << 5)) == (1 << 5) ? 1 : 0,
                     (AlarmBitmap & (1 << 6)) == (1 << 6) ? 1 : 0,
                     (AlarmBitmap & (1 << 7)) == (1 << 7) ? 1 : 0,
                     (AlarmBitmap & (1 << 8)) == (1 << 8) ? 1 : 0,
                     (AlarmBitmap & (1 << 9)) == (1 << 9) ? 1 : 0,
                     (AlarmBitmap & (1 << 10)) == (1 << 10) ? 1 : 0,
                     (AlarmBitmap & (1 << 11)) == (1 << 11) ? 1 : 0,
                     (AlarmBitmap & (1 << 12)) == (1 << 12) ? 1 : 0,
                     (AlarmBitmap & (1 << 13)) == (1 << 13) ? 1 : 0,
                     (AlarmBitmap & (1 << 14)) == (1 << 14) ? 1 : 0,
                     (AlarmBitmap & (1 << 15)) == (1 << 15) ? 1 : 0
                };
            }
        }

        [XmlIgnore]
        public List<int> CamerasInMotion
        {
            get
            {
                // Uses the same bit test as CamerasInAlarm, applied to MotionBitmap. With
                // MotionBitmap 0x8001, indexes 0 and 15 are 1. Bits from 16 upward are dropped.
                return new List<int>
                {
                     (MotionBitmap & (1 << 0)) == (1 << 0) ? 1 : 0,
                     (MotionBitmap & (1 << 1)) == (1 << 1) ? 1 : 0,
                     (MotionBitmap & (1 << 2)) == (1 << 2) ? 1 : 0,
                     (MotionBitmap & (1 << 3)) == (1 << 3) ? 1 : 0,
                     (MotionBitmap & (1 << 4)) == (1 << 4) ? 1 : 0,
                     (MotionBitmap & (1 << 5)) == (1 << 5) ? 1 : 0,
                     (MotionBitmap & (1 << 6)) == (1 << 6) ? 1 : 0,
                     (MotionBitmap & (1 << 7)) == (1 << 7) ? 1 : 0,
                     (MotionBitmap & (1 << 8)) == (1 << 8) ? 1 : 0,
                     (MotionBitmap & (1 << 9)) == (1 << 9) ? 1 : 0,
                     (MotionBitmap & (1 << 10)) == (1 << 10) ? 1 : 0,
                     (MotionBitmap & (1 << 11)) == (1 << 11) ? 1 : 0,
                     (MotionBitmap & (1 << 12)) == (1 << 12) ? 1 : 0,
                     (MotionBitmap & (1 << 13)) == (1 << 13) ? 1 : 0,
                     (MotionBitmap & (1 << 14)) == (1 << 14) ? 1 : 0,
                     (MotionBitmap & (1 << 15)) == (1 << 15) ? 1 : 0
                };
            }
        }

        [XmlIgnore]
        public List<int> CamerasInEvent
        {
            get
            {
                // EventBitmap 12 is binary 1100, so indexes 2 and 3 are 1. A fresh list is
                // returned each time.
                return new List<int>
                {
                     (EventBitmap & (1 << 0)) == (1 << 0) ? 1 : 0,
                     (EventBitmap & (1 << 1)) == (1 << 1) ? 1 : 0,
                     (EventBitmap & (1 << 2)) == (1 << 2) ? 1 : 0,
                     (EventBitmap & (1 << 3)) == (1 << 3) ? 1 : 0,
                     (EventBitmap & (1 << 4)) == (1 << 4) ? 1 : 0,
                     (EventBitmap & (1 << 5)) == (1 << 5) ? 1 : 0,
                     (EventBitmap & (1 << 6)) == (1 << 6) ? 1 : 0,
                     (EventBitmap & (1 << 7)) == (1 << 7) ? 1 : 0,
                     (EventBitmap & (1 << 8)) == (1 << 8) ? 1 : 0,
                     (EventBitmap & (1 << 9)) == (1 << 9) ? 1 : 0,
                     (EventBitmap & (1 << 10)) == (1 << 10) ? 1 : 0,
                     (EventBitmap & (1 << 11)) == (1 << 11) ? 1 : 0,
                     (EventBitmap & (1 << 12)) == (1 << 12) ? 1 : 0,
                     (EventBitmap & (1 << 13)) == (1 << 13) ? 1 : 0,
                     (EventBitmap & (1 << 14)) == (1 << 14) ? 1 : 0,
                     (EventBitmap & (1 << 15)) == (1 << 15) ? 1 : 0
                };
            }
        }

        [XmlIgnore]
        public List<int> CamerasInVideoLoss
        {
            get
            {
                // VideoLossBitmap 65535 sets all sixteen entries to 1. A value of 65536 has only
                // bit 16 set, so every entry is 0.
                return new List<int>
                {
                     (VideoLossBitmap & (1 << 0)) == (1 << 0) ? 1 : 0,
                     (VideoLossBitmap & (1 << 1)) == (1 << 1) ? 1 : 0,
                     (VideoLossBitmap & (1 << 2)) == (1 << 2) ? 1 : 0,
                     (VideoLossBitmap & (1 << 3)) == (1 << 3) ? 1 : 0,
                     (VideoLossBitmap & (1 << 4)) == (1 << 4) ? 1 : 0,
                     (VideoLossBitmap & (1 << 5)) == (1 << 5) ? 1 : 0,
                     (VideoLossBitmap & (1 << 6)) == (1 << 6) ? 1 : 0,
                     (VideoLossBitmap & (1 << 7)) == (1 << 7) ? 1 : 0,
                     (VideoLossBitmap & (1 << 8)) == (1 << 8) ? 1 : 0,
                     (VideoLossBitmap & (1 << 9)) == (1 << 9) ? 1 : 0,
                     (VideoLossBitmap & (1 << 10)) == (1 << 10) ? 1 : 0,
                     (VideoLossBitmap & (1 << 11)) == (1 << 11) ? 1 : 0,
                     (VideoLossBitmap & (1 << 12)) == (1 << 12) ? 1 : 0,
                     (VideoLossBitmap & (1 << 13)) == (1 << 13) ? 1 : 0,
                     (VideoLossBitmap & (1 << 14)) == (1 << 14) ? 1 : 0,
                     (VideoLossBitmap & (1 << 15)) == (1 << 15) ? 1 : 0
                };
            }
        }
    }
}
