using System.Linq;
using System.Windows.Forms;
using FenvoBex.Hal;
using Xunit;

namespace GeDriver.Tests
{
    /// <summary>
    /// The MV3 configuration job through HalFacade (its factory creates the LegacyMv3Driver); it replaces
    /// Mv3DriverTests.DriverJobs.cs once HalFacade joins the 015 build (see the csproj).
    /// </summary>
    public partial class Mv3DriverTests
    {
        [Fact]
        public void HalConfigurationIsReadChangedAndReadBack()
        {
            HalFacade hal = new HalFacade();
            hal.ConnectSync(_device);
            hal.ConfigurationDeviceRetrieve(_device);
            using (Form form = hal.ConfigurationDeviceGetUi(_device))
            {
                form.Show();
                ComboBox audioLevel = (ComboBox)form.Controls.Find("comboBoxAudioLevel", true).Single();
                Assert.Equal("Q", audioLevel.SelectedValue);

                audioLevel.SelectedValue = "T";
                hal.ConfigurationDeviceSet(_device);
            }

            Assert.Equal("T", _pages.SystemParameters["AUDIOLEVEL"]);
            hal.ConfigurationDeviceRetrieve(_device);
            using (Form form = hal.ConfigurationDeviceGetUi(_device))
            {
                form.Show();
                Assert.Equal("T", ((ComboBox)form.Controls.Find("comboBoxAudioLevel", true).Single()).SelectedValue);
            }
            hal.DisconnectSync(_device);
        }
    }
}
