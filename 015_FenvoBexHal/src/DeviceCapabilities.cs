namespace FenvoBex.Hal
{
	/// <summary>
	/// This class is a plain capability record for one device type. Most members are independent
	/// flags and values with defaults. The derived getters (PlaybackPlay, PlaybackRewind,
	/// PlaybackFastForward, their FromFile forms, Search, SearchAnalytics, ExportSnapshots,
	/// ExportVideo, IsHybrid and the PtzSpeed helpers) are computed on every read from the stored
	/// members, so they always reflect the current settings.
	/// </summary>
	public class DeviceCapabilities
	{
		#region MaxCommandControlConnections
		/// <summary>
		/// Count and length limits default to 0. Nothing here says whether 0 means none or
		/// unlimited, so the code that reads them decides.
		/// </summary>
		private int _maxCommandControlConnections = 0;
		/// <summary>
		/// Gets or 
		/// sets the maximum generic command control connections
		/// </summary>
		/// <returns></returns>
		public int MaxCommandControlConnections
		{
			get { return _maxCommandControlConnections; }
			set { _maxCommandControlConnections = value; }
		}
		#endregion

		#region MaxPlaybackConnectionPerDevice
		private int _maxPlaybackConnectionsPerDevice = 0;
		/// <summary>
		/// Gets or 
		/// sets the maximum playback connections per device.
		/// </summary>
		/// <returns></returns>
		/// 
		public int MaxPlaybackConnectionsPerDevice
		{
			get { return _maxPlaybackConnectionsPerDevice; }
			set { _maxPlaybackConnectionsPerDevice = value; }
		}
		#endregion

		#region MaxLiveConnectionPerDevice
		private int _maxLiveConnectionsPerDevice = 0;
		/// <summary>
		/// Gets or 
		/// sets the maximum live connections per device.
		/// </summary>
		/// <returns></returns>
		public int MaxLiveConnectionsPerDevice
		{
			get { return _maxLiveConnectionsPerDevice; }
			set { _maxLiveConnectionsPerDevice = value; }
		}
		#endregion
		#region MaxVideoConnectionPerDevice
		private int _maxVideoConnectionsPerDevice = 0;
		/// <summary>
		/// Gets or 
		/// sets the maximum video connections per device.
		/// </summary>
		/// <returns></returns>
		public int MaxVideoConnectionsPerDevice
		{
			get { return _maxVideoConnectionsPerDevice; }
			set { _maxVideoConnectionsPerDevice = value; }
		}
		#endregion
		#region MaxVideoConnectionPerCamera
		private int _maxVideoConnectionsPerCamera = 0;
		/// <summary>
		/// Gets or 
		/// sets the maximum video connections per camera.
		/// </summary>
		/// <returns></returns>
		public int MaxVideoConnectionsPerCamera
		{
			get { return _maxVideoConnectionsPerCamera; }
			set { _maxVideoConnectionsPerCamera = value; }
		}
		#endregion

		#region Default Port
		/// <summary>
		/// This defaults to 80 rather than 0. Devices that listen elsewhere must override it.
		/// </summary>
		private int _defaultPort = 80;
		/// <summary>
		/// Gets or 
		/// sets the default port that device use.
		/// </summary>
		/// <returns></returns>
		public int DefaultPort
		{
			get { return _defaultPort; }
			set { _defaultPort = value; }
		}
		#endregion

		#region IsDefaultPortReadOnly
		private bool _isDefaultPortReadOnly = false;
		/// <summary>
		/// Gets or 
		/// sets if default port is read only.
		/// </summary>
		/// <returns></returns>
		public bool IsDefaultPortReadOnly
		{
			get { return _isDefaultPortReadOnly; }
			set { _isDefaultPortReadOnly = value; }
		}
		#endregion

		#region DefaultIds
		private string[] _defaultIds = new string[0];
		/// <summary>
		/// Gets or sets the default ids that device use.
		/// </summary>
		/// <returns>The default Ids</returns>
		public string[] DefaultIds
		{
			get { return _defaultIds; }
			set { _defaultIds = value; }
		}
		#endregion

		#region StreamingProtocols
		/// <summary>
		/// Array properties start as empty arrays, not null, so Length checks work on a fresh
		/// instance. The getters hand out the stored array itself, so a caller editing its elements
		/// changes this object.
		/// </summary>
		private VideoStreamingProtocol[] _streamingProtocols = new VideoStreamingProtocol[0];
		/// <summary>
		/// Gets or sets the supported streaming protocols.
		/// </summary>
		/// <returns>The supported streaming protocols</returns>
		public VideoStreamingProtocol[] StreamingProtocols
		{
			get { return _streamingProtocols; }
			set { _streamingProtocols = value; }
		}
		#endregion

		#region MaxUserNameLength
		/// <summary>
		/// 0 is the default. No limit is enforced by this class.
		/// </summary>
		private int _maxUserNameLength = 0;
		/// <summary>
		/// Gets or sets the maximum number of characters for username.
		/// </summary>
		/// <returns>The maximum number of characters for username</returns>
		public int MaxUserNameLength
		{
			get { return _maxUserNameLength; }
			set { _maxUserNameLength = value; }
		}
		#endregion

		#region UsernameIsOptional
		private bool _usernameIsOptional = false;
		/// <summary>
		/// Gets or sets if username may be empty.
		/// </summary>
		/// <returns>if username may be empty</returns>
		public bool UsernameIsOptional
		{
			get { return _usernameIsOptional; }
			set { _usernameIsOptional = value; }
		}
		#endregion

		#region MaxPasswordLength
		private int _maxPasswordLength = 0;
		/// <summary>
		/// Gets or sets the maximum number of characters for password.
		/// </summary>
		/// <returns>The maximum number of characters for password</returns>
		public int MaxPasswordLength
		{
			get { return _maxPasswordLength; }
			set { _maxPasswordLength = value; }
		}
		#endregion

		#region PasswordIsOptional
		private bool _passwordIsOptional = false;
		/// <summary>
		/// Gets or sets if password may be empty.
		/// </summary>
		/// <returns>Password may be empty</returns>
		public bool PasswordIsOptional
		{
			get { return _passwordIsOptional; }
			set { _passwordIsOptional = value; }
		}
		#endregion

		#region MaxTitleLength
		/// <summary>
		/// This defaults to 100, unlike the other length limits, which start at 0.
		/// </summary>
		private int _maxTitleLength = 100;
		/// <summary>
		/// Gets or sets the maximum number of characters for title.
		/// </summary>
		/// <returns></returns>
		public int MaxTitleLength
		{
			get { return _maxTitleLength; }
			set { _maxTitleLength = value; }
		}
		#endregion

		#region SupportVideoPaging
		/// <summary>
		/// Gets or sets if support video paging.
		/// </summary>
		/// <returns></returns>
		public bool SupportVideoPaging { get; set; }
		#endregion

		#region LiveBandwidthsKbps
		private int[] _liveBandwidthsKbps = new int[0];
		/// <summary>
		/// Gets or sets the supported live bandwidths (in Kbps).
		/// </summary>
		/// <returns>Set of supported live bandwidths</returns>
		public int[] LiveBandwidthsKbps
		{
			get { return _liveBandwidthsKbps; }
			set { _liveBandwidthsKbps = value; }
		}
		#endregion

		#region LiveBandwidthsKbpsDefaultIndex
		/// <summary>
		/// -1 means no default bandwidth is chosen. Valid values are indexes into
		/// LiveBandwidthsKbps. No check ties this to the array, so callers must range-check before
		/// indexing.
		/// </summary>
		private int _liveBandwidthsKbpsDefaultIndex = -1;
		/// <summary>
		/// Gets or sets the supported live bandwidths (in Kbps) default index.
		/// </summary>
		/// <returns></returns>
		public int LiveBandwidthsKbpsDefaultIndex
		{
			get { return _liveBandwidthsKbpsDefaultIndex; }
			set { _liveBandwidthsKbpsDefaultIndex = value; }
		}
		#endregion

		#region LiveStreams
		/// <summary>
		/// Stream counts start at 1 rather than 0, so one stream is assumed unless it is set
		/// otherwise.
		/// </summary>
		private int _liveStreams = 1;
		/// <summary>
		/// Gets or 
		/// sets the supported live streams count.
		/// </summary>
		/// <returns></returns>
		public int LiveStreams
		{
			get { return _liveStreams; }
			set { _liveStreams = value; }
		}
		#endregion

		#region Live
		private bool _live = false;
		/// <summary>
		/// Gets or sets if support live.
		/// </summary>
		/// <returns></returns>
		public bool Live
		{
			get { return _live; }
			set { _live = value; }
		}
		#endregion

		#region VStream
		private bool _vStream = false;
		/// <summary>
		/// Gets or 
		/// sets the vStream property.
		/// </summary>
		/// <returns></returns>
		public bool VStream
		{
			get { return _vStream; }
			set { _vStream = value; }
		}
		#endregion
		#region LivePause
		private bool _livePause = false;
		/// <summary>
		/// Gets or sets if support live pause.
		/// </summary>
		/// <returns></returns>
		public bool LivePause
		{
			get { return _livePause; }
			set { _livePause = value; }
		}
		#endregion

		#region LiveStop
		private bool _liveStop = false;
		/// <summary>
		/// Gets or sets if support live stop.
		/// </summary>
		/// <returns></returns>
		public bool LiveStop
		{
			get { return _liveStop; }
			set { _liveStop = value; }
		}
		#endregion

		#region LiveLocalRecording
		private bool _liveLocalRecording = false;
		/// <summary>
		/// Gets or sets if support live local recording.
		/// </summary>
		/// <returns></returns>
		public bool LiveLocalRecording
		{
			get { return _liveLocalRecording; }
			set { _liveLocalRecording = value; }
		}
		#endregion

		#region PlaybackSupportMilliseconds
		private bool _playbackSupportMilliseconds = false;
		/// <summary>
		/// Gets or 
		/// sets if support playback milliseconds.
		/// </summary>
		/// <returns></returns>
		public bool PlaybackSupportMilliseconds
		{
			get { return _playbackSupportMilliseconds; }
			set { _playbackSupportMilliseconds = value; }
		}
		#endregion

		#region PlaybackRewindSpeeds
		/// <summary>
		/// This starts empty, so PlaybackRewind is false until speeds are assigned.
		/// </summary>
		private float[] _playbackRewindSpeeds = new float[0];
		/// <summary>
		/// Gets or sets the supported speeds for playback rewind requests.
		/// </summary>
		/// <returns>The supported speeds for playback rewind requests</returns>
		public float[] PlaybackRewindSpeeds
		{
			get { return _playbackRewindSpeeds; }
			set { _playbackRewindSpeeds = value; }
		}
		#endregion

		#region PlaybackRewindSpeedsDefaultIndex
		/// <summary>
		/// -1 means no default. This is otherwise an index into PlaybackRewindSpeeds and is not
		/// validated against its length.
		/// </summary>
		private int _playbackRewindSpeedsDefaultIndex = -1;
		/// <summary>
		/// Gets or sets the supported speeds for playback rewind requests default index.
		/// </summary>
		/// <returns></returns>
		public int PlaybackRewindSpeedsDefaultIndex
		{
			get { return _playbackRewindSpeedsDefaultIndex; }
			set { _playbackRewindSpeedsDefaultIndex = value; }
		}
		#endregion

		#region PlaybackFastForwardSpeeds
		/// <summary>
		/// This starts empty, so PlaybackFastForward is false until speeds are assigned.
		/// </summary>
		private float[] _playbackFastForwardSpeeds = new float[0];
		/// <summary>
		/// Gets or sets the supported speeds for playback fast forward requests.
		/// </summary>
		/// <returns>The supported speeds for playback fast forward requests</returns>
		public float[] PlaybackFastForwardSpeeds
		{
			get { return _playbackFastForwardSpeeds; }
			set { _playbackFastForwardSpeeds = value; }
		}
		#endregion

		#region PlaybackFastForwardSpeedsDefaultIndex
		/// <summary>
		/// -1 means no default. This is otherwise an index into PlaybackFastForwardSpeeds, and it
		/// is not validated here.
		/// </summary>
		private int _playbackFastForwardSpeedsDefaultIndex = -1;
		/// <summary>
		/// Gets or sets the supported speeds for playback fast forward requests default index.
		/// </summary>
		/// <returns></returns>
		public int PlaybackFastForwardSpeedsDefaultIndex
		{
			get { return _playbackFastForwardSpeedsDefaultIndex; }
			set { _playbackFastForwardSpeedsDefaultIndex = value; }
		}
		#endregion

		#region PlaybackPlaySpeeds
		/// <summary>
		/// This starts empty, so PlaybackPlay is false until speeds are assigned.
		/// </summary>
		private float[] _playbackPlaySpeeds = new float[0];
		/// <summary>
		/// Gets or sets the supported speeds for playback play requests.
		/// </summary>
		/// <returns>The supported speeds for playback play requests</returns>
		public float[] PlaybackPlaySpeeds
		{
			get { return _playbackPlaySpeeds; }
			set { _playbackPlaySpeeds = value; }
		}
		#endregion

		#region PlaybackPlaySpeedsDefaultIndex
		/// <summary>
		/// -1 means no default. This is otherwise an index into PlaybackPlaySpeeds, and it is not
		/// validated here.
		/// </summary>
		private int _playbackPlaySpeedsDefaultIndex = -1;
		/// <summary>
		/// Gets or sets the supported speeds for playback play requests default index.
		/// </summary>
		/// <returns></returns>
		public int PlaybackPlaySpeedsDefaultIndex
		{
			get { return _playbackPlaySpeedsDefaultIndex; }
			set { _playbackPlaySpeedsDefaultIndex = value; }
		}
		#endregion

		#region PlaybackBandwidthsKbps
		private int[] _playbackBandwidthsKbps = new int[0];
		/// <summary>
		/// Gets or sets the supported playback bandwidths (in Kbps).
		/// </summary>
		/// <returns></returns>
		public int[] PlaybackBandwidthsKbps
		{
			get { return _playbackBandwidthsKbps; }
			set { _playbackBandwidthsKbps = value; }
		}
		#endregion

		#region PlaybackBandwidthsKbpsDefaultIndex
		/// <summary>
		/// -1 means no default. This is otherwise an index into PlaybackBandwidthsKbps, and it is
		/// not validated here.
		/// </summary>
		private int _playbackBandwidthsKbpsDefaultIndex = -1;
		/// <summary>
		/// Gets or sets the supported playback bandwidths (in Kbps) default index.
		/// </summary>
		/// <returns></returns>
		public int PlaybackBandwidthsKbpsDefaultIndex
		{
			get { return _playbackBandwidthsKbpsDefaultIndex; }
			set { _playbackBandwidthsKbpsDefaultIndex = value; }
		}
		#endregion

		#region PlaybackStreams
		/// <summary>
		/// This starts at 1, like LiveStreams.
		/// </summary>
		private int _playbackStreams = 1;
		/// <summary>
		/// Gets or sets the supported playback streams.
		/// </summary>
		/// <returns></returns>
		public int PlaybackStreams
		{
			get { return _playbackStreams; }
			set { _playbackStreams = value; }
		}
		#endregion

		#region PlaybackPlay
		// Determine play capability by playback play speeds.
		/// <summary>
		/// Gets the playback play flag.
		/// </summary>
		/// <returns></returns>
		public bool PlaybackPlay
		{
			// Play support is derived, not stored. It is true exactly when at least one play speed
			// is listed, so to enable play, set PlaybackPlaySpeeds to a non-empty array. This
			// throws NullReferenceException if PlaybackPlaySpeeds was set to null.
			get { return this.PlaybackPlaySpeeds.Length != 0; }
		}
		#endregion

		#region PlaybackPause
		private bool _playbackPause = false;
		/// <summary>
		/// Gets or 
		/// sets the playback pause flag.
		/// </summary>
		/// <returns></returns>
		public bool PlaybackPause
		{
			get { return _playbackPause;}
			set { _playbackPause = value; }
		}
		#endregion 

		#region PlaybackStop
		private bool _playbackStop = false;
		/// <summary>
		/// Gets or 
		/// sets the playback stop flag.
		/// </summary>
		/// <returns></returns>
		public bool PlaybackStop
		{
			get { return _playbackStop; }
			set { _playbackStop = value; }
		}
		#endregion

		#region PlaybackRewind
		// Determine rewind capability by playback rewind speeds.
		/// <summary>
		/// Gets the playback rewind flag.
		/// </summary>
		/// <returns></returns>
		public bool PlaybackRewind
		{
			// Rewind support is derived from PlaybackRewindSpeeds being non-empty. There is no
			// setter. A null array throws here rather than returning false.
			get { return this.PlaybackRewindSpeeds.Length != 0; }
		}
		#endregion

		#region PlaybackRewindFromFile
		// Determine rewind capability by playback rewind speeds from file.
		/// <summary>
		/// Gets the playback rewind from file flag.
		/// </summary>
		/// <returns></returns>
		public bool PlaybackRewindFromFile
		{
			// This is derived from PlaybackRewindSpeedsFromFile, which is separate from the live
			// rewind speed list. A null array throws here.
			get { return this.PlaybackRewindSpeedsFromFile.Length != 0; }
		}
		#endregion

		#region PlaybackFastForward
		// Determine fast forward capability by playback fast forward speeds.
		/// <summary>
		/// Gets the playback fast forward flag.
		/// </summary>
		/// <returns></returns>
		public bool PlaybackFastForward
		{
			// Fast forward support is true exactly when PlaybackFastForwardSpeeds is non-empty. A
			// null array throws here.
			get { return this.PlaybackFastForwardSpeeds.Length != 0; }
		}
		#endregion

		#region PlaybackFastForwardFromFile
		// Determine fast forward capability by playback fast forward speeds from file.
		/// <summary>
		/// Gets the playback fast forward from file flag.
		/// </summary>
		/// <returns></returns>
		public bool PlaybackFastForwardFromFile
		{
			// This is derived from PlaybackFastForwardSpeedsFromFile being non-empty. A null array
			// throws here.
			get { return this.PlaybackFastForwardSpeedsFromFile.Length != 0; }
		}
		#endregion

		#region PlaybackFramePrevious
		private bool _playbackFramePrevious = false;
		/// <summary>
		/// Gets or 
		/// sets the playback frame previous flag.
		/// </summary>
		/// <returns></returns>
		public bool PlaybackFramePrevious
		{
			get { return _playbackFramePrevious; }
			set { _playbackFramePrevious = value; }
		}
		#endregion

		#region PlaybackFramePreviousFromFile
		private bool _playbackFramePreviousFromFile = false;
		/// <summary>
		/// Gets or 
		/// sets the playback frame previous from file flag.
		/// </summary>
		/// <returns></returns>
		public bool PlaybackFramePreviousFromFile
		{
			get { return _playbackFramePreviousFromFile; }
			set { _playbackFramePreviousFromFile = value; }
		}
		#endregion

		#region PlaybackFrameNext
		private bool _playbackFrameNext = false;
		/// <summary>
		/// Gets or 
		/// sets the playback frame next flag.
		/// </summary>
		/// <returns></returns>
		public bool PlaybackFrameNext
		{
			get { return _playbackFrameNext; }
			set { _playbackFrameNext = value; }
		}
		#endregion

		#region PlaybackFrameNextFromFile
		private bool _playbackFrameNextFromFile = false;
		/// <summary>
		/// Gets or 
		/// sets the playback frame next from file flag.
		/// </summary>
		/// <returns></returns>
		public bool PlaybackFrameNextFromFile
		{
			get { return _playbackFrameNextFromFile; }
			set { _playbackFrameNextFromFile = value; }
		}
		#endregion

		#region PlaybackSeek
		private bool _playbackSeek = false;
		/// <summary>
		/// Gets or 
		/// sets the playback seek flag.
		/// </summary>
		/// <returns></returns>
		public bool PlaybackSeek
		{
			get { return _playbackSeek; }
			set { _playbackSeek = value; }
		}
		#endregion

		#region PlaybackDigitalZoom
		/// <summary>
		/// Gets or 
		/// sets the playback digital zoom flag.
		/// </summary>
		/// <returns></returns>
		public bool PlaybackDigitalZoom
		{
			get
			{
				// PlaybackDigitalZoom has no field of its own. It reads and writes the same field
				// as PtzDigitalPlaybackSupported, so setting either property changes both.
				return _ptzDigitalPlaybackSupported;
			}
			set
			{
				_ptzDigitalPlaybackSupported = value;
			}
		}
		#endregion

		#region DigitalZoomNotSupported
		private bool _digitalZoomNotSupported = false;
		/// <summary>
		/// Gets or 
		/// sets the playback digital zoom not supported flag.
		/// </summary>
		/// <returns></returns>
		public bool DigitalZoomNotSupported
		{
			get
			{
				return _digitalZoomNotSupported;
			}
			set
			{
				_digitalZoomNotSupported = value;
			}
		}
		#endregion

		#region PtzDigitalLiveSupported
		private bool _ptzDigitalLiveSupported = false;
		/// <summary>
		/// Gets or 
		/// sets the ptz digital live supported flag.
		/// </summary>
		/// <returns></returns>
		public bool PtzDigitalLiveSupported
		{
			get
			{
				return _ptzDigitalLiveSupported;
			}
			set
			{
				_ptzDigitalLiveSupported = value;
			}
		}
		#endregion

		#region PtzDigitalFileSupported
		private bool _ptzDigitalFileSupported = false;
		/// <summary>
		/// Gets or 
		/// sets the ptz digital file supported flag.
		/// </summary>
		/// <returns></returns>
		public bool PtzDigitalFileSupported
		{
			get
			{
				return _ptzDigitalFileSupported;
			}
			set
			{
				_ptzDigitalFileSupported = value;
			}
		}
		#endregion

		#region PtzDigitalPlaybackSupported
		/// <summary>
		/// This field also backs PlaybackDigitalZoom, so the two properties always report the same
		/// value.
		/// </summary>
		private bool _ptzDigitalPlaybackSupported = false;
		/// <summary>
		/// Gets or 
		/// sets the ptz digital playback supported flag.
		/// </summary>
		/// <returns></returns>
		public bool PtzDigitalPlaybackSupported
		{
			get
			{
				return _ptzDigitalPlaybackSupported;
			}
			set
			{
				_ptzDigitalPlaybackSupported = value;
			}
		}
		#endregion

		#region PlaybackSynchronous
		private bool _playbackSynchronous = false;
		/// <summary>
		/// Gets or 
		/// sets the playback synchronous flag.
		/// </summary>
		/// <returns></returns>
		public bool PlaybackSynchronous
		{
			get { return _playbackSynchronous; }
			set { _playbackSynchronous = value; }
		}
		#endregion

		#region RequiresChannelCommands
		private bool _requiresChannelCommands = false;
		/// <summary>
		/// Gets or 
		/// sets the requires channel commands flag.
		/// </summary>
		/// <returns></returns>
		public bool RequiresChannelCommands
		{
			get { return _requiresChannelCommands; }
			set { _requiresChannelCommands = value; }
		}
		#endregion

		#region PlaybackRewindSpeedsFromFile
		/// <summary>
		/// This starts empty, so PlaybackRewindFromFile is false until speeds are assigned.
		/// </summary>
		private float[] _playbackRewindSpeedsFromFile = new float[0];
		/// <summary>
		/// Gets or sets the supported speeds for playback rewind requests from file.
		/// </summary>
		/// <returns></returns>
		public float[] PlaybackRewindSpeedsFromFile
		{
			get { return _playbackRewindSpeedsFromFile; }
			set { _playbackRewindSpeedsFromFile = value; }
		}
		#endregion

		#region PlaybackRewindSpeedsFromFileDefaultIndex
		/// <summary>
		/// -1 means no default. This is otherwise an index into PlaybackRewindSpeedsFromFile, and
		/// it is unchecked.
		/// </summary>
		private int _playbackRewindSpeedsFromFileDefaultIndex = -1;
		/// <summary>
		/// Gets or sets the supported speeds for playback rewind requests from file default index.
		/// </summary>
		/// <returns></returns>
		public int PlaybackRewindSpeedsFromFileDefaultIndex
		{
			get { return _playbackRewindSpeedsFromFileDefaultIndex; }
			set { _playbackRewindSpeedsFromFileDefaultIndex = value; }
		}
		#endregion

		#region PlaybackFastForwardSpeedsFromFile
		/// <summary>
		/// This starts empty, so PlaybackFastForwardFromFile is false until speeds are assigned.
		/// </summary>
		private float[] _playbackFastForwardSpeedsFromFile = new float[0];
		/// <summary>
		/// Gets or sets the supported speeds for playback fast forward requests from file.
		/// </summary>
		/// <returns></returns>
		public float[] PlaybackFastForwardSpeedsFromFile
		{
			get { return _playbackFastForwardSpeedsFromFile; }
			set { _playbackFastForwardSpeedsFromFile = value; }
		}
		#endregion

		#region PlaybackFastForwardSpeedsFromFileDefaultIndex
		/// <summary>
		/// -1 means no default. This is otherwise an index into PlaybackFastForwardSpeedsFromFile,
		/// and it is unchecked.
		/// </summary>
		private int _playbackFastForwardSpeedsFromFileDefaultIndex = -1;
		/// <summary>
		/// Gets or sets the supported speeds for playback fast forward requests from file default index.
		/// </summary>
		/// <returns></returns>
		public int PlaybackFastForwardSpeedsFromFileDefaultIndex
		{
			get { return _playbackFastForwardSpeedsFromFileDefaultIndex; }
			set { _playbackFastForwardSpeedsFromFileDefaultIndex = value; }
		}
		#endregion

		#region PtzSpeeds
		/// <summary>
		/// The Min, Middle, Max and Default speed properties read this array by position. Keep it
		/// in ascending order for their names to hold.
		/// </summary>
		private int[] _ptzSpeeds = new int[0];
		/// <summary>
		/// Gets or sets the supported PTZ speeds.
		/// </summary>
		/// <returns></returns>
		public int[] PtzSpeeds
		{
			get { return _ptzSpeeds; }
			set { _ptzSpeeds = value; }
		}
		#endregion

		#region PtzSpeedsDefaultIndex
		/// <summary>
		/// -1 means no default speed. PtzSpeedDefault only uses this index when it falls within
		/// PtzSpeeds; otherwise it returns 0. No other check is made against the array's length.
		/// </summary>
		private int _ptzSpeedsDefaultIndex = -1;
		/// <summary>
		/// Gets or sets the supported PTZ speeds default index.
		/// </summary>
		/// <returns></returns>
		public int PtzSpeedsDefaultIndex
		{
			get { return _ptzSpeedsDefaultIndex; }
			set { _ptzSpeedsDefaultIndex = value; }
		}
		#endregion

		#region PtzSpeedMin
		/// <summary>
		/// Gets the minimum ptz speed.
		/// </summary>
		/// <returns></returns>
		public int PtzSpeedMin
		{
			get
			{
				// PtzSpeeds has a public setter and may be set to null, so the null case is
				// handled. Both null and empty return 0, which callers cannot tell apart from a
				// real speed of 0.
				if (_ptzSpeeds == null)
				{
					return 0;
				}
				else if (_ptzSpeeds.Length == 0)
				{
					return 0;
				}
				else
				{
					// This is the first element, not the smallest value. It is only the minimum
					// when PtzSpeeds is stored in ascending order; nothing in this class sorts or
					// checks it.
					return _ptzSpeeds[0];
				}
			}
		}
		#endregion

		#region PtzSpeedMiddle
		/// <summary>
		/// Gets the middle ptz speed.
		/// </summary>
		public int PtzSpeedMiddle
		{
			get
			{
				if (_ptzSpeeds == null)
				{
					return 0;
				}
				else if (_ptzSpeeds.Length == 0)
				{
					return 0;
				}
				else
				{
					// Integer division picks the upper of the two middle entries for an even
					// count. For {1, 2, 3, 4}, 4 / 2 = 2, so the result is 3. For {1, 2, 3}, it is
					// index 1, which is 2. This is the middle position, not the arithmetic
					// midpoint, so it only means "middle speed" if the array is sorted.
					int index = _ptzSpeeds.Length / 2;
					return _ptzSpeeds[index];
				}
			}
		}
		#endregion

		#region PtzSpeedMax
		/// <summary>
		/// Gets the maximum ptz speed.
		/// </summary>
		public int PtzSpeedMax
		{
			get
			{
				if (_ptzSpeeds == null)
				{
					return 0;
				}
				else if (_ptzSpeeds.Length == 0)
				{
					return 0;
				}
				else
				{
					// This is the last element, not the largest value, so it relies on PtzSpeeds
					// being in ascending order.
					return _ptzSpeeds[_ptzSpeeds.Length - 1];
				}
			}
		}
		#endregion

		#region PtzSpeedDefault
		/// <summary>
		/// Gets the default ptz speed.
		/// </summary>
		public int PtzSpeedDefault
		{
			get
			{
				if (_ptzSpeeds == null)
				{
					return 0;
				}
				else if (_ptzSpeeds.Length == 0)
				{
					return 0;
				}
				else
				{
					// The default index starts at -1, meaning no default. Any index outside
					// 0..Length-1, including a stale index left after PtzSpeeds is replaced with a
					// shorter array, gives 0 instead of throwing.
					if (_ptzSpeedsDefaultIndex < 0)
					{
						return 0;
					}
					else if (_ptzSpeedsDefaultIndex >= _ptzSpeeds.Length)
					{
						return 0;
					}
					else
					{
						return _ptzSpeeds[_ptzSpeedsDefaultIndex];
					}
				}
			}
		}
		#endregion

		#region PtzPan
		private bool _ptzPan = false;
		/// <summary>
		/// Gets if support ptz pan.
		/// </summary>
		public bool PtzPan
		{
			get { return _ptzPan; }
			set { _ptzPan = value; }
		}
		#endregion

		#region PtzTilt
		private bool _ptzTilt = false;
		/// <summary>
		/// Gets if support ptz tilt.
		/// </summary>
		public bool PtzTilt
		{
			get { return _ptzTilt; }
			set { _ptzTilt = value; }
		}
		#endregion

		#region PtzZoom
		private bool _ptzZoom = false;
		/// <summary>
		/// Gets if support ptz zoom.
		/// </summary>
		public bool PtzZoom
		{
			get { return _ptzZoom; }
			set { _ptzZoom = value; }
		}
		#endregion

		#region PtzFocus
		private bool _ptzFocus = false;
		/// <summary>
		/// Gets if support ptz focus.
		/// </summary>
		public bool PtzFocus
		{
			get { return _ptzFocus; }
			set { _ptzFocus = value; }
		}
		#endregion

		#region PtzIris
		private bool _ptzIris = false;
		/// <summary>
		/// Gets if support ptz iris.
		/// </summary>
		public bool PtzIris
		{
			get { return _ptzIris; }
			set { _ptzIris = value; }
		}
		#endregion

		#region PtzPresetsGet
		private bool _ptzPresetsGet = false;
		/// <summary>
		/// Gets or 
		/// sets the ptz presets get flag.
		/// </summary>
		public bool PtzPresetsGet
		{
			get { return _ptzPresetsGet; }
			set { _ptzPresetsGet = value; }
		}
		#endregion

		#region PtzPresetsSet
		private bool _ptzPresetsSet = false;
		/// <summary>
		/// Gets or 
		/// sets the ptz presets set flag.
		/// </summary>
		public bool PtzPresetsSet
		{
			get { return _ptzPresetsSet; }
			set { _ptzPresetsSet = value; }
		}
		#endregion

		#region PtzPresets
		private int _ptzPresets = 0;
		/// <summary>
		/// Gets or 
		/// sets the supported ptz presets count.
		/// </summary>
		public int PtzPresets
		{
			get { return _ptzPresets; }
			set { _ptzPresets = value; }
		}
		#endregion

		#region PtzCombined
		private bool _ptzCombined = false;
		/// <summary>
		/// Gets if support ptz combined.
		/// </summary>
		public bool PtzCombined
		{
			get { return _ptzCombined; }
			set { _ptzCombined = value; }
		}
		#endregion

		#region PtzTours
		private int _ptzTours = 0;
		/// <summary>
		/// Gets the supported ptz tours count.
		/// </summary>
		public int PtzTours
		{
			get { return _ptzTours; }
			set { _ptzTours = value; }
		}
		#endregion

		#region PtzToursRecording
		private bool _ptzToursRecording = false;
		/// <summary>
		/// Gets or 
		/// sets the supported ptz tours recording flag.
		/// </summary>
		public bool PtzToursRecording
		{
			get { return _ptzToursRecording; }
			set { _ptzToursRecording = value; }
		}
		#endregion

		#region PtzToursPlaying
		private bool _ptzToursPlaying = false;
		/// <summary>
		/// Gets if support ptz tours playing.
		/// </summary>
		public bool PtzToursPlaying
		{
			get { return _ptzToursPlaying; }
			set { _ptzToursPlaying = value; }
		}
		#endregion

		#region PtzAutoFocus
		private bool _ptzAutoFocus = false;
		/// <summary>
		/// Gets or sets if support ptz auto focus.
		/// </summary>
		public bool PtzAutoFocus
		{
			get { return _ptzAutoFocus; }
			set { _ptzAutoFocus = value; }
		}
		#endregion

		#region AllowSnapshotForAlternateStream
		/// <summary>
		/// Unlike most flags here, this defaults to true, so a device allows alternate-stream
		/// snapshots unless it turns them off.
		/// </summary>
		private bool _allowSnapshotForAlternateStream = true;
		/// <summary>
		/// Gets or sets if support snapshot for alternate stream.
		/// </summary>
		/// <returns></returns>
		public bool AllowSnapshotForAlternateStream
		{
			get { return _allowSnapshotForAlternateStream; }
			set { _allowSnapshotForAlternateStream = value; }
		}
		#endregion

		#region AudioInputs
		int _audioInputs = 0;
		/// <summary>
		/// Gets or 
		/// sets the supported audio input count.
		/// </summary>
		public int AudioInputs
		{
			get { return _audioInputs; }
			set { _audioInputs = value; }
		}
		#endregion

		#region AudioOutputs
		int _audioOutputs = 0;
		/// <summary>
		/// Gets or 
		/// sets the supported audio output count.
		/// </summary>
		public int AudioOutputs
		{
			get { return _audioOutputs; }
			set { _audioOutputs = value; }
		}
		#endregion

		#region AudioLiveSupportedCount
		/// <summary>
		/// Despite the summary, this is a count rather than a yes/no flag. 0 is the default.
		/// </summary>
		private int _audioLiveSupportedCount = 0;
		/// <summary>
		/// Gets if support audio live.
		/// </summary>
		public int AudioLiveSupportedCount
		{
			get { return _audioLiveSupportedCount; }
			set { _audioLiveSupportedCount = value; }
		}
		#endregion

		#region AudioPlaybackSupported
		/// <summary>
		/// This is a count, not a flag. 0 is the default.
		/// </summary>
		private int _audioPlaybackSupportedCount = 0;
		/// <summary>
		/// Gets if support audio playback.
		/// </summary>
		public int AudioPlaybackSupportedCount
		{
			get { return _audioPlaybackSupportedCount; }
			set { _audioPlaybackSupportedCount = value; }
		}
		#endregion
		
		#region AudioLocalFilePlaybackSupported
		/// <summary>
		/// This is a count, not a flag. 0 is the default.
		/// </summary>
		private int _audioLocalFilePlaybackSupportedCount = 0;
		/// <summary>
		/// Gets if support audio local file playback.
		/// </summary>
		public int AudioLocalFilePlaybackSupportedCount
		{
			get { return _audioLocalFilePlaybackSupportedCount; }
			set { _audioLocalFilePlaybackSupportedCount = value; }
		}
		#endregion

		
		#region ConfigurationGet
		private bool _configurationGet = false;
		/// <summary>
		/// Gets or seta if support configuration download.
		/// </summary>
		public bool ConfigurationGet
		{
			get { return _configurationGet; }
			set { _configurationGet = value; }
		}
		#endregion

		#region ConfigurationSet
		private bool _configurationSet = false;
		/// <summary>
		/// Gets or seta support if configuration upload.
		/// </summary>
		/// <returns></returns>
		public bool ConfigurationSet
		{
			get { return _configurationSet; }
			set { _configurationSet = value; }
		}
		#endregion

		#region ConfigurationFileDownload
		private bool _configurationFileDownload = false;
		/// <summary>
		/// Gets or seta flag indicating whether configuration file download is supported.
		/// </summary>
		public bool ConfigurationFileDownload
		{
			get { return _configurationFileDownload; }
			set { _configurationFileDownload = value; }
		}
		#endregion
		
		#region ConfigurationFileUpload
		private bool _configurationFileUpload = false;
		/// <summary>
		/// Gets or seta flag indicating whether configuration file upload is supported.
		/// </summary>
		/// <returns></returns>
		public bool ConfigurationFileUpload
		{
			get { return _configurationFileUpload; }
			set { _configurationFileUpload = value; }
		}
		#endregion

		#region ConfigurationFactoryDefaults
		private bool _configurationFactoryDefaults = false;
		/// <summary>
		/// Gets or 
		/// sets the configure factory defaults support flag.
		/// </summary>
		public bool ConfigurationFactoryDefaults
		{
			get { return _configurationFactoryDefaults; }
			set { _configurationFactoryDefaults = value; }
		}
		#endregion

		#region ConfigurationByWebPageOnly
		private bool _configurationByWebPageOnly = false;
		/// <summary>
		/// Gets or 
		/// sets the configuration only by webpage support flag.
		/// </summary>
		public bool ConfigurationByWebPageOnly
		{
			get { return _configurationByWebPageOnly; }
			set { _configurationByWebPageOnly = value; }
		}
		#endregion

		#region IS_DVR
		private bool _isDvr = false;
		/// <summary>
		/// Gets if it is a DVR.
		/// </summary>
		/// <returns>true if it is a DVR, otherwise false</returns>
		public bool IsDvr
		{
			get { return _isDvr; }
			set { _isDvr = value; }
		}
		#endregion

		#region IS_NVR
		private bool _isNvr = false;
		/// <summary>
		/// Gets or sets a value indicating whether the device supports NVR.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the device is NVR, otherwise, <c>false</c>.
		/// </returns>
		public bool IsNvr
		{
			get { return _isNvr; }
			set { _isNvr = value; }
		}
		#endregion

		#region IsCaddy
		private bool _isCaddy = false;
		/// <summary>
		/// Gets or sets a value indicating whether the device supports caddy.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the device is caddy, otherwise, <c>false</c>.
		/// </returns>
		public bool IsCaddy
		{
			get { return _isCaddy; }
			set { _isCaddy = value; }
		}
		#endregion
		
		#region IsHybrid
		/// <summary>
		/// Gets a value indicating whether the device is both DVR and NVR.
		/// </summary>
		/// <returns>
		/// <c>True</c> if the device is DVR and NVR, otherwise, <c>false</c>.
		/// </returns>
		public bool IsHybrid
		{
			// Hybrid is derived from the DVR and NVR flags both being set. IsCaddy and IsEncoder
			// play no part.
			get { return this.IsDvr && this.IsNvr; }
		}
		#endregion

		#region SupportsMultiDeviceRecording
        /// <summary>
        /// There is no initializer, so this is false by default like the other flags.
        /// </summary>
        private bool _supportsMultiDeviceRecording;
		/// <summary>
		/// Gets or 
		/// sets the multi device recording enabled flag.
		/// </summary>
		/// <returns></returns>
		public bool SupportsMultiDeviceRecording
		{
			get { return this._supportsMultiDeviceRecording; }
			set { _supportsMultiDeviceRecording = value; }
		}
		#endregion

		#region IsEncoder
		private bool _isEncoder = false;
		/// <summary>
		/// Gets or 
		/// sets the is encoder flag.
		/// </summary>
		public bool IsEncoder
		{
			get { return _isEncoder; }
			set { _isEncoder = value; }
		}
		#endregion

		#region SupportedFirmwares
		private string[] _supportedFirmwares = new string[] { "" };
		/// <summary>
		/// Gets or sets the supported firmware revisions.
		/// </summary>
		/// <returns></returns>
		public string[] SupportedFirmwares
		{
			get { return _supportedFirmwares; }
			set { _supportedFirmwares = value; }
		}
		#endregion

		#region LosesVideoAfterConfigurationChanged
		private bool _losesVideoAfterConfigurationChanged = false;
		/// <summary>
		/// Gets or 
		/// sets the losed video after configuration changed flag.
		/// </summary>
		/// <returns></returns>
		public bool LosesVideoAfterConfigurationChanged
		{
			get { return _losesVideoAfterConfigurationChanged; }
			set { _losesVideoAfterConfigurationChanged = value; }
		}
		#endregion

		#region RequiresNotificationPolling
		private bool _requiresNotificationPolling = false;
		/// <summary>
		/// Gets or sets a value indicating whether polling is required for notifications
		/// </summary>
		/// <returns>
		/// Requires notification polling flag.
		/// </returns>
		public bool RequiresNotificationPolling
		{
			get { return _requiresNotificationPolling; }
			set { _requiresNotificationPolling = value; }
		}
		#endregion

		#region PosMode
		public PosMode _posMode;
		/// <summary>
		/// Gets or 
		/// sets the POS mode.
		/// </summary>
		/// <returns></returns>
		public PosMode PosMode
		{
			get { return this._posMode; }
			set { _posMode = value; }
		}
		#endregion

		#region TextOverlay
		private bool _textOverlay = false;
		/// <summary>
		/// Gets or 
		/// sets the text overlay flag.
		/// </summary>
		/// <returns></returns>
		public bool TextOverlay
		{
			get { return _textOverlay; }
			set { _textOverlay = value; }
		}
		#endregion

		#region TextOverlaySaveToDevice
		private bool _textOverlaySaveToDevice = false;
		/// <summary>
		/// Gets or 
		/// sets the text overly save to device flag.
		/// </summary>
		/// <returns></returns>
		public bool TextOverlaySaveToDevice
		{
			get { return _textOverlaySaveToDevice; }
			set { _textOverlaySaveToDevice = value; }
		}
		#endregion

		#region Diagnostics
		private bool _diagnostics = false;
		/// <summary>
		/// Gets or sets a value indicating whether disables the diagnostics.
		/// </summary>
		/// <returns>Diagnostics flag.</returns>
		public bool Diagnostics
		{
			get { return _diagnostics; }
			set { _diagnostics = value; }
		}
		#endregion

		#region DiskAnalysis
		private bool _diskAnalysis = false;
		/// <summary>
		/// Gets or sets a value indicating whether disables the disk analysis.
		/// </summary>
		/// <returns>Disk analysis flag.</returns>
		public bool DiskAnalysis
		{
			get { return _diskAnalysis; }
			set { _diskAnalysis = value; }
		}
		#endregion

		#region DiskAnalysisLegends
		/// <summary>
		/// By default every listed legend is enabled. Legends is combined with bitwise OR, so it is
		/// used as a flags set. Clear bits to hide a legend rather than replacing the whole value
		/// unless all the bits are meant to change.
		/// </summary>
		private Legends _legends = Legends.Alarms | Legends.Event | Legends.Text | Legends.VideoLoss | Legends.Recorded |
									Legends.Motion | Legends.Protected | Legends.Untagged;
		/// <summary>
		/// Gets or sets the supported Disk Analysis Legends.
		/// </summary>
		/// <returns>Supported Disk Analysis Legends</returns>
		public Legends DiskAnalysisLegends
		{
			get { return _legends; }
			set { _legends = value; }
		}
		#endregion

		#region CameraAnalysis
		private bool _cameraAnalysis = false;
		/// <summary>
		/// Gets or sets a value indicating whether disables the camera analysis.
		/// </summary>
		/// <returns>Camera analysis flag.</returns>
		public bool CameraAnalysis
		{
			get { return _cameraAnalysis; }
			set { _cameraAnalysis = value; }
		}
		#endregion
		
		#region FirmwareUpgrade
		private bool _firmwareUpgrade = false;
		/// <summary>
		/// Gets or sets a value indicating whether disables the firmware upgrade.
		/// </summary>
		/// <returns>Firmware upgrade supported flag.</returns>
		public bool FirmwareUpgrade
		{
			get { return _firmwareUpgrade; }
			set { _firmwareUpgrade = value; }
		}
		#endregion

		#region Reboot
		private bool _reboot = false;
		/// <summary>
		/// Gets or sets a value indicating whether disables rebooting.
		/// </summary>
		/// <returns></returns>
		public bool Reboot
		{
			get { return _reboot; }
			set { _reboot = value; }
		}
		#endregion

		#region Search
		/// <summary>
		/// Gets a value indicating whether the device supports search.
		/// </summary>
		/// <returns></returns>
		public bool Search
		{
			// Search is an OR over the individual search flags plus SearchAnalytics.
			// SearchForOther, SearchForVcaAlarms and SearchForOhAlarms are not included, so
			// setting only those leaves Search false.
			get { return this.SearchForAlarms || this.SearchForEvents || this.SearchForMotion || this.SearchForText || this.SearchAnalytics; }
		}
		#endregion

		#region SearchForAlarms
		private bool _searchForAlarms = false;
		/// <summary>
		/// Gets or sets a value indicating whether this device supports alarm search.
		/// </summary>
		/// <returns></returns>
		public bool SearchForAlarms
		{
			get { return _searchForAlarms; }
			set { _searchForAlarms = value; }
		}
		#endregion

		#region SearchForEvents
		private bool _searchForEvents = false;
		/// <summary>
		/// Gets or sets a boolean value whether the device supports event search.
		/// </summary>
		/// <returns></returns>
		public bool SearchForEvents
		{
			get { return _searchForEvents; }
			set { _searchForEvents = value; }
		}
		#endregion

		#region SearchForMotion
		private bool _searchForMotion = false;
		/// <summary>
		/// Gets or sets a boolean value if device supports motion search.
		/// </summary>
		/// <returns></returns>
		public bool SearchForMotion
		{
			get { return _searchForMotion; }
			set { _searchForMotion = value; }
		}
		#endregion

		#region SearchForText
		private bool _searchForText = false;
		/// <summary>
		/// Gets or sets a value indicating whether this device supports text search.
		/// </summary>
		/// <returns></returns>
		public bool SearchForText
		{
			get { return _searchForText; }
			set { _searchForText = value; }
		}
		#endregion
		
		#region SearchForOther
		private bool _searchForOther = false;
		/// <summary>
		/// Gets or 
		/// sets a value indicating whether this device supports other search.
		/// </summary>
		/// <returns></returns>
		public bool SearchForOther
		{
			get { return _searchForOther; }
			set { _searchForOther = value; }
		}
		#endregion

		#region SearchAnalytics
		/// <summary>
		/// Gets a value indicating whether the device support searching with analytics.
		/// </summary>
		/// <returns>
		/// <c>true</c> if it is based on analytics search, otherwise, <c>false</c>.
		/// </returns>
		public bool SearchAnalytics
		{
			// Analytics search currently reduces to the pixel-change flag alone, and through it
			// feeds Search.
			get { return this.SearchAnalyticsPixelChanges; }
		}
		#endregion

		#region SearchAnalyticsPixelChanges
		private bool _searchAnalyticsPixelChanges = false;
		/// <summary>
		/// Gets or sets a value indicating whether the device support searching with analytics based on pixel changes.
		/// </summary>
		/// <returns>
		/// <c>true</c> if it is based on pixel changes search, otherwise, <c>false</c>.
		/// </returns>
		public bool SearchAnalyticsPixelChanges
		{
			get { return _searchAnalyticsPixelChanges; }
			set { _searchAnalyticsPixelChanges = value; }
		}
		#endregion

		#region SearchForVcaAlarms
		private bool _searchForVcaAlarms = false;
		public bool SearchForVcaAlarms
		{
			get { return _searchForVcaAlarms; }
			set { _searchForVcaAlarms = value; }
		}
		#endregion

		#region SearchForOhAlarms
		private bool _searchForOhAlarms = false;
		public bool SearchForOhAlarms
		{
			get { return _searchForOhAlarms; }
			set { _searchForOhAlarms = value; }
		}
		#endregion

		#region ExportDeviceLog
		private bool _exportDeviceLog = false;
		/// <summary>
		/// Gets or sets a value indicating whether disables the device log export.
		/// </summary>
		/// <returns>Device Log Export flag.</returns>
		public bool ExportDeviceLog
		{
			get { return _exportDeviceLog; }
			set { _exportDeviceLog = value; }
		}
		#endregion

		#region ExportHardDiskDriveLog
		private bool _exportHardDiskDriveLog = false;
		/// <summary>
		/// Gets or sets if support hard disk drive log export.
		/// </summary>
		/// <returns>The Export Hard Disk Drive Log.</returns>
		public bool ExportHardDiskDriveLog
		{
			get { return _exportHardDiskDriveLog; }
			set { _exportHardDiskDriveLog = value; }
		}
		#endregion

		#region ExportProgress
		private bool _exportProgress = false;
		/// <summary>
		/// Gets or 
		/// sets if supports export progress.
		/// </summary>
		/// <returns></returns>
		public bool ExportProgress
		{
			get { return _exportProgress; }
			set { _exportProgress = value; }
		}
		#endregion

		#region ExportSnapshot
		private bool _exportSnapshot = false;
		/// <summary>
		/// Gets or 
		/// sets if supports export snapshots.
		/// </summary>
		/// <returns></returns>
		public bool ExportSnapshot
		{
			get { return _exportSnapshot; }
			set { _exportSnapshot = value; }
		}
		#endregion

		#region ExportSnapshotLive
		private bool _exportSnapshotLive = false;
		/// <summary>
		/// Gets or 
		/// sets if supports export snapshots from live.
		/// </summary>
		/// <returns></returns>
		public bool ExportSnapshotLive
		{
			get { return _exportSnapshotLive; }
			set { _exportSnapshotLive = value; }
		}
		#endregion

		#region ExportSnapshots
		/// <summary>
		/// Gets a value indicating whether let device supports snapshot pictures saving.
		/// </summary>
		public bool ExportSnapshots
		{
			// This is true when either snapshot export source is enabled. ExportSnapshot and
			// ExportSnapshotLive are separate flags and do not affect this value.
			get { return this.ExportSnapshotsFromFile || this.ExportSnapshotsFromDevice; }
		}
		#endregion

		#region EnableCameraMaskForFile
		private bool _enableCameraMaskForFile = false;
		/// <summary>
		/// Gets or sets if record camera mask pictures from files.
		/// </summary>
		/// <returns></returns>
		public bool EnableCameraMaskForFile
		{
			get { return _enableCameraMaskForFile; }
			set { _enableCameraMaskForFile = value; }
		}
		#endregion

		#region ExportSnapshotsFromFile
		private bool _exportSnapshotsFromFile = false;
		/// <summary>
		/// Gets or 
		/// sets if supports snapshots export from file.
		/// </summary>
		/// <returns></returns>
		public bool ExportSnapshotsFromFile
		{
			get { return _exportSnapshotsFromFile; }
			set { _exportSnapshotsFromFile = value; }
		}
		#endregion

		#region ExportSnapshotsFromDevice
		private bool _exportSnapshotsFromDevice = false;
		/// <summary>
		/// Gets or 
		/// sets if supports snapshot export from device.
		/// </summary>
		/// <returns></returns>
		public bool ExportSnapshotsFromDevice
		{
			get { return _exportSnapshotsFromDevice; }
			set { _exportSnapshotsFromDevice = value; }
		}
		#endregion

		#region ExportVideo
		/// <summary>
		/// Gets a value indicating whether let device supports video saving.
		/// </summary>
		public bool ExportVideo
		{
			// Video export is derived from the two sources, device and file. There is no setter,
			// so enable one of those flags instead.
			get { return this.ExportVideoFromDevice || this.ExportVideoFromFile; }
		}
		#endregion

		#region ExportVideoFromDevice
		private bool _exportVideoFromDevice = false;
		/// <summary>
		/// Gets or sets a value indicating whether let device supports exporting video from device.
		/// </summary>
		/// <returns>The support flag indicating whether let device supports exporting video from device.</returns>
		public bool ExportVideoFromDevice
		{
			get { return _exportVideoFromDevice; }
			set { _exportVideoFromDevice = value; }
		}
		#endregion
		
		#region ExportVideoFromFile
		private bool _exportVideoFromFile = false;
		/// <summary>
		/// Gets or 
		/// sets a value indicating whether let device supports exporting video from file.
		/// </summary>
		/// <returns>The support flag indicating whether let device supports exporting video from file.</returns>
		public bool ExportVideoFromFile
		{
			get { return _exportVideoFromFile; }
			set { _exportVideoFromFile = value; }
		}
		#endregion

		#region ExportVideoCanBePaused
		private bool _exportVideoCanBePaused = false;
		/// <summary>
		/// Gets or 
		/// sets the export video can be paused flag.
		/// </summary>
		/// <returns></returns>
		public bool ExportVideoCanBePaused
		{
			get { return _exportVideoCanBePaused; }
			set { _exportVideoCanBePaused = value; }
		}
		#endregion

		#region ExportVideoProgressUpdates
		private bool _exportVideoProgressUpdates = false;
		/// <summary>
		/// Gets or 
		/// sets the progress update flag.
		/// </summary>
		/// <returns></returns>
		public bool ExportVideoProgressUpdates
		{
			get { return _exportVideoProgressUpdates; }
			set { _exportVideoProgressUpdates = value; }
		}
		#endregion

		#region ExportVideoMode
		/// <summary>
		/// There is no initializer, so this holds the enum's zero value until it is set.
		/// </summary>
		private ExportVideoMode _exportVideoMode;
		/// <summary>
		/// Gets or 
		/// sets the export video mode.
		/// </summary>
		/// <returns></returns>
		public ExportVideoMode ExportVideoMode
		{
			get { return _exportVideoMode; }
			set { _exportVideoMode = value; }
		}
		#endregion

		#region ExportSnapshotWithoutVideo
		private bool _exportSnapshotWithoutVideo = false;
		/// <summary>
		/// Gets or 
		/// sets a value indicating whether this device supports snapshot without video.
		/// </summary>
		/// <returns></returns>
		public bool ExportSnapshotWithoutVideo
		{
			get { return _exportSnapshotWithoutVideo; }
			set { _exportSnapshotWithoutVideo = value; }
		}
		#endregion

		#region MaxNumberOfCameras
		private int _maxNumberOfCameras = 0;
		/// <summary>
		/// Gets or 
		/// sets the maximum numbers of cameras.
		/// </summary>
		/// <returns></returns>
		public int MaxNumberOfCameras
		{
			get { return _maxNumberOfCameras; }
			set { _maxNumberOfCameras = value; }
		}
		#endregion

		#region SupportedIpCameras
		private string[] _supportedIpCameras = new string[0];
		/// <summary>
		/// Gets or 
		/// sets the supported IP cameras.
		/// </summary>
		public string[] SupportedIpCameras
		{
			get { return _supportedIpCameras; }
			set { _supportedIpCameras = value; }
		}
		#endregion
		
		#region MaxNumberOfIpCameras
		private int _maxNumberOfIpCameras = 0;
		/// <summary>
		/// Gets or 
		/// sets the maximum numbers of ip cameras.
		/// </summary>
		/// <returns></returns>
		public int MaxNumberOfIpCameras
		{
			get { return _maxNumberOfIpCameras; }
			set { _maxNumberOfIpCameras = value; }
		}
		#endregion

		#region IpCamerasStartingIndex
		/// <summary>
		/// This is the first index used for IP cameras and defaults to 0. It is stored only; no
		/// range is enforced against MaxNumberOfIpCameras here.
		/// </summary>
		private int _ipCamerasStartingIndex = 0;
		/// <summary>
		/// Gets or sets the IP camera start index.
		/// </summary>
		/// <returns>IP camera start index</returns>
		public int IpCamerasStartingIndex
		{
			get { return _ipCamerasStartingIndex; }
			set { _ipCamerasStartingIndex = value; }
		}
		#endregion

		#region SupportsSpecifyingIpCameraIndex
		private bool _supportsSpecifyingIpCameraIndex = false;
		/// <summary>
		/// Gets or 
		/// sets if support specifying IP camera index.
		/// </summary>
		/// <returns></returns>
		public bool SupportsSpecifyingIpCameraIndex
		{
			get { return _supportsSpecifyingIpCameraIndex; }
			set { _supportsSpecifyingIpCameraIndex = value; }
		}
		#endregion

		#region SupportsEncoder
		private bool _supportsEncoder = false;
		/// <summary>
		/// Gets or sets if support encoder.
		/// </summary>
		public bool SupportsEncoder
		{
			get { return _supportsEncoder; }
			set { _supportsEncoder = value; }
		}
		#endregion

		#region AllowCameraIpDuplicate
		private bool _allowCameraIpDuplicate = false;
		/// <summary>
		/// Gets or 
		/// sets if allow camera IP duplicate.
		/// </summary>
		public bool AllowCameraIpDuplicate
		{
			get { return _allowCameraIpDuplicate; }
			set { _allowCameraIpDuplicate = value; }
		}
		#endregion

		#region SupportsMultiStream
		/// <summary>
		/// Gets or 
		/// sets if support multi stream.
		/// </summary>
		/// <returns></returns>
		public bool SupportsMultiStream { get; set; }
		#endregion

		#region FirmwareFileExtension
		/// <summary>
		/// This is an array starting empty. Callers must handle a device that lists no extensions.
		/// </summary>
		private string[] _firmwareFileExtension = new string[0];
		/// <summary>
		/// Gets or sets the firmware file extension.
		/// </summary>
		public string[] FirmwareFileExtension
		{
			get { return _firmwareFileExtension; }
			set { _firmwareFileExtension = value; }
		}
		#endregion

		#region FpgaFileExtension
		/// <summary>
		/// Unlike the other extension properties, this is a single string with no initializer, so
		/// it starts as null rather than empty.
		/// </summary>
		private string _fpgaFileExtension;
		/// <summary>
		/// Gets or sets the FPGA file extension.
		/// </summary>
		public string FpgaFileExtension
		{
			get { return _fpgaFileExtension; }
			set { _fpgaFileExtension = value; }
		}
		#endregion

		#region ConfigurationFileExtension
		private string[] _configurationFileExtension = new string[0];
		public string[] ConfigurationFileExtension
		{
			get { return _configurationFileExtension; }
			set { _configurationFileExtension = value; }
		}
		#endregion

		#region ExportedVideoFileExtensions
		private string[] _videoFileExtensions = new string[0];
		/// <summary>
		/// Gets or 
		/// sets the supported video file extensions on export.
		/// </summary>
		public string[] ExportedVideoFileExtensions
		{
			get { return _videoFileExtensions; }
			set { _videoFileExtensions = value; }
		}
		#endregion

		#region AutoDiscoverable
		/// <summary>
		/// There is no initializer, so this takes the enum's zero value.
		/// </summary>
		private AutoDiscoverableType _autoDiscoverable;
		/// <summary>
		/// Gets or 
		/// sets a value indicating type of device auto-discoverable.
		/// </summary>
		/// <returns></returns>
		public AutoDiscoverableType AutoDiscoverable
		{
			get { return _autoDiscoverable; }
			set { _autoDiscoverable = value; }
		}
		#endregion

		#region AutoDiscoverableStatusChecking
		/// <summary>
		/// This starts at None explicitly. AutoDiscoverable, by contrast, takes its enum's zero
		/// value.
		/// </summary>
		private StatusCheckingType _autoDiscoverableStatusChecking = StatusCheckingType.None;
		/// <summary>
		/// Gets or 
		/// sets a value indicating whether supports auto-discoverable for status check.
		/// </summary>
		/// <returns></returns>
		public StatusCheckingType AutoDiscoverableStatusChecking
		{
			get { return _autoDiscoverableStatusChecking; }
			set { _autoDiscoverableStatusChecking = value; }
		}
		#endregion

		#region SupportsGps
		private bool _supportsGps = false;
		/// <summary>
		/// Gets or 
		/// sets a value indicating whether the device supports GPS.
		/// </summary>
		/// <returns>
		/// <c>true</c> if [supported GPS]; otherwise, <c>false</c>.
		/// </returns>
		public bool SupportsGps
		{
			get { return _supportsGps; }
			set { _supportsGps = value; }
		}
		#endregion 

		#region HasAccelerometer
        private bool _hasAccelerometer;
		/// <summary>
		/// Gets or 
		/// sets a value indicating whether the device has an accelerometer.
		/// </summary>
		/// <returns>
		/// <c>true</c> if it has an accelerometer; otherwise, <c>false</c>.
		/// </returns>
		public bool HasAccelerometer
		{
			get { return this._hasAccelerometer; }
			set { _hasAccelerometer = value; }
		}
		#endregion

		#region SupportsGpsRegionType
		private GpsRegionType _supportsGpsRegionType;
		/// <summary>
		/// Gets or sets the supported GPS region type.
		/// </summary>
		/// <returns></returns>
		private GpsRegionType SupportsGpsRegion
		{
			get { return _supportsGpsRegionType; }
			set { _supportsGpsRegionType = value; }
		}
		#endregion
		
		#region DigitalInputs
		int _digitalInputs = 0;
		/// <summary>
		/// Gets or 
		/// sets the supported number of digital inputs.
		/// </summary>
		public int DigitalInputs
		{
			get { return _digitalInputs; }
			set { _digitalInputs = value; }
		}
		#endregion

		#region DigitalOutputs
		int _digitalOutputs = 0;
		/// <summary>
		/// Gets or 
		/// sets the supported number of digital outputs.
		/// </summary>
		public int DigitalOutputs
		{
			get { return _digitalOutputs; }
			set { _digitalOutputs = value; }
		}
		#endregion

		#region AnalogInputs
		int _analogInputs = 0;
		/// <summary>
		/// Gets or 
		/// sets the supported number of analog inputs.
		/// </summary>
		public int AnalogInputs
		{
			get { return _analogInputs; }
			set { _analogInputs = value; }
		}
		#endregion

		#region EventsList
		/// <summary>
		/// This is a count of event lists despite the singular property name.
		/// </summary>
		int _eventLists = 0; // number of event lists supported
		/// <summary>
		/// Gets or 
		/// sets the supporting events list count.
		/// </summary>
		public int EventsList
		{
			get { return _eventLists; }
			set { _eventLists = value; }
		}
		#endregion

		#region VideoProtect
		private bool _videoProtect = false;
		/// <summary>
		/// Gets or 
		/// sets the protect video flag.
		/// </summary>
		/// <returns></returns>
		public bool VideoProtect
		{
			get { return _videoProtect; }
			set { _videoProtect = value; }
		}
		#endregion

		#region VideoEraseAllCameras
		private bool _videoEraseAllCameras = false;
		/// <summary>
		/// Gets or 
		/// sets the erase all camera video flag.
		/// </summary>
		/// <returns></returns>
		public bool VideoEraseAllCameras
		{
			get { return _videoEraseAllCameras; }
			set { _videoEraseAllCameras = value; }
		}
		#endregion

		#region VideoContentAnalytics
		private bool _videoContentAnalytics = false;
		/// <summary>
		/// Gets or 
		/// sets a value indicating whether this device supports video content analytics.
		/// </summary>
		/// <returns></returns>
		public bool VideoContentAnalytics
		{
			get { return _videoContentAnalytics; }
			set { _videoContentAnalytics = value; }
		}
		#endregion

		#region SupportNetworkStatistics
		private bool _supportNetworkStatistics = false;
		/// <summary>
		/// Gets or 
		/// sets a value indicating whether support network statistics. 
		/// </summary>
		public bool SupportNetworkStatistics
		{
			get { return _supportNetworkStatistics; }
			set { _supportNetworkStatistics = value; }
		}
		#endregion

		#region Support ISAPI
		private bool _supportISAPI = false;
		public bool SupportISAPI
		{
			get { return _supportISAPI; }
			set { _supportISAPI = value; }
		}
		#endregion

		#region Encrypt Password
		private bool _encryptPassword = false;
		public bool EncryptPassword
		{
			get { return _encryptPassword; }
			set { _encryptPassword = value; }
		}
		#endregion
	}
}
