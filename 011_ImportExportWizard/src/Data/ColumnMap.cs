/*
 * Maps one source column to a destination field for a wizard combo box. It keeps the items it
 * lists (ComboBoxItem or Separator) and a list of field keys, which are matched by position.
 * AddColumns, AddMetaData and AddColumnSeparator must be called in matching order so that position
 * N in both lists names the same choice. The SelectedIndex and SelectedItem setters pick an item,
 * look up the field key at the matching position, and recompute the Unique and UniqueEnabled
 * flags. Required and secure counts build up only through AddMetaData and never decrease.
 */
using System;
using System.Collections.Generic;

namespace ImportExportWizard.Data
{
    public class ColumnMap
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ColumnMap() 
        { 
            _dataSetColumns = new List<Object>();
            _userDefinedMap = new List<UserDefinedData>();
            _metaData = new List<String>();
            // A fresh map offers the unique option; _unique starts false by default.
            _uniqueEnabled = true;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or sets the column
        /// </summary>
        public string Column
        {
            get { return _column; }
            set { _column = value; }
        }
        /// <summary>
        /// Gets or sets the user field id
        /// </summary>
        public int UserFieldId
        {
            get { return _userFieldId; }
            set { _userFieldId = value; }
        }
        /// <summary>
        /// Gets or sets the selected index
        /// </summary>
        public int SelectedIndex
        {
            get { return _selectedIndex; }
			set
			{
				// Negative indexes, such as -1 when a combo box clears its selection, are ignored
				// and leave the whole selection unchanged.
				if (value < 0)
				{
					return;
				}

				_selectedIndex = value;

				// The value must be below DataColumns.Count, or the list indexer throws.
				var comboBox = _dataSetColumns[_selectedIndex] as System.Windows.Controls.ComboBoxItem;

				if (comboBox == null)
				{
					comboBox = new System.Windows.Controls.ComboBoxItem();
					comboBox.Content = value;
					_selectedDataSetColumn = comboBox;
				}
				else
				{
					_selectedDataSetColumn = comboBox;
				}

				// The lookup runs only when both lists have the same length. For example, with
				// columns [A, B, Separator] and keys [firstname, lastname, "[Seperator]"], setting
				// 1 finds B at position 1 and selects the lastname key.
				if (_dataSetColumns.Count == _metaData.Count)
				{
					var metaDataIndex = 0;

					foreach(var index in _dataSetColumns)
					{
						var cBox = index as System.Windows.Controls.ComboBoxItem;
						if (cBox != null && cBox.Content.ToString().CompareTo(comboBox.Content.ToString()) == 0)
						{
							SelectedMetaDataColumn = _metaData[metaDataIndex];
							// The index is replaced by the first column whose text matches, so
							// with duplicate column names the earliest one wins.
							_selectedIndex = metaDataIndex;
							break;
						}
						
						metaDataIndex++;
					}
				}

				// Both flags are reset on every selection, so an ordinary field always ends
				// enabled and not unique.
				_uniqueEnabled = true;
				_unique = false;

				if (IsCredentialField() || comboBox.Content.ToString().CompareTo(Resources.StringResources.EmptyField) == 0 || comboBox.Content.ToString().CompareTo(Resources.StringResources.Picture) == 0)
				{
					_unique = false;

					// A credential id is the one credential-type field that is forced to unique;
					// it still cannot be toggled.
					if (comboBox.Content.ToString().CompareTo(Resources.StringResources.CredentialId) == 0)
					{
						_unique = true;
					}

					_uniqueEnabled = false;
				}
			}
        }
		/// <summary>
		/// Gets or sets the header column name 
		/// </summary>
		public string HeaderColumnName
		{
			get { return _headerColumnName; }
			set { _headerColumnName = value; }
		}
		/// <summary>
		/// Gets or sets the data colummns
		/// </summary>
		public List<Object> DataColumns
		{
			// The list is returned and replaced by reference, so callers that change it change
			// this map's position matching too.
			get { return _dataSetColumns; }
			set { _dataSetColumns = value; }
		}
		/// <summary>
		/// Gets or sets the metadata
		/// </summary>
		public List<string> MetaData
		{
			get { return _metaData; }
			set { _metaData = value; }
		}

		/// <summary>
		/// Gets the user defined list
		/// </summary>
		/// <returns></returns>
		public List<UserDefinedData> GetUserDefinedList()
		{
			// Returns the live list, which holds only the entries added as required or secure.
			return _userDefinedMap;
		}

		/// <summary>
		/// Adds the metadata
		/// </summary>
		/// <param name="metaData"></param>
		public void AddMetaData(string metaData)
		{
			// Adds a key that is neither required nor secure, so it goes only into the positional
			// key list.
			AddMetaData(metaData, 0, 0, String.Empty);
		}

		/// <summary>
		/// Returns required count
		/// </summary>
		public int RequiredCount
		{
			get { return _requiredCount; }
		}

		/// <summary>
		/// Return counts
		/// </summary>
		public int SecureCount
		{
			get { return _secureCount; }
		}

		/// <summary>
		/// If the selected column is required, return true
		/// </summary>
		/// <returns></returns>
		public bool SelectedFieldIsRequired()
		{
			var retValue = false;

			// With no required keys added, this is false without a scan. Otherwise the first
			// user-defined entry whose key equals the selected key decides the result.
			if (_requiredCount > 0)
			{
				foreach(var data in _userDefinedMap)
				{
					if (data.MetaDataColumnName.CompareTo(_selectedMetaDataColumn) == 0)
					{
						retValue = (data.Required == 1);
						break;
					}
				}
			}

			return retValue;
		}

		/// <summary>
		/// Add metadata
		/// </summary>
		/// <param name="metaData"></param>
		/// <param name="required"></param>
		/// <param name="secure"></param>
		public void AddMetaData(string metaData, int required, int secure, String columnName)
        {
            var data = new UserDefinedData();

            data.MetaDataColumnName = metaData;

            // Only the value 1 counts; any other number is treated as not required (and likewise
            // for secure below).
            if (required == 1)
            {
                _requiredCount++;
            }

            if (secure == 1)
            {
                _secureCount++;
            }

            data.Required = required;
            data.Secure = secure;
            data.ColumnName = columnName;

            // Plain keys stay out of the user-defined list, but every key still goes into
            // _metaData to keep positions aligned.
            if (secure == 1 || required == 1)
            {
                _userDefinedMap.Add(data);
            }

            _metaData.Add(metaData);
        }

        /// <summary>
        /// Add columns
        /// </summary>
        /// <param name="column"></param>
        public void AddColumns(string column)
        {
            var item = new System.Windows.Controls.ComboBoxItem();
            item.Content = column;
            _dataSetColumns.Add(item);
        }

        /// <summary>
        /// Add column separator
        /// </summary>
		public void AddColumnSeparator()
		{
			// Adds a placeholder key as well, so the two lists keep the same length past the
			// separator.
			_dataSetColumns.Add(new System.Windows.Controls.Separator());
			AddMetaData("[Seperator]");
		}

        /// <summary>
        /// Gets or sets the unique value
        /// </summary>
        public bool Unique
        {
            get { return _unique; }
            set { _unique = value; }
        }

        /// <summary>
        /// Return whether the unique menuitem isenabled
        /// </summary>
        public bool UniqueEnabled
        {
			get { return _uniqueEnabled; }
			set { _uniqueEnabled = value; }
        }

        /// <summary>
        /// Return true if the field has unique personnel information
        /// </summary>
        public bool HasUniquePersonInformation
        {
            // True only when unique is set and the selected key belongs to the Person data set.
            get { return IsUniquePersonField(); }
        }

        /// <summary>
        /// Return true if the field has credential information
        /// </summary>
        public bool HasCredentialInformation
        {
            get { return IsCredentialField(); }
        }

        /// <summary>
        /// Return true if the field is a photo
        /// </summary>
        public bool IsPhoto
        {
            get { return _isPhoto; }
        }

        /// <summary>
        /// Get/Set selected metadata column
        /// </summary>
        public string SelectedMetaDataColumn
        {
            get { return _selectedMetaDataColumn; }
            set 
            { 
                // The value must not be null, since CompareTo is called on it.
                var isValid = true;
                _isPhoto = false;

                if (value.CompareTo("[Person].[picture]") == 0)
                {
                    _isPhoto = true;
                }

                if (value.Contains("[userdefined]"))
                {
                    // On failure the check has already reset the selection to the empty field and
                    // the "[]" key, so the assignment below is skipped.
                    if(!CheckForValidUserDefinedField())
                    {
                        isValid = false;
                    }
                        
                }

                if (isValid)
                {
                    _selectedMetaDataColumn = value;
                }
            }
        }

        /// <summary>
        /// Check for a valid User Defined Field
        /// </summary>
        /// <returns></returns>
        private Boolean CheckForValidUserDefinedField()
        {
            Boolean isValid = false;

            // Looks for a ComboBoxItem whose text equals that of the selected item. Separators are
            // skipped. If nothing matches, including when the list has no items, the selection
            // falls back to the empty field.
            foreach (var index in _dataSetColumns)
            {
                var userDefinedItem = index as System.Windows.Controls.ComboBoxItem;
                if (userDefinedItem == null)
                {
                    continue;
                }
                var userDefinedColumn = userDefinedItem.Content.ToString();

                // _selectedDataSetColumn must already be a ComboBoxItem here; both setters ensure
                // this before they read the key.
                userDefinedItem = _selectedDataSetColumn as System.Windows.Controls.ComboBoxItem;
                String selectedColumn = userDefinedItem.Content.ToString();

                if (userDefinedColumn.CompareTo(selectedColumn) == 0)
                {
                    isValid = true;
                    break;
                }
            }

            if (!isValid)
            {
                var item = new System.Windows.Controls.ComboBoxItem();
                item.Content = Resources.StringResources.EmptyField;
                _selectedDataSetColumn = item;
                _uniqueEnabled = false;
                _unique = false;
                _selectedMetaDataColumn = "[]";
            }

            return isValid;
        }

        /// <summary>
        /// Return true if it is a unique, excluding Credential.
        /// </summary>
        private Boolean IsUniquePersonField()
        {
            Boolean isUnique = false;

            // The short-circuit means the selected key is read only when unique is set.
            if ((_unique) && (_selectedMetaDataColumn.Contains("[Person]")))
            {
                isUnique = true;
            }

            return isUnique;
        }

        /// <summary>
        /// Returns true if the field is credential information
        /// </summary>
        /// <returns></returns>
        private Boolean IsCredentialField()
        {
            Boolean isCredential = false;

            // A selection that is not a ComboBoxItem never counts as a credential field.
            var comboBox = _selectedDataSetColumn as System.Windows.Controls.ComboBoxItem;

            if (comboBox != null)
            {
                // Matching uses the localized resource labels, not the field keys. Access level
                // uses Contains, so any label that includes that text counts.
                if (comboBox.Content.ToString().CompareTo(Resources.StringResources.CredentialId) == 0 ||
                    comboBox.Content.ToString().CompareTo(Resources.StringResources.IssueCode) == 0 ||
                    comboBox.Content.ToString().CompareTo(Resources.StringResources.UseExtendedStrikeHeldTimes) == 0 ||
                    comboBox.Content.ToString().CompareTo(Resources.StringResources.APBExempt) == 0 ||
                    comboBox.Content.ToString().CompareTo(Resources.StringResources.ActiveFrom) == 0 ||
                    comboBox.Content.ToString().CompareTo(Resources.StringResources.ActiveTo) == 0 ||
                    comboBox.Content.ToString().Contains(Resources.StringResources.AccessLevel) ||
                    comboBox.Content.ToString().CompareTo(Resources.StringResources.Pin) == 0)
                {
                    isCredential = true;
                }
            }

            return isCredential;
        }

        /// <summary>
        /// Get/Set the _selectedDataSetColumn item
        /// </summary>
        public object SelectedItem
        {
            get { return _selectedDataSetColumn; }
            set
            {
                if (value == null)
                {
                    // Null becomes the localized empty-field label, which is then wrapped in a new
                    // ComboBoxItem below.
                    value = Resources.StringResources.EmptyField;
                }

				var previousItem = _selectedDataSetColumn as System.Windows.Controls.ComboBoxItem;
				var transferObject = value as System.Windows.Controls.ComboBoxItem;

				if (transferObject == null)
				{
					transferObject = new System.Windows.Controls.ComboBoxItem();
					transferObject.Content = value;
					_selectedDataSetColumn = transferObject;
				}
				else
				{
					_selectedDataSetColumn = value;
				}
				

				//This is to fix the issue in IE.  When you have two credentials belonging to the same person, it create two CredentialIds in IE.
				//Check to make sure IE users do not have this issue with two Credential ID's
				var cBox = _selectedDataSetColumn as System.Windows.Controls.ComboBoxItem;
				// Moving away from a credential id clears unique; the enabled flag is set again
				// further down.
				if (_selectedDataSetColumn != null && transferObject != null && previousItem != null)
				{
					if (previousItem.Content.ToString().CompareTo(Resources.StringResources.CredentialId) == 0 &&
						transferObject.Content.ToString().CompareTo(Resources.StringResources.CredentialId) != 0)
					{
						_unique = false;
						_uniqueEnabled = false;
					}
				}
			
                // Also allows one more column than keys, when a column was just added. In that
                // case the index guard below stops the loop from reading past the key list.
                if ((_dataSetColumns.Count == _metaData.Count) || (_dataSetColumns.Count - 1 == _metaData.Count)) //CheckSum the edge case when the new item is added
                {
                    var metaDataIndex = 0;

                    foreach (var index in _dataSetColumns)
                    {
                        var comboBxItem = index as System.Windows.Controls.ComboBoxItem;
                        if (metaDataIndex < _metaData.Count && comboBxItem != null && comboBxItem.Content.ToString().CompareTo(transferObject.Content.ToString()) == 0)
                        {
                            SelectedMetaDataColumn = _metaData[metaDataIndex];
                            _selectedIndex = metaDataIndex;
                            break;
                        }

                        metaDataIndex++;
                    }
                }

                // Unlike SelectedIndex, this setter keeps the current unique value for ordinary
                // fields and changes it only for credential or empty selections.
                _uniqueEnabled = true;

                if (IsCredentialField() || (cBox != null && cBox.Content.ToString().CompareTo(Resources.StringResources.EmptyField) == 0))
                {
                    _unique = false;

                    // cBox cannot be null here, because both branches of the condition need the
                    // selection to be a ComboBoxItem.
                    if (cBox.Content.ToString().CompareTo(Resources.StringResources.CredentialId) == 0)
                    {
                        _unique = true;
                    }

                    _uniqueEnabled = false;
                }
            }
        }
        #endregion Properties

        #region Variable Declarations

        private String _column;
        private int _userFieldId;
		private int _selectedIndex;
		private string _headerColumnName;
		/// <summary>
		/// Each entry is a ComboBoxItem or a Separator, at the same position as its key in
		/// _metaData.
		/// </summary>
		private List<Object> _dataSetColumns;
		private List<string> _metaData;
		/// <summary>
		/// Holds only the entries that are required or secure, in the order they were added.
		/// </summary>
		private List<UserDefinedData> _userDefinedMap;
        private int _requiredCount;
        private int _secureCount;
        private Boolean _unique;
        private Boolean _uniqueEnabled;
        private Boolean _isPhoto;
        private String _selectedMetaDataColumn;
        /// <summary>
        /// Once either selection setter runs, this is always a ComboBoxItem; it is null before
        /// then.
        /// </summary>
        private Object _selectedDataSetColumn;

        #endregion Variable Declarations
    }
}
