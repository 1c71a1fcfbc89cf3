/*
 * Implements the editing control that a grid hosts for the number up-down cell, as a NumericUpDown
 * that reports back to the grid. Any change to Value marks the control changed and flags the
 * grid's current cell dirty so the grid commits it. The grid reference set through
 * EditingControlDataGridView is what OnValueChanged uses.
 */
using System;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    public class DataGridViewNumbericUpDownEditingControl : NumericUpDown, IDataGridViewEditingControl
    {
        #region Variables

        private DataGridView _dataGridViewControl;
        private bool _valueChanged = false;
        private int _rowIndex = -1;

        #endregion

        #region Constructor

        public DataGridViewNumbericUpDownEditingControl()
            : base()
        {
            DecimalPlaces = 0;
            UpDownAlign = LeftRightAlignment.Right;
            // Whole numbers only, and ReadOnly blocks typed text, so the value changes through the
            // up/down buttons and arrow keys.
            ReadOnly = true;
        }

        #endregion

        #region IDataGridViewEditingControl Implementation

        void IDataGridViewEditingControl.ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            Width = 100; // to give some bigger space while editing
            // The range is reset to 0 through 100 each time a cell style is applied; the cell
            // clamps its starting value against Minimum and Maximum.
            Minimum = 0;
            Maximum = 100;
        }

        DataGridView IDataGridViewEditingControl.EditingControlDataGridView
        {
            get { return _dataGridViewControl; }
            set { _dataGridViewControl = value; }
        }

        object IDataGridViewEditingControl.EditingControlFormattedValue
        {
            get
            {
                return Value;
            }
            set
            {
                // A value of any other type, such as a string, is ignored and leaves Value
                // unchanged.
                if (value is decimal)
                    Value = (decimal)value;
            }
        }

        int IDataGridViewEditingControl.EditingControlRowIndex
        {
            get { return _rowIndex; }
            set { _rowIndex = value; }
        }

        bool IDataGridViewEditingControl.EditingControlValueChanged
        {
            get { return _valueChanged; }
            set { _valueChanged = value; }
        }

        bool IDataGridViewEditingControl.EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Claiming every key keeps the arrow keys with the control instead of letting the grid
            // move to another cell.
            return true;
        }

        Cursor IDataGridViewEditingControl.EditingPanelCursor
        {
            get { return base.Cursor; }
        }

        object IDataGridViewEditingControl.GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            // Returns the value as a string, for example 42 becomes "42", while
            // EditingControlFormattedValue returns the decimal itself.
            return Value.ToString();
        }

        void IDataGridViewEditingControl.PrepareEditingControlForEdit(bool selectAll)
        {
        }

        bool IDataGridViewEditingControl.RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            _valueChanged = true;
            _dataGridViewControl.NotifyCurrentCellDirty(true);
            base.OnValueChanged(e);
        }

        #endregion
    }
}
