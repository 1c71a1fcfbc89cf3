/*
 * Holds per-camera runtime state for the Hikvision driver and turns raw SDK stream callbacks into
 * packet, video and audio events. It also runs the recorded-video protect/unprotect pass and the
 * VCA event search. Stream data enters through OnRealDataCallback, which keeps a 40-byte header,
 * forwards packets (with that header prepended once captured) and feeds a decoder created on
 * demand whose frames are raised as audio or video data; StreamClose stops the SDK handles and
 * resets them to -1. Protection searches each requested camera, then locks or unlocks each result
 * by file name while widening an effective time range that the worker-completed handlers report.
 * VCA search opens an event search with FindVcaEvents, pulls results through FindNextVcaEvent into
 * the shared _searchResults list and ends with FindClose; IsVcaAlarmTypeMatch sets
 * _searchResultDescription as a side effect that the next SearchResult picks up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Web.Script.Serialization;
using FenvoBex.Hal;
using VWMobCamControllerLib;
using Timer = System.Timers.Timer;

namespace FenvoBex.Hal.Vendors.Hikvision {
	public partial class HikvisionDriver : DeviceDriver {
		#region Static Variables

		/// <summary>
		/// Static, so one map from string key to TimeSpan is shared by every HikvisionDriver
		/// instance in the process.
		/// </summary>
		protected static Dictionary<string, TimeSpan> _notificationDeviceTimePcTimeDelta = new Dictionary<string, TimeSpan>();

		#endregion

		#region CameraData Class

		public partial class CameraData {
			#region Members

			public DateTime LivePauseTime;
			public BackgroundWorker LiveVidoeShowRetryWorker;
			public float ExportFileProgressEstimated;
			public int ExportFileProgressActual;
			public FileStream ExportFileStream;
			public bool StreamOpened;
			public Video Video;
			/// <summary>
			/// Handle and port fields use -1 for "not open". HasVideo tests against -1 and
			/// StreamClose tests for a value of 0 or more, so an open handle must be non-negative
			/// to be seen as open.
			/// </summary>
			public int LiveHandle = -1;
			public int LiveStreamHandle = -1;
			public int LiveStreamPort = -1;
			public int PlaybackHandle = -1;
			public int PlaybackStreamHandle = -1;
			public int ExportFileHandle = -1;
			public Timer ExportProgressCheckTimer = new Timer();
			public int ExportStreamhandle = -1;
			/// <summary>
			/// Starts signalled, so a wait on it passes until something resets it.
			/// </summary>
			public ManualResetEvent PlayBackResetEvent = new ManualResetEvent(true);
			public int RetrieveMetadataHandle = -1;
			public int StreamPlayPort = -1;
			public int DecoderStreamHandle = -1;
			public int AnalyzerStreamHandle = -1;
			public byte ProtocolType;
			public float ForwardMultiplier = 1.0f;
			public float RewindMultiplier = 1.0f;
			public PtzCommand PtzCommandPrevious = PtzCommand.None;
			public DateTime? VideoTime = null;
			public int PosVideoPort = -1;
			public int _previousVideoTileWidth;
			public PosMode PosTextMode;
			public Rectangle DigitalZoomPreviousRectangle = Rectangle.Empty;
			public Rectangle DigitalZoomRectangle;
			public int DigitalZoomSpeed;
			public Timer DigitalZoomTimer;
			public VideoFile ExportedVideoFile = new VideoFile();
			public HikvisionDriverLocalFileData FileData;
			public bool EncryptedVideo;
			public Bitmap Bitmap;
			public BackgroundWorker AudioEnableBackgroundWorker;
			public AutoResetEvent AudioEnableWait;
			public int EncoderCameraNumber;
			public AnalyticsDisplayRule DisplayRule;
			public uint DewarpStreamPort;
			public int PoEPortNumber = -1;
			public VideoState DewarpVideoState;
			public int DewarpParentStreamPort = -1;
			public VWMobCamCtrlClass PtzController;
			public HikvisionInterop.RealDataCallback RealDataCallback;
			public StreamPacketDataHandler StreamPacketDataCallback;
			public StreamVideoDataHandler StreamVideoDataCallback;
			public StreamAudioDataHandler StreamAudioDataCallback;
			public CompressedDataHandler StreamMetadataCallback;
			public bool StreamPacketEnable;
			public bool StreamVideoEnable;
			public bool StreamAudioEnable;
			public bool StreamMetaDataEnable;
			public int VideoExportRetryCount;
			public int VideoExportPercentage;
			public int ArmingChannelHandle = -1;
			HikvisionDriver _driver;
			/// <summary>
			/// Last type 1 buffer of exactly 40 bytes seen while the stream was open; null until
			/// then. Packet forwarding prepends it and decoder creation needs it, so both are
			/// skipped or pass data unchanged before it exists.
			/// </summary>
			byte[] _sysHeadBuffer;
			bool _isReversedPlay = false;

			public bool HasVideo {
				get {
					// True while a live or playback handle is open or a local file is loaded; the
					// stream handles are not consulted.
					return (LiveHandle != -1 || PlaybackHandle != -1 || FileData != null);
				}
			}

			public bool IsCameraPluggedIntoSwitchPort {
				get {
					// The default -1 and 0 both count as not plugged in; only a positive port
					// number does.
					return PoEPortNumber > 0;
				}
			}

			#endregion

			#region Constructors

			public CameraData(HikvisionDriver driver) {
				ExportProgressCheckTimer = new Timer();
				// AutoReset is false, so Elapsed fires once, one second after each Start; repeated
				// progress checks need the timer started again.
				ExportProgressCheckTimer.Interval = 1000;
				ExportProgressCheckTimer.AutoReset = false;
				ExportProgressCheckTimer.Elapsed += new System.Timers.ElapsedEventHandler(_exportProgressCheckTimer_Elapsed);
				// The driver handlers are wired here, before _driver is stored, and they receive
				// the Video, not this CameraData.
				ExportProgressChanged += new CameraData.VideoHandler(driver.ChannelData_ExportProgressChanged);
				// Each zoom tick calls the playback handler and then the live handler, in
				// subscription order, with the same Video.
				DigitalZoomTimerElapsed += new CameraData.VideoHandler(driver.PlaybackDigitalZoom);
				DigitalZoomTimerElapsed += new CameraData.VideoHandler(driver.LiveVideoDigitalZoom);

				DigitalZoomTimer = new Timer();
				// AutoReset keeps its default of true, so once started the zoom timer ticks every
				// 200 ms until stopped.
				DigitalZoomTimer.Interval = 200;
				DigitalZoomTimer.Elapsed += new System.Timers.ElapsedEventHandler(DigitalZoomTimer_Elapsed);

				// The delegate is kept in a field so it stays reachable as long as this CameraData
				// does; native code holding a callback pointer does not keep the managed delegate
				// alive.
				RealDataCallback = OnRealDataCallback;

				_driver = driver;
			}

			#endregion

			#region Event (Timer)

			/// <summary>
			/// With no SynchronizingObject set, System.Timers.Timer raises Elapsed on a thread-pool
			/// thread, so these handlers and the driver methods they reach run off the caller's
			/// thread.
			/// </summary>
			void _exportProgressCheckTimer_Elapsed(object sender, ElapsedEventArgs e) {
				FireExportProgressChanged(Video);
			}

			void DigitalZoomTimer_Elapsed(object sender, ElapsedEventArgs e) {
				FireDigitalZoomTimerElapsed(Video);
			}

			#endregion

			#region Events (Firing)

			public event VideoHandler ExportProgressChanged;
			void FireExportProgressChanged(Video video) {
				// Returns quietly when nobody subscribed, so a tick with no listener does nothing.
				if(ExportProgressChanged == null)
					return;

				ExportProgressChanged(video);
			}

			public event VideoHandler DigitalZoomTimerElapsed;
			void FireDigitalZoomTimerElapsed(Video video) {
				if(DigitalZoomTimerElapsed == null)
					return;

				DigitalZoomTimerElapsed(video);
			}

			#endregion

			#region Event Handler (Custom, SDK)

			/// <summary>
			/// Triggered when the SDK delivers real-time stream data for this camera.
			/// </summary>
			protected void OnRealDataCallback(int handle, uint type, IntPtr buffer, uint size, IntPtr user) {
				// The header has to be captured before the other steps run, because packet
				// forwarding and decoding use it on the same call. Audio and video share
				// StreamFrameDecode, so with both enabled each buffer is decoded once.
				StreamSystemHeadCollect(type, buffer, size);
				StreamPacketProcess(type, buffer, size);
				StreamVideoProcess(type, buffer, size);
				StreamAudioProcess(type, buffer, size);
			}

			#endregion

			#region Helper Method

			/// <summary>
			/// Keeps a copy only of type 1 buffers of exactly 0x28 (40) bytes while the stream is
			/// open. Each such buffer replaces the previous copy, and buffers of other sizes leave
			/// it unchanged.
			/// </summary>
			private void StreamSystemHeadCollect(uint type, IntPtr buffer, uint size) {
				if(!StreamOpened)
					return;

				if(type != 0x1)
					return;

				if(size != 0x28)
					return;

				_sysHeadBuffer = new byte[size];

				Marshal.Copy(buffer, _sysHeadBuffer, 0, (int)size);
			}

			private void StreamPacketProcess(uint type, IntPtr buffer, uint size) {
				if(!StreamOpened)
					return;

				if(type != 0x02)
					return;

				if(!StreamPacketEnable)
					return;

				// Without a captured header the SDK buffer is passed straight through, so the
				// consumer gets the SDK's pointer and must not use it after the callback returns.
				// With a header, a combined copy is built instead. StreamPacketDataCallback and
				// Video must be set whenever StreamPacketEnable is true.
				StreamPacketData packetData = new StreamPacketData();

				if(_sysHeadBuffer != null) {
					AppendSysHeadToBuffer(out packetData, buffer, size);
				}
				else {
					packetData.Buffer = buffer;
					packetData.BufferLength = size;
				}

				// Every forwarded packet is tagged H264.
				packetData.FormatType = VideoCodec.H264;
				packetData.IpAddress = Video.Camera.Device.Address;
				packetData.Port = (uint)Video.Camera.Device.Port;
				packetData.CameraNumber = (uint)Video.Camera.Slot;
				packetData.Tag = Video.Tag;

				StreamPacketDataCallback(Video, packetData);

				// The pointer comparison tells the combined copy apart from the SDK's own buffer;
				// only the copy is freed here.
				if(packetData.Buffer != buffer)
					Marshal.FreeHGlobal(packetData.Buffer);
			}

			protected void StreamVideoProcess(uint type, IntPtr buffer, uint size) {
				if(!StreamOpened)
					return;

				if(type != 0x02)
					return;

				if(!StreamVideoEnable)
					return;

				StreamFrameDecode(buffer, size);
			}

			protected void StreamAudioProcess(uint type, IntPtr buffer, uint size) {
				if(!StreamOpened)
					return;

				if(type != 0x02)
					return;

				// Decoding happens here only in audio-only mode; with video enabled,
				// StreamVideoProcess has already fed this buffer to the decoder.
				if(!StreamAudioEnable || StreamVideoEnable)
					return;

				StreamFrameDecode(buffer, size);
			}

			public void StreamFrameDecode(IntPtr buffer, uint size) {
				// The decoder is created on the first buffer after a header has been captured;
				// earlier buffers are dropped. A return of 0 from STD_CreateHandle also drops the
				// current buffer.
				if(DecoderStreamHandle == -1) {
					if(_sysHeadBuffer == null)
						return;

					IntPtr pSysHeader = Marshal.AllocHGlobal(_sysHeadBuffer.Length);
					Marshal.Copy(_sysHeadBuffer, 0, pSysHeader, _sysHeadBuffer.Length);
					if(HikvisionInterop.STD_CreateHandle(pSysHeader, 0x28, 0, ref DecoderStreamHandle) == 0)
						return;
					// The key is applied once, right after creation and before any data is input.
					HikvisionInterop.STD_SetSecretKey(DecoderStreamHandle, 1, LocalFilePlaybackKey, 128);
				}

				// One input can yield zero, one or several frames, so the loop drains
				// STD_GetOneFrame until it stops returning 1.
				HikvisionInterop.STD_InputData(DecoderStreamHandle, buffer, size);

				IntPtr pFrameInfo = IntPtr.Zero;
				try {
					pFrameInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(STD_FRAME_INFO)));
					while(HikvisionInterop.STD_GetOneFrame(DecoderStreamHandle, pFrameInfo) == 1) {
						STD_FRAME_INFO frameInfo = (STD_FRAME_INFO)Marshal.PtrToStructure(pFrameInfo, typeof(STD_FRAME_INFO));
						// Frame type 0 is raised as audio and 1 as video; any other type is read
						// and skipped. FrameBuffer is handed on as the decoder's pointer, not
						// copied.
						if(frameInfo.FrameType == 0x00) {
							StreamAudioData audioData = new StreamAudioData();
							audioData.Buffer = frameInfo.FrameBuffer;
							audioData.BufferLength = frameInfo.FrameSize;
							audioData.TimeStamp = SystemTimeToMsSince1970(frameInfo);
							audioData.TimeZoneOffset = 0;
							audioData.FormatType = AudioCodec.G711_Mu_Law;
							// The frame info fields serve both kinds: for audio they carry
							// channels, bits per sample and sample rate, and for video width,
							// height and frame rate.
							audioData.AudioChannels = frameInfo.VideoWidthOrAudioChannels;
							audioData.BitsPerSample = frameInfo.VideoHeightOrAudioBitsPerSample;
							audioData.SampleRate = frameInfo.VideoFrameRateOrAudioSamplesRate;
							audioData.IpAddress = Video.Camera.Device.Address;
							audioData.Port = (uint)Video.Camera.Device.Port;
							audioData.CameraNumber = (uint)Video.Camera.Slot;
							audioData.Tag = Video.Tag;
							StreamAudioDataCallback(Video, audioData);
						}
						else if(frameInfo.FrameType == 0x01) {
							StreamVideoData videoData = new StreamVideoData();
							videoData.Buffer = frameInfo.FrameBuffer;
							videoData.BufferLength = frameInfo.FrameSize;
							videoData.TimeStamp = SystemTimeToMsSince1970(frameInfo);
							videoData.TimeZoneOffset = 0;
							videoData.ColorSpace = VideoColorSpace.Yuv420;
							videoData.FrameType = VideoFrame.Iframe;
							videoData.Width = frameInfo.VideoWidthOrAudioChannels;
							videoData.Height = frameInfo.VideoHeightOrAudioBitsPerSample;
							videoData.Fps = frameInfo.VideoFrameRateOrAudioSamplesRate;
							videoData.EventFlags = VideoIndicator.None;
							videoData.IpAddress = Video.Camera.Device.Address;
							videoData.Port = (uint)Video.Camera.Device.Port;
							videoData.CameraNumber = (uint)Video.Camera.Slot;
							videoData.Tag = Video.Tag;
							StreamVideoDataCallback(Video, videoData);
						}
					}
				}
				finally {
					// Runs even if a consumer callback throws, so the frame-info block is released
					// on every path.
					Marshal.FreeHGlobal(pFrameInfo);
				}
			}

			public void StreamClose() {
				// Live and playback are told apart by LiveStreamHandle alone: a value of 0 or more
				// takes the live branch, anything else the playback branch.
				if(LiveStreamHandle >= 0) {
					if(!HikvisionInterop.NET_DVR_StopRealPlay(LiveStreamHandle))
						_driver.FireLogWarning("SDK call failed: NET_DVR_StopRealPlay - Error" + GetErrorMessage());

					// The data callback is cleared after stopping, so the SDK no longer holds a
					// callback for this handle.
					HikvisionInterop.NET_DVR_SetRealDataCallBack(LiveStreamHandle, null, _driver._userId);
				}
				else {
					// Stop (playback control 2) is sent before the playback is stopped.
					HikvisionInterop.NET_DVR_PlayBackControl(PlaybackStreamHandle, (int)PlaybackCommand.Stop, 0, IntPtr.Zero);
					if(!HikvisionInterop.NET_DVR_StopPlayBack(PlaybackStreamHandle))
						_driver.FireLogWarning("SDK call failed: NET_DVR_StopPlayBack - Error " + GetErrorMessage());
					HikvisionInterop.NET_DVR_SetPlayDataCallBack(PlaybackStreamHandle, null, _driver._userId);
				}

				// Decoder and analyzer are destroyed only if created. Resetting every handle to -1
				// afterwards lets the next open create a fresh decoder on demand in
				// StreamFrameDecode. _sysHeadBuffer is not cleared.
				if(DecoderStreamHandle >= 0)
					HikvisionInterop.STD_DestroyHandle(DecoderStreamHandle);

				if(AnalyzerStreamHandle >= 0)
					HikvisionInterop.HIKANA_Destroy(AnalyzerStreamHandle);

				LiveStreamHandle = -1;
				PlaybackStreamHandle = -1;
				DecoderStreamHandle = -1;
				AnalyzerStreamHandle = -1;
				StreamPacketDataCallback = null;
				StreamVideoDataCallback = null;
				StreamAudioDataCallback = null;
				StreamMetadataCallback = null;
			}

			private void AppendSysHeadToBuffer(out StreamPacketData packetData, IntPtr buffer, uint size) {
				// Returns an empty packet when no header is held; the only caller reaches this
				// with a header. The SDK data is copied to a managed array, joined after the
				// header, and copied back to unmanaged memory.
				packetData = new StreamPacketData();

				if(_sysHeadBuffer == null)
					return;

				byte[] dataBuffer = new byte[size];
				Marshal.Copy(buffer, dataBuffer, 0, (int)size);
				byte[] combinedArray = new byte[_sysHeadBuffer.Length + size];
				System.Buffer.BlockCopy(_sysHeadBuffer, 0, combinedArray, 0, _sysHeadBuffer.Length);
				System.Buffer.BlockCopy(dataBuffer, 0, combinedArray, _sysHeadBuffer.Length, (int)size);

				// The combined buffer comes from AllocHGlobal and is handed to the consumer.
				// It is freed once the consumer callback returns. For example, a 40-byte header followed by a
				// 1000-byte payload gives BufferLength 1040.
				packetData.Buffer = Marshal.AllocHGlobal(combinedArray.Length);
				Marshal.Copy(combinedArray, 0, packetData.Buffer, combinedArray.Length);
				packetData.BufferLength = (uint)combinedArray.Length;
			}

			/// <summary>
			/// Timestamps are built without a DateTimeKind, so the device's wall-clock time is
			/// taken as if it were UTC. For example, 1970-01-02 00:00:00.500 gives 86,400,500.
			/// </summary>
			private long SystemTimeToMsSince1970(STD_FRAME_INFO frameInfo) {
				DateTime dt = new DateTime(frameInfo.SystemTime.Year, frameInfo.SystemTime.Month,
					frameInfo.SystemTime.Day, frameInfo.SystemTime.Hour, frameInfo.SystemTime.Minute, frameInfo.SystemTime.Second);
				DateTime start = new DateTime(1970, 1, 1);
				TimeSpan elapsed = dt - start;
				// The DateTime above holds only whole seconds, so the device's milliseconds are
				// added separately.
				elapsed = elapsed.Add(TimeSpan.FromMilliseconds(frameInfo.SystemTime.Milliseconds));
				return (long)elapsed.TotalMilliseconds;
			}
			#endregion;
		}

		#endregion

		#region CameraSettings class
		public class CameraSettings {
			/// <summary>
			/// Defaults are version 5.0 and EncoderCameraNumber -1 until values are loaded from
			/// XML.
			/// </summary>
			public int VersionMajor = 5;
			public int VersionMinor = 0;
			public int EncoderCameraNumber = -1;

			public string ToXml() {
				return ConfigUtilities.GetXML(typeof(CameraSettings), this);
			}

			public void LoadFromXml(string xml) {
				// Any failure is swallowed and leaves the current values unchanged. This includes
				// XML that does not deserialize to CameraSettings, where the as-cast yields null
				// and the first field read throws.
				try {
					CameraSettings cameraSettings = (ConfigUtilities.GetDeserializedObjectFromXml(typeof(CameraSettings),
						xml) as CameraSettings);

					this.VersionMajor = cameraSettings.VersionMajor;
					this.VersionMinor = cameraSettings.VersionMinor;
					this.EncoderCameraNumber = cameraSettings.EncoderCameraNumber;
				}
				catch(Exception) {
				}
			}
		}

		#endregion

		#region Implementation Methods (Event Handler - Protect)

		/// <summary>
		/// Runs when the protect worker finishes. _protectCanceled, set by VideoProtectAbort,
		/// chooses the aborted event over the completed one, and is cleared afterwards so the next
		/// run starts uncancelled. The final true marks a protect run.
		/// </summary>
		void protectWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			List<Camera> cameras = GetRequestCameras();
			if(_protectCanceled) {
				FireVideoProtectAborted(cameras, _protectEffectiveStartTime, _protectEffectiveEndTime, true);
			}
			else {
				FireVideoProtectionCompleted(cameras, _protectEffectiveStartTime, _protectEffectiveEndTime, true);
			}

			_protectCanceled = false;
		}

		/// <summary>
		/// Same as the protect handler, but the final false marks an unprotect run.
		/// </summary>
		void unprotectWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			List<Camera> cameras = GetRequestCameras();
			if(_protectCanceled) {
				FireVideoProtectAborted(cameras, _protectEffectiveStartTime, _protectEffectiveEndTime, false);
			}
			else {
				FireVideoProtectionCompleted(cameras, _protectEffectiveStartTime, _protectEffectiveEndTime, false);
			}

			_protectCanceled = false;
		}

		#endregion

		#region Implementation Methods (Protect)

		/// <summary>
		/// Works in two passes: each requested camera is searched, then each entry in
		/// _searchResults is locked (protect true) or unlocked by file name. Cancellation during
		/// the first pass returns before the effective range is reset. During the second pass it
		/// closes the search through AbortVideoProtection.
		/// </summary>
		protected virtual void ProtectImplementation(BackgroundWorker worker, bool protect) {
			for(int i = 0; i < _searchRequest.CameraNumbers.Count; i++) {
				if(worker != null && worker.CancellationPending) {
					return;
				}
				SearchCamera(true, _searchRequest.CameraNumbers[i], 0xFF, worker);
			}

			// Sentinels let the first result set both ends. For example, results 10:00–10:30 and
			// 09:50–10:05 end with 09:50–10:30. With no results both keep these extreme values.
			_protectEffectiveStartTime = DateTime.MaxValue;
			_protectEffectiveEndTime = DateTime.MinValue;

			if(_searchResults.Count == 0) {
				FireLogWarning("No video found to protect!");
				return;
			}

			foreach(SearchResult searchResult in _searchResults) {
				if(worker != null && worker.CancellationPending) {
					AbortVideoProtection();
					return;
				}

				if(searchResult.StartTime < _protectEffectiveStartTime) {
					_protectEffectiveStartTime = searchResult.StartTime;
				}

				if(searchResult.EndTime > _protectEffectiveEndTime) {
					_protectEffectiveEndTime = searchResult.EndTime;
				}

				if(protect) {
					// A failed lock or unlock is only logged, and the loop moves on to the next
					// file.
					if(!HikvisionInterop.NET_DVR_LockFileByName(_userId, searchResult.Name)) {
						// Trailing NUL characters are trimmed for the log text only; the SDK call
						// receives the untrimmed name.
						FireLogWarning(string.Format("Proctect failed for video file {0} with Start Time ({1} {2}) and End Time ({3} {4}): {5}",
							searchResult.Name.TrimEnd(new char[] { '\0' }),
							searchResult.StartTime.ToShortDateString(), searchResult.StartTime.ToShortTimeString(),
							searchResult.EndTime.ToShortDateString(), searchResult.EndTime.ToShortTimeString(),
							GetErrorMessage()));
					}
				}
				else if(!protect) {
					if(!HikvisionInterop.NET_DVR_UnlockFileByName(_userId, searchResult.Name)) {
						FireLogWarning(string.Format("Unproctect failed for video file {0} with Start Time ({1} {2}) and End Time ({3} {4}): {5}",
							searchResult.Name.TrimEnd(new char[] { '\0' }),
							searchResult.StartTime.ToShortDateString(), searchResult.StartTime.ToShortTimeString(),
							searchResult.EndTime.ToShortDateString(), searchResult.EndTime.ToShortTimeString(),
							GetErrorMessage()));
					}
				}

				// Raised for every result with the range accumulated so far, not the final one. A
				// camera number that matches no slot yields a placeholder Camera from GetCamera.
				FireVideoProtectionStateChanged(GetCamera(Device.Cameras, searchResult.CameraNumber), _protectEffectiveStartTime,
					_protectEffectiveEndTime, protect);
			}
		}

		protected void AbortVideoProtection() {
			FindClose();
		}

		#endregion

		#region Helper Methods

		#region GetCamera

		/// <summary>
		/// Linear search by Slot. When no camera matches it returns a new empty Camera, never null,
		/// so a missing camera cannot be detected by a null check.
		/// </summary>
		protected Camera GetCamera(List<Camera> cameras, int cameraNumber) {
			foreach(Camera camera in cameras) {
				if(camera.Slot == cameraNumber) {
					return camera;
				}
			}

			return new Camera();
		}

		/// <summary>
		/// One entry per requested number, in request order, with placeholders for numbers that
		/// match no camera.
		/// </summary>
		List<Camera> GetRequestCameras() {
			List<Camera> cameras = new List<Camera>();
			foreach(int cameraNumber in _searchRequest.CameraNumbers) {
				cameras.Add(GetCamera(this.Device.Cameras, cameraNumber));
			}

			return cameras;
		}

		#endregion

		#endregion

		#region Methods

		/// <summary>
		/// With no worker it does nothing. Otherwise it requests cancellation if the worker is
		/// running and sets _protectCanceled, which the completed handlers read to report an abort.
		/// ProtectImplementation checks CancellationPending between cameras and between files.
		/// </summary>
		public override void VideoProtectAbort() {
			if(null == _protectWorker) {
				return;
			}

			if(_protectWorker.IsBusy) {
				_protectWorker.CancelAsync();
			}

			_protectCanceled = true;
		}

		#region VCA Search

		/// <summary>
		/// worker must be non-null. A VcaAlarm of None skips the search entirely. Unless this is a
		/// disk analysis or protection run, each step that returns true re-raises the whole
		/// accumulated _searchResults list, so listeners can receive the same results more than
		/// once.
		/// </summary>
		protected virtual void SearchIntelligentEvent(bool isDiskAnalysisOrVideoProtection, int majorType, BackgroundWorker worker) {
			if(worker.CancellationPending) {
				return;
			}

			if(_searchRequest.VcaAlarm == VcaAlarmType.None) {
				return;
			}

			FindVcaEvents(majorType);

			while(FindNextVcaEvent()) {
				if(worker.CancellationPending) {
					FindClose();
					return;
				}

				if(!isDiskAnalysisOrVideoProtection && _searchResults.Count != 0) {
					FireSearchResultsRetrieved(this.Device, _searchResults);
				}
			}

			FindClose();
		}

		/// <summary>
		/// All maps to 0xFFFF. The test (minor | X) == X holds only when minor has no flag outside
		/// X, so a single flag maps to its SDK minor type and a combination falls through to
		/// 0xFFFF. For example, CrossLine under detection gives EVENT_VCA_TRAVERSE_PLANE, while
		/// CrossLine|Intrusion gives 0xFFFF. None would pass the first test, but
		/// SearchIntelligentEvent returns before reaching here with None. Major types other than
		/// the two handled return 0.
		/// </summary>
		protected ushort GetHikvisionVcaDetectionMinorType(int major, VcaAlarmType minor) {
			if(minor == VcaAlarmType.All)
				return 0xFFFF;

			UInt16 type = 0;

			switch((MAIN_EVENT_TYPE)major) {
				case MAIN_EVENT_TYPE.EVENT_VCA_BEHAVIOR:
					if((minor | VcaAlarmType.RegionEntrance) == VcaAlarmType.RegionEntrance) {
						type = (UInt16)VCA_BEHAVIOR_MINOR_TYPE.EVENT_ENTER_AREA;
					}
					else if((minor | VcaAlarmType.RegionExit) == VcaAlarmType.RegionExit) {
						type = (UInt16)VCA_BEHAVIOR_MINOR_TYPE.EVENT_EXIT_AREA;
					}
					else if((minor | VcaAlarmType.ObjectRemoval) == VcaAlarmType.ObjectRemoval) {
						type = (UInt16)VCA_BEHAVIOR_MINOR_TYPE.EVENT_TAKE;
					}
					else if((minor | VcaAlarmType.UnattendedBaggage) == VcaAlarmType.UnattendedBaggage) {
						type = (UInt16)VCA_BEHAVIOR_MINOR_TYPE.EVENT_LEFT;
					}
					else {
						type = 0xFFFF;
					}
					break;


				case MAIN_EVENT_TYPE.EVENT_VCA_DETECTION:
					if((minor | VcaAlarmType.CrossLine) == VcaAlarmType.CrossLine) {
						type = (UInt16)VCA_DETECTION_MINOR_TYPE.EVENT_VCA_TRAVERSE_PLANE;
					}
					else if((minor | VcaAlarmType.AudioException) == VcaAlarmType.AudioException) {
						type = (UInt16)VCA_DETECTION_MINOR_TYPE.EVENT_AUDIO_INPUT_ALARM;
					}
					else if((minor | VcaAlarmType.DefocusDetection) == VcaAlarmType.DefocusDetection) {
						type = (UInt16)VCA_DETECTION_MINOR_TYPE.EVENT_VIRTUAL_FOCUS_ALARM;
					}
					else if((minor | VcaAlarmType.FaceDetection) == VcaAlarmType.FaceDetection) {
						type = (UInt16)VCA_DETECTION_MINOR_TYPE.EVENT_FACE_DETECTION;
					}
					else if((minor | VcaAlarmType.Intrusion) == VcaAlarmType.Intrusion) {
						type = (UInt16)VCA_DETECTION_MINOR_TYPE.EVENT_FIELD_DETECTION;
					}
					else if((minor | VcaAlarmType.SceneChange) == VcaAlarmType.SceneChange) {
						type = (UInt16)VCA_DETECTION_MINOR_TYPE.EVENT_SCENE_CHANGE_ALARM;
					}
					else if((minor | VcaAlarmType.RegionEntrance) == VcaAlarmType.RegionEntrance) {
						type = (UInt16)VCA_DETECTION_MINOR_TYPE.EVENT_ENTER_REGION;
					}
					else if((minor | VcaAlarmType.RegionExit) == VcaAlarmType.RegionExit) {
						type = (UInt16)VCA_DETECTION_MINOR_TYPE.EVENT_EXIT_REGION;
					}
					else if((minor | VcaAlarmType.ObjectRemoval) == VcaAlarmType.ObjectRemoval) {
						type = (UInt16)VCA_DETECTION_MINOR_TYPE.EVENT_ATTENDEDBAGGAGE;
					}
					else if((minor | VcaAlarmType.UnattendedBaggage) == VcaAlarmType.UnattendedBaggage) {
						type = (UInt16)VCA_DETECTION_MINOR_TYPE.EVENT_UNATTENDED_BAGGAGE;
					}
					else {
						type = 0xFFFF;
					}
					break;
			}

			return type;
		}

		protected virtual void FindVcaEvents(int majorType) {
			// An open search is closed first, so _searchHandle refers to at most one open search.
			if(_searchHandle > -1) {
				FindClose();
			}

			IntPtr alarmEventLpInBuffer = IntPtr.Zero;

			try {
				// construct start, end times
				DateTime deviceDt = DateTime.MaxValue;
				DvrTime startDvrTime = new DvrTime();
				// MinValue and MaxValue in the request mean an open end. They are replaced by
				// device time minus ten years and by device time. The device clock is read at most
				// once: with both ends open, one GetDeviceDateTime call gives the range [t − 10
				// years, t].
				if(_searchRequest.FromDate == DateTime.MinValue) {
					deviceDt = GetDeviceDateTime();
					startDvrTime.Set(deviceDt.AddYears(-10));
				}
				else {
					startDvrTime.Set(_searchRequest.FromDate);
				}

				DvrTime endDvrTime = new DvrTime();
				if(_searchRequest.ToDate == DateTime.MaxValue) {
					if(deviceDt == DateTime.MaxValue) {
						deviceDt = GetDeviceDateTime();
					}

					endDvrTime.Set(deviceDt);
				}
				else {
					endDvrTime.Set(_searchRequest.ToDate);
				}

				NET_DVR_SEARCH_EVENT_PARAM searchParams = new NET_DVR_SEARCH_EVENT_PARAM();
				searchParams.MajorType = (ushort)majorType;
				searchParams.MinorType = GetHikvisionVcaDetectionMinorType(majorType, _searchRequest.VcaAlarm);
				searchParams.StartTime = startDvrTime;
				searchParams.EndTime = endDvrTime;
				searchParams.InitSearchEventParam();

				searchParams.EventValue = 0;

				if((MAIN_EVENT_TYPE)majorType == MAIN_EVENT_TYPE.EVENT_VCA_BEHAVIOR) {
					NET_DVR_SEARCH_VCA_PARAM vcaBehaviorParams = new NET_DVR_SEARCH_VCA_PARAM();
					// Behavior searches use 64 channel slots and detection searches 256. Slot
					// DeviceChannelIndex − 1 is set to 1 for each requested camera, so device
					// channel 1 is slot 0, and every index must fall inside the array.
					vcaBehaviorParams.ChannelNumber = new byte[64];

					for(int i = 0; i < _searchRequest.CameraNumbers.Count; i++) {
						int deviceCameraNumber = DeviceChannelIndex(_searchRequest.CameraNumbers[i]);
						vcaBehaviorParams.ChannelNumber[deviceCameraNumber - 1] = 1;
					}

					vcaBehaviorParams.RuleId = 255;
					searchParams.UnionSearchEventParam.SearchVcaParam = vcaBehaviorParams;
				}
				else {
					NET_DVR_SEARCH_VCA_DETECT vcaDetectParams = new NET_DVR_SEARCH_VCA_DETECT();
					vcaDetectParams.ChannelNumber = new byte[256];

					for(int i = 0; i < _searchRequest.CameraNumbers.Count; i++) {
						int deviceCameraNumber = DeviceChannelIndex(_searchRequest.CameraNumbers[i]);
						vcaDetectParams.ChannelNumber[deviceCameraNumber - 1] = 1;
					}
					searchParams.UnionSearchEventParam.VcaDetect = vcaDetectParams;
				}

				// The struct is marshalled to unmanaged memory for the SDK call and freed in
				// finally, whether or not the search opened.
				alarmEventLpInBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(searchParams));
				Marshal.StructureToPtr(searchParams, alarmEventLpInBuffer, false);

				_searchHandle = HikvisionInterop.NET_DVR_FindFileByEvent(_userId, alarmEventLpInBuffer);
				// A negative handle is only logged. FindNextVcaEvent then returns false at once,
				// which ends the caller's loop.
				if(_searchHandle < 0) {
					string message = string.Format(CoordinatorText.GetText(TextId.HikvisionSearchExceptionReceivedFileException), GetErrorMessage());
					FireLogWarning(message);
				}
			}
			finally {
				Marshal.FreeHGlobal(alarmEventLpInBuffer);
			}
		}

		/// <summary>
		/// Besides answering, it sets _searchResultDescription for recognised minor types, and
		/// FindNextVcaEvent reads it right afterwards to build the SearchResult. Unknown major
		/// types return false even when the request is All. A recognised major with an unknown
		/// minor passes only for All and keeps the previous description. For example, with request
		/// RegionEntrance|Intrusion and event EVENT_FIELD_DETECTION, alarmType is Intrusion and
		/// (request &amp; Intrusion) == Intrusion, so the result is true.
		/// </summary>
		protected bool IsVcaAlarmTypeMatch(ushort major, ushort minorType) {
			VcaAlarmType alarmType = VcaAlarmType.None;

			switch((MAIN_EVENT_TYPE)major) {
				case MAIN_EVENT_TYPE.EVENT_VCA_BEHAVIOR:
					switch((VCA_BEHAVIOR_MINOR_TYPE)minorType) {
						case VCA_BEHAVIOR_MINOR_TYPE.EVENT_ENTER_AREA:
							alarmType = VcaAlarmType.RegionEntrance;
							_searchResultDescription = CoordinatorText.GetText(TextId.VcaAlarmMessage_EnterArea);
							break;

						case VCA_BEHAVIOR_MINOR_TYPE.EVENT_EXIT_AREA:
							alarmType = VcaAlarmType.RegionExit;
							_searchResultDescription = CoordinatorText.GetText(TextId.VcaAlarmMessage_ExitArea);
							break;

						case VCA_BEHAVIOR_MINOR_TYPE.EVENT_LEFT:
							alarmType = VcaAlarmType.UnattendedBaggage;
							_searchResultDescription = CoordinatorText.GetText(TextId.VcaAlarmMessage_Left);
							break;

						case VCA_BEHAVIOR_MINOR_TYPE.EVENT_TAKE:
							alarmType = VcaAlarmType.ObjectRemoval;
							_searchResultDescription = CoordinatorText.GetText(TextId.VcaAlarmMessage_Take);
							break;
					}
					break;

				case MAIN_EVENT_TYPE.EVENT_VCA_DETECTION:
					switch((VCA_DETECTION_MINOR_TYPE)minorType) {
						case VCA_DETECTION_MINOR_TYPE.EVENT_VCA_TRAVERSE_PLANE:
							alarmType = VcaAlarmType.CrossLine;
							_searchResultDescription = CoordinatorText.GetText(TextId.VcaAlarmMessage_CrossLine);
							break;

						case VCA_DETECTION_MINOR_TYPE.EVENT_FIELD_DETECTION:
							alarmType = VcaAlarmType.Intrusion;
							_searchResultDescription = CoordinatorText.GetText(TextId.VcaAlarmMessage_Intrusion);
							break;

						case VCA_DETECTION_MINOR_TYPE.EVENT_VIRTUAL_FOCUS_ALARM:
							alarmType = VcaAlarmType.DefocusDetection;
							_searchResultDescription = CoordinatorText.GetText(TextId.VcaAlarmMessage_Defocus);
							break;

						case VCA_DETECTION_MINOR_TYPE.EVENT_SCENE_CHANGE_ALARM:
							alarmType = VcaAlarmType.SceneChange;
							_searchResultDescription = CoordinatorText.GetText(TextId.VcaAlarmMessage_SceneChange);
							break;

						case VCA_DETECTION_MINOR_TYPE.EVENT_FACE_DETECTION:
							alarmType = VcaAlarmType.FaceDetection;
							_searchResultDescription = CoordinatorText.GetText(TextId.VcaAlarmMessage_FaceDetection);
							break;

						case VCA_DETECTION_MINOR_TYPE.EVENT_AUDIO_INPUT_ALARM:
							alarmType = VcaAlarmType.AudioException;
							_searchResultDescription = CoordinatorText.GetText(TextId.VcaAlarmMessage_AudioException);
							break;

						// The detection-side region and baggage events reuse the behavior flags
						// and texts, so both major types report the same VcaAlarmType.
						case VCA_DETECTION_MINOR_TYPE.EVENT_ENTER_REGION:
							alarmType = VcaAlarmType.RegionEntrance;
							_searchResultDescription = CoordinatorText.GetText(TextId.VcaAlarmMessage_EnterArea);
							break;

						case VCA_DETECTION_MINOR_TYPE.EVENT_EXIT_REGION:
							alarmType = VcaAlarmType.RegionExit;
							_searchResultDescription = CoordinatorText.GetText(TextId.VcaAlarmMessage_ExitArea);
							break;

						case VCA_DETECTION_MINOR_TYPE.EVENT_UNATTENDED_BAGGAGE:
							alarmType = VcaAlarmType.UnattendedBaggage;
							_searchResultDescription = CoordinatorText.GetText(TextId.VcaAlarmMessage_Left);
							break;

						case VCA_DETECTION_MINOR_TYPE.EVENT_ATTENDEDBAGGAGE:
							alarmType = VcaAlarmType.ObjectRemoval;
							_searchResultDescription = CoordinatorText.GetText(TextId.VcaAlarmMessage_Take);
							break;
					}
					break;

				default:
					return false;
			}

			// if filtering bypassed, send all
			if(_searchRequest.VcaAlarm == VcaAlarmType.All) {
				return true;
			}

			if(alarmType == VcaAlarmType.None) {
				return false;
			}
			return ((_searchRequest.VcaAlarm & alarmType) == alarmType);
		}

		/// <summary>
		/// The return value drives SearchIntelligentEvent's loop: true means call again and false
		/// ends it. Success adds at most one result, IsFinding returns true without a result,
		/// FileException raises an exception and stops, and any other code closes the search.
		/// </summary>
		protected virtual bool FindNextVcaEvent() {
			IntPtr alarmEventRetLpOutBuffer = IntPtr.Zero;

			if(_searchHandle < 0) {
				return false;
			}

			try {
				alarmEventRetLpOutBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NET_DVR_SEARCH_EVENT_RET)));
				int searchResponseCode = HikvisionInterop.NET_DVR_FindNextEvent(_searchHandle, alarmEventRetLpOutBuffer);
				// The structure is read back before the response code is checked, but only the
				// Success branch uses it.
				NET_DVR_SEARCH_EVENT_RET fileData = (NET_DVR_SEARCH_EVENT_RET)Marshal.PtrToStructure(alarmEventRetLpOutBuffer, typeof(NET_DVR_SEARCH_EVENT_RET));

				switch((SearchResponse)searchResponseCode) {
					case SearchResponse.Success:
						DateTime searchStart = fileData.StartTime.AsDateTime;
						// A zero start time ends the search. A zero end time becomes start plus
						// one second, so 12:00:00 gives 12:00:01.
						if(searchStart == DateTime.MinValue) {
							return false;
						}

						DateTime searchEnd = fileData.EndTime.AsDateTime;
						if(searchEnd == DateTime.MinValue) {
							searchEnd = searchStart.AddSeconds(1d);
						}

						int cameraNumber = 0;
						bool isRequestedCamera = false;
						// Requested cameras are checked in order. The first whose device channel
						// equals RecordedChannel, or whose slot (index − 1) in Channels is 1,
						// claims the event. A type mismatch stops the scan without adding a
						// result, but the method still returns true.
						for(int i = 0; i < _searchRequest.CameraNumbers.Count; i++) {
							cameraNumber = _searchRequest.CameraNumbers[i];

							if(fileData.UnionSearchEventRet.RecordedChannel == DeviceChannelIndex(cameraNumber)) {
								isRequestedCamera = true;
							}
							else {
								int encoderChannelEnabled = DeviceChannelIndex(cameraNumber);
								if(fileData.Channels[encoderChannelEnabled - 1] == 1) {
									isRequestedCamera = true;
								}
							}
							if(isRequestedCamera) {
								if(!IsVcaAlarmTypeMatch(fileData.MajorType, fileData.MinorType)) {
									break;
								}

								// The result carries _searchResulType and the description just set
								// by IsVcaAlarmTypeMatch.
								SearchResult searchResult = new SearchResult(
									searchStart, searchEnd, this.Device, cameraNumber, _searchResulType,
										_searchResultDescription,
										string.Empty,
										string.Empty,
										0
									);

								_searchResults.Add(searchResult);
								break;
							}
						}
						return true;

					case SearchResponse.IsFinding:
						return true;

					case SearchResponse.FileException:
						string errorDetail = string.Format(
							CoordinatorText.GetText(TextId.HikvisionSearchExceptionReceivedFileException),
							GetErrorMessage());

						FireException(new Exception(errorDetail));
						return false;
				}

				// Response codes not handled above close the search before returning false.
				FindClose();
				return false;
			}
			finally {
				// Runs on every return path above, including the early returns inside the switch.
				Marshal.FreeHGlobal(alarmEventRetLpOutBuffer);
			}
		}

		#endregion

		#endregion
	}	
}
