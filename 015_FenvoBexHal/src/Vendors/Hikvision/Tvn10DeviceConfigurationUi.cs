/*
 * Adds PoE power switch handling to the Tvn50 device configuration screen. It supplies a
 * HikvisionNetraCameraConnection as the camera connection control. SetupUI, LoadNetworkMode,
 * EnablePoeCamera and SaveNetworkMode all work through that instance, so NewCameraConnectionUi
 * must have run before them. When the device reports a PoE switch, setup reads the selected
 * camera's port mode and plug into the control. Save then writes the mode back to the matching
 * port in the device state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvn10DeviceConfigurationUi : Tvn50DeviceConfigurationUi
    {
        private IContainer components;
        private HikvisionNetraCameraConnection _netraConnectionUi;

        #region Constructor

        public Tvn10DeviceConfigurationUi()
        {
            InitializeComponent();
        }

        public Tvn10DeviceConfigurationUi(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
            InitializeComponent();
        }

        public Tvn10DeviceConfigurationUi(HikvisionStateDevice deviceState, Camera camera)
                : base(deviceState, camera)
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region -- Private Methods --
        


        /// <summary>
        /// Finds the switch port whose IpcId equals the camera's slot and ticks internal-network
        /// use only when that port's mode is Internal. Without a matching port the control keeps
        /// its current setting. The loop relies on TotalPowerPorts, so PowerPortList must hold that
        /// many entries. A camera whose plug number is above zero gets the plug shown, and
        /// otherwise it is hidden.
        /// </summary>
        protected void LoadNetworkMode()
        {
            if (_deviceState.Cameras.Count == 0)
                return;

            HikvisionStateNetraPoEPowerSwitch stateNetraPoePower = _deviceState.StateNetraPoePower;

            for (var i = 0; i < stateNetraPoePower.TotalPowerPorts; i++)
            {
                StateNetraPoEPowerPort powerPort = stateNetraPoePower.PowerPortList[i];
                if (_currentCamera.Slot == powerPort.IpcId)
                {
                    _netraConnectionUi.UseInternalSwitchNetwork = powerPort.IpcAddMode == (int?)HikvisionStateNetraPoEPowerSwitch.IpcAddModesTypes.Internal;
                    break;
                }
            }

            HikvisionStateCamera camera = _deviceState.Cameras.Find(c => c.CameraIndex == _currentCamera.Slot);

            if (camera != null && camera.PoePortNum > 0)
            {
                EnablePoeCamera();
                return;
            }

            _netraConnectionUi.ShowPlug = false;
        }

        /// <summary>
        /// The network shown is the PoE address up to and including its last dot, followed by "*",
        /// so a.b.c.d becomes a.b.c.*. An address with no dot gives just "*".
        /// </summary>
        protected void EnablePoeCamera()
        {
            _netraConnectionUi.ShowPlug = true;
            // The plug number is read from the camera matched by slot, as LoadNetworkMode found it.
            _netraConnectionUi.PlugNumber = _deviceState.Cameras.Find(c => c.CameraIndex == _currentCamera.Slot).PoePortNum;

            var lastFoundChar = _deviceState.StateNetraAdvNet.PoeIpAddress.LastIndexOf('.');
            var newNetworkUsed = _deviceState.StateNetraAdvNet.PoeIpAddress.Substring(0, lastFoundChar + 1) + "*";
            
            _netraConnectionUi.NetworkUsed = newNetworkUsed;
        }

        /// <summary>
        /// Writes Internal or Normal to the first port matching the camera's slot. If no port
        /// matches, the device state is left as it was.
        /// </summary>
        protected void SaveNetworkMode()
        {
            HikvisionStateNetraPoEPowerSwitch stateNetraPoePower = _deviceState.StateNetraPoePower;


            //STATE_NETRA_POE_POWER_PORT
            for (var i = 0; i < stateNetraPoePower.TotalPowerPorts; i++)
            {
                StateNetraPoEPowerPort powerPort = stateNetraPoePower.PowerPortList[i];
                if (_currentCamera.Slot == powerPort.IpcId)
                {
                    powerPort.IpcAddMode = (int?)(_netraConnectionUi.UseInternalSwitchNetwork
                        ? (int)HikvisionStateNetraPoEPowerSwitch.IpcAddModesTypes.Internal
                        : (int)HikvisionStateNetraPoEPowerSwitch.IpcAddModesTypes.Normal);
                    break;
                }
            }
        }

        #endregion -- Private Methods --


        #region -- Protected Methods --

        /// <summary>
        /// The camera tab shows the PoE plug and network of the camera.
        /// </summary>
        protected override CameraIpAddUi NewCameraConnectionUi()
        {
            _netraConnectionUi = new HikvisionNetraCameraConnection();
            return _netraConnectionUi;
        }

        protected override void SetupUI()
        {
            base.SetupUI();
            if (_currentCamera != null)
            {
                _netraConnectionUi.ProtocolList = _deviceState.DeviceDriver.ProtocolList;
                _netraConnectionUi.UseCommonProtocol = true;

                if (_deviceState.StateNetraPoePower.IsPoEPowerSwitch)
                {
                    LoadNetworkMode();
                }
            }
        }

        #endregion -- Protected Methods --

        #region -- Public Methods --

        /// <summary>
        /// When _saved is already set, nothing runs, including the port write. Otherwise the base
        /// settings are saved first. The PoE mode is saved only when a camera is selected and the
        /// device has the switch.
        /// </summary>
        public override void Save()
        {

            if (_saved)
            {
                return;
            }

            base.Save();

            if (_currentCamera != null && _deviceState.StateNetraPoePower.IsPoEPowerSwitch)
            {
                SaveNetworkMode();
            }
        }

        #endregion -- Public Methods --

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
