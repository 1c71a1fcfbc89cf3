/*
 * Advanced alarm-input dialog for one device type: it lists cameras for recording and PTZ
 * selection and loads one camera's PTZ action for the current alarm input. PopulateCheckedListBox
 * fills two parallel lists, so the record list position, the PTZ combo index and the camera index
 * all match. LoadStatePtz relies on this when it selects the PTZ combo by camera index. PTZ
 * controls are enabled per camera from IsIPCamera and ManufacturerType, through isPtzIPCamera.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using FenvoBex.Hal.Vendors.Hikvision;
namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvn50DeviceAlarmsAdvanced : HikvisionNetraDeviceAlarmsAdvanced
    {
        #region Constructors

        /// <summary>
        /// Full-screen on alarm is enabled after InitializeComponent in both constructors.
        /// </summary>
        public Tvn50DeviceAlarmsAdvanced()
        {
            InitializeComponent();
            checkBoxFullScreenOnAlarm.Enabled = true;
        }

        public Tvn50DeviceAlarmsAdvanced(HikvisionStateDeviceAlarmInput currentSelectedAlarmInput, List<HikvisionStateCamera> cameras, ConfigMode mode)
            : base(currentSelectedAlarmInput, cameras, mode)
        {
            InitializeComponent();
            Text = CoordinatorText.GetText(TextId.HikvisionAdvancedAlarmFormHeader);
            checkBoxFullScreenOnAlarm.Enabled = true;
        }
        #endregion

        /// <summary>
        /// True only when Cameras is set, the camera at _currentSelectedPtzCameraIndex is an IP
        /// camera, and its ManufacturerType is 1. The index must be within the range of Cameras.
        /// </summary>
        protected bool isPtzIPCamera
        {
            get
            {
                if (Cameras == null)
                    return false;

                var targetCamera = Cameras[_currentSelectedPtzCameraIndex];
                if (targetCamera.IsIPCamera == false)
                    return false;

                return (Cameras[_currentSelectedPtzCameraIndex].ManufacturerType == 1);
            }
        }

        /// <summary>
        /// Both lists are cleared before the null check, so with no cameras they end up empty.
        /// </summary>
        protected override void PopulateCheckedListBox()
        {
            checkedListBoxRecordCameras.Items.Clear();
            comboBoxPtzChannel.Items.Clear();
            if (Cameras == null) return;

            var newName = "";
            for (var i = 0; i < _numberOfCameras; i++)
            {
                // A camera with no title gets a 1-based default name, so index 0 becomes "IP
                // Camera 1".
                if (string.IsNullOrEmpty(Cameras[i].Title))
                {
                    newName = "IP Camera " + (i + 1).ToString();
                }
                else
                {
                    newName = Cameras[i].Title;
                }
                checkedListBoxRecordCameras.Items.Add(new CameraEnableId(i, newName));
                comboBoxPtzChannel.Items.Add(newName);
            }
        }
        /// <summary>
        /// Loads the PTZ settings of one camera into the controls; with no cameras it returns
        /// before touching any control.
        /// </summary>
        protected override void LoadStatePtz(HikvisionStateDeviceAlarmInput InputAlarmState, int _currentSelectedPtzCameraIndex)
        {
            if (_numberOfCameras == 0) return;

            comboBoxPtzChannel.SelectedIndex = _currentSelectedPtzCameraIndex;

            // An IP camera allows a shadow tour of at most 1 and enables the PTZ controls only
            // when isPtzIPCamera holds. Other cameras allow up to 16, with the radio buttons
            // enabled.
            if (Cameras[_currentSelectedPtzCameraIndex].IsIPCamera)
            {
                numericUpDownPtzShadowTour.Maximum = 1;
                EnablePtzControls(this.isPtzIPCamera);
            }
            else
            {
                numericUpDownPtzShadowTour.Maximum = 16;
                EnablePtzRadioControls(true);
            }

            // The flags are tested in order: preset, then preset tour, then shadow tour, so the
            // first true one wins. Each branch disables the number boxes of the other actions.
            // Each flag must hold a value, since .Value throws on null.
            if (InputAlarmState.PtzIfPreset[_currentSelectedPtzCameraIndex].Value)
            {
                radioButtonPtzPreset.Checked = true;
                numericUpDownPtzPresetTour.Enabled = false;
                numericUpDownPtzShadowTour.Enabled = false;
            }
            else if (InputAlarmState.PtzIfPresetTour[_currentSelectedPtzCameraIndex].Value)
            {
                radioButtonPtzPresetTour.Checked = true;
                numericUpDownPtzPreset.Enabled = false;
                numericUpDownPtzShadowTour.Enabled = false;
            }
            else if (InputAlarmState.PtzIfShadowTour[_currentSelectedPtzCameraIndex].Value)
            {
                radioButtonPtzShadowTour.Checked = true;
                numericUpDownPtzPresetTour.Enabled = false;
                numericUpDownPtzPreset.Enabled = false;
            }
            else
            {
                radioButtonPtzNone.Checked = true;
                numericUpDownPtzPresetTour.Enabled = false;
                numericUpDownPtzPreset.Enabled = false;
                numericUpDownPtzShadowTour.Enabled = false;
            }

            // All three numbers are written through Text, including those in disabled boxes.
            numericUpDownPtzPreset.Text = InputAlarmState.PtzPresetNumber[_currentSelectedPtzCameraIndex].ToString();
            numericUpDownPtzPresetTour.Text = InputAlarmState.PtzPresetTourNumber[_currentSelectedPtzCameraIndex].ToString();
            numericUpDownPtzShadowTour.Text = InputAlarmState.PtzShadowTourNumber[_currentSelectedPtzCameraIndex].ToString();
        }
        #region Windows Form Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, before the base
            // disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPtzPresetTour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPtzPreset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPtzShadowTour)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDownPtzPresetTour
            // 
            this.numericUpDownPtzPresetTour.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // numericUpDownPtzPreset
            // 
            this.numericUpDownPtzPreset.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // numericUpDownPtzShadowTour
            // 
            this.numericUpDownPtzShadowTour.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Tvn50DeviceAlarmsAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Tvn50DeviceAlarmsAdvanced";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPtzPresetTour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPtzPreset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPtzShadowTour)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
