/*
 * Provides a grid cell that holds a decimal and edits it through the number up-down editing
 * control. When editing starts, the grid's current editing control is cached and seeded with the
 * cell's formatted value, clamped to the control's range. Text and NumericValue read the stored
 * Value until an edit has begun, and the cached control after that.
 */
using System.Windows.Forms;
using System;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    public class DataGridViewNumbericUpDownCell : DataGridViewTextBoxCell
    {
        #region Variables

        /// <summary>
        /// Stays null until the first edit; Text and NumericValue use it to choose between the
        /// stored Value and the live control.
        /// </summary>
        private DataGridViewNumbericUpDownEditingControl _editControl;

        #endregion

        #region Constructor

        public DataGridViewNumbericUpDownCell()
            : base()
        {
        }

        #endregion

        #region Public Methods

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // The grid creates its editing control from EditType, so this cast yields the control
            // type named there.
            _editControl = DataGridView.EditingControl as DataGridViewNumbericUpDownEditingControl;
            
            // The formatted value is parsed as a decimal, for example "42" to 42, and kept within the
            // control's range. Text that does not parse starts at the control's minimum.
            decimal initialValue;
            if (!decimal.TryParse(Convert.ToString(initialFormattedValue), out initialValue))
            {
                initialValue = _editControl.Minimum;
            }
            _editControl.Value = Math.Max(_editControl.Minimum, Math.Min(_editControl.Maximum, initialValue));
        }

        public override object Clone()
        {
            // Returns a fresh cell without copying Value or the cached control, so a clone starts
            // with no edit state.
            return new DataGridViewNumbericUpDownCell();
        }

        #endregion

        #region Public Properties

        public override Type EditType
        {
            get
            {
                return typeof(DataGridViewNumbericUpDownEditingControl);
            }
        }

        public override Type ValueType
        {
            get
            {
                return typeof(decimal);
            }
        }

        public override object DefaultNewRowValue
        {
            get
            {
                return 0;
            }
        }

        public string Text
        {
            get
            {
                // Before the first edit, the stored Value is given. After that, the live editing
                // control's text is returned instead.
                return _editControl == null ? Convert.ToString(Value) : _editControl.Text;
            }
        }

        public decimal NumericValue
        {
            get
            {
                if (_editControl == null)
                {
                    decimal value;
                    // A value that does not parse leaves value at 0, because TryParse sets its out
                    // parameter to zero on failure; for example, a null Value becomes an empty
                    // string and gives 0.
                    decimal.TryParse(Convert.ToString(Value), out value);
                    return value;
                }
                else
                {
                    return _editControl.Value;
                }
            }
        }

        #endregion
    }
}
