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
using System.Linq;
using CommonUtilities.SystemClasses;
using System.IO;

namespace PanelUpgradeWizard.Views
{
	/// <summary>
	/// Interaction logic for RestorePage.xaml
	/// </summary>
	public partial class RestorePage : Page, IView
	{
		/// <summary>
		/// Holds the most recently constructed page. The static Next and IsError members read the
		/// static fields, so those fields are shared by every instance.
		/// </summary>
		private static RestorePage _this;
		/// <summary>
		/// The folder used for the default restore path. The file dialog opens here.
		/// </summary>
		private string _restoreFileDirectory;

		private PanelUpgradeWizard.Presenter.PanelUpgradeWizardPresenter _presenter = null;
		private static bool _errorcondition = false;
		private GifAnimation _gifAnimation = null;

		/// <summary>
		/// RestorePage constructor
		/// </summary>
		public RestorePage()
		{
			InitializeComponent();

			Initialize();
		}

		/// <summary>
		/// Internal data initializer
		/// </summary>
		private void Initialize()
		{
			_presenter = PresenterFactory.GetPresenter(this);
			_this = this;
		}

		/// <summary>
		/// Walks up from a rooted path to the nearest directory that exists. It stops at the root
		/// even if the root is missing. A relative path is returned unchanged.
		/// </summary>
		private string GetCloserExistingAncestor(string path)
		{
			if (Path.IsPathRooted(path))
			{
				while (!Directory.Exists(path) && Path.GetPathRoot(path) != path)
				{
					path = Directory.GetParent(path).FullName;
				}
			}

			return path;
		}

		/// <summary>
		/// Event handler for when the page is loaded
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnPageLoaded(object sender, RoutedEventArgs e)
		{
			MainFramePage.NextButtonIsEnabled = false;
			// Both buttons stay disabled until a restore completes, so the user cannot leave
			// mid-restore.
			MainFramePage.BackButtonIsEnabled = false;

			string sDefaultRestoreFilePath = null;

			bool getdefault = false;
			try
			{
				// Any exception while reading the stored directory is treated the same as an empty
				// value: the per-user default is used.
				if (App.AppPermanentData.LastBackupDirectory != "")
				{
					sDefaultRestoreFilePath = App.AppPermanentData.LastBackupDirectory;
				}
				else
				{
					getdefault = true;
				}
			}
			catch
			{
				getdefault = true;
			}

			if (getdefault)
			{
				sDefaultRestoreFilePath = Path.Combine(User.GetLoggedOnUserPersonalFolderPath(), App.AppName);
				sDefaultRestoreFilePath = Path.Combine(sDefaultRestoreFilePath, "Backups");
			}

			if (Directory.Exists(sDefaultRestoreFilePath))
			{
				var diBackupDirectory = new DirectoryInfo(sDefaultRestoreFilePath);
				// Picks the newest file of any extension in the folder by last write time. The
				// Restore click still requires ".bak".
				var fiMostRecentBackupFile = (from f in diBackupDirectory.GetFiles() orderby f.LastWriteTime descending select f).FirstOrDefault();

				// If the folder has no files, the text shows the folder itself, and Restore will
				// reject it until a file is chosen.
				_restorePathText.Text = fiMostRecentBackupFile != null ? Path.Combine(sDefaultRestoreFilePath, fiMostRecentBackupFile.Name) : sDefaultRestoreFilePath;
			}
			else
			{
				// When the folder is missing, the nearest existing ancestor is shown, so the file
				// dialog opens somewhere that exists.
				sDefaultRestoreFilePath = GetCloserExistingAncestor(sDefaultRestoreFilePath);
				_restorePathText.Text = sDefaultRestoreFilePath;
			}

			_restoreFileDirectory = sDefaultRestoreFilePath;

			_restoreStatus.Content = StringResources.BackupRestoreIdle;
			// The button reads Finish until a restore succeeds. SetErrorCondition(false) switches
			// it to Next.
			MainFramePage.NextButtonText = StringResources.Finish;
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
		/// Static Next function that navigates to the UpgradeResultsPage
		/// </summary>
		public static void Next()
		{
			// A failed restore makes Next close the wizard. A successful one shows the results
			// page.
			if(_errorcondition)
			{
				MainFrameWindow.CloseMainFrameWindow();
			}
			else
			{
				MainFramePage.NavigateToUpgradeResults();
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
			if (_restorePathText.Dispatcher.CheckAccess() == false)
			{
				_restorePathText.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)delegate()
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
		/// Redirect to login if communications error occurs with PanelUpgradeManager
		/// </summary>
		public void ReDirectOnCommunicationsError()
		{
			if (_restorePathButton.Dispatcher.CheckAccess() == false)
			{
				_restorePathButton.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)delegate()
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
		/// IView interface implemented function that displays backup or restore results
		/// </summary>
		/// <param name="results"></param>
		public void DisplayGeneralMessage(Results results)
		{
			if (_restorePathText.Dispatcher.CheckAccess() == false)
			{
				_restorePathText.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)delegate()
				{
					DisplayGeneralMessage(results);
				});
			}
			else
			{
				// Only a completed result sets the error flag and re-enables the controls.
				// Intermediate results only update the status text.
				if (results.Complete)
				{
					SetErrorCondition(!results.Success);

					_restoreStatus.Foreground = new SolidColorBrush(results.Success ? Colors.Green : Colors.Red);

					_restoreButton.IsEnabled = true;
				}

				_restoreStatus.Content = results.Message;
			}
		}

		/// <summary>
		/// Checks whether the passed parameter (a backup path) is valid.
		/// </summary>
		/// <param name="backupPath">Backup path to check</param>
		/// <returns></returns>
		public bool IsValidBackupFile(string backupPath)
		{
			// The path is lowercased so the extension check ignores case, for example "X.BAK"
			// passes. File.Exists is case-insensitive on Windows, so the lowercased path still
			// finds the file.
			backupPath = backupPath.ToLower(System.Globalization.CultureInfo.InvariantCulture);
			// The file must exist and end in ".bak".
			return System.IO.File.Exists(backupPath) && System.IO.Path.GetExtension(backupPath) == ".bak";
		}

		/// <summary>
		/// Event handler for when user selects file
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _restorePathButton_Click(object sender, RoutedEventArgs e)
		{
			System.Windows.Forms.OpenFileDialog FileDialog = new System.Windows.Forms.OpenFileDialog();
			FileDialog.InitialDirectory = _restoreFileDirectory;
			System.Windows.Forms.DialogResult Result = FileDialog.ShowDialog();
			if (Result == System.Windows.Forms.DialogResult.OK)
			{
				// An invalid selection is still placed in the text box, but the user is warned
				// now, and the Restore click checks it again.
				_restorePathText.Text = FileDialog.FileName;
				if (!IsValidBackupFile(_restorePathText.Text))
				{
					MessageBox.Show(StringResources.InvalidFilePath, MainFrameWindow.GetTitle(), MessageBoxButton.OK, MessageBoxImage.Warning);
				}
			}
		}

		/// <summary>
		/// Returns the success or failure condition of the restore.
		/// </summary>
		static public bool IsError
		{
			get
			{
				return _errorcondition;
			}
		}

		/// <summary>
		/// Event handler for when user clicks the restore button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _restoreButton_Click(object sender, RoutedEventArgs e)
		{
			// The path is validated again here because the text box may have been edited by hand.
			if(IsValidBackupFile(_restorePathText.Text))
			{
				MainFramePage.BackButtonIsEnabled = false;
				MainFramePage.NextButtonIsEnabled = false;
				_restorePathButton.IsEnabled = false;
				_restoreButton.IsEnabled = false;

				_restoreStatus.Content = StringResources.RestoreFileUpload;

				StartWaitAnimation();

				PanelUpgradeWizard.Data.BackupRestoreInfo Info = new PanelUpgradeWizard.Data.BackupRestoreInfo();
				Info.RestoreFilePath = _restorePathText.Text;

				_restoreStatus.Foreground = new SolidColorBrush(Colors.Black);

				_presenter.RestorePanel(Info);
			}
			else
			{
				MessageBox.Show(StringResources.InvalidFilePath, MainFrameWindow.GetTitle(), MessageBoxButton.OK, MessageBoxImage.Warning);
			}
		}

		/// <summary>
		/// Sets the page UI to reflect the success status of the restore.
		/// </summary>
		/// <param name="bIsError"></param>
		public void SetErrorCondition(bool bIsError)
		{
			_errorcondition = bIsError;
			// On failure the button keeps reading Finish, matching Next, which closes the wizard.
			if (bIsError == false)
			{
				MainFramePage.NextButtonText = StringResources.Next;
			}

			_restorePathButton.IsEnabled = true;
			_restoreButton.IsEnabled = true;
			MainFramePage.BackButtonIsEnabled = true;
			MainFramePage.NextButtonIsEnabled = true;
		}
	}
}
