/*
 * Holds the state of one camera video view. This covers its drawing surfaces and stream choices
 * such as bandwidth, alternate stream and audio. It also keeps the playback speed index, the local
 * recording and playback files, and values reported by the stream: start time, frame rate and
 * resolution. VideoState changes only through SetState, and IsLive, IsPlayback and IsPaused are
 * worked out from it on each read. Most members are plain storage with no checks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal
{
	public class Video
	{
		Camera _camera;
		Control _drawingSurface;
		Control _metadataDrawingSurface;
		bool _isBandwidthHigh;
		bool _isAlternateStream;
		bool _isAudioInputEnabled;
		bool _isAudioOutputEnabled;
		int _playbackSpeedIndex;
		IntPtr _displayHandle = IntPtr.Zero;
		VideoState _state;
		VideoFile _videoFileRecording;
		VideoFile _videoFilePlayback;
		object _tag;
		/// <summary>
		/// (-1, -1) is the value until a resolution is assigned.
		/// </summary>
		Size _currentResolution = new Size(-1, -1);
		TextOverlay _textOverlay;
		bool _isClosing = false;
		DateTime _streamStartTime;
		UInt32 _currentFrameRate;

		// Properties
		public Camera Camera { get { return _camera; } set { _camera = value; } }
		/// <summary>
		/// Reading Handle here creates the control's window handle if it does not exist yet, and a
		/// null surface throws. DisplayHandle keeps the handle taken at assignment.
		/// </summary>
		public Control DrawingSurface { get { return _drawingSurface; } set { _drawingSurface = value; _displayHandle = value.Handle; } }
		public IntPtr DisplayHandle { get { return _displayHandle; } }
		public Control MetadataDrawingSurface { get { return _metadataDrawingSurface; } set { _metadataDrawingSurface = value; } }
		public bool IsBandwidthHigh { get { return _isBandwidthHigh; } set { _isBandwidthHigh = value; } }
		public bool IsAlternateStream { get { return _isAlternateStream; } set { _isAlternateStream = value; } }
		public bool IsAudioInputEnabled { get { return _isAudioInputEnabled; } set { _isAudioInputEnabled = value; } }
		public bool IsAudioOutputEnabled { get { return _isAudioOutputEnabled; } set { _isAudioOutputEnabled = value; } }
		public int PlaybackSpeedIndex { get { return _playbackSpeedIndex; } set { _playbackSpeedIndex = value; } }
		/// <summary>
		/// These two depend only on whether a file object is set, not on State.
		/// </summary>
		public bool IsLocalFilePlayback { get { return LocalFilePlayback != null; } }
		public bool IsLocalFileRecording { get { return LocalFileRecording != null; } }
		/// <summary>
		/// RecordingLocally counts as live, so a local recording is live and, once a file is set,
		/// IsLocalFileRecording as well.
		/// </summary>
		public bool IsLive { get { return _state == VideoState.Live || _state == VideoState.LivePaused || _state == VideoState.RecordingLocally; } }
		public bool IsPlayback
		{
			get 
			{
				return _state == VideoState.PlaybackFastForwarding || _state == VideoState.PlaybackFrameNext
					|| _state == VideoState.PlaybackFramePrevious || _state == VideoState.PlaybackPaused
					|| _state == VideoState.PlaybackPlaying || _state == VideoState.PlaybackRewinding;
			}
		}
		public bool IsPaused
		{
			get 
			{
				// Frame stepping counts as paused, so those two states are both playback and
				// paused; LivePaused is both live and paused.
				return _state == VideoState.PlaybackPaused || _state == VideoState.PlaybackFrameNext
					|| _state == VideoState.PlaybackFramePrevious || _state == VideoState.LivePaused;
			}
		}
		public VideoState State { get { return _state; } }
		public VideoFile LocalFileRecording { get { return _videoFileRecording; } set { _videoFileRecording = value; } }
		public VideoFile LocalFilePlayback { get { return _videoFilePlayback; } set { _videoFilePlayback = value; } }

		// Methods
		public Video(Camera camera)
		{
			_camera = camera;
		}

		/// <summary>
		/// Stores the state with no transition check; nothing here limits which state may follow
		/// which.
		/// </summary>
		public void SetState(VideoState state)
		{
			_state = state;
		}

		public object Tag
		{
			get
			{
				return _tag;
			}
			set
			{
				_tag = value;
			}
		}

		public TextOverlay TextOverlay
		{
			get
			{
				return _textOverlay;
			}
			set
			{
				_textOverlay = value;
			}
		}

		public bool IsClosing
		{
			get
			{
				return _isClosing;
			}
			set
			{
				_isClosing = value;
			}
		}

		public DateTime StreamStartTime
		{
			get
			{
				return _streamStartTime;
			}
			set
			{
				this._streamStartTime = value;
			}
		}

		public UInt32 CurrentFrameRate
		{
			get
			{
				return _currentFrameRate;
			}
			set
			{
				_currentFrameRate = value;
			}
		}

		public Size CurrentResolution
		{
			get
			{
				return _currentResolution;
			}
			set
			{
				_currentResolution = value;
			}
		}

	}
}
