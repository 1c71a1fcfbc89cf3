/*
 * Drives a TVR40 recorder end to end through HalFacade against SdkStandIn: connect and
 * credentials, live video with PTZ, search and playback, streaming from a time or live, export,
 * snapshots, local recording, bulk and file configuration, firmware, alarm output and motion
 * notifications. The constructor resets SdkStandIn, registers a 16-channel recorder with one hour
 * of recording on camera 1, builds the Device the tests connect, and shows a form whose panel is
 * the drawing surface. Results that arrive through facade events are waited for with Pump, and
 * exceptions reported by the facade are collected and asserted empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.Hikvision;
using Xunit;
using Notification = FenvoBex.Hal.Notification;

namespace Hikvision.Tests
{
    /// <summary>
    /// The HikvisionDriver family (here TVR40) through HalFacade, whose factory creates the Tvr40Driver, against the
    /// native SDK stand-in: a 16-channel recorder on 127.0.0.1:8000 with one hour of recording on camera 1 from 10:00 yesterday.
    /// </summary>
    public class Tvr40DriverTests : IDisposable
    {
        /// <summary>
        /// The port that AddDevice registers and the Device connects to; the two must match.
        /// </summary>
        private const int SdkPort = 8000;

        // A control made on xunit's pool thread would install a WinForms context there, and xunit's own continuations
        // posted to it would never run (the run hangs); the tests pump their windows with DoEvents instead.
        static Tvr40DriverTests()
        {
            // Set once per type, before any test creates a control.
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }
        /// <summary>
        /// Disposed first in Dispose, before the form whose panel its videos draw on.
        /// </summary>
        private readonly HalFacade _hal = new HalFacade();
        private readonly int _recorder;
        /// <summary>
        /// Local time, 10:00 yesterday; with the recording added in the constructor, camera 1 holds
        /// 10:00 to 11:00.
        /// </summary>
        private readonly DateTime _recordingStart = DateTime.Now.Date.AddDays(-1).AddHours(10);
        private readonly Device _device;
        private readonly List<Exception> _exceptions = new List<Exception>();
        /// <summary>
        /// Shown in the constructor so the panel has a window to draw video on.
        /// </summary>
        private readonly Form _form = new Form();
        private readonly Panel _panel = new Panel { Width = 320, Height = 240 };

        public Tvr40DriverTests()
        {
            SdkStandIn.Reset();
            // The connect test expects 16 cameras, 16 digital inputs and 4 digital outputs from
            // this recorder.
            _recorder = SdkStandIn.AddDevice("127.0.0.1", SdkPort, "admin", "1234", "TVR4016STANDIN", 16, 16, 4);
            SdkStandIn.AddRecording(_recorder, 1, _recordingStart, _recordingStart.AddHours(1), "ch01_0001.mp4");
            _device = new Device { Type = DeviceType.Tvr40, Title = "TVR40", Address = "127.0.0.1", Port = SdkPort, UserName = "admin", Password = "1234", NotificationPort = SdkStandIn.FreePort() };
            // Tests assert this list empty, so any error the facade reports fails them.
            _hal.Exception += ex => _exceptions.Add(ex);
            _form.Controls.Add(_panel);
            _form.Show();
        }

        public void Dispose()
        {
            _hal.Dispose();
            _form.Dispose();
        }

        private static void Pump(Func<bool> until)
        {
            // At most 500 rounds of 20 ms, about ten seconds; on timeout the loop just ends and
            // the assertions fail.
            for (int i = 0; i < 500 && !until(); i++) {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void ConnectReadsTheRecorderAndCreatesItsCameras()
        {
            _hal.ConnectSync(_device);

            Assert.Empty(_exceptions);
            Assert.True(_device.IsConnected);
            Assert.Equal("TVR4016STANDIN", _device.SerialNumber);
            Assert.Equal(16, _device.Cameras.Count);
            // Each analog channel is enabled on the recorder, so each camera shows, under the name the recorder gives it.
            Assert.All(_device.Cameras, camera => Assert.True(camera.IsVisible));
            // Cameras is 0-based while titles are 1-based: index 15 is "Camera 16".
            Assert.Equal("Camera 16", _device.Cameras[15].Title);

            // Digital inputs and outputs are only filled after UpdateDigitalAlarmIO, not by
            // connect.
            _hal.UpdateDigitalAlarmIO(_device);

            Assert.Equal(4, _device.DigitalOutputs.Count);
            Assert.Equal(16, _device.DigitalInputs.Count);
        }

        [Fact]
        public void ConnectWithAWrongPasswordFails()
        {
            _device.Password = "wrong";

            // A bad password makes TestCredentialsSync return false, while ConnectSync throws.
            Assert.False(_hal.TestCredentialsSync(_device));
            Assert.ThrowsAny<Exception>(() => _hal.ConnectSync(_device));
            Assert.False(_device.IsConnected);
        }

        [Fact]
        public void LiveShowPutsTheVideoLiveAndAPtzCommandReachesTheRecorder()
        {
            _hal.ConnectSync(_device);
            Camera camera = _device.Cameras[0];
            // PTZ is switched on before the command is sent.
            camera.PtzEnabled = true;
            Video video = new Video(camera) { DrawingSurface = _panel };

            _hal.LiveVideoShow(video);
            _hal.PtzPanLeft(video, 4);

            Assert.Empty(_exceptions);
            Assert.Equal(VideoState.Live, video.State);
            int command, stop, speed, presetCommand, presetIndex;
            // Reads back the last PTZ command the recorder received, so the test checks what
            // reached it, not just what was sent.
            SdkStandIn.GetLastPtz(out command, out stop, out speed, out presetCommand, out presetIndex);
            Assert.Equal((int)PtzCommand.PanLeft, command);
            Assert.Equal(0, stop);

            _hal.VideoClose(video);
        }

        [Fact]
        public void SearchFindsTheRecordingAndPlaybackSeeksIntoIt()
        {
            _hal.ConnectSync(_device);
            List<SearchResult> results = null;
            _hal.SearchResultsRetrieved += (device, found) => results = found;
            // 08:00 to 13:00 surrounds the single 10:00 to 11:00 recording, so exactly one result
            // is expected.
            SearchRequest request = new SearchRequest { FromDate = _recordingStart.AddHours(-2), ToDate = _recordingStart.AddHours(3) };
            request.CameraNumbers.Add(_device.Cameras[0].Number);
            request.IncludeEvent(SearchRequestType.All);

            _hal.Search(_device, request);
            // Results come through SearchResultsRetrieved, so the test pumps until the handler has
            // run.
            Pump(() => results != null);

            Assert.NotNull(results);
            SearchResult result = Assert.Single(results);
            Assert.Equal(_recordingStart, result.StartTime);
            Assert.Equal(_recordingStart.AddHours(1), result.EndTime);

            Video video = new Video(_device.Cameras[0]) { DrawingSurface = _panel };
            // Seeks to 10:30; after play, the recorder's time must fall between 10:30:00 and
            // 10:30:05.
            _hal.PlaybackSeek(video, _recordingStart.AddMinutes(30));
            _hal.PlaybackPlay(video);

            DateTime time = _hal.VideoGetTime(video);
            _hal.VideoClose(video);
            Assert.Empty(_exceptions);
            // Playing: the stand-in's clock runs on from the seek time.
            Assert.InRange(time, _recordingStart.AddMinutes(30), _recordingStart.AddMinutes(30).AddSeconds(5));
        }

        [Fact]
        public void StreamFromATimeOpensTheCamerasOwnRecording()
        {
            // Camera 2 recorded from noon yesterday, after camera 1's hour: the recorder plays a channel over its own
            // recordings only, and refuses a range its channel has none in.
            SdkStandIn.AddRecording(_recorder, 2, _recordingStart.AddHours(2), _recordingStart.AddHours(3), "ch02_0001.mp4");
            _hal.ConnectSync(_device);
            Video video = new Video(_device.Cameras[1]);
            List<DateTime> times = new List<DateTime>();
            _hal.StreamPacketReceived += (v, data) => {
                // The packet buffer is an unmanaged pointer, copied with Marshal.Copy before
                // parsing.
                byte[] buffer = new byte[data.BufferLength];
                Marshal.Copy(data.Buffer, buffer, 0, buffer.Length);
                // Locked because the handler may run off the test thread while Pump reads the
                // list.
                lock (times) times.AddRange(StreamTimes(buffer));
            };

            // Opens at 12:00, where camera 2's recording starts; every parsed time must lie
            // between 12:00 and 13:00, away from camera 1's hour.
            _hal.StreamOpen(video, _recordingStart.AddHours(2));
            _hal.StreamPacketEnable(video, true);
            Pump(() => { lock (times) return times.Count >= 3; });
            _hal.StreamClose(video);

            Assert.Empty(_exceptions);
            lock (times) {
                Assert.True(times.Count >= 3);
                Assert.All(times, time => Assert.InRange(time, _recordingStart.AddHours(2), _recordingStart.AddHours(3)));
            }
        }

        [Fact]
        public void ExportWritesTheAskedChannelAndRangeFromTheRecordingAndTheFilePlaysBack()
        {
            _hal.ConnectSync(_device);
            string file = Path.Combine(Path.GetTempPath(), "tvr40-export-" + Guid.NewGuid().ToString("N") + ".mp4");
            bool completed = false;
            // The or-assignment keeps completed true once an ExportVideo completion has been seen.
            _hal.CommandVideoCompleted += (video, command) => completed |= command == Command.ExportVideo;
            DateTime from = _recordingStart.AddMinutes(10);

            // Asks for 10:10 to 10:12 on camera 1, inside its recording.
            _hal.ExportVideo(new List<Video> { new Video(_device.Cameras[0]) }, file, from, from.AddMinutes(2));
            Pump(() => completed);

            try {
                Assert.Empty(_exceptions);
                Assert.True(completed);
                List<KeyValuePair<int, DateTime>> clip = SdkStandIn.ReadClip(file);
                // Two minutes give one clip entry per second: 120 entries, the first at 10:10:00
                // and the last at 10:11:59, all from channel 1.
                Assert.Equal(120, clip.Count);
                Assert.All(clip, second => Assert.Equal(1, second.Key));
                Assert.Equal(from, clip[0].Value);
                Assert.Equal(from.AddMinutes(2).AddSeconds(-1), clip[119].Value);

                // The exported file plays back from its start.
                Video played = _hal.PlaybackLocalFileOpen(file)[0];
                played.DrawingSurface = _panel;
                _hal.PlaybackPlay(played);
                DateTime time = _hal.VideoGetTime(played);
                Bitmap frame = _hal.ExportSnapshot(played);
                _hal.VideoClose(played);
                Assert.Empty(_exceptions);
                // Playing from the start of the file puts its time within two seconds of 10:10.
                Assert.InRange(time, from, from.AddSeconds(2));
                Assert.Equal(new Size(352, 288), frame.Size);
            } finally {
                File.Delete(file);
            }
        }

        [Fact]
        public void SnapshotsOfALiveVideoAndOfTheDeviceArePictures()
        {
            _hal.ConnectSync(_device);
            Video video = new Video(_device.Cameras[0]) { DrawingSurface = _panel };
            _hal.LiveVideoShow(video);

            Bitmap live = _hal.ExportSnapshot(video);
            _hal.VideoClose(video);
            // No video open: the recorder's JPEG capture.
            Bitmap device = _hal.ExportSnapshot(new Video(_device.Cameras[1]));

            Assert.Empty(_exceptions);
            Assert.Equal(new Size(352, 288), live.Size);
            Assert.Equal(new Size(352, 288), device.Size);
        }

        [Fact]
        public void EachSnapshotIsReportedCompletedOnce()
        {
            _hal.ConnectSync(_device);
            Video video = new Video(_device.Cameras[0]) { DrawingSurface = _panel };
            Video notOpen = new Video(_device.Cameras[1]);
            List<Video> completed = new List<Video>();
            // Locked because completions may arrive off the test thread; the snapshot of a video
            // that is not open is counted as well.
            _hal.CommandVideoCompleted += (v, command) => { if (command == Command.ExportSnapshot) lock (completed) completed.Add(v); };
            _hal.LiveVideoShow(video);

            _hal.ExportSnapshot(video);
            _hal.VideoClose(video);
            _hal.ExportSnapshot(notOpen);
            // Pumps a full second regardless, so a second, late completion for either video would
            // still be caught.
            DateTime end = DateTime.Now.AddSeconds(1);
            Pump(() => DateTime.Now > end);

            lock (completed) {
                Assert.Equal(1, completed.FindAll(v => v == video).Count);
                Assert.Equal(1, completed.FindAll(v => v == notOpen).Count);
            }
        }

        /// <summary>The times of the stand-in's stream packets (40-byte "IMKH" header, then "HDST" packets of the recorder's clock) in data.</summary>
        private static List<DateTime> StreamTimes(byte[] data)
        {
            List<DateTime> times = new List<DateTime>();
            // Throws through the assertion when the buffer does not start with the stream header.
            Assert.Equal("IMKH", System.Text.Encoding.ASCII.GetString(data, 0, 4));
            // Packets are 32 bytes after the 40-byte header; the loop ends at the first block
            // whose leading int is not the marker, or when fewer than 32 bytes remain. A 104-byte
            // buffer is read at 40 and 72 and stops at 104.
            for (int at = 40; at + 32 <= data.Length && BitConverter.ToInt32(data, at) == 0x54534448; at += 32) {
                // Reads the i-th int of the current 32-byte packet; ints 1 to 6 are year, month,
                // day, hour, minute and second.
                Func<int, int> field = i => BitConverter.ToInt32(data, at + 4 * i);
                times.Add(new DateTime(field(1), field(2), field(3), field(4), field(5), field(6)));
            }
            return times;
        }

        [Fact]
        public void LocalRecordingHoldsTheLiveStreamOfTheSecondsRecorded()
        {
            _hal.ConnectSync(_device);
            Video video = new Video(_device.Cameras[0]) { DrawingSurface = _panel };
            string file = Path.Combine(Path.GetTempPath(), "tvr40-local-" + Guid.NewGuid().ToString("N") + ".mp4");
            _hal.LiveVideoShow(video);

            _hal.LocalRecordingStart(video, file);
            // Kept so StartTime and EndTime can be read after the recording has stopped.
            VideoFile recording = video.LocalFileRecording;
            Assert.Equal(VideoState.RecordingLocally, video.State);
            // Waits on the recorder's clock, not the local one, until three seconds past the
            // recording's start.
            Pump(() => _hal.GetDeviceDateTime(_device) >= recording.StartTime.AddSeconds(3));
            _hal.LocalRecordingStop(video);
            _hal.VideoClose(video);

            try {
                // No "enter a valid export path" from the footer step: the driver tagged the recorded file.
                Assert.Empty(_exceptions);
                byte[] data = File.ReadAllBytes(file);
                // The file must end with the three bytes "TAG".
                Assert.Equal("TAG", System.Text.Encoding.ASCII.GetString(data, data.Length - 3, 3));
                List<DateTime> times = StreamTimes(data);
                Assert.NotEmpty(times);
                // EndTime gets one second of slack for a packet stamped in the second recording
                // stopped.
                Assert.All(times, time => Assert.InRange(time, recording.StartTime, recording.EndTime.AddSeconds(1)));
                // Packets must span at least one second, so more than one moment was recorded.
                Assert.True(times[times.Count - 1] - times[0] >= TimeSpan.FromSeconds(1));
            } finally {
                File.Delete(file);
            }
        }

        [Fact]
        public void LiveStreamDeliversPacketsAndFramesOfTheCamera()
        {
            _hal.ConnectSync(_device);
            Video video = new Video(_device.Cameras[2]);
            List<StreamPacketData> packets = new List<StreamPacketData>();
            List<byte[]> buffers = new List<byte[]>();
            _hal.StreamPacketReceived += (v, data) => {
                byte[] buffer = new byte[data.BufferLength];
                Marshal.Copy(data.Buffer, buffer, 0, buffer.Length);
                lock (packets) { packets.Add(data); buffers.Add(buffer); }
            };
            List<StreamVideoData> frames = new List<StreamVideoData>();
            _hal.StreamVideoReceived += (v, data) => { lock (frames) frames.Add(data); };
            // The recorder's clock before opening is the lower bound for every packet and frame
            // time below.
            DateTime from = _hal.GetDeviceDateTime(_device);

            _hal.StreamOpen(video);
            _hal.StreamPacketEnable(video, true);
            _hal.StreamVideoEnable(video, true);
            Pump(() => { lock (packets) lock (frames) return packets.Count >= 3 && frames.Count >= 3; });
            _hal.StreamClose(video);

            Assert.Empty(_exceptions);
            lock (packets) {
                Assert.True(packets.Count >= 3);
                // Packets carry the camera's Slot, not its Number.
                Assert.All(packets, packet => Assert.Equal((uint)_device.Cameras[2].Slot, packet.CameraNumber));
                // Each packet goes out behind the stream header and holds the recorder's clock.
                Assert.All(buffers, buffer => Assert.InRange(Assert.Single(StreamTimes(buffer)), from, _hal.GetDeviceDateTime(_device)));
            }
            // Decoded, each is a frame of the camera at the recorder's clock (ms since 1970).
            lock (frames) {
                Assert.True(frames.Count >= 3);
                Assert.All(frames, frame => {
                    Assert.Equal((uint)_device.Cameras[2].Slot, frame.CameraNumber);
                    // TimeStamp counts milliseconds from 1970 and is compared with the recorder's
                    // clock.
                    Assert.InRange(new DateTime(1970, 1, 1).AddMilliseconds(frame.TimeStamp), from, _hal.GetDeviceDateTime(_device));
                });
            }
        }

        [Fact]
        public void BulkConfigurationChangeIsWrittenAndReadBack()
        {
            _hal.ConnectSync(_device);
            _hal.ConfigurationDeviceBulkRetrieve(_device);
            HikvisionStateDevice state = (HikvisionStateDevice)_device.SettingsObject;
            // NotEqual(true) accepts both false and null, so a setting not yet set also passes.
            Assert.NotEqual(true, state.Cameras[1].IsMotionDetectionEnabled);

            state.Cameras[1].IsMotionDetectionEnabled = true;
            // The whole state is serialized to XML and written back; the next retrieve replaces
            // SettingsObject with what the recorder now holds.
            _hal.ConfigurationDeviceBulkSet(_device, ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionStateDevice), state));
            _hal.ConfigurationDeviceBulkRetrieve(_device);

            Assert.Empty(_exceptions);
            HikvisionStateDevice back = (HikvisionStateDevice)_device.SettingsObject;
            Assert.Equal(true, back.Cameras[1].IsMotionDetectionEnabled);
            // Camera 2 must be unchanged, so the write touched only camera 1.
            Assert.NotEqual(true, back.Cameras[2].IsMotionDetectionEnabled);
        }

        private void SetMotionDetection(int camera, bool enabled)
        {
            // Retrieves first so every other setting is written back as the recorder holds it.
            _hal.ConfigurationDeviceBulkRetrieve(_device);
            HikvisionStateDevice state = (HikvisionStateDevice)_device.SettingsObject;
            state.Cameras[camera].IsMotionDetectionEnabled = enabled;
            _hal.ConfigurationDeviceBulkSet(_device, ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionStateDevice), state));
        }

        [Fact]
        public void ConfigurationFileUploadedBringsBackTheDownloadedSettingsAndAFileThatIsNotOneIsRefused()
        {
            _hal.ConnectSync(_device);
            string file = Path.Combine(Path.GetTempPath(), "tvr40-config-" + Guid.NewGuid().ToString("N"));
            try {
                // The downloaded file holds camera 1 on and camera 2 off; the device is then set
                // the other way round, so the settings read back after upload show whether the
                // file was applied.
                SetMotionDetection(1, true);
                _hal.ConfigurationDeviceFileDownload(_device, file);
                SetMotionDetection(1, false);
                SetMotionDetection(2, true);

                File.WriteAllText(file + ".txt", "This is not a configuration file.");
                Exception refused = Assert.ThrowsAny<Exception>(() => _hal.ConfigurationDeviceFileUpload(_device, file + ".txt"));
                Assert.Contains("invalid configuration file", refused.Message);
                // The rejected file must not reboot the recorder.
                Assert.Equal(0, SdkStandIn.WasRebooted(_recorder));

                _hal.ConfigurationDeviceFileUpload(_device, file);
                // A valid upload reboots the recorder once, so the test reconnects before reading
                // the settings.
                Assert.Equal(1, SdkStandIn.WasRebooted(_recorder));
                _hal.ConnectSync(_device);
                _hal.ConfigurationDeviceBulkRetrieve(_device);
            } finally {
                File.Delete(file);
                File.Delete(file + ".txt");
            }

            Assert.Empty(_exceptions);
            HikvisionStateDevice back = (HikvisionStateDevice)_device.SettingsObject;
            Assert.Equal(true, back.Cameras[1].IsMotionDetectionEnabled);
            Assert.NotEqual(true, back.Cameras[2].IsMotionDetectionEnabled);
        }

        [Fact]
        public void FirmwareUploadOfAMissingFileIsRefused()
        {
            _hal.ConnectSync(_device);

            Assert.ThrowsAny<Exception>(() => _hal.FirmwareUpload(_device, Path.Combine(Path.GetTempPath(), "tvr40-missing-" + Guid.NewGuid().ToString("N") + ".dav")));
        }

        [Fact]
        public void AlarmOutputTriggerReachesTheRecorder()
        {
            _hal.ConnectSync(_device);
            _hal.UpdateDigitalAlarmIO(_device);

            // Index 1 is the second output; the recorder is queried by that output's Number.
            _hal.TriggerAlarmOutput(_device, _device.DigitalOutputs[1]);

            Assert.Equal(1, SdkStandIn.GetAlarmOut(_recorder, _device.DigitalOutputs[1].Number));
            Assert.True(_device.DigitalOutputs[1].IsTriggered);
        }

        [Fact]
        public void MotionAlarmFromTheRecorderReachesTheNotificationEvent()
        {
            _hal.ConnectSync(_device);
            Notification received = null;
            bool stopped = false;
            _hal.NotificationReceived += notification => received = notification;
            // Completion of NotificationsStop signals that the background stop has finished.
            _hal.CommandCompleted += (device, command) => stopped |= command == Command.NotificationsStop;
            _hal.NotificationsStart(_device);
            try {
                // Alarm type 3 on channel 5 is expected to arrive as a motion notification.
                Assert.Equal(1, SdkStandIn.RaiseAlarm(_recorder, 3, 5));
                Pump(() => received != null);
            } finally {
                // The driver stops its listener on a background worker: wait for it, the listener is one per process.
                _hal.NotificationsStop(_device);
                Pump(() => stopped);
            }

            Assert.True(stopped);
            Assert.NotNull(received);
            Assert.Equal(NotificationType.Motion, received.Type);
            Assert.Equal("127.0.0.1", received.DeviceAddress);
            // Channel 5 of an analog recorder: camera numbers of this driver are 0-based channel indexes (the camera's Slot).
            Assert.Equal(new List<int> { _device.Cameras[4].Slot }, received.CameraNumbers);
        }
    }
}
