/*
 * Fills the date and time page from the panel through the presenter, runs a one-second display
 * clock seeded from the panel's time, and sends the edited date, time and time zone back on Apply.
 * The clock timer is static so that the static Window_Closing can stop it from outside the page.
 * It stops when the page unloads or when the user starts typing in the date/time box, so typed
 * text is not overwritten by a tick.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using CommonUtilities.Data;
using InstallationWizard.Data;
using InstallationWizard.Factories;
using InstallationWizard.Presenter;
using InstallationWizard.Resources;

namespace InstallationWizard.Views
{
    /// <summary>
    /// Interaction logic for DateTimePage.xaml: shows the panel's time zone and clock, and sends a
    /// new date, time and time zone to the panel with Apply.
    /// </summary>
    public partial class DateTimePage : Page
    {
        /// <summary>
        /// Advances the shown panel clock once a second until the date/time text is edited, the
        /// page is left or the window closes.
        /// </summary>
        private static DispatcherTimer _clockTimer;

        private InstallationWizardPresenter _presenter;
        private DateTime _panelDateTime;

        public DateTimePage()
        {
            InitializeComponent();
            _presenter = PresenterFactory.GetPresenter();
            Unloaded += (sender, e) => Window_Closing();
        }

        private void OnPageLoaded(object sender, RoutedEventArgs e)
        {
            _clientTimeZoneLabel.Content = StringResources.ClientDateTime;
            _clientTimeZoneTextBlock.Text = TimeZoneInfo.Local.DisplayName;
            _panelTimeZoneLabel.Content = StringResources.PanelTimeZone;
            _panelDateTimeLabel.Content = StringResources.PanelDateTime;
            _timeSyncButton.Content = StringResources.PanelTimeSync;
            _applyButton.Content = StringResources.Apply;

            List<TimeZoneData> timeZones = new List<TimeZoneData>();
            // Each zone's ordinal is its index in the localized list. Null entries are skipped but
            // the rest are not renumbered: for names A, null, C the items get ordinals 0 and 2, so
            // an ordinal keeps the panel's time zone number.
            string[] names = App.GetLocalizedTZStrings();
            for (int ordinal = 0; ordinal < names.Length; ++ordinal)
            {
                if (names[ordinal] != null)
                {
                    timeZones.Add(new TimeZoneData(ordinal, names[ordinal]));
                }
            }
            _timeZoneComboBox.ItemsSource = timeZones;

            PanelRevisionInfo panelDateTime = _presenter.GetPanelDateTime();
            if (panelDateTime == null)
            {
                // Returning here leaves no zone selected and no clock running.
                MessageBox.Show(StringResources.CommunicationsError, MainFramePage.GetTitle());
                return;
            }

            // Find returns null when the panel's zone is not in the list, which leaves nothing
            // selected, and Apply then refuses.
            _timeZoneComboBox.SelectedItem = timeZones.Find(t => t.TimeZoneOrdinal == panelDateTime.TimeZone);
            ShowPanelDateTime(panelDateTime.DateTime);

            _clockTimer = new DispatcherTimer();
            _clockTimer.Interval = TimeSpan.FromSeconds(1);
            // Each tick adds one second to the last shown value, not to a fresh panel reading.
            // After a sync the display counts on from the client's time.
            _clockTimer.Tick += (s, args) => ShowPanelDateTime(_panelDateTime.AddSeconds(1));
            _clockTimer.Start();
            _panelDateTimeTextBox.PreviewKeyDown += (s, args) => Window_Closing();
        }

        private void ShowPanelDateTime(DateTime dateTime)
        {
            // _panelDateTime is what the timer advances. Apply reads the text box instead.
            _panelDateTime = dateTime;
            _panelDateTimeTextBox.Text = dateTime.ToString(CultureInfo.CurrentCulture);
        }

        private void OnTimeSync_Click(object sender, RoutedEventArgs e)
        {
            // Uses the client's local clock, and the timer keeps ticking from it.
            ShowPanelDateTime(DateTime.Now);
        }

        private void OnApply_Click(object sender, RoutedEventArgs e)
        {
            DateTime dateTime;
            TimeZoneData timeZone = _timeZoneComboBox.SelectedItem as TimeZoneData;
            // Parsing uses the current culture, the same culture ShowPanelDateTime formats with. A
            // missing zone or unparsable text blocks the send.
            if (timeZone == null || !DateTime.TryParse(_panelDateTimeTextBox.Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out dateTime))
            {
                MessageBox.Show(StringResources.PanelDateTime, MainFramePage.GetTitle());
                return;
            }

            // A success shows nothing and does not read the panel again.
            Results results = _presenter.ModifyPanelDateTime(dateTime, timeZone.TimeZoneOrdinal);
            if (!results.Success)
            {
                MessageBox.Show(results.Message, MainFramePage.GetTitle());
            }
        }

        /// <summary>
        /// Stops the panel clock; called when the page is left and when the window closes.
        /// </summary>
        public static void Window_Closing()
        {
            // The null check lets this run more than once, from both Unloaded and a keystroke,
            // without error.
            if (_clockTimer != null)
            {
                _clockTimer.Stop();
                _clockTimer = null;
            }
        }
    }
}
