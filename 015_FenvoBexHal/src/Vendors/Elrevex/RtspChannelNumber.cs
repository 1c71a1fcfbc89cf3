/*
 * Maps logical channel numbers to the interleaved channel numbers used in RTSP, and back again.
 * Video uses even numbers from zero (channel times two) and audio uses the same value offset by
 * 150. Channel 125 is the exception: it is fixed to the four numbers 252 through 255 instead.
 */
using System;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public class RtspChannelNumber
    {
        /// <summary>
        /// Size of the video block: interleaved numbers below it are video, and numbers from it up
        /// to 250 are audio.
        /// </summary>
        public const int NumberOfInterleavedVideoChannels = 150;
        public const int NumberOfInterleavedAudioChannels = 100;

        /// <summary>
        /// The one logical channel that bypasses the doubling formulas; the four interleaved
        /// numbers below belong to it alone.
        /// </summary>
        public const int VideoExportChannel = 125;
        public const int VideoExportInterleavedChannelVideoStream = 252;
        public const int VideoExportInterleavedChannelVideoControl = 253;
        public const int VideoExportInterleavedChannelAudioStream = 254;
        public const int VideoExportInterleavedChannelAudioControl = 255;

        public int GetInterleavedAudioChannelNumber(int channelNumber)
        {
            if (channelNumber == FenvoBex.Hal.Vendors.Elrevex.RtspChannelNumber.VideoExportChannel)
            {
                return FenvoBex.Hal.Vendors.Elrevex.RtspChannelNumber.VideoExportInterleavedChannelAudioStream;
            }

            // Example: channel 10 gives 10 * 2 + 150 = 170.
            return ((channelNumber * 2) + NumberOfInterleavedVideoChannels);
        }

        public int GetInterleavedVideoChannelNumber(int channelNumber)
        {
            if (channelNumber == FenvoBex.Hal.Vendors.Elrevex.RtspChannelNumber.VideoExportChannel)
            {
                return FenvoBex.Hal.Vendors.Elrevex.RtspChannelNumber.VideoExportInterleavedChannelVideoStream;
            }

            // Example: channel 10 gives 20.
            return channelNumber * 2;
        }

        public int GetChannelNumber(int interleavedChannelNumber)
        {
            if (FenvoBex.Hal.Vendors.Elrevex.RtspChannelNumber.IsVideoExportInterleavedChannel(interleavedChannelNumber))
            {
                return FenvoBex.Hal.Vendors.Elrevex.RtspChannelNumber.VideoExportChannel;
            }

            // The export range 252..255 has already been handled, so only 251 and values above 255
            // are rejected here.
            if (interleavedChannelNumber > 250)
            {
                throw new ArgumentException(string.Format("The interleavedChannelNumber ({0}) is invalid", interleavedChannelNumber));
            }

            if (FenvoBex.Hal.Vendors.Elrevex.RtspChannelNumber.IsVideo(interleavedChannelNumber))
            {
                // Integer division folds an odd number onto its even neighbour, so 20 and 21 both
                // give channel 10.
                return interleavedChannelNumber / 2;
            }

            // Undoes the audio offset: 170 gives (170 - 150) / 2 = 10.
            return ((interleavedChannelNumber - FenvoBex.Hal.Vendors.Elrevex.RtspChannelNumber.NumberOfInterleavedVideoChannels) / 2);
        }

        public static bool IsVideo(int interleavedChannel)
        {
            if (interleavedChannel < FenvoBex.Hal.Vendors.Elrevex.RtspChannelNumber.NumberOfInterleavedVideoChannels)
            {
                return true;
            }

            // The export video stream and control numbers count as video although they lie above
            // the audio block; 254 and 255 fall through as audio.
            if (interleavedChannel == FenvoBex.Hal.Vendors.Elrevex.RtspChannelNumber.VideoExportInterleavedChannelVideoStream)
            {
                return true;
            }

            if (interleavedChannel == FenvoBex.Hal.Vendors.Elrevex.RtspChannelNumber.VideoExportInterleavedChannelVideoControl)
            {
                return true;
            }

            return false;
        }

        public static bool IsVideoExport(int channel)
        {
            return (channel == FenvoBex.Hal.Vendors.Elrevex.RtspChannelNumber.VideoExportChannel);
        }

        public static bool IsVideoExportInterleavedChannel(int interleavedChannel)
        {
            return (interleavedChannel >= FenvoBex.Hal.Vendors.Elrevex.RtspChannelNumber.VideoExportInterleavedChannelVideoStream) &&
                (interleavedChannel <= FenvoBex.Hal.Vendors.Elrevex.RtspChannelNumber.VideoExportInterleavedChannelAudioControl);
        }
    }
}
