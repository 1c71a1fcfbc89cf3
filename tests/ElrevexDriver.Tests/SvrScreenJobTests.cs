/*
 * Opens SVR settings windows and the motion grid control with hand-built data taken from a
 * connected driver, then checks what they load and save. The region-of-interest test clicks OK and
 * compares the polygons the form returns. The grid test loads a full selection on a background
 * thread that can be abandoned. The device window test edits the driver's recorder settings in
 * memory before opening the window, and checks the values it shows.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FenvoBex.Hal.Vendors.Elrevex.Tests
{
    /// <summary>
    /// SVR settings screens run as their user would, against the recorder stand-ins.
    /// </summary>
    [Collection("SVR recorder")]
    public class SvrScreenJobTests
    {
        private readonly SvrRecorderFixture _recorder;

        public SvrScreenJobTests(SvrRecorderFixture recorder)
        {
            _recorder = recorder;
        }

        [Fact]
        public void RegionOfInterest_SavedWithOkOnARotatedCamera_KeepsItsCellsAndRows()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var driver = _recorder.Connect();
            var cameraData = driver.GetCameraDataList().Values.First();
            // The camera is rotated by 90 before the form is created. The expected polygons below
            // are nevertheless the unrotated grid coordinates.
            cameraData.Channel.VideoSource.Rotation = "90";
            // Columns 1 and 2 of rows 0 and 1 of the 15 x 15 grid on 640 x 480 video (cells of 42 x 32).
            var settings = new RoiSettings { Polygons = new[] { "42 0 42 64 126 64 126 0" }, Threshold = "50", ScheduleId = "1" };
            using (var form = new FormSvrCameraRegionOfInterest(cameraData, "640x480", settings))
            {
                form.Show();
                Application.DoEvents();
                ((Button)form.Controls.Find("buttonOk", true).Single()).PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                // The two-row rectangle comes back as one rectangle per grid row, spanning the
                // same x range 42–126 and split at y = 32.
                Assert.Equal(new[] { "42 0 42 32 126 32 126 0", "42 32 42 64 126 64 126 32" }, form.RoiSettings.Polygons);
            }
            driver.DisconnectSync();
        }

        [Fact]
        public void RegionOfInterest_AFullGridAndOneMorePolygon_Loads()
        {
            // The polygons of a fully selected 15 x 15 grid on 640 x 480 video (one per row), and one more.
            var polygons = Enumerable.Range(0, 15).Select(row => string.Format("0 {0} 0 {1} 630 {1} 630 {0}", row * 32, row * 32 + 32)).ToList();
            polygons.Add("0 0 0 32 42 32 42 0");
            var loaded = new Thread(() =>
            {
                var grid = new SvrCameraMotionGridControl { Row = 15, Col = 15 };
                grid.SetResolution(640, 480);
                grid.GetCoordinates(polygons);
            }) { IsBackground = true };
            loaded.Start();

            Assert.True(loaded.Join(10000), "loading the region hangs");
        }

        [Fact]
        public void DeviceWindow_TwoSchedulesOfOneNameAndAStorageAlarmAfter150Hours_Opens()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var driver = _recorder.Connect();
            var settings = driver.Configuration.Recorder.Settings;
            settings.Storage.DesiredDuration.Value = "150";
            // TZ is an array, so Concat builds a new one with two schedules that share the name
            // "Night" but have different IDs.
            settings.TimeZones.TZ = settings.TimeZones.TZ
                .Concat(new[] { new LnrApi.TimeZonesTypeTZ { ID = "3", TzLongName = "Night" }, new LnrApi.TimeZonesTypeTZ { ID = "4", TzLongName = "Night" } })
                .ToArray();

            using (var form = driver.ConfigurationDeviceGetUi())
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal(150, ((NumericUpDown)form.Controls.Find("numericUpDownStorageSendAlarm", true).Single()).Value);
                // The window must open with the storage alarm set to 150 and with four entries in
                // the CPU schedule list after the two same-named schedules were added.
                Assert.Equal(4, ((ComboBox)form.Controls.Find("comboBoxCpuScheduleId", true).Single()).Items.Count);
            }
            driver.DisconnectSync();
        }
    }
}
