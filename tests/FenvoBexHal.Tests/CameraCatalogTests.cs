using System.Collections.Generic;
using FenvoBex.Hal.Properties;
using Xunit;

namespace FenvoBex.Hal.Tests
{
    public class CameraCatalogTests
    {
        [Fact]
        public void LoadCameraManufacturer_ReadsModelsFromTheCatalogResource()
        {
            var catalog = new SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo>();

            DeviceDriver.LoadCameraManufacturer(EquipmentManufacturer.Ge, Resources.Tvn21Ge, catalog);

            var models = catalog[EquipmentManufacturer.Ge].CameraModels;
            Assert.Equal(new[] { "Ge Encoder", "Ge Fixed", "Ge PTZ" }, models.ConvertAll(m => m.Name).ToArray());
            Assert.Equal(80, models[0].DefaultProperties.Port);
            Assert.True(models[0].Capabilities.IsEncoder);
            Assert.Equal(4, models[0].Capabilities.MaxNumberOfAnalogCameras);
            Assert.False(models[1].Capabilities.SupportPtz);
            Assert.Equal(VideoCodec.H264, models[0].Codecs[0].Type);
        }

        [Fact]
        public void LoadCameraManufacturer_KeepsPtzAndMotionJpegApart()
        {
            var catalog = new SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo>();
            var xml = "<Cameras><Camera><Manufacturer>Axis</Manufacturer><Model>M</Model>"
                + "<Capabilities><SupportPtz>true</SupportPtz><MotionJPeg>false</MotionJPeg></Capabilities></Camera>"
                + "<Camera><Manufacturer>Axis</Manufacturer><Model>N</Model>"
                + "<Capabilities><SupportPtz>false</SupportPtz><MotionJPeg>true</MotionJPeg></Capabilities></Camera></Cameras>";

            DeviceDriver.LoadCameraManufacturer(EquipmentManufacturer.Axis, xml, catalog);

            var models = catalog[EquipmentManufacturer.Axis].CameraModels;
            Assert.True(models[0].Capabilities.SupportPtz);
            Assert.False(models[0].Capabilities.MotionJPeg);
            Assert.False(models[1].Capabilities.SupportPtz);
            Assert.True(models[1].Capabilities.MotionJPeg);
        }

        [Fact]
        public void LoadCameraManufacturer_RejectsAnUnknownManufacturer()
        {
            var catalog = new SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo>();
            var xml = "<Cameras><Camera><Manufacturer>NoSuchMaker</Manufacturer><Model>X</Model></Camera></Cameras>";

            var ex = Assert.Throws<System.Exception>(() => DeviceDriver.LoadCameraManufacturer(xml, catalog));

            Assert.Contains("NoSuchMaker", ex.Message);
            Assert.Empty(catalog);
        }

        [Fact]
        public void GetCameraModelInfo_MatchesAModelPrefixIgnoringCase()
        {
            var driver = new DeviceDriver(new Device());
            var catalog = new SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo>();
            DeviceDriver.LoadCameraManufacturer(EquipmentManufacturer.Axis, Resources.Tvn20Axis, catalog);
            typeof(DeviceDriver).GetField("CamerasByManufacturer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(driver, catalog);

            Assert.Equal("Axis PTZ", driver.GetCameraModelInfo(EquipmentManufacturer.Axis, "axis p", VideoCodec.Unknown).Name);
            Assert.Null(driver.GetCameraModelInfo(EquipmentManufacturer.Axis, "Q60", VideoCodec.Unknown));
            Assert.Null(driver.GetCameraModelInfo(EquipmentManufacturer.Sony, "Axis PTZ", VideoCodec.Unknown));
        }
    }
}
