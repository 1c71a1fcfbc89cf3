namespace FenvoBex.Hal.Vendors.Elrevex
{
    /// <summary>
    /// Holds the option values as nested enums, with each number written out so that reordering or
    /// renaming members keeps the values the same. An unset field of any of these enums defaults to
    /// 0, which reads as Off, NormallyClosed, Normal or Both. Casting an integer outside the listed
    /// values gives an undefined member rather than an error, so incoming numbers need checking
    /// against the members shown.
    /// </summary>
    class SvrConfigurationEnums
    {
        #region Alarm Input

        /// <summary>
        /// Alarm statuses used in alarm subsystem (in Alarm Input object). This state will be used for watchdog Alarm Inputs.
        /// </summary>
        public enum AlarmState
        {
            //
            // Summary:
            //     No state
            Off = 0,
            //
            // Summary:
            //     New state
            On = 1,
        }

        /// <summary>
        /// Sensor types (in Alarm Input object)
        /// </summary>
        public enum SensorType
        {
            //
            // Summary:
            //     normally closed
            NormallyClosed = 0,
            //
            // Summary:
            //     normally open
            NormallyOpen = 1,
        }

        #endregion

        #region Recorder

        /// <summary>
        /// Recording types (in Recorder object)
        /// </summary>
        public enum RecordingType
        {
            //
            // Summary:
            //     Normal recording
            Normal = 0,
            //
            // Summary:
            //     Event recording
            Event = 1,
        }

        #endregion

        #region Camera

        /// <summary>
        /// Brightness change direction options (in Camera object)
        /// </summary>
        public enum BrightnessChangeDirection
        {
            //
            // Summary:
            //     both increased and decreased brightness
            Both = 0,
            //
            // Summary:
            //     increased brightness
            BrightnessIncreased = 1,
            //
            // Summary:
            //     decreased brightness
            BrightnessDecreased = 2,
        }

        #endregion
    }
}
