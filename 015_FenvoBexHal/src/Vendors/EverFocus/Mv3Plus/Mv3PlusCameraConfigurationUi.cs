using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    /// <summary>
    /// Mv3 Plus camera configuration ui.
    /// </summary>
    public partial class Mv3PlusCameraConfigurationUi : UserControl
    {
        /// <summary>
        /// The Mv3 Plus device configuration camera ui.
        /// </summary>
        private Mv3PlusDeviceConfigurationCameraUi _cameraUi;

        /// <summary>
        /// The device state of the device state abstract class type.
        /// </summary>
        private Mv3PlusStateDevice DeviceState;

        /// <summary>
        /// Initializes a new instance of the <see cref="Mv3PlusCameraConfigurationUi"/> class.
        /// </summary>
        /// <param name="state">
        /// The state of the device.
        /// </param>
        /// <param name="initialDeviceState">
        /// The state of the started device to compare the selection device.
        /// </param>
        /// <param name="cameraNumber">
        /// The camera number to associate into the devices for retrieving the parameters. 
        /// </param>
        public Mv3PlusCameraConfigurationUi(Mv3PlusStateDevice state, Mv3PlusStateDevice initialDeviceState, int cameraNumber)
        {
            // Creates tabControlMain and tabPageCameras, so it must run before they are localized
            // or filled.
            InitializeComponent();
            // Replaces the designer's fixed tab caption with localized text.
            LocalizeControls();

            DeviceState = state;

            // The camera editor gets both the current and the initial device state, and is filled
            // for the given camera before being placed on the tab.
            _cameraUi = new Mv3PlusDeviceConfigurationCameraUi(state, initialDeviceState);
            _cameraUi.LoadData(cameraNumber);

            tabPageCameras.Controls.Add(_cameraUi);
        }

        private void LocalizeControls()
        {
            tabControlMain.TabPages[0].Text = CoordinatorText.GetText(TextId.CommonTabNameCameras);
        }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        public void Save()
        {
            // Saving is delegated to the embedded camera editor, the only editor on this control.
            _cameraUi.SaveData();
        }

        /// <summary>
        /// Gets a value determining whether all the forms data has validated properly or not.
        /// </summary>
        /// <returns>
        /// Returns <c>True</c> if all the forms data has validated sucessfully; otherwise <c>False</c>.
        /// </returns>
        public bool IsDeviceValidData()
        {
            // Validity is that of the camera editor alone.
            return _cameraUi.IsValid();
        }
    }
}
