/*
 * Every public call runs on one path: StartConnection checks its arguments, registers the channel
 * with SingletonDeviceManager under this control's GUID, takes a Device from the shared pool, maps
 * the channel to a Camera through CameraConnect, and opens a Video on the player. StopConnection
 * undoes those steps, and StartConnection calls it first, so only one video is open per control at
 * a time. Each failure goes through Fail, which keeps a TextId for GetLastError and shows the
 * text. The manager and HAL events fire for every control in the process, so each handler first
 * compares the video reference with its own. A running export is tracked by _exportFile,
 * _exportVideo and _exportDuration until its last progress or failure event.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Fenvobex.Elrevex.TruAccess.VideoActivexControl.Localized_Strings;
using FenvoBex.Hal;

namespace Fenvobex.Elrevex.TruAccess.VideoActivexControl
{
    /// <summary>
    /// The ActiveX video control a web page of the panel embeds: it shows the live or recorded video of one
    /// recorder channel through the HAL, with PTZ, a date picker for playback and export. The page drives it
    /// through IVideoActivex; IObjectSafety marks it safe for scripting. Every control in the process shares
    /// the facade and the device pool of SingletonDeviceManager, and a camera shows in one control at a time.
    /// </summary>
    [ComVisible(true)]
    [Guid("5D0C4E6B-7A8F-4C2B-9E1D-3F6A2B8C7D41")]
    [ProgId("Fenvobex.Elrevex.TruAccess.VideoActivex")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IVideoActivex))]
    public partial class VideoActivex : UserControl, IVideoActivex, IObjectSafety
    {
        #region Result codes
        /// <summary>
        /// StartConnection, StopConnection and GotoTimestamp return Success or one of the error codes
        /// below; GetLastError gives the text of the last failure.
        /// </summary>
        public const int Success = 0;
        /// <summary>Could not reach the device, missing parameters, or the camera shows in another player.</summary>
        public const int ErrorCode90001 = 90001;
        /// <summary>The device refused the user name or password.</summary>
        public const int ErrorCode90002 = 90002;
        /// <summary>The device has no camera for the channel number.</summary>
        public const int ErrorCode90003 = 90003;
        /// <summary>Live view or playback could not start.</summary>
        public const int ErrorCode90004 = 90004;
        /// <summary>Any other error while connecting.</summary>
        public const int ErrorCode90005 = 90005;
        #endregion

        /// <summary>
        /// Standard COM HRESULT values returned by the IObjectSafety methods.
        /// </summary>
        private const int S_OK = 0;
        private const int E_FAIL = unchecked((int)0x80004005);
        /// <summary>
        /// The only safety options this control supports. Any other bit in a
        /// SetInterfaceSafetyOptions mask is rejected.
        /// </summary>
        private const int SafetyOptionsSupported = (int)(ObjectSafetyOptions.INTERFACESAFE_FOR_UNTRUSTED_CALLER | ObjectSafetyOptions.INTERFACESAFE_FOR_UNTRUSTED_DATA);

        /// <summary>
        /// Export durations, one for each position of the date picker's slider (0..9).
        /// </summary>
        private static readonly TimeSpan[] ExportDurations =
        {
            TimeSpan.FromSeconds(15), TimeSpan.FromSeconds(30), TimeSpan.FromMinutes(1), TimeSpan.FromMinutes(2), TimeSpan.FromMinutes(5),
            TimeSpan.FromMinutes(10), TimeSpan.FromMinutes(15), TimeSpan.FromMinutes(30), TimeSpan.FromHours(1), TimeSpan.FromHours(2)
        };

        /// <summary>
        /// A fresh GUID per control instance. It names this control to SingletonDeviceManager when
        /// a camera is registered and in RequestCameraControlEvent.
        /// </summary>
        private readonly string _videoGuid = Guid.NewGuid().ToString();
        /// <summary>
        /// Reused for every connection. StopConnection disposes its camera objects each time.
        /// </summary>
        private readonly CameraConnect _cameraConnect = new CameraConnect();
        private HalFacade _hal;
        private Device _device;
        private Video _video;
        /// <summary>
        /// True only after RegisterOnlineCamera succeeded for this control. StopConnection then
        /// unregisters, so a registration held by another control is never released from here.
        /// </summary>
        private bool _cameraRegistered;
        /// <summary>
        /// Both supported options start enabled. SetInterfaceSafetyOptions changes only the bits
        /// the caller masks.
        /// </summary>
        private int _safetyOptions = SafetyOptionsSupported;

        // The parameters of the last StartConnection, kept for a reconnection.
        private string _ipAddress = string.Empty;
        private int _port;
        private int _channelNumber;
        private string _userName;
        private string _password;
        private string _deviceType;
        private string _videoStartDate;
        private string _bandwidth;

        /// <summary>
        /// Null means no failure since the last StartConnection. GetLastError then returns an empty
        /// string.
        /// </summary>
        private TextId? _lastError;
        /// <summary>
        /// The TextId is kept, not the text, so RefreshTexts can show the same status again in a
        /// new language.
        /// </summary>
        private TextId _statusText = TextId.VideoPlayerNoActiveVideo;
        /// <summary>
        /// Chooses what the date picker shows and what its OK button does: export a duration, or
        /// seek playback.
        /// </summary>
        private bool _exportMode;
        /// <summary>
        /// Non-null only while an export runs. It is cleared at 100% or on a failure, and the
        /// export event handlers ignore events while it is null.
        /// </summary>
        private string _exportFile;
        // The video the export started from: its events still come after Stop and Start.
        private Video _exportVideo;
        /// <summary>
        /// Kept for the completion message, which is written when the last progress event arrives.
        /// </summary>
        private TimeSpan _exportDuration;

        public VideoActivex()
        {
            InitializeComponent();
            // The renderer takes the tool strip's designer back color, so buttons are shaded from
            // that same color.
            toolStrip.Renderer = new UserControls.CustomToolStripRenderer(toolStrip.BackColor);

            // All controls share one HAL and static manager events. Dispose must remove these
            // handlers, or the shared objects would keep calling a disposed control.
            _hal = SingletonDeviceManager.GlobalHALInstance;
            SingletonDeviceManager.VideoStateChangedEvent += SingletonDeviceManager_VideoStateChangedEvent;
            SingletonDeviceManager.CommandVideoCompletedEvent += SingletonDeviceManager_CommandVideoCompletedEvent;
            SingletonDeviceManager.ExportProgressEvent += SingletonDeviceManager_ExportProgressEvent;
            _hal.CommandVideoFailed += hal_CommandVideoFailed;
            SingletonDeviceManager.RequestCameraControlEvent += SingletonDeviceManager_RequestCameraControlEvent;
            videoStatusControl.ReconnectionEvent += videoStatusControl_ReconnectionEvent;
            dateTimePickerControl.SubmitClick += dateTimePickerControl_SubmitClick;
            dateTimePickerControl.CancelClick += dateTimePickerControl_CancelClick;

            panTiltZoomControl.InitPanTiltZoomControl(_hal, videoPlayer);
            // An empty permission list disables PTZ and presets until the page grants them.
            SetPermissions(string.Empty);
            RefreshTexts();
            ShowStatus(TextId.VideoPlayerNoActiveVideo);
        }

        #region IVideoActivex

        /// <summary>
        /// These return the arguments of the last StartConnection. They are stored before
        /// validation, so they hold them even when that call failed.
        /// </summary>
        public int ChannelNumber
        {
            get { return _channelNumber; }
        }

        public string IPAddress
        {
            get { return _ipAddress; }
        }

        public int Port
        {
            get { return _port; }
        }

        /// <summary>
        /// Connects to the device (or takes it from the shared pool), maps the DVR input to a camera and shows
        /// it live, or recorded from videoStartDate when one is given. bandwidth "Low" asks for the low stream.
        /// </summary>
        public int StartConnection(string ipAddress, int port, int channelNumber, string userName, string password, string deviceType, string videoStartDate, string bandwidth)
        {
            // Stopping first releases any earlier video and camera registration. It must come
            // before _lastError is cleared at 797, because a failed close inside StopConnection
            // sets it.
            StopConnection();

            // Null becomes empty, so the reconnection handler's IsNullOrEmpty check sees "no
            // address".
            _ipAddress = ipAddress ?? string.Empty;
            _port = port;
            _channelNumber = channelNumber;
            _userName = userName;
            _password = password;
            _deviceType = deviceType;
            _videoStartDate = videoStartDate;
            _bandwidth = bandwidth;
            _lastError = null;

            TVDeviceTypes tvDeviceType;
            DateTime startDate = DateTime.MinValue;
            // Channels start at 1. The device type is matched case-insensitively against
            // TVDeviceTypes, and UnKnown is refused. A start date is optional but must parse in
            // invariant culture. No camera is registered yet, so Fail only shows the message.
            if (string.IsNullOrEmpty(ipAddress) || channelNumber <= 0
                || !Enum.TryParse(deviceType, true, out tvDeviceType) || tvDeviceType == TVDeviceTypes.UnKnown
                || (!string.IsNullOrEmpty(videoStartDate) && !TryParseTime(videoStartDate, out startDate)))
            {
                return Fail(ErrorCode90001, TextId.CommonErrorMessageInvalidParams);
            }

            // A false result leaves _cameraRegistered false. The TextId kept here is what
            // videoStatusControl_ReconnectionEvent checks to ask the other control to give the
            // camera up.
            if (!SingletonDeviceManager.RegisterOnlineCamera(ipAddress, channelNumber, port, _videoGuid))
            {
                Fail(ErrorCode90001, TextId.CommonErrorMessageCameraAssignedToPlayer);
                // Replaces the text Fail showed with a longer one that adds the double-click hint.
                videoStatusControl.ShowStatusMessage(CoordinatorText.GetText(TextId.CommonErrorMessageCameraAssignedToPlayer) + Environment.NewLine + CoordinatorText.GetText(TextId.VideoPlayerDoubleClickSwitchCamera));
                return ErrorCode90001;
            }
            _cameraRegistered = true;

            ShowStatus(TextId.VideoPlayerConnectingToDevice);
            // Maps by member name. This relies on DeviceType having a member with the same name as
            // the TVDeviceTypes value. Enum.Parse throws otherwise, and this line is outside any
            // try.
            DeviceType halDeviceType = (DeviceType)Enum.Parse(typeof(DeviceType), tvDeviceType.ToString());
            try
            {
                // Any exception from the pool is sorted out below, in a fixed order.
                _device = SingletonDeviceManager.GetDeviceInstance(ipAddress, port, userName, password, halDeviceType);
            }
            catch (Exception ex)
            {
                // Drivers report a refused login in their own ways, so the device is asked again.
                if (CredentialsRefused(ipAddress, port, userName, password, halDeviceType))
                {
                    // The credentials test runs first because a refused login can arrive as any
                    // exception type. Only then is a CouldntConnectException mapped to 90001, and
                    // anything else to 90005.
                    return StopAndFail(ErrorCode90002, TextId.CommonErrorMessageErrorCode90002);
                }
                if (ex is CouldntConnectException)
                {
                    return StopAndFail(ErrorCode90001, TextId.CommonErrorMessageErrorCode90001);
                }
                return StopAndFail(ErrorCode90005, TextId.CommonErrorMessageErrorCode90005);
            }

            Camera camera;
            try
            {
                // Binds the device and channel before the input is checked. An invalid DVR input
                // and any exception both give 90003.
                _cameraConnect.InitCameraConnect(_device, channelNumber);
                if (_cameraConnect.isInvalidDVRInput())
                {
                    return StopAndFail(ErrorCode90003, TextId.CommonErrorMessageErrorCode90003);
                }
                // ACSD4 devices go through the HD connect path. All other types use the plain one.
                camera = _device.Type == DeviceType.ACSD4 ? _cameraConnect.ConnectIPorEncoderDevicesforHD() : _cameraConnect.ConnectIPorEncoderDevices();
            }
            catch (Exception)
            {
                return StopAndFail(ErrorCode90003, TextId.CommonErrorMessageErrorCode90003);
            }

            try
            {
                _video = new Video(camera);
                // Only "Low" (any case) asks for the low stream. Null or any other value keeps the
                // high stream.
                _video.IsBandwidthHigh = !string.Equals(bandwidth, "Low", StringComparison.OrdinalIgnoreCase);
                // The drawing surface and player are attached before LiveVideoShow starts the
                // video.
                _video.DrawingSurface = videoPlayer.DrawingSurface;
                videoPlayer.Video = _video;
                _hal.LiveVideoShow(_video);
                // The clock reads the recorder's time while live; a recorder seeks only to times before it.
                UpdateVideoTime();
                // DateTime.MinValue is the "no start date" marker set before validation. Live
                // video is shown first either way, and playback then seeks from it.
                if (startDate != DateTime.MinValue)
                {
                    _hal.PlaybackSeek(_video, startDate);
                    _hal.PlaybackPlay(_video);
                }
            }
            catch (Exception)
            {
                return StopAndFail(ErrorCode90004, TextId.CommonErrorMessageErrorCode90004);
            }

            // The preset menu is rebuilt for each device. With PtzPresets 3, the items are "1",
            // "2" and "3", tagged 0, 1 and 2. The click handler passes the tag to PtzPresetGoto.
            // With no presets the menu stays empty.
            tsbPresets.DropDownItems.Clear();
            for (int preset = 1; preset <= _device.Capabilities.PtzPresets; preset++)
            {
                tsbPresets.DropDownItems.Add(preset.ToString()).Tag = preset - 1;
            }
            UpdateVideoState();
            // Each tick refreshes the shown time. StopConnection stops the timer again.
            timerVideoTime.Start();
            return Success;
        }

        /// <summary>
        /// Closes the video, frees the camera for other controls and shows "no active video". The device
        /// stays connected in the shared pool.
        /// </summary>
        public int StopConnection()
        {
            // Each step below checks its own state, so this can run when nothing is connected, as
            // StartConnection and StopAndFail do.
            int result = Success;
            timerVideoTime.Stop();
            if (_video != null)
            {
                try
                {
                    _hal.VideoClose(_video);
                }
                catch (Exception)
                {
                    // A failed close is reported but the video is still dropped. Fail writes to
                    // the tool bar here because _video is not yet null.
                    result = Fail(ErrorCode90005, TextId.CommonErrorMessageErrorCode90005);
                }
                _video = null;
                videoPlayer.Video = null;
            }
            if (_cameraRegistered)
            {
                // Uses the stored fields. They equal the arguments registered in StartConnection,
                // since a null address never passes validation.
                SingletonDeviceManager.UnRegisterCamera(_ipAddress, _channelNumber, _port);
                _cameraRegistered = false;
            }
            _cameraConnect.disposeCameraObjects();
            dateTimePickerControl.Visible = false;
            panTiltZoomControl.Visible = false;
            tsbPtz.Checked = false;
            // Shown after every stop. StopAndFail then overwrites it with its error.
            ShowStatus(TextId.VideoPlayerNoActiveVideo);
            // With _video null, this hides the playback buttons' function and disables every video
            // button.
            UpdateVideoState();
            return result;
        }

        public string GetLastError()
        {
            // The text is looked up at call time, so it follows the language set last.
            return _lastError.HasValue ? CoordinatorText.GetText(_lastError.Value) : string.Empty;
        }

        /// <summary>
        /// Plays the recorded video of the channel from the given time.
        /// </summary>
        public int GotoTimestamp(string timeStamp)
        {
            DateTime time;
            // Needs an open video. The time is parsed in invariant culture, as the date picker
            // formats it.
            if (_video == null || !TryParseTime(timeStamp, out time))
            {
                return Fail(ErrorCode90001, TextId.CommonErrorMessageInvalidParams);
            }
            try
            {
                // Seek comes before play so playback starts at the new time.
                _hal.PlaybackSeek(_video, time);
                _hal.PlaybackPlay(_video);
            }
            catch (Exception)
            {
                return Fail(ErrorCode90004, TextId.CommonErrorMessageErrorCode90004);
            }
            UpdateVideoState();
            return Success;
        }

        /// <summary>
        /// permissions lists the rights of the viewer, separated by commas or semicolons: "PTZ" allows the
        /// pan-tilt-zoom panel, "Presets" the preset menu. Anything not listed is not allowed.
        /// </summary>
        public void SetPermissions(string permissions)
        {
            List<string> granted = new List<string>();
            // Example: " ptz ; Presets," gives "PTZ" and "PRESETS", which enables both. Null or
            // empty input enables neither.
            foreach (string permission in (permissions ?? string.Empty).Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                granted.Add(permission.Trim().ToUpperInvariant());
            }
            tsbPtz.Enabled = granted.Contains("PTZ");
            tsbPresets.Enabled = granted.Contains("PRESETS");
            // Revoking PTZ also closes the panel, so no PTZ control stays usable.
            if (!tsbPtz.Enabled)
            {
                tsbPtz.Checked = false;
                panTiltZoomControl.Visible = false;
            }
        }

        /// <summary>
        /// Shows the control's texts in the given language (e.g. "de-DE"); a language without texts shows
        /// English.
        /// </summary>
        public void SetCurrentLanguage(string language)
        {
            // The resource manager is swapped first. RefreshTexts then rewrites every text the
            // control shows.
            CoordinatorText.SetResourceManager(language);
            RefreshTexts();
        }

        public string GetAssemblyVersion()
        {
            // Reads the AssemblyVersion attribute of this assembly.
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        #endregion

        #region IObjectSafety

        /// <summary>
        /// The same options are reported for every interface riid.
        /// </summary>
        int IObjectSafety.GetInterfaceSafetyOptions(ref Guid riid, out int pdwSupportedOptions, out int pdwEnabledOptions)
        {
            pdwSupportedOptions = SafetyOptionsSupported;
            pdwEnabledOptions = _safetyOptions;
            return S_OK;
        }

        int IObjectSafety.SetInterfaceSafetyOptions(ref Guid riid, int dwOptionSetMask, int dwEnabledOptions)
        {
            // Any mask bit outside the supported options fails the whole call, and nothing
            // changes.
            if ((dwOptionSetMask & ~SafetyOptionsSupported) != 0)
            {
                return E_FAIL;
            }
            // Masked bits take their value from dwEnabledOptions, and the others keep theirs.
            // Example: mask UNTRUSTED_CALLER with enabled 0 clears that bit and leaves
            // UNTRUSTED_DATA as it was.
            _safetyOptions = (_safetyOptions & ~dwOptionSetMask) | (dwEnabledOptions & dwOptionSetMask);
            return S_OK;
        }

        #endregion

        #region Helpers

        private static bool TryParseTime(string text, out DateTime time)
        {
            // Invariant culture matches how dateTimePickerControl_SubmitClick formats its time, so
            // that text parses back here.
            return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out time);
        }

        /// <summary>
        /// Keeps the error for GetLastError and shows it: in place of the video when none shows, else in
        /// the tool bar.
        /// </summary>
        private int Fail(int errorCode, TextId message)
        {
            _lastError = message;
            // With no video, the error replaces the video area. Otherwise it goes to the tool bar
            // label and the video stays visible.
            if (_video == null)
            {
                ShowStatus(message);
            }
            else
            {
                tslMessage.Text = CoordinatorText.GetText(message);
            }
            return errorCode;
        }

        private int StopAndFail(int errorCode, TextId message)
        {
            // Stopping first leaves _video null, so Fail shows the error over the video area. Done
            // the other way round, StopConnection's "no active video" would hide the error.
            StopConnection();
            return Fail(errorCode, message);
        }

        /// <summary>
        /// After a failed connection: whether the device answers but refuses the user name or password.
        /// </summary>
        private bool CredentialsRefused(string ipAddress, int port, string userName, string password, DeviceType deviceType)
        {
            // A separate Device built from the same arguments, not taken from the shared pool.
            Device device = new Device();
            device.Address = ipAddress;
            device.Port = port;
            device.UserName = userName;
            device.Password = password;
            device.Type = deviceType;
            try
            {
                // Counts as refused only when the device answers and the credentials test fails.
                // An unreachable device gives false, so the caller falls through to the other
                // codes.
                return _hal.TestConnectionSync(device) && !_hal.TestCredentialsSync(device);
            }
            catch (Exception)
            {
                // The test itself failed (no driver for the type, its SDK missing): nothing was refused.
                return false;
            }
        }

        private void ShowStatus(TextId message)
        {
            // Stored so ShowStatusText can show it again after a language change.
            _statusText = message;
            videoStatusControl.ShowStatusMessage(CoordinatorText.GetText(message));
            videoStatusControl.Visible = true;
            videoStatusControl.BringToFront();
        }

        private void UpdateVideoState()
        {
            // A video counts as open unless its state is Closed. The status overlay shows whenever
            // no video is open.
            bool open = _video != null && _video.State != VideoState.Closed;
            string state = _video == null ? VideoState.Closed.ToString() : _video.State.ToString();
            tslState.Text = string.Format("{0}: {1}", CoordinatorText.GetText(TextId.VideoPlayerState), state);
            videoStatusControl.Visible = !open;
            if (open)
            {
                videoPlayer.UpdateVideoState();
            }
            // Stepping and speed buttons need playback. Live, pause, playback and export need only
            // an open video.
            bool playback = _video != null && _video.IsPlayback;
            tsbPlay.Enabled = tsbReverse.Enabled = tsbForward.Enabled = tsbPreviousFrame.Enabled = tsbNextFrame.Enabled = playback;
            tsbLive.Enabled = tsbPause.Enabled = tsbPlayback.Enabled = tsbExport.Enabled = open;
        }

        /// <summary>
        /// Shows the time of the video on the player.
        /// </summary>
        private void UpdateVideoTime()
        {
            if (_video == null)
            {
                return;
            }
            try
            {
                // VideoGetTime can throw while the video starts or stops. Nothing is shown for
                // that tick.
                videoPlayer.UpdateVideoTime(_hal.VideoGetTime(_video));
            }
            catch (Exception)
            {
                // The time shows again on the next tick that reads it.
            }
        }

        private void RefreshTexts()
        {
            // Runs at construction, after a language change, and before the date picker opens, so
            // the picker's texts match the current mode.
            tsbLive.ToolTipText = CoordinatorText.GetText(TextId.VideoPlayerLive);
            tsbPlay.ToolTipText = CoordinatorText.GetText(TextId.VideoPlayerPlay);
            tsbPause.ToolTipText = CoordinatorText.GetText(TextId.VideoPlayerPause);
            tsbForward.ToolTipText = CoordinatorText.GetText(TextId.VideoPlayerForward);
            tsbReverse.ToolTipText = CoordinatorText.GetText(TextId.VideoPlayerReverse);
            tsbNextFrame.ToolTipText = CoordinatorText.GetText(TextId.VideoPlayerSingleStepForward);
            tsbPreviousFrame.ToolTipText = CoordinatorText.GetText(TextId.VideoPlayerSingleStepReverse);
            tsbPtz.ToolTipText = CoordinatorText.GetText(TextId.VideoPlayerPTZEnable);
            tsbPresets.ToolTipText = CoordinatorText.GetText(TextId.VideoPlayerPresetsEnable);
            tsbPlayback.ToolTipText = CoordinatorText.GetText(TextId.PlaybackControls);
            dateTimePickerControl.setButtonOk = CoordinatorText.GetText(TextId.ExportPlaybackVideoOk);
            dateTimePickerControl.setButtonCancel = CoordinatorText.GetText(TextId.ExportPlaybackVideoCancel);
            dateTimePickerControl.setSelectText = CoordinatorText.GetText(_exportMode ? TextId.ExportPlaybackVideoDurations : TextId.PlaybackDateTime);
            if (_exportMode)
            {
                // The slider labels are set only in export mode. In playback mode the slider is
                // hidden.
                dateTimePickerControl.setTimeTracker = ExportDurationTexts();
            }
            panTiltZoomControl.RefreshCurrentUICulture();
            // ShowStatusText keeps the overlay's visibility. UpdateVideoState then sets it from
            // the video state.
            ShowStatusText();
            UpdateVideoState();
        }

        /// <summary>
        /// Shows the current status message again, in the current language.
        /// </summary>
        private void ShowStatusText()
        {
            // ShowStatus always makes the overlay visible. Saving and restoring the flag keeps a
            // hidden overlay hidden when only the language changes.
            bool visible = videoStatusControl.Visible;
            ShowStatus(_statusText);
            videoStatusControl.Visible = visible;
        }

        /// <summary>
        /// The slider texts of the export durations, e.g. "15 sec;30 sec;1 min;2 mins;...;2 hrs".
        /// </summary>
        private static string ExportDurationTexts()
        {
            List<string> texts = new List<string>();
            foreach (TimeSpan duration in ExportDurations)
            {
                // Traced: 15 s has TotalMinutes 0.25, so it uses the seconds text. 1 min has
                // TotalMinutes 1, so it uses the singular minute text. 2 h has TotalHours 2, so it
                // uses the plural hours text.
                if (duration.TotalMinutes < 1)
                    texts.Add(string.Format("{0} {1}", duration.TotalSeconds, CoordinatorText.GetText(TextId.ExportPlaybackVideoSeconds)));
                else if (duration.TotalHours < 1)
                    texts.Add(string.Format("{0} {1}", duration.TotalMinutes, CoordinatorText.GetText(duration.TotalMinutes == 1 ? TextId.ExportPlaybackVideoMinute : TextId.ExportPlaybackVideoMinutes)));
                else
                    texts.Add(string.Format("{0} {1}", duration.TotalHours, CoordinatorText.GetText(duration.TotalHours == 1 ? TextId.ExportPlaybackVideoHour : TextId.ExportPlaybackVideoHours)));
            }
            // The entries keep the order of ExportDurations, so slider position n names
            // ExportDurations[n].
            return string.Join(";", texts);
        }

        /// <summary>
        /// Runs a HAL command on the current video; a failure shows as the status message.
        /// </summary>
        private void VideoCommand(Action<Video> command)
        {
            // Clicks without a video are ignored without a message.
            if (_video == null)
            {
                return;
            }
            try
            {
                command(_video);
                UpdateVideoState();
            }
            catch (Exception)
            {
                // _video is set here, so the error goes to the tool bar label.
                Fail(ErrorCode90004, TextId.CommonErrorMessageErrorCode90004);
            }
        }

        /// <summary>
        /// Starts the export of the chosen duration: recorded video from the playback position, or the last
        /// minutes of the recorder while live. The file goes to the temporary folder.
        /// </summary>
        private void ExportVideo(TimeSpan duration)
        {
            // Only the first extension the device lists is used for the file name. A device
            // listing none cannot export.
            string[] extensions = _device.Capabilities.ExportedVideoFileExtensions;
            if (extensions == null || extensions.Length == 0)
            {
                Fail(ErrorCode90004, TextId.CommonErrorMessageExportVideoNotSupportedByDevice);
                return;
            }
            try
            {
                DateTime now = _hal.VideoGetTime(_video);
                // In playback, the export runs forward from the current position. Live, it covers
                // the duration ending at the recorder's current time; a 2 minute export ends at
                // that time and starts 2 minutes earlier.
                DateTime start = _video.IsPlayback ? now : now - duration;
                // The name is the camera title, the start time as yyyyMMdd_HHmmss, and the first
                // extension, placed in the user's temporary folder.
                _exportFile = Path.Combine(Path.GetTempPath(), string.Format("{0}_{1:yyyyMMdd_HHmmss}.{2}", _video.Camera.Title, start, extensions[0]));
                _exportDuration = duration;
                // Kept apart from _video because the export's events can still arrive after the
                // shown video changes.
                _exportVideo = _video;
                _hal.ExportVideo(new List<Video> { _video }, _exportFile, start, start + duration);
                // Shows only the file name. The folder is added when the export completes.
                tslMessage.Text = string.Format(CoordinatorText.GetText(_video.IsPlayback ? TextId.ExportPlaybackVideoInProgress : TextId.ExportLiveVideoInProgress), Path.GetFileName(_exportFile));
            }
            catch (Exception)
            {
                Fail(ErrorCode90004, TextId.CommonErrorMessageExportVideo);
            }
        }

        #endregion

        #region Event handlers

        private void SingletonDeviceManager_VideoStateChangedEvent(Video video)
        {
            // The manager raises this for every control's videos. Only the reference this control
            // shows is handled.
            if (video == _video)
            {
                UpdateVideoState();
            }
        }

        private void SingletonDeviceManager_CommandVideoCompletedEvent(Video video, Command command)
        {
            if (video == _video)
            {
                UpdateVideoState();
            }
        }

        private void SingletonDeviceManager_ExportProgressEvent(Video video, int percentComplete)
        {
            // Events for another video, or any arriving after the export ended, are ignored.
            if (video != _exportVideo || _exportFile == null)
            {
                return;
            }
            if (percentComplete < 100)
            {
                tslMessage.Text = string.Format("{0} {1}%", string.Format(CoordinatorText.GetText(TextId.ExportPlaybackVideoInProgress), Path.GetFileName(_exportFile)), percentComplete);
                return;
            }
            // At 100% the message gives the file name, the duration and the folder. Clearing
            // _exportFile then stops any later events from changing the label.
            tslMessage.Text = string.Format(CoordinatorText.GetText(TextId.ExportPlaybackVideoComplete), Path.GetFileName(_exportFile), _exportDuration)
                + " " + string.Format(CoordinatorText.GetText(TextId.ExportPlaybackVideoExportedAt), Path.GetDirectoryName(_exportFile));
            _exportFile = null;
        }

        /// <summary>
        /// The driver's export ended in a failure: shown with its reason as the control's other errors.
        /// </summary>
        private void hal_CommandVideoFailed(Video video, Command command, string errorMessage)
        {
            // Reacts only to export commands of this control's running export. Other failed
            // commands are left to the callers that issued them.
            if (video != _exportVideo || _exportFile == null || (command != Command.ExportStart && command != Command.ExportVideo))
            {
                return;
            }
            // Cleared first, so later progress events for the failed export are ignored.
            _exportFile = null;
            Fail(ErrorCode90004, TextId.CommonErrorMessageExportVideo);
            // Replaces the label text Fail wrote with the same message plus the driver's reason.
            tslMessage.Text = string.Format("{0}: {1}", CoordinatorText.GetText(TextId.CommonErrorMessageExportVideo), errorMessage);
        }

        /// <summary>
        /// Another control asks for the camera this control shows: give it up.
        /// </summary>
        private void SingletonDeviceManager_RequestCameraControlEvent(string videoGuid)
        {
            // Every control receives this. Only the one whose GUID was asked for stops, which also
            // unregisters its camera.
            if (videoGuid == _videoGuid)
            {
                StopConnection();
            }
        }

        /// <summary>
        /// A double-click on the status message connects again; when the camera shows in another control,
        /// that control is asked to give it up first.
        /// </summary>
        private void videoStatusControl_ReconnectionEvent()
        {
            // Needs an address from an earlier StartConnection, and only runs while no video
            // shows.
            if (string.IsNullOrEmpty(_ipAddress) || _video != null)
            {
                return;
            }
            if (_lastError == TextId.CommonErrorMessageCameraAssignedToPlayer)
            {
                // Asks the control holding the camera to release it, through
                // RequestCameraControlEvent, before this control registers again.
                SingletonDeviceManager.RequestForVideo(_ipAddress, _channelNumber, _port);
            }
            // Reuses every stored argument. StartConnection's result is not passed on, since its
            // errors already show on the control.
            StartConnection(_ipAddress, _port, _channelNumber, _userName, _password, _deviceType, _videoStartDate, _bandwidth);
        }

        private void timerVideoTime_Tick(object sender, EventArgs e)
        {
            UpdateVideoTime();
        }

        private void tsbLive_Click(object sender, EventArgs e)
        {
            VideoCommand(video => _hal.LiveVideoShow(video));
        }

        private void tsbPlay_Click(object sender, EventArgs e)
        {
            VideoCommand(video =>
            {
                // A paused playback resumes from where it stopped. Otherwise playback starts.
                if (video.IsPaused)
                    _hal.PlaybackResume(video);
                else
                    _hal.PlaybackPlay(video);
            });
        }

        private void tsbPause_Click(object sender, EventArgs e)
        {
            VideoCommand(video =>
            {
                // Live and recorded video are paused by different HAL calls.
                if (video.IsLive)
                    _hal.LiveVideoPause(video);
                else
                    _hal.PlaybackPause(video);
            });
        }

        private void tsbReverse_Click(object sender, EventArgs e)
        {
            VideoCommand(video => _hal.PlaybackRewind(video, 2f));
        }

        private void tsbForward_Click(object sender, EventArgs e)
        {
            VideoCommand(video => _hal.PlaybackFastForward(video, 2f));
        }

        private void tsbPreviousFrame_Click(object sender, EventArgs e)
        {
            VideoCommand(video => _hal.PlaybackFramePrevious(video));
        }

        private void tsbNextFrame_Click(object sender, EventArgs e)
        {
            VideoCommand(video => _hal.PlaybackFrameNext(video));
        }

        private void tsbPtz_Click(object sender, EventArgs e)
        {
            tsbPtz.Checked = !tsbPtz.Checked;
            // The panel shows only while checked and a video is open. Unchecking always hides it.
            panTiltZoomControl.Visible = tsbPtz.Checked && _video != null;
        }

        private void tsbPresets_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The tag is the zero-based preset index stored when the menu was built.
            VideoCommand(video => _hal.PtzPresetGoto(video, (int)e.ClickedItem.Tag));
        }

        private void tsbPlayback_Click(object sender, EventArgs e)
        {
            _exportMode = false;
            dateTimePickerControl.playBackFromVisible = true;
            dateTimePickerControl.setTrackbarVisible = false;
            // The picker's format follows the thread's current culture at the time of the click.
            dateTimePickerControl.setCustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            // The picker starts at this machine's clock time.
            dateTimePickerControl.CurrnntTime = DateTime.Now;
            RefreshTexts();
            dateTimePickerControl.Visible = true;
            dateTimePickerControl.BringToFront();
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            _exportMode = true;
            dateTimePickerControl.playBackFromVisible = false;
            dateTimePickerControl.setTrackbarVisible = true;
            RefreshTexts();
            dateTimePickerControl.Visible = true;
            dateTimePickerControl.BringToFront();
        }

        private void dateTimePickerControl_SubmitClick(object sender, EventArgs e)
        {
            dateTimePickerControl.Visible = false;
            if (_exportMode)
            {
                // Slider positions 0..9 index ExportDurations directly.
                ExportVideo(ExportDurations[dateTimePickerControl.tbPlaybackRecording.Value]);
            }
            else
            {
                // Formatted in invariant culture so TryParseTime in GotoTimestamp reads it back.
                GotoTimestamp(dateTimePickerControl.SelectedTime.ToString(CultureInfo.InvariantCulture));
            }
        }

        private void dateTimePickerControl_CancelClick(object sender, EventArgs e)
        {
            dateTimePickerControl.Visible = false;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Stopping first releases the video and the camera registration while the shared
                // manager can still be reached. The static handlers are removed next, so the
                // manager stops calling this instance.
                StopConnection();
                SingletonDeviceManager.VideoStateChangedEvent -= SingletonDeviceManager_VideoStateChangedEvent;
                SingletonDeviceManager.CommandVideoCompletedEvent -= SingletonDeviceManager_CommandVideoCompletedEvent;
                SingletonDeviceManager.ExportProgressEvent -= SingletonDeviceManager_ExportProgressEvent;
                _hal.CommandVideoFailed -= hal_CommandVideoFailed;
                SingletonDeviceManager.RequestCameraControlEvent -= SingletonDeviceManager_RequestCameraControlEvent;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
