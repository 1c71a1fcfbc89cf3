/*
 * Runs one connect-and-use scenario for each Hikvision driver family through HalFacade against
 * SdkStandIn. Each test fills SdkStandIn with devices, IP channels, recordings and alarms, after
 * the constructor has reset it. Most tests follow the same steps: connect with ConnectSync, start
 * an asynchronous HAL command, then wait for its completion event by pumping the WinForms message
 * queue. They then check the results and that the HAL's Exception event stayed silent. Two tests
 * bypass HalFacade and drive a HikvisionDriver from DeviceDriverFactory directly, in the order
 * Initialize, ConnectSync, calls, DisconnectSync.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.Hikvision;
using Xunit;

namespace Hikvision.Tests
{
    /// <summary>
    /// Connect through HalFacade (its factory creates the driver of the device type) for one device type of each SDK
    /// driver family against the native SDK stand-in: TVR10 (V1 SDK commands), TVR60 (hybrid), the TVN/Netra family
    /// (TvRecorderDriver, Tvn50Driver), the TVR-R2 (goVision2), the camera driver and the MV7000 mobile recorder.
    /// </summary>
    public class DriverFamilyTests : IDisposable
    {
        /// <summary>
        /// xunit builds a new instance for each test, so each test's event handlers are attached to
        /// a HalFacade of its own, which Dispose releases.
        /// </summary>
        private readonly HalFacade _hal = new HalFacade();

        // No WinForms context on xunit's pool thread (see Tvr40DriverTests).
        static DriverFamilyTests()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        public DriverFamilyTests()
        {
            // Clears the devices, channels, recordings and alarms added by earlier tests, so each
            // test starts from only what it adds itself.
            SdkStandIn.Reset();
        }

        public void Dispose()
        {
            _hal.Dispose();
        }

        /// <summary>
        /// Builds an unconnected Device on SDK port 8000 with user admin. The default password is
        /// the one the tests register through SdkStandIn.AddDevice, so passing any other makes the
        /// login fail. The notification port comes from SdkStandIn.FreePort on each call.
        /// </summary>
        private static Device NewDevice(DeviceType type, string address, string password = "1234")
        {
            return new Device { Type = type, Title = type.ToString(), Address = address, Port = 8000, UserName = "admin", Password = password, NotificationPort = SdkStandIn.FreePort() };
        }

        [Theory]
        [InlineData(DeviceType.Tvr10, "127.0.1.6", "TVR1004STANDIN", 4)]
        [InlineData(DeviceType.Tvr60, "127.0.1.7", "TVR6016STANDIN", 16)]
        [InlineData(DeviceType.TvRecorder, "127.0.1.1", "TVN2208STANDIN", 8)]
        [InlineData(DeviceType.Tvn50, "127.0.1.2", "TVN5016STANDIN", 0)]
        [InlineData(DeviceType.goVision2, "127.0.1.3", "2NVEF04STANDIN", 4)]
        [InlineData(DeviceType.TvCamera, "127.0.1.4", "TVC5101STANDIN", 1)]
        [InlineData(DeviceType.MV7000, "127.0.1.5", "MVN7008STANDIN", 0)]
        public void ConnectsWithTheRightPasswordOnly(DeviceType type, string address, string serial, int channels)
        {
            // The drivers refuse a device whose serial number does not start as their device type's does.
            // NVRs (TVN50, MV7000) have only IP channels, and the stand-in's IP channel table is empty: no cameras.
            SdkStandIn.AddDevice(address, 8000, "admin", "1234", serial, channels, 4, 2);
            // Collects every exception the HAL reports through its Exception event. An empty list
            // shows the connect raised no error through the event as well as not throwing.
            List<Exception> exceptions = new List<Exception>();
            _hal.Exception += ex => exceptions.Add(ex);
            Device device = NewDevice(type, address);

            _hal.ConnectSync(device);

            Assert.Empty(exceptions);
            Assert.True(device.IsConnected);
            Assert.Equal(serial, device.SerialNumber);
            // Cameras.Count must equal the channel count given to AddDevice: 4 for the TVR10, 16
            // for the TVR60, 0 for the TVN50 and MV7000.
            Assert.Equal(channels, device.Cameras.Count);

            // A second Device on the same address with a wrong password must make ConnectSync
            // throw and must stay disconnected.
            Device refused = NewDevice(type, address, "wrong");
            Assert.ThrowsAny<Exception>(() => _hal.ConnectSync(refused));
            Assert.False(refused.IsConnected);
        }

        /// <summary>
        /// For VeDvr, goVision and goVision2 the recorder is first registered with 4 channels, then
        /// rebuilt with 8.
        /// </summary>
        [Theory]
        [InlineData(DeviceType.VeDvr, "NVEF04STANDIN")]
        [InlineData(DeviceType.goVision, "NVEF04STANDIN")]
        [InlineData(DeviceType.goVision2, "2NVEF04STANDIN")]
        public void RecorderReportingMoreChannelsThanItsCamerasConnects(DeviceType type, string serial)
        {
            // The device was added with the recorder's 4 channels; the recorder now reports 8.
            SdkStandIn.AddDevice("127.0.0.2", 8000, "admin", "1234", serial, 4, 4, 1);
            Device device = NewDevice(type, "127.0.0.2");
            _hal.ConnectSync(device);
            // The device is disconnected before SdkStandIn.Reset drops the recorder. The recorder
            // is then added again at the same address and port with 8 channels instead of 4.
            _hal.DisconnectSync(device);
            SdkStandIn.Reset();
            SdkStandIn.AddDevice("127.0.0.2", 8000, "admin", "1234", serial, 8, 4, 1);

            // The same Device object is reconnected, so it already holds the 4 cameras from the
            // first connect.
            _hal.ConnectSync(device);

            Assert.True(device.IsConnected);
            // The camera list keeps its 4 cameras rather than growing to the 8 reported channels,
            // and the connect still succeeds.
            Assert.Equal(4, device.Cameras.Count);
        }

        [Theory]
        [InlineData(DeviceType.TvrGeneric, "TVR1616STANDIN", 16)]
        [InlineData(DeviceType.TvnGeneric, "TVN2116STANDIN", 0)]
        public void GenericRecorderShowsItsFirstCameraLive(DeviceType type, string serial, int channels)
        {
            // The device types 007 offers as TvrGeneric and TvnGeneric; the TVN's camera is on its first IP channel.
            int recorder = SdkStandIn.AddDevice("127.0.0.1", 8000, "admin", "1234", serial, channels, 4, 1);
            SdkStandIn.AddIpChannel(recorder, "127.0.0.2", 80, "admin", "1234");
            List<Exception> exceptions = new List<Exception>();
            _hal.Exception += ex => exceptions.Add(ex);
            Device device = NewDevice(type, "127.0.0.1");
            _hal.ConnectSync(device);
            // The Panel is never shown; the test checks only that the video state becomes Live and
            // that no HAL exception was raised.
            Video video = new Video(device.Cameras[0]) { DrawingSurface = new Panel() };

            _hal.LiveVideoShow(video);

            Assert.Empty(exceptions);
            Assert.Equal(VideoState.Live, video.State);
            _hal.VideoClose(video);
        }

        [Fact]
        public void Tvr10ConfigurationIsReadFromTheRecorder()
        {
            SdkStandIn.AddDevice("127.0.0.2", 8000, "admin", "1234", "TVR1004STANDIN", 4, 4, 1);
            Device device = NewDevice(DeviceType.Tvr10, "127.0.0.2");
            Device retrieved = null;
            // Captures the device passed by ConfigurationDeviceRetrieved. The assert runs right
            // after ConfigurationDeviceRetrieve with no pumping, so the event has to be raised
            // before that call returns, with the connected instance itself.
            _hal.ConfigurationDeviceRetrieved += d => retrieved = d;
            _hal.ConnectSync(device);

            _hal.ConfigurationDeviceRetrieve(device);

            Assert.Same(device, retrieved);
        }
    
        /// <summary>
        /// recordedChannel is the device channel given to AddRecording: 33 for the TVN20 and TVN50,
        /// whose first IP channel is 33, and 1 for the MV7000.
        /// </summary>
        [Theory]
        [InlineData(DeviceType.Tvn20, "TVN2016STANDIN", 33)]
        [InlineData(DeviceType.Tvn50, "TVN5016STANDIN", 33)]
        [InlineData(DeviceType.MV7000, "MVN7008STANDIN", 1)]
        public void ExportWritesTheAskedChannelAndRangeFromTheRecording(DeviceType type, string serial, int recordedChannel)
        {
            // The NVRs get an IP camera on their first IP channel: the camera exported is the one of the recorded channel.
            int recorder = SdkStandIn.AddDevice("127.0.0.1", 8000, "admin", "1234", serial, 0, 4, 2);
            SdkStandIn.AddIpChannel(recorder, "127.0.0.2", 80, "admin", "1234");
            DateTime start = DateTime.Now.Date.AddDays(-1).AddHours(10);
            SdkStandIn.AddRecording(recorder, recordedChannel, start, start.AddHours(1), "ch_0001.mp4");
            // A second recording on the next channel over the same hour tests channel selection:
            // every clip second must carry recordedChannel, never recordedChannel + 1.
            SdkStandIn.AddRecording(recorder, recordedChannel + 1, start, start.AddHours(1), "ch_0002.mp4");
            List<Exception> exceptions = new List<Exception>();
            _hal.Exception += ex => exceptions.Add(ex);
            bool completed = false;
            // The |= keeps completed true once ExportVideo has completed, so a later call of the
            // event for another command cannot reset it.
            _hal.CommandVideoCompleted += (video, command) => completed |= command == Command.ExportVideo;
            Device device = NewDevice(type, "127.0.0.1");
            _hal.ConnectSync(device);
            // A unique file in the temp folder; the finally block below deletes it even when an
            // assert fails.
            string file = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N") + ".mp4");
            // The range asked is 10:59 to 11:01 yesterday, while the recording runs 10:00 to
            // 11:00. Only 10:59:00 to 10:59:59 exists, 60 seconds.
            DateTime from = start.AddMinutes(59);

            _hal.ExportVideo(new List<Video> { new Video(device.Cameras[0]) }, file, from, from.AddMinutes(2));
            // Pumps the message queue for up to 500 rounds of 20 ms, about 10 s, so handlers
            // marshalled to this thread can run. On timeout the loop just ends and
            // Assert.True(completed) fails.
            for (int i = 0; i < 500 && !completed; i++) {
                Application.DoEvents();
                Thread.Sleep(20);
            }

            try {
                Assert.Empty(exceptions);
                Assert.True(completed);
                // The recording ends a minute into the range asked.
                List<KeyValuePair<int, DateTime>> clip = SdkStandIn.ReadClip(file);
                Assert.Equal(60, clip.Count);
                Assert.All(clip, second => Assert.Equal(recordedChannel, second.Key));
                // The first second is exactly from, 10:59:00. The last is 10:59:59, one second
                // before the recording's end.
                Assert.Equal(from, clip[0].Value);
                Assert.Equal(start.AddHours(1).AddSeconds(-1), clip[59].Value);
            } finally {
                File.Delete(file);
            }
        }

        [Fact]
        public void SnapshotsOfTheRecordingsAreTakenAtEachInterval()
        {
            // Camera 2 of a TVR10 recorded from 10:00 yesterday; the snapshots come through the archiver.
            int recorder = SdkStandIn.AddDevice("127.0.0.1", 8000, "admin", "1234", "TVR1004STANDIN", 4, 4, 1);
            // 10:00 yesterday, so the whole recorded hour lies in the past.
            DateTime start = DateTime.Now.Date.AddDays(-1).AddHours(10);
            SdkStandIn.AddRecording(recorder, 2, start, start.AddHours(1), "ch02_0001.mp4");
            List<Exception> exceptions = new List<Exception>();
            _hal.Exception += ex => exceptions.Add(ex);
            List<KeyValuePair<Camera, Image>> snapshots = new List<KeyValuePair<Camera, Image>>();
            // Each snapshot arrives as its own ExportSnapshotImageFromDeviceCompleted call. The
            // end of the command is signalled separately by CommandCompleted with
            // Command.ExportSnapshots.
            _hal.ExportSnapshotImageFromDeviceCompleted += (camera, image, time) => snapshots.Add(new KeyValuePair<Camera, Image>(camera, image));
            bool completed = false;
            _hal.CommandCompleted += (d, command) => completed |= command == Command.ExportSnapshots;
            Device device = NewDevice(DeviceType.Tvr10, "127.0.0.1");
            _hal.ConnectSync(device);

            // The camera numbers of this driver are its cameras' slots (0-based channel indexes).
            _hal.ExportSnapshots(device, new List<int> { device.Cameras[1].Slot }, start.AddMinutes(10), start.AddMinutes(12), TimeSpan.FromMinutes(1));
            for (int i = 0; i < 500 && !completed; i++) {
                Application.DoEvents();
                Thread.Sleep(20);
            }

            Assert.Empty(exceptions);
            Assert.True(completed);
            // From 10:10 to 10:12 at one-minute steps gives 10:10, 10:11 and 10:12: both ends
            // count, so 3 snapshots, all of Cameras[1].
            Assert.Equal(3, snapshots.Count);
            Assert.All(snapshots, snapshot => Assert.Same(device.Cameras[1], snapshot.Key));
            Assert.All(snapshots, snapshot => Assert.Equal(new Size(352, 288), snapshot.Value.Size));
        }

        /// <summary>
        /// The search asks for the first camera only, so the motion alarm on channel 34 must not be
        /// among the results.
        /// </summary>
        [Fact]
        public void Tvn20MotionSearchOfCamera1FindsCamera1sMotion()
        {
            // IP cameras on device channels 33 and 34; each raised a motion alarm.
            int recorder = SdkStandIn.AddDevice("127.0.0.1", 8000, "admin", "1234", "TVN2016STANDIN", 0, 4, 1);
            SdkStandIn.AddIpChannel(recorder, "127.0.0.2", 80, "admin", "1234");
            SdkStandIn.AddIpChannel(recorder, "127.0.0.3", 80, "admin", "1234");
            SdkStandIn.RaiseAlarm(recorder, 3, 33);
            SdkStandIn.RaiseAlarm(recorder, 3, 34);
            Device device = NewDevice(DeviceType.Tvn20, "127.0.0.1");
            _hal.ConnectSync(device);
            List<SearchResult> results = null;
            _hal.SearchResultsRetrieved += (d, found) => results = found;
            // One hour on each side of now covers alarms stamped with the time RaiseAlarm ran.
            SearchRequest request = new SearchRequest { FromDate = DateTime.Now.AddHours(-1), ToDate = DateTime.Now.AddHours(1) };
            // The camera numbers of this driver are its cameras' slots (32 for device channel 33).
            request.CameraNumbers.Add(device.Cameras[0].Slot);
            request.IncludeEvent(SearchRequestType.Motion);

            _hal.Search(device, request);
            // Stops pumping as soon as SearchResultsRetrieved assigns a list. If none came,
            // Assert.Single fails on the null list.
            for (int i = 0; i < 500 && results == null; i++) {
                Application.DoEvents();
                Thread.Sleep(20);
            }

            SearchResult motion = Assert.Single(results);
            Assert.Equal(SearchResultType.Motion, motion.Type);
            Assert.Equal(device.Cameras[0].Slot, motion.CameraNumber);
            // The motion start time is when RaiseAlarm ran, so it must lie within the last minute.
            Assert.InRange(motion.StartTime, DateTime.Now.AddMinutes(-1), DateTime.Now);
        }

        [Fact]
        public void Tvn20AlarmSearchFindsTheAlarmsRaisedOnTheRecordersInputs()
        {
            int recorder = SdkStandIn.AddDevice("127.0.0.1", 8000, "admin", "1234", "TVN2016STANDIN", 0, 4, 1);
            SdkStandIn.AddIpChannel(recorder, "127.0.0.2", 80, "admin", "1234");
            SdkStandIn.AddIpChannel(recorder, "127.0.0.3", 80, "admin", "1234");
            // These alarms are raised on recorder inputs 1 and 3, not on the camera channels 33
            // and 34.
            SdkStandIn.RaiseAlarm(recorder, 0, 1);
            SdkStandIn.RaiseAlarm(recorder, 0, 3);
            Device device = NewDevice(DeviceType.Tvn20, "127.0.0.1");
            _hal.ConnectSync(device);
            List<SearchResult> results = null;
            bool done = false;
            _hal.SearchResultsRetrieved += (d, found) => results = found;
            // The wait ends on SearchProgress reporting 100 rather than on the first result list;
            // a later SearchResultsRetrieved call would overwrite results.
            _hal.SearchProgress += (d, percent) => done = percent == 100;
            SearchRequest request = new SearchRequest { FromDate = DateTime.Now.AddHours(-1), ToDate = DateTime.Now.AddHours(1) };
            // Two cameras: the recorder's alarm inputs are searched once, so each alarm is found once.
            request.CameraNumbers.Add(device.Cameras[0].Slot);
            request.CameraNumbers.Add(device.Cameras[1].Slot);
            request.IncludeEvent(SearchRequestType.Alarms);

            _hal.Search(device, request);
            for (int i = 0; i < 500 && !done; i++) {
                Application.DoEvents();
                Thread.Sleep(20);
            }

            // results?.Count is null when no list arrived, so Assert.Equal fails with a message
            // instead of a NullReferenceException. The value 2 means one result per raised alarm;
            // one per camera and alarm would give 4.
            Assert.Equal(2, results?.Count);
            Assert.All(results, alarm => Assert.Equal(SearchResultType.Alarms, alarm.Type));
        }

        [Theory]
        [InlineData(DeviceType.Tvn20, "TVN2016STANDIN")]
        public void ConfigurationChangeIsWrittenAndReadBackOnARecorderWithAnIpCamera(DeviceType type, string serial)
        {
            int recorder = SdkStandIn.AddDevice("127.0.0.3", 8000, "admin", "1234", serial, 0, 4, 1);
            SdkStandIn.AddIpChannel(recorder, "127.0.0.2", 80, "admin", "1234");
            List<Exception> exceptions = new List<Exception>();
            _hal.Exception += ex => exceptions.Add(ex);
            Device device = NewDevice(type, "127.0.0.3");
            Device retrieved = null;
            _hal.ConfigurationDeviceBulkRetrieved += d => retrieved = d;
            _hal.ConnectSync(device);

            _hal.ConfigurationDeviceBulkRetrieve(device);
            // BulkRetrieve stores the configuration read in device.SettingsObject, which must be a
            // HikvisionStateDevice for the cast and the edit below.
            HikvisionStateDevice state = Assert.IsType<HikvisionStateDevice>(device.SettingsObject);
            state.Alarms.InputAlarms[1].AlarmTitle = "Back door";
            // The edited state is serialized to XML, the form ConfigurationDeviceBulkSet takes,
            // and written to the recorder.
            _hal.ConfigurationDeviceBulkSet(device, ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionStateDevice), state));
            // A second retrieve reads the configuration back; the assert re-reads
            // device.SettingsObject after it.
            _hal.ConfigurationDeviceBulkRetrieve(device);

            Assert.Empty(exceptions);
            Assert.Same(device, retrieved);
            Assert.Equal("Back door", ((HikvisionStateDevice)device.SettingsObject).Alarms.InputAlarms[1].AlarmTitle);
        }

        /// <summary>
        /// An IP camera recording its main stream at the SDK's bitrate code 24 (3072 kbps) or 25 (4096 kbps): the export
        /// size estimate of a minute of it counts that rate, plus 5%.
        /// </summary>
        [Theory]
        [InlineData(DeviceType.Tvn20, "TVN2016STANDIN", 24u, 3072)]
        [InlineData(DeviceType.Tvn50, "TVN5016STANDIN", 25u, 4096)]
        public void ExportSizeEstimateCountsTheCamerasBitrateCode(DeviceType type, string serial, uint code, int kbps)
        {
            int recorder = SdkStandIn.AddDevice("127.0.0.1", 8000, "admin", "1234", serial, 0, 4, 1);
            SdkStandIn.AddIpChannel(recorder, "127.0.0.2", 80, "admin", "1234");
            // Bypasses HalFacade. The driver from the factory is initialized, connected, used to
            // write the bitrate code into channel 33's compression settings, and disconnected.
            // Only then does the HAL connect a fresh Device to the same recorder.
            HikvisionDriver driver = (HikvisionDriver)new DeviceDriverFactory().CreateDeviceDriverFor(NewDevice(type, "127.0.0.1"));
            driver.Initialize();
            driver.ConnectSync();
            // Device channel 33, the first IP channel.
            INET_DVR_COMPRESSIONCFG compression = driver.GetConfigurationForCompression_Para(33);
            // GetRecordParam gives the recording stream's parameters; SetVideoBitrate stores the
            // SDK's bitrate code, not a kbps value.
            compression.GetRecordParam().SetVideoBitrate(code);
            driver.SetConfigurationForCompression_Para(compression, 33);
            driver.DisconnectSync();
            Device device = NewDevice(type, "127.0.0.1");
            _hal.ConnectSync(device);
            // Today's midnight minus 14 hours is 10:00 yesterday; the estimate covers one minute
            // from there.
            DateTime start = DateTime.Now.Date.AddHours(-14);

            long size = _hal.ExportVideoEstimatedFileSize(new Video(device.Cameras[0]), start, start.AddMinutes(1));

            // For code 24: 3072 kbps × 1.05 = 3225.6, × 1024 = 3,303,014.4 bits per second, × 60 s
            // / 8 = 24,772,608 bytes, truncated to long.
            Assert.Equal((long)(kbps * 1.05 * 1024 * 60 / 8), size);
        }

        /// <summary>
        /// The IP camera table read from a recorder with an IP camera on its first IP channel lists that camera.
        /// </summary>
        [Theory]
        [InlineData(DeviceType.Tvn20, "TVN2016STANDIN")]
        [InlineData(DeviceType.Tvn50, "TVN5016STANDIN")]
        public void IpCameraTableListsTheRecordersIpCamera(DeviceType type, string serial)
        {
            int recorder = SdkStandIn.AddDevice("127.0.0.1", 8000, "admin", "1234", serial, 0, 4, 1);
            SdkStandIn.AddIpChannel(recorder, "127.0.0.2", 80, "admin", "1234");
            HikvisionDriver driver = (HikvisionDriver)new DeviceDriverFactory().CreateDeviceDriverFor(NewDevice(type, "127.0.0.1"));
            driver.Initialize();
            driver.ConnectSync();
            try {
                Camera camera = Assert.Single(driver.CamerasIpGet());
                Assert.Equal("127.0.0.2", camera.Address);
                Assert.Equal(80, camera.Port);
            } finally {
                // Disconnects in finally, so a failed assert still disconnects the directly
                // created driver, which HalFacade's Dispose does not see.
                driver.DisconnectSync();
            }
        }
    }
}
