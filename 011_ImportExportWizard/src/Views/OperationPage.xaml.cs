/*
 * Lets the user choose one of five import, export or delete operations with radio buttons and
 * keeps the choice in static fields, so it survives when a new page instance is created on a later
 * visit. Each Checked handler compares the new choice with the stored one and, only when it
 * changes, resets the progress page's memory and tells the presenter the operation is changing.
 * The load and unload handlers together decide whether a visit restores the stored choice or falls
 * back to exporting people. MainFramePage calls the static Next and Back, which act on the latest
 * instance, and Next checks permissions before navigating.
 */
using ImportExportWizard.Presenter;

namespace ImportExportWizard.Views
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using CommonUtilities.Interfaces;
    using ImportExportWizard.Factories;
    using ImportExportWizard.Presenter;
    using CommonUtilities.Data;
    using ImportExportWizard.Data;

    /// <summary>
    /// Interaction logic for OperationPage.xaml
    /// </summary>
    public partial class OperationPage : Page, IView
    {
        #region Data member

        /// <summary> current page</summary>
        private static OperationPage _this;

        /// <summary> check if this has been navigated to a previous page. </summary>
        private static bool _pagePreviouslyLoaded;

        /// <summary> reset the previously loaded check box </summary>
        private static bool _resetPreviouslyLoaded;

        /// <summary> Selection of operations </summary>
        private static ImportExportConstants.DATASET _dataSetSelection;

        /// <summary> connection to view data from Model via the presenter </summary>
        private ImportExportWizardPresenter _presenter;

        /// <summary> using generic redirect from a method not running on the main thread</summary>
        private bool _reDirecting;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the OperationPage class.
        /// </summary>
        public OperationPage()
        {
            InitializeComponent();
            Initialize();
        }

        #endregion

        /// <summary>
        /// Gets or sets the data set selection
        /// </summary>
        public static ImportExportConstants.DATASET DataSetSelection
        {
            // Static, so other code can read the chosen operation without a page reference;
            // writing it does not change any radio button.
            get { return _dataSetSelection; }
            set { _dataSetSelection = value; }
        }

        /// <summary>
        /// Initializes the page. Creates a correct presenter type and global variables
        /// </summary>
        private void Initialize()
        {
            // The factory picks the presenter for this view. _this is replaced on every
            // construction, so the static Next and Back always act on the latest instance.
            _presenter = PresenterFactory.GetPresenter(this);
            _this = this;
            // A new instance starts without the redirect flag, so its permission failures show
            // messages again.
            _reDirecting = false;
        }

        #region Control Events

        /// <summary>
        /// when the page is loaded, enable next button
        /// </summary>
        /// <param name="sender">caller object</param>
        /// <param name="e">send event</param>
        private void OnPageLoaded(object sender, RoutedEventArgs e)
        {
            // Next is enabled as soon as the page appears.
            MainFramePage.NextButtonIsEnabled = true;

            // Restore last page settings if page has been navigated to before.
            if (_pagePreviouslyLoaded)
            {
                // Checking the stored choice's button fires its Checked handler, but the choice is
                // unchanged, so neither the presenter nor the progress page is reset. For example,
                // returning with Delete_Cards stored checks _deleteCredentialButton and keeps the
                // earlier import/export data.
                switch (_dataSetSelection)
                {
                    case ImportExportConstants.DATASET.Delete_Personnel:
                        _importDeletePersonButton.IsChecked = true;
                        break;
                    case ImportExportConstants.DATASET.Delete_Cards:
                        _deleteCredentialButton.IsChecked = true;
                        break;
                    case ImportExportConstants.DATASET.InsertOrUpdate_PersonAndCard:
                        _importAddPersonRadioButton.IsChecked = true;
                        break;
                    case ImportExportConstants.DATASET.Export_Events:
                        _exportEventsRadioButton.IsChecked = true;
                        break;
                    case ImportExportConstants.DATASET.Export_PersonAndCard:
                        _exportPersonRadioButton.IsChecked = true;
                        break;
                }
            }
            else
            {
                // A first visit defaults to exporting people; the Checked handler then records
                // Export_PersonAndCard and resets stored data if a different choice was stored.
                _exportPersonRadioButton.IsChecked = true;
            }
        }

        /// <summary>
        /// On Page Unloaded
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">send event</param>
        private void OnPageUnloaded(object sender, RoutedEventArgs e)
        {
            // A pending reset makes the next visit behave like a first visit; otherwise leaving
            // the page marks it so that the next load restores the choice.
            if (_resetPreviouslyLoaded)
            {
                _resetPreviouslyLoaded = false;
                _pagePreviouslyLoaded = false;
            }
            else
            {
                _pagePreviouslyLoaded = true;
            }
        }

        /// <summary>
        /// Add or update person radio button. Clear any previous
        /// memory of import/export if switching the selection option
        /// </summary>
        /// <param name="sender">caller object</param>
        /// <param name="e">event</param>
        private void OnImportAddRadio_Checked(object sender, RoutedEventArgs e)
        {
            // The comparison happens before the store below, so clearing happens only on a real
            // change; checking the same choice again keeps the earlier import/export data.
            if (ImportExportConstants.DATASET.InsertOrUpdate_PersonAndCard != _dataSetSelection)
            {
                ProgressPage.PagePreviouslyLoaded = false;
                ClearDataSetSelection();
            }

            // Stored every time, so the field always names the last checked button.
            _dataSetSelection = ImportExportConstants.DATASET.InsertOrUpdate_PersonAndCard;
        }

        /// <summary>
        /// Delete personnel radio button. Clear any previous
        /// memory of import/export if switching the selection option
        /// </summary>
        /// <param name="sender">caller object</param>
        /// <param name="e">event</param>
        private void OnImportDeleteRadio_Checked(object sender, RoutedEventArgs e)
        {
            // Same change-only rule as the add/update handler, applied to deleting personnel.
            if (ImportExportConstants.DATASET.Delete_Personnel != _dataSetSelection)
            {
                ProgressPage.PagePreviouslyLoaded = false;
                ClearDataSetSelection();
            }

            _dataSetSelection = ImportExportConstants.DATASET.Delete_Personnel;
        }

        /// <summary>
        /// Export person radio button. Clear any previous
        /// memory of import/export if switching the selection option
        /// </summary>
        /// <param name="sender">caller object</param>
        /// <param name="e">event</param>
        private void OnExportPersonRadio_Checked(object sender, RoutedEventArgs e)
        {
            // This handler also fires for the first-visit default set in OnPageLoaded.
            if (ImportExportConstants.DATASET.Export_PersonAndCard != _dataSetSelection)
            {
                ProgressPage.PagePreviouslyLoaded = false;
                ClearDataSetSelection();
            }

            _dataSetSelection = ImportExportConstants.DATASET.Export_PersonAndCard;
        }

        /// <summary>
        /// Export events radio button. Clear any previous
        /// memory of import/export if switching the selection option
        /// </summary>
        /// <param name="sender">caller object</param>
        /// <param name="e">event</param>
        private void OnExportEventsRadio_Checked(object sender, RoutedEventArgs e)
        {
            if (ImportExportConstants.DATASET.Export_Events != _dataSetSelection)
            {
                ProgressPage.PagePreviouslyLoaded = false;
                ClearDataSetSelection();
            }

            _dataSetSelection = ImportExportConstants.DATASET.Export_Events;
        }      

        /// <summary>
        /// On Delete credential button checked
        /// </summary>
        /// <param name="sender">caller object</param>
        /// <param name="e">send event</param>
        private void OnDeleteCredentialButton_Checked(object sender, RoutedEventArgs e)
        {
            // Delete_Cards follows the same change-only reset as the other four choices.
            if (_dataSetSelection != ImportExportConstants.DATASET.Delete_Cards)
            {
                ProgressPage.PagePreviouslyLoaded = false;
                ClearDataSetSelection();
            }
            _dataSetSelection = ImportExportConstants.DATASET.Delete_Cards;
        }

        /// <summary>
        ///  Clear ImportExport data to start the 
        ///  Operation selection from the beginning.
        /// </summary>
        private void ClearDataSetSelection()
        {
            // The presenter is told to drop what it gathered for the previous operation; the page
            // itself holds no copy of that data.
            _presenter.ChangingImportExportOperations();
        }        

        #endregion

        #region Utility routines

        /// <summary>
        /// Enable next
        /// </summary>
        private void EnableNextOnControlValidation()
        {
            MainFramePage.NextButtonIsEnabled = true;
        }

        /// <summary>
        /// On dataset selection changed
        /// </summary>
        /// <param name="sender">object caller</param>
        /// <param name="e">selection event</param>
        private void OnDataComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any selection change in the data combo box enables Next, without checking which item
            // was chosen.
            EnableNextOnControlValidation();
        }

        /// <summary>
        /// Operation next page
        /// </summary>
        public static void Next()
        {
            // Validate permissions before navigating
            if (!_this.ValidPermissions())
            {
                // A failed check leaves the wizard on this step; ValidPermissions has already
                // shown the reason unless a redirect is in progress.
                return;
            }

            // The target page comes from the radio buttons, while the permission check reads
            // _dataSetSelection; the Checked handlers keep the two in step. Either export button
            // leads to the export page, and any other choice, including both delete options, leads
            // to the import page.
            if (_this._exportEventsRadioButton.IsChecked.Value || _this._exportPersonRadioButton.IsChecked.Value)
            {
                // Go to export page
                MainFramePage.NavigateToExport();
            }
            else
            {
                // Go to import page
                MainFramePage.NavigateToImport();
            }
        }

        /// <summary>
        /// Back to previous page
        /// </summary>
        public static void Back()
        {
            // When no page instance was ever created, only the reset flag is touched.
            if (null != _this) // Is allowed to be null on unified path
            {
                // Fall back to no selections on operations
                _this.ClearDataSetSelection();
            }

            // With this flag cleared, the next unload marks the page as previously loaded.
            _resetPreviouslyLoaded = false;
        }
        #endregion

        #region Utility Routines

        /// <summary>
        /// Display progress
        /// </summary>
        /// <param name="progress">progress info</param>
        public void DisplayProgress(Progress progress)
        {
        }

        /// <summary>
        /// Re-direct on communications error
        /// </summary>
        public void ReDirectOnCommunicationsError()
        {
            // Set before the thread check so the flag is already in place when the marshalled call
            // runs. It stays set for this instance and silences later permission messages on it.
            _reDirecting = true;
            if (!_exportEventsRadioButton.Dispatcher.CheckAccess())
            {
                // Invoke runs this same method synchronously on the UI thread, where CheckAccess
                // succeeds and the message and navigation happen; this call then returns without
                // repeating them.
                _exportEventsRadioButton.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() => { this.ReDirectOnCommunicationsError(); }));
                return;
            }

            MessageBox.Show(ImportExportWizard.Resources.StringResources.CommunicationsError, MainFrameWindow.GetTitle());
            // Going to login also empties MainFramePage's back stack.
            MainFramePage.NavigateToLogin();
        }

        /// <summary>
        /// Check if operator has valid permissions
        /// </summary>
        /// <returns>true if operator has permissions to perform operatons, otherwise false</returns>
        public bool ValidPermissions()
        {
            // Starts as valid, so a selection that matches none of the five branches passes
            // without any presenter check.
            bool valid = true;

            // Each operation is checked against its own presenter permission. A failure returns
            // false and, unless a redirect is in progress, shows a message titled with the main
            // window title.
            if (_dataSetSelection == ImportExportConstants.DATASET.Export_Events)
            {
                if (!_presenter.HasExportEventsPermissions())
                {
                    valid = false;
                    if (!_reDirecting)
                    {
                        MessageBox.Show(ImportExportWizard.Resources.StringResources.InsufficientPermissionExportEvents, MainFrameWindow.GetTitle());
                    }
                }
            }
            else if (_dataSetSelection == ImportExportConstants.DATASET.Export_PersonAndCard)
            {
                if (!_presenter.HasMinimumExportPersonAndCredentialPermissions())
                {
                    valid = false;
                    if (!_reDirecting)
                    {
                        MessageBox.Show(ImportExportWizard.Resources.StringResources.InsufficientPermissionExportPerson, MainFrameWindow.GetTitle());
                    }
                }
            }
            else if (_dataSetSelection == ImportExportConstants.DATASET.Delete_Personnel)
            {
                if (!_presenter.HasMinimumPersonDeletePermissions())
                {
                    valid = false;
                    if (!_reDirecting)
                    {
                        MessageBox.Show(ImportExportWizard.Resources.StringResources.InsufficientPermissionsForDelete, MainFrameWindow.GetTitle());
                    }
                }
            }
            else if (_dataSetSelection == ImportExportConstants.DATASET.Delete_Cards)
            {
                // Both delete operations share the same insufficient-permission message.
                if (!_presenter.HasMinimumCredentialDeletePermissions())
                {
                        valid = false;
                        if (!_reDirecting)
                        {
                            MessageBox.Show(ImportExportWizard.Resources.StringResources.InsufficientPermissionsForDelete, MainFrameWindow.GetTitle());
                        }
                    }
            }
            else if (_dataSetSelection == ImportExportConstants.DATASET.InsertOrUpdate_PersonAndCard)
            {
                if (!_presenter.HasMinimumImportUpdatePermissions())
                {
                    valid = false;
                    if (!_reDirecting) // ReDirect may have displayed a message so avoid displaying both messages
                    {
                        MessageBox.Show(ImportExportWizard.Resources.StringResources.InsufficientPermissionForAddUpdate, MainFrameWindow.GetTitle());
                    }
                }
            }

            // Only one branch can run, so each call shows at most one message.
            return valid;
        }

        /// <summary>
        /// Display general message to the operator.
        /// </summary>
        /// <param name="results">results loaded object</param>
        public void DisplayGeneralMessage(Results results)
        {
            // Shows the results message with an OK button and an exclamation icon, titled like the
            // main window.
            MessageBox.Show(results.Message, MainFrameWindow.GetTitle(), MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }

        #endregion
    }
}
