/*
 * Edits the first video input of a configuration object for one camera: the primary stream's video
 * format, resolution, frame rate and bandwidth, and the resolution and frame rate of one alternate
 * (decimated) stream. The full constructor reads the camera model's resolutions into _resolutions,
 * fills the combo boxes from that list, then selects the values already stored in the
 * configuration. The fill step has to run before the select step, because selecting only has an
 * effect once the lists hold the matching entries. Save writes the selections back into the same
 * configuration object, which is changed in place. Changing the format combo refills the
 * resolution and frame-rate lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using FenvoBex.Hal.Properties;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class HikvisionCameraIpConfigurationDiscovery105 : UserControl
    {
        /// <summary>
        /// Every resolution of every codec of the camera model, in one flat list. A resolution
        /// listed under several codecs appears once per codec.
        /// </summary>
        protected List<Resolution> _resolutions = new List<Resolution>();
        /// <summary>
        /// Configuration read by LoadCameraState and changed in place by Save; only
        /// VideoInputList[0] is touched.
        /// </summary>
        protected VisioWaveConfiguration _vosConfig = null;
        /// <summary>
        /// Supplies the manufacturer and model used for lookup, and the address written into the
        /// configuration and opened by the web page link.
        /// </summary>
        protected Camera _camera = null;

        /// <summary>
        /// Builds the controls only; no camera data is loaded.
        /// </summary>
        public HikvisionCameraIpConfigurationDiscovery105()
        {
            InitializeComponent();
        }

        public HikvisionCameraIpConfigurationDiscovery105(Camera camera, VisioWaveConfiguration vosConfig)
        {
            _camera = camera;
            _vosConfig = vosConfig;

            // Controls must exist before localization and population, and the lists must be filled
            // before LoadCameraState picks items from them.
            InitializeComponent();
            this.InitLocalization();
            this.LoadCameraCapabilities();
            this.PopulateResolutionComboBox();
            this.PopulateFrameRatesComboBox();
            this.LoadCameraState();
        }

        private void tbarQuality_Scroll(object sender, EventArgs e)
        {
            // The track bar moves in steps of 50 Kbps, so its range of 1 to 60 maps to 50 to 3000.
            // For example, a value of 24 shows "1200".
            lblEstBitrate.Text = Convert.ToString(tbarQuality.Value * 50);
        }

        private void linkLabel_CameraConfiguration_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the camera's web configuration page as a modal dialog at the camera's address.
            FormConfigurationWebpage formConfigurationWebpage = new FormConfigurationWebpage();
            formConfigurationWebpage.Address = this._camera.Address;
            formConfigurationWebpage.ShowDialog();
        }

        private void comboBox_Format_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.VideoFormatSelected(this.comboBox_Format.SelectedIndex);
        }

        /// <summary>
        /// Refills both resolution lists and then both frame-rate lists. The frame-rate lists
        /// depend on the resolutions just selected. The index is passed so that derived classes can
        /// react to it.
        /// </summary>
        protected virtual void VideoFormatSelected(int p)
        {
            this.PopulateResolutionComboBox();
            this.PopulateFrameRatesComboBox();
        }

        protected virtual void LoadCameraCapabilities()
        {
	         // Throws when the manufacturer and model pair is unknown, so the constructor fails
	         // and no control is created.
	         CameraModelInfo cameraModelInfo =
	            CameraIpUtilities.GetCameraModelInfo(this._camera.Manufacturer, this._camera.Model, Resources.Tvr60Ge);
	         
	         if (cameraModelInfo == null)
	         {
	            throw new Exception(
	               String.Format(
	                  "LoadCameraCapabilities Error - Can't find camera {0}, {1}",
	                  _camera.Manufacturer, _camera.Model)
	               );
	         }

            // The list is cleared first, so a repeated call does not add duplicate entries.
            _resolutions.Clear();

            foreach (VideoCodecInfo codecInfo in cameraModelInfo.Codecs)
            {
                foreach (Resolution resolution in codecInfo.Resolutions)
                {
                    _resolutions.Add(resolution);
                }
            }
        }

        protected void LoadCameraState()
        {
            // The alternate stream shows the primary's format and codec as read-only labels, since
            // both come from the same video input.
            this.comboBox_Format.Text = 
               this._vosConfig.VideoInputList[0].General.VideoFormat.ToString();
            this.lblVideoFormatAlt.Text =
               this._vosConfig.VideoInputList[0].General.VideoFormat.ToString();
            this.lblCodec.Text =
               this._vosConfig.VideoInputList[0].PrimaryStream.CodecType.ToString();
            this.lblCodecAlt.Text =
               this._vosConfig.VideoInputList[0].PrimaryStream.CodecType.ToString();

            string width = _vosConfig.VideoInputList[0].PrimaryStream.Resolution.Width;
            string height = _vosConfig.VideoInputList[0].PrimaryStream.Resolution.Height;
            // Builds the "WidthxHeight" key that matches Resolution.Size, for example "704" and
            // "576" give "704x576". Find returns null when no resolution matches.
            string resolution = String.Format("{0}x{1}", width, height);

            Resolution selectedResolution = this._resolutions.Find(res => res.Size == resolution);
            this.comboBoxResolutionStreamPrimary.SelectedItem = selectedResolution;

            // Converted to a string because the frame-rate items are compared and saved as
            // strings.
            string framerate = Convert.ToString(_vosConfig.VideoInputList[0].PrimaryStream.FrameRate);
            this.cboFrameRate.SelectedItem = framerate;

            int bandwidth = Convert.ToInt32(_vosConfig.VideoInputList[0].PrimaryStream.Bandwidth);
            if (bandwidth > 0)
            {
                // Capped at 3000 to stay within the track bar maximum. For example, 1250 gives a
                // position of 25. Integer division drops the remainder, so 1275 also gives 25,
                // while the label shows the raw stored "1275".
                bandwidth = bandwidth > 3000 ? 3000 : bandwidth;
                tbarQuality.Value = bandwidth / 50;
                this.lblEstBitrate.Text = _vosConfig.VideoInputList[0].PrimaryStream.Bandwidth;
            }


            // decimated streams
            if (_vosConfig.VideoInputList[0].PrimaryStream.DecimatedStreamList != null)
            {
               // With no decimated stream, width and height keep the primary's values, so the
               // alternate combo tries the primary resolution.
               width = _vosConfig.VideoInputList[0].PrimaryStream.DecimatedStreamList[0].Resolution.Width;
            }
            if (_vosConfig.VideoInputList[0].PrimaryStream.DecimatedStreamList != null)
            {
               height = _vosConfig.VideoInputList[0].PrimaryStream.DecimatedStreamList[0].Resolution.Height;
            }
            resolution = String.Format("{0}x{1}", width, height);
            selectedResolution = this._resolutions.Find(res => res.Size == resolution);
            this.comboBoxResolutionStreamAlternate.SelectedItem = selectedResolution;

            if (_vosConfig.VideoInputList[0].PrimaryStream.DecimatedStreamList != null)
            {
                framerate = Convert.ToString(_vosConfig.VideoInputList[0].PrimaryStream.DecimatedStreamList[0].FrameRate);
            }
            // Without a decimated stream, the frame rate also falls back to the primary's value.
            this.cboFrameRateAlt.SelectedItem = framerate;
        }

        /// <summary>
        /// Only updates the in-memory configuration; nothing is sent to the camera here.
        /// </summary>
        public void Save(bool enableActivityDetection)
        {
            this.SaveCameraState(enableActivityDetection);
        }

        private void SaveCameraState(bool enableActivityDetection)
        {
            this._vosConfig.Device.Network.IpAddressOrHostname = this._camera.Address;

            // With no selection, the first list entry is used.
            Resolution resolution = (Resolution)comboBoxResolutionStreamPrimary.SelectedItem;
            if (resolution == null
                &&
                comboBoxResolutionStreamPrimary.Items.Count > 0)
            {
                resolution = (Resolution)comboBoxResolutionStreamPrimary.Items[0];
            }
            string framerate = (string)cboFrameRate.SelectedItem;

            // Splits the "WidthxHeight" size string, so "704x576" gives "704" and "576".
            this._vosConfig.VideoInputList[0].PrimaryStream.Resolution.Width  = resolution.Size.Split('x')[0];
            this._vosConfig.VideoInputList[0].PrimaryStream.Resolution.Height = resolution.Size.Split('x')[1];
            this._vosConfig.VideoInputList[0].PrimaryStream.FrameRate         = Converters.FloatParse(framerate);
            // Stores the track bar position times 50. This is the same scale LoadCameraState
            // divides by.
            this._vosConfig.VideoInputList[0].PrimaryStream.Bandwidth         = Convert.ToString(tbarQuality.Value * 50);
            // The format text must name a member of the enum; the combo items match those names.
            this._vosConfig.VideoInputList[0].General.VideoFormat             = 
                (VisioWaveConfigurationVideoInputGeneralVideoFormat) Enum.Parse(
                   typeof(VisioWaveConfigurationVideoInputGeneralVideoFormat), 
                   this.comboBox_Format.Text);

            resolution = (Resolution)comboBoxResolutionStreamAlternate.SelectedItem;
            if (resolution == null
                &&
                comboBoxResolutionStreamAlternate.Items.Count > 0)
            {
                resolution = (Resolution)comboBoxResolutionStreamAlternate.Items[0];
            }
            framerate = (string)cboFrameRateAlt.SelectedItem;

            // The alternate stream is only written when a CIF or QCIF resolution is available for
            // it.
            if (resolution != null)
            {
                // Creates a one-entry decimated stream list with index "0" when the configuration
                // has none, so the writes below have a target.
                if (this._vosConfig.VideoInputList[0].PrimaryStream.DecimatedStreamList == null)
                {
                    VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream stream =
                        new VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream();
                    stream.Index = "0";
                    stream.Resolution = 
                        new VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStreamResolution();

                    this._vosConfig.VideoInputList[0].PrimaryStream.DecimatedStreamList = 
                        new VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream[] { stream };
                }

                this._vosConfig.VideoInputList[0].PrimaryStream.DecimatedStreamList[0].Resolution.Width  = resolution.Size.Split('x')[0];
                this._vosConfig.VideoInputList[0].PrimaryStream.DecimatedStreamList[0].Resolution.Height = resolution.Size.Split('x')[1];
                this._vosConfig.VideoInputList[0].PrimaryStream.DecimatedStreamList[0].FrameRate = Converters.FloatParse(framerate);
            }

            // Creates the SNMP settings when they are missing, so the trap list can be assigned.
            if (this._vosConfig.Device.Network.SnmpSettings == null)
            {
                this._vosConfig.Device.Network.SnmpSettings = new VisioWaveConfigurationDeviceNetworkSnmpSettings();
            }
            // With activity detection on, traps go to the camera's device address; otherwise the
            // destination list is emptied.
            if (enableActivityDetection == true)
            {
                this._vosConfig.Device.Network.SnmpSettings.TrapDestinationsList = new string[] { _camera.Device.Address };
            }
            else
            {
                this._vosConfig.Device.Network.SnmpSettings.TrapDestinationsList = new string[] { };
            }

            this._vosConfig.VideoInputList[0].General.EnableActivityDetection = enableActivityDetection;
        }

        /// <summary>
        /// Replaces the designer's fixed label and group texts with localized ones.
        /// </summary>
        protected void InitLocalization()
        {
            lblVideoInputFormat.Text = CoordinatorText.GetText(TextId.HikvisionD105InputFormat);
            lblVidCodec.Text         = CoordinatorText.GetText(TextId.HikvisionD105Codec);
            lblResolution.Text       = CoordinatorText.GetText(TextId.HikvisionD105Resolution);
            lblFrameRate.Text        = CoordinatorText.GetText(TextId.HikvisionD105Framerate);
            lblBandwidthDesc.Text    = CoordinatorText.GetText(TextId.HikvisionD105Bandwidth);
            lblEstimatedBitRate.Text = CoordinatorText.GetText(TextId.HikvisionD105EstimatedBitrate);
            linkLabel_CameraConfiguration.Text = CoordinatorText.GetText(TextId.HikvisionD105LinkCameraWebConfig);
            PrimaryGroupBox.Text     = CoordinatorText.GetText(TextId.HikvisionD105PrimaryStream);
            AlternateGroupBox.Text   = CoordinatorText.GetText(TextId.HikvisionD105AlternateStream);
        }

        protected void PopulateResolutionComboBox()
        {
            // Clearing the items also drops the selection, so the check below selects the first
            // entry whenever the list has any.
            this.comboBoxResolutionStreamPrimary.Items.Clear();

            foreach (Resolution res in _resolutions)
            {
                this.comboBoxResolutionStreamPrimary.Items.Add(res);
            }

            if (this.comboBoxResolutionStreamPrimary.SelectedIndex == -1
                && this.comboBoxResolutionStreamPrimary.Items.Count > 0)
            {
                this.comboBoxResolutionStreamPrimary.SelectedIndex = 0;
            }

            // decimated streams
            this.comboBoxResolutionStreamAlternate.Items.Clear();

            // The alternate stream is limited to the CIF and QCIF resolutions, matched by name
            // regardless of case and added in that order. If neither exists, its list stays empty.
            Resolution resolutionCif = this._resolutions.Find(
                res => res.Name.Equals("CIF", StringComparison.OrdinalIgnoreCase));

            if (resolutionCif != null)
            {
                this.comboBoxResolutionStreamAlternate.Items.Add(resolutionCif);
            }

            Resolution resolutionQCif = this._resolutions.Find(
                res => res.Name.Equals("QCIF", StringComparison.OrdinalIgnoreCase));

            if (resolutionQCif != null)
            {
                this.comboBoxResolutionStreamAlternate.Items.Add(resolutionQCif);
            }

            if (this.comboBoxResolutionStreamAlternate.SelectedIndex == -1
                && this.comboBoxResolutionStreamAlternate.Items.Count > 0)
            {
                this.comboBoxResolutionStreamAlternate.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills each frame-rate list from the first codec of the resolution selected in the
        /// matching resolution combo.
        /// </summary>
        protected void PopulateFrameRatesComboBox()
        {
            // With no primary resolution selected, both frame-rate lists keep their current items.
            if (this.comboBoxResolutionStreamPrimary.SelectedIndex == -1)
            {
                return;
            }

            this.cboFrameRate.Items.Clear();
            this.cboFrameRateAlt.Items.Clear();

            Resolution r = (Resolution)this.comboBoxResolutionStreamPrimary.SelectedItem;

            if (r != null
                && r.Codecs[0] != null)
            {
                foreach (Framerate frameRate in r.Codecs[0].Framerates)
                {
                    this.cboFrameRate.Items.Add(frameRate.Value);
                }
            }

            // decimated streams
            r = (Resolution)this.comboBoxResolutionStreamAlternate.SelectedItem;

            if (r != null
                && r.Codecs[0] != null)
            {
                foreach (Framerate frameRate in r.Codecs[0].Framerates)
                {
                    this.cboFrameRateAlt.Items.Add(frameRate.Value);
                }
            }

            // Defaults each list to its first frame rate, so Save has a value to parse even when
            // LoadCameraState finds no match.
            if (this.cboFrameRate.SelectedIndex == -1
                && this.cboFrameRate.Items.Count > 0)
            {
                this.cboFrameRate.SelectedIndex = 0;
            }

            if (this.cboFrameRateAlt.SelectedIndex == -1
                && this.cboFrameRateAlt.Items.Count > 0)
            {
                this.cboFrameRateAlt.SelectedIndex = 0;
            }
        }
    }
}
