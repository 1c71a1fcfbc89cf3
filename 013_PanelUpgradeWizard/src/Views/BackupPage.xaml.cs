using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

using PanelUpgradeWizard.Factories;
using PanelUpgradeWizard.Resources;
using CommonUtilities.Data;
using CommonUtilities.Interfaces;
using CommonUtilities.ProgressImage;
using CommonUtilities.SystemClasses;

namespace PanelUpgradeWizard.Views
{
	/// <summary>
	/// Interaction logic for BackupPage.xaml
	/// </summary>
	public partial class BackupPage : Page, IView
	{
		/// <summary>
		/// Holds the most recently constructed page. The static Next, IsError and
		/// IsUpgradeInventory members read the static fields below, so those fields are shared by
		/// every instance.
		/// </summary>
		private static BackupPage _this;
	
		private PanelUpgradeWizard.Presenter.PanelUpgradeWizardPresenter _presenter = null;

		/// <summary>
		/// Static so that the static Next can read it. It is reset to false each time the page
		/// loads.
		/// </summary>
		private static bool _backupSuccessful = false;
		/// <summary>
		/// Mirrors the Create Backup checkbox. When it is false, Next proceeds to the upgrade
		/// without a backup.
		/// </summary>
		private static bool _createBackup = true;
		private GifAnimation _gifAnimation = null;

		/// <summary>
		/// BackupPage constructor
		/// </summary>
		public BackupPage()
		{
			InitializeComponent();

			Initialize();
		}

		/// <summary>
		/// Interal data initializer
		/// </summary>
		private void Initialize()
		{
			_presenter = PresenterFactory.GetPresenter(this);
			_this = this;

			// Next stays disabled until a backup finishes or the user unchecks Create Backup.
			MainFramePage.NextButtonIsEnabled = false;
		}

		/// <summary>
		/// Event handler for when the page is loaded
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnPageLoaded(object sender, RoutedEventArgs e)
		{
			MainFramePage.NextButtonIsEnabled = false;

			// The dialog is shown only when its initializer returns true. While it is open, Back
			// is disabled and the page is covered by _disabledBorder.
			ActiveOffOutputDialog ActiveOffOutput = new ActiveOffOutputDialog();
			if (ActiveOffOutput.InitializeActiveOffOutputDialog())
			{
				MainFramePage.BackButtonIsEnabled = false;
				_disabledBorder.Visibility = Visibility.Visible;
				ActiveOffOutput.Owner = App.Current.Windows[0];
                ActiveOffOutput.ShowDialog();
				_disabledBorder.Visibility = Visibility.Collapsed;
				MainFramePage.BackButtonIsEnabled = true;
			}
			
			// A path the user already picked or typed is kept when the page is loaded again.
			if (_backupPathText.Text == "")
			{
				try
				{
					string sDefaultBackupFilePath;
					// An empty stored directory falls back to "<personal
					// folder>\<AppName>\Backups". That folder is not created here, so a first
					// Backup click can fail the existence check.
					if (App.AppPermanentData.LastBackupDirectory == "")
					{
						sDefaultBackupFilePath = User.GetLoggedOnUserPersonalFolderPath();

						sDefaultBackupFilePath = sDefaultBackupFilePath + "\\" + App.AppName + "\\Backups";
					}
					else
					{
						sDefaultBackupFilePath = App.AppPermanentData.LastBackupDirectory;
					}

					_backupPathText.Text = sDefaultBackupFilePath;
				}
				catch
				{
					string strMsg = StringResources.CannotAccessPermanentData;
					MessageBox.Show(strMsg, MainFrameWindow.GetTitle(), MessageBoxButton.OK, MessageBoxImage.Warning);
				}
			}

			_backupStatus.Foreground = new SolidColorBrush(Colors.Black);
			_backupStatus.Content = StringResources.BackupRestoreIdle;

			// Setting IsChecked to true raises Checked, which disables Next again. This runs after
			// the flags are reset so that each visit starts with a fresh backup requirement.
			_createBackupCheckBox.IsChecked = true;
			_backupSuccessful = false;
			_createBackup = true;
		}

		/// <summary>
		/// Event handler for when the page is unloaded
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnPageUnloaded(object sender, RoutedEventArgs e)
		{
		}

		/// <summary>
		/// Static Next function that navigates to the UpgradePanelProcessPage
		/// </summary>
		public static void Next()
		{
			// Next continues to the upgrade when a backup succeeded or was skipped. Otherwise it
			// closes the wizard, and in that case the Next button shows Finish.
			if (_backupSuccessful || !_createBackup)
			{
				MainFramePage.NavigateToUpgradePanel();
			}
			else
			{
				MainFrameWindow.CloseMainFrameWindow();
			}
		}

		/// <summary>
		/// Static Back function that does nothing since we are graying out the Back button
		/// </summary>
		public static void Back()
		{
		}

		/// <summary>
		/// Internal function that begins playing the GIF animation.
		/// </summary>
		private void StartWaitAnimation()
		{
			if (_gifAnimation == null)
			{
				_gifAnimation = new GifAnimation();
			}

			_gifAnimation.SetImage(_waitImage);
			_gifAnimation.Start();
		}

		/// <summary>
		/// IView interface implemented function that displays status messages in the UI
		/// </summary>
		/// <param name="progress"></param>
		public void DisplayProgress(Progress progress)
		{
			// The presenter may report from a worker thread, so the call is re-run synchronously
			// on the UI dispatcher.
			if (_backupPathText.Dispatcher.CheckAccess() == false)
			{
				_backupPathText.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)delegate()
				{
					DisplayProgress(progress);
				});
			}
			else
			{
				if(progress.Complete && _gifAnimation != null)
				{
					_gifAnimation.Stop();
				}
			}
		}

		/// <summary>
		/// IView interface implemented function that displays backup or restore results
		/// </summary>
		/// <param name="results"></param>
		public void DisplayGeneralMessage(Results results)
		{
			if (_backupPathText.Dispatcher.CheckAccess() == false)
			{
				_backupPathText.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)delegate()
				{
					DisplayGeneralMessage(results);
				});
			}
			else
			{
				if (results.Complete)
				{
					// Only a completed result changes the success flag and re-enables the
					// controls. Intermediate results only update the status text.
					SetErrorCondition(!results.Success);

					_backupStatus.Foreground = new SolidColorBrush(results.Success ? Colors.Green : Colors.Red);

					_backupButton.IsEnabled = true;
				}

				_backupStatus.Content = results.Message;
			}
		}

		/// <summary>
		/// Redirect to login if communications error occurs with PanelUpgradeManager
		/// </summary>
		public void ReDirectOnCommunicationsError()
		{
			if (_backupPathButton.Dispatcher.CheckAccess() == false)
			{
				_backupPathButton.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)delegate()
				{
					ReDirectOnCommunicationsError();
	
				});
			}
			else
			{
				//Display warning message
				MessageBox.Show(string.Format(StringResources.CommunicationsError, "\n"), MainFrameWindow.GetTitle());

				//Redirect to Login
				MainFramePage.NavigateToLogin();
			}
		}

		/// <summary>
		/// Event handler for when user selects directory path
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _backupPathButton_Click(object sender, RoutedEventArgs e)
		{
			System.Windows.Forms.FolderBrowserDialog FolderDialog = new System.Windows.Forms.FolderBrowserDialog();
			// Opens the dialog at the current text, so the user browses from the last chosen
			// folder.
			FolderDialog.SelectedPath = _backupPathText.Text;
			System.Windows.Forms.DialogResult Result = FolderDialog.ShowDialog();
			if (Result == System.Windows.Forms.DialogResult.OK)
			{
				_backupPathText.Text = FolderDialog.SelectedPath;
				// The folder is stored immediately, and RestorePage reads LastBackupDirectory as
				// its default.
				App.AppPermanentData.LastBackupDirectory = FolderDialog.SelectedPath;
			}
		}

		/// <summary>
		/// Event handler for when the Create Backup checkbox gets checked
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _createBackupCheckBox_Checked(object sender, RoutedEventArgs e)
		{
			_createBackup = true;

			_panelBackupGroupBox.IsEnabled = true;

			// _createBackup was just set to true, so this reduces to "no successful backup yet".
			if(_createBackup && !_backupSuccessful)
			{
				MainFramePage.NextButtonIsEnabled = false;
				MainFramePage.NextButtonText = StringResources.Next;
			}
		}

		/// <summary>
		/// Event handler for when the Create Backup checkbox gets UnChecked
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _createBackupCheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			_createBackup = false;

			_panelBackupGroupBox.IsEnabled = false;

			// _createBackup was just set to false, so Next is always enabled here, whether or not
			// a backup succeeded.
			if (!_createBackup || _backupSuccessful)
			{
				MainFramePage.NextButtonIsEnabled = true;
				MainFramePage.NextButtonText = StringResources.Next;
			}
		}

		/// <summary>
		/// Event handler for when user clicks the backup button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _backupButton_Click(object sender, RoutedEventArgs e)
		{
			// The folder must already exist. A typed path that does not exist is rejected and
			// nothing is sent.
			if (System.IO.Directory.Exists(_backupPathText.Text))
			{
				if(_backupPathText.Text != App.AppPermanentData.LastBackupDirectory)
				{
					App.AppPermanentData.LastBackupDirectory = _backupPathText.Text;
				}

				// Backup, Back, Next and the folder button stay disabled until
				// DisplayGeneralMessage receives a completed result and calls SetErrorCondition.
				_backupButton.IsEnabled = false;

				_backupStatus.Content = StringResources.BackupRequestSent;

				StartWaitAnimation();

				PanelUpgradeWizard.Data.BackupRestoreInfo Info = new PanelUpgradeWizard.Data.BackupRestoreInfo();
				Info.BackupDirectory = _backupPathText.Text;

				_backupStatus.Foreground = new SolidColorBrush(Colors.Black);

				MainFramePage.BackButtonIsEnabled = false;
				MainFramePage.NextButtonIsEnabled = false;
				_backupPathButton.IsEnabled = false;
				_presenter.BackupPanel(Info);
			}
			else
			{
				MessageBox.Show(StringResources.InvalidDirectoryPath, MainFrameWindow.GetTitle(), MessageBoxButton.OK, MessageBoxImage.Warning);
			}
		}

		/// <summary>
		/// Returns the success or failure condition of the backup.
		/// </summary>
		static public bool IsError
		{ 
			get
			{ 
				return !_backupSuccessful; 
			}
		}

		/// <summary>
		/// Returns whether the upgrade panel or upgrade inventory operation is requested
		/// </summary>
		static public bool IsUpgradeInventory
		{
			get
			{
				// True when the user chose to skip the backup.
				return !_createBackup;
			}
		}

		/// <summary>
		/// Sets page UI to reflect the success status of the backup operation
		/// </summary>
		/// <param name="bIsError"></param>
		public void SetErrorCondition(bool bIsError)
		{
			_backupSuccessful = !bIsError;

			// A failed backup while Create Backup is still checked makes Next read Finish, because
			// Next will then close the wizard.
			if(bIsError && _createBackup)
			{
				MainFramePage.NextButtonText = StringResources.Finish;
			}
			else
			{
				MainFramePage.NextButtonText = StringResources.Next;
			}

			MainFramePage.BackButtonIsEnabled = true;
			MainFramePage.NextButtonIsEnabled = true;
			_backupPathButton.IsEnabled = true;
		}
	}
}
