/*
 * Runs the panel upgrade, lists the presenter's status messages, and decides where the wizard goes
 * next. The upgrade button locks navigation and passes LoginPage.IPAddress and
 * SourceFilePage.NGPBinaryPath to the presenter. The status rows come back through
 * DisplayGeneralMessage, and the one marked Complete unlocks the buttons and records in the static
 * _errorcondition whether any message failed. That flag, read through IsError, outlives the page
 * instance and steers both OnPageLoaded and the static Next.
 */
namespace PanelUpgradeWizard.Views
{
	using CommonUtilities;
	using CommonUtilities.Data;
	using CommonUtilities.Interfaces;
	using Factories;
	using PanelUpgradeWizard.Interfaces;
	using Presenter;
	using System;
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// Interaction logic for UpgradePanelPage.xaml
	/// </summary>
	public partial class UpgradePanelPage : Page, IView
	{
		/// <summary>
		/// Private Members.
		/// </summary>
		private static UpgradePanelPage _this;
		private static bool _upgradePanelPushed;
		private PanelUpgradeWizardPresenter _presenter;
		/// <summary>
		/// Latches true on the first failed message and is cleared only when the upgrade button is
		/// clicked again.
		/// </summary>
		private bool _bIserror = false;
		/// <summary>
		/// Numbers the status rows; it is reset to zero each time the page loads, not at each
		/// upgrade.
		/// </summary>
		private long _count;
		private static bool _errorcondition;

		/// <summary>
		/// Construct the upgrade panel page.
		/// </summary>
		public UpgradePanelPage()
		{
			this.InitializeComponent();
			this.Initialize();
		}

		/// <summary>
		/// Private Methods
		/// </summary>
		private void Initialize()
		{
			this._presenter = PresenterFactory.GetPresenter(this);
			_this = this;
			_upgradePanelPushed = false;
		}

		private void OnPageLoaded(object sender, RoutedEventArgs e)
		{
			MainFramePage.NextButtonIsEnabled = true;
			_count = 0;
			// An error kept from an earlier run or a restore error leaves the label as Next and
			// locks Back.
			if (_errorcondition || RestorePage.IsError)
			{
				MainFramePage.NextButtonText = PanelUpgradeWizard.Resources.StringResources.Next;
				MainFramePage.BackButtonIsEnabled = false;
			}
			else
			{
				MainFramePage.NextButtonText = PanelUpgradeWizard.Resources.StringResources.Finish;
			}
			
		}

		private void OnPageUnloaded(object sender, RoutedEventArgs e)
		{
			MainFramePage.NextButtonText = PanelUpgradeWizard.Resources.StringResources.Next;
		}

		public static void Next() 
		{
			bool exit = false;
			// Trace: an error closes the window. A pushed upgrade or a restore error, with no
			// inventory upgrade, goes to restore. An inventory upgrade without error passes
			// through restore to the results page. Anything else, e.g. nothing run and no
			// inventory upgrade, closes the window.
			if (IsError)
			{
				exit = true;
			}
			else if ((_upgradePanelPushed || RestorePage.IsError) && !_errorcondition && !BackupPage.IsUpgradeInventory)
			{
				MainFramePage.NavigateToRestore();
			}
			else if (!_errorcondition && BackupPage.IsUpgradeInventory)
			{
				MainFramePage.NavigateToRestore();
				MainFramePage.NavigateToUpgradeResults();
			}
			else
			{
				exit = true;
			}

			if (exit)
			{
				MainFrameWindow.CloseMainFrameWindow();
			}
		}
		
		public static void Back()
		{
		}

		#region IView Methods

		public void DisplayProgress(Progress progress)
		{
		}

		public void ReDirectOnCommunicationsError()
		{
		}

		public void DisplayGeneralMessage(Results results)
		{
			if (!this._upgradeStatusList.Dispatcher.CheckAccess())
			{
				// Marshals to the UI thread synchronously and returns, so the row is added only
				// there.
				this._upgradeStatusList.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, (Action)(() => DisplayGeneralMessage(results)));
				return;
			}

			if (!results.Success)
			{
				_bIserror = true;
			}

			if (results.Complete)
			{
				SetErrorCondition(_bIserror);
				this._upgradePanelButton.IsEnabled = true;
			}

			string strVis = "Visible";
			string strInvis = "Collapsed";

			// A non-empty message gets black or red text according to success; an empty message
			// keeps white and swaps the visible and invisible values, which collapses the message
			// element.
			string strFColor = "white";
			if (results.Message != "")
			{
				strFColor = results.Success ? "Black" : "Red";
			}
			else
			{
				strVis = "Collapsed";
				strInvis = "Visible";
			}

			object obj = new { ItemNo = _count++, fColor = strFColor, ErrorMsg = results.Message, visible = strVis, invisible = strInvis };
			this._upgradeStatusList.Items.Add(obj);
			this._upgradeStatusList.UpdateLayout();
			this._upgradeStatusList.Items.MoveCurrentTo(obj);
			this._upgradeStatusList.ScrollIntoView(obj);
		}

		#endregion

		private void _upgradePanelButton_Click(object sender, RoutedEventArgs e)
		{
			string ipAddress = LoginPage.IPAddress;
			_bIserror = false;

			this._upgradePanelButton.IsEnabled = false;
			MainFramePage.BackButtonIsEnabled = false;
			MainFramePage.NextButtonIsEnabled = false;

			string binaryFilePath = SourceFilePage.NGPBinaryPath;

			this._upgradeStatusList.Items.Clear();
			this._presenter.UpgradePanel(ipAddress, binaryFilePath);
			_upgradePanelPushed = true;
		}

        public static bool IsError
        {
            get { return _errorcondition; }
        }

		public void SetErrorCondition(bool bIsError)
		{
			_errorcondition = bIsError;
			// Finish labels a failed run, whose Next closes the window; Next labels a clean run,
			// which goes on to restore.
			if (bIsError)
			{
				MainFramePage.NextButtonText = PanelUpgradeWizard.Resources.StringResources.Finish;
			}
			else
			{
				MainFramePage.NextButtonText = PanelUpgradeWizard.Resources.StringResources.Next;
			}
			MainFramePage.BackButtonIsEnabled = true;
			MainFramePage.NextButtonIsEnabled = true;
		}
	}
}
