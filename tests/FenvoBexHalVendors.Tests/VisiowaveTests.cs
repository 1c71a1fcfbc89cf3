/*
 * Tests the TVN40 driver directly against the in-process recorder. The constructor gives every
 * test a fresh recorder with a two-camera configuration, two recorded clips and two alarm log
 * entries, starts its web server and builds _device and _driver on it. Dispose releases the
 * recorder after each test. The helpers build configurations, show live video and find controls,
 * and the HalFacade part of this partial class uses them as well. Some tests here check only the
 * parsing helpers, a grid cell, the timeline time zone or a motion-area form, with no recorder
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AxXVWDISPLAYLib;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.Visiowave;
using VisiowaveControls;
using Xunit;

namespace FenvoBexHalVendors.Tests
{
    /// <summary>
    /// TVN40 driver against the in-process recorder stand-in of stubs/VisiowaveControls. The driver checks
    /// credentials on the recorder's web page at http://address/admin/index.php (port 80), so the stand-in
    /// serves it on 127.0.0.1:80.
    /// </summary>
    [Collection("Port80")]
    public partial class VisiowaveTests : IDisposable
    {
        /// <summary>
        /// The recorder is created again for each test, so changes made by one test do not reach
        /// the next.
        /// </summary>
        private readonly Tvn40Recorder _recorder = new Tvn40Recorder("127.0.0.1");
        private readonly Device _device;
        /// <summary>
        /// The driver is built before the device is connected, and each test that needs a
        /// connection calls ConnectSync itself.
        /// </summary>
        private readonly Tvn40Driver _driver;

        public VisiowaveTests()
        {
            // The recorder holds its configuration as XML serialized from the default two-input
            // configuration.
            _recorder.Configuration = ConfigUtilities.GetXmlFromSerializedObject(typeof(VisioWaveConfiguration), RecorderConfiguration());
            // Clip and alarm times are in UTC and start one hour back, so a search over the last
            // two hours finds them all.
            DateTime start = DateTime.UtcNow.AddHours(-1);
            // The first camera has a ten-minute clip at minute 0 and another at minute 20.
            _recorder.Clips.Add(new Tvn40Recorder.Clip { SourceName = "IPCAM_001", Start = start, End = start.AddMinutes(10) });
            _recorder.Clips.Add(new Tvn40Recorder.Clip { SourceName = "IPCAM_001", Start = start.AddMinutes(20), End = start.AddMinutes(30) });
            // One alarm falls inside each clip, at minute 2 and at minute 22.
            _recorder.AlarmLog.Add(new Tvn40Recorder.Alarm { SourceName = "IPCAM_001", Name = "IPCAM_001-AD", Start = start.AddMinutes(2), End = start.AddMinutes(3) });
            _recorder.AlarmLog.Add(new Tvn40Recorder.Alarm { SourceName = "IPCAM_001", Name = "TRUVISION NVR40-OPTO-1", Start = start.AddMinutes(22), End = start.AddMinutes(23) });
            _recorder.StartWebServer(80);
            _device = new Device { Type = DeviceType.Tvn40, Address = "127.0.0.1", Port = 80, UserName = "admin", Password = "1234" };
            _driver = new Tvn40Driver(_device);
        }

        public void Dispose()
        {
            _recorder.Dispose();
        }

        /// <summary>
        /// Tests change the returned configuration before serializing it into the recorder.
        /// </summary>
        private static VisioWaveConfiguration RecorderConfiguration()
        {
            return new VisioWaveConfiguration
            {
                Device = new VisioWaveConfigurationDevice
                {
                    General = new VisioWaveConfigurationDeviceGeneral { Name = "TVN40", VOSVersion = "4.2.1", AutoDelete = new VisioWaveConfigurationDeviceGeneralAutoDelete { RetentionTime = "0" } },
                    Network = new VisioWaveConfigurationDeviceNetwork { IpAddressOrHostname = "127.0.0.1", Netmask = "255.255.255.0", NTPServersList = new[] { "127.0.0.1" }, TunnelPort = "80" },
                    DiskSpace = new VisioWaveConfigurationDeviceDiskSpace { Size = "500000" }
                },
                VideoInputList = new[] { Input(1, "127.0.0.11"), Input(2, "127.0.0.12") }
            };
        }

        /// <summary>
        /// Builds an AXIS 211 input with a 30 fps MPEG-4 primary stream. Index is zero-based, and
        /// Name pads the one-based number to three digits, so 2 gives index "0"+1 and the name
        /// IPCAM_002.
        /// </summary>
        private static VisioWaveConfigurationVideoInput Input(int number, string address)
        {
            return new VisioWaveConfigurationVideoInput
            {
                Index = (number - 1).ToString(),
                General = new VisioWaveConfigurationVideoInputGeneral
                {
                    Name = "IPCAM_" + number.ToString("D3"),
                    VideoFormat = VisioWaveConfigurationVideoInputGeneralVideoFormat.NTSC_M,
                    IpAddressOrDNSName = address,
                    IpCamera = new VisioWaveConfigurationVideoInputGeneralIpCamera
                    {
                        Manufacturer = VisioWaveConfigurationVideoInputGeneralIpCameraManufacturer.AXIS,
                        Type = VisioWaveConfigurationVideoInputGeneralIpCameraType.AXISIPCameraVGA,
                        Model = VisioWaveConfigurationVideoInputGeneralIpCameraModel.Item211,
                        Address = address,
                        UserName = "root",
                        Password = "pass"
                    }
                },
                PrimaryStream = new VisioWaveConfigurationVideoInputPrimaryStream
                {
                    CodecType = VisioWaveConfigurationVideoInputPrimaryStreamCodecType.MPEG4ASP,
                    Resolution = new VisioWaveConfigurationVideoInputPrimaryStreamResolution { Width = "640", Height = "480" },
                    FrameRate = 30,
                    Bandwidth = "2000"
                }
            };
        }

        /// <summary>
        /// Works like HalShowLive, but calls the driver directly.
        /// </summary>
        private Video ShowLive(int camera)
        {
            _driver.ConnectSync();
            Video video = new Video(_device.Cameras[camera]) { DrawingSurface = new Panel { Size = new System.Drawing.Size(320, 240) } };
            _driver.LiveVideoShow(video);
            return video;
        }

        /// <summary>
        /// Searches the drawing surface's control tree depth-first and returns the first display
        /// control found, or null if there is none.
        /// </summary>
        private static AxVWDisplay Display(Video video)
        {
            var controls = new Stack<Control>(video.DrawingSurface.Controls.Cast<Control>());
            while (controls.Count > 0)
            {
                Control control = controls.Pop();
                if (control is AxVWDisplay)
                    return (AxVWDisplay)control;
                foreach (Control child in control.Controls)
                    controls.Push(child);
            }
            return null;
        }

        private static Control Find(Control parent, string name)
        {
            // The search includes nested controls and gives null when no control has the name.
            return parent.Controls.Find(name, true).FirstOrDefault();
        }

        [Fact]
        public void RecorderSourceNamesAndTimesAreParsed()
        {
            // A source name with the IPCAM_003 prefix maps to zero-based camera 2, and a name
            // without that pattern gives -1.
            Assert.Equal(2, "IPCAM_003-ALT-SLAVE-3".GetCameraNumberFromSourceName());
            Assert.Equal(-1, "CAMERA_1".GetCameraNumberFromSourceName());
            // The string is read as a UTC instant, with its zone text ignored, and converted to
            // local time.
            Assert.Equal(new DateTime(2011, 11, 25, 4, 55, 0, DateTimeKind.Utc).ToLocalTime(), "11/25/2011 04:55:00.00 PST".FromUtcTime());
        }

        [Fact]
        public void NumericCellTextBeforeAnyEditIsItsValue()
        {
            // Only the value is set, and no edit has happened.
            DataGridViewNumbericUpDownCell cell = new DataGridViewNumbericUpDownCell { Value = 42m };

            Assert.Equal("42", cell.Text);
        }

        /// <summary>
        /// On a host five hours behind UTC the timeline shows the zone five hours behind UTC ("Etc/GMT+5"), on one five
        /// hours ahead the zone five hours ahead, each time one is made.
        /// </summary>
        [Fact]
        public void TimelineTakesTheTimeZoneOfTheHost()
        {
            // The host's TZ is saved so that the finally block can restore it.
            string zone = Environment.GetEnvironmentVariable("TZ");
            try
            {
                foreach (var host in new Dictionary<string, string> { { "America/Bogota", "Etc/GMT+5" }, { "Asia/Karachi", "Etc/GMT-5" } })
                {
                    Environment.SetEnvironmentVariable("TZ", host.Key);
                    // Clearing the cache makes TimeZoneInfo.Local read the new TZ value.
                    TimeZoneInfo.ClearCachedData();
                    Tvn40Driver.CameraData cd = new Tvn40Driver.CameraData();
                    // A new timeline is made 100 times, so each one must pick up the host zone,
                    // not only the first.
                    for (int i = 0; i < 100; i++)
                    {
                        cd.CreateNewTimeline();
                        Assert.Equal(host.Value, cd.Timeline.TimeZone);
                    }
                }
            }
            finally
            {
                // Restoring TZ and clearing the cache again keeps later tests on the host's real
                // zone.
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void DeviceNameEditMarksTheDeviceConfigurationChanged()
        {
            _driver.ConnectSync();
            _driver.ConfigurationDeviceRetrieve();
            using (Form form = _driver.ConfigurationDeviceGetUi())
            {
                // Editing the name box alone must mark the configuration as changed, with no save.
                Find(form, "textBoxDeviceId").Text = "NVR2";

                Assert.True(_driver.ConfigurationDeviceHasChanged());
            }
        }

        [Fact]
        public void MotionAreaWithoutCameraDataClosesWithOk()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // The motion-area form is created with no camera data at all.
            using (var form = new Tvn40CameraIpMotionArea())
            {
                form.Show();
                ((Button)Find(form, "buttonOK")).PerformClick();

                // The OK click must close with DialogResult.OK rather than fail on the missing
                // data.
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }

        [Fact]
        public void DeviceTimeIsNotPushedAgainWhenOkIsPressedAgain()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            _driver.ConnectSync();
            _driver.ConfigurationDeviceRetrieve();
            using (Form form = _driver.ConfigurationDeviceGetUi())
            {
                form.Show();
                ((DateTimePicker)Find(form, "dateTimePickerDeviceTime")).Value = DateTime.Now.AddDays(-2);
                // OK saves the page (pushing the time) before it asks whether the recorder may restart.
                _driver.ConfigurationDeviceShouldReboot();
                // The restart is declined; the recorder's clock is set right before OK is pressed again.
                _recorder.ClockOffset = TimeSpan.Zero;
                _driver.ConfigurationDeviceShouldReboot();
            }

            // The clock must be close to now, which shows the second OK did not push the
            // two-days-ago time again.
            Assert.InRange(_driver.GetDeviceDateTime(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }
    }
}
