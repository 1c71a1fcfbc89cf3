/*
 * Provides the live-video and device side of a Visiowave driver: it opens and pauses live streams,
 * switches stream and bandwidth, takes snapshots, reads video and device time, uploads firmware
 * and starts disk-analysis and search workers. LiveVideoShow loads the camera's configuration and
 * publishes stream and bandwidth capabilities from the matching video input. It then creates a
 * display control on the drawing surface, builds a UDP or RTSP URL from the bandwidth and stream
 * flags, and connects. The bandwidth and stream setters stop live and playback without events and
 * flip a flag on the Video. They then reopen through LiveVideoShow, or seek playback to the
 * display's StreamTime and play. CameraData entries in _cameraData, found by camera address, hold
 * the display, configuration and metadata that these methods share. Firmware upload runs Download
 * and Update on a BackgroundWorker, then a pool thread waits for the device to return, reporting
 * progress of 0, 25, 50, 75 and 95 along the way.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FenvoBex.Hal.Vendors.Visiowave;

using System.Net.Sockets;

using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Linq;
using System.Xml.Serialization;

using UltraViewEVP.Configuration;

using Timer = System.Windows.Forms.Timer;
using System.Drawing.Imaging;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    public partial class Tvn40Driver : DeviceDriver
    {
        #region Methods 

        // Public Methods 

        public override void LiveVideoShow(Video video)
        {
            // Handlers of the opening event may set Cancel; if one does, the method returns before
            // any state change or completion event.
            CancelEventArgs cancelArgs = new CancelEventArgs();
            FireVideoOpening(video, ConnectionType.Live, cancelArgs);
            if (cancelArgs.Cancel)
            {
                return;
            }

            // Playback of the same video is stopped without events first, so one display never
            // serves playback and live at once.
            if (IsPlayingBack(video))
            {
                PlaybackVideoStopSilent(video);
            }

            // The lookup goes by camera address and also rebinds cameraData.Video to this video; a
            // camera missing from _cameraData makes the call return silently.
            CameraData cameraData = GetCameraData(video);
            if (cameraData == null)
            {
                return;
            }

            cameraData.Video = video;
           
            // Fast path: a paused live stream whose display is still connected is only resumed and
            // shown again, with no configuration reload or reconnect, and it reports LiveResume
            // instead of LiveShow.
            if (video.State == VideoState.LivePaused && cameraData.VisiowaveDisplay.IsConnected)
            {
                cameraData.VisiowaveDisplay.Resume();
                cameraData.VisiowaveDisplay.Visible = true;
                SetVideoState(video, VideoState.Live);
                FireCommandVideoCompleted(video, Command.LiveResume);
                return;

            }            

            // Only on a first open (state Closed) does the camera's DefaultLiveStream, copied from
            // device metadata in GetCameraMetadataInformation, pick the stream; a value of 1
            // selects the alternate stream. Later opens keep the current choice.
            if (!video.IsAlternateStream && video.State == VideoState.Closed)
            {
                if (cameraData.DefaultLiveStream == 1)
                {
                    video.IsAlternateStream = true;
                }
            }

            // VosConfig must be deserialized before the next lines read its VideoInputList; this
            // call also reconnects the PTZ controller.
            LoadCameraInformationFromSettings(cameraData);

            List<VisioWaveConfigurationVideoInput> configs = new List<VisioWaveConfigurationVideoInput>();
            configs.AddRange(cameraData.ConfigurationData.VosConfig.VideoInputList);
            // Inputs are matched on the IP camera address, and selectedConfig is used unguarded
            // afterwards, so the camera's address is expected to appear in the configured input
            // list.
            VisioWaveConfigurationVideoInput selectedConfig = configs.Find(
                input => input.General.IpCamera.Address.Equals(video.Camera.Address));
            // A DC105E input sends GetLiveVideoUrl into its Discovery105 branch, which uses fixed
            // ports and the camera's own address instead of the device's.
            bool isDiscovery105Recording = selectedConfig.General.IpCamera.Type == VisioWaveConfigurationVideoInputGeneralIpCameraType.DC105E;
            
            // With an alternate stream configured, two live streams are advertised. For the
            // alternate stream, decimated streams give two bandwidth entries with default index 1;
            // otherwise a single 3000 entry is used with index -1.
            if (selectedConfig.AlternateStream != null)
            {
                cameraData.Video.Camera.Capabilities.LiveStreams = 2;
                if (video.IsAlternateStream)
                {
                    if (selectedConfig.AlternateStream.DecimatedStreamList != null && selectedConfig.AlternateStream.DecimatedStreamList.Length >0)
                    {
                        // The first bandwidth entry reuses the LowBandwidthPortShift constant as
                        // its value, and default index 1 points at the 3000 entry.
                        cameraData.Video.Camera.Capabilities.LiveBandwidthsKbps = new int[] { LowBandwidthPortShift, 3000 };
                        cameraData.Video.Camera.Capabilities.LiveBandwidthsKbpsDefaultIndex = 1;
                    }
                    else
                    {
                        // Without decimated streams only full rate exists, so IsBandwidthHigh is
                        // forced true and GetLiveVideoUrl cannot choose a low-bandwidth port for
                        // this stream.
                        cameraData.Video.Camera.Capabilities.LiveBandwidthsKbps = new int[] {3000 };
                        cameraData.Video.Camera.Capabilities.LiveBandwidthsKbpsDefaultIndex = -1;
                        video.IsBandwidthHigh = true;
                    }
                }
            }
            // The primary stream's decimated list sets the same capabilities while the video is on
            // the primary stream. More than one decimated primary stream also advertises two live
            // streams, even with no alternate stream configured.
            if (selectedConfig.PrimaryStream.DecimatedStreamList != null)
            {
                if (selectedConfig.PrimaryStream.DecimatedStreamList.Length > 1)
                {
                    cameraData.Video.Camera.Capabilities.LiveStreams = 2;
                }

                if (!video.IsAlternateStream)
                {
                    cameraData.Video.Camera.Capabilities.LiveBandwidthsKbps = new int[] {LowBandwidthPortShift, 3000 };
                    cameraData.Video.Camera.Capabilities.LiveBandwidthsKbpsDefaultIndex = 1;
                }
            }
            else if (!video.IsAlternateStream)
            {
                cameraData.Video.Camera.Capabilities.LiveBandwidthsKbps = new int[] {3000 };
                cameraData.Video.Camera.Capabilities.LiveBandwidthsKbpsDefaultIndex = -1;
                video.IsBandwidthHigh = true;
            }

            // The display must exist before VisiowaveDisplay is used below, because a camera
            // opened for the first time gets its display assigned inside CreateVideoDisplay.
            CreateVideoDisplay(video);

            cameraData.VisiowaveDisplay.GetPort();
            // The URL depends on IsBandwidthHigh and IsAlternateStream, and either may have just
            // been changed above.
            string url = GetLiveVideoUrl(video, isDiscovery105Recording);
            cameraData.VideoUrl = url;
            cameraData.Video = video;
            // Any previous connection is dropped before the new URL is set; the bandwidth and
            // stream setters rely on this to replace the running stream.
            if (cameraData.VisiowaveDisplay.IsConnected)
            {
                cameraData.VisiowaveDisplay.Disconnect();
            }

            // A positive SetURL result is treated as failure: only LiveShow failure is fired, and
            // the video's state is left as it was.
            if (cameraData.VisiowaveDisplay.SetURL(url) > 0)
            {
                FireCommandVideoFailed(video, Command.LiveShow, string.Format("{0}{1}", "Couldn't set URL", url));
                return;
            }
            
            cameraData.VisiowaveDisplay.Connect();
            // A paused video that reaches this point had a disconnected display, so after Connect
            // it is resumed and made visible again, undoing what LiveVideoPause hid.
            if (video.State == VideoState.LivePaused)
            {
                cameraData.VisiowaveDisplay.Resume();
                cameraData.VisiowaveDisplay.Visible = true;
            }
            cameraData.VisiowaveDisplay.RefreshDisplay(true);
            // The state is set to Live before the opened and completed events, so listeners
            // already see Live.
            SetVideoState(video, VideoState.Live);
            FireVideoOpened(video, ConnectionType.Live);
            FireCommandVideoCompleted(video, Command.LiveShow);
        }

        public override void LiveVideoPause(Video video)
        {
            CameraData cameraData = GetCameraData(video);
            if (cameraData == null)
            {
                return;
            }

            // The display is paused and hidden, and a snapshot of the current frame becomes the
            // surface background so the tile keeps a still image; on failure ExportSnapshot
            // returns the placeholder image instead.
            cameraData.VisiowaveDisplay.Pause();
            cameraData.VisiowaveDisplay.Visible = false;
            video.DrawingSurface.BackgroundImage = ExportSnapshot(video);
            video.DrawingSurface.BackgroundImageLayout = ImageLayout.Stretch;
            // LivePaused still counts as live in IsLive, so a bandwidth or stream switch reopens a
            // paused video through LiveVideoShow.
            SetVideoState(video, VideoState.LivePaused);
            FireCommandVideoCompleted(video, Command.LivePause);
        }

        public override bool IsLive(Video video)
        {
            // Paused live is included; playback and closed states return false.
            return video.State == VideoState.Live || video.State == VideoState.LivePaused;
        }

        public override void BandwidthSetHigh(Video video)
        {
            // Already high is a no-op and fires no BandwidthChanged.
            if (video.IsBandwidthHigh)
            {
                return;
            }
            // Only one of the two stops acts: LiveVideoStopSilent returns at once unless the video
            // is live. Neither call shown here runs SetVideoState.
            LiveVideoStopSilent(video);
            PlaybackVideoStopSilent(video);
            video.IsBandwidthHigh = true;
            // The state is checked after the stops; a live video is reopened live at the new
            // bandwidth, and any other state resumes playback.
            if (IsLive(video))
            {
                LiveVideoShow(video);
            }
            else
            {
                // When the camera is missing here, the method returns with IsBandwidthHigh already
                // changed and without BandwidthChanged.
                CameraData cameraData = GetCameraData(video);
                if (cameraData == null)
                {
                    return;
                }
                // Playback restarts where the display's StreamTime points, so the switch keeps the
                // position.
                PlaybackSeek(video, cameraData.VisiowaveDisplay.StreamTime);
                PlaybackPlay(video);
            }
            FireBandwidthChanged(video);
        }

        public override void BandwidthSetLow(Video video)
        {
            if (!video.IsBandwidthHigh)
            {
                return;
            }
            // Nothing changes unless HasLowBandwidth allows a low-bandwidth stream for this video.
            if (!HasLowBandwidth(video))
            {
                return;
            }
            // Unlike BandwidthSetHigh, the camera lookup happens before anything is stopped, so a
            // missing camera leaves the running stream untouched.
            CameraData cameraData = GetCameraData(video);
            if (cameraData == null)
            {
                return;
            }
            LiveVideoStopSilent(video);
            PlaybackVideoStopSilent(video);
            video.IsBandwidthHigh = false;
            if (IsLive(video))
            {   
                LiveVideoShow(video);
            }
            else
            {
                PlaybackSeek(video, cameraData.VisiowaveDisplay.StreamTime);
                PlaybackPlay(video);
            }
            FireBandwidthChanged(video);
        }

        public override void StreamSetAlternate(Video video)
        {
            if (video.IsAlternateStream)
            {
                return;
            }
            CameraData cameraData = GetCameraData(video);
            if (cameraData == null)
            {
                return;
            }
            // Nothing changes unless HasAlternateStream reports an alternate stream; the primary
            // direction in StreamSetPrimary makes no such check.
            if (!HasAlternateStream(video))
            {
                return;
            }
                    
            LiveVideoStopSilent(video);
            PlaybackVideoStopSilent(video);
            video.IsAlternateStream = true;
            if (IsLive(video))
            {
                LiveVideoShow(video);
            }
            else
            {
                // Playback is resumed at the display's StreamTime on the newly selected stream.
                PlaybackSeek(video, cameraData.VisiowaveDisplay.StreamTime);
                PlaybackPlay(video);
            }
            FireStreamSelectedChanged(video);
        }

        public override void StreamSetPrimary(Video video)
        {
            if (!video.IsAlternateStream)
            {
                return;
            }
            // The primary stream is reopened the same way as in StreamSetAlternate, stopping first
            // and then reopening live or seeking playback.
            LiveVideoStopSilent(video);
            PlaybackVideoStopSilent(video);
            video.IsAlternateStream = false;
            if (IsLive(video))
            {
                LiveVideoShow(video);
            }
            else
            {
                CameraData cameraData = GetCameraData(video);
                if (cameraData == null)
                {
                    return;
                }
                PlaybackSeek(video, cameraData.VisiowaveDisplay.StreamTime);
                PlaybackPlay(video);
            }
            FireStreamSelectedChanged(video);
        }

        public override Bitmap ExportSnapshot(Video video)
        {
            CameraData cameraData = GetCameraData(video);
            // Without a camera entry, bound video or display, the snapshot placeholder resource is
            // returned instead of a capture.
            if (cameraData == null || cameraData.Video == null || cameraData.VisiowaveDisplay == null)
            {
                return Properties.Resources.VideoPlayer_SnapshotFailed;
            }
            try
            {
                // GetTempFileName creates an empty file, and its directory and name are passed
                // separately to CaptureScreen; an empty file afterwards means the capture wrote
                // nothing.
                string filepath = System.IO.Path.GetTempFileName();
                string dir = System.IO.Path.GetDirectoryName(filepath);
                string filename = System.IO.Path.GetFileName(filepath);

                cameraData.VisiowaveDisplay.CaptureScreen(dir, filename);
                string tempFilepath = System.IO.Path.Combine(dir, filename);
                byte[] bytes = File.ReadAllBytes(tempFilepath);
                if (bytes.Length == 0)
                {
                    return Properties.Resources.VideoPlayer_SnapshotFailed;
                }
                // The bytes are decoded from memory so the temp file can be deleted at once. The
                // MemoryStream stays open, as GDI+ needs for an image decoded from a stream, and
                // the as cast yields null if the decoded image is not a Bitmap.
                Bitmap bitmap = Image.FromStream(new MemoryStream(bytes)) as Bitmap;
                if (File.Exists(tempFilepath))
                {
                    File.Delete(tempFilepath);
                }
                return bitmap;
            }
            catch
            {
                // Any failure while capturing, reading or decoding returns the placeholder, so
                // callers such as LiveVideoPause always get an image object.
                return Properties.Resources.VideoPlayer_SnapshotFailed;
            }
        }

        public void LiveVideoStopSilent(Video video)
        {
            // The method is silent only in that it fires no command event: it still fires
            // VideoClosed, and it does not change the video state, which callers then read through
            // IsLive.
            if (!IsLive(video))
            {
                return;
            }
            CameraData cameraData = GetCameraData(video);
            if (cameraData == null)
            {
                return;
            }
            cameraData.VisiowaveDisplay.Disconnect();
            FireVideoClosed(video, ConnectionType.Live);
        }

        public override void RebootDevice()
        {
            // The device is marked disconnected as soon as the reboot request returns, without
            // waiting for it to come back; listeners get the configuration change before the
            // Reboot completion.
            Tvn40DriverUtilities.RebootDevice(this.Device.Address, this.Device.Port);
            this.Device.IsConnected = false;
            FireConfigurationDeviceChanged(this.Device);
            FireCommandCompleted(this, Command.Reboot);
        }
        
        public override void FirmwareUpload(string firmwareFilepath)
        {
            string errorMess = string.Empty;
            // Credentials are checked synchronously before any worker starts; on failure an
            // exception is fired and nothing is uploaded.
            if (!TestCredentialsSync())
            {
                FireException(new Exception(errorMess));
                return;                
            }
            
            // A new worker is made per upload, and DoWork runs on a pool thread. Progress 0 is
            // reported right after the worker starts.
            BackgroundWorker firmwareUpgradeWorker = new BackgroundWorker();
            firmwareUpgradeWorker.DoWork += new DoWorkEventHandler(firmwareUpgradeWorker_DoWork);
            firmwareUpgradeWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(firmwareUpgradeWorker_RunWorkerCompleted);
            firmwareUpgradeWorker.RunWorkerAsync(firmwareFilepath);
            FireFirmwareUploading(this.Device, 0);
        }
       
        public DateTime GetDateTimeFromUtcString(string utcStringtime)
        {
            // A null or empty input returns the current local time instead of a parsed value.
            if (string.IsNullOrEmpty(utcStringtime))
            {
                return DateTime.UtcNow.ToLocalTime();
            }
            
            // 07/04/2012 14:58:48.493 UTC
            utcStringtime = utcStringtime.Replace("UTC", string.Empty);
            // Removing "UTC" leaves a trailing space, and cutting at the first '.' drops both the
            // fractional seconds and that space. A string without '.' makes IndexOf return -1, and
            // Substring then throws.
            int index = utcStringtime.IndexOf('.');
            utcStringtime = utcStringtime.Substring(0, index);
            DateTime dateTime = DateTime.ParseExact(utcStringtime, 
                "MM/dd/yyyy HH:mm:ss", 
                CultureInfo.InvariantCulture);
            // ParseExact yields an Unspecified kind, which ToLocalTime treats as UTC, so the
            // result is converted to local time.
            return dateTime.ToLocalTime();
        }

        public override DateTime VideoGetTime(Video video)
        {
            // The time comes from one of three sources: the file start plus the display position,
            // the live stream time, or the playback timeline. Any exception yields MinValue.
            if (video.State == VideoState.Closed)
            {
                return DateTime.MinValue;
            }
            CameraData cameraData = GetCameraData(video);
            if (cameraData == null)
            {
                // A video whose camera is no longer known is also marked Closed.
                SetVideoState(video, VideoState.Closed);
                return DateTime.MinValue;
            }
            DateTime dateTime;
            try
            {
                if (video.IsLocalFilePlayback)
                {
                    // The position is in seconds from the file start; for example, a start of
                    // 10:00:00 and GetTime of 90.5 give 10:01:30.5.
                    float currentPositoinInSeconds = cameraData.VisiowaveDisplay.GetTime();
                    dateTime = cameraData.Tag.VideoStartTime;
                    dateTime = dateTime.AddSeconds(currentPositoinInSeconds);
                }
                else if (IsLive(video))
                {
                    DateTime visiowaveVideoTime = DateTime.MinValue;
                    if (cameraData.VisiowaveDisplay != null &&
                        cameraData.VisiowaveDisplay.IsConnected)
                    {
                        visiowaveVideoTime = cameraData.VisiowaveDisplay.StreamTime;
                    }
                    // MinValue means the display is missing or disconnected, or the stream carries
                    // no time, so the PC clock corrected by the device offset is used instead.
                    if (visiowaveVideoTime == DateTime.MinValue)
                    {
                        // _timeOffset is in seconds; with an offset of 12 the result is 12 seconds
                        // behind the PC clock.
                        dateTime = DateTime.Now.AddSeconds(-_timeOffset);
                    }
                    else
                    {
                        dateTime = visiowaveVideoTime;
                    }
                }
                else
                {
                    if (cameraData.Timeline == null)
                    {
                        dateTime = DateTime.MinValue;
                    }
                    else
                    {
                        // The timeline position is a device UTC value converted by the utilities
                        // class; without a timeline the result is MinValue.
                        dateTime = Tvn40DriverUtilities.FromUtcTime(cameraData.Timeline.GetCurrentPosition());
                    }
                }
            }
            catch
            {
                dateTime = DateTime.MinValue;
            }
            
            return dateTime;
        }

        /// <summary>
        /// Time in UTC datetime
        /// string datetime = "08/19/2011 16:01:36.87 UTC";
        /// </summary>
        public override DateTime GetDeviceDateTime()
        {
            // A new equipment manager is used per call, on fixed port 4001 with the device port as
            // tunnel, in blocking mode with a 10000 timeout.
            VWVIDEOEQUIPMENTMANAGERCONTROLLERLib.VWVideoEquipmentManagerCtrlClass equipmentManager = new VWVIDEOEQUIPMENTMANAGERCONTROLLERLib.VWVideoEquipmentManagerCtrlClass();
            equipmentManager.Server = this.Device.Address;
            equipmentManager.Port = 4001;
            equipmentManager.TunnelPort = this.Device.Port;
            equipmentManager.Blocking = 1;
            equipmentManager.TimeOut = 10000;
            DateTime dateTime = DateTime.Now;
            try
            {
                int status = equipmentManager.Connect();
                // Both checks must pass: Status must equal 2 and Connect must return a
                // non-negative value; otherwise the catch returns MinValue.
                if (equipmentManager.Status != 2 || status < 0)
                {
                    throw new Exception("Cannot connect to device.");
                }
                
                string systemInfo = equipmentManager.GetSystemInfos();                
                // The szDateTime field is pulled from the system info text and converted from
                // device UTC; dateTime is assigned on both the success and the catch path, so its
                // DateTime.Now start value is never returned.
                dateTime = Tvn40DriverUtilities.FromUtcTime(equipmentManager.ExtractString("szDateTime", systemInfo));
            }
            catch
            {
                dateTime = DateTime.MinValue;
            }
            finally
            {
                // Disconnect runs on every path, including after a failed Connect.
                equipmentManager.Disconnect();
            }
            return dateTime;
        }

        #endregion Methods 

        #region Private Methods 

        private CameraData GetCameraData(Video video)
        {
            // A null video throws here instead of returning null, so callers' null checks only
            // cover unknown cameras.
            if (video == null)
            {
                throw new ArgumentNullException("video");
            }

            CameraData cameraData = GetCameraData(video.Camera);
            if (cameraData != null)
            {
                // Rebinding means the video passed most recently becomes CameraData.Video, which
                // ExportSnapshot and the recording-edge handlers later use.
                cameraData.Video = video;
            }
            return cameraData;
        }

        private CameraData GetCameraData(Camera camera)
        {
            if (camera == null)
            {
                throw new ArgumentNullException("camera");
            }
            return GetCameraData(camera.Address);
        }

        private CameraData GetCameraData(string ip)
        {
            // This is a linear scan with an exact string compare on the address; if two entries
            // share an address, the first one enumerated wins.
            foreach (CameraData cameraData in _cameraData.Values)
            {
                if (cameraData.Camera.Address == ip)
                {
                    return cameraData;
                }
            }
            return null;
        }

        private void LoadCameraPtzInformationFromSettings(CameraData cd)
        {
            // There are two cases. A Discovery105 camera reads PtzEnabled from its own
            // configuration and connects to the camera on port 8002, tunnelled through the camera
            // port. Any other PTZ-enabled camera connects to the device on DefaultPtzPort plus
            // PtzIndex.
            if (Tvn40DriverUtilities.IsDiscovery105(cd.Video.Camera.Model))
            {
                if (cd.ConfigurationData.Discovery105Configuration.ContainsKey(cd.Video.Camera.Address))
                {
                    // Only the first video input of the camera's Discovery105 configuration is
                    // consulted.
                    cd.Video.Camera.PtzEnabled = cd.ConfigurationData.Discovery105Configuration[cd.Video.Camera.Address]
                        .VideoInputList[0].General.PtzEnabled;
                }
                    
                //Setup PTZ control
                if (cd.Video.Camera.PtzEnabled)
                {
                    // The indexer is used without a ContainsKey check; this is safe on the path
                    // from LoadCameraInformationFromSettings, which stores the entry just before
                    // calling here.
                    cd.Video.Camera.PtzAddress = cd.ConfigurationData.Discovery105Configuration[cd.Video.Camera.Address]
                        .VideoInputList[0].PtzControl.Address;
                    cd.Video.Camera.PtzProtocol = ConfigUtilities.GetNameAttributeFromEnum(
                        cd.ConfigurationData.Discovery105Configuration[cd.Video.Camera.Address].VideoInputList[0].PtzControl.PtzProtocol);
                    cd.PtzController.Server = cd.Video.Camera.Address;
                    cd.PtzController.TunnelPort = cd.Video.Camera.Port;
                    cd.PtzController.Port = 8002;
                    cd.PtzController.Blocking = 0;
                    cd.PtzController.TimeOut = 1500;
                    cd.PtzController.Connect();
                }
            }
            else if (cd.Video.Camera.PtzEnabled)
            {
                // A non-Discovery camera drops its previous controller connection first; for
                // example, a PtzIndex of 3 then targets port DefaultPtzPort + 3 on the device.
                cd.PtzController.Disconnect();
                cd.PtzController.Server = Device.Address;
                cd.PtzController.TunnelPort = _device.Port;
                cd.PtzController.Port = DefaultPtzPort + cd.PtzIndex;
                cd.PtzController.Blocking = 0;
                cd.PtzController.TimeOut = 1500;
                cd.PtzController.Connect();
            }
        }

        private void LoadCameraInformationFromSettings(CameraData cd)
        {
            // Deserialize the device configuration from the device settings
            if (cd.ConfigurationData.VosConfig == null)
            {
                // VosConfig is deserialized once and cached; with empty device settings it stays
                // null, so settings must be present before LiveVideoShow reads the input list.
                if (!string.IsNullOrEmpty(cd.Video.Camera.Device.Settings))
                {
                    cd.ConfigurationData.VosConfig =
                        (VisioWaveConfiguration) ConfigUtilities.GetDeserializedObjectFromXml(
                            typeof (VisioWaveConfiguration), cd.Video.Camera.Device.Settings);
                }
                
            }

            if (Tvn40DriverUtilities.IsDiscovery105(cd.Video.Camera.Model))
            {
                // Discovery105 settings are deserialized again on each call from the camera's own
                // settings, not the device's.
                VisioWaveConfiguration vwConfig =
                        (VisioWaveConfiguration)ConfigUtilities.GetDeserializedObjectFromXml(
                            typeof(VisioWaveConfiguration), cd.Video.Camera.Settings);
                // The entry is added or replaced under the camera address, so the latest settings
                // always replace any earlier ones.
                if (cd.ConfigurationData.Discovery105Configuration.ContainsKey(cd.Video.Camera.Address))
                {
                    cd.ConfigurationData.Discovery105Configuration[cd.Video.Camera.Address] = vwConfig;
                }
                else
                {
                    cd.ConfigurationData.Discovery105Configuration.Add(cd.Video.Camera.Address, vwConfig);
                }
            }
            // PTZ setup depends on the Discovery105 entry just stored, so it has to run last.
            LoadCameraPtzInformationFromSettings(cd);
        }

        public void GetCameraMetadataInformation(VisioWaveConfiguration vwConfig)
        {
            // Device metadata is matched to cameras by primary SourceName; when several metadata
            // entries match one camera, the last one wins.
            List<Tvn40CameraMetadata> metadatas = Tvn40DriverUtilities.GetCameraMetadataFromDevice(this.Device, vwConfig);

            foreach (CameraData cd in _cameraData.Values)
            {
                foreach (Tvn40CameraMetadata md in metadatas)
                {
                    if (cd.SourceName == md.Primary.SourceName)
                    {
                        // Only cameras still listed in Device.Cameras are updated.
                        Camera camera = Device.Cameras.Find(cam =>cam.Address == cd.Camera.Address);
                        if (camera != null)
                        {
                            cd.Metadata = md;
                            // The title is overwritten only by a non-empty value, while ROI,
                            // default live stream and time zone are always copied;
                            // DefaultLiveStream drives the first-open stream choice in
                            // LiveVideoShow.
                            if (!string.IsNullOrEmpty(md.Primary.CameraTitle))
                            {
                                camera.Title = md.Primary.CameraTitle;
                            }
                            cd.RoiString = md.Roi;
                            cd.DefaultLiveStream = md.LiveStream;
                            cd.TimeZone = md.TimeZone;
                        }
                    }
                }
            }
        }

        private void CreateVideoDisplay(Video video)
        {
            try
            {
                // Invoke is synchronous, so once it returns the display exists and LiveVideoShow
                // can use VisiowaveDisplay.
                if (video.DrawingSurface.InvokeRequired)
                {
                    video.DrawingSurface.Invoke(new VideoHandler(CreateVideoDisplay), new object[]{video});
                }
                else
                {                   
                    CameraData cameraData = GetCameraData(video);
                    // There is one display per drawing surface: a surface that already has any
                    // child control is reused, and VisiowaveDisplay is not reassigned.
                    if (video.DrawingSurface.Controls.Count == 0)
                    {
                        Tvn40DriverVideoDisplayContainer tvn40Display = new Tvn40DriverVideoDisplayContainer(video);
                        // Mouse events are forwarded to the owning VideoPlayer through the
                        // tvn40Display handlers below.
                        tvn40Display.MouseDoubleClick += new MouseEventHandler(tvn40Display_MouseDoubleClick);
                        tvn40Display.MouseClick += new MouseEventHandler(tvn40Display_MouseClick);
                        tvn40Display.MouseMove += new MouseEventHandler(tvn40Display_MouseMove);
                        tvn40Display.MouseDown += new MouseEventHandler(tvn40Display_MouseDown);
                        tvn40Display.MouseUp += new MouseEventHandler(tvn40Display_MouseUp);
                        tvn40Display.MouseWheel += new MouseEventHandler(tvn40Display_MouseWheel);
                        tvn40Display.Dock = DockStyle.Fill;
                        // Tag carries the CameraData so that code holding only the control can
                        // reach the camera's state.
                        tvn40Display.Tag = cameraData;
                        tvn40Display.CreateControl();
                        cameraData.VisiowaveDisplay = tvn40Display;
                        video.DrawingSurface.Controls.Add(cameraData.VisiowaveDisplay);
                        // Init runs after the control has a handle and a parent.
                        cameraData.VisiowaveDisplay.Init();
                    }
                }
            }
            catch(Exception ex)
            {
                // Failures are only logged as warnings; nothing is rethrown to LiveVideoShow.
                FireLogWarning(ex.Message);
            }
        }

        private string GetLiveVideoUrl(Video video, bool isDiscovery105)
        {
            int port = DefaultLivePort;
            string url = string.Empty;
            CameraData cameraData = GetCameraData(video);
            if (cameraData == null)
            {
                // The exception is not caught in LiveVideoShow, so it reaches LiveVideoShow's
                // caller.
                throw new Exception("Empty camera data!");
            }
            // Discovery105 ports are fixed: DefaultLivePort for high primary, 5101 for low
            // primary, 5201 for high alternate and 5301 for low alternate.
            if (isDiscovery105)
            {
                if (!video.IsBandwidthHigh)
                {
                    port = 5101;
                }
                if (video.IsAlternateStream)
                {
                    if (video.IsBandwidthHigh)
                    {
                        port = 5201;
                    }
                    else
                    {
                        port = 5301;
                    }
                }
                if (Device.StreamingProtocol == VideoStreamingProtocol.Rtsp)
                {   //rtsp
                    // With RTSP the port is not used: the path is the recording source name chosen
                    // by the low-bandwidth flag, stream and camera type, on the camera's own
                    // address.
                    string sourceName = Tvn40DriverUtilities.GetRecordingSourceName(
                        cameraData.SourceName,
                        !video.IsBandwidthHigh,
                        video.IsAlternateStream,
                        isDiscovery105);

                    url = string.Format("rtsp://{0}/{1}", video.Camera.Address, sourceName);
                }
                else
                {
                    // UDP carries the device port as the tunnelport query value, while the host is
                    // the camera itself.
                    url = string.Format("udp://{0}:{1}?tunnelport={2}", video.Camera.Address, port, Device.Port);
                }
            }
            else
            {
                // Channels are numbered from 1; for example, camera Number 2 in low-bandwidth
                // alternate mode gets DefaultLivePort + 3 + AlternateStreamShift +
                // LowBandwidthPortShift.
                int channel = video.Camera.Number + 1;
                port = DefaultLivePort + channel;
                if (!video.IsBandwidthHigh)
                {
                    port += LowBandwidthPortShift;
                }
                if (video.IsAlternateStream)
                {
                    if (video.IsBandwidthHigh)
                    {
                        // The alternate branch recomputes the port from scratch, so the
                        // low-bandwidth shift added above is not applied twice.
                        port = DefaultLivePort + channel + AlternateStreamShift;
                    }
                    else
                    {
                        port = DefaultLivePort + channel + AlternateStreamShift + LowBandwidthPortShift;
                    }
                }
                
                if (Device.StreamingProtocol == VideoStreamingProtocol.Rtsp)
                {   //rtsp
                    string sourceName = Tvn40DriverUtilities.GetRecordingSourceName(
                        cameraData.SourceName, 
                        !video.IsBandwidthHigh, 
                        video.IsAlternateStream,
                        isDiscovery105);

                    // Non-Discovery RTSP URLs point at the device address with the source name as
                    // path.
                    url = string.Format("rtsp://{0}/{1}", Device.Address, sourceName);
                }
                else
                {
                    url = string.Format("udp://{0}:{1}?tunnelport={2}", Device.Address, port, Device.Port);
                }
            }

            return url;
        }

        private void ChannelData_StartRecordingReached(CameraData cd)
        {
            // Reaching the start of a recording switches the camera's bound video to play forward.
            PlaybackPlay(cd.Video);
        }

        private void ChannelData_EndRecordingReached(CameraData cd)
        {
            // Reaching the end of a recording switches the camera's bound video to live.
            LiveVideoShow(cd.Video);
        }

        private VideoPlayer GetVideoPlayerFromDrawingSurface(Control drawingSurface)
        {
            // This relies on the drawing surface sitting exactly four control levels below its
            // VideoPlayer; any other nesting gives null.
            return drawingSurface.Parent.Parent.Parent.Parent as VideoPlayer;
        }
        
        private void GetDeviceInfo()
        {
            // The diagnostics object is filled in by GetDiskInfo and GetSystemInfo and used here
            // for disk sizes and device time.
            DeviceDiagnostics diagnosis = new DeviceDiagnostics(DateTime.Now);
            VWVIDEOEQUIPMENTMANAGERCONTROLLERLib.VWVideoEquipmentManagerCtrlClass equipmentManager =
                Tvn40DriverUtilities.CreateEquipmentManager(Device.Address, Device.Port);
            try
            {
                equipmentManager.Connect();
                // Only Status 2 counts as connected; anything else throws, and Disconnect still
                // runs in the finally block.
                if (equipmentManager.Status == 2)
                {
                    GetDiskInfo(equipmentManager, diagnosis);
                    if (diagnosis.LogicalDiskSizes != null)
                    {
                        // Disk sizes arrive as a semicolon list of values with an MB suffix; empty
                        // entries are skipped.
                        string[] logicalDisks = diagnosis.LogicalDiskSizes.Split(
                            new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        double totalSize = 0;
                        foreach (string logicalDisk in logicalDisks)
                        {
                            // Int32.Parse throws on a non-numeric entry or one beyond Int32's
                            // range, and the exception leaves GetDeviceInfo.
                            Int64 size = Int32.Parse(logicalDisk.Replace("MB", string.Empty).Trim());
                            totalSize += size;
                        }
                        // The camera limit drops to 12 when the total is under 7372.8 MB; for
                        // example, 1024 plus 2048 MB gives 3072/2048 = 1.5.
                        if (totalSize / (2048) < 3.6)
                        {
                            _deviceCapabilities.MaxNumberOfIpCameras = 12;
                        }
                    }

                    GetSystemInfo(equipmentManager, diagnosis);
                    // A positive offset means the PC clock is ahead of the device. VideoGetTime
                    // subtracts this offset when the live stream has no time.
                    TimeSpan timeDiff = DateTime.Now - diagnosis.DeviceDateTime;
                    _timeOffset = timeDiff.TotalSeconds;
                }
                else
                {
                    throw new Exception("GetDeviceInfo : Connect failed");
                }
            }
            finally
            {
                equipmentManager.Disconnect();
            }
        }
        
        /// <summary>
        /// This event is sent when the user releases a mouse button while the mouse pointer is over a Control
        /// Forwards event from the tvnDisplay control.
        /// </summary>
        private void tvn40Display_MouseUp(object sender, MouseEventArgs e)
        {
            // The display is checked first; other senders are ignored.
            Tvn40DriverVideoDisplayContainer display = sender as Tvn40DriverVideoDisplayContainer;
            if (display == null)
            {
                return;
            }

            VideoPlayer videoPlayer = GetVideoPlayerFromDrawingSurface(display.Video.DrawingSurface);
            // The driver, not the display, is passed as sender to the VideoPlayer handler.
            videoPlayer.PanelVideo_MouseUp(this, e);
        }

        void tvn40Display_MouseDown(object sender, MouseEventArgs e)
        {
            // This is the same forwarding as MouseUp, into the player's mouse-down handler.
            Tvn40DriverVideoDisplayContainer display = sender as Tvn40DriverVideoDisplayContainer;

            if (display == null)
            {
                return;
            }
            VideoPlayer videoPlayer = GetVideoPlayerFromDrawingSurface(display.Video.DrawingSurface);
            videoPlayer.PanelVideo_MouseDown(this, e);
        }

        void tvn40Display_MouseMove(object sender, MouseEventArgs e)
        {
            // This is the same forwarding, into the player's mouse-move handler.
            Tvn40DriverVideoDisplayContainer display = sender as Tvn40DriverVideoDisplayContainer;
            
            if (display == null)
            {
                return;
            }
            VideoPlayer videoPlayer = GetVideoPlayerFromDrawingSurface(display.Video.DrawingSurface);
            videoPlayer.PanelVideo_MouseMove(this, e);
        }

        void tvn40Display_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks go to PanelVideo_Click with the driver as sender.
            Tvn40DriverVideoDisplayContainer display = sender as Tvn40DriverVideoDisplayContainer;
            if (display == null)
            {
                return;
            }
            VideoPlayer videoPlayer = GetVideoPlayerFromDrawingSurface(display.Video.DrawingSurface);
            videoPlayer.PanelVideo_Click(this, e);
        }

        void tvn40Display_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double clicks go to PanelVideo_DoubleClick with the driver as sender.
            Tvn40DriverVideoDisplayContainer display = sender as Tvn40DriverVideoDisplayContainer;
            if (display == null)
            {
                return;
            }
            VideoPlayer videoPlayer = GetVideoPlayerFromDrawingSurface(display.Video.DrawingSurface);
            videoPlayer.PanelVideo_DoubleClick(this, e);
        }

        void tvn40Display_MouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel events go to PanelVideo_MouseWheel with the driver as sender.
            Tvn40DriverVideoDisplayContainer display = sender as Tvn40DriverVideoDisplayContainer;
            if (display == null)
            {
                return;
            }
            VideoPlayer videoPlayer = GetVideoPlayerFromDrawingSurface(display.Video.DrawingSurface);
            videoPlayer.PanelVideo_MouseWheel(this, e);
        }
        
        /// <summary>
        /// The fixed 30 s sleep and the credential polling run on a pool thread until the device
        /// answers again. The loop never ends if the device never comes back.
        /// </summary>
        private void firmwareUpgradeWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in DoWork is surfaced here through FireException.
            if (e.Error != null)
            {
                FireException(e.Error);
                return;
            }
            string firmwareFilename = e.Result as string;
            // DoWork leaves Result unset on its failure paths, where it has already fired its own
            // exception, so this check stops without a second error.
            if (string.IsNullOrEmpty(firmwareFilename))
            {
                return;
            }
            ThreadPool.QueueUserWorkItem(state =>
            {
                Thread.Sleep(30000);
                // Progress 75 is reported after the fixed wait, before the device is known to
                // answer.
                FireFirmwareUploading(this.Device, 75);

                while (!TestCredentialsSync())
                {
                    Thread.Sleep(10000);
                }   

                FireFirmwareUploading(this.Device, 95);
                        
                try 
                {
                    // The ConfigServer value under the device's Surveillance Services key is
                    // deleted through remote registry; a failure is only logged and the upload
                    // still counts as done.
                    RegistryRemote remote = new RegistryRemote("Administrator", "PASSWORD_PLACEHOLDER", string.Empty, this.Device.Address);
                    string subKey = @"SOFTWARE\VisioWave\Surveillance Services";
                    remote.DeleteValue(BaseKey.HKEY_LOCAL_MACHINE, subKey, "ConfigServer");
                }
                catch(Exception ex) {  FireLogWarning(ex.Message); }

                if (!string.IsNullOrEmpty(firmwareFilename))
                {
                    FireFirmwareUploaded(this.Device, firmwareFilename);
                }            
            });
        }
        
        private void firmwareUpgradeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Connect, Download and Update run in order; a non-zero status at either step fires
            // the error and returns without setting Result.
            string firmwareFilepath = e.Argument as string;
            //upload using VWRemoteUpdate ActiveX
            VWREMOTEUPDATECONTROLLERLib.VWRUClient remoteController = new VWREMOTEUPDATECONTROLLERLib.VWRUClientClass();
            remoteController.Server = Device.Address;
            remoteController.Port = 9000;         // Visiowave Remote Update Port Number            
            remoteController.DataPort = 8000;     // TRFUPDATE_DOWNLOAD_PORT - The port number that the Upload service monitors on the device used to connect to the update service 
            remoteController.Blocking = 1;        //Wait until RUServer has terminated its initialization
            remoteController.Timeout = -1;  //Infinitely until RUServer has terminated its initialization
            try
            {
                //Visiowave Remote Update Client has: Connect, Update and Download             
                remoteController.Connect();
                
                //download the files from the client 
                int status = remoteController.Download(firmwareFilepath);
                // Zero means success; GetErrorText turns the code into the message text.
                if (status != 0)
                {
                    string mess = string.Format(
                        "Upgrade firmware failed! {0}",
                        remoteController.GetErrorText(status));

                    FireException(new Exception(mess));
                    FireLogWarning(mess);
                    return;
                }
                
                FireFirmwareUploading(this.Device, 25);
                
                //applies an update to the root file system 
                FileInfo file = new FileInfo(firmwareFilepath);                         
                // Update gets only the file name, because the file now sits on the device after
                // Download.
                status = remoteController.Update(file.Name);
                if (status != 0)
                {
                    string mess = remoteController.GetErrorText(status);
                    FireLogWarning(mess);
                    FireException(new Exception(mess));
                    return;
                }
                else
                {
                    FireFirmwareUploading(this.Device, 50);
                }
                // The path is set only when Update succeeds, so the completion steps run.
                e.Result = firmwareFilepath;
            }
            finally
            {
                remoteController.Disconnect();
            }
        }

        public static List<Resolution> GetResolution(CameraModelInfo cameraModelInfo)
        {
            // Resolutions are de-duplicated by Size across all codecs, and the first one seen for
            // each size is kept.
            Dictionary<string, Resolution> dicResolution = new Dictionary<string, Resolution>();
            foreach (VideoCodecInfo videoCodecInfo in cameraModelInfo.Codecs)
            {
                foreach (Resolution resolution in videoCodecInfo.Resolutions)
                {
                    if (!dicResolution.ContainsKey(resolution.Size))
                        dicResolution.Add(resolution.Size, resolution);
                }                
            }
            return new List<Resolution>(dicResolution.Values);
        }

        public static Codec GetCodec(List<VideoCodecInfo> codecs, string codec, string resolution)
        {
            foreach (VideoCodecInfo item in codecs)
            {
                // The codec type, resolution size and then codec entry name must all match, with
                // names normalized through GetVideoCodec; null means there is no match.
                if (item.Type == CameraIpUtilities.GetVideoCodec(codec))
                {
                    foreach (Resolution res in item.Resolutions)
                    {
                        if (res.Size == resolution)
                        {
                            foreach (Codec cod in res.Codecs)
                            {
                                if (CameraIpUtilities.GetVideoCodec(cod.Name) == CameraIpUtilities.GetVideoCodec(codec))
                                    return cod;
                            }
                           
                        }
                    }
                }
            }
            return null;
        }

        public static Resolution FindResolution(CameraModelInfo cameraModelInfo, string codec, string resolution)
        {
            // The first resolution of the first matching codec type with exactly this size is
            // returned, or null.
            foreach (VideoCodecInfo item in cameraModelInfo.Codecs)
            {
                if (item.Type == CameraIpUtilities.GetVideoCodec(codec))
                {
                    foreach (Resolution res in item.Resolutions)
                    {
                        if (res.Size == resolution)
                        {
                            return res;
                        }
                    }
                }
            }
            return null;
        }

        public override void DiskAnalysisRetrieve()
        {            
            // Only one analysis runs at a time; a call made while one is running is ignored, with
            // no event.
            if (_diskAnalysisWorker != null && _diskAnalysisWorker.IsBusy)
            {
                return;
            }

            // A new worker is made for each run so that its handlers and cancellation flag start
            // fresh.
            _diskAnalysisWorker = new BackgroundWorker();            
            _diskAnalysisWorker.DoWork += new DoWorkEventHandler(DiskAnalysisWorker_DoWork);
            _diskAnalysisWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DiskAnalysisWorker_RunWorkerCompleted);            
            _diskAnalysisWorker.WorkerSupportsCancellation = true;
            _diskAnalysisWorker.RunWorkerAsync();
        }

        public override void DiskAnalysisAbort()
        {
            if (_diskAnalysisWorker != null && _diskAnalysisWorker.IsBusy)
            {
                // Cancellation is only requested. The aborted event fires at once, even if no
                // analysis was running.
                _diskAnalysisWorker.CancelAsync();
            }
            FireDiskAnalysisAborted(this.Device);
        }
        public override void Search(SearchRequest searchRequest)
        {
            // A search started while one is running is ignored and does not replace
            // _currentSearchRequest.
            if (_searchWorker != null && _searchWorker.IsBusy)
            {
                return;
            }
            // The request is stored so that SearchAbort can report which search was aborted.
            _currentSearchRequest = searchRequest; 
            _searchWorker = new BackgroundWorker();
            _searchWorker.WorkerSupportsCancellation = true;
            _searchWorker.DoWork += new DoWorkEventHandler(SearchWorker_DoWork);
            _searchWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SearchWorker_RunWorkerCompleted);
            _searchWorker.RunWorkerAsync(searchRequest);            
            FireSearchProgress(this.Device, 0);
        }

        public override void SearchAbort()
        {
            if (_searchWorker != null && _searchWorker.IsBusy)
            {
                _searchWorker.CancelAsync();
            }
            // The aborted event fires even when no search was running and does not wait for the
            // worker to stop.
            FireSearchAborted(this.Device, _currentSearchRequest);
        }

        private void SearchWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Results may be null when the worker produced no list; they are reported before
            // progress 100.
            List<SearchResult> searchResults = e.Result as List<SearchResult>;
            FireSearchResultsRetrieved(this.Device, searchResults);
            FireSearchProgress(this.Device, 100);
        }
        #endregion Private Methods 
    }
}
