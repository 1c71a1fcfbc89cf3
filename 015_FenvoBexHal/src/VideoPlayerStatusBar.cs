/*
 * A status strip shown above a video tile that displays the device title, camera type icon, an
 * error marker, a digital PTZ marker, a blinking local-recording dot and a text for the stream
 * state with its playback speed. Callers push state in through property setters, and assigning
 * Video pulls the title and state from the video's camera and device. UpdateVideoState recomputes
 * the state text from the video and its device capabilities, and should be called again whenever
 * the video's state or speed index changes. Clicks and mouse gestures on the child labels are
 * re-raised as the control's own events.
 */
using System;
using System.Windows.Forms;
using FenvoBex.Hal.Properties;

namespace FenvoBex.Hal
{
    /// <summary>
    /// This control is responsible for displaying device title,camera type, and video state
    /// </summary>
    public partial class VideoPlayerStatusBar : UserControl
    {
        // Image indices for the camera type labels
        private const int ImageBrick = 0;
        private const int ImageDome = 1;
        private const int ImageFisheye = 2;

        /// <summary>
        /// A WinForms timer, so its ticks run on the UI thread and can touch the label directly; it
        /// drives the blinking of the recording dot.
        /// </summary>
        private Timer _recordingTimer;
        private Video _video;
        private bool _allowDragging = false;
        private bool _isDigitalPtz = false;
        /// <summary>
        /// The flag that callers set; the label and timer follow it.
        /// </summary>
        private bool _isRecordingLocally = false; // Blink red dot if recording locally
        /// <summary>
        /// The blink phase toggled by each timer tick, separate from the flag above: true means the
        /// next tick shows the dot image, false means it clears it.
        /// </summary>
        private bool _isLocalRecording = false; // Blink red dot if recording locally
        private string _errorMessage = null;
        private string _deviceTitle = string.Empty;

        public VideoPlayerStatusBar()
        {
            // Double buffering reduces flicker while the label images and texts change.
            DoubleBuffered = true;

            InitializeComponent();
            // Applies localized tooltips over the fixed designer texts; DeviceTitle is still empty
            // at this point, so the title tooltips are skipped until a title is set.
            LocalizeControls(_toolTip);

            labelRecordingLocally.Visible = false;

            _recordingTimer = new Timer();
            _recordingTimer.Tick += RecordingTimer_Tick;
            // 750 ms per tick, so the dot is shown for one tick and hidden for the next, a full
            // blink every 1.5 seconds.
            _recordingTimer.Interval = 750;
        }

        private void LocalizeControls(ToolTip toolTip)
        {
            toolTip.SetToolTip(checkBoxSelected, CoordinatorText.GetText(TextId.VideoPlayer_CheckBoxSelectedTooltip));
            toolTip.SetToolTip(labelError, CoordinatorText.GetText(TextId.VideoPlayer_LabelErrorTooltip));
            toolTip.SetToolTip(labelRecordingLocally, CoordinatorText.GetText(TextId.VideoPlayer_LabelRecordingLocallyTooltip));
            toolTip.SetToolTip(labelReplay, CoordinatorText.GetText(TextId.VideoPlayer_LabelReplayTooltip));
            toolTip.SetToolTip(labelBookmark, CoordinatorText.GetText(TextId.VideoPlayer_LabelBookmarkTooltip));

            // Only builds the combined "label: title" tooltip once a title exists, so no tooltip
            // with an empty title is shown.
            if (DeviceTitle.Length > 0)
            {
                var s = string.Format("{0}: {1}", CoordinatorText.GetText(TextId.VideoPlayer_LabelDeviceTitleTooltip), DeviceTitle);
                toolTip.SetToolTip(labelDeviceTitle, s);
                toolTip.SetToolTip(labelCameraType, s);
            }
        }

        private void RecordingTimer_Tick(object sender, EventArgs e)
        {
            // Flip-flop image depending on state
            if (_isLocalRecording)
            {
                labelRecordingLocally.Image = Resources.VideoPlayer_RecodingLocally;
            }
            else
            {
                labelRecordingLocally.Image = null;
            }

            // Flips the phase after applying it, so a timer started with the phase true shows the
            // dot on the first tick and clears it on the second.
            _isLocalRecording = !_isLocalRecording;
        }

        public bool IsDomeCamera
        {
            // Both this and IsFishEye write the same label image, and false resets it to the brick
            // icon, so the last setter called wins; e.g. IsDomeCamera = true followed by IsFishEye
            // = false leaves the brick icon.
            set { labelCameraType.Image = value ? Resources.VideoPlayer_CameraDomeOn : Resources.VideoPlayer_CameraBrickOn; } 
        }

        public bool IsFishEye
        {
            set { labelCameraType.Image = value ? Resources.VideoPlayer_CameraFisheyeOn : Resources.VideoPlayer_CameraBrickOn; } 
        }

        public string DeviceTitle
        {
            get { return _deviceTitle; }
            set 
            {
                SetDeviceTitleAndTooltip(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Video Video
        {
            set
            {
                // The video is stored even when it is null or has no camera; in those cases the
                // title and state text keep their previous values.
                _video = value;

                if (_video == null)
                {
                    return;
                }

                if (_video.Camera == null)
                {
                    return;
                }

                // Assumes the camera's Device is set, as the ToolTip setter checks separately.
                SetDeviceTitleAndTooltip(_video.Camera.Device.Title);

                // Refresh the video state label
                UpdateVideoState();

                Refresh();
            }
            get { return _video; }
        }

        private void SetDeviceTitleAndTooltip(string deviceTitle)
        {
            // A null or empty title is ignored, keeping the previous title, label text and
            // tooltips.
            if (string.IsNullOrEmpty(deviceTitle))
            {
                return; 
            }

            _deviceTitle = deviceTitle;
            labelDeviceTitle.Text = deviceTitle;
            // The same text goes on the title label and the camera type icon so hovering either
            // shows the device.
            var s = string.Format("{0}: {1}", CoordinatorText.GetText(TextId.VideoPlayer_LabelDeviceTitleTooltip), deviceTitle);
            _toolTip.SetToolTip(labelDeviceTitle, s);
            _toolTip.SetToolTip(labelCameraType, s);
        }
        
        // Allow dragging and dropping of this video player
        public bool AllowDragging
        {
            get { return _allowDragging; }
            set 
            { 
                _allowDragging = value;
                this.Cursor = value ? Cursors.Hand : Cursors.Default;
                // The cursor is copied to the two labels that forward mouse down, move and up,
                // since they cover most of the bar and would otherwise show their own cursor.
                labelDeviceTitle.Cursor = this.Cursor;
                labelVideoState.Cursor = this.Cursor;
            }
        }

        // Whether the checkbox is checked or not
        public bool IsSelected
        {
            set { checkBoxSelected.Checked = value; }
            get { return checkBoxSelected.Checked; }
        }

        // Show a special digital image
        public bool IsDigitalPtz
        {
            // The flag is stored so UpdateVideoState can show the marker again when the video
            // returns to live; this setter itself shows the marker whether or not the video is
            // live.
            set { DigitalPtz.Visible = _isDigitalPtz = value; }
        }

        // Is the video locally recording
        public bool IsRecordingLocally
        {
            set
            {
                this._isRecordingLocally = value;
                labelRecordingLocally.Visible = value;
                if (_isRecordingLocally)
                {
                    // Starting only when the timer is idle keeps a repeated true from resetting
                    // the blink phase mid-cycle.
                    if (_recordingTimer.Enabled == false)
                    {
                        _isLocalRecording = true;
                        _recordingTimer.Start();
                    }
                }
                else
                {
                    // Stopping resets the phase so the next start begins by showing the dot.
                    _recordingTimer.Stop();
                    _isLocalRecording = false;
                }
            }
            get { return _isRecordingLocally; }
        }

        // Is the playback button showing or not
        public bool IsInstantPlaybackButtonVisible
        {
            set { labelReplay.Visible = value; }
            get { return labelReplay.Visible; }
        }
        // Is the bookmark button showing or not
        public bool IsBookmarkButtonVisible
        {
            set { labelBookmark.Visible = value; }
            get { return labelBookmark.Visible; }
        }

        // Is the close button showing or not
        public bool IsCloseButtonVisible
        {
            get;set;
        }

        // Is the checkbox showing or not
        public bool IsSelectionCheckboxVisible
        {
            set { checkBoxSelected.Visible = value; }
            get { return checkBoxSelected.Visible; }
        }

        public ToolTip ToolTip
        {
            set
            {
                // The tooltip is stored even when null; ErrorMessage and UpdateVideoState then use
                // this instance for their tooltips.
                _toolTip = value;

                if (value == null)
                {
                    return;
                }

                if (Video == null)
                {
                    return;
                }

                if (Video.Camera == null)
                {
                    return;
                }

                if (Video.Camera.Device == null)
                {
                    return;
                }

                // Re-applies all localized tooltips to the new instance, but only once a video
                // with camera and device is present.
                LocalizeControls(value);

                // Refresh the video state label
                UpdateVideoState();
            }
            get { return _toolTip; }
        }

        public string ErrorMessage
        {
            set
            {
                _errorMessage = value;
                // A null or empty message hides the error icon; the tooltip is set to the message
                // either way.
                labelError.Visible = !string.IsNullOrEmpty(_errorMessage);
                _toolTip.SetToolTip(labelError, _errorMessage);
            }
            get { return _errorMessage; }
        }

        #region Event Handlers

        private void labelReplay_Click(object sender, EventArgs e)
        {
            FireStatusBarReplay(); // Fire the event
        }

        private void labelBookmark_Click(object sender, EventArgs e)
        {
            FireStatusBarBookmarkAdd();
        }

        private void labelClose_Click(object sender, EventArgs e)
        {
            FireStatusBarClosed();
        }

        private void labelDeviceTitle_Click(object sender, EventArgs e)
        {
            FireStatusBarClicked(); // Fire the event
        }

        private void labelVideoState_Click(object sender, EventArgs e)
        {
            FireStatusBarClicked(); // Fire the event
        }

        private void checkBoxSelected_Click(object sender, EventArgs e)
        {
            FireStatusBarCheckBoxClicked(); // Fire the event
        }

        #endregion

        public void UpdateVideoState()
        {
            if (_video == null)
            {
                return;
            }

            // The base text comes from GetTextFor and is shown alone unless a playback speed
            // applies below.
            string state = GetTextFor(_video.State);

            // The digital PTZ marker is hidden for any non-live video and shown again for live
            // video only if IsDigitalPtz was set.
            if (! _video.IsLive)
            {
                DigitalPtz.Visible = false;
            }

            if (_video.IsLive)
            {
                if (_isDigitalPtz)
                {
                    DigitalPtz.Visible = true;
                }
            }

            // label video state
            var speeds = new float[] {};
            float speed;

            if (_video.State == VideoState.PlaybackPlaying)
            {
                speeds = _video.Camera.Device.Capabilities.PlaybackPlaySpeeds;
                // Normal playback shows no speed when the device lists none or when the speed
                // index equals the device's default index.
                if (speeds.Length == 0 || _video.PlaybackSpeedIndex == _video.Camera.Device.Capabilities.PlaybackPlaySpeedsDefaultIndex)
                {
                    labelVideoState.Text = state;
                }
                else
                {
                    // The index is taken modulo the list length to keep it inside the array; e.g.
                    // with speeds {0.5, 1, 2, 4}, default index 1 and index 3, the text becomes
                    // the playing text followed by "4x", and index 5 would map to 1.
                    speed = speeds[_video.PlaybackSpeedIndex % speeds.Length];
                    labelVideoState.Text = string.Format("{0} {1}x", state, speed);
                }
            }
            // File playback FF/Rewind
            else if (_video.State == VideoState.PlaybackFastForwarding)
            {
                // Local file playback prefers the file-specific speed list and falls back to the
                // device list when that is empty.
                if (_video.IsLocalFilePlayback)
                {
                    speeds = _video.Camera.Device.Capabilities.PlaybackFastForwardSpeedsFromFile;
                    if (speeds.Length == 0)
                    {
                        speeds = _video.Camera.Device.Capabilities.PlaybackFastForwardSpeeds;
                    }
                }
                else
                {
                    speeds = _video.Camera.Device.Capabilities.PlaybackFastForwardSpeeds;
                }

                // Unlike normal playback there is no default-index check, so any available speed
                // is always appended.
                if (speeds.Length == 0)
                {
                    labelVideoState.Text = state;
                }
                else
                {
                    // The speed is cast to int before formatting, so a listed speed of 2.5 is
                    // shown as "2x".
                    speed = (int)speeds[_video.PlaybackSpeedIndex % speeds.Length];
                    labelVideoState.Text = string.Format("{0} {1}x", state, speed);
                }
            }
            else if (_video.State == VideoState.PlaybackRewinding)
            {
                // Same choice of speed list as fast forward, using the rewind lists.
                if (_video.IsLocalFilePlayback)
                {
                    speeds = _video.Camera.Device.Capabilities.PlaybackRewindSpeedsFromFile;
                    if (speeds.Length == 0)
                    {
                        speeds = _video.Camera.Device.Capabilities.PlaybackRewindSpeeds;
                    }
                }
                else
                {
                    speeds = _video.Camera.Device.Capabilities.PlaybackRewindSpeeds;
                }
                if (speeds.Length == 0)
                {
                    labelVideoState.Text = state;
                }
                else
                {
                    speed = (int)speeds[_video.PlaybackSpeedIndex % speeds.Length];
                    labelVideoState.Text = string.Format("{0} {1}x", state, speed);
                }
            }
            else
            {
                labelVideoState.Text = state;
            }

            // Any exception while building or setting the tooltip is caught, so the label text set
            // above stays in place even if the tooltip cannot be updated.
            try
            {
                var s = string.Format("{0}: {1}", CoordinatorText.GetText(TextId.VideoPlayer_LabelVideoStateTooltip), labelVideoState.Text);
                _toolTip.SetToolTip(labelVideoState, s);
            }
            catch
            {
            }
        }

        public string GetTextFor(VideoState state)
        {
            // Each known state maps to its own text id; any other value gets the undefined-state
            // text.
            switch (state)
            {
                case VideoState.Closed: 
                    return CoordinatorText.GetText(TextId.VideoStreamStateClosed);
                case VideoState.PlaybackRewinding: 
                    return CoordinatorText.GetText(TextId.VideoStreamStatePlaybackRewinding);
                case VideoState.PlaybackFastForwarding: 
                    return CoordinatorText.GetText(TextId.VideoStreamStatePlaybackFastForward);
                case VideoState.PlaybackPaused: 
                    return CoordinatorText.GetText(TextId.VideoStreamStatePlaybackPaused);
                case VideoState.PlaybackPlaying: 
                    return CoordinatorText.GetText(TextId.VideoStreamStatePlaybackPlaying);
                case VideoState.PlaybackFramePrevious: 
                    return CoordinatorText.GetText(TextId.VideoStreamStatePlaybackFramePrevious);
                case VideoState.PlaybackFrameNext: 
                    return CoordinatorText.GetText(TextId.VideoStreamStatePlaybackFrameNext);
                case VideoState.PlaybackEnded: 
                    return CoordinatorText.GetText(TextId.VideoStreamStatePlaybackEnded);
                case VideoState.Live: 
                    return CoordinatorText.GetText(TextId.VideoStreamStateLive);
                case VideoState.LivePaused: 
                    return CoordinatorText.GetText(TextId.VideoStreamStateLivePaused);
                case VideoState.RecordingLocally: 
                    return CoordinatorText.GetText(TextId.VideoStreamStateLiveRecordingLocally);
                default: 
                    return CoordinatorText.GetText(TextId.VideoStreamStateUndefined);
            };
        }

        #region Mouse Events

        private void labelReplay_MouseHover(object sender, EventArgs e)
        {
            labelReplay.BorderStyle = BorderStyle.FixedSingle;
        }

        private void labelReplay_MouseLeave(object sender, EventArgs e)
        {
            labelReplay.BorderStyle = BorderStyle.None;
        }

        private void labelVideoState_MouseEnter(object sender, EventArgs e)
        {
            string fps = string.Empty;

            // A rate of zero or uint.MaxValue is left out of the text.
            if (_video.CurrentFrameRate > 0 && _video.CurrentFrameRate < uint.MaxValue)
            {
                fps = string.Format("{0}fps", _video.CurrentFrameRate);
            }

            if (_video.CurrentResolution.Width > 0)
            {
                // The resolution is appended to whatever rate text exists, so with no rate shown
                // the result starts with a comma, e.g. ", 1920x1080".
                fps = string.Format("{0}, {1}x{2}", fps, _video.CurrentResolution.Width, _video.CurrentResolution.Height);
            }

            // Frame rate and resolution are read at the moment the pointer enters, so the tooltip
            // reflects the current stream rather than the one from the last UpdateVideoState.
            var s = string.Format("{0}: {1} {2}", CoordinatorText.GetText(TextId.VideoPlayer_LabelVideoStateTooltip), labelVideoState.Text, fps);

            _toolTip.SetToolTip(labelVideoState, null); //Reset the tooltip so it will pop up again fresh each hover
            _toolTip.SetToolTip(labelVideoState, s);
        }
		
		#endregion
		
        /// <summary>
        /// A parameterless handler shared by the click-style events, which carry no arguments.
        /// </summary>
        public delegate void UniversalHandler();

        public event UniversalHandler StatusBarCheckBoxClicked;
        /// <summary>
        /// Each Fire method checks for subscribers before invoking, so raising an event with no
        /// handlers does nothing.
        /// </summary>
        private void FireStatusBarCheckBoxClicked()
        {
            if (StatusBarCheckBoxClicked != null)
            {
                StatusBarCheckBoxClicked();
            }
        }

        public event UniversalHandler StatusBarReplay;
        private void FireStatusBarReplay()
        {
            if (StatusBarReplay != null)
            {
                StatusBarReplay();
            }
        }

        public event UniversalHandler StatusBarBookmarkAdd;
        private void FireStatusBarBookmarkAdd()
        {
            if (StatusBarBookmarkAdd != null)
            {
                StatusBarBookmarkAdd();
            }
        }

        public event UniversalHandler StatusBarClosed;
        private void FireStatusBarClosed()
        {
            if (StatusBarClosed != null)
            {
                StatusBarClosed();
            }
        }

        public event MouseEventHandler StatusBarMouseDown;
        /// <summary>
        /// The label that received the mouse event is passed on as sender, so the coordinates in e
        /// are relative to that label, not to the whole status bar.
        /// </summary>
        private void FireStatusBarMouseDown(object sender, MouseEventArgs e)
        {
            if (StatusBarMouseDown != null)
            {
                StatusBarMouseDown(sender, e);
            }
        }

        public event MouseEventHandler StatusBarMouseMove;
        private void FireStatusBarMouseMove(object sender, MouseEventArgs e)
        {
            if (StatusBarMouseMove != null)
            {
                StatusBarMouseMove(sender, e);
            }
        }

        public event MouseEventHandler StatusBarMouseUp;
        private void FireStatusBarMouseUp(object sender, MouseEventArgs e)
        {
            if (StatusBarMouseUp != null)
            {
                StatusBarMouseUp(sender, e);
            }
        }

        public event UniversalHandler StatusBarClicked;
        /// <summary>
        /// Raised by clicks on both the title and the state labels, so subscribers cannot tell
        /// which one was clicked.
        /// </summary>
        private void FireStatusBarClicked()
        {
            if (StatusBarClicked != null)
            {
                StatusBarClicked();
            }
        }
    }
}
