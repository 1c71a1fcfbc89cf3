/*
 * A plain data holder with one unsigned 32-bit count for each kind of object a panel reports. It
 * has no logic of its own: a caller fills in the properties and readers take them as they are.
 * Every property starts at zero, so a zero can mean either that the panel reported none or that
 * the count was never set.
 */
using System;

namespace CommonUtilities.Data
{
    /// <summary>
    /// The object counts a panel reports (GetObjectCount).
    /// </summary>
    public class ObjectCount
    {
        public UInt32 AccessLevelCount { get; set; }

        public UInt32 AccessPointCount { get; set; }

        public UInt32 AreaCount { get; set; }

        public UInt32 CameraCount { get; set; }

        public UInt32 CardCount { get; set; }

        public UInt32 CardFormatCount { get; set; }

        public UInt32 CompassDecCount { get; set; }

        public UInt32 CompassDesCount { get; set; }

        public UInt32 CompassPinCount { get; set; }

        public UInt32 DvrCount { get; set; }

        public UInt32 FloorCount { get; set; }

        public UInt32 FloorGroupCount { get; set; }

        public UInt32 HolidayGroupCount { get; set; }

        public UInt32 InputsCount { get; set; }

        public UInt32 IoBoardCount { get; set; }

        public UInt32 OutputsCount { get; set; }

        public UInt32 ReaderCount { get; set; }

        /// <summary>
        /// Named like the other counts but kept as a separate value, with nothing here tying it to
        /// any single object kind.
        /// </summary>
        public UInt32 ResultCount { get; set; }

        public UInt32 RolesCount { get; set; }

        public UInt32 ScheduleCount { get; set; }

        public UInt32 UserDefinedFieldsCount { get; set; }

        public UInt32 VideoLayoutsCount { get; set; }

        public UInt32 VisitorCount { get; set; }

        public UInt32 NgpElevCount { get; set; }

        public UInt32 CompassElevCount { get; set; }
    }
}
