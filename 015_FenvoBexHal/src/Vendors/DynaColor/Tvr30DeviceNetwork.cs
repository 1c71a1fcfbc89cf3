/*
 * Lets the user edit a device's network settings through a state object and a driver that talks to
 * the device over HTTP. Assigning Configuration takes an XML snapshot of the settings. The Load
 * event fills the combo boxes, copies the settings into the controls, and only then sets _init, so
 * edits made after that point mark the control dirty. Save validates the input, copies control
 * values back into _config through SaveState, and may query DDNS. PushToDevice then hands _config
 * and the snapshot to SaveNetwork. The DDNS and NTP Update buttons act on the device at once, each
 * inside its own HTTP session. The driver and Configuration must be assigned before Load, because
 * UpdateControls reads _tvr30Driver.Device.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using System.Threading;

using System.Xml;

namespace FenvoBex.Hal.Vendors.DynaColor
{
    public partial class Tvr30DeviceNetwork : System.Windows.Forms.UserControl
    {
        #region Private Members

        /// <summary>
        /// Stays false until NetworkConfigControl_Load finishes. While it is false,
        /// InputControls_OnChange ignores value changes and SaveState does nothing.
        /// </summary>
        private bool _init = false;
        /// <summary>
        /// Set by any input change after load and cleared by a successful Save. When it is false,
        /// Save returns true without doing any work.
        /// </summary>
        private bool _dirty = false;

        /// <summary>
        /// Set by every TextChanged of the host name box. IsValid checks the host name only while
        /// this is true.
        /// </summary>
        private bool _hostNameChanged = false;

        private string _msgBlanksNotAllowed = string.Empty;
        private string _msgInvalidHostname = string.Empty;

        /// <summary>
        /// Serialized copy of _config taken when Configuration is assigned. ConfiguraitonHasChanged
        /// compares against it, and PushToDevice passes it to SaveNetwork.
        /// </summary>
        private string _initialStateXml = string.Empty;

        private Tvr30Driver _tvr30Driver;
        private Tvr30StateDevice _config;
        #endregion

        #region Constructors
        public Tvr30DeviceNetwork()
        {
            InitializeComponent();

            LocalizeControls();

            // Routes input changes to InputControls_OnChange, which sets _dirty once loading is
            // done.
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this, new EventHandler(this.InputControls_OnChange));
        }
        #endregion

        #region Properties
        public Tvr30Driver Tvr30Driver
        {
            set
            {
                _tvr30Driver = value;
            }
        }

        public Tvr30StateDevice Configuration
        {
            get { return _config; }
            set
            {
                // A null assignment keeps the previous configuration and its snapshot.
                if (value == null)
                {
                    return;
                }

                _config = value;
                // The snapshot reflects the object at assignment time, so edits made later through
                // SaveState make it differ from BaseXml.
                _initialStateXml = ConfigUtilities.GetXmlFromSerializedObject(typeof(Tvr30StateDevice), _config);
            }
        }
        #endregion

        #region Public Methods
        public void Reset()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// Besides returning the result, this shows or clears the error icon on the host name box.
        /// </summary>
        public bool IsValid()
        {
            bool isValid = true;

            if (_hostNameChanged && !IsValidHostName())
                isValid = false;

            return isValid;
        }

        /// <summary>
        /// Returns true when nothing was edited or the save succeeded, and false when validation
        /// fails. In the false case the flags stay set, so a later call validates again.
        /// </summary>
        public bool Save()
        {
            if (!_dirty)
            {
                return true;
            }

            if (!IsValid())
            {
                return false;
            }

            SaveState();

            // When EnableDDNS is unknown (null) or Off, the device is not asked for its DDNS
            // domain name.
            if (_config.EnableDDNS != null)
            {
                if (_config.EnableDDNS == Tvr30StateDeviceEnums.OnOffState.On)
                {
                    // The session cookie from RequestHttpSessionId is used for the request and
                    // then released by LogOffHttpSession.
                    string cookie = _tvr30Driver.RequestHttpSessionId();
                    _config.SetConfigDataHttp(_tvr30Driver.Device, "DDNS_DOMAINNAME", cookie);
                    _tvr30Driver.LogOffHttpSession(_tvr30Driver.Device, cookie);
                }
            }

            _dirty = false;
            _hostNameChanged = false;

            return true;
        }

        /// <summary>
        /// Sends whatever _config holds. Control values reach _config only through SaveState, which
        /// Save and WriteToXML call.
        /// </summary>
        public void PushToDevice()
        {
            _config.SaveNetwork(_tvr30Driver, _initialStateXml);
        }

        public bool ConfiguraitonHasChanged()
        {
            // The comparison ignores case, so XML that differs only in letter case counts as
            // unchanged.
            return !_initialStateXml.Equals(_config.BaseXml, System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Calls SaveState first so the written string reflects the controls, as long as the
        /// control has loaded. Produces a NetworkTab element holding one ConfigData element and
        /// always returns true.
        /// </summary>
        public bool WriteToXML(XmlWriter writer)
        {
            SaveState();

            writer.WriteStartElement("NetworkTab");
            writer.WriteElementString("ConfigData", _config.GetNetworkSaveString());
            writer.WriteEndElement();

            return true;
        }
        #endregion

        #region Event Handlers
        private void emailAddressTextBox_Leave(object sender, EventArgs e)
        {
            IsValid();
        }

        /// <summary>
        /// Validating on leave shows the error icon as soon as focus moves away from the host name
        /// box.
        /// </summary>
        private void hostNameTextBox_Leave(object sender, EventArgs e)
        {
            IsValid();
        }

        private void InputControls_OnChange(object sender, EventArgs e)
        {
            if (_init)
            {
                // Only user edits made after load count, because values set while loading happen
                // before _init is true.
                _dirty = true;
                Control control = (Control)sender;

                // Do not set background color for checkbox - it removes the green checkmark
                if (!(control is CheckBox))
                    control.BackColor = System.Drawing.SystemColors.Window;
            }
        }
        #endregion

        #region Methods
        private void NetworkConfigControl_Load(object sender, EventArgs e)
        {
            // The combo boxes must hold their enum items before UpdateControls selects values in
            // them.
            InitControls();
            UpdateControls();

            // Set last, so that filling the controls does not mark the control dirty.
            _init = true;
        }

        /// <summary>
        /// Runs in the constructor, before any configuration exists. It also loads the two
        /// validation messages that IsValidHostName shows.
        /// </summary>
        private void LocalizeControls()
        {
            groupBoxNetwork.Text = CoordinatorText.GetText(TextId.DynacolorNetworkGroupBoxGeneral);
            labelEthernetType.Text = CoordinatorText.GetText(TextId.DynacolorNetworkLabelEthernetType);
            labelIpAddress.Text = CoordinatorText.GetText(TextId.CommonLabelIpAddress);
            labelSubnetMask.Text = CoordinatorText.GetText(TextId.CommonLabelSubnetMask);
            labelGateway.Text = CoordinatorText.GetText(TextId.CommonLabelGateway);
            labelDnsServer1.Text = CoordinatorText.GetText(TextId.DynacolorNetworkLabelDnsServer1);
            labelDnsServer2.Text = CoordinatorText.GetText(TextId.DynacolorNetworkLabelDnsServer2);

            groupBoxNetworkTimeSync.Text = CoordinatorText.GetText(TextId.DynacolorNetworkGroupBoxNetworkTimeSync);
            labelTimeServer.Text = CoordinatorText.GetText(TextId.DynacolorNetworkLabelTimeServer);
            buttonUpdate.Text = CoordinatorText.GetText(TextId.DynacolorNetworkButtonUpdate);

            labelMacAddress1.Text = CoordinatorText.GetText(TextId.DynacolorNetworkLabelMacAddress1);
            labelMacAddress2.Text = CoordinatorText.GetText(TextId.DynacolorNetworkLabelMacAddress2);

            groupBoxIpAdvanced.Text = CoordinatorText.GetText(TextId.DynacolorNetworkGroupBoxAdvanced);
            labelBandwidthThrottle.Text = CoordinatorText.GetText(TextId.DynacolorNetworkLabelBandwithThrottle);
            labelUpnp.Text = CoordinatorText.GetText(TextId.DynacolorNetworkLabelUPnP);

            groupBoxDdns.Text = CoordinatorText.GetText(TextId.CommonGroupBoxNameDdns);
            labelEnableDdns.Text = CoordinatorText.GetText(TextId.DynacolorNetworkLabelEnableDdns);
            labelHostName.Text = CoordinatorText.GetText(TextId.CommonLabelHostName);
            labelDdnsPort.Text = CoordinatorText.GetText(TextId.CommonLabelPort);
            labelHostDomainName.Text = CoordinatorText.GetText(TextId.DynacolorNetworkLabelDomainName);
            buttonSubmitUpdate.Text = CoordinatorText.GetText(TextId.DynacolorNetworkButtonUpdate);
            labelDdnsWarning.Text = CoordinatorText.GetText(TextId.DynacolorNetworkLabelDdnsWarning);


            labelEnableNtp.Text = CoordinatorText.GetText(TextId.DynacolorNetworkLabelEnableNtp);
            groupBoxNetworkTimeSync.Text = CoordinatorText.GetText(TextId.DynacolorNetworkGroupBoxNetworkTimeSync);

            _msgBlanksNotAllowed = CoordinatorText.GetText(TextId.DynacolorCamerasValidationMessageNoBlanks);
            _msgInvalidHostname = CoordinatorText.GetText(TextId.DynacolorNetworkValidationMessageInvalidHostname);
        }

        private void InitControls()
        {
            // Prevents the enum items from being added a second time once the control is
            // initialized.
            if (_init)
            {
                return;
            }

            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxBandwithThrottle, typeof(Tvr30StateDeviceEnums.BandwidthThrottle));
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxEthernetType, typeof(Tvr30StateDeviceEnums.EthernetType));
        }

        private void UpdateControls()
        {
            // With no configuration assigned, the controls keep their designer defaults.
            if (_config == null)
            {
                return;
            }

            string networkAddress = _config.NetworkAddress;

            ConfigUtilities.SetValue(textBoxIpAddress, networkAddress);

            labelValueMacAddress1.Text = _config.MacAddress1;
            labelValueMacAddress2.Text = _config.MacAddress2;

            // A null setting is passed to SetValue as null instead of being mapped to an enum
            // value.
            ConfigUtilities.SetValue(comboBoxBandwithThrottle, _config.BandwidthThrottle.HasValue ? (int?)(int)_config.BandwidthThrottle.Value : null);
            ConfigUtilities.SetValue(checkBoxEnableDDNS, _config.EnableDDNS.HasValue ? (bool?)Tvr30StateDeviceEnums.EnumToBool(_config.EnableDDNS.Value) : null);
            ConfigUtilities.SetValue(textBoxHostName, _config.HostName);
            // A missing DDNS port is shown as 80, the same value as the designer default.
            ConfigUtilities.SetValue(numericUpDownDdnsPort, (int?)(_config.DdnsPort != null ? _config.DdnsPort.Value : 80));
            // For a host name of "cam1" the label reads "cam1.ddns-tvr.net". A successful DDNS
            // update later replaces this text with the name the device reports.
            labelValueDdnsHostname.Text = _config.HostName + ".ddns-tvr.net";
            ConfigUtilities.SetValue(checkBoxUPnP, _config.UPnP.HasValue ? (bool?)Tvr30StateDeviceEnums.EnumToBool(_config.UPnP.Value) : null);

            UpdateBulkConfigControls(_config.IsBulk);

            ConfigUtilities.SetValue(comboBoxEthernetType, _config.EthernetType.HasValue ? (int?)(int)_config.EthernetType.Value : null);
            // The connection port comes from the driver's device, not from _config, so a null
            // driver throws here.
            ConfigUtilities.SetValue(numericConnectionPortValue, (int?)_tvr30Driver.Device.Port);
            ConfigUtilities.SetValue(textBoxNtpServer, _config.NtpServer);
            ConfigUtilities.SetValue(checkBoxEnableNtp, _config.AutoTimeSync.HasValue ? (bool?)Tvr30StateDeviceEnums.EnumToBool(_config.AutoTimeSync.Value) : null);
        }

        /// <summary>
        /// Bulk mode disables the DDNS group and the NTP Update button but does not change whether
        /// the time sync group is enabled. Otherwise the time sync group is enabled only when
        /// TimeZone is set.
        /// </summary>
        private void UpdateBulkConfigControls(bool isBulk)
        {
            if (isBulk)
            {
                groupBoxDdns.Enabled = false;
                buttonUpdate.Enabled = false;
                return;
            }

            groupBoxDdns.Enabled = true;
            buttonUpdate.Enabled = true;
            groupBoxNetworkTimeSync.Enabled = (_config.TimeZone != null);
        }

        private void SaveState()
        {
            // Before load the controls hold designer defaults, so copying them would overwrite
            // real settings.
            if (!_init)
            {
                return;
            }

            Color defaultColor = System.Drawing.SystemColors.Control;

            // With no selection, BandwidthThrottle keeps its current value.
            if (comboBoxBandwithThrottle.SelectedValue != null)
            {
                _config.BandwidthThrottle = (Tvr30StateDeviceEnums.BandwidthThrottle)comboBoxBandwithThrottle.SelectedValue;
            }

            // An indeterminate checkbox leaves the setting unchanged, and the UPnP and NTP checks
            // below follow the same rule. EnableDDNS is written before Save reads it.
            if (checkBoxEnableDDNS.CheckState != CheckState.Indeterminate)
            {
                _config.EnableDDNS = Tvr30StateDeviceEnums.BoolToEnum(checkBoxEnableDDNS.Checked);
            }

            if (textBoxHostName.BackColor != defaultColor)
            {
                _config.HostName = textBoxHostName.Text.Trim();
            }

            // Written unconditionally, so a null DdnsPort becomes the control value, which is 80
            // if it was never changed.
            _config.DdnsPort = (int)numericUpDownDdnsPort.Value;

            if (checkBoxUPnP.CheckState != CheckState.Indeterminate)
            {
                _config.UPnP = Tvr30StateDeviceEnums.BoolToEnum(checkBoxUPnP.Checked);
            }

            if (checkBoxEnableNtp.CheckState != CheckState.Indeterminate)
            {
                _config.AutoTimeSync = Tvr30StateDeviceEnums.BoolToEnum(checkBoxEnableNtp.Checked);
            }

            if (textBoxNtpServer.BackColor != defaultColor)
            {
                _config.NtpServer = textBoxNtpServer.Text.Trim();
            }                      
        }

        #region DDNS
        /// <summary>
        /// Sends the host name and then asks the device for the DDNS domain name. A failed first
        /// request shows a message, but the second request is still sent. Any exception ends the
        /// handler without a message.
        /// </summary>
        private void buttonSubmitUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                
                string cookie = _tvr30Driver.RequestHttpSessionId();

                // A box containing "cam1" sends "Host_Name=cam1". The text is sent untrimmed,
                // unlike in SaveState.
                string result = _config.SetConfigDataHttp(_tvr30Driver.Device, string.Format("Host_Name={0}", textBoxHostName.Text), cookie);

                if (!result.Contains("Success"))
                {
                    MessageBox.Show(CoordinatorText.GetText(TextId.DynacolorCannotSyncToDDNS));
                }

                result = _config.SetConfigDataHttp(_tvr30Driver.Device, "DDNS_DOMAINNAME", cookie);

                if (DisplayParseDdnsResults(result))
                {
                    MessageBox.Show(CoordinatorText.GetText(TextId.DynacolorSyncToDDNSSuccess));
                }

                _tvr30Driver.LogOffHttpSession(_tvr30Driver.Device, cookie);
           
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses the first bracketed token in the response. For "OK [abc]" the label becomes "abc"
        /// and the method returns true. A response without brackets returns false and leaves the
        /// label unchanged.
        /// </summary>
        private bool DisplayParseDdnsResults(string httpResults)
        {
         
            Regex regTokenValue = new Regex(@"\[(.*?)\]");

            MatchCollection matches = regTokenValue.Matches(httpResults);

            foreach (Match item in matches)
            {
                if (!string.IsNullOrEmpty(item.Value))
                {
                    labelValueDdnsHostname.Text = item.Value.Replace("]", string.Empty).Replace("[", string.Empty);
                    return true;
                }
            }

            return false;
           
        }
        #endregion

        #region Hostname
        private bool IsValidHostName()
        {
            bool isValid = true;

            if (!DataValidation.IsValidHostName(textBoxHostName.Text))
            {
                // An empty box gets the "no blanks" message, and any other invalid text gets the
                // host name message.
                if (string.IsNullOrEmpty(textBoxHostName.Text))
                    errorProvider.SetError(textBoxHostName, _msgBlanksNotAllowed);
                else
                    errorProvider.SetError(textBoxHostName, _msgInvalidHostname);
                errorProvider.SetIconAlignment(textBoxHostName, ErrorIconAlignment.MiddleRight);
                isValid = false;
            }
            else
            {
                // Clear removes the errors from every control on this provider, not only from the
                // host name box.
                errorProvider.Clear();
            }

            return isValid;

        }

     
        private void hostNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // Also fires when code sets the text, not only when the user types.
            _hostNameChanged = true;
        }

        #endregion

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            // A session is opened even when the server box is empty; it is closed again at the end
            // of the method.
            string cookie = _tvr30Driver.RequestHttpSessionId();

            string host = textBoxNtpServer.Text.Trim();

            if(!string.IsNullOrEmpty(host))
            {
                string result = string.Empty;
                try
                {
                    result = Tvr30Driver.SendHttpCommand(_tvr30Driver.Device
                     , "auth/config.set"
                     , string.Format("NTP_Server={0}", host)
                     , cookie);

                    // Waits one second between setting the NTP server and requesting a manual
                    // sync.
                    Thread.Sleep(1000);

                    result = Tvr30Driver.SendHttpCommand(_tvr30Driver.Device
                    , "auth/config.set"
                    , "Manually_Time_Sync=1"
                    , cookie);

                }
                catch (Exception ex)
                {
                    // The exception text becomes the result, so a failure falls through to the
                    // failure message below unless that text happens to contain "Success".
                    result = ex.Message;
                }

                // Only the response to the sync request is checked; the result of the server
                // request is overwritten.
                if (!result.Contains("Success"))
                {
                    MessageBox.Show(CoordinatorText.GetText(TextId.DynacolorCannotSyncToNtp));
                }
                else
                {
                    MessageBox.Show(CoordinatorText.GetText(TextId.DynacolorSuccessSyncToNtp));
                }


            }

            _tvr30Driver.LogOffHttpSession(_tvr30Driver.Device, cookie);
        }
        #endregion
    }
}
