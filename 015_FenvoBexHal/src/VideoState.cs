/*
 * States of a video stream: Closed (0, the default) and Closing, playback states 2–8, live states
 * 9–10, and local recording 11.
 */
namespace FenvoBex.Hal
{
    public enum VideoState
    {
        Closed = 0,
        Closing = 1,
        PlaybackRewinding = 2,
        PlaybackFastForwarding = 3,
        PlaybackPaused = 4,
        PlaybackPlaying = 5,
        PlaybackFramePrevious = 6,
        PlaybackFrameNext = 7,
        PlaybackEnded = 8,
        Live = 9,
        LivePaused = 10,
        RecordingLocally = 11
    }
}
