/*
 * Runs the import step of a WPF wizard. It shows the column map of the chosen dataset template as
 * list rows, lets the user edit, add and delete rows, and lets them pick a date pattern, delimiter
 * and header option. The whole setup can be loaded from or saved to a template file through the
 * presenter. _dataSetTemplate is the state every handler shares; on unload it goes back to the
 * presenter, and a static flag makes the next page instance restore from it. The static Validated
 * checks the mapping through _this and shows one message box per broken rule.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using CommonUtilities.Data;
using CommonUtilities.General;
using ImportExportWizard.Data;
using System.Globalization;
using CommonUtilities.Branding;
using CommonUtilities.SystemClasses;
using CommonUtilities.Interfaces;
using System.Linq;
using ImportExportWizard.Factories;
using ImportExportWizard.Presenter;
using ImportExportWizard.Resources;

namespace ImportExportWizard.Views
{
    public partial class ImportPage : Page, IView
    {
        /// <summary>
        /// Obtained in Initialize before any Populate call, because PopulateImportList and
        /// PopulateDateCombo both query it.
        /// </summary>
        private ImportExportWizardPresenter _presenter;
        /// <summary>
        /// Static, so it outlives a single page instance: it stays false until the first
        /// OnPageUnloaded, and after that every new ImportPage restores from the presenter rather
        /// than from defaults.
        /// </summary>
        private static bool _pagePreviouslyLoaded = false;
        /// <summary>
        /// Helper bound to _importListView; it receives every selection change and is asked to
        /// re-highlight whenever the list's item containers are regenerated.
        /// </summary>
        private ListViewHighlightedSelection<ColumnMap> _listViewHighlightedSelection;
        private BrandingMetaData _brandingMetaData;
        /// <summary>
        /// The template being edited. It is replaced when a valid template file is loaded or when
        /// the page restores from the presenter, and it is handed back to the presenter on unload.
        /// </summary>
        private DataSetTemplate _dataSetTemplate;
        /// <summary>
        /// Static reference to the most recently constructed page, set in Initialize; the static
        /// Validated method reaches the template and presenter only through it.
        /// </summary>
        private static ImportPage _this;
        /// <summary>
        /// Path chosen in the last load or save dialog; it is empty when the dialog was cancelled.
        /// </summary>
        private string _templateFile;
        /// <summary>
        /// Scratch map shared by both user-defined-field validators. Each validator clears and
        /// rebuilds it, so its contents only reflect the last validator that ran.
        /// </summary>
        private Dictionary<UserDefinedData, bool> _userDefinedDictionary;

        /// <summary>
        ///  Constructor
        /// </summary>
        public ImportPage()
        {
            this.InitializeComponent();
            // InitializeComponent has to run first, because Initialize fills the XAML-declared
            // list view and combo boxes.
            this.Initialize();
        }

        /// <summary>
        /// Initialize the interface
        /// </summary>
        private void Initialize()
        {
            // The presenter is fetched before the populate calls below, since they read its data
            // template and panel language code.
            _presenter = PresenterFactory.GetPresenter(this);
            _this = this;
            // The combos are filled here, before OnPageLoaded, because SetControlsFromDataSet can
            // only select among items that already exist.
            this.PopulateImportList();
            this.PopulateDateCombo();
            this.PopulateDelimeterCombo();
            // The branding is kept for OnPageLoaded, which puts its product name into the third
            // column header.
            _brandingMetaData = ImportExportWizardPresenter.LoadMetadataConfiguration(); 

            //Default checked only loading this page the first time.
            if (!_pagePreviouslyLoaded)
            {
                _saveHeaderCheckBox.IsChecked = true;
            }

            _listViewHighlightedSelection = new ListViewHighlightedSelection<ColumnMap>(_importListView);
            // Each time the list regenerates its row containers (after Clear, Add or Refresh), the
            // highlight is reapplied.
            _importListView.ItemContainerGenerator.StatusChanged += new EventHandler(ItemContainerGenerator_StatusChanged);

        }

        /// <summary>
        /// Populates the delimeter combobox.
        /// </summary>
        private void PopulateDelimeterCombo()
        {
            // Insertion order sets each entry's index. SetControlsFromDataSet searches these items
            // by character value, so a template delimiter that is not one of these eight leaves
            // the current selection in place.
            _delimeterComboBox.Items.Add(new Delimeter(StringResources.CommaDelimeter, ','));
            _delimeterComboBox.Items.Add(new Delimeter(StringResources.SemiColonDelimeter, ';'));
            _delimeterComboBox.Items.Add(new Delimeter(StringResources.TabDelimeter, '\t'));
            _delimeterComboBox.Items.Add(new Delimeter(StringResources.SpaceDelimeter, ' '));
            _delimeterComboBox.Items.Add(new Delimeter(StringResources.PipeDelimeter, '|'));
            _delimeterComboBox.Items.Add(new Delimeter(StringResources.ExclamationDelimeter, '!'));
            _delimeterComboBox.Items.Add(new Delimeter(StringResources.TildeDelimeter, '~'));
            _delimeterComboBox.Items.Add(new Delimeter(StringResources.CarrotDelimeter, '^'));
            // Comma is the default until a restored or loaded template selects another delimiter.
            _delimeterComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Populates the date combobox.
        /// </summary>
        private void PopulateDateCombo()
        {
            // A SortedSet drops patterns that several sources share and keeps the list ordered, so
            // each pattern appears once in the combo.
            SortedSet<string> dateTimePatterns = new SortedSet<string>();
                    
            // The invariant culture's general ('G') date-time patterns are always offered,
            // whatever the user's culture is.
            dateTimePatterns.UnionWith(DateTimeFormatInfo.InvariantInfo.GetAllDateTimePatterns('G'));
            dateTimePatterns.UnionWith(CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns('G'));

            // By default the first general pattern of the current culture is preselected.
            string pattern = CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns('G')[0];

            // The comparison ignores case, so a panel code of "EN-us" under an en-US culture adds
            // nothing. For example, with an en-US culture and panel code de-DE, the German
            // patterns are merged in and the first German pattern becomes the default.
            if (string.Compare(_presenter.PanelLanguageCode, CultureInfo.CurrentCulture.Name, true) != 0)
            {
                CultureInfo info = new CultureInfo(_presenter.PanelLanguageCode);
                dateTimePatterns.UnionWith(info.DateTimeFormat.GetAllDateTimePatterns('G'));
                pattern = pattern = info.DateTimeFormat.GetAllDateTimePatterns('G')[0];
            }

            // The selection is applied after ItemsSource is set, so the chosen pattern is found
            // among the items.
            _dateFormatComboBox.ItemsSource = dateTimePatterns;
            _dateFormatComboBox.SelectedItem = pattern;

        }

        /// <summary>
        /// Populates the import list.
        /// </summary>
        private void PopulateImportList()
        {
            // The rows come from the template for the dataset picked on the operation page; this
            // also sets _dataSetTemplate, which OnPageLoaded reads straight away.
            _dataSetTemplate = _presenter.GetDataTemplate(OperationPage.DataSetSelection);
            List<ColumnMap> items = _dataSetTemplate.GetColumnMap();

            foreach (ColumnMap item in items)
            {
                _importListView.Items.Add(item);
            }
        }

        /// <summary>
        /// Called when [selection changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnSelectionChanged(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Handles the SelectionChanged event of the OnCombo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnComboSelectionChanged(object sender, RoutedEventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            ColumnMap selectedMap = null;

            if (combo != null)
            {
                // Each combo sits inside a list row, so its DataContext is that row's ColumnMap; a
                // combo without one is ignored.
                selectedMap = combo.DataContext as ColumnMap;
            }

            if (selectedMap != null)
            {
                foreach (object box in combo.Items)
                {
                    ComboBoxItem itemBox = box as ComboBoxItem;

                    if (itemBox != null)
                    {
                        string content = itemBox.Content as string;

                        // The code looks for the first item whose text equals the row's current
                        // header name, or takes the first item when the header is still empty. It
                        // then writes the combo's current selection into the row and stops. For
                        // example, a row whose header is "" with "Name" selected gets "Name".
                        if (selectedMap.HeaderColumnName.CompareTo(content) == 0 || selectedMap.HeaderColumnName.CompareTo(string.Empty) == 0)
                        {
                            ComboBoxItem selectedItem = combo.SelectedItem as ComboBoxItem;
                            if (selectedItem != null)
                            {
                                string selectedContent = selectedItem.Content as string;

                                // Picking the EmptyField entry clears the header name instead of
                                // storing that entry's text.
                                if (selectedContent.CompareTo(StringResources.EmptyField) == 0)
                                {
                                    selectedMap.HeaderColumnName = string.Empty;
                                }
                                else
                                {
                                    selectedMap.HeaderColumnName = selectedContent;
                                }
                            }

                            // Refresh redraws the rows so the edited header name shows in every
                            // bound cell.
                            _importListView.Items.Refresh();

                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Initialized event of the OnCombo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnComboInitialized(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the SelectionChanged event of the OnListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnListViewSelectionChanged(object sender, RoutedEventArgs e)
        {
            // Delete is only enabled when a row is selected and more than one row exists, so the
            // last row can never be removed. This handler never disables the button;
            // OnImportListView_SelectionChanged and OnPageLoaded do that.
            if (_importListView.SelectedIndex != -1)
            {
                if (_importListView.Items.Count > 1)
                {
                    this.DeleteHyperlinkEnable(true);
                }
            }
        }

        /// <summary>
        /// Delete hyperlink enable.
        /// </summary>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        private void DeleteHyperlinkEnable(bool enable)
        {
            _deleteImportButton.IsEnabled = enable;
        }

        /// <summary>
        /// Add hyperlink enable.
        /// </summary>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        private void AddHyperlinkEnable(bool enable)
        {
            _addImportButton.IsEnabled = enable;
        }

        #region Page Event Handlers

        /// <summary>
        /// Called when [page loaded].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnPageLoaded(object sender, RoutedEventArgs e)
        {
            // Delete starts disabled on each load, until the user selects a row.
            this.DeleteHyperlinkEnable(false);

            // On a return visit the template saved by OnPageUnloaded is taken from the presenter
            // and pushed into the controls, replacing what Initialize filled in.
            if (_pagePreviouslyLoaded)
            {
                _dataSetTemplate = _presenter.CurrentDataSet;
                this.SetControlsFromDataSet();
            }

            // Only these three dataset kinds change the layout label; any other kind keeps the
            // label text from the XAML.
            if (_dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.Delete_Cards)
            {
                _importLayoutLabel.Content = StringResources.DeleteCredentials;
            }
            else if (_dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.Delete_Personnel)
            {
                _importLayoutLabel.Content = StringResources.DeletePersons;
            }
            else if (_dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.InsertOrUpdate_PersonAndCard)
            {
                _importLayoutLabel.Content = StringResources.ImportPersonsAndCredentials;
            }

            GridView gridView = _importListView.View as GridView;

            GridViewColumnCollection col = gridView.Columns;

            // This assumes the grid view has at least three columns; the third column's header
            // gets the branded product name through the BrandField format string.
            col[2].Header = string.Format(StringResources.BrandField, _brandingMetaData.ProductName);
    
        }

        /// <summary>
        /// Called when [page unloaded].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnPageUnloaded(object sender, RoutedEventArgs e)
        {
            // Every control value is copied into the template here, so the next page works from
            // what the user last chose even if they never saved a template.
            _dataSetTemplate.DateFormat = _dateFormatComboBox.SelectedItem as string;

            Delimeter delim = _delimeterComboBox.SelectedValue as Delimeter;

            _dataSetTemplate.ColumnDelimeter = delim.DelimeterValue;
            _dataSetTemplate.IncludeHeader = _saveHeaderCheckBox.IsChecked.Value;

            _dataSetTemplate.Import = true;

            // The presenter keeps the edited template; OnPageLoaded reads it back on the next
            // visit.
            _presenter.CurrentDataSet = _dataSetTemplate;

            _pagePreviouslyLoaded = true; //Need to preserver the presenter for the other pages.
        }

        #endregion Page Event Handlers

        #region IView Implemenation

        /// <summary>
        /// Displays the progress.
        /// </summary>
        /// <param name="progress">The progress.</param>
        public void DisplayProgress(Progress progress)
        {

        }

        /// <summary>
        /// Displays the general message.
        /// </summary>
        /// <param name="results">The results.</param>
        public void DisplayGeneralMessage(Results results)
        {
            // Presenter messages are shown modally as warnings, using the main window's title.
            MessageBox.Show(results.Message, MainFrameWindow.GetTitle(), MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// Reroutes the user to the login page if the communications to the Panel Application has been lost due to a disconnect or a database restore.
        /// </summary>
        public void ReDirectOnCommunicationsError()
        {
            // Communication loss is handled by navigating the whole frame back to the login page.
            MainFramePage.NavigateToLogin();
        }

        #endregion

        /// <summary>
        /// Called when [save header_ checked].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnSaveHeader_Checked(object sender, RoutedEventArgs e)
        {
            // The header choice is written into the template straight away, so a template loaded
            // or saved later on this visit carries the current state.
            _dataSetTemplate.IncludeHeader = _saveHeaderCheckBox.IsChecked.Value;
        }

        /// <summary>
        /// Called when [unique_ unchecked].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnUniqueUnchecked(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Called when [unique_ checked].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnUniqueChecked(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Sets the controls from data set.
        /// </summary>
        private void SetControlsFromDataSet()
        {
            // Rows are replaced only when the view already has rows and the template has a
            // non-empty map. An empty template map leaves the current rows in place.
            if (_importListView.Items.Count > 0)
            {
                List<ColumnMap> mapList = _dataSetTemplate.GetColumnMap();

                if (mapList != null && mapList.Count > 0)
                {
                    _importListView.Items.Clear();

                    foreach (ColumnMap map in mapList)
                    {
                        _importListView.Items.Add(map);
                    }
                }
            }

            // The header box always follows the template, even when the rows above were left as
            // they were.
            _saveHeaderCheckBox.IsChecked = _dataSetTemplate.IncludeHeader; 

            // The stored date format is selected only if it equals one of the offered patterns;
            // otherwise the earlier selection stays.
            foreach (string item in _dateFormatComboBox.Items)
            {
                if (item.CompareTo(_dataSetTemplate.DateFormat) == 0)
                {
                    _dateFormatComboBox.SelectedItem = _dataSetTemplate.DateFormat;
                }
            }

            for (int i = 0; i < _delimeterComboBox.Items.Count; i++)
            {
                Delimeter delimeter = _delimeterComboBox.Items[i] as Delimeter;
                // The first combo entry whose character equals the template delimiter is selected.
                // For example, '\t' selects index 2, the tab entry.
                if (delimeter.DelimeterValue.CompareTo(_dataSetTemplate.ColumnDelimeter) == 0)
                {
                    _delimeterComboBox.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Called when [load template_ click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnLoadTemplate_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog fileDlg = new System.Windows.Forms.OpenFileDialog();
            fileDlg.AddExtension = true;
            fileDlg.InitialDirectory = User.GetLoggedOnUserPersonalFolderPath();
            fileDlg.Filter = StringResources.TemplateFileFilter;
            fileDlg.DefaultExt = StringResources.tmplExt;
            fileDlg.ShowDialog();
            // A cancelled dialog leaves FileName empty, and that skips the whole load block below.
            _templateFile = fileDlg.FileName;
            

            if (fileDlg.FileName != string.Empty)
            {
                // The dataset kind is captured before loading, so it can be compared with the kind
                // stored in the file.
                ImportExportConstants.DATASET datasetSelected = _dataSetTemplate.DataSetSelection;
                DataSetTemplate loadedDataset = _presenter.LoadTemplate(_templateFile);
                // A template saved under a different culture is only loaded if the user confirms
                // with OK; Cancel leaves the page unchanged.
                if (!loadedDataset.TemplateCultureMatchesSelected)
                {
                    MessageBoxResult response = MessageBox.Show(StringResources.TemplateSaveWithDifferentCulture,
                                     MainFrameWindow.GetTitle(),
                                     MessageBoxButton.OKCancel);

                    if (response == MessageBoxResult.Cancel)
                    {
                        return;
                    }
                }
                // A file for a different dataset kind is rejected with an error. A matching but
                // invalid template is dropped without any message.
                if (datasetSelected != loadedDataset.DataSetSelection)
                {
                    MessageBox.Show(StringResources.TemplateValidationFailed,
                                    MainFrameWindow.GetTitle(),
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Error);
                    return;
                }
                else if (loadedDataset.TemplateValid)
                {
                    _dataSetTemplate = loadedDataset;
                    this.SetControlsFromDataSet();
                }
            }

            // This runs even after a cancelled dialog; it only disables Add at the column limit
            // and never re-enables it.
            if (_importListView.Items.Count >= ImportExportConstants.MAX_COLUMNS)
            {
                this.AddHyperlinkEnable(false);
            }
         }

        /// <summary>
        /// Called when [save template_ click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnSaveTemplate_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.SaveFileDialog fileDlg = new System.Windows.Forms.SaveFileDialog();
            fileDlg.AddExtension = true;
            fileDlg.InitialDirectory = User.GetLoggedOnUserPersonalFolderPath();
            fileDlg.Filter = StringResources.TemplateFileFilter; 
            fileDlg.DefaultExt = StringResources.tmplExt;
            fileDlg.ShowDialog();
            // The dialog result is not checked; the chosen path, empty if cancelled, goes straight
            // to SaveTemplate.
            _templateFile = fileDlg.FileName;

            // Delimiter, date format and header option are copied from the controls first, so the
            // saved file matches what is on screen.
            Delimeter delim = _delimeterComboBox.SelectedValue as Delimeter;
            _dataSetTemplate.ColumnDelimeter = delim.DelimeterValue;
            _dataSetTemplate.DateFormat = _dateFormatComboBox.SelectedValue as string;
            _dataSetTemplate.IncludeHeader = _saveHeaderCheckBox.IsChecked.Value;


            _presenter.SaveTemplate(_templateFile, _dataSetTemplate); 

        }

        /// <summary>
        /// Called when [hyperlink add click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnHyperlinkAddClick(object sender, RoutedEventArgs e)
        {

            // The presenter appends a new row to the template, and the last entry of the map is
            // taken as that new row and shown.
            _presenter.AddDataMappingRow(_dataSetTemplate);
            List<ColumnMap> mappedList = _dataSetTemplate.GetColumnMap();
            _importListView.Items.Add(mappedList[mappedList.Count - 1]);

            // Add is disabled once the row count reaches ImportExportConstants.MAX_COLUMNS; delete
            // re-enables it.
            if (_importListView.Items.Count >= ImportExportConstants.MAX_COLUMNS)
            {
                this.AddHyperlinkEnable(false);
            }
        }

        /// <summary>
        /// Called when [hyperlink delete click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnHyperlinkDeleteClick(object sender, RoutedEventArgs e)
        {
            // Nothing is removed when only one row is left, so the map never becomes empty.
            if (_importListView.Items.Count > 1)
            {
                ColumnMap map = _importListView.SelectedItem as ColumnMap;
                // The selected row is removed from the template's map. The view is then rebuilt
                // from the map, so the display order always follows the template.
                _dataSetTemplate.GetColumnMap().Remove(map);
                _importListView.Items.Clear();

                List<ColumnMap> mapList = _dataSetTemplate.GetColumnMap();
                int columnNumber = 1;

                foreach (ColumnMap mapItem in mapList)
                {
                    // Rows are renumbered from 1 with no gaps. For example, deleting row 2 of
                    // three makes the old row 3 into column "2".
                    mapItem.Column = columnNumber.ToString();

                    // Generic headers, meaning those containing the Column resource text, are
                    // rewritten with the new number; user-chosen names are kept as they are.
                    if (mapItem.HeaderColumnName.Contains(StringResources.Column)) //reset generic name if column number changes.
                    {
                        mapItem.HeaderColumnName = string.Format(StringResources.ColumnNumber, columnNumber); 
                    }

                    _importListView.Items.Add(mapItem);
                    columnNumber++;
                }
                
                // With one row left, Delete is disabled again.
                if (_importListView.Items.Count <= 1)
                {
                    this.DeleteHyperlinkEnable(false);
                }    
            }

            // A deletion may bring the count back below the limit, so Add is re-enabled.
            if (_importListView.Items.Count < ImportExportConstants.MAX_COLUMNS)
            {
                this.AddHyperlinkEnable(true);
            }
        }

        /// <summary>
        /// Setups the required user defined fields.
        /// </summary>
        private void SetupRequiredUserDefinedFields(int requiredCount)
        {
            if (_userDefinedDictionary == null)
            {
                _userDefinedDictionary = new Dictionary<UserDefinedData, bool>();
            }

            // The dictionary is cleared on every call, so entries from an earlier validation or
            // from ValidateUserDefinedSecured never carry over.
            _userDefinedDictionary.Clear();

            

            // With a required count of zero the dictionary stays empty.
            if (requiredCount > 0)
            {
               
                List<ColumnMap> cmList = _dataSetTemplate.GetColumnMap();
                List<UserDefinedData> udList = cmList[0].GetUserDefinedList();
                

                foreach (UserDefinedData ud in udList)
                {
                    // Only fields flagged Required == 1 are tracked, and each starts as unmapped
                    // (false).
                    if (ud.Required == 1)
                    {
                        _userDefinedDictionary.Add(ud, false);
                    }
                }

                // A required field becomes true once any row selects its metadata column. For
                // example, with required A and B and one row selecting A, the result is A=true and
                // B=false.
                foreach (ColumnMap cm in _dataSetTemplate.GetColumnMap())
                {
                    UserDefinedData dataMap = null;

                    foreach (KeyValuePair<UserDefinedData, bool> pair in _userDefinedDictionary)
                    {
                        if (pair.Key.MetaDataColumnName.CompareTo(cm.SelectedMetaDataColumn) == 0)
                        {
                            dataMap = pair.Key;
                            break;
                        }
                    }

                    if (dataMap != null)
                    {
                        // The entry is removed and added again with true, because the value cannot
                        // be changed while the dictionary is being enumerated.
                        _userDefinedDictionary.Remove(dataMap);
                        _userDefinedDictionary.Add(dataMap, true);
                    }
                }
            }
        }

        /// <summary>
        /// Validates the required fields configured.
        /// </summary>
        /// <returns></returns>
        private bool ValidateRequiredFieldsConfigured()
        {
            bool result = true;
            int trueCount = 0;
            
            List<ColumnMap> mapList = _dataSetTemplate.GetColumnMap();
            // The required count reported by the first row is the number that must be met, and it
            // also decides whether the dictionary is built.
            int requiredCount = mapList[0].RequiredCount;

            this.SetupRequiredUserDefinedFields(requiredCount);

            foreach (KeyValuePair<UserDefinedData, bool> pair in _userDefinedDictionary)
            {
                if (pair.Value)
                {
                    trueCount++;
                }
            }
            // Fewer mapped required fields than the count fails the check. With a count of 2 and
            // only A mapped, trueCount is 1, so the message lists B.
            if (trueCount < requiredCount)
            {
                string fields = string.Empty;
                result = false;
                foreach (KeyValuePair<UserDefinedData, bool> pair in _userDefinedDictionary)
                {
                    if (!pair.Value)
                    {
                        if (fields.Length > 0)
                        {
                            // Unmapped field names are joined with ", ", giving for example "B,
                            // C".
                            fields += string.Format(", {0}", pair.Key.ColumnName); 
                        }
                        else
                        {
                            fields = pair.Key.ColumnName;
                        }
                    }
                }
                string message = string.Format("{0}\n{1}\n{2}", StringResources.RequiredUserDefinedFields, StringResources.RequiredUserDefinedFields1, fields);  
                MessageBox.Show(message, MainFrameWindow.GetTitle());
            }

            return result;
        }

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <returns></returns>
        public static bool Validated()
        {
            bool result = false;
            bool firstNameFound = false;
            bool lastNameFound = false;
            bool oneItem = false;

            foreach (ColumnMap mapItem in _this._dataSetTemplate.GetColumnMap())
            {
                // At least one row must have a selected metadata column other than the literal
                // "[]"; otherwise the call stops here with a single message.
                if (mapItem.SelectedMetaDataColumn.CompareTo("[]") != 0)
                {
                    result = true;
                    break;
                }
            }

            if (!result)
            {
                MessageBox.Show(StringResources.ValidationFailedWithOneBlankColumn, MainFrameWindow.GetTitle());
                return result;
            }

            result = false;

            foreach (ColumnMap mapItem in _this._dataSetTemplate.GetColumnMap())
            {
                // A unique row without credential information satisfies the uniqueness rule. For
                // card deletion any unique row does, and it also sets oneItem.
                if (mapItem.Unique && !mapItem.HasCredentialInformation)
                {
                    result = true;
                }
                else if (_this._dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.Delete_Cards && mapItem.Unique)
                {
                    oneItem = true;
                    result = true;
                }

                // First and last name are matched by their exact metadata column strings; either
                // one alone is enough below.
                if (mapItem.SelectedMetaDataColumn.CompareTo("[Person].[firstname]") == 0)
                {
                    firstNameFound = true;
                }

                if (mapItem.SelectedMetaDataColumn.CompareTo("[Person].[lastname]") == 0)
                {
                    lastNameFound = true;
                }
            }

            // Card deletion shows no uniqueness message here; its missing-unique case is reported
            // by the credential-id check at the end. Person deletion gets its own wording.
            if (!result && _this._dataSetTemplate.DataSetSelection != ImportExportConstants.DATASET.Delete_Cards)
            {
                if (_this._dataSetTemplate.DataSetSelection != ImportExportConstants.DATASET.Delete_Personnel)
                {
                    MessageBox.Show(StringResources.ImportUniqueValidationFailed, MainFrameWindow.GetTitle());
                }
                else
                {
                    MessageBox.Show(StringResources.AtLeastOneColumnMustBeUnique, MainFrameWindow.GetTitle());
                }
            }

            // Credential data needs full import update permission. This check can fail even when
            // the uniqueness rule passed.
            if (_this._dataSetTemplate.HasCredentialInformation && !_this._presenter.HasFullImportUpdatePermissions())
            {
                result = false;
                MessageBox.Show(StringResources.InsufficientPermissionAddUpdate, MainFrameWindow.GetTitle());
            }

            // Every dataset kind except card deletion needs at least a first or a last name
            // column.
            if (_this._dataSetTemplate.DataSetSelection != ImportExportConstants.DATASET.Delete_Cards)
            {
                if (!firstNameFound && !lastNameFound)
                {
                    MessageBox.Show(StringResources.FirstnameLastnameNotConfigured, MainFrameWindow.GetTitle());
                    result = false;
                }
            }

            //Check if has necessary required userdefined fields.
            if (result == true && _this._dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.InsertOrUpdate_PersonAndCard)
            {
                result = _this.ValidateRequiredFieldsConfigured();
            }

            //Check if has Modify permissions if the user is mapping a secured field.
            if (result == true && _this._dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.InsertOrUpdate_PersonAndCard)
            {
                result = _this.ValidateUserDefinedSecured();
            }

            // Card deletion fails without a unique row, whatever the earlier result was.
            if (_this._dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.Delete_Cards && !oneItem)
            {
                MessageBox.Show(StringResources.CredentialIdNotSelected, MainFrameWindow.GetTitle()); 
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Succeeds when no mapped row selects a field flagged Secure == 1. Otherwise it asks the
        /// presenter for modify permission once per such row and keeps the last answer; each
        /// refusal shows its own message.
        /// </summary>
        private bool ValidateUserDefinedSecured()
        {
            bool result = true;
            if (_userDefinedDictionary == null)
            {
                _userDefinedDictionary = new Dictionary<UserDefinedData, bool>();
            }

            _userDefinedDictionary.Clear();


            List<ColumnMap> cmList = _dataSetTemplate.GetColumnMap();
            // As with required fields, the user-defined list and SecureCount come from the first
            // row only, so the map must not be empty.
            List<UserDefinedData> udList = cmList[0].GetUserDefinedList();

            if (cmList[0].SecureCount > 0)
            {
                foreach (UserDefinedData ud in udList)
                {
                    if (ud.Secure == 1)
                    {
                        _userDefinedDictionary.Add(ud, false);
                    }
                }

                foreach (ColumnMap cm in _dataSetTemplate.GetColumnMap())
                {
                   

                    foreach (KeyValuePair<UserDefinedData, bool> pair in _userDefinedDictionary)
                    {
                        if (pair.Key.MetaDataColumnName.CompareTo(cm.SelectedMetaDataColumn) == 0)
                        {
                            result = _presenter.HasModifyUserDefinedFields();
                            if (result == true)
                            {
                                // The break leaves only the inner loop, so the remaining rows are
                                // still checked.
                                break;
                            }
                            else
                            {
                                MessageBox.Show(StringResources.ModifyPermissionsRequiredForUserDefinedFields, MainFrameWindow.GetTitle());
                                break; 
                            }
                            
                        }
                    }
                }
            }

            return result;
        }

        private void OnImportListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // The highlight helper gets every selection change before the Delete state is worked
            // out.
            _listViewHighlightedSelection.OnPanelSelectionChanged(e);
            

            // Delete is enabled only with a selection and more than one row; any other state
            // disables it.
            if (_importListView.Items.Count > 1 && _importListView.SelectedItems.Count > 0)
            {
                DeleteHyperlinkEnable(true);
            }
            else
           {
               DeleteHyperlinkEnable(false);
           }
        }

        private void ItemContainerGenerator_StatusChanged(object sender, EventArgs e)
        {
            // The helper is asked to rehighlight with -1 each time the containers change, because
            // a rebuild drops the visual state of the row containers.
            _listViewHighlightedSelection.HighlightSelection(-1);
        }

        private void OnDropDownClosed(object sender, EventArgs e)
        {
            // Refreshing after a drop-down closes redraws the rows, so a header picked in a row's
            // combo shows at once.
            _importListView.Items.Refresh();
        }
    }
}
