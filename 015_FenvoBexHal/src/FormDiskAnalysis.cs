/*
 * Hosts a DiskAnalysis control in a dialog and passes its events on to the form's own subscribers.
 * AddTracks hands a device's search results to the control, sets the window title to include the
 * device title, and forwards the control's TracksDoubleClicked to the form's event of the same
 * name. Holding Ctrl and turning the mouse wheel over the form raises TimeLineZoomIn or
 * TimeLineZoomOut. When the form closes, it clears the control's tracks and disposes the control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal
{
    public partial class FormDiskAnalysis : Form
    {
        #region Properties

        public Device Device
        {
            get { return diskAnalysis.Device; }
        }

        public bool TrackCheckBoxesVisible
        {
            get { return diskAnalysis.TrackCheckBoxesVisible; }
            set { diskAnalysis.TrackCheckBoxesVisible = value; }
        }

        #endregion // Properties

        public FormDiskAnalysis()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which sets a fixed English title, so the localized
            // title replaces that text.
            LocalizeControls();

            MouseWheel += TimeLineScrollbar_MouseWheel;
        }

        private void LocalizeControls()
        {
            Text = CoordinatorText.GetText(TextId.FormDiskAnalysis_Title);
        }

        private void FormDiskAnalysis_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tracks are cleared before the control is disposed, while the control can still act
            // on the call.
            diskAnalysis.ClearTracks();
            diskAnalysis.Dispose();            
        }

        public void AddTracks(Device device, List<SearchResult> searchResults)
        {
            // A null device leaves the title and tracks unchanged and attaches no handler.
            if (device == null) return;

            Text = $"{CoordinatorText.GetText(TextId.FormDiskAnalysis_Title)} - {device.Title}";

            diskAnalysis.AddTracks(device, searchResults);

            // Removing the handler before adding it keeps exactly one subscription however often
            // AddTracks is called, so one double-click raises the form's event once.
            diskAnalysis.TracksDoubleClicked -= FireTracksDoubleClicked;
            diskAnalysis.TracksDoubleClicked +=
                FireTracksDoubleClicked;
        }

        public delegate void DateTimeCameraNumbersHandler(Device device, DateTime startTime, List<int> cameraNumbers);

        public event DateTimeCameraNumbersHandler TracksDoubleClicked;

        private void FireTracksDoubleClicked(Device device, DateTime startTime, List<int> cameraNumbers)
        {
            // Does nothing when no subscriber is attached.
            if (TracksDoubleClicked == null) return;
            TracksDoubleClicked(device, startTime, cameraNumbers);
        }

        public delegate void UniversalHandler();

        public event UniversalHandler TimeLineZoomIn;

        private void FireTimeLineZoomIn()
        {
            if (TimeLineZoomIn == null) return;
            TimeLineZoomIn();
        }

        public event UniversalHandler TimeLineZoomOut;

        private void FireTimeLineZoomOut()
        {
            if (TimeLineZoomOut == null) return;
            TimeLineZoomOut();
        }

        private void TimeLineScrollbar_MouseWheel(object sender, MouseEventArgs e)
        {
            if (IsControlKeyDown == false)
                return;

            // A zero delta gives no direction, so nothing is raised.
            if (e.Delta == 0)
                return;

            // A negative delta, with the wheel turned toward the user, zooms in. A positive delta
            // zooms out. Both apply only while Ctrl is held.
            if (e.Delta < 0)
            {
                FireTimeLineZoomIn();
            }
            else
            {
                FireTimeLineZoomOut();
            }
        }

        private bool IsControlKeyDown
        {
            // ModifierKeys is read at the moment of the wheel event. The mask test also holds when
            // Shift or Alt is pressed along with Ctrl.
            get { return (ModifierKeys & Keys.Control) == Keys.Control; }
        }
    }
}
