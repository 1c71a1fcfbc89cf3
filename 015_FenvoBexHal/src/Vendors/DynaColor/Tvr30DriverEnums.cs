/*
 * Nested enumerations for the DynaColor Tvr30 driver are grouped in one class that holds no
 * members of its own. A member without an explicit value is one more than the member before it, so
 * inserting or reordering members changes the number of every later member.
 */
using System;

namespace FenvoBex.Hal.Vendors.DynaColor
{
    public class Tvr30DriverEnums
    {
        #region Enum

        public enum OpenCloseMode
        {
            Open = 0, Close
        }

        public enum DecodedVideoType
        {
            Default = 0, Live, Playback, None
        }

        public enum StreamStatus
        {
            Live = 0, Playback, LocalPlayback, LocalRecord, Pause, LocalPlaybackPause, Stop
        }

        public enum LocalPlaybackState
        {
            /// <summary>
            /// Numbering starts at 1 here, so Play is 1, Stop is 2 and StepRewind is 8, and no
            /// state is named for 0.
            /// </summary>
            Play = 1, Stop, Pause, Resume, FastForward, FastRewind, StepForward, StepRewind
        }

        public enum PlaybackState
        {
            Normal = 0, Pause, Stop, Forward, Rewind
        }

        public enum LeftRightMode { Left = 0, Right }; //around camera

        public enum UpDownMode { Up = 0, Down }; //around camera

        public enum NearFarMode { Near = 0, Far }; //around camera

        public enum InOutMode { In = 0, Out }; //around camera

        public enum AudioState { Disabled = 0, Enabled };

        public enum Fps
        {
            /// <summary>
            /// The underlying values are positions, not rates: _30 is 0, _7dot5 is 3 and _1 is 5.
            /// </summary>
            _30 = 0, _15, _11, _7dot5, _3dot75, _1
        };

        public enum BandwidthMode { High = 0, Middle, Low };

        /// <summary>
        /// As with Fps, _768 is 0 and _192 is 3.
        /// </summary>
        public enum VStreamBitrate { _768 = 0, _576, _384, _192 };

        public enum FirmwareUpgradeStatus { Error = -1, Completed = 0, InProgress }

        /// <summary>
        /// Failure codes run from -4 to -1, Success is 0, and the remaining results are 1 and 2.
        /// </summary>
        public enum UploadConfigStatus { WrongFile = -4, Unauthroized = -3, UploadFailed = -2, InvalidSetup = -1, Success = 0, HddNeedsFormat = 1, DvrReboot = 2 }

        public enum VideoExportStatus { Error = -1, Completed = 0, InProgress }

        public enum LocalFileInfo
        {
            PreReadWorkState = 0, PreReadWorkStateCdRom, TotalFrameNumber, FileStartTime, FileEndTime
        }

        public enum TrackClipType { EndOfDisk = 0, Recorded, Absent, Protected, Event, VideoLoss, Alarm }

        public enum PTZMode
        {
            /// <summary>
            /// Counting from GoPreset at 0, Stop is 13 and GoTour on the next line is 18.
            /// </summary>
            GoPreset = 0, SetPreset, AutoFocus, FocusFar, FocusNear, IrisOpen, IrisClose, ZoomIn, ZoomOut, Up, Down
            , Left, Right, Stop, LeftUp, RightDown, RightUp, LeftDown, GoTour
        };
        
        #endregion
    }
}
