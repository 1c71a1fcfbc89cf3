using System;
using System.Linq;
using System.Windows.Forms;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.GE;
using GeDvr;
using Xunit;

namespace GeDriver.Tests
{
    /// <summary>
    /// The jobs on the driver itself while HalFacade is out of the 015 build; Mv3DriverTests.HalFacadeJobs.cs runs them through HalFacade once it joins (see the csproj).
    /// </summary>
    public partial class Mv3DriverTests
    {
        [Fact]
        public void ConfigurationIsReadChangedAndReadBack()
        {
            _driver.ConnectSync();
            _driver.ConfigurationDeviceRetrieve();
            using (Form form = _driver.ConfigurationDeviceGetUi())
            {
                form.Show();
                ComboBox audioLevel = (ComboBox)form.Controls.Find("comboBoxAudioLevel", true).Single();
                Assert.Equal("Q", audioLevel.SelectedValue);

                audioLevel.SelectedValue = "T";
                Assert.True(_driver.ConfigurationDeviceIsValid());
                _driver.ConfigurationDeviceSet();
            }

            Assert.Equal("T", _pages.SystemParameters["AUDIOLEVEL"]);
            Assert.Equal(1, _pages.Reboots);
            _driver.ConfigurationDeviceRetrieve();
            using (Form form = _driver.ConfigurationDeviceGetUi())
            {
                form.Show();
                Assert.Equal("T", ((ComboBox)form.Controls.Find("comboBoxAudioLevel", true).Single()).SelectedValue);
            }
        }
    }
}
