using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Forms = System.Windows.Forms;
using CommonUtilities.Diagnostics;
using ImportExportWizard.Factories;
using ImportExportWizard.Presenter;
using CommonUtilities.Interfaces;
using System.Globalization;
using ImportExportWizard.Data;
using CommonUtilities;
using CommonUtilities.Data;
using CommonUtilities.General;
using CommonUtilities.SystemClasses;

namespace ImportExportWizard.Views
{
    /// <summary>
    /// Interaction logic for ExportPage.xaml
    /// </summary>
    public partial class ExportPage : Page, IView
    {

        #region Members

        /// <summary>
        /// Presenter reference
        /// </summary>            
        private ImportExportWizardPresenter _presenter;

        /// <summary>
        /// Static flag for page previously loaded
        /// </summary>          
        private static bool _pagePreviouslyLoaded = false;

        /// <summary>
        /// For listview highlighting functionality
        /// </summary>
        private ListViewHighlightedSelection<ColumnMap> _listViewHighlightedSelection;

        /// <summary>
        /// The branding metadata
        /// </summary>
        private CommonUtilities.Branding.BrandingMetaData _brandingMetaData; 

        /// <summary>
        /// Data set template holds all info needed for export
        /// </summary>
        private DataSetTemplate _dataSetTemplate;

        /// <summary>
        /// Save or load template file path
        /// </summary>
        private string _templateFile;

       /// <summary>
       /// This pointer used for validation
       /// </summary>
        private static ExportPage _this = null;

        /// <summary>
        /// List of user defined fields used to validate permissions
        /// </summary>
        private List<UserDefinedData> _userDefinedList;

        #endregion

        #region Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public ExportPage()
        {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Initialize page with defaults
        /// </summary>
        private void Initialize()
        {
            // The static reference lets the static Validated method reach the most recently
            // constructed page; a second page instance replaces it.
            _this = this;

            // get presenter from factory
            _presenter = PresenterFactory.GetPresenter(this);

            // Must be loaded before OnPageLoaded, which formats the Field column header with the
            // product name.
            _brandingMetaData = ImportExportWizardPresenter.LoadMetadataConfiguration();

            // populate the export list with the metadata columns
            PopulateExportList();

            // populate date and delimeter comboboxes
            PopulateDateCombo();
            // Runs before the flag check so both combos have items before SetControlsFromDataSet
            // later selects within them.
            PopulateDelimeter();
            // The flag is static and set only on unload, so the header box defaults to checked
            // only on the first visit; later visits restore the saved value.
            if (!_pagePreviouslyLoaded)
            {
                // first time is checked 
                _saveHeaderCheckBox.IsChecked = true;
            }

            // create highlight function for changing listview colors
            _listViewHighlightedSelection = new ListViewHighlightedSelection<ColumnMap>(_exportListView);

            // hook listener to determine when panel listview has finished loading and so
            // we can change colors
            _exportListView.ItemContainerGenerator.StatusChanged += new EventHandler(ItemContainerGenerator_StatusChanged);

        }

        /// <summary>
        /// Populate known delimeters
        /// </summary>
        private void PopulateDelimeter()
        {
            _delimeterComboBox.Items.Add(new Delimeter(ImportExportWizard.Resources.StringResources.CommaDelimeter, ','));
            _delimeterComboBox.Items.Add(new Delimeter(ImportExportWizard.Resources.StringResources.SemiColonDelimeter, ';'));
            _delimeterComboBox.Items.Add(new Delimeter(ImportExportWizard.Resources.StringResources.TabDelimeter, '\t'));
            _delimeterComboBox.Items.Add(new Delimeter(ImportExportWizard.Resources.StringResources.SpaceDelimeter, ' '));
            _delimeterComboBox.Items.Add(new Delimeter(ImportExportWizard.Resources.StringResources.PipeDelimeter, '|'));
            _delimeterComboBox.Items.Add(new Delimeter(ImportExportWizard.Resources.StringResources.ExclamationDelimeter, '!'));
            _delimeterComboBox.Items.Add(new Delimeter(ImportExportWizard.Resources.StringResources.TildeDelimeter, '~'));
            _delimeterComboBox.Items.Add(new Delimeter(ImportExportWizard.Resources.StringResources.CarrotDelimeter, '^'));
            // Comma is the default; SetControlsFromDataSet reselects by character when returning
            // or loading a template.
            _delimeterComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Populate the date format from the server
        /// </summary>
        private void PopulateDateCombo()
        {
            // both of these calls dates differently and 
            //  each needs to have support
            SortedSet<String> dateSet = new SortedSet<String>();

            // get standardized patterns based on invariant (similar to en-US)
            dateSet.UnionWith(DateTimeFormatInfo.InvariantInfo.GetAllDateTimePatterns('G'));

            // get dates from current os (probably the same as en-US or possibly UK)
            dateSet.UnionWith(CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns('G'));

            // set the culture displayed dates to default
            string defaultSelection = CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns('G').ToList<string>()[0];

            // look in panel data and see if we have dates
            if (String.Compare(_presenter.PanelLanguageCode, CultureInfo.CurrentCulture.Name, true) != 0)
            {
                // get them from panel
                CultureInfo panelCulture = new CultureInfo(_presenter.PanelLanguageCode);
                // Patterns from the panel culture are merged only when it differs from the OS
                // culture, so the list holds invariant, OS and panel patterns without duplicates.
                dateSet.UnionWith(panelCulture.DateTimeFormat.GetAllDateTimePatterns('G'));

                // re-set our sort since there was panel provided data
                defaultSelection = defaultSelection = panelCulture.DateTimeFormat.GetAllDateTimePatterns('G').ToList<string>()[0];
            }

            //pre-populate date format dropdown
            _dateFormatComboBox.ItemsSource = dateSet;

            // select the already selected one that the presenter has
            _dateFormatComboBox.SelectedItem = defaultSelection;
        }

        /// <summary>
        /// Populate the export list with metadata columns
        /// </summary>
        private void PopulateExportList()
        {
            // get columns from meta data based on what we are exporting
            _dataSetTemplate = _presenter.GetDataTemplate(OperationPage.DataSetSelection);

            // initalize the listbox column names available
            List<ColumnMap> columns = _dataSetTemplate.GetColumnMap();
            foreach (ColumnMap col in columns)
            {
                // The list view holds the same ColumnMap objects as the template, so edits in the
                // grid change the template directly.
                _exportListView.Items.Add(col);
            }
        }

        /// <summary>
        /// Selection changed for combo box
        /// Need to be able to be select empty field 
        /// So have to handle mouse over rather then combo selection changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnSelectionChanged(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Combo box selection event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnComboSelectionChanged(object sender, RoutedEventArgs e)
        {

            // if the selection has changed for the meta data columns
            // we need to change the header field housing
            // the meta data fields

            // get the selected combo box
            ComboBox comboBox = sender as ComboBox;
            ColumnMap columnMap = null;
            if (comboBox != null)
            {
                // The combo lives in a cell template, so its DataContext is the row's ColumnMap.
                columnMap = comboBox.DataContext as ColumnMap;
            }

            // if have a valid column map
            if (columnMap != null)
            {
                // get the userdefined list
                foreach (object item in comboBox.Items)
                {
                    // we need to get the selected one                    
                    ComboBoxItem comboBoxItem = item as ComboBoxItem;
                    if (comboBoxItem != null)
                    {
                        // if these are the same then we have the proper columnmap
                        string name = comboBoxItem.Content as string;
                        
                        // if is original or is empty field
                        if (columnMap.HeaderColumnName.CompareTo(name) == 0 || columnMap.HeaderColumnName.CompareTo(string.Empty) == 0)
                        {
                            // get the new selected item in the combo box
                            ComboBoxItem newSelection = comboBox.SelectedItem as ComboBoxItem;
                            if (newSelection != null)
                            {
                                // this value represents the sql data that we need to pass to server
                                string sqlMetaDataName = newSelection.Content as string;
                                // if is empty field then we need to set it to empty
                                if (sqlMetaDataName.CompareTo(ImportExportWizard.Resources.StringResources.EmptyField) == 0)
                                {
                                    // Choosing the empty entry stores an empty header name, which
                                    // the next check treats like the original so the row can be
                                    // changed again.
                                    columnMap.HeaderColumnName = string.Empty;
                                }
                                else
                                {
                                    // otherwise it gets the normal name
                                    columnMap.HeaderColumnName = sqlMetaDataName;
                                }
                            }

                            // very important that this refresh to update
                            // the header column
                            _exportListView.Items.Refresh();
                            // Only the first matching item is processed, so a single selection
                            // change updates the header once.
                            break;
                        }

                    }
                }
            }
        }

        void OnListViewSelectionChanged(object sender, RoutedEventArgs e)
        {
            // if have enough items allow deletion
            if (_exportListView.SelectedIndex != -1 && _exportListView.Items.Count > 1)
            {
                // Never disables here; disabling is left to the bound SelectionChanged handler and
                // to the delete handler.
                DeleteHyperlinkEnable(true);
            }
        }

        /// <summary>
        /// Enable or disable the headerlink
        /// </summary>
        /// <param name="enable"></param>
        private void DeleteHyperlinkEnable(bool enable)
        {
            _deleteButton.IsEnabled = enable;            
        }

        private void AddHyperlinkEnable(bool enable)
        {
            _addButton.IsEnabled = enable;
        }


        /// <summary>
        /// On a return visit the presenter's saved dataset replaces the one built in the
        /// constructor before the controls are filled.
        /// </summary>
        void OnPageLoaded(object sender, RoutedEventArgs e)
        {
            // this should always start as disabled
            DeleteHyperlinkEnable(false);

            // if previously loaded we need to get the current dataset and
            // update fields with it
            if (_pagePreviouslyLoaded)
            {
                // get the current dataset
                _dataSetTemplate = _presenter.CurrentDataSet;
                
                // apply dataset settings to controls
                SetControlsFromDataSet();
            }

            // update layout
            if (_dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.Export_Events)
            {
                _exportLayoutLabel.Content = ImportExportWizard.Resources.StringResources.ExportEvents;
            }
            else if (_dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.Export_PersonAndCard)
            {
                _exportLayoutLabel.Content = ImportExportWizard.Resources.StringResources.ExportPersonsAndCredentials;
            }
            
            // update header with correct name
            GridView gridView = _exportListView.View as GridView;
            GridViewColumnCollection columns = gridView.Columns;
        
            // Index 2 is the Field column in the XAML GridView; reordering columns there breaks
            // this.
            columns[2].Header = string.Format(ImportExportWizard.Resources.StringResources.BrandField, _brandingMetaData.ProductName);
        }

        void OnPageUnloaded(object sender, RoutedEventArgs e)
        {
            // save the user data to service
            _dataSetTemplate.DateFormat = _dateFormatComboBox.SelectedItem as string;
            // Assumes a delimiter is always selected, which holds because index 0 is selected at
            // population and selection is only moved, never cleared.
            Delimeter delimeter = _delimeterComboBox.SelectedValue as Delimeter;
            _dataSetTemplate.ColumnDelimeter = delimeter.DelimeterValue;
            // IsChecked is nullable; the checkbox is not three-state, so Value is set here.
            _dataSetTemplate.IncludeHeader = _saveHeaderCheckBox.IsChecked.Value;

            // Handing the dataset to the presenter is what lets the next visit restore it.
            _presenter.CurrentDataSet = _dataSetTemplate;

            // Set last so that only a page that has saved its data is treated as previously
            // loaded.
            _pagePreviouslyLoaded = true;
        }

        /// <summary>
        /// Shows progress on a background operation
        /// </summary>
        /// <param name="progress"></param>
        public void DisplayProgress(Progress progress)
        {
        }
        /// <summary>
        /// dispay general message to the user
        /// </summary>
        /// <param name="results"></param>
        public void DisplayGeneralMessage(Results results)
        {
            MessageBox.Show(results.Message, MainFrameWindow.GetTitle(), MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// redirect upon comms failure
        /// </summary>
        public void ReDirectOnCommunicationsError()
        {
            MainFramePage.NavigateToLogin();
        }

        /// <summary>
        /// User wants to save the header off
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnSaveHeader_Checked(object sender, RoutedEventArgs e)
        {
            _dataSetTemplate.IncludeHeader = _saveHeaderCheckBox.IsChecked.Value;
        }

        /// <summary>
        /// Using the datasettemplate object apply values to the controls
        /// </summary>
        private void SetControlsFromDataSet()
        {
            // initalize list
            if (_exportListView.Items.Count > 0)
            {
                // Only rebuilt when rows already exist; the rows are refilled from the current
                // template so loaded or restored columns replace the old ones.
                _exportListView.Items.Clear();
                List<ColumnMap> columns = _dataSetTemplate.GetColumnMap();
                foreach (ColumnMap col in _dataSetTemplate.GetColumnMap())
                {
                    _exportListView.Items.Add(col);
                }
            }

            // save header
            _saveHeaderCheckBox.IsChecked = _dataSetTemplate.IncludeHeader;

            // date format
            foreach (string dateValue in _dateFormatComboBox.Items)
            {
                if (dateValue.CompareTo(_dataSetTemplate.DateFormat) == 0)
                {
                    // Selection changes only when the saved format is among the offered patterns;
                    // otherwise the current default stays.
                    _dateFormatComboBox.SelectedItem = _dataSetTemplate.DateFormat;
                }
            }

            // delimeter
            for (int index = 0; index < _delimeterComboBox.Items.Count; ++index)
            {
                Delimeter delimeter = _delimeterComboBox.Items[index] as Delimeter;
                // Matches by character, not by object, since the template holds only the delimiter
                // value.
                if (delimeter.DelimeterValue.CompareTo(_dataSetTemplate.ColumnDelimeter) == 0)
                {
                    _delimeterComboBox.SelectedIndex = index;
                    break;
                }
            }

        }

        /// <summary>
        /// Load from a template the selections on the controls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnLoadTemplate_Click(object sender, RoutedEventArgs e)
        {
            Forms.OpenFileDialog saveDlg = new Forms.OpenFileDialog();
            saveDlg.AddExtension = true;
            saveDlg.InitialDirectory = User.GetLoggedOnUserPersonalFolderPath();
            saveDlg.Filter = ImportExportWizard.Resources.StringResources.TemplateFileFilter;
            saveDlg.DefaultExt = ImportExportWizard.Resources.StringResources.tmplExt;
            saveDlg.ShowDialog();
            // A cancelled dialog leaves FileName empty, which skips loading below.
            _templateFile = saveDlg.FileName;
            if (saveDlg.FileName != string.Empty)
            {
                // Captured before loading so a template for a different dataset type can be
                // rejected.
                ImportExportConstants.DATASET dataset = _dataSetTemplate.DataSetSelection;

                // validate the template inculding all pages
                DataSetTemplate loadedDataSet = _presenter.LoadTemplate(_templateFile);

                // if they differ by culture
                if (loadedDataSet.TemplateCultureMatchesSelected == false)
                {
                    // The user may still cancel here before the template is applied.
                    MessageBoxResult result = MessageBox.Show(ImportExportWizard.Resources.StringResources.TemplateSaveWithDifferentCulture, MainFrameWindow.GetTitle(), MessageBoxButton.OKCancel);
                    if(result == MessageBoxResult.Cancel)
                    {
                        // stop and return
                        return;
                    }
                }

                if (loadedDataSet.TemplateValid == true)
                {
                    // Templates from another dataset type are refused, leaving the current layout
                    // unchanged.
                    if(dataset != loadedDataSet.DataSetSelection)
                    {
                        MessageBox.Show(ImportExportWizard.Resources.StringResources.TemplateValidationFailed, MainFrameWindow.GetTitle(), MessageBoxButton.OK, MessageBoxImage.Stop);
                        return;
                    }
                    else
                    {
                        // set the member to the loaded data set
                        _dataSetTemplate = loadedDataSet;

                        // apply datasettemplate object to the controls
                        SetControlsFromDataSet();
                    }
                  
                }
                else
                {
                    MessageBox.Show( loadedDataSet.ErrorMessage, MainFrameWindow.GetTitle());
                }
            }
            // Runs even when nothing was loaded, so a template of 100 or more columns disables
            // adding further rows.
            if (_exportListView.Items.Count >= ImportExportConstants.MAX_COLUMNS)
            {
                AddHyperlinkEnable(false);
            }
        }

        /// <summary>
        /// Save to a template the selections on the controls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnSaveTemplate_Click(object sender, RoutedEventArgs e)
        {     
           // get file
            Forms.SaveFileDialog saveDlg = new Forms.SaveFileDialog();
            saveDlg.AddExtension = true;
            saveDlg.InitialDirectory = User.GetLoggedOnUserPersonalFolderPath();
            saveDlg.Filter = ImportExportWizard.Resources.StringResources.TemplateFileFilter;
            saveDlg.DefaultExt = ImportExportWizard.Resources.StringResources.tmplExt;
            saveDlg.ShowDialog();

            // Unlike loading, this does not skip an empty file name when the dialog is cancelled.
            _templateFile = saveDlg.FileName;

            // get delimeter
            Delimeter delimeter = _delimeterComboBox.SelectedValue as Delimeter;

            // _dataSetTemplate holds the columnmap object
            _dataSetTemplate.ColumnDelimeter = delimeter.DelimeterValue;
            // The controls are copied into the template first so the saved file matches what is
            // shown.
            _dataSetTemplate.DateFormat = _dateFormatComboBox.SelectedValue as string;
            _dataSetTemplate.IncludeHeader = _saveHeaderCheckBox.IsChecked.Value;

            // save it out
            _presenter.SaveTemplate(_templateFile, _dataSetTemplate);
        }

        /// <summary>
        /// Add a column hyperlink clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnHyperlinkAddClick(object sender, RoutedEventArgs e)
        {
            // The presenter appends the row to the template, so the last column map is the new
            // one.
            _presenter.AddDataMappingRow(_dataSetTemplate);
            List<ColumnMap> columns = _dataSetTemplate.GetColumnMap();
            _exportListView.Items.Add(columns[columns.Count - 1]);

            // see if we have 100 columns in the export
            if (_exportListView.Items.Count >= ImportExportConstants.MAX_COLUMNS)
            {
                // disable adding more
                AddHyperlinkEnable(false);
            }
        }

        /// <summary>
        /// Delete row hyperlink clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnHyperlinkDeleteClick(object sender, RoutedEventArgs e)
        {
            // if we have enough items to delete this one
            if (_exportListView.Items.Count > 1)
            {
                // remove the columnmap based on the one that is selected in the listview
                ColumnMap columnMap = _exportListView.SelectedItem as ColumnMap;
                // Removes from the template's own list, so the deletion carries into save and
                // export.
                _dataSetTemplate.GetColumnMap().Remove(columnMap);

                // remove it from the list view
                _exportListView.Items.Clear();

                // re-add them 
                List<ColumnMap> columns = _dataSetTemplate.GetColumnMap();

                // Columns are renumbered from 1 after removal: deleting column 2 of 4 makes the
                // old 3 and 4 become 2 and 3.
                int index = 1;
                foreach (ColumnMap col in columns)
                {
                    // update the column number index
                    col.Column = index.ToString();

                    // only update it if is headername already doesn't 
                    // have a user name as the title for the column
                    if (col.HeaderColumnName.Contains(ImportExportWizard.Resources.StringResources.Column))
                    {
                        // update the primary index for the column header
                        col.HeaderColumnName = string.Format(ImportExportWizard.Resources.StringResources.ColumnNumber, index);
                    }
                    // Default names that contain the Column text are renamed to the new number;
                    // names the user chose keep their text.
                    _exportListView.Items.Add(col);
                    index += 1;
                }

                // see if we have enough to delete
                if (_exportListView.Items.Count <= 1)
                {
                    // At least one column must remain, so deleting stops at one row.
                    DeleteHyperlinkEnable(false);
                }
            }

            // see if we still have less than 100 columns in the export
            if (_exportListView.Items.Count < ImportExportConstants.MAX_COLUMNS)
            {
                // we are still below 100 columns so we can
                // allow to add 1 more
                AddHyperlinkEnable(true);
            }
        }

        /// <summary>
        /// Called during navigation on click to determine if have any 
        /// columns that are valid
        /// </summary>
        /// <returns></returns>
        public static bool Validated()
        {
            bool ret = false;
            // Uses the static page reference, so it reflects whichever page was built last.
            List<ColumnMap> columns = _this._dataSetTemplate.GetColumnMap();
            // make sure have at least 1 column that is not blank
            foreach (ColumnMap col in columns)
            {
                // A column whose selection is the literal [] counts as blank; one non-blank column
                // is enough to pass.
                if (col.SelectedMetaDataColumn.CompareTo("[]") != 0)
                {
                    ret = true;
                    break;
                }
            }
            
            // if not valid then false
            if (!ret)
            {
                MessageBox.Show(ImportExportWizard.Resources.StringResources.ValidationFailedWithOneBlankColumn, MainFrameWindow.GetTitle());
                return ret;
            }

            // validate user defined
            ret = _this.ValidateUserDefinedFieldPermissions();

            // if one or more columns exported belong to the person or credential table
            //  we need to check the export permissions
            if (_this._dataSetTemplate.HasCredentialInformation)
            {
                // validate permissions for export card and person
                if (_this._presenter.HasFullExportPersonAndCredentialPermissions() == false)
                {
                    // do not have permission to export both the person and credential
                    ret = false;
                    // Reached only when the user defined check may already have set ret; this
                    // check can still turn it false but never back to true.
                    MessageBox.Show(ImportExportWizard.Resources.StringResources.InsufficientPermissionExportPersonCard, MainFrameWindow.GetTitle());
                }
            }
            return ret;
        }

        /// <summary>
        /// Checks columns for exporting to determine if user 
        /// has sufficient permissions for those user defined fields
        /// </summary>
        /// <returns></returns>
        private bool ValidateUserDefinedFieldPermissions()
        {
            bool ret = true;

            if (_userDefinedList == null)
            {
                // The list is reused between checks and cleared each time so stale secure fields
                // do not carry over.
                _userDefinedList = new List<UserDefinedData>();
            }

            _userDefinedList.Clear();

            // get master user defined list
            List<ColumnMap> masterColumns = _dataSetTemplate.GetColumnMap();
            // Every ColumnMap is assumed to carry the same master list, so the first column's list
            // and secure count are used; an empty column map throws here.
            List<UserDefinedData> userDefinedMasterList = masterColumns[0].GetUserDefinedList();

            // now get the secure ones
            if (masterColumns[0].SecureCount > 0)
            {
                foreach (UserDefinedData userDefinedData in userDefinedMasterList)
                {
                    // Only fields with Secure equal to 1 need a permission check.
                    if (userDefinedData.Secure == 1)
                    {
                        _userDefinedList.Add(userDefinedData);
                    }
                }

                // now iterate over the columnmap and compare
                foreach (ColumnMap col in _dataSetTemplate.GetColumnMap())
                {
                    // now iterate over the userdefinedlist for secure items
                    foreach (UserDefinedData userDefinedData in _userDefinedList)
                    {
                        // A later column can overwrite a failed result with a passing one, since
                        // ret is reassigned for each match.
                        if (userDefinedData.MetaDataColumnName.CompareTo(col.SelectedMetaDataColumn) == 0)
                        {
                            // we now have to validate user permissions for the service panel
                            ret = _presenter.HasViewOrBetterForUserDefinedFields();
                            if (!ret)
                            {
                                // error return false and stop
                                MessageBox.Show(ImportExportWizard.Resources.StringResources.ReadPermissionsRequiredForUserDefinedFields, MainFrameWindow.GetTitle());
                            }
                            // Stops after the first matching secure field for this column and
                            // moves to the next column.
                            break;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Function called when the underlying data row item selection has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnExportListView_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Highlighting is refreshed before the delete button state is decided.
            _listViewHighlightedSelection.OnPanelSelectionChanged(e);

            // Deleting needs a selected row and at least two rows, since the last column cannot be
            // removed.
            if (_exportListView.Items.Count > 1 && _exportListView.SelectedItems.Count > 0)
                DeleteHyperlinkEnable(true);
            else
                DeleteHyperlinkEnable(false);

        }

        /// <summary>
        /// Event handler for when the item container is finished loading
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ItemContainerGenerator_StatusChanged(object sender, EventArgs e)
        {
            // Reapplies highlighting with no row selected each time the containers are
            // regenerated, such as after a refresh.
            _listViewHighlightedSelection.HighlightSelection(-1);
        }

        /// <summary>
        /// Raises when the drop down combobox closes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnDropDownClosed(object sender, EventArgs e)
        {
            // Refreshing after the drop down closes updates the header shown in the row even when
            // the selection did not change.
            _exportListView.Items.Refresh();
        }

        #endregion
    }
}
