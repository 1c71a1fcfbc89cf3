using System;
using System.Collections.Generic;
using System.IO;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.GE;
using Xunit;

namespace GeDriver.Tests
{
    /// <summary>
    /// The export of the legacy recorders through HalFacade: the DVMRe CT and CS-CD (export mode of the
    /// playback connection) and the DVSe (its own export on the command connection).
    /// </summary>
    public abstract class LegacyExportTests : GeTestBase
    {
        protected readonly HalFacade _hal = new HalFacade();
        protected readonly List<Command> _completed = new List<Command>();

        protected LegacyExportTests(DeviceType type, byte unitId, string model, Func<Device, DeviceDriver> createDriver)
            : base(type, unitId, model, createDriver)
        {
            // The footer of the export file carries the recorder's title.
            _device.Title = model;
            _hal.CommandVideoCompleted += (v, command) => { lock (_completed) _completed.Add(command); };
        }

        /// <summary>
        /// Exports 2 minutes of camera 2 from 5 minutes into its recording; true when the export ends with
        /// the command given.
        /// </summary>
        protected bool Export(string path, DateTime start, Command end, bool abort = false)
        {
            lock (_completed) _completed.Clear();
            Video[] videos = { NewVideo(1) };
            _hal.ExportVideo(new List<Video>(videos), path, start, start.AddMinutes(2));
            if (abort)
                _hal.ExportVideoAbort(new List<Video>(videos));
            // The export's completion comes through the message loop of the thread that made the video.
            return WaitFor(() => { System.Windows.Forms.Application.DoEvents(); lock (_completed) return _completed.Contains(end); }, 30000);
        }

        /// <summary>
        /// Exports 2 minutes of camera 2: the file holds its 50-byte images, one a second of the range
        /// (seconds since 1960 at 4..7, the camera at cameraOffset).
        /// </summary>
        protected void ExportWritesTheImagesOfCamera2(string name, int cameraOffset)
        {
            _hal.ConnectSync(_device);
            string path = NewExportPath(name);
            DateTime start = ExportStart();

            Assert.True(Export(path, start, Command.ExportVideo));

            byte[] file = File.ReadAllBytes(path);
            uint first = (uint)(start - new DateTime(1960, 1, 1)).TotalSeconds;
            for (int i = 0; i <= 120; i++)
            {
                Assert.Equal(first + (uint)i, (uint)(file[i * 50 + 4] << 24 | file[i * 50 + 5] << 16 | file[i * 50 + 6] << 8 | file[i * 50 + 7]));
                Assert.Equal(1, file[i * 50 + cameraOffset] << 8 | file[i * 50 + cameraOffset + 1]);
            }
            Directory.Delete(Path.GetDirectoryName(path), true);
            _hal.DisconnectSync(_device);
        }

        protected DateTime ExportStart()
        {
            DateTime start = _dvr.Recordings[1].Start.AddMinutes(5);
            return start.AddTicks(-(start.Ticks % TimeSpan.TicksPerSecond));
        }

        protected static string NewExportPath(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), "ge-export-" + Guid.NewGuid().ToString("N"), name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            return path;
        }
    }

    [Collection("GeDvr")]
    public class CtExportTests : LegacyExportTests
    {
        public CtExportTests()
            : base(DeviceType.DvmreCt, 0x70, "DVMRe-4CT", d => new LegacyDvmreCtDriver(d))
        {
        }

        [Fact]
        public void HalExportVideoWritesTheImagesOfTheCameraInTheRange()
        {
            // The stand-in's CT images carry the camera at 32..33.
            ExportWritesTheImagesOfCamera2("clip.DvmreCt.video", 32);
        }

        [Fact]
        public void HalExportVideoOfAnUnrecordedRangeReportsNoRecordedData()
        {
            _hal.ConnectSync(_device);
            string failure = null;
            _hal.CommandVideoFailed += (v, command, message) => failure = message;

            string path = NewExportPath("clip.DvmreCt.video");

            Assert.True(Export(path, ExportStart().AddHours(-5), Command.ExportStop));

            Assert.Equal("No recorded data for specified time range.", failure);
            Assert.DoesNotContain(Command.ExportVideo, _completed);
            Directory.Delete(Path.GetDirectoryName(path), true);
            _hal.DisconnectSync(_device);
        }
    }

    [Collection("GeDvr")]
    public class CsCdExportTests : LegacyExportTests
    {
        public CsCdExportTests()
            : base(DeviceType.DvmreCsCd, 0x21, "DVMRe-CS", d => new LegacyDvmreCsCdDriver(d))
        {
        }

        [Fact]
        public void HalExportVideoWritesTheImagesOfTheCameraInTheRange()
        {
            // The stand-in's CS/CD images carry the camera at 21..22.
            ExportWritesTheImagesOfCamera2("clip.DvmreCsCd.video", 21);
        }
    }

    [Collection("GeDvr")]
    public class DvseExportTests : LegacyExportTests
    {
        public DvseExportTests()
            : base(DeviceType.Dvse, 0x50, "DVSe", d => new LegacyDvseDriver(d))
        {
        }

        [Fact]
        public void HalExportVideoCompletesAfterAnAbortedExport()
        {
            _hal.ConnectSync(_device);
            string path = NewExportPath("clip.Dvse.video");

            Assert.True(Export(path, ExportStart(), Command.ExportStop, true));
            Assert.True(Export(path, ExportStart(), Command.ExportVideo));

            Assert.True(new FileInfo(path).Length > 0);
            Directory.Delete(Path.GetDirectoryName(path), true);
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalExportVideoOfAnUnrecordedRangeFailsWithoutCompleting()
        {
            _hal.ConnectSync(_device);
            string failure = null;
            _hal.CommandVideoFailed += (v, command, message) => { if (command == Command.ExportVideo) failure = message; };
            string path = NewExportPath("clip.Dvse.video");
            DateTime start = ExportStart().AddHours(-5);

            _hal.ExportVideo(new List<Video> { NewVideo(1) }, path, start, start.AddMinutes(2));

            Assert.True(WaitFor(() => { System.Windows.Forms.Application.DoEvents(); return failure != null; }, 30000));
            Assert.StartsWith("No recorded data for specified time range.", failure);
            // A completion would follow the failure at once, from the export worker's completed event.
            Assert.False(WaitFor(() => { System.Windows.Forms.Application.DoEvents(); lock (_completed) return _completed.Contains(Command.ExportVideo); }, 2000));
            Directory.Delete(Path.GetDirectoryName(path), true);
            _hal.DisconnectSync(_device);
        }
    }
}
