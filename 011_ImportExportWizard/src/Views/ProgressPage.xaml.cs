namespace ImportExportWizard.Views
{
    using System;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Threading;
    using System.Windows.Forms;
    using log4net;
    using CommonUtilities.Diagnostics;
    using CommonUtilities.Interfaces;
    using CommonUtilities.ProgressImage;
    using CommonUtilities.Data;
    using CommonUtilities.SystemClasses;
    using ImportExportWizard.Data;
    using ImportExportWizard.Factories;
    using ImportExportWizard.Presenter;
    using ImportExportWizard.Resources;

    /// <summary>
    /// Interaction logic for ProgressPage.xaml
    /// </summary>
    public partial class ProgressPage : Page, IView
    {
        #region Private Members

        /// <summary>
        /// Created by PresenterFactory in Initialize and used by every action and the cancel
        /// request; it is also the source of CurrentDataSet on each load.
        /// </summary>
        private ImportExportWizardPresenter _presenter;

        private GifAnimation _gifAnimation;

        /// <summary>
        /// Static, so every ProgressPage instance shares the data set that was read from the
        /// presenter on the most recent load.
        /// </summary>
        private static DataSetTemplate _dataSetTemplate;

        /// <summary>
        /// Static, so the flag survives the page being rebuilt. While it is set, OnPageLoaded keeps
        /// the chosen file paths instead of putting back the defaults.
        /// </summary>
        private static bool _pagePreviouslyLoaded;

        private ILog _diag;
        #endregion

        #region Public Members

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ProgressPage()
        {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Page previously loaded.
        /// </summary>
        public static bool PagePreviouslyLoaded
        {
            get
            {
                return _pagePreviouslyLoaded;
            }
            set
            {
                _pagePreviouslyLoaded = value;
            }
        }
        #endregion

        #region Privates

        /// <summary>
        /// Initialization
        /// </summary>
        private void Initialize()
        {
            // The presenter gets this view so it can call back into DisplayProgress and
            // DisplayGeneralMessage while an action runs.
            _presenter = PresenterFactory.GetPresenter(this);
            _diag = Logger.Create(this);
            // Next stays off until the action finishes, a photo folder is chosen, or the page
            // unloads.
            MainFramePage.NextButtonIsEnabled = false;
        }

        /// <summary>
        /// Begin wait animation
        /// </summary>
        private void StartWaitAnimation()
        {
            // The animation is created once and reused, so repeated Execute clicks restart the
            // same instance.
            if (_gifAnimation == null)
            {
                _gifAnimation = new GifAnimation();
            }

            _gifAnimation.SetImage(this._waitImage);
            _gifAnimation.Start();
        }
        #endregion

        #region IView Members
        /// <summary>
        /// Display progress report from action.
        /// </summary>
        /// <param name="progress">Structure containing progress information.</param>
        public void DisplayProgress(Progress progress)
        {
            // The dispatcher check goes through _gifAnimation, so it must already exist. It is
            // created in StartWaitAnimation, which runs before the presenter starts any action.
            if (!_gifAnimation.Dispatcher.CheckAccess())
            {
                // Invoke is synchronous, so the worker waits until the UI has been updated. The
                // page's controls are only touched on the UI thread.
                _gifAnimation.Dispatcher.Invoke(DispatcherPriority.Normal,
                    new System.Action(() => DisplayProgress(progress)));
                
                return;
            }
            if (progress.Complete)
            {
                MainFramePage.NextButtonIsEnabled = true;
                MainFramePage.BackButtonIsEnabled = true;
                this._photoPathButton.IsEnabled = true;
                this._exportFileButton.IsEnabled = true;
                // This null check comes after the dispatcher check has already dereferenced
                // _gifAnimation.
                if (_gifAnimation != null)
                {
                    _gifAnimation.Stop();
                    _cancelExecuteButton.Content = StringResources.Execute;
                    // Viewing the export is enabled only when at least one record was processed,
                    // for example TotalMetrics 0 leaves it disabled.
                    if (progress.TotalMetrics > 0)
                    {
                        _viewExportButton.IsEnabled = true;
                    }
                    _reportButton.IsEnabled = true;
                    if (progress.Canceled)                        
                    {
                        string action = StringResources.Import;
                        // Export is decided first. Delete is only tested for import templates, so
                        // both delete selections must have Import set to be labelled Delete.
                        if (!_dataSetTemplate.Import)
                        {
                            action = StringResources.Export;
                        }
                        else if ((_dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.Delete_Personnel) ||
                                (_dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.Delete_Cards))
                        {
                            action = StringResources.Delete;
                        }
                        this._progressTextBlock.Text = string.Format(StringResources.ImportExportCanceled, action);
                    }
                    // Evaluate which message to display at completion of action.
                    else if (_dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.Delete_Personnel)
                    {
                        // The failure count shown is RecordFailures plus GeneralFailures, for
                        // example 3 bad rows and 1 general error display 4.
                        this._progressTextBlock.Text = string.Format(StringResources.DeletePersonComplete, progress.RecordFailures + progress.GeneralFailures);
                    }
                    else if (_dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.Delete_Cards)
                    {
                        this._progressTextBlock.Text = string.Format(StringResources.DeleteCardComplete, progress.RecordFailures + progress.GeneralFailures);
                    }
                    else if ((_dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.Export_Events) ||
                            (_dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.Export_PersonAndCard))
                    {
                        this._progressTextBlock.Text = string.Format(StringResources.ExportComplete, progress.RecordFailures + progress.GeneralFailures);
                    }
                    else
                    {
                        this._progressTextBlock.Text = string.Format(StringResources.ImportComplete, progress.RecordFailures + progress.GeneralFailures);
                    }
                }
            }

            // The "in progress" heading is set only on the first record, so it is not rewritten on
            // every update.
            if ((progress.TotalMetrics == 1) && (!progress.Complete))
            {
                if (_dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.Delete_Cards)
                {
                    this._progressTextBlock.Text = string.Format(StringResources.DeletingData, StringResources.Cards);
                }
                else if (_dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.Delete_Personnel)
                {
                    this._progressTextBlock.Text = string.Format(StringResources.DeletingData, StringResources.Personnel);
                }
                else if (_dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.InsertOrUpdate_PersonAndCard)
                {
                    this._progressTextBlock.Text = string.Format(StringResources.ImportingData, StringResources.PersonAndCard);
                }
                else if (_dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.Export_Events)
                {
                    this._progressTextBlock.Text = string.Format(StringResources.ExportingData, StringResources.Events);
                }
                else
                {
                    this._progressTextBlock.Text = string.Format(StringResources.ExportingData, StringResources.PersonAndCard);
                }
            
            }
            _recordCountLabel.Content = progress.TotalMetrics;
            _errorCountLabel.Content = progress.TotalFailures;
            _recordsInsertedCountLabel.Content = progress.TotalInserts;
            // Updates are derived rather than reported: successes minus inserts, for example 10
            // successes with 4 inserts shows 6 updated.
            _updatedCountLabel.Content = progress.TotalSuccesses - progress.TotalInserts;
            _successCountLabel.Content = progress.TotalSuccesses;
        }

        /// <summary>
        /// Displays a general message not related to a row in the data file.
        /// </summary>
        /// <param name="results">Represents the execution status of an action.  Status, Message, etc...</param>
        public void DisplayGeneralMessage(Results results)
        {
            System.Windows.MessageBox.Show(results.Message, MainFrameWindow.GetTitle(), MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }

        /// <summary>
        /// Re-direct to login page upon detecting communications failure and data service failed to resume
        /// after 3 retries. 
        /// </summary>
        public void ReDirectOnCommunicationsError()
        {
            // Do Nothing.
        }

        /// <summary>
        /// Clear the page loaded flag.  Useful to tell the page that it was previously viewed but user has gone to
        /// a different wizard page and now returned and to refresh values, making it as if this page was never viewed.
        /// </summary>
        public static void ClearPreviouslyLoaded()
        {
            _pagePreviouslyLoaded = false;
        }
        #endregion

        #region Events
       
        /// <summary>
        /// Handles the Loaded event of the Grid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnPageLoaded(object sender, RoutedEventArgs e)
        {
            this._progressTextBlock.Text = string.Empty;
            this._cancelExecuteButton.Content = StringResources.Execute;
            this._reportButton.IsEnabled = false;
            this._viewExportButton.IsEnabled = false;

            // The data set is read again on every load, because earlier wizard pages may have
            // replaced the selection.
            _dataSetTemplate = _presenter.CurrentDataSet;
            string loggedOnUserPath = User.GetLoggedOnUserPersonalFolderPath();

            DateTime date = DateTime.Now;
            if (!_pagePreviouslyLoaded)
            {
                // The default export name is the localized Export text plus today's date, for
                // example "Export_2024-01-31.csv" in the user's personal folder.
                string file = StringResources.Export + "_" + date.ToString("yyyy-MM-dd") + ".csv";

                _dataFileTextBox.Text = loggedOnUserPath + "\\" + file;
                if (_dataSetTemplate != null)
                {
                    // The photo folder and the data file are defaulted only on the first visit.
                    // The null check here is not repeated later in this method.
                    _dataSetTemplate.PhotoFilePath = this._photoPathTextBox.Text = loggedOnUserPath;
                    _dataSetTemplate.ExportImportDataFile = _dataFileTextBox.Text;
                }
            }
            //assume all.
            this._photoLabel.Visibility = Visibility.Visible;
            this._photoPathButton.Visibility = Visibility.Visible;
            this._photoPathTextBox.Visibility = Visibility.Visible;

            if (_dataSetTemplate.Import)
            {
                _viewExportButton.Visibility = Visibility.Hidden;
                if(!_pagePreviouslyLoaded)
                {
                    // On the first visit an import starts with an empty data file, so the user
                    // must pick an existing file. This overwrites the export default set just
                    // above.
                    _dataSetTemplate.ExportImportDataFile = _dataFileTextBox.Text = string.Empty;
                }
                else
                {
                    _dataFileTextBox.Text = _dataSetTemplate.ExportImportDataFile;
                }
            }

            //assume all hidden.
            _recordsInsertedLabel.Visibility = _recordsInsertedCountLabel.Visibility = _updatedCountLabel.Visibility = _updatedLabel.Visibility = Visibility.Hidden;

            if ((_dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.Delete_Personnel) || 
                (_dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.Delete_Cards))
            {
                _successCountDescriptionLabel.Content = StringResources.RecordsDeleted;
            }
            else if ((_dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.Export_Events) || 
                (_dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.Export_PersonAndCard))
            {
                _successCountDescriptionLabel.Content = StringResources.RecordsExported;
            }
            else
            {
                // Only imports show the inserted and updated rows. Deletes and exports relabel the
                // success count instead.
                _recordsInsertedLabel.Visibility = _recordsInsertedCountLabel.Visibility = _updatedLabel.Visibility = _updatedCountLabel.Visibility = Visibility.Visible;
            }

            // The photo controls are hidden for event export and both deletes, and whenever no
            // photo column is mapped.
            if ((_dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.Export_Events) ||
                (_dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.Delete_Personnel) || (_dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.Delete_Cards)
                || (!_dataSetTemplate.IsPhotoMapped()))
            {
                _photoLabel.Visibility = Visibility.Hidden;
                _photoPathButton.Visibility = Visibility.Hidden;
                _photoPathTextBox.Visibility = Visibility.Hidden;
            }

            _dataFileTextBox.Text = _dataSetTemplate.ExportImportDataFile;
            // Setting an empty text over an already empty text box raises no TextChanged event, so
            // validation is forced here to keep Execute disabled.
            if(_dataFileTextBox.Text.Length == 0)
            {
                ValidFileSelection();
            }
            if (_dataSetTemplate.IsPhotoMapped()) 
            {
                _photoPathTextBox.Text = _dataSetTemplate.PhotoFilePath;
            }
            // The wizard's Next button becomes Finish on this last step. OnPageUnloaded puts back
            // Next.
            MainFramePage.NextButtonText = StringResources.Finish;
        }

        /// <summary>
        /// Handles the Unloaded event of the Grid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnPageUnloaded(object sender, RoutedEventArgs e)
        {
            if (_gifAnimation != null)
            {
                _gifAnimation.Stop();
            }

            // This marks the page as visited, so a later load keeps the user's paths unless
            // ClearPreviouslyLoaded is called.
            _pagePreviouslyLoaded = true;
            MainFramePage.NextButtonIsEnabled = true;
            MainFramePage.NextButtonText = StringResources.Next;
        }


        /// <summary>
        /// Handles the Click event of the _reportButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnViewReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string reportPath = _dataSetTemplate.GetHTMLFilePath();
                // Process.Start opens the HTML report with the shell's default handler. Any
                // failure is shown to the user rather than thrown.
                System.Diagnostics.Process.Start(reportPath);
            }
            catch (System.Exception ex)
            {
                string errorMessage = string.Format(StringResources.ErrorTryingToDisplayReport, ex.Message);
                System.Windows.MessageBox.Show(errorMessage, MainFrameWindow.GetTitle());
            }
        }

        /// <summary>
        /// Displays the directory of the open or save button based on the data file textbox data.  Defaults to data file value.
        /// Takes an object as the file dialogs are distinct types. Hence cannot inherit from parent.
        /// </summary>
        /// <param name="fileDialog"></param>
        /// <param name="open"></param>
        private void GetFilePath(object fileDialog, bool open)
        {
            // Exactly one of these casts succeeds. The open flag must match the dialog type passed
            // in, otherwise the other reference is null.
            OpenFileDialog openDialog = fileDialog as OpenFileDialog;
            SaveFileDialog saveDialog = fileDialog as SaveFileDialog;
            if (open)
            {
                openDialog.InitialDirectory = User.GetLoggedOnUserPersonalFolderPath();
                if (File.Exists(_dataFileTextBox.Text))
                {
                    openDialog.FileName = _dataFileTextBox.Text;
                }
                else if (Directory.Exists(_dataFileTextBox.Text))
                {
                    openDialog.InitialDirectory = _dataFileTextBox.Text;
                }
            }
            else
            {
                saveDialog.InitialDirectory = User.GetLoggedOnUserPersonalFolderPath();
                // A full file path is also used as InitialDirectory here, unlike the open branch,
                // which sets FileName for an existing file.
                if (Directory.Exists(_dataFileTextBox.Text) || File.Exists(_dataFileTextBox.Text))
                {
                    saveDialog.InitialDirectory = _dataFileTextBox.Text;
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the _exportFileButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnExportFile_Click(object sender, RoutedEventArgs e)
        {
            DialogResult result = System.Windows.Forms.DialogResult.None;
            string dataFile = string.Empty;

            if ((_dataSetTemplate != null) && (_dataSetTemplate.Import))
            {
                // Configure open file dialog box.
                OpenFileDialog fileDialog = new OpenFileDialog();

                fileDialog.AddExtension = true;
                GetFilePath(fileDialog, true);
                fileDialog.Filter = StringResources.CsvFile;
                fileDialog.DefaultExt = StringResources.csvExt;

                // Show dialog box.
                result = fileDialog.ShowDialog();
                dataFile = fileDialog.FileName;
            }
            else if ((_dataSetTemplate != null) && (!_dataSetTemplate.Import))
            {
                // Configure save file dialog box.
                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.AddExtension = true;
                GetFilePath(fileDialog, false);
                fileDialog.Filter = StringResources.CsvFile;
                fileDialog.DefaultExt = StringResources.csvExt;

                // Show save file dialog box.
                result = fileDialog.ShowDialog();
                dataFile = fileDialog.FileName;
            }

            // Process open/save file dialog box results.
            if (result == DialogResult.OK)
            {
                // The template is written as well as the text box. Setting the text also raises
                // TextChanged, which runs validation.
                _dataSetTemplate.ExportImportDataFile = _dataFileTextBox.Text = dataFile;
            }
        }

        /// <summary>
        /// Handles the Click event of the _photoPathButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnPhotoPath_Click(object sender, RoutedEventArgs e)
        {
            // Configure folder browser dialog box
            System.Windows.Forms.FolderBrowserDialog fileDialog = new System.Windows.Forms.FolderBrowserDialog();
            fileDialog.SelectedPath = _photoPathTextBox.Text;

            // Show folder browser dialog box
            System.Windows.Forms.DialogResult result = fileDialog.ShowDialog();

            // Process folder browser dialog box results
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                _photoPathTextBox.Text = fileDialog.SelectedPath;
                _dataSetTemplate.PhotoFilePath = fileDialog.SelectedPath;
            }
            // Next is enabled whenever the photo text is not empty, even when the dialog was
            // canceled.
            if (_photoPathTextBox.Text.Length > 0) { MainFramePage.NextButtonIsEnabled = true; }
        }
        #endregion

        #region Execution

        /// <summary>
        /// Set the page values to their defaults.
        /// </summary>
        private void PreInitializeExecution()
        {
            this._cancelExecuteButton.Content = StringResources.Cancel;
            this._reportButton.IsEnabled = false;
            this._viewExportButton.IsEnabled = false;
            _successCountLabel.Content = "-";
            _recordsInsertedCountLabel.Content = _recordCountLabel.Content = "-";
            _updatedCountLabel.Content = _errorCountLabel.Content = "-";
            StartWaitAnimation();
        }

        /// <summary>
        /// Handles the Click event of the _cancelExecuteButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnCancelExecuteButton_Click(object sender, RoutedEventArgs e)
        {
            // The current text box values are copied into the template before either cancelling or
            // running.
            _dataSetTemplate.ExportImportDataFile = this._dataFileTextBox.Text;
            _dataSetTemplate.PhotoFilePath = this._photoPathTextBox.Text;

            // One button serves both roles, and its role is read from its current caption. Cancel
            // is sent only while the caption is the localized Cancel string.
            if (_cancelExecuteButton.Content.ToString().CompareTo(StringResources.Cancel) == 0)
            {
                _diag.Info("User canceled import/export operation.");
                _presenter.CancelImportExportOperation();
            }
            else
            {
                MainFramePage.NextButtonIsEnabled = false;
                MainFramePage.BackButtonIsEnabled = false;

                // Only exports to a file that already exists ask for confirmation. Choosing Cancel
                // turns the navigation buttons back on before returning.
                if ((!_dataSetTemplate.Import) && (File.Exists(_dataFileTextBox.Text)))
                {
                    MessageBoxResult messageBoxResult = System.Windows.MessageBox.Show(StringResources.FileOverwriteExport, 
                        MainFrameWindow.GetTitle(), MessageBoxButton.OKCancel);         
                    if (messageBoxResult == MessageBoxResult.Cancel)
                    {
                        MainFramePage.NextButtonIsEnabled = true;
                        MainFramePage.BackButtonIsEnabled = true;
                        return;
                    }
                }
                _progressTextBlock.Text = string.Format(StringResources.DownloadingRecords, new object[]{});
                this._exportFileButton.IsEnabled = false;
                this._photoPathButton.IsEnabled = false;
                // The wait animation must start before ImportExportData, because DisplayProgress
                // uses _gifAnimation's dispatcher.
                PreInitializeExecution();
                _presenter.ImportExportData(_dataSetTemplate);
            }
        }

        /// <summary>
        /// Handles the Click event of the _viewExportButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnViewExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The exported file is opened with its associated program first. If that fails,
                // Notepad is tried, and only a second failure is shown.
                System.Diagnostics.Process.Start(_dataFileTextBox.Text);
            }
            catch (Exception ex)
            {
                try
                {
                    _diag.Warn(string.Format("Failed attempt to open file. Error - {0}", ex.Message));

                    // Try notepad as an alternative.
                    System.Diagnostics.Process.Start("notepad.exe", _dataFileTextBox.Text);
                }
                catch (Exception notepadEx)
                {
                    _diag.Warn(string.Format("Failed attempt to open file. Error - {0}", notepadEx.Message));
                    System.Windows.MessageBox.Show(notepadEx.Message, MainFrameWindow.GetTitle());
                }
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the _dataFileTextBox control. Allows for validating that the something is in the textbox.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.TextChangedEventArgs"/> instance containing the event data.</param>
        private void OnDataFileTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Text changes that happen before the first load are ignored, because the template is
            // not yet set.
            if (_dataSetTemplate != null)
            {
                _dataSetTemplate.ExportImportDataFile = _dataFileTextBox.Text;
                ValidFileSelection();
            }
        }

        /// <summary>
        /// Determines if the requisite files are selected per what is selected for import or export.
        /// </summary>
        /// <returns></returns>
        private bool ValidFileSelection()
        {
            bool retVal = false;
            // Execute is disabled first and re-enabled only when the selection passes. The same
            // checks control the button whether it reads Execute or Cancel.
            _cancelExecuteButton.IsEnabled = false;
            if (_dataSetTemplate.Import)
            {
                // An import needs an existing data file. An export only needs a file name that is
                // not empty.
                if (_dataFileTextBox.Text.Length > 0 && File.Exists(_dataFileTextBox.Text.ToString()))
                {
                    retVal = true;
                }
                // When photos are mapped, the photo folder must be given and must exist, for both
                // import and export.
                if (_dataSetTemplate.IsPhotoMapped())
                {
                    if (_photoPathTextBox.Text.Length == 0)
                    {
                        retVal = false;
                    }
                    else if (!Directory.Exists(_photoPathTextBox.Text.ToString()))
                    {
                        retVal = false;
                    }
                }
            }
            else
            {
                if (_dataFileTextBox.Text.Length > 0)
                {
                    retVal = true;
                }
                if (_dataSetTemplate.IsPhotoMapped())
                {
                    if (_photoPathTextBox.Text.Length == 0)
                    {
                        retVal = false;
                    }
                    else if (!Directory.Exists(_photoPathTextBox.Text.ToString()))
                    {
                        retVal = false;
                    }
                }
            }

            if (retVal)
            {
                _cancelExecuteButton.IsEnabled = true;
            }

            return retVal;
        }

        /// <summary>
        /// Handles the TextChanged event of the _photoPathTextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.TextChangedEventArgs"/> instance containing the event data.</param>
        private void OnPhotoPathTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_dataSetTemplate != null)
            {
                _dataSetTemplate.PhotoFilePath = _photoPathTextBox.Text;
                ValidFileSelection();
            }
        }

        #endregion
    }
}
