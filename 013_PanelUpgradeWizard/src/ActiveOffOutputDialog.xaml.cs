/*
 * A window that shows outputs reported by the shared presenter and closes itself when there are
 * none. InitializeActiveOffOutputDialog hides the window, registers it with the presenter obtained
 * from PresenterFactory, and asks that presenter for outputs. The presenter is expected to answer
 * through ActiveOffOutputs, which fills the list view and records the count. The initializer's
 * return value is only as current as the count stored by the time GetOutputs returns.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using CommonUtilities;
using PanelUpgradeWizard.Data;
using PanelUpgradeWizard.Factories;
using PanelUpgradeWizard.Presenter;
using PanelUpgradeWizard.Resources;

namespace PanelUpgradeWizard
{
	/// <summary>
	///     Interaction logic for ActiveOffOutputDialog.xaml
	/// </summary>
	public partial class ActiveOffOutputDialog : Window, Interfaces.IActiveOffDialog
	{
		private               PanelUpgradeWizardPresenter _presenter;
		private               ActiveOffOutputDialog       _this;
		private               int                         _activeOffoutputsNumber;

		public ActiveOffOutputDialog()
		{
			InitializeComponent();
			_activeOffoutputsNumber = 0;

			Title = StringResources.ActiveOffDialogTitle;
		}

		public bool InitializeActiveOffOutputDialog()
		{
			Visibility = Visibility.Collapsed;
			_presenter = PresenterFactory.GetPresenter(this);
			_this      = this;
			_presenter.GetOutputs();

            // Reads 0 from the constructor unless ActiveOffOutputs has already run, so a callback
            // arriving after GetOutputs returns is not reflected here.
            return _activeOffoutputsNumber > 0;
		}

		public void ActiveOffOutputs(List<OutputInfo> outputInfolist)
		{
			// List view items may only be changed on the dispatcher thread, so calls from other
			// threads re-enter this method there; the return keeps the body from running twice.
			if (!_activeOffOutputListView.Dispatcher.CheckAccess())
			{
				_activeOffOutputListView.Dispatcher.Invoke(() => ActiveOffOutputs(outputInfolist));
				return;
			}
			_activeOffoutputsNumber = outputInfolist.Count;
			if (_activeOffoutputsNumber > 0)
			{
				foreach (OutputInfo outputInfo in outputInfolist)
				{
					// Rows are anonymous objects bound by property name, and an OutputId of 0 is
					// shown as a blank cell instead of "0".
					_activeOffOutputListView.Items.Add(new {IOBoardName = outputInfo.IOBoardName, OutputId = (outputInfo.OutputId == 0 ? "" : outputInfo.OutputId.ToString()), OutputName = outputInfo.OutputName});
				}
			}
			else
			{
				// An empty list closes the dialog straight away.
				Close();
			}
		}

		private void _ok_Click(object sender, RoutedEventArgs e)
		{
			Close();
		}
	}
}
