/*
 * Names the integer result codes of local playback. Values are explicit and contiguous from 0 to
 * 23, so a raw code converts by a plain cast. A raw value outside that range still casts, but it
 * matches no named member.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
    // Local Playback Error Codes
    public enum LocalPlaybackErrorCode
    {
        /// <summary>
        /// Zero is the only success code; every other member names a failure.
        /// </summary>
        NoError                     = 0,
        InvalidParameter            = 1,
        FunctionCallOrderError      = 2,
        TimerError                  = 3,
        DecodingVideoError          = 4,
        DecodingAudioError          = 5,
        AllocateMemoryError         = 6,
        OpenFileError               = 7,
        CreateObjectError           = 8,
        CreateDDrawObjectError      = 9,
        CreateOffScreenSurfaceError = 10,
        BufferOverflow              = 11,
        CreateSoundError            = 12,
        SetVolumeError              = 13,
        SupportFileOnly             = 14,
        SupportStreamOnly           = 15,
        SystemNotSupported          = 16,
        UnknownFileHeader           = 17,
        IncorrectVersion            = 18,
        InitDecoderError            = 19,
        UnknownFileError            = 20,
        InitTimerError              = 21,
        BitBlockTransferError       = 22,
        UpdateOverlaySurfaceError   = 23,
    }
}
