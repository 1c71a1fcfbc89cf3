using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.Hikvision;
using Xunit;

namespace Hikvision.Tests
{
    /// <summary>
    /// The configuration windows a host shows through HalFacade, one per window class, against the native SDK stand-in:
    /// each shows a setting the recorder holds, and a value typed on it reaches the recorder through the driver's set
    /// call when OK is pressed. Device windows: HikvisionDeviceConfigurationUi (TVR40; TVR60 its subclass), the Netra hub
    /// (TVR12), the TVN20 and TVN50 hubs, the MV7000's own hub; camera windows: the TVR40's, the Netra hub's (TVR12), the TVN50's (connection page), the
    /// IP camera window (goVision2); the TVN50's encoder window.
    /// </summary>
    public class ConfigurationScreenTests
    {
        private const int SdkPort = 8000;

        // A control made on xunit's pool thread would install a WinForms context there, and xunit's own continuations
        // posted to it would never run (the run hangs); the tests pump their windows with DoEvents instead.
        static ConfigurationScreenTests()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        private static void Pump(int milliseconds)
        {
            for (int i = 0; i < milliseconds / 20; i++) {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>A control of the window by its field name (for designer code that names none).</summary>
        private static Control Field(Control control, string name)
        {
            for (Type type = control.GetType(); type != null; type = type.BaseType) {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (Control)field.GetValue(control);
            }
            return control.Controls.Cast<Control>().Select(child => Field(child, name)).FirstOrDefault(found => found != null);
        }

        [Fact]
        public void Tvr40WindowShowsAndSavesTheCameraTitle()
        {
            ShowChangeAndSaveCameraTitle(DeviceType.Tvr40, "TVR4016STANDIN");
        }

        [Fact]
        public void Tvr60WindowShowsAndSavesTheCameraTitle()
        {
            ShowChangeAndSaveCameraTitle(DeviceType.Tvr60, "TVR6016STANDIN");
        }

        [Fact]
        public void Tvr40CameraWindowShowsAndSavesTheCameraTitle()
        {
            ShowChangeAndSaveCameraTitle(DeviceType.Tvr40, "TVR4016STANDIN", cameraWindow: true);
        }

        [Fact]
        public void Tvr12WindowShowsAndSavesTheCameraTitle()
        {
            ShowChangeAndSaveCameraTitle(DeviceType.Tvr12, "TVR1216STANDIN");
        }

        [Fact]
        public void Tvr12CameraWindowShowsAndSavesTheCameraTitle()
        {
            ShowChangeAndSaveCameraTitle(DeviceType.Tvr12, "TVR1216STANDIN", cameraWindow: true);
        }

        [Theory]
        [InlineData(DeviceType.Tvr12, "TVR1216STANDIN", 16, "textBoxTitle")]
        [InlineData(DeviceType.Tvn50, "TVN5016STANDIN", 0, "textBoxPassword")]
        public void CameraSettingTypedInTheCameraWindowIsSetThroughHalFacade(DeviceType type, string serial, int channels, string controlName)
        {
            // A host that shows camera 1's window (a TVR12's analog camera: its title; a TVN50's IP camera: its password)
            // and saves it with HalFacade's set call (no device window shown before it).
            SdkStandIn.Reset();
            int standIn = SdkStandIn.AddDevice("127.0.0.1", SdkPort, "admin", "1234", serial, channels, 16, 4);
            if (channels == 0) {
                SdkStandIn.SetIpChannels(standIn, 16);
                SdkStandIn.AddIpChannel(standIn, "127.0.2.1", 80, "admin", "1234");
            }
            Func<Device> newDevice = () => new Device { Type = type, Title = "TVR", Address = "127.0.0.1", Port = SdkPort, UserName = "admin", Password = "1234", NotificationPort = SdkStandIn.FreePort() };
            Device device = newDevice();
            HalFacade hal = new HalFacade();
            try {
                hal.ConnectSync(device);
                hal.ConfigurationCameraRetrieve(device.Cameras[0]);
                using (Form form = hal.ConfigurationCameraGetUi(device.Cameras[0])) {
                    form.Show();
                    Pump(500);
                    Control box = form.Controls.Find(controlName, true).First();
                    Control page = box.Parent;
                    while (!(page is TabPage))
                        page = page.Parent;
                    ((TabControl)page.Parent).SelectedTab = (TabPage)page;
                    Pump(300);
                    box.Text = "Lobby";
                    hal.ConfigurationCameraSet(device.Cameras[0]);
                }
            } finally {
                hal.Dispose();
            }

            HikvisionDriver recorder = (HikvisionDriver)new DeviceDriverFactory().CreateDeviceDriverFor(newDevice());
            recorder.Initialize();
            recorder.ConnectSync();
            Assert.Equal("Lobby", channels == 0 ? recorder.Device.Cameras[0].Password : recorder.Device.Cameras[0].Title);
            recorder.DisconnectSync();
        }

        [Fact]
        public void HotSpareAddsAWorkingRecorderWithThePasswordTypedForIt()
        {
            // A TVN50 in hot spare mode; another TVN50 on 127.0.0.6, in normal mode, has its own password.
            SdkStandIn.Reset();
            SdkStandIn.AddDevice("127.0.0.1", SdkPort, "admin", "1234", "TVN5016STANDIN", 0, 16, 4);
            SdkStandIn.AddDevice("127.0.0.6", SdkPort, "admin", "work", "TVN5016WORK", 0, 16, 4);
            Device device = new Device { Type = DeviceType.Tvn50, Title = "TVN", Address = "127.0.0.1", Port = SdkPort, UserName = "admin", Password = "1234", NotificationPort = SdkStandIn.FreePort() };
            HikvisionNetraDriver spare = (HikvisionNetraDriver)new DeviceDriverFactory().CreateDeviceDriverFor(device);
            spare.Initialize();
            spare.ConnectSync();
            spare.SetSystemHotSpareWorkModeConfig(new NET_DVR_N_PLUS_ONE_WORK_MODE_CFG { Size = 132, WorkMode = 1 });

            // What the user does in the spare's hot spare dialog: the working recorder listed, its password typed, Add.
            // A refusal by the recorder shows a message box: its caption is kept and it is answered.
            List<string> messages = new List<string>();
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
            answer.Tick += (o, e) => {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) {
                    messages.Add(box.Text);
                    WindowControls.Descendants(box).OfType<Button>().First().PerformClick();
                }
            };
            answer.Start();
            try {
                using (Form dialog = new HikvisionNetraDeviceSystemHotSpareRedundantDevice(new HikvisionStateDevice(spare, 0))) {
                    dialog.Show();
                    DataGridView listed = (DataGridView)Field(dialog, "dataGridViewDeviceList");
                    DataGridView monitored = (DataGridView)Field(dialog, "dataGridViewWorkingDevice");
                    for (int i = 0; i < 100 && listed.Rows.Count == 0; i++)
                        Pump(20);
                    Assert.Equal("127.0.0.6", listed.Rows[0].Cells[1].Value);
                    listed.CurrentCell = listed.Rows[0].Cells[0];
                    Field(dialog, "textBoxPassword").Text = "work";
                    ((Button)Field(dialog, "buttonAdd")).PerformClick();
                    for (int i = 0; i < 100 && monitored.Rows.Count == 0; i++)
                        Pump(20);
                    Assert.Empty(messages);
                    Assert.Equal("127.0.0.6", monitored.Rows[0].Cells[1].Value);
                }
            } finally {
                answer.Dispose();
                spare.DisconnectSync();
            }
        }

        /// <summary>
        /// Camera 1's resolution, frame rate and bit rate picked on the Recording page and OK reach the recorder: the page
        /// shows them through a new connection (the TVR40 sets them with NET_DVR_SetDVRConfig, the TVR12 with
        /// NET_DVR_SetCompressionPara). The page lists the 16-channel recorder's cameras up to camera 16.
        /// </summary>
        [Theory]
        [InlineData(DeviceType.Tvr40, "TVR4016STANDIN", "4CIF", "1", "2.0 Mbps")]
        [InlineData(DeviceType.Tvr12, "TVR1216STANDIN", "1080P", "1", "2048K")]
        public void RecordingPageSavesResolutionFrameRateAndBitrate(DeviceType type, string serial, params string[] picked)
        {
            SdkStandIn.Reset();
            SdkStandIn.AddDevice("127.0.0.1", SdkPort, "admin", "1234", serial, 16, 16, 4);
            string[] names = { "comboBoxResolution", "comboBoxFrameRate", "comboBoxMaxBitrate" };
            List<string[]> shown = new List<string[]>();
            string lastCamera = null;
            MethodInfo commit = typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic);
            // Answers Yes when OK asks whether the recorder may restart (TVR40).
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
            answer.Tick += (o, e) => {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    WindowControls.Descendants(box).OfType<Button>().First().PerformClick();
            };
            answer.Start();
            try {
                foreach (string[] values in new[] { picked, null }) {
                    HalFacade hal = new HalFacade();
                    try {
                        Device device = new Device { Type = type, Title = "TVR", Address = "127.0.0.1", Port = SdkPort, UserName = "admin", Password = "1234", NotificationPort = SdkStandIn.FreePort() };
                        hal.ConnectSync(device);
                        hal.ConfigurationDeviceRetrieve(device);
                        using (Form form = hal.ConfigurationDeviceGetUi(device)) {
                            form.Show();
                            Pump(500);
                            TabPage page = (TabPage)form.Controls.Find("tabPageRecording", true)[0];
                            ((TabControl)page.Parent).SelectedTab = page;
                            Pump(300);
                            ComboBox[] lists = names.Select(name => (ComboBox)page.Controls.Find(name, true)[0]).ToArray();
                            shown.Add(lists.Select(list => list.Text).ToArray());
                            ComboBox cameras = (ComboBox)page.Controls.Find("comboBoxChannel", true)[0];
                            lastCamera = cameras.GetItemText(cameras.Items[cameras.Items.Count - 1]);
                            // Picked as the user picks: the page hears of each pick (a resolution brings its frame rates).
                            for (int i = 0; values != null && i < values.Length; i++) {
                                lists[i].Text = values[i];
                                commit.Invoke(lists[i], new object[] { EventArgs.Empty });
                            }
                            ((Button)form.Controls.Find("buttonSave", true)[0]).PerformClick();
                            Pump(500);
                        }
                    } finally {
                        hal.Dispose();
                    }
                }
            } finally {
                answer.Dispose();
            }

            Assert.Equal(picked, shown[1]);
            Assert.Equal("Camera 16", lastCamera);   // the camera list holds all 16 channels (none taken for a V-Stream)
        }

        [Fact]
        public void Tvn20WindowShowsAndSavesTheDnsServer()
        {
            ShowChangeAndSaveDnsServer(DeviceType.Tvn20, "TVN2016STANDIN");
        }

        [Fact]
        public void Tvn50WindowShowsAndSavesTheBondMtu()
        {
            // The TVN50's two network cards work bonded (work mode 0): the Network page edits the bond's MTU.
            ShowChangeAndSave(DeviceType.Tvn50, "TVN5016STANDIN", 0, -1, "numericUpDownMTU", "1500", "1400",
                (recorder, mtu) => {
                    NET_DVR_NETWORK_BONDING bonding = recorder.GetConfigForNetworkBonding();
                    bonding.BondMTU = ushort.Parse(mtu);
                    recorder.SetConfigurationForNetworkBonding(bonding);
                },
                recorder => recorder.GetConfigForNetworkBonding().BondMTU.ToString());
        }

        [Fact]
        public void Tvn50WindowShowsAndSavesTheHttpPort()
        {
            ShowChangeAndSave(DeviceType.Tvn50, "TVN5016STANDIN", 0, -1, "numericUpDownHttpPort", "80", "8080",
                (recorder, port) => {
                    INET_DVR_NETCFG network = recorder.GetConfigurationForNetwork_V30();
                    network.HttpPort = ushort.Parse(port);
                    recorder.SetConfigurationForNetwork_V30(network);
                },
                recorder => recorder.GetConfigurationForNetwork_V30().HttpPort.ToString());
        }

        /// <summary>
        /// A DVSRxU's POS protocol picked on the System page and OK reach the recorder (NET_DVR_ClientSetframeformat): the
        /// window of a new connection shows it.
        /// </summary>
        [Fact]
        public void DvsrxuSystemPageSavesThePosProtocol()
        {
            SdkStandIn.Reset();
            SdkStandIn.AddDevice("127.0.0.1", SdkPort, "admin", "1234", "DVSRXU16STANDIN", 16, 16, 4);
            Func<Device> newDevice = () => new Device { Type = DeviceType.Dvsrxu, Title = "DVS", Address = "127.0.0.1", Port = SdkPort, UserName = "admin", Password = "1234", NotificationPort = SdkStandIn.FreePort() };

            List<string> shown = new List<string>();
            // Answers Yes when OK asks whether the recorder may restart.
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
            answer.Tick += (o, e) => {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    WindowControls.Descendants(box).OfType<Button>().First().PerformClick();
            };
            answer.Start();
            try {
                foreach (string picked in new[] { "NUCLEUS", null }) {
                    HalFacade hal = new HalFacade();
                    try {
                        Device device = newDevice();
                        hal.ConnectSync(device);
                        hal.ConfigurationDeviceRetrieve(device);
                        using (Form form = hal.ConfigurationDeviceGetUi(device)) {
                            form.Show();
                            Pump(500);
                            TabPage page = (TabPage)form.Controls.Find("tabPageSystem", true)[0];
                            ((TabControl)page.Parent).SelectedTab = page;
                            Pump(300);
                            ComboBox protocol = (ComboBox)page.Controls.Find("comboBoxRs232PosProtocol", true)[0];
                            shown.Add(protocol.Text);
                            if (picked != null)
                                protocol.Text = picked;
                            ((Button)form.Controls.Find("buttonSave", true)[0]).PerformClick();
                            Pump(500);
                        }
                    } finally {
                        hal.Dispose();
                    }
                }
            } finally {
                answer.Dispose();
            }

            Assert.Equal(new[] { "Universal", "NUCLEUS" }, shown);
        }

        [Fact]
        public void GoVision2IpCameraWindowShowsAndSavesThePassword()
        {
            // An IP camera bound to the recorder's fifth channel (after its 4 analog ones) through the driver's own call; its
            // title (the window requires one) is the channel name of its channel.
            ShowChangeAndSave(DeviceType.goVision2, "2NVEF04STANDIN", 4, 4, "textBoxPassword", "cam", "gate",
                (recorder, password) => {
                    Camera gate = new Camera { Address = "127.0.0.9", Port = SdkPort, UserName = "admin", Password = password, Manufacturer = "Hikvision" };
                    recorder.CameraIpAdd(new List<Camera> { gate });
                    int channel = recorder.DeviceChannelIndex(gate.Slot);
                    INET_DVR_PICCFG picture = recorder.GetConfigurationForPicture_V30(channel);
                    picture.ChannelName = "Gate";
                    ((TvrR2Driver)recorder).SetConfigurationForPicture_V30(picture, channel);
                },
                recorder => recorder.CamerasIpGet().Single(c => c.Address == "127.0.0.9").Password);
        }

        [Fact]
        public void Tvn50CameraWindowShowsAndSavesThePassword()
        {
            // An IP camera bound to the network recorder's first IP channel through the driver's own call.
            ShowChangeAndSave(DeviceType.Tvn50, "TVN5016STANDIN", 0, 0, "textBoxPassword", "cam", "gate",
                (recorder, password) => recorder.CameraIpAdd(new List<Camera> { new Camera { Device = recorder.Device, Slot = -1, Title = "Gate", Address = "127.0.0.9", Port = SdkPort, UserName = "admin", Password = password, Manufacturer = "Hikvision" } }),
                recorder => recorder.Device.Cameras.Single(c => c.Address == "127.0.0.9").Password);
        }

        [Fact]
        public void Tvn50WindowSavesAnIpCameraTitleWithTheCompressionUntouchedAndCloses()
        {
            // The stand-in's first recorder gets an IP camera (camera 32) on its first IP channel; OK closes the window.
            Assert.Equal(DialogResult.OK, ShowChangeAndSave(DeviceType.Tvn50, "TVN5016STANDIN", 0, -1, "textBoxTitle", "IPCamera 01", "Lobby",
                (recorder, title) => SdkStandIn.AddIpChannel(0, "127.0.2.1", 80, "admin", "1234"), recorder => recorder.Device.Cameras.Single().Title));
        }

        [Fact]
        public void Mv7000CameraWindowSavesTheIpCameraPort()
        {
            // The Connection tab of the IP camera on the stand-in's first recorder's first IP channel (camera 32).
            ShowChangeAndSave(DeviceType.MV7000, "MVN7008STANDIN", 0, 0, "numericUpDownPort", "80", "8082",
                (recorder, port) => SdkStandIn.AddIpChannel(0, "127.0.2.1", int.Parse(port), "admin", "1234"), recorder => recorder.Device.Cameras.Single().Port.ToString());
        }

        [Fact]
        public void Tvn50IpCameraAddedAsTheFormMakesItIsListed()
        {
            SdkStandIn.Reset();
            SdkStandIn.SetIpChannels(SdkStandIn.AddDevice("127.0.0.1", SdkPort, "admin", "1234", "TVN5016STANDIN", 0, 16, 4), 16);
            Func<Device> newDevice = () => new Device { Type = DeviceType.Tvn50, Title = "TVN", Address = "127.0.0.1", Port = SdkPort, UserName = "admin", Password = "1234", NotificationPort = SdkStandIn.FreePort() };
            HalFacade hal = new HalFacade();
            try {
                Device device = newDevice();
                hal.ConnectSync(device);
                // A camera as FormCameraIpAdd makes it: no slot set.
                hal.CameraIpAdd(device, new List<Camera> { new Camera { Device = device, Title = "Gate", Address = "127.0.0.9", Port = SdkPort, UserName = "admin", Password = "cam", Manufacturer = "Hikvision" } });
            } finally {
                hal.Dispose();
            }

            hal = new HalFacade();
            try {
                Device device = newDevice();
                hal.ConnectSync(device);
                Assert.Equal("127.0.0.9", Assert.Single(device.Cameras).Address);
            } finally {
                hal.Dispose();
            }
        }

        [Fact]
        public void Tvn50EncoderWindowShowsAndSavesTheChannelsInUse()
        {
            // An encoder bound to the network recorder (through the driver's own call) with its channel 1 in use.
            SdkStandIn.Reset();
            SdkStandIn.SetIpChannels(SdkStandIn.AddDevice("127.0.0.1", SdkPort, "admin", "1234", "TVN5016STANDIN", 0, 16, 4), 16);
            Func<Device> newDevice = () => new Device { Type = DeviceType.Tvn50, Title = "TVN", Address = "127.0.0.1", Port = SdkPort, UserName = "admin", Password = "1234", NotificationPort = SdkStandIn.FreePort() };
            HalFacade hal = new HalFacade();
            Device recorder = newDevice();
            hal.ConnectSync(recorder);
            hal.EncoderAdd(recorder, new Encoder { Title = "Yard", Address = "127.0.0.8", Port = SdkPort, UserName = "admin", Password = "enc" }, new List<int> { 0 });
            hal.Dispose();

            // What the host does: connect, show the encoder's window, OK, hand the window to the set call.
            hal = new HalFacade();
            try {
                Device device = newDevice();
                hal.ConnectSync(device);
                Encoder encoder = device.Encoders.Single();
                hal.ConfigurationEncoderRetrieve(encoder);
                using (Form form = hal.ConfigurationEncoderGetUi(encoder)) {
                    form.Show();
                    Pump(300);
                    CheckedListBox channels = (CheckedListBox)Field(form, "checkedListBoxChannels");
                    Assert.Equal(new[] { 0 }, channels.CheckedIndices.Cast<int>());

                    channels.SetItemChecked(0, false);
                    ((Button)Field(form, "buttonOk")).PerformClick();
                    hal.ConfigurationEncoderSet(device, form);
                }
            } finally {
                hal.Dispose();
            }

            hal = new HalFacade();
            try {
                Device device = newDevice();
                hal.ConnectSync(device);
                Assert.Empty(device.Encoders.Single().Cameras);
            } finally {
                hal.Dispose();
            }
        }

        [Fact]
        public void Tvn50HotSpareDialogShowsTheSpareAddedOnIt()
        {
            // The TVN50 works in normal mode (its N+1 work mode set); another TVN50 on 127.0.0.6 can spare it.
            SdkStandIn.Reset();
            SdkStandIn.AddDevice("127.0.0.1", SdkPort, "admin", "1234", "TVN5016STANDIN", 0, 16, 4);
            SdkStandIn.AddDevice("127.0.0.6", SdkPort, "admin", "spare", "TVN5016SPARE", 0, 16, 4);
            Device device = new Device { Type = DeviceType.Tvn50, Title = "TVN", Address = "127.0.0.1", Port = SdkPort, UserName = "admin", Password = "1234", NotificationPort = SdkStandIn.FreePort() };
            HikvisionNetraDriver recorder = (HikvisionNetraDriver)new DeviceDriverFactory().CreateDeviceDriverFor(device);
            recorder.Initialize();
            recorder.ConnectSync();
            INET_DVR_NETCFG network = recorder.GetConfigurationForNetwork_V30();
            network.Ethernet1.IpAddress = "127.0.0.1";
            network.Ethernet1.IpAddressMask = "255.255.255.0";
            network.DnsServer1 = network.DnsServer2 = "127.0.0.1";
            recorder.SetConfigurationForNetwork_V30(network);
            recorder.SetSystemHotSpareWorkModeConfig(new NET_DVR_N_PLUS_ONE_WORK_MODE_CFG { Size = 132 });
            recorder.DisconnectSync();

            // What the user does: open the hot spare dialog of the device window, enter the spare (a wrong password first:
            // the recorder refuses it), OK; open it again: it shows the spare the recorder lists.
            List<string> shown = new List<string>();
            string[] passwords = { "wrong", "spare" };
            int ticks = 0;
            Form seen = null;
            System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 100 };
            user.Tick += (o, e) => {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is HikvisionNetraDeviceSystemHotSpare);
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box != null)
                    WindowControls.Descendants(box).OfType<Button>().First().PerformClick();
                // Each dialog is answered once it has shown for half a second (the timer also ticks while it is still opening).
                if (dialog != seen)
                    (seen, ticks) = (dialog, 0);
                if (dialog == null || box != null || ++ticks < 5)
                    return;
                ticks = 0;
                shown.Add(Field(dialog, "textBoxIpAddr").Text);
                ((CheckBox)Field(dialog, "checkBoxEnable")).Checked = true;
                Field(dialog, "textBoxIpAddr").Text = "127.0.0.6";
                Field(dialog, "textBoxUserName").Text = "admin";
                Field(dialog, "textBoxPassword").Text = passwords[Math.Min(shown.Count, 2) - 1];
                ((Button)Field(dialog, shown.Count < 3 ? "buttonOk" : "buttonCancel")).PerformClick();
            };
            HalFacade hal = new HalFacade();
            try {
                hal.ConnectSync(device);
                hal.ConfigurationDeviceRetrieve(device);
                using (Form form = hal.ConfigurationDeviceGetUi(device)) {
                    form.Show();
                    Pump(500);
                    Button hotSpare = (Button)form.Controls.Find("cmdHotSpare", true).First();
                    Control page = hotSpare.Parent;
                    while (!(page is TabPage))
                        page = page.Parent;
                    ((TabControl)page.Parent).SelectedTab = (TabPage)page;
                    Pump(300);
                    Assert.True(hotSpare.Enabled);
                    user.Start();
                    for (int i = 0; i < 3; i++)
                        hotSpare.PerformClick();
                }
            } finally {
                user.Dispose();
                hal.Dispose();
            }

            Assert.Equal(new[] { "", "", "127.0.0.6" }, shown);
        }

        [Fact]
        public void Tvn50NotificationsPageOffersTheAbnormalArrayOfARaidRecorder()
        {
            // The recorder reports RAID support: bit 2 of Support1 of its V40 device configuration.
            SdkStandIn.Reset();
            SdkStandIn.SetIpChannels(SdkStandIn.AddDevice("127.0.0.1", SdkPort, "admin", "1234", "TVN5016STANDIN", 0, 16, 4), 16);
            Func<Device> newDevice = () => new Device { Type = DeviceType.Tvn50, Title = "TVN", Address = "127.0.0.1", Port = SdkPort, UserName = "admin", Password = "1234", NotificationPort = SdkStandIn.FreePort() };
            HikvisionDriver recorder = (HikvisionDriver)new DeviceDriverFactory().CreateDeviceDriverFor(newDevice());
            recorder.Initialize();
            recorder.ConnectSync();
            BindingFlags own = BindingFlags.Instance | BindingFlags.NonPublic;
            NET_DVR_DEVICECFG_V40 config = (NET_DVR_DEVICECFG_V40)typeof(HikvisionDriver).GetMethod("GetDeviceConfiguration_V40", own).Invoke(recorder, null);
            config.Support1 = 0x04;
            typeof(HikvisionDriver).GetMethod("SetDeviceConfiguration_V40", own).Invoke(recorder, new object[] { config });
            recorder.DisconnectSync();

            HalFacade hal = new HalFacade();
            try {
                Device device = newDevice();
                hal.ConnectSync(device);
                hal.ConfigurationDeviceRetrieve(device);
                using (Form form = hal.ConfigurationDeviceGetUi(device)) {
                    form.Show();
                    Pump(500);
                    ComboBox types = (ComboBox)form.Controls.Find("comboBoxNotificationType", true)[0];
                    Control page = types.Parent;
                    while (!(page is TabPage))
                        page = page.Parent;
                    ((TabControl)page.Parent).SelectedTab = (TabPage)page;
                    Pump(300);
                    Assert.Contains(8, types.Items.Cast<KeyValuePair<int, string>>().Select(type => type.Key));
                }
            } finally {
                hal.Dispose();
            }
        }

        [Fact]
        public void Mv7000WindowShowsTheRecorderAndSavesDeviceIdJ1939TypeAndCameraTitle()
        {
            // An MV7000 with IP cameras on its first two IP channels (cameras 32 and 33).
            SdkStandIn.Reset();
            int standIn = SdkStandIn.AddDevice("127.0.0.1", SdkPort, "admin", "1234", "MVN7008STANDIN", 0, 12, 4);
            SdkStandIn.AddIpChannel(standIn, "127.0.2.1", SdkPort, "admin", "1234");
            SdkStandIn.AddIpChannel(standIn, "127.0.2.2", SdkPort, "admin", "1234");
            string[] names = { "textBoxDeviceId", "textBoxMsgType1", "textBoxTitle", "textBoxEventName", "textBoxDiscoveryServerIp" };
            string[] typed = { "BUS 12", "Engine", "Rear door" };
            List<string[]> shown = new List<string[]>();
            List<DialogResult> results = new List<DialogResult>();
            List<Exception> windowFaults = new List<Exception>();
            ThreadExceptionEventHandler onWindowFault = (o, e) => windowFaults.Add(e.Exception);
            Application.ThreadException += onWindowFault;
            try {
                // The window opened three times, each time through a new connection: OK on it untouched, then OK sends the
                // values typed.
                foreach (string[] values in new[] { null, typed, null }) {
                    HalFacade hal = new HalFacade();
                    try {
                        Device device = new Device { Type = DeviceType.MV7000, Title = "MV", Address = "127.0.0.1", Port = SdkPort, UserName = "admin", Password = "1234", NotificationPort = SdkStandIn.FreePort() };
                        hal.ConnectSync(device);
                        hal.ConfigurationDeviceRetrieve(device);
                        using (Form form = hal.ConfigurationDeviceGetUi(device)) {
                            form.Show();
                            TabControl tabs = (TabControl)Field(form, "tabControlMain");
                            foreach (TabPage page in tabs.TabPages) {
                                tabs.SelectedTab = page;
                                Pump(200);
                            }
                            Control[] fields = names.Select(name => Field(form, name)).ToArray();
                            shown.Add(fields.Select(field => field.Text).ToArray());
                            for (int i = 0; values != null && i < values.Length; i++)
                                fields[i].Text = values[i];
                            ((Button)Field(form, "buttonSave")).PerformClick();
                            results.Add(form.DialogResult);
                            Pump(300);
                        }
                        // The IP camera window opens (with the catalog's manufacturers).
                        hal.ConfigurationCameraRetrieve(device.Cameras[0]);
                        hal.ConfigurationCameraGetUi(device.Cameras[0]).Dispose();
                    } finally {
                        hal.Dispose();
                    }
                }
            } finally {
                Application.ThreadException -= onWindowFault;
            }

            Assert.Empty(windowFaults);
            // OK is accepted each time (the untouched window too: the recorder names its channels).
            Assert.Equal(new[] { DialogResult.OK, DialogResult.OK, DialogResult.OK }, results.ToArray());
            // The recorder's vehicle id (none), its first J1939 message type, camera 32's channel name (the recorder's until
            // set), its activated event and its discovery server, kept by the untouched OK; then what was typed.
            Assert.Equal(new[] { "", "J1939 type 1", "IPCamera 01", "Event 1", "127.0.0.1" }, shown[0]);
            Assert.Equal(shown[0], shown[1]);
            Assert.Equal(typed.Concat(new[] { "Event 1", "127.0.0.1" }), shown[2]);
        }

        /// <summary>
        /// An MV7000 in video mode 1 with its LCD in mode 0 and its first event slot unused (size 0): OK on its window,
        /// untouched, keeps the LCD's mode and event 2 in its own slot.
        /// </summary>
        [Fact]
        public void Mv7000WindowOkKeepsTheLcdModeAndEachEventInItsSlot()
        {
            SdkStandIn.Reset();
            SdkStandIn.AddDevice("127.0.0.1", SdkPort, "admin", "1234", "MVN7008STANDIN", 0, 12, 4);
            Func<Device> newDevice = () => new Device { Type = DeviceType.MV7000, Title = "MV", Address = "127.0.0.1", Port = SdkPort, UserName = "admin", Password = "1234", NotificationPort = SdkStandIn.FreePort() };
            HikvisionDriver recorder = (HikvisionDriver)new DeviceDriverFactory().CreateDeviceDriverFor(newDevice());
            recorder.Initialize();
            recorder.ConnectSync();
            IntPtr block = Marshal.AllocHGlobal(4096);
            uint returned;
            // Event 1's block of size 0; then NET_MV_VIDEOMODE: its size, then mode 1.
            Marshal.Copy(new byte[] { 0, 0, 0, 0, 1 }, 0, block, 5);
            HikvisionInterop.NET_DVR_SetDVRConfig(recorder.UserId, (uint)DeviceConfigCommand.NET_MV_SET_EVENTHANDLE_CFG, 1, block, 4);
            Marshal.WriteInt32(block, 16);
            HikvisionInterop.NET_DVR_SetDVRConfig(recorder.UserId, (uint)DeviceConfigCommand.NET_MV_SET_VIDEOMODE, 0, block, 5);
            recorder.DisconnectSync();

            HalFacade hal = new HalFacade();
            try {
                Device device = newDevice();
                hal.ConnectSync(device);
                hal.ConfigurationDeviceRetrieve(device);
                using (Form form = hal.ConfigurationDeviceGetUi(device)) {
                    form.Show();
                    Pump(300);
                    ((Button)Field(form, "buttonSave")).PerformClick();
                    Pump(300);
                }
            } finally {
                hal.Dispose();
            }

            recorder.ConnectSync();
            HikvisionInterop.NET_DVR_GetDVRConfig(recorder.UserId, (uint)DeviceConfigCommand.NET_MV_GET_FRONTPANEL_CFG, 0, block, 4096, out returned);
            byte lcd = ((NET_MV_FRONTPANEL_CFG)Marshal.PtrToStructure(block, typeof(NET_MV_FRONTPANEL_CFG))).LcdWorkState;
            HikvisionInterop.NET_DVR_GetDVRConfig(recorder.UserId, (uint)DeviceConfigCommand.NET_MV_GET_EVENTHANDLE_CFG, 2, block, 4096, out returned);
            string second = ((NET_MV_EVENTHANDLE_CFG)Marshal.PtrToStructure(block, typeof(NET_MV_EVENTHANDLE_CFG))).EventName;
            recorder.DisconnectSync();
            Marshal.FreeHGlobal(block);

            Assert.Equal(0, lcd);
            Assert.Equal("Event 2", second);
        }

        /// <summary>
        /// The MV7000's G-sensor page: with the G-sensor and its buzzer action on in Timeout mode, the buzzer's seconds can
        /// be changed, and OK saves them on the recorder: the page shows them when the window opens again.
        /// </summary>
        [Fact]
        public void Mv7000GSensorPageEditsAndSavesTheBuzzerTimeout()
        {
            SdkStandIn.Reset();
            SdkStandIn.AddDevice("127.0.0.1", SdkPort, "admin", "1234", "MVN7008STANDIN", 0, 12, 4);
            MethodInfo commit = typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic);
            bool editable = false;
            decimal shown = 0;
            for (int open = 0; open < 2; open++) {
                HalFacade hal = new HalFacade();
                try {
                    Device device = new Device { Type = DeviceType.MV7000, Title = "MV", Address = "127.0.0.1", Port = SdkPort, UserName = "admin", Password = "1234", NotificationPort = SdkStandIn.FreePort() };
                    hal.ConnectSync(device);
                    hal.ConfigurationDeviceRetrieve(device);
                    using (Form form = hal.ConfigurationDeviceGetUi(device)) {
                        form.Show();
                        ((TabControl)Field(form, "tabControlMain")).SelectedTab = (TabPage)Field(form, "tabPageNotifications");
                        Pump(300);
                        TabPage page = (TabPage)Field(form, "tabPageGSensor");
                        ((TabControl)page.Parent).SelectedTab = page;
                        Pump(300);
                        NumericUpDown seconds = (NumericUpDown)Field(form, "numericUpDownBuzzerTimeout");
                        shown = seconds.Value;
                        if (open == 0) {
                            ((CheckBox)Field(form, "checkBoxGsensorEnable")).Checked = true;
                            ((CheckBox)Field(form, "checkBoxGSensorActionsBuzzer")).Checked = true;
                            ComboBox mode = (ComboBox)Field(form, "comboBoxGSensorActionsBuzzerMode");
                            mode.SelectedValue = MV7000AlarmOutputMode.Timeout;
                            commit.Invoke(mode, new object[] { EventArgs.Empty });
                            Pump(100);
                            editable = seconds.Visible && seconds.Enabled;
                            seconds.Value = 30;
                            ((Button)Field(form, "buttonSave")).PerformClick();
                            Pump(300);
                        }
                    }
                } finally {
                    hal.Dispose();
                }
            }

            HikvisionDriver recorder = (HikvisionDriver)new DeviceDriverFactory().CreateDeviceDriverFor(new Device { Type = DeviceType.MV7000, Title = "MV", Address = "127.0.0.1", Port = SdkPort, UserName = "admin", Password = "1234", NotificationPort = SdkStandIn.FreePort() });
            recorder.Initialize();
            recorder.ConnectSync();
            IntPtr block = Marshal.AllocHGlobal(4096);
            uint returned;
            HikvisionInterop.NET_DVR_GetDVRConfig(recorder.UserId, (uint)DeviceConfigCommand.NET_MV_GET_GSENSORALARM_CFG, 0, block, 4096, out returned);
            int stored = ((NET_MV_GSENSORALARM_CFG)Marshal.PtrToStructure(block, typeof(NET_MV_GSENSORALARM_CFG))).BuzzerMode.DurationSec;
            Marshal.FreeHGlobal(block);
            recorder.DisconnectSync();

            Assert.True(editable);
            Assert.Equal(30, stored);
            Assert.Equal(30, shown);
        }

        /// <summary>
        /// The MV7000's Network page: OK saves a discovery server by name (its IP box empty) and a rear LAN DNS server
        /// typed, which the page shows when the window opens again.
        /// </summary>
        [Fact]
        public void Mv7000NetworkPageSavesADiscoveryServerByNameAndShowsTheDnsServerSaved()
        {
            SdkStandIn.Reset();
            SdkStandIn.AddDevice("127.0.0.1", SdkPort, "admin", "1234", "MVN7008STANDIN", 0, 12, 4);
            DialogResult result = DialogResult.None;
            string shown = null;
            for (int open = 0; open < 2; open++) {
                HalFacade hal = new HalFacade();
                try {
                    Device device = new Device { Type = DeviceType.MV7000, Title = "MV", Address = "127.0.0.1", Port = SdkPort, UserName = "admin", Password = "1234", NotificationPort = SdkStandIn.FreePort() };
                    hal.ConnectSync(device);
                    hal.ConfigurationDeviceRetrieve(device);
                    using (Form form = hal.ConfigurationDeviceGetUi(device)) {
                        form.Show();
                        ((TabControl)Field(form, "tabControlMain")).SelectedTab = (TabPage)Field(form, "tabPageNetwork");
                        Pump(300);
                        shown = Field(form, "textBoxDnsServer1").Text;
                        if (open == 0) {
                            Field(form, "textBoxDnsServer1").Text = "127.0.0.9";
                            Field(form, "textBoxDiscoveryServerIp").Text = "";
                            ((ComboBox)Field(form, "comboBoxDiscoveryServerType")).SelectedValue = MV7000AlarmServerType.String;
                            ((Button)Field(form, "buttonSave")).PerformClick();
                            result = form.DialogResult;
                            Pump(300);
                        }
                    }
                } finally {
                    hal.Dispose();
                }
            }

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("127.0.0.9", shown);
        }

        /// <summary>
        /// The device window and camera 1's window open through HalFacade, show each page and close without saving:
        /// goVision and VeDVR (their DDNS is not read), a web-page recorder and a camera (a camera's window is the
        /// web page), the Hikvision encoder, the TVN20 (its IP camera's Recording page lists the stream abilities), a
        /// 32-channel TVR12 (disk quotas past the sixteenth channel).
        /// </summary>
        [Theory]
        [InlineData(DeviceType.goVision, "NVEF04STANDIN", 4)]
        [InlineData(DeviceType.VeDvr, "NVEF04STANDIN", 4)]
        [InlineData(DeviceType.Tvr12HD, "TVR1204STANDIN", 4)]
        [InlineData(DeviceType.TvCamera, "TVC5101STANDIN", 1)]
        [InlineData(DeviceType.EncoderHikvision, "TVE-410STANDIN", 4)]
        [InlineData(DeviceType.Tvn20, "TVN2016STANDIN", 0)]
        [InlineData(DeviceType.Tvr12, "TVR1232STANDIN", 32)]
        public void WindowsOpenAndCloseWithoutSaving(DeviceType type, string serial, int channels)
        {
            SdkStandIn.Reset();
            int standIn = SdkStandIn.AddDevice("127.0.0.1", SdkPort, "admin", "1234", serial, channels, 4, 1);
            // A network recorder's camera 1 is an IP camera on its first IP channel.
            if (channels == 0)
                SdkStandIn.AddIpChannel(standIn, "127.0.0.2", SdkPort, "admin", "1234");
            Func<Device> newDevice = () => new Device { Type = type, Title = "TVR", Address = "127.0.0.1", Port = SdkPort, UserName = "admin", Password = "1234", NotificationPort = SdkStandIn.FreePort() };
            // The device's network settings hold its port (a camera's driver takes its port from them).
            HikvisionDriver recorder = (HikvisionDriver)new DeviceDriverFactory().CreateDeviceDriverFor(newDevice());
            recorder.Initialize();
            recorder.ConnectSync();
            INET_DVR_NETCFG network = recorder.GetConfigurationForNetwork_V30();
            network.Ethernet1.Port = SdkPort;
            recorder.SetConfigurationForNetwork_V30(network);
            recorder.DisconnectSync();

            Device device = newDevice();
            HalFacade hal = new HalFacade();
            List<Exception> faults = new List<Exception>();
            hal.Exception += faults.Add;
            ThreadExceptionEventHandler onWindowFault = (o, e) => faults.Add(e.Exception);
            Application.ThreadException += onWindowFault;
            try {
                hal.ConnectSync(device);
                hal.ConfigurationDeviceRetrieve(device);
                ShowEachPageAndClose(hal.ConfigurationDeviceGetUi(device));
                hal.ConfigurationCameraRetrieve(device.Cameras[0]);
                ShowEachPageAndClose(hal.ConfigurationCameraGetUi(device.Cameras[0]));
            } finally {
                hal.Dispose();
                Application.ThreadException -= onWindowFault;
            }
            Assert.Empty(faults);
        }

        private static void ShowEachPageAndClose(Form form)
        {
            Assert.NotNull(form);
            using (form) {
                form.Show();
                Pump(300);
                foreach (TabControl pages in WindowControls.Descendants(form).OfType<TabControl>().ToList()) {
                    foreach (TabPage page in pages.TabPages) {
                        pages.SelectedTab = page;
                        Pump(100);
                    }
                }
                form.Close();
            }
        }

        /// <summary>
        /// A network recorder with no IP camera bound: its device window shows the recorder's first DNS server on the
        /// Network page, and another address typed there and OK reach the recorder.
        /// </summary>
        private static void ShowChangeAndSaveDnsServer(DeviceType type, string serial)
        {
            ShowChangeAndSave(type, serial, 0, -1, "textBoxDnsServer", "127.0.0.1", "127.0.0.3",
                (recorder, address) => { }, recorder => recorder.GetConfigurationForNetwork_V30().DnsServer1);
        }

        /// <summary>
        /// Camera 1 of a 16-channel recorder gets a title through the driver's SDK setter; the window (the device's, or
        /// camera 1's) shows it, a new title typed on its Cameras page and OK reach the recorder.
        /// </summary>
        private static void ShowChangeAndSaveCameraTitle(DeviceType type, string serial, bool cameraWindow = false)
        {
            ShowChangeAndSave(type, serial, 16, cameraWindow ? 0 : -1, "textBoxTitle", "Entrance", "Lobby",
                (recorder, title) => {
                    INET_DVR_PICCFG picture = recorder.GetConfigurationForPicture_V30(1);
                    picture.ChannelName = title;
                    recorder.SetConfigurationForPicture(picture, 1, (uint)DeviceConfigCommand.NET_DVR_SET_PICCFG_V30);
                },
                recorder => recorder.GetConfigurationForPicture_V30(1).ChannelName);
        }

        /// <summary>
        /// Writes a setting into the stand-in recorder through the driver's SDK setter, opens the window as a host does
        /// (connect, read the configuration, get the window through HalFacade), checks the control shows the setting,
        /// types another value, presses OK and reads the setting back from the recorder; returns the window's result.
        /// </summary>
        private static DialogResult ShowChangeAndSave(DeviceType type, string serial, int channels, int camera, string controlName,
            string shown, string typed, Action<HikvisionDriver, string> write, Func<HikvisionDriver, string> read)
        {
            DialogResult result;
            SdkStandIn.Reset();
            int standIn = SdkStandIn.AddDevice("127.0.0.1", SdkPort, "admin", "1234", serial, channels, 16, 4);
            // A network recorder (no analog channel) takes 16 IP cameras.
            if (channels == 0)
                SdkStandIn.SetIpChannels(standIn, 16);
            Func<Device> newDevice = () => new Device { Type = type, Title = "TVR", Address = "127.0.0.1", Port = SdkPort, UserName = "admin", Password = "1234", NotificationPort = SdkStandIn.FreePort() };

            // The recorder's own settings, written through the driver's SDK setters: the network page rejects the
            // stand-in's empty network configuration, and the setting under test gets its value.
            Func<HikvisionDriver> connect = () => {
                HikvisionDriver driver = (HikvisionDriver)new DeviceDriverFactory().CreateDeviceDriverFor(newDevice());
                driver.Initialize();
                driver.ConnectSync();
                return driver;
            };
            HikvisionDriver recorder = connect();
            INET_DVR_NETCFG network = recorder.GetConfigurationForNetwork_V30();
            network.Ethernet1.IpAddress = "127.0.0.1";
            network.Ethernet1.IpAddressMask = "255.255.255.0";
            network.Ethernet1.Port = SdkPort;
            network.DnsServer1 = "127.0.0.1";
            network.DnsServer2 = "127.0.0.1";
            recorder.SetConfigurationForNetwork_V30(network);
            write(recorder, shown);
            recorder.DisconnectSync();

            // What the host does: connect, read the configuration, show the window, OK.
            Device device = newDevice();
            HalFacade hal = new HalFacade();
            // A fault of a page while the window builds it (in its Load) comes to Application.ThreadException.
            List<Exception> windowFaults = new List<Exception>();
            ThreadExceptionEventHandler onWindowFault = (o, e) => windowFaults.Add(e.Exception);
            Application.ThreadException += onWindowFault;
            // Answers Yes when OK asks whether the recorder may restart (TVR60, TVN50).
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
            answer.Tick += (o, e) => {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    WindowControls.Descendants(box).OfType<Button>().First().PerformClick();
            };
            try {
                hal.ConnectSync(device);
                if (camera >= 0)
                    hal.ConfigurationCameraRetrieve(device.Cameras[camera]);
                else
                    hal.ConfigurationDeviceRetrieve(device);
                using (Form form = camera >= 0 ? hal.ConfigurationCameraGetUi(device.Cameras[camera]) : hal.ConfigurationDeviceGetUi(device)) {
                    // The TVR60's device window is its own.
                    if (type == DeviceType.Tvr60 && camera < 0)
                        Assert.IsType<Tvr60DeviceConfigurationUi>(((FormDeviceConfiguration)form).ConfigurationControl);
                    form.Show();
                    Pump(500);
                    Control setting = form.Controls.Find(controlName, true).FirstOrDefault() ?? Field(form, controlName);
                    // Its page fills in when shown.
                    Control page = setting.Parent;
                    while (!(page is TabPage))
                        page = page.Parent;
                    ((TabControl)page.Parent).SelectedTab = (TabPage)page;
                    Pump(300);
                    Assert.Equal(shown, setting.Text);

                    if (setting is NumericUpDown)
                        ((NumericUpDown)setting).Value = decimal.Parse(typed);
                    else
                        setting.Text = typed;
                    answer.Start();
                    ((Button)form.Controls.Find("buttonSave", true)[0]).PerformClick();
                    Pump(500);
                    result = form.DialogResult;
                }
            } finally {
                answer.Dispose();
                hal.Dispose();
                Application.ThreadException -= onWindowFault;
            }
            Assert.Empty(windowFaults);

            // Read back through a new connection.
            recorder = connect();
            Assert.Equal(typed, read(recorder));
            recorder.DisconnectSync();
            return result;
        }
    }
}
