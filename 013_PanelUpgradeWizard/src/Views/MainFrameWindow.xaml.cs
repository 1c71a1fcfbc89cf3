using System;
using System.ComponentModel;
using System.Windows;

// ReSharper disable CheckNamespace
namespace PanelUpgradeWizard.Views
{
	/// <summary>
	/// The wizard's window: it hosts MainFramePage, which hosts the wizard pages.
	/// </summary>
	public partial class MainFrameWindow : Window
	{
		// The window currently shown
		private static MainFrameWindow _this;

		// Set when the window closes without asking MainFramePage (forced shutdown, language reload)
		private bool _closeWithoutAsking;

		public MainFrameWindow()
		{
			_this = this;
			InitializeComponent();
		}

		public static void SetTitle(string title)
		{
			_this.Title = title;
		}

		public static string GetTitle()
		{
			return _this.Title;
		}

		/// <summary>
		/// Asks to close the window; the Closing handler lets MainFramePage refuse it.
		/// </summary>
		public static void CloseMainFrameWindow()
		{
			_this.Close();
		}

		/// <summary>
		/// Closes the window after a shutdown the user already agreed to; may be called from any
		/// thread.
		/// </summary>
		public static void ShutdownMainWindow()
		{
			MainFrameWindow window = _this;
			window.Dispatcher.Invoke((Action)(() =>
			{
				window._closeWithoutAsking = true;
				window.Close();
			}));
		}

		/// <summary>
		/// Opens a new window, which reads its texts in the culture now selected, and closes this
		/// one.
		/// </summary>
		public static void ReloadMainFrameWindow()
		{
			MainFrameWindow oldWindow = _this;
			MainFrameWindow newWindow = new MainFrameWindow();
			Application.Current.MainWindow = newWindow;
			newWindow.Show();
			oldWindow._closeWithoutAsking = true;
			oldWindow.Close();
		}

		private void OnClosing(object sender, CancelEventArgs e)
		{
			if (!_closeWithoutAsking)
			{
				e.Cancel = !MainFramePage.CanMainWindowClose();
			}
		}
	}
}
