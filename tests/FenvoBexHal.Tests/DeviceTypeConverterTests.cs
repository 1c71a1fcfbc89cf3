/*
 * Tests DeviceTypeConverter, which maps DeviceType values to display names and names back to
 * values. The reverse lookup ignores case and accepts alias names; an unknown name gives
 * DeviceType.UnKnown.
 */
using Xunit;

namespace FenvoBex.Hal.Tests
{
    public class DeviceTypeConverterTests
    {
        [Fact]
        public void DisplayText_RoundTripsThroughGetDeviceType()
        {
            Assert.Equal("TVN21", DeviceTypeConverter.GetDisplayText(DeviceType.Tvn21));
            // Lower-case "tvn21" still maps back, so the name lookup ignores case.
            Assert.Equal(DeviceType.Tvn21, DeviceTypeConverter.GetDeviceType("tvn21"));
        }

        [Fact]
        public void Aliases_MapToTheirDeviceType()
        {
            Assert.Equal(DeviceType.DvmreCt, DeviceTypeConverter.GetDeviceType("DVMRe"));
            Assert.Equal(DeviceType.TvRecorder, DeviceTypeConverter.GetDeviceType("TVR Generic"));
            // The display text of MV7000 maps to MV7001, so a display-name round trip is not exact
            // for MV7000.
            Assert.Equal(DeviceType.MV7001, DeviceTypeConverter.GetDeviceType(DeviceTypeConverter.GetDisplayText(DeviceType.MV7000)));
        }

        [Fact]
        public void UnknownName_GivesUnKnown()
        {
            Assert.Equal(DeviceType.UnKnown, DeviceTypeConverter.GetDeviceType("no such recorder"));
            // UnKnown has an empty display text, which keeps the two lookups consistent for the
            // unknown case.
            Assert.Equal(string.Empty, DeviceTypeConverter.GetDisplayText(DeviceType.UnKnown));
        }
    }
}
