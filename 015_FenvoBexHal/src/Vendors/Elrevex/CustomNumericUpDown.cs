using System;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    /// <summary>
    /// Edits one capability value of an SVR camera: a numeric field or a list of choices (DataControl),
    /// with an "Auto" check box when the camera offers automatic mode.
    /// </summary>
    public class CustomNumericUpDown : UserControl
    {
        private readonly CheckBox _auto = new CheckBox();
        private readonly NumericUpDown _numeric = new NumericUpDown();
        private readonly ComboBox _combo = new ComboBox();

        public CustomNumericUpDown()
        {
            _auto.Text = "Auto";
            _auto.AutoSize = true;
            _auto.Dock = DockStyle.Right;
            _numeric.Dock = DockStyle.Fill;
            _combo.Dock = DockStyle.Fill;
            _combo.DropDownStyle = ComboBoxStyle.DropDownList;
            Controls.Add(_numeric);
            Controls.Add(_combo);
            Controls.Add(_auto);
            SetControlType(true);
        }

        public CheckBox AutoData { get { return _auto; } }

        /// <summary>The NumericUpDown in numeric mode, the ComboBox otherwise.</summary>
        public Control DataControl { get { return NumericMode ? (Control)_numeric : _combo; } }

        public bool NumericMode { get; set; }

        public bool IsNumeric { get { return NumericMode; } }

        public int MinValue { get; set; }
        public int MaxValue { get; set; }
        public int? CapMin { get; set; }
        public int? CapMax { get; set; }
        public int Current { get; set; }
        public int? Default { get; set; }

        /// <summary>
        /// The value as text (the number, or the selected choice); null when nothing is set.
        /// </summary>
        public dynamic Value
        {
            get
            {
                if (NumericMode) return Convert.ToString(_numeric.Value);
                return _combo.SelectedValue != null ? Convert.ToString(_combo.SelectedValue) : null;
            }
            set
            {
                if (value == null) return;
                if (NumericMode)
                {
                    decimal number = Convert.ToDecimal(value);
                    _numeric.Value = Math.Max(_numeric.Minimum, Math.Min(_numeric.Maximum, number));
                }
                else
                {
                    _combo.SelectedValue = Convert.ToString(value);
                }
            }
        }

        public void SetControlType(bool numeric)
        {
            NumericMode = numeric;
            _numeric.Visible = numeric;
            _combo.Visible = !numeric;
        }

        public void ResetControl()
        {
            _auto.Checked = false;
            _combo.DataSource = null;
            _numeric.Minimum = 0;
            _numeric.Maximum = 100;
            _numeric.Value = 0;
            Default = null;
            Current = 0;
            SetControlType(true);
        }

        /// <summary>
        /// Sets the control up from the camera's capability (read as the JSON form SetDynamicControl takes)
        /// and shows the given value.
        /// </summary>
        public void Populate(LnrApi.NormalSettingCapability capability, string value = null)
        {
            dynamic setting = null;
            if (capability != null)
            {
                var xml = ConfigurationUtil.SerializeObjectIntoXml(capability, typeof(LnrApi.NormalSettingCapability));
                setting = ConfigurationUtil.GetJsonObjectFromXml(xml).NormalSettingCapability;
            }
            ConfigurationUtil.SetDynamicControl(Name, setting, this);
            if (value != null)
            {
                Value = value;
            }
        }
    }
}
