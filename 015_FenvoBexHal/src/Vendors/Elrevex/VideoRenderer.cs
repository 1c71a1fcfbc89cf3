using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    /// <summary>
    /// One channel's audio/video renderer of VideoRenderer.dll (decodes the RTP packets of a stream and draws
    /// them on a window), wrapped over the SvrInterop.Call* functions.
    /// </summary>
    public class VideoRenderer : IDisposable
    {
        private IntPtr _renderer;
        private IntPtr _dynamicPayloadTypes = IntPtr.Zero;
        private readonly Stopwatch _exportStopwatch = new Stopwatch();

        public VideoRenderer(int channelNumber)
        {
            ChannelNumber = channelNumber;
            _renderer = SvrInterop.CreateVideoRenderer(channelNumber);
        }

        public int ChannelNumber { get; private set; }

        /// <summary>
        /// Binds the renderer to the stream's payload types and to the window it draws on.
        /// </summary>
        public void Init(DeviceType deviceType, SvrInterop.DynamicPayloadTypes dynamicPayloadTypes, IntPtr hWndDrawingSurface, IntPtr hWndEventHandler)
        {
            FreePayloadTypes();
            _dynamicPayloadTypes = MarshalPayloadTypes(dynamicPayloadTypes);
            SvrInterop.CallInit(_renderer, (VideoRendererDeviceType)Enum.Parse(typeof(VideoRendererDeviceType), deviceType.ToString()), _dynamicPayloadTypes, hWndDrawingSurface, hWndEventHandler);
        }

        public void SetRtspSdp(string sdp)
        {
            SvrInterop.CallSetRtspSdp(_renderer, sdp, sdp.Length);
        }

        public bool ProcessRtpPacket(RtpPacket rtpPacket, bool playAudio)
        {
            IntPtr data = Marshal.AllocHGlobal(rtpPacket.Data.Length);
            try
            {
                Marshal.Copy(rtpPacket.Data, 0, data, rtpPacket.Data.Length);
                return SvrInterop.CallProcessRtpPacket(_renderer, data, rtpPacket.Data.Length, rtpPacket.Type, playAudio) >= 0;
            }
            finally
            {
                Marshal.FreeHGlobal(data);
            }
        }

        public void Play() { SvrInterop.CallPlay(_renderer); }
        public void Stop() { SvrInterop.CallStop(_renderer); }
        public void Pause() { SvrInterop.CallPause(_renderer); }
        public void Resume() { SvrInterop.CallResume(_renderer); }
        public void FrameNext() { SvrInterop.CallFrameNext(_renderer); }

        public void SetPlaybackSpeed(int framesPerSecond)
        {
            SvrInterop.CallSetPlaybackSpeed(_renderer, framesPerSecond);
        }

        public bool DirectXVideoAccelerationEnabled()
        {
            return SvrInterop.CallIsDXVAEnabled(_renderer) != 0;
        }

        public void DigitalZoom(int left, int top, int width, int height)
        {
            SvrInterop.CallDigitalZoom(_renderer, left, top, width, height);
        }

        public void Rotate(Orientation orientation)
        {
            SvrInterop.CallRotateVideo(_renderer, orientation);
        }

        /// <summary>Time (UTC) of the frame shown now.</summary>
        public DateTime VideoGetTime()
        {
            return FromUnixSeconds(SvrInterop.CallVideoGetTime(_renderer));
        }

        /// <summary>Time (UTC) of the last frame queued for rendering.</summary>
        public DateTime LastQueuedFrameGetTime()
        {
            return FromUnixSeconds(SvrInterop.CallLastQueuedFrameGetTime(_renderer));
        }

        public bool RecordingStart(string filepath)
        {
            return CallWithFileName(filepath, (name, length) => SvrInterop.CallRecordingStart(_renderer, name, length)) >= 0;
        }

        public void RecordingStop()
        {
            SvrInterop.CallRecordingStop(_renderer);
        }

        /// <summary>Starts writing the stream to the export's file.</summary>
        public bool ExportStart(CameraData cameraData)
        {
            var videoFile = cameraData.VideoExportData.VideoFile;
            bool started = CallWithFileName(videoFile.Filepath, (name, length) => SvrInterop.CallExportStart(_renderer, name, length, videoFile.FrameRate)) >= 0;
            if (started) _exportStopwatch.Restart();
            return started;
        }

        /// <summary>Ends the export; returns how long it ran.</summary>
        public TimeSpan ExportStop()
        {
            SvrInterop.CallExportStop(_renderer);
            _exportStopwatch.Stop();
            return _exportStopwatch.Elapsed;
        }

        public void Dispose()
        {
            if (_renderer != IntPtr.Zero)
            {
                SvrInterop.DisposeVideoRenderer(_renderer);
                _renderer = IntPtr.Zero;
            }
            FreePayloadTypes();
        }

        private const int PayloadTableSize = 32;

        /// <summary>
        /// Native form of the payload table: 32 pointers to ANSI encoding names, 32 payload type ints, the entry count.
        /// (String arrays inside a structure cannot be marshalled by the runtime, so the table is laid out here.)
        /// </summary>
        private static IntPtr MarshalPayloadTypes(SvrInterop.DynamicPayloadTypes payloadTypes)
        {
            IntPtr table = Marshal.AllocHGlobal(PayloadTableSize * IntPtr.Size + (PayloadTableSize + 1) * sizeof(int));
            IntPtr numbers = table + PayloadTableSize * IntPtr.Size;
            for (int i = 0; i < PayloadTableSize; i++)
            {
                string name = payloadTypes.EncodingName[i];
                Marshal.WriteIntPtr(table, i * IntPtr.Size, name != null ? Marshal.StringToHGlobalAnsi(name) : IntPtr.Zero);
                Marshal.WriteInt32(numbers, i * sizeof(int), payloadTypes.PayloadType[i]);
            }
            Marshal.WriteInt32(numbers, PayloadTableSize * sizeof(int), payloadTypes.PayloadTypeCount);
            return table;
        }

        private void FreePayloadTypes()
        {
            if (_dynamicPayloadTypes == IntPtr.Zero) return;
            for (int i = 0; i < PayloadTableSize; i++)
            {
                IntPtr name = Marshal.ReadIntPtr(_dynamicPayloadTypes, i * IntPtr.Size);
                if (name != IntPtr.Zero) Marshal.FreeHGlobal(name);
            }
            Marshal.FreeHGlobal(_dynamicPayloadTypes);
            _dynamicPayloadTypes = IntPtr.Zero;
        }

        private static int CallWithFileName(string filename, Func<IntPtr, int, int> call)
        {
            IntPtr name = Marshal.StringToHGlobalUni(filename);
            try
            {
                return call(name, filename.Length);
            }
            finally
            {
                Marshal.FreeHGlobal(name);
            }
        }

        private static DateTime FromUnixSeconds(uint seconds)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(seconds);
        }
    }
}
