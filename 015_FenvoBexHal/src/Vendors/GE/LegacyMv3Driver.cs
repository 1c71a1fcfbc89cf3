/*
 * Talks to an MV3-type recorder (unit id 64) over sockets and its built-in web pages, and plays
 * recorded data back from a local file. For local playback, LocalFileReadNext loads one fixed-size
 * block into the camera's CameraData. LocalFileGetNextFrame then walks the start-coded frames in
 * that block and pushes each header offset onto a per-camera stack. LocalFileGetPreviousFrame pops
 * that stack, and when it is empty it reloads the block before. For diagnostics, a background
 * worker sends a status request on the playback socket and marshals the reply into a status
 * struct; ParseDiagnosticsData fills _diagnostics and Device, overlays values scraped from HTTP
 * pages, then fires the event. TestConnectionSync caches reachability and validity between calls,
 * while ConnectSync, DisconnectSync and RebootDevice open and close the sockets and keep
 * _isConnected and Device.IsConnected in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Timers;
using System.Management;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

using Timer = System.Timers.Timer;

namespace FenvoBex.Hal.Vendors.GE
{
    public partial class LegacyMv3Driver : LegacyDriver
    {
        /// <summary>
        /// Holds the port on which alarm data is sent by the device.
        /// </summary>
        private int _alarmPort = 1028;
        /// <summary>
        /// Mask for all cameras. In ConnectSync, _cameraMaskAllCameras is set to the
        /// number of cameras found in the device.
        /// </summary>
        protected int _cameraMaskAllCameras = 255;
        /// <summary>
        /// Holds the last time the live video was requested from the camera
        /// </summary>
        private DateTime _lastVideoRequestedTime = DateTime.MinValue;
        /// <summary>
        /// Signalled when an asynchronous connect attempt to the device completes.
        /// </summary>
        private ManualResetEvent deviceConnectManualResetEvent = new ManualResetEvent(false);
        /// <summary>
        /// List of blocks protected after the event.
        /// </summary>
        private List<BlocksRange> _protectedBlocksRange = new List<BlocksRange>();
        /// <summary>
        /// List of alarm blocks ranges.
        /// </summary>
        private List<BlocksRange> _alarmBlocksRange = new List<BlocksRange>();
        /// <summary>
        /// List of trigger blocks ranges.
        /// </summary>
        private List<BlocksRange> _triggerBlocksRange = new List<BlocksRange>();
        /// <summary>
        /// List of Normal blocks ranges.
        /// </summary>
        private List<BlocksRange> _normalBlocksRange = new List<BlocksRange>();
        /// <summary>
        /// Holds the results of the disk analysis
        /// </summary>
        protected List<SearchResult> _diskAnalysisResults = new List<SearchResult>();
        /// <summary>
        /// Holds the time when the latest search in the device was done.
        /// </summary>
        private DateTime _recentSeekTime = DateTime.MinValue;
        /// <summary>
        /// Holds the value of the active camera number.
        /// </summary>
        private byte _activeCameraNumber = 100;
        /// <summary>
        /// Base time reference for MV3 Devices.
        /// </summary>
        private DateTime _baseTime = new DateTime(1960, 01, 01);
        /// <summary>
        /// collection of cameras being requested for streaming.
        /// </summary>
        private Dictionary<int, bool> activeCameraStreams = new Dictionary<int, bool>();
        /// <summary>
        /// List of alarm titles
        /// </summary>
        private List<string> _alarmTitles = new List<string>();
        /// <summary>
        /// Holds the block start time.
        /// </summary>
        private DateTime _blockStartTime = DateTime.MinValue;
        /// <summary>
        /// Holds the block end time.
        /// </summary>
        private DateTime _blockEndTime = DateTime.MinValue;

        /// <summary>
        /// Builds per-device state. SetSupportedFeatures runs before the loop that reads
        /// _deviceCapabilities.AudioInputs; each audio input starts disabled, and each camera gets
        /// its own CameraData, which holds the local playback buffer, position and index stack.
        /// </summary>
        public LegacyMv3Driver(Device device)
            : base(device)
        {
            SetSupportedFeatures();
            for (int i = 0; i < _deviceCapabilities.AudioInputs; i++)
            {
                device.AudioInputsEnabled.Add(false);
            }
            foreach (Camera camera in device.Cameras)
            {
                _cameraData.Add(camera, new LegacyDriver.CameraData());
            }
        }

        /// <summary>
        /// Returns the next frame in the current block and moves past it. start and length locate
        /// the payload in cd.LocalPlaybackBuffer, and cameraNumber is set only for video frames. A
        /// new block is loaded when nothing is buffered or fewer than 4 bytes remain after the
        /// position. Example: a video header at position 0 with length 1000 gives start 40, pushes
        /// 0 onto the stack, and moves the position to 1040 before realignment.
        /// </summary>
        private LegacyDriver.LocalPlaybackFrameType LocalFileGetNextFrame(LegacyDriver.CameraData cd, ref int start, ref int length, ref int cameraNumber)
        {
            length = 0;
            byte[] headerData;
            if (cd.LocalPlaybackBufferSize == 0 || (cd.LocalPlaybackBufferSize < cd.LocalPlaybackCurrentPosition + 4))
            {
                LocalFileReadNext(cd);
                if (cd.LocalPlaybackBufferSize > 0)
                {
                    // Picks a 15-byte field inside the last 1024 bytes of the block and passes it
                    // to UpdateVehicleId. With a 4096-byte block the offset is 3072 + 392 = 3464.
                    // The bounds test skips this step for short blocks, where the offset would be
                    // negative or run past the end.
                    int headerOffset = (cd.LocalPlaybackBufferSize - 1024) + 392;
                    if (headerOffset >= 0 && headerOffset + 15 <= cd.LocalPlaybackBufferSize)
                    {
                        headerData = new byte[15];
                        Array.Copy(cd.LocalPlaybackBuffer, headerOffset, headerData, 0, 15);
                        UpdateVehicleId(ConvertBytesToString(headerData));
                    }
                    var recordFile = new LegacyDriverRecordFile();
                    // The block is replaced by the array returned from AddVideoHeadersFor60D,
                    // which receives the device's camera count. The size is therefore taken from
                    // the new array's length rather than from the byte count read. The block
                    // counter is incremented only when data was actually read.
                    cd.LocalPlaybackBuffer = recordFile.AddVideoHeadersFor60D(cd.LocalPlaybackBuffer, cd.Video.Camera.Device.Cameras.Count);
                    cd.LocalPlaybackBufferSize = cd.LocalPlaybackBuffer.Length;
                    cd.LocalPlaybackCurrentBlockNumber++;
                }
            }
            if (cd.LocalPlaybackBufferSize == 0)
            {
                return LegacyDriver.LocalPlaybackFrameType.EndOfData;
            }
            if (cd.LocalPlaybackBufferSize < 4)
            {
                return LegacyDriver.LocalPlaybackFrameType.InvalidFrame;
            }
            // Every frame must begin with the bytes 00 00 01 followed by a type byte; anything
            // else at the position is reported as InvalidFrame without moving the position.
            if (!(cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition] == 0 && cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 1] == 0 && cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 2] == 1))
            {
                return LegacyDriver.LocalPlaybackFrameType.InvalidFrame;
            }
            byte headerType = cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 3];
            switch (headerType)
            {
                // Type 106 is a video frame with a 40-byte header: the payload length is decoded
                // from the 4 bytes at offset 30, and the camera number is the byte at offset 11.
                case 106:
                    {
                        if (!LocalFileHeaderFits(cd, 40))
                        {
                            return LegacyDriver.LocalPlaybackFrameType.InvalidFrame;
                        }
                        int temp = cd.LocalPlaybackCurrentPosition + 30;
                        length = (int)LocalFileGetDataLength(cd.LocalPlaybackBuffer[temp], cd.LocalPlaybackBuffer[temp + 1], cd.LocalPlaybackBuffer[temp + 2], cd.LocalPlaybackBuffer[temp + 3]);
                        int temp1 = cd.LocalPlaybackCurrentPosition + 11;
                        cameraNumber = cd.LocalPlaybackBuffer[temp1];
                        start = cd.LocalPlaybackCurrentPosition + 40;
                        if (!LocalFileDataFits(cd, start, length))
                        {
                            length = 0;
                            return LegacyDriver.LocalPlaybackFrameType.InvalidFrame;
                        }
                        // The header offset is pushed so LocalFileGetPreviousFrame can return to
                        // this frame. Offsets are only valid for the buffer they were pushed from,
                        // which is why LocalFileReadNext clears the stack.
                        cd.LocalPlaybackIndexStack.Push(start - 40);
                        cd.LocalPlaybackCurrentPosition = start + length;
                        LocalFileAdvanceToNextFrame(cd);
                        return LegacyDriver.LocalPlaybackFrameType.VideoFrame;
                    }
                // Type 107 is an audio frame with a 14-byte header whose payload length starts at
                // offset 5; cameraNumber is left unchanged.
                case 107:
                    {
                        if (!LocalFileHeaderFits(cd, 14))
                        {
                            return LegacyDriver.LocalPlaybackFrameType.InvalidFrame;
                        }
                        int temp = cd.LocalPlaybackCurrentPosition + 5;
                        length = (int)LocalFileGetDataLength(cd.LocalPlaybackBuffer[temp], cd.LocalPlaybackBuffer[temp + 1], cd.LocalPlaybackBuffer[temp + 2], cd.LocalPlaybackBuffer[temp + 3]);
                        start = cd.LocalPlaybackCurrentPosition + 14;
                        if (!LocalFileDataFits(cd, start, length))
                        {
                            length = 0;
                            return LegacyDriver.LocalPlaybackFrameType.InvalidFrame;
                        }
                        cd.LocalPlaybackIndexStack.Push(start - 14);
                        cd.LocalPlaybackCurrentPosition = start + length;
                        LocalFileAdvanceToNextFrame(cd);
                        return LegacyDriver.LocalPlaybackFrameType.AudioFrame;
                    }
                // Type 108 is a text frame with a 12-byte header whose payload length starts at
                // offset 4; cameraNumber is left unchanged.
                case 108:
                    {
                        if (!LocalFileHeaderFits(cd, 12))
                        {
                            return LegacyDriver.LocalPlaybackFrameType.InvalidFrame;
                        }
                        int temp = cd.LocalPlaybackCurrentPosition + 4;
                        length = (int)LocalFileGetDataLength(cd.LocalPlaybackBuffer[temp], cd.LocalPlaybackBuffer[temp + 1], cd.LocalPlaybackBuffer[temp + 2], cd.LocalPlaybackBuffer[temp + 3]);
                        start = cd.LocalPlaybackCurrentPosition + 12;
                        if (!LocalFileDataFits(cd, start, length))
                        {
                            length = 0;
                            return LegacyDriver.LocalPlaybackFrameType.InvalidFrame;
                        }
                        cd.LocalPlaybackIndexStack.Push(start - 12);
                        cd.LocalPlaybackCurrentPosition = start + length;
                        LocalFileAdvanceToNextFrame(cd);
                        return LegacyDriver.LocalPlaybackFrameType.TextFrame;
                    }
                default:
                    {
                        return LegacyDriver.LocalPlaybackFrameType.InvalidFrame;
                    }
            }
        }
        /// <summary>
        /// Returns the frame before the last one handed out, by popping the index stack. When the
        /// stack is empty, it steps back one block and rebuilds the stack by scanning that block
        /// forward. Unlike the forward method, it leaves the position on the popped frame's header
        /// instead of moving it past the payload.
        /// </summary>
        private LegacyDriver.LocalPlaybackFrameType LocalFileGetPreviousFrame(LegacyDriver.CameraData cd, ref int start, ref int length, ref int cameraNumber)
        {
            if (cd.LocalPlaybackIndexStack.Count == 0)
            {
                // The counter is incremented after each load, so it sits one past the block in the
                // buffer. With block 3 loaded from the file start the counter reads 4, and
                // subtracting 2 seeks to block 2. A negative offset means there is no earlier
                // block, so the counter is restored and EndOfData is returned.
                cd.LocalPlaybackCurrentBlockNumber -= 2;
                long fsetValue = (long)cd.LocalPlaybackCurrentBlockNumber * LegacyDriver.LOCAL_PLAYBACK_BUFFER_SIZE;
                if (fsetValue < 0)
                {
                    cd.LocalPlaybackCurrentBlockNumber += 2;
                    return LegacyDriver.LocalPlaybackFrameType.EndOfData;
                }
                cd.LocalPlaybackBinReader.BaseStream.Seek(fsetValue, SeekOrigin.Begin);
                cd.LocalPlaybackBufferSize = 0;
                var frameType = LegacyDriver.LocalPlaybackFrameType.InvalidFrame;
                int tempStart = 0, tempLength = 0;
                int blockNumber = cd.LocalPlaybackCurrentBlockNumber;
                // Scans the earlier block forward, which pushes every frame offset in it, until an
                // invalid frame or the end of the buffer. The counter is then set to one past that
                // block, matching the forward method's convention.
                do
                {
                    frameType = LocalFileGetNextFrame(cd, ref tempStart, ref tempLength, ref cameraNumber);
                }
                while (frameType != LegacyDriver.LocalPlaybackFrameType.InvalidFrame && cd.LocalPlaybackCurrentPosition < cd.LocalPlaybackBufferSize);
                cd.LocalPlaybackCurrentBlockNumber = blockNumber + 1;
            }
            // The stack can still be empty if the earlier block yielded no valid frame, so that
            // case is reported as InvalidFrame before any pop.
            if (cd.LocalPlaybackIndexStack.Count == 0)
            {
                return LegacyDriver.LocalPlaybackFrameType.InvalidFrame;
            }
            cd.LocalPlaybackCurrentPosition = cd.LocalPlaybackIndexStack.Pop();
            if (cd.LocalPlaybackBufferSize == 0)
            {
                return LegacyDriver.LocalPlaybackFrameType.EndOfData;
            }
            if (cd.LocalPlaybackBufferSize < cd.LocalPlaybackCurrentPosition + 4)
            {
                return LegacyDriver.LocalPlaybackFrameType.InvalidFrame;
            }
            if (cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition] != 0 || cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 1] != 0 || cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 2] != 1)
            {
                return LegacyDriver.LocalPlaybackFrameType.InvalidFrame;
            }
            byte headerType = cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 3];
            switch (headerType)
            {
                case 106:
                    {
                        if (!LocalFileHeaderFits(cd, 40))
                        {
                            return LegacyDriver.LocalPlaybackFrameType.InvalidFrame;
                        }
                        int temp = cd.LocalPlaybackCurrentPosition + 30;
                        length = (int)LocalFileGetDataLength(cd.LocalPlaybackBuffer[temp], cd.LocalPlaybackBuffer[temp + 1], cd.LocalPlaybackBuffer[temp + 2], cd.LocalPlaybackBuffer[temp + 3]);
                        int temp1 = cd.LocalPlaybackCurrentPosition + 11;
                        cameraNumber = cd.LocalPlaybackBuffer[temp1];
                        start = cd.LocalPlaybackCurrentPosition + 40;
                        if (!LocalFileDataFits(cd, start, length))
                        {
                            length = 0;
                            return LegacyDriver.LocalPlaybackFrameType.InvalidFrame;
                        }
                        return LegacyDriver.LocalPlaybackFrameType.VideoFrame;
                    }
                case 107:
                    {
                        if (!LocalFileHeaderFits(cd, 14))
                        {
                            return LegacyDriver.LocalPlaybackFrameType.InvalidFrame;
                        }
                        int temp = cd.LocalPlaybackCurrentPosition + 5;
                        length = (int)LocalFileGetDataLength(cd.LocalPlaybackBuffer[temp], cd.LocalPlaybackBuffer[temp + 1], cd.LocalPlaybackBuffer[temp + 2], cd.LocalPlaybackBuffer[temp + 3]);
                        start = cd.LocalPlaybackCurrentPosition + 14;
                        if (!LocalFileDataFits(cd, start, length))
                        {
                            length = 0;
                            return LegacyDriver.LocalPlaybackFrameType.InvalidFrame;
                        }
                        return LegacyDriver.LocalPlaybackFrameType.AudioFrame;
                    }
                case 108:
                    {
                        if (!LocalFileHeaderFits(cd, 12))
                        {
                            return LegacyDriver.LocalPlaybackFrameType.InvalidFrame;
                        }
                        int temp = cd.LocalPlaybackCurrentPosition + 4;
                        length = (int)LocalFileGetDataLength(cd.LocalPlaybackBuffer[temp], cd.LocalPlaybackBuffer[temp + 1], cd.LocalPlaybackBuffer[temp + 2], cd.LocalPlaybackBuffer[temp + 3]);
                        start = cd.LocalPlaybackCurrentPosition + 12;
                        if (!LocalFileDataFits(cd, start, length))
                        {
                            length = 0;
                            return LegacyDriver.LocalPlaybackFrameType.InvalidFrame;
                        }
                        return LegacyDriver.LocalPlaybackFrameType.TextFrame;
                    }
                default:
                    {
                        return LegacyDriver.LocalPlaybackFrameType.InvalidFrame;
                    }
            }
        }
        /// <summary>
        /// True when the position is non-negative and at least headerSize bytes remain in the
        /// buffer. For example, position 4070 in a 4096-byte buffer leaves 26 bytes, so a 40-byte
        /// video header fails.
        /// </summary>
        private static bool LocalFileHeaderFits(LegacyDriver.CameraData cd, int headerSize)
        {
            return cd.LocalPlaybackCurrentPosition >= 0
                && cd.LocalPlaybackBufferSize - cd.LocalPlaybackCurrentPosition >= headerSize;
        }
        /// <summary>
        /// Rejects negative lengths or starts, and payloads that would end beyond the filled part
        /// of the buffer. A decoded length that became negative after the int cast therefore yields
        /// InvalidFrame instead of an array access.
        /// </summary>
        private static bool LocalFileDataFits(LegacyDriver.CameraData cd, int start, int length)
        {
            return length >= 0 && start >= 0 && length <= cd.LocalPlaybackBufferSize - start;
        }
        /// <summary>
        /// Allocates a fresh block buffer and reads up to LOCAL_PLAYBACK_BUFFER_SIZE bytes from the
        /// reader's current stream position. A null reader or end of stream leaves the size at 0,
        /// which callers treat as EndOfData.
        /// </summary>
        private void LocalFileReadNext(LegacyDriver.CameraData cd)
        {
            cd.LocalPlaybackIndexStack.Clear();
            cd.LocalPlaybackBuffer = new byte[LegacyDriver.LOCAL_PLAYBACK_BUFFER_SIZE];
            cd.LocalPlaybackBufferSize = 0;
            if (cd.LocalPlaybackBinReader != null)
            {
                cd.LocalPlaybackBufferSize = cd.LocalPlaybackBinReader.Read(cd.LocalPlaybackBuffer, 0, LegacyDriver.LOCAL_PLAYBACK_BUFFER_SIZE);
            }
            cd.LocalPlaybackCurrentPosition = 0;
        }
        /// <summary>
        /// Realigns the position after a payload. The position is kept if it already sits on a 106,
        /// 107 or 108 start code. Otherwise it jumps to the next 512-byte boundary, but only a
        /// video (106) start code is accepted there. Example: position 1040 is checked at 1536; if
        /// no video start code is found there, the position is set to the buffer size, so the next
        /// call loads the next block.
        /// </summary>
        private void LocalFileAdvanceToNextFrame(LegacyDriver.CameraData cd)
        {
            if (cd.LocalPlaybackBufferSize < cd.LocalPlaybackCurrentPosition + 4)
            {
                return;
            }

            if (cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition] == 0
            && cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 1] == 0
            && cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 2] == 1
            && cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 3] == 106)
            {
                return;
            }

            if (cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition] == 0
            && cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 1] == 0
            && cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 2] == 1
            && cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 3] == 107)
            {
                return;
            }

            if (cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition] == 0
            && cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 1] == 0
            && cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 2] == 1
            && cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 3] == 108)
            {
                return;
            }

            int temp = (cd.LocalPlaybackCurrentPosition / 512 + 1) * 512;
            if (cd.LocalPlaybackBufferSize < temp + 4)
            {
                // Fewer than 4 bytes remain past the boundary, so the position is parked there.
                // The next call to LocalFileGetNextFrame then sees too few bytes and reads the
                // next block.
                cd.LocalPlaybackCurrentPosition = temp;
                return;
            }

            if (cd.LocalPlaybackBuffer[temp] == 0
            && cd.LocalPlaybackBuffer[temp + 1] == 0
            && cd.LocalPlaybackBuffer[temp + 2] == 1
            && cd.LocalPlaybackBuffer[temp + 3] == 106)
            {
                cd.LocalPlaybackCurrentPosition = temp;
                return;
            }
            cd.LocalPlaybackCurrentPosition = cd.LocalPlaybackBufferSize;
        }
        /// <summary>
        /// This method is run in a seperate thread, and contains events for streaming video from
        /// a local file.
        /// </summary>
        /// <param name="localPlaybackThreadObject"></param>
        private void DoLocalFilePlayback(object localPlaybackThreadObject)
        {
            // Thread entry point. The stop event is reset before playback starts, so a stop
            // signalled during a previous playback does not end this one at once. Any exception is
            // reported through FireException instead of escaping the thread.
            LegacyDriver.LocalPlaybackThreadObject tObject = (LegacyDriver.LocalPlaybackThreadObject)localPlaybackThreadObject;
            try
            {
                tObject.Cd.LocalPlaybackEventStopThread.Reset();
                LocalFileStartPlaying(tObject);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Local File Playback error.", ex));
            }
        }
        /// <summary>
        /// Control is not visible
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void videoControl_Resize(object sender, EventArgs e)
        {
            // Treats the control as minimizing only when both height and width are 0; any other
            // size clears the flag.
            Control control = (Control)sender;
            if (control.Height == 0 && control.Width == 0)
                _isControlMinimizing = true;
            else
                _isControlMinimizing = false;
        }
        #region Diagnostics
        /// <summary>
        /// Method to request device diagnostics information. The information will be returned via the Diagnostics Retrieved event.
        /// </summary>
        public override void DiagnosticsRetrieve()
        {
            // Returns at once; the status request runs on a BackgroundWorker. The result arrives
            // through the Diagnostics Retrieved event, and failures arrive through FireException.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(diagnosticsChecker_DoWork);
            worker.WorkerSupportsCancellation = true;
            worker.RunWorkerAsync();
        }
        /// <summary>
        /// method to do diagntics work
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void diagnosticsChecker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Borrows the playback socket. If none is open, it connects one and disconnects it
            // afterwards. If one is open, playback state is set aside around the request and
            // restored after it. In both cases the socket is released before the reply is parsed.
            // When ConnectOnPlaybackSocket fails, the method returns without any event.
            bool wasPlaybackConnected = false;
            try
            {
                if (this.GESocketPlaybackVideoControl == null)
                {
                    if (!ConnectOnPlaybackSocket()) return;
                }
                else
                {
                    wasPlaybackConnected = true;
                    SetPlaybackStateBeforeCommandAndControlOperation();
                }
                SymStatus.StatusMessage statusMessage = new SymStatus.StatusMessage();
                byte[] buff = ProtocolRawData.StatusRequest;

                byte[] response = GESocketPlaybackVideoControl.SendSync(buff);
                
                if(wasPlaybackConnected)
                {
                    SetPlaybackStateAfterCommandAndControlOperation();
                }
                else
                {
                    DisconnectPlaybackVideoSocket();
                }


                SocketMessage socketMessage = Utilities.CreateSocketMessage(response);
                this.ProcessDiagnosticsStatusMessage(socketMessage, true);
            }
            catch (Exception ex)
            {
                FireException(ex);
            }
        }

        /// <summary>
        /// Pins the reply bytes so their address stays fixed while they are marshalled into
        /// LegacyMv3Status.StatusMessage. The handle is freed in finally on every path. A failure
        /// is rethrown as a new Exception that carries the original message text.
        /// </summary>
        protected override void ProcessDiagnosticsStatusMessage(SocketMessage message, bool displayDiagnostics)
        {
            GCHandle handle = GCHandle.Alloc(message.MessageData, GCHandleType.Pinned);
            try
            {
                int size = Marshal.SizeOf(typeof(LegacyMv3Status.StatusMessage));
                LegacyMv3Status.StatusMessage status = (LegacyMv3Status.StatusMessage)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(LegacyMv3Status.StatusMessage));
                ParseDiagnosticsData(status, displayDiagnostics);
            }
            catch (Exception ex)
            {
                throw new Exception("Could not process status message. " + ex.Message);
            }
            finally
            {
                handle.Free();
            }
        }
        /// <summary>
        /// Turns bits 0 to 15 of a bitmask into 1-based camera numbers separated by commas.
        /// Example: 0x0005 gives "1,3", and 0 gives an empty string. Bits above 15 are ignored, so
        /// a sign-extended short such as -32768 gives just "16".
        /// </summary>
        private string GetCameraNumbersAsString(int val)
        {
            string returnValue = null;
            try
            {
                short i = 0;
                returnValue = string.Empty;
                for (i = 0; i <= 15; i++)
                {
                    if ((val & (int)Math.Pow(2, i)) != 0)
                    {
                        if (returnValue == string.Empty)
                        {
                            returnValue += Convert.ToString(i + 1);
                        }
                        else
                        {
                            returnValue = returnValue + "," + Convert.ToString(i + 1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Could not parse the string. " + ex.Message);
            }
            return returnValue;
        }
        /// <summary>
        /// method to check the status of the device
        /// </summary>
        /// <param name="status"></param>
        /// <param name="displayDiagnostics"></param>
        private void ParseDiagnosticsData(LegacyMv3Status.StatusMessage status, bool displayDiagnostics)
        {
            // Fills a new DeviceDiagnostics from the status struct. Multi-byte fields are
            // converted from network byte order first. Times are counts of seconds added to
            // 1960-01-01, so a CurrentTime of 86400 gives 1960-01-02. The fields are then copied
            // onto Device, and the HTTP pages may overwrite some of them before the event fires.
            _diagnostics = new DeviceDiagnostics(DateTime.Now);
            this._statusMessage = status;
            DateTime baseTime = new DateTime(1960, 01, 01);
            _diagnostics.ResponseVersion = this._statusMessage.ResponseVersion.ToString();
            _diagnostics.HistoryVideoLossMap = GetCameraNumbersAsString(IPAddress.NetworkToHostOrder((short)this._statusMessage.HistoryVidloss));
            _diagnostics.HistoryAlarmMap = GetCameraNumbersAsString(IPAddress.NetworkToHostOrder((short)this._statusMessage.HistoryAlarm));
            // RecordStatus 1 means recording and 2 means disk full; every other value is reported
            // as not recording.
            if (this._statusMessage.RecordStatus == 1)
                _diagnostics.RecordingStatus = RecordingStatus.Recording;
            else if (this._statusMessage.RecordStatus == 2)
                _diagnostics.RecordingStatus = RecordingStatus.DiskFull;
            else
                _diagnostics.RecordingStatus = RecordingStatus.NotRecording;

            _diagnostics.CamerasInVideoLoss = GetCameraNumbersAsString(IPAddress.NetworkToHostOrder((short)this._statusMessage.CurrentVidloss));
            // set connected status to online, if device is returning status messages
            _diagnostics.ConnectedStatus = ConnectionStatus.Online;
            _diagnostics.CamerasInAlarm = GetCameraNumbersAsString(IPAddress.NetworkToHostOrder((short)this._statusMessage.CurrentAlarm));

            byte storageExponent = this._statusMessage.DiskCapacity1;
            byte storageStatus = this._statusMessage.DiskCapacity2;
            // The two capacity bytes are joined as "whole.fraction" and parsed with the invariant
            // culture. For example, 2 and 5 give 2.5, which is divided by 1024 into CapacityTb as
            // about 0.00244. Note that a fraction byte of 50 reads as .50, the same value as 5.
            double totalStorage = Convert.ToDouble(String.Format("{0}.{1}", this._statusMessage.DiskCapacity1, this._statusMessage.DiskCapacity2), CultureInfo.InvariantCulture);
            _diagnostics.IpAddress = this._device.Address;
            // Minor version is zero-padded to two digits, so bytes 3 and 7 give "3.07".
            _diagnostics.FirmwareVersion = String.Format("{0}.{1:00}", Convert.ToInt16(this._statusMessage.PpcSwVer1), Convert.ToInt16(this._statusMessage.PpcSwVer2));
            _diagnostics.MacAddress = string.Format("{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}",
                            this._statusMessage.MacAddr[0],
                            this._statusMessage.MacAddr[1],
                            this._statusMessage.MacAddr[2],
                            this._statusMessage.MacAddr[3],
                            this._statusMessage.MacAddr[4],
                            this._statusMessage.MacAddr[5]);
            _diagnostics.ModelName = new string(this._statusMessage.ModelStr).Trim('\0') + " : " + new string(this._statusMessage.VehicleId).Trim('\0').Trim();

            _diagnostics.NumberOfConnections = null;
            _diagnostics.PowerOnDuration = TimeSpan.FromSeconds(IPAddress.NetworkToHostOrder((int)this._statusMessage.PoweronDuration));
            _diagnostics.RecordingDuration = TimeSpan.FromSeconds(IPAddress.NetworkToHostOrder((int)this._statusMessage.RecordDuration));
            _diagnostics.RecordingTimeLeft = TimeSpan.FromSeconds(IPAddress.NetworkToHostOrder((int)this._statusMessage.RecordTimeleft));
            _diagnostics.SerialNumber = new string(this._statusMessage.SerialNumStr).Trim('\0');
            // Bit 7 of Hardware selects PAL over NTSC, and bit 0 independently signals audio
            // hardware.
            if (status.Hardware >= 0x80)
            {
                _diagnostics.VideoFormat = VideoStandard.Pal;
            }
            else
            {
                _diagnostics.VideoFormat = VideoStandard.Ntsc;
            }
            if ((status.Hardware & 0x1) == 0x1)
                this.HasAudioHardware = true;
            else
                this.HasAudioHardware = false;
            int iten = IPAddress.NetworkToHostOrder((int)this._statusMessage.CurrentTime);
            _diagnostics.DeviceDateTime = baseTime.AddSeconds(iten);

            // A single disk entry is created on demand, so Disks[0] always exists before its
            // capacity is set.
            if (_diagnostics.Disks.Count == 0)
                _diagnostics.Disks.Add(new DeviceDiagnostics.Disk());
            _diagnostics.Disks[0].CapacityTb = ((float)totalStorage) / 1024;

            this.Device.Model = _diagnostics.ModelName;
            this.Device.FirmwareVersion = _diagnostics.FirmwareVersion;
            if (_diagnostics.FirmwareDateTime.HasValue)
                this.Device.FirmwareDate = _diagnostics.FirmwareDateTime.Value;
            this.Device.SerialNumber = _diagnostics.SerialNumber;

            // Runs after Device has been updated, so a DeviceDateTime read from the web page
            // replaces the one from the status struct. If the page fails to parse, that value is
            // DateTime.MinValue. An exception while fetching alarm names from the second page
            // propagates out of this call.
            UpdateDeviceStatusFromHtml(_diagnostics);

            if (displayDiagnostics == true)
            {
                this.FireDiagnosticsRetrieved(_device, _diagnostics);
            }
        }

        private void UpdateDeviceStatusFromHtml(DeviceDiagnostics diagnostics)
        {
            string strResponse = string.Empty;
            string requestWebUrl = string.Format("http://{0}/dev_info?p=status&t=DVR\u00A0Status", this.Device.Address);

            strResponse = GetHtmlResponse(requestWebUrl);
            if (strResponse != string.Empty)
            {
                diagnostics.DeviceDateTime = ExtractDateTime(@"Current System Time</th><td>(.*?)</td></tr>", strResponse);
                string[] alarmsArray = ParseActiveAlarmData(strResponse);

                string returnedAlarms = ConvertStringArrayToString(alarmsArray);
                if (returnedAlarms.Length > 0)
                {
                    // ConvertStringArrayToString leaves a trailing comma after the last name, so
                    // it is cut off; for example "Door,Rear," becomes "Door,Rear".
                    diagnostics.ActiveAlarms = returnedAlarms.Substring(0, returnedAlarms.Length - 1);
                }
                else
                {
                    diagnostics.ActiveAlarms = returnedAlarms;
                }
            }

            requestWebUrl = string.Format("http://{0}/dev_info?p=diskinfo&t=Disk\u00A0Info", this.Device.Address);

            strResponse = GetHtmlResponse(requestWebUrl);
            if (strResponse != string.Empty)
            {
                diagnostics.LogicalDiskSerialNumbers = ExtractString(@"Serial Number</th><td>(.*?)</td></tr>", strResponse);
            }
        }

        /// <summary>
        /// Downloads the page using the authenticated client and decodes it as ASCII. Any failure
        /// is logged as a warning and returned as an empty string, which callers test before
        /// parsing.
        /// </summary>
        private string GetHtmlResponse(string baseUrl)
        {
            string returnValue;
            try
            {
                var webClient = CreateWebClient(baseUrl);
                var response = webClient.DownloadData(baseUrl);
                returnValue = Encoding.ASCII.GetString(response);
            }
            catch (Exception ex)
            {
                FireLogWarning(ex.Message);
                returnValue = String.Empty;
            }
            return returnValue;
        }
        /// <summary>
        /// Takes the first regex match and splits it on the header and cell tags, so element 1 is
        /// the cell text. That text is parsed with Convert.ToDateTime under the current culture. An
        /// empty cell returns DateTime.MinValue, and so does no match or a parse failure, since
        /// both are caught.
        /// </summary>
        private DateTime ExtractDateTime(string regExString, string responseMessage)
        {
            try
            {
                Regex re = new Regex(regExString);
                MatchCollection matches = re.Matches(responseMessage);
                string[] splitChar = new string[] { "</th><td>", "</td></tr>" };
                string myDate = string.Empty;
                string[] myArray = matches[0].Value.Split(splitChar, StringSplitOptions.None);

                if (myArray[1] == string.Empty)
                {
                    return DateTime.MinValue;
                }
                else
                {
                    return Convert.ToDateTime(myArray[1].Trim());
                }
            }
            catch (Exception ex)
            {
                this.FireLogWarning(string.Format("Error while getting Date &Time from Status: {0}", ex.Message));
                return DateTime.MinValue;
            }
        }
        /// <summary>
        /// Same split as ExtractDateTime, but returns the trimmed cell text; no match yields an
        /// empty string after a logged warning.
        /// </summary>
        private string ExtractString(string regExString, string responseMessage)
        {
            try
            {
                Regex re = new Regex(regExString);
                MatchCollection matches = re.Matches(responseMessage);
                string[] splitChar = new string[] { "</th><td>", "</td></tr>" };
                string myDate = string.Empty;
                string[] myArray = matches[0].Value.Split(splitChar, StringSplitOptions.None);

                return myArray[1].Trim();
            }
            catch (Exception ex)
            {
                this.FireLogWarning(string.Format("Error while getting Date &Time from Status: {0}", ex.Message));
                return string.Empty;
            }
        }
        /// <summary>
        /// Appends each non-blank value, trimmed, followed by a comma; null and whitespace-only
        /// entries are dropped. Example: {" A", null, "", "B"} gives "A,B,".
        /// </summary>
        private string ConvertStringArrayToString(string[] array)
        {
            StringBuilder builder = new StringBuilder();
            foreach (string value in array)
            {
                if ((value != null) && (value.Trim().Length > 0))
                {
                    builder.Append(value.Trim() + ",");
                }
            }
            return builder.ToString();
        }
        /// <summary>
        /// Fills up to eight alarm slots from each "Input Map" row. The empty separator array makes
        /// Split break on whitespace. For every token containing "H", the slot at the token's
        /// position minus one is filled: positions above 6 get "Alarm" plus the position, and lower
        /// positions take the name from the device's input configuration page.
        /// </summary>
        private string[] ParseActiveAlarmData(string htmlData)
        {
            string[] alarmArray = new string[8];
            string[] alarmNameArray = GetAlarmNameForMv3Device();

            Regex re = new Regex(@"Input Map</th><td>(.*?)</td></tr>");

            MatchCollection matches = re.Matches(htmlData);
            char[] whiteSpaceArray = new char[] { };

            foreach (Match match in matches)
            {
                string resultstring = string.Empty;
                string linkValue = string.Empty;
                int count = 0;
                string[] bigArray = match.Value.Split(whiteSpaceArray);
                for (int i = 0; i < bigArray.Length; i++)
                {
                    if (bigArray[i].Contains("H"))
                    {
                        bigArray[i + 1].Replace("\"", "");
                        if (count > 6)
                            alarmArray[count - 1] = "Alarm" + count;
                        else
                            alarmArray[count - 1] = alarmNameArray[count - 1];

                    }
                    count++;
                }
            }

            return alarmArray;
        }

        /// <summary>
        /// Downloads the input configuration page on every call, without catching errors, so a
        /// failed download surfaces as an exception to the caller.
        /// </summary>
        private string[] GetAlarmNameForMv3Device()
        {
            string responseMessage = string.Empty;
            string channelsUrl = string.Format(@"http://{0}/inp_config.ssi", this.Device.Address);

            WebClient webClient2 = CreateWebClient(channelsUrl);
            Byte[] pageData2 = webClient2.DownloadData(channelsUrl);
            responseMessage = Encoding.ASCII.GetString(pageData2);
            return ParseAlarmNameDataForMv3Device(responseMessage);
        }
        /// <summary>
        /// Each "&lt;TD&gt;&lt;INPUT ...&lt;/TD&gt;" cell fills the next slot in page order. The
        /// cell is split on '=' and '&gt;', and the token after one containing VALUE (in any case)
        /// is kept with its quotes removed. If a cell has several such tokens, the last one wins;
        /// if it has none, the slot gets an empty string.
        /// </summary>
        private string[] ParseAlarmNameDataForMv3Device(string responseMessage)
        {
            string[] alarmArray = new string[6];

            Regex re = new Regex(@"<TD><INPUT(.*?)</TD>");
            MatchCollection matches = re.Matches(responseMessage);

            char[] whiteSpaceArray = new char[] { '=', '>' };
            int count = 0;
            foreach (Match match in matches)
            {
                string resultstring = string.Empty;

                string linkValue = string.Empty;

                string[] bigArray = match.Value.Split(whiteSpaceArray);
                for (int i = 0; i < bigArray.Length; i++)
                {
                    if (bigArray[i].ToUpper().Contains("VALUE"))
                    {
                        linkValue = bigArray[i + 1].Replace("\"", "").Replace(" ></TD>", "");
                    }
                }

                alarmArray[count] = linkValue;
                count++;
            }

            return alarmArray;
        }

        #endregion

 		#region MV3 device/vehicle specific methods
        /// <summary>
        /// Does nothing unless connected. It disconnects every socket first and marks the device
        /// offline, then sends the reboot command over HTTP. The client's base address uses the
        /// resolved IP address, while the command URL is built from Device.Address.
        /// </summary>
        public override void RebootDevice()
        {
            if (_isConnected)
            {
                DisconnectSync();
            }
            else
            {
                return;
            }
            this.Device.IsConnected = false;
            string webUrl = string.Format(@"http://{0}/", Utilities.GetIpAddressIfDns(this.Device.Address));
            WebClient webClient = CreateWebClient(webUrl);
            if (RebootDevice(webClient))
            {
                FireCommandCompleted(this, Command.Reboot);
            }
            else
            {
                FireException(new Exception("Error trying to reboot the device."));
            }
        }
        /// <summary>
        /// Sends the reboot command and reports success when the reply text contains
        /// UNIT_REBOOTING. The two negations cancel out, so the method returns true exactly when
        /// that marker is present.
        /// </summary>
        private bool RebootDevice(WebClient webClient)
        {
            string htmlResponse = string.Empty;
            string requestWebUrl = string.Format(@"http://{0}/devcmd?cmd=reboot_unit", this.Device.Address);
            var response = webClient.DownloadData(requestWebUrl);
            htmlResponse = Encoding.ASCII.GetString(response);
            bool returnValue = true;

            if (htmlResponse.Contains(UNIT_REBOOTING))
                returnValue = false;
            else
                returnValue = true;
            return ! returnValue;
        }
        /// <summary>
        /// Create web client passing userName and Password
        /// </summary>
        /// <param name="baseUrl"></param>
        /// <returns></returns>
        private WebClient CreateWebClient(string baseUrl)
        {
            // An empty user name falls back to "admin". The password is passed as it stands.
            string userName = string.IsNullOrEmpty(this.Device.UserName) ? "admin" : this.Device.UserName;
            string passWord = this.Device.Password;
            NetworkCredential myNetworkCredential;
            CredentialCache myCredentialCache;

            // Create a NetworkCredential with valid credentials.
            myNetworkCredential = new NetworkCredential(userName, passWord);
            myCredentialCache = new CredentialCache();
            myCredentialCache.Add(new Uri(baseUrl), "Basic", myNetworkCredential);

            WebClient webClient = new WebClient();
            webClient.Credentials = myCredentialCache;
            webClient.BaseAddress = baseUrl;
            webClient.Proxy = null;

            // The Authorization header is set directly in addition to the credential cache, so the
            // first request already carries Basic credentials. Proxy is set to null so requests go
            // straight to the device.
            string base64Auth = Convert.ToBase64String(Encoding.ASCII.GetBytes(userName + ":" + passWord));
            webClient.Headers["Authorization"] = "Basic " + base64Auth;

            return webClient;
        }
        /// <summary>
        /// Unit id 64 is accepted as MV3; any other id is left to the base class's rules.
        /// </summary>
        protected override bool IsDeviceTypeValid(int unitId)
        {

            if (GetDeviceTypeFromUnitId(unitId) == DeviceType.Mv3)
                return true;
            else
                return base.IsDeviceTypeValid(unitId);
        }
        protected override DeviceType GetDeviceTypeFromUnitId(int unitId)
        {
            if (unitId == 64)
                return DeviceType.Mv3;
            else
                return base.GetDeviceTypeFromUnitId(unitId);
        }
        #endregion

        #region Driver connection Sync methods 
        /// <summary>
        /// Connects to the device to retrieve information from it.
        /// </summary>
        public override void ConnectSync()
        {
            // Throws when the reachability or validity test fails. The command socket is opened
            // only if the device is not already marked connected, and it is closed again at the
            // end, so no socket stays open after this call.
            if (!this.TestConnectionSync())
                throw new Exception(string.Format("Failed to connect device {0}", this.Device.Address));

            if (this.Device.IsConnected == false)
                ConnectOnCommandAndControlSocket(true);

            // Builds a bitmask with one bit per camera: 4 cameras give 2^4 - 1 = 15, which is bits
            // 0 to 3. This replaces the default of 255.
            _cameraMaskAllCameras = (int)Math.Pow(2, Device.CamerasFoundInDevice) - 1;
            this.Device.IsConnected = true;
            this._isConnected = true;

            foreach (var camera in this.Device.Cameras)
            {
                camera.IsOnline = true;
                camera.IsEnabled = true;
            }
            DisconnectCommandAndControlSocket();
        }
        /// <summary>
        /// TCP disconnect underlying driver
        /// </summary>
        public override void DisconnectSync()
        {
            try
            {
                // Videos are closed before the playback, live and command sockets are dropped.
                // Both connection flags are cleared even if a step throws; the error is reported
                // through FireException and not rethrown.
                CloseAllVideos();
                DisconnectPlaybackVideoSocket();
                DisconnectLiveVideoSocket();
                DisconnectCommandAndControlSocket();

                _isConnected = false;
                this.Device.IsConnected = false;
            }
            catch (Exception exp)
            {
                this.Device.IsConnected = false;
                _isConnected = false;
                FireException(new Exception("An error occurred while disconnecting", exp));
            }
        }

        /// <summary>
        /// Credentials are not checked separately here; the result is the same as the reachability
        /// and MV3 validity test.
        /// </summary>
        public override bool TestCredentialsSync()
        {
            return TestConnectionSync();
        }
        /// <summary>
        /// Tests whether connection to device is possible, device is reachable
        /// </summary>
        /// <returns></returns>
        public override bool TestConnectionSync()
        {
            try
            {
                // Only every third call does a full check; the calls in between return the cached
                // validity and bump the counter. With the counter at 0 the check runs, then counts
                // 1 and 2 return the cached value, and count 3 checks again.
                if (deviceValidityCheckCount % 3 != 0)
                {
                    deviceValidityCheckCount++;
                    return isValidMv3Device;
                }
                if (_pingWorksForDevice)
                {
                    // Ping mode lasts four full checks (_pingCount 0 to 3). On the fourth, ping
                    // still runs, but the flag is cleared so the next full check uses a socket
                    // connect instead.
                    if (_pingCount++ >= 3)
                    {
                        _pingCount = 0;
                        _pingWorksForDevice = false;
                    }
                    if (PingDevice() == false)
                    {
                        // When ping fails, a socket connect is tried, then up to three more
                        // attempts 100 ms apart. Validity is cleared in both outcomes. If the
                        // device turns out to be reachable, CheckForMv3Device is forced to run
                        // again further down.
                        if (!DeviceReachable())//once in 30 sec if ping works for few time and not for few times
                        {
                            //After 1 sec, just check again what if a glitch happened last time.
                            for (int i = 0; i < 3; i++)
                            {
                                System.Threading.Thread.Sleep(100);
                                isDeviceReachable = DeviceReachable();
                                if (isDeviceReachable)
                                    break;
                            }

                            if (isDeviceReachable == false)
                            {
                                //Don't attempt device validity check further
                                isValidMv3Device = false;
                                isDeviceReachable = false;
                            }
                            else//if device is reachable by socket, let's attempt device validity check further
                            {
                                isValidMv3Device = false;
                            }
                        }

                    }
                    else
                    {
                        isDeviceReachable = true;
                    }
                }
                else
                {
                    // Without ping, reachability comes from the socket connect, with up to three
                    // retries 100 ms apart. A success leads to a fresh probe of whether ping
                    // works.
                    isDeviceReachable = DeviceReachable();

                    if (!isDeviceReachable)
                        for (int i = 0; i < 3; i++)
                        {
                            System.Threading.Thread.Sleep(100);
                            isDeviceReachable = DeviceReachable();
                            if (isDeviceReachable)
                                break;
                        }

                    if (isDeviceReachable)
                    {
                        //Let's check whether ping works for device multiple times.
                        CheckPingWorksForDevice();//time bound to 2 secs
                    }
                }

            }
            catch (Exception)
            {
                isValidMv3Device = false;
                isDeviceReachable = false;
            }

            deviceValidityCheckCount++;
            // Wraps the counter back to 0 after 4,000,000,000 so it restarts the every-third-call
            // cycle.
            if (deviceValidityCheckCount > 4000000000)
                deviceValidityCheckCount = 0;

            try
            {
                // An unreachable device fails at once, and a cached valid result returns at once.
                // Only a reachable device not yet confirmed is checked with CheckForMv3Device, and
                // any exception there counts as invalid.
                if (isDeviceReachable == false)
                    return false;
                if (isValidMv3Device)
                    return true;

                //If there is any request log before this point, it would cause stackoverflow.
                isValidMv3Device = CheckForMv3Device(this._device.Address);
            }
            catch (Exception)
            {
                isValidMv3Device = false;
            }
            return isValidMv3Device;

        }
        /// <summary>
        /// Checks device connectivity means confirms whether device is alive
        /// </summary>
        /// <returns></returns>
        private bool DeviceReachable()
        {
            try
            {
                // Starts an asynchronous connect to the device port and waits up to 2000 ms for
                // the event to be signalled. It returns true if the shutdown and close that follow
                // do not throw; any exception on this path returns false.
                deviceConnectManualResetEvent.Reset();
                Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.BeginConnect(this._device.Address, this._device.Port, new AsyncCallback(ConnectCallback), socket);
                deviceConnectManualResetEvent.WaitOne(2000, false);
                socket.Shutdown(SocketShutdown.Both);
                socket.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
