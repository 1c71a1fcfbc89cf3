/*
 * Edits a device's connection settings (title, address, port, streaming protocol, user name,
 * password) and maps them to and from a Device object. StreamingProtocols must be set first,
 * because it fills the combo box with protocol codes and display texts; Device or
 * StreamingProtocol then selects one entry. Setting Device also applies the device's capability
 * limits to the text boxes. Reading Device copies the current field values back into that same
 * object. Validate marks invalid fields through the error provider, and those marks are cleared
 * once the control as a whole passes validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenvoBex.Hal
{
	public partial class DeviceConnectUi : UserControl
    {
		/// <summary>
		/// Holds the object last assigned through Device; the getter reuses and overwrites this
		/// instance instead of building a new one each time.
		/// </summary>
		private Device _device;
		VideoStreamingProtocol[] _streamingProtocols;

		[Browsable(false)]
		public Device Device
		{
			get
			{
				// Without a selected protocol the getter returns null, before it creates or
				// changes _device.
				if (comboBoxStreamingType.SelectedValue == null)
					return null;

				if (_device == null)
					_device = new Device();

				_device.Title = textBoxDeviceTitle.Text;
				_device.Address = textBoxDeviceAddress.Text;
				_device.Port = (int)(numericUpDownDevicePort.Value);
				_device.StreamingProtocol = (VideoStreamingProtocol)(comboBoxStreamingType.SelectedValue);
				_device.UserName = textBoxUsername.Text;
				_device.Password = textBoxPassword.Text;

				return _device;
			}
			set
			{
				_device = value;

				if (_device == null)
					return;

				// A capability length of zero disables the matching text box, and the same value
				// becomes its MaxLength, which Validate reads when deciding whether a user name or
				// password is required.
				textBoxDeviceTitle.MaxLength = _device.Capabilities.MaxTitleLength;
				textBoxUsername.Enabled = _device.Capabilities.MaxUserNameLength > 0;
				textBoxUsername.MaxLength = _device.Capabilities.MaxUserNameLength;
				textBoxPassword.Enabled = _device.Capabilities.MaxPasswordLength > 0;
				textBoxPassword.MaxLength = _device.Capabilities.MaxPasswordLength;

				// Cast to int because the combo box's ValueMember is the integer Key of the
				// entries built by StreamingProtocols.
				comboBoxStreamingType.SelectedValue = (int)_device.StreamingProtocol;
			}
		}

		public string Title
		{
			get { return textBoxDeviceTitle.Text; }
			set { textBoxDeviceTitle.Text = value; }
		}

		public string Address
		{
			get { return textBoxDeviceAddress.Text; }
			set { textBoxDeviceAddress.Text = value; }
		}

		public int Port
		{
			get { return (int)numericUpDownDevicePort.Value; }
			set { numericUpDownDevicePort.Value = value; }
		}

		[Browsable(false)]
		public VideoStreamingProtocol StreamingProtocol
		{
			get
			{
				if (comboBoxStreamingType.SelectedValue == null)
					return VideoStreamingProtocol.None;

				return (VideoStreamingProtocol)comboBoxStreamingType.SelectedValue;
			}
			set
			{
				// There is nothing to select until StreamingProtocols has filled the list.
				if (comboBoxStreamingType.Items.Count == 0)
					return;

				// Items are KeyValuePair<int,string> entries from the bound dictionary, so IndexOf
				// finds the pair whose code and display text are both equal; a protocol not in the
				// list falls back to the first entry.
				int selectedIndices = comboBoxStreamingType.Items.IndexOf(new KeyValuePair<int, string>((int)value, VideoStreamingProtocolConverter.GetDisplayText(value)));
				if (selectedIndices < 0)
					selectedIndices = 0;

				comboBoxStreamingType.SelectedIndex = selectedIndices;
			}
		}

		[Browsable(false)]
		public VideoStreamingProtocol[] StreamingProtocols
		{
			get { return _streamingProtocols; }
			set
			{
				_streamingProtocols = value;

				if (value == null)
					return;

				// Keyed by protocol code, so Dictionary.Add throws if the same protocol appears
				// twice in the array.
				var protocols = new Dictionary<int, string>();
				foreach (var protocol in value)
					protocols.Add((int)protocol, VideoStreamingProtocolConverter.GetDisplayText(protocol));

				comboBoxStreamingType.BeginUpdate();

				var dataSource = new BindingSource();
				dataSource.DataSource = protocols;
				comboBoxStreamingType.DataSource = dataSource;
				comboBoxStreamingType.DisplayMember = "Value";
				comboBoxStreamingType.ValueMember = "Key";
				// With one protocol or none there is no choice to make, so the list is disabled.
				comboBoxStreamingType.Enabled = comboBoxStreamingType.Items.Count > 1;

				comboBoxStreamingType.EndUpdate();
			}
		}

		public string Username
		{
			get { return textBoxUsername.Text; }
			set { textBoxUsername.Text = value; }
		}

		public string Password
		{
			get { return textBoxPassword.Text; }
			set { textBoxPassword.Text = value; }
		}

		/// <summary>
		/// Checks every field and counts the errors, so each invalid field gets its own mark. It
		/// expects Device to have been set, because the user name and password rules read
		/// _device.Capabilities.
		/// </summary>
		public bool Validate()
		{
			int errors = 0;
			errorProvider.Clear();

			if (string.IsNullOrEmpty(textBoxDeviceTitle.Text))
			{
				errors++;
				errorProvider.SetError(textBoxDeviceTitle, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
			}

			// Slashes are turned into underscores, but commas are reported as an error: "A/B"
			// becomes "A_B" and passes, while "A,B" fails.
			textBoxDeviceTitle.Text = textBoxDeviceTitle.Text.Replace('/', '_');

			if (textBoxDeviceTitle.Text.Contains(","))
			{
				errors++;
				errorProvider.SetError(textBoxDeviceTitle, CoordinatorText.GetText(TextId.FormDeviceAdd_ErrorCommaInDeviceName));
			}

			if (string.IsNullOrEmpty(textBoxDeviceAddress.Text))
			{
				errors++;
				errorProvider.SetError(textBoxDeviceAddress, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
			}

			// A user name is required only when the device does not mark it optional and the field
			// has a MaxLength above zero.
			if (!_device.Capabilities.UsernameIsOptional && textBoxUsername.MaxLength > 0 && string.IsNullOrEmpty(textBoxUsername.Text))
			{
				errors++;
				errorProvider.SetError(textBoxUsername, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
			}

			if (!_device.Capabilities.PasswordIsOptional && textBoxPassword.MaxLength > 0 && string.IsNullOrEmpty(textBoxPassword.Text))
			{
				errors++;
				errorProvider.SetError(textBoxPassword, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
			}

			if (comboBoxStreamingType.SelectedValue == null)
			{
				errors++;
				errorProvider.SetError(comboBoxStreamingType, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
			}

			return errors == 0;
		}

		public DeviceConnectUi()
        {
            InitializeComponent();
			// Replaces the designer's label texts with localized strings, so it must run after
			// InitializeComponent has created the labels.
			LocalizeControls();
		}

		private void LocalizeControls()
        {
			labelDeviceTitle.Text = CoordinatorText.GetText(TextId.ControlDeviceConnectUi_labelDeviceTitle);
			labelDeviceAddress.Text = CoordinatorText.GetText(TextId.ControlDeviceConnectUi_labelDeviceAddress);
			labelPort.Text = CoordinatorText.GetText(TextId.ControlDeviceConnectUi_labelPort);
			labelStreamingType.Text = CoordinatorText.GetText(TextId.ControlDeviceConnectUi_labelStreamingType);
			labelUsername.Text = CoordinatorText.GetText(TextId.ControlDeviceConnectUi_labelUsername);
			labelPassword.Text = CoordinatorText.GetText(TextId.ControlDeviceConnectUi_labelPassword);
		}

		private void DeviceConnectUi_Validated(object sender, EventArgs e)
		{
			// Clears marks left by an earlier failed Validate once the control passes validation.
			errorProvider.Clear();
		}
	}
}
