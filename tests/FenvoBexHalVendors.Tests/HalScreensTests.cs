/*
 * Checks that the library's WinForms screens accept the data a host hands them. Each test builds
 * its own inputs: a camera catalog loaded from inline XML, a single camera, or a device with
 * search results. It then creates the screen inside a using block so the screen is disposed
 * afterwards. Controls are reached through the Descendants helper or through fields of the screen.
 * Every test first turns off WindowsFormsSynchronizationContext.AutoInstall, so creating the first
 * control does not install a WinForms context on the xUnit thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FenvoBex.Hal;
using Xunit;
using static Hikvision.Tests.WindowControls;

namespace FenvoBexHalVendors.Tests
{
    /// <summary>
    /// The library's own screens as a host fills them: the IP camera add panel, the IP camera
    /// properties panel and the disk analysis tracks. (Not in FenvoBexHal.Tests: under Mono the
    /// first control made in a process ties every WinForms context's posts to its thread, which
    /// HalFacadeEventTests' UI thread must be.)
    /// </summary>
    public class HalScreensTests
    {
        [Fact]
        public void CameraIpAddUi_TakesAPanoramicCameraWithoutASingleCamera()
        {
            // Must run before any control is created, because the install happens when the first
            // control is constructed.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // The catalog is keyed by manufacturer, and LoadCameraManufacturer adds or fills the
            // Axis entry from the XML that follows.
            var catalog = new SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo>();
            // The only model here has a Capabilities block whose IsPanoramic is false.
            DeviceDriver.LoadCameraManufacturer(EquipmentManufacturer.Axis, "<Cameras><Camera><Manufacturer>Axis</Manufacturer><Model>211</Model>"
                + "<DefaultProperties><Port>80</Port></DefaultProperties><Capabilities><IsPanoramic>false</IsPanoramic></Capabilities></Camera></Cameras>", catalog);

            using (var ui = new CameraIpAddUi())
            {
                // The screen reads its manufacturer and model lists from this list of catalog
                // values.
                ui.CameraManufacturers = catalog.Values.ToList();

                // Record.Exception returns null when the setter does not throw, so this asserts
                // that the assignment succeeds with no panoramic model in the catalog.
                Assert.Null(Record.Exception(() => ui.CameraPanoramic = new CameraPanoramic()));
            }
        }

        [Fact]
        public void CameraIpAddUi_TakesAndSavesAModelWithoutCapabilities()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var catalog = new SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo>();
            // The first model has default properties, and the second has neither default
            // properties nor a Capabilities block.
            DeviceDriver.LoadCameraManufacturer(EquipmentManufacturer.Axis, "<Cameras><Camera><Manufacturer>Axis</Manufacturer><Model>211</Model>"
                + "<DefaultProperties><Port>80</Port></DefaultProperties></Camera><Camera><Manufacturer>Axis</Manufacturer><Model>212</Model></Camera></Cameras>", catalog);

            using (var ui = new CameraIpAddUi())
            {
                ui.CameraManufacturers = catalog.Values.ToList();

                // Index 1 is the second model, the one with no Capabilities, so its selection must
                // not throw.
                Assert.Null(Record.Exception(() => ui.comboBoxModels.SelectedIndex = 1));
                // The selection must also reach the camera the screen builds.
                Assert.Equal("212", ui.Camera.Model);
            }
        }

        [Fact]
        public void CameraPanoramicConfigurationUi_ListsOnlyThePanoramicModelBesideAModelWithoutCapabilities()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var catalog = new SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo>();
            // Model 211 has no Capabilities element, and model 212 declares IsPanoramic true.
            DeviceDriver.LoadCameraManufacturer(EquipmentManufacturer.Axis, "<Cameras><Camera><Manufacturer>Axis</Manufacturer><Model>211</Model><DefaultProperties><Port>80</Port></DefaultProperties></Camera>"
                + "<Camera><Manufacturer>Axis</Manufacturer><Model>212</Model><Capabilities><IsPanoramic>true</IsPanoramic></Capabilities></Camera></Cameras>", catalog);

            using (var ui = new CameraPanoramicConfigurationUi(new Device(), catalog))
            {
                // The combo box items are CameraModelInfo objects, and only the panoramic 212 is
                // expected in the list.
                Assert.Equal(new[] { "212" }, ui.comboBoxModels.Items.Cast<CameraModelInfo>().Select(m => m.Name).ToArray());
            }
        }

        [Fact]
        public void CameraIpPropertiesUi_ListsTheCapabilitiesOfTheCameraItIsBuiltWith()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var camera = new Camera();
            // Only PTZ support is switched on, so the list must show it with the value Yes.
            camera.Capabilities.SupportsPtz = true;

            using (var ui = new CameraIpPropertiesUi(camera))
            {
                // Single fails if the screen holds no ListView or more than one.
                var list = Descendants(ui).OfType<ListView>().Single();

                // SubItems[1] is the second column of a row, which holds the value beside the
                // capability name.
                Assert.Contains(list.Items.Cast<ListViewItem>(), item => item.Text == "PTZ" && item.SubItems[1].Text == "Yes");
            }
        }

        [Fact]
        public void DiskAnalysis_WithCompressedTimeKeepsTheRecordingsAndTheGapOfAllCameras()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // The device is given a capabilities object before tracks are added.
            var device = new Device { Capabilities = new DeviceCapabilities() };
            var results = new List<SearchResult>();
            // Each of the two cameras gets a normal clip and a motion clip several days later,
            // which leaves a long gap between them.
            for (int number = 1; number <= 2; number++)
            {
                device.Cameras.Add(new Camera { Number = number, Title = "Camera " + number });
                results.Add(new SearchResult(new DateTime(2024, 1, 1, 10, 0, 0), new DateTime(2024, 1, 1, 11, 0, 0), device, number, SearchResultType.NormalVideo));
                results.Add(new SearchResult(new DateTime(2024, 1, 5, 10, 0, 0), new DateTime(2024, 1, 5, 11, 0, 0), device, number, SearchResultType.Motion));
            }

            using (var diskAnalysis = new DiskAnalysis())
            {
                // Tracks are built from the device's cameras and all results passed in.
                diskAnalysis.AddTracks(device, results, 1);

                var tracks = Descendants(diskAnalysis).OfType<DiskAnalysisTrack>().ToList();
                // One track is expected per camera.
                Assert.Equal(2, tracks.Count);
                foreach (var track in tracks)
                {
                    var clips = track.TrackClipsGet();
                    // Both recordings must remain as normal clips, in time order, on every track.
                    Assert.Equal(new[] { SearchResultType.NormalVideo, SearchResultType.Motion }, clips.Where(c => c.ClipType == TrackClipType.Normal).Select(c => c.Type).ToArray());
                    // The days between the two recordings must collapse into exactly one time-gap
                    // clip per track.
                    Assert.Single(clips, c => c.ClipType == TrackClipType.TimeGap);
                }
            }
        }
    }
}
