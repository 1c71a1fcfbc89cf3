/*
 * Wraps a native video renderer behind a managed class: the constructor creates the native
 * renderer for a render window and an event window, and nearly every public method then forwards
 * to a native entry point, passing that handle first. Stream payloads are copied into one
 * unmanaged buffer that is allocated once and reused by every Process call. Strings are encoded as
 * ASCII into short-lived unmanaged blocks, each freed as soon as its native call returns. When a
 * render window is given, its size changes are pushed to the native side to resize position text.
 * Dispose or the finalizer frees the native renderer and the buffer and zeroes both pointers,
 * after which the forwarding methods pass a zero handle.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.GE
{
	/// <summary>
	/// The imports use default marshaling, so each bool parameter crosses as a 4-byte Win32 BOOL,
	/// and each string crosses as a raw pointer plus an explicit byte count with no terminator
	/// written.
	/// </summary>
	public class VideoRenderer : IDisposable
	{
		// P/Invoke methods
		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern nint CreateVideoRenderer (nint hRenderWnd, nint hEventHandlerWnd, nint codecsPath, int codecsPathLength, bool enableLogging);

		/// <summary>
		/// Called only from Dispose(bool), which zeroes the stored handle straight afterwards so
		/// the renderer is released at most once.
		/// </summary>
		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void DisposeVideoRenderer (nint pSymDisplayControl);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallProcessMpegData (nint pSymDisplayControl, nint data, int length, int streamType);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallProcessWaveletData (nint pSymDisplayControl, nint data, int length, int streamType);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallProcessWaveletAudioData (nint pSymDisplayControl, nint data, int length, int streamType);
	
		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallClearVideoManager (nint pSymDisplayControl);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallClearScreen (nint pSymDisplayControl);

		/// <summary>
		/// Returns how many bytes the native side wrote into snapshotBuf; GetSnapshot treats
		/// anything outside 1 to the buffer length as no snapshot.
		/// </summary>
		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern int CallGetSnapshot (nint pSymDisplayControl, nint snapshotBuf, int length);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern uint CallGetVideoTime (nint pSymDisplayControl);

		/// <summary>
		/// Returned as a uint flag that GetIFrameProcessed turns into a bool.
		/// </summary>
		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern uint CallGetIFrameProcessed (nint pSymDisplayControl);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern int CallGetExportVideoFileSizeInMB (nint pSymDisplayControl);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallSetSynchronizePlayback (nint pSymDisplayControl, bool synchronizePlayback);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallSetSynchronizeCameraCount (nint pSymDisplayControl, int cameraCount);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallSetAudioEnabled (nint pSymDisplayControl, bool enable);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallSetPosTextEnabled (nint pSymDisplayControl, bool enable);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallEnableEncodedVideoStream (nint pSymDisplayControl, bool enable);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallEnableDecodedVideoStream (nint pSymDisplayControl, bool enable);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallEnableAudioStream (nint pSymDisplayControl, bool enable);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallEnableMetaDataStream (nint pSymDisplayControl, bool enable);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallStartMpegLiveRecording (nint pSymDisplayControl, nint fileName, int fileNameLength);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallStartWaveletLiveRecording (nint pSymDisplayControl, nint fileName, int fileNameLength, nint cameraTitle, int cameraTitleLength);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallStopLiveRecording (nint pSymDisplayControl);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallStartExportVideo (nint pSymDisplayControl, nint fileName, int fileNameLength, nint cameraTitle, int cameraTitleLength);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallStopExportVideo (nint pSymDisplayControl);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallDrawPosText (nint pSymDisplayControl, nint posText, int posTextLength);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallUpdatePosTextFontSize (nint pSymDisplayControl, int videoWidth, int videoHeight);
								
		/// <summary>
		/// Text and font name each arrive as a pointer and byte-count pair; colors, size, position
		/// and spacing are plain ints.
		/// </summary>
		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallTextOverlayWriteLine (nint pSymDisplayControl, nint text, int textLength, nint fontName, int fontNameLength, int fontSize, int foreColor, int backColor, int xLocation, int yLocation, int lineSpacing);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallTextOverlayClear (nint pSymDisplayControl);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern int CallTextOverlayGetXLocation (nint pSymDisplayControl);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern int CallTextOverlayGetYLocation (nint pSymDisplayControl);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallPlaybackPlay (nint pSymDisplayControl);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallPlaybackPause (nint pSymDisplayControl);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallPlaybackStep (nint pSymDisplayControl);

		/// <summary>
		/// Takes no position argument, so the seek target is whatever the native side already
		/// holds.
		/// </summary>
		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallPlaybackSeek (nint pSymDisplayControl);

		[DllImport ("VideoRendererSymLegacy.dll")]
		private static extern void CallPlaybackReset (nint pSymDisplayControl);

		// Properties
		public int CameraNumber {
			// Only stored and returned; nothing in this class passes it to native code.
			get { return _cameraNumber; }
			set { _cameraNumber = value; }
		}

		// Constructor/Finalize
		public VideoRenderer (nint hRenderWnd, nint hEventHandlerWnd)
		{
			// Native logging stays off for every instance.
			bool enableLogging = false;		
			string codecsPath = Path.GetDirectoryName (new Uri (System.Reflection.Assembly.GetAssembly (typeof (VideoRenderer)).CodeBase).LocalPath);
			// Encoding.ASCII turns any non-ASCII character in the path into '?', so the path must
			// be plain ASCII to resolve correctly.
			byte[] nativeCodecsPath = Encoding.ASCII.GetBytes (codecsPath);
			IntPtr pNativeCodecsPath = Marshal.AllocCoTaskMem (nativeCodecsPath.Length + 1);
			Marshal.Copy (nativeCodecsPath, 0, pNativeCodecsPath, nativeCodecsPath.Length);
			// The explicit byte count is passed with the pointer because only the encoded bytes
			// are copied into the block.
			_pVideoRenderer = CreateVideoRenderer (hRenderWnd, hEventHandlerWnd, pNativeCodecsPath, nativeCodecsPath.Length, enableLogging);
			// The path block lives only for the duration of the create call.
			Marshal.FreeCoTaskMem (pNativeCodecsPath);

			// One 128000-byte buffer shared by all three Process methods; it is freed only in
			// Dispose(bool).
			_pDataBuf = Marshal.AllocCoTaskMem (MaxDataLength);

			// With a zero render-window handle there is no control to track, so no size handler is
			// attached.
			if (!IntPtr.Zero.Equals (hRenderWnd))
			{
				_videoControl = Control.FromHandle (hRenderWnd);
				_videoControl.SizeChanged += new EventHandler (VideoControl_SizeChanged);
				// Sets the font size from the current window size at once, since SizeChanged fires
				// only on later resizes.
				UpdatePosTextFontSize (_videoControl.Width, _videoControl.Height);
			}
	
		}

		~VideoRenderer()
		{
			// False keeps the finalizer away from the managed control and its event; the native
			// handle and buffer are still released.
			Dispose (false);
		}		

		// Methods
		public void Dispose ()
		{
			Dispose (true);
		}

		/// <summary>
		/// Both resources are released whether bDisposing is true or false, and bDisposing only
		/// decides whether the size handler is removed and finalization is suppressed. Each pointer is zeroed after release, so a
		/// repeated call does nothing.
		/// </summary>
		protected virtual void Dispose(bool bDisposing)
		{
			// Any exception during release is swallowed, so Dispose never throws to its caller.
			try
			{			
				if (!IntPtr.Zero.Equals (_pVideoRenderer))
				{
					DisposeVideoRenderer (_pVideoRenderer);
					_pVideoRenderer = IntPtr.Zero;
				}				

				if (!IntPtr.Zero.Equals (_pDataBuf))
				{
					Marshal.FreeCoTaskMem (_pDataBuf);
					_pDataBuf = IntPtr.Zero;
				}

				if (bDisposing)
				{
					if (_videoControl != null)
					{
						// A new delegate removes the old one because delegate equality compares
						// target and method.
						_videoControl.SizeChanged -= new EventHandler (VideoControl_SizeChanged);
						_videoControl = null;
					}
					System.GC.SuppressFinalize (this);
				}
			}
			catch (Exception)
			{}
		}

		public void ProcessMpegData (byte[] data, int length, int streamType)
		{
			// Accepts 1 to 128000 bytes; a zero, negative or 200000-byte length returns silently
			// without reaching native code.
			if (length <= 0 || length > MaxDataLength)
				return;
			// Marshal.Copy throws if length exceeds data.Length, before the native call is made.
			Marshal.Copy (data, 0, _pDataBuf, length);
			CallProcessMpegData (_pVideoRenderer, _pDataBuf, length, streamType);
		}

		public void ProcessWaveletData (byte[] data, int length, int streamType)
		{
			// The ref only forwards the same array reference with a start of 0; the caller's array
			// is never replaced.
			ProcessWaveletData (ref data, 0, length, streamType);
		}

		/// <summary>
		/// The start offset lets a caller pass a slice of a larger array, but start plus length
		/// must fit inside data or Marshal.Copy throws.
		/// </summary>
		public void ProcessWaveletData (ref byte[] data, int start, int length, int streamType)
		{
			if (length <= 0 || length > MaxDataLength)
				return;
			// Each call overwrites the shared buffer, so calls from several threads would share
			// that one buffer.
			Marshal.Copy (data, start, _pDataBuf, length);
			CallProcessWaveletData (_pVideoRenderer, _pDataBuf, length, streamType);
		}

		public void ProcessWaveletAudioData (byte[] data, int length, int streamType)
		{
			ProcessWaveletAudioData (ref data, 0, length, streamType);
		}

		/// <summary>
		/// Same bounds and shared buffer as the wavelet video path, routed to the audio entry
		/// point.
		/// </summary>
		public void ProcessWaveletAudioData (ref byte[] data, int start, int length, int streamType)
		{
			if (length <= 0 || length > MaxDataLength)
				return;
			Marshal.Copy (data, start, _pDataBuf, length);
			CallProcessWaveletAudioData (_pVideoRenderer, _pDataBuf, length, streamType);
		}

		public void ClearVideoManager ()
		{
			CallClearVideoManager (_pVideoRenderer);
		}

		public void ClearScreen ()
		{
			CallClearScreen (_pVideoRenderer);
		}

		public byte[] GetSnapshot ()
		{
			// This local constant hides the class field, giving snapshots a 5000000-byte limit
			// instead of the 128000-byte stream limit.
			const int MaxDataLength = 5000000;
			byte[] snapshotData = null;
			// Snapshot memory is allocated per call rather than reusing _pDataBuf, and the finally
			// frees it even if the copy throws.
			IntPtr pSnapshotBuf = Marshal.AllocCoTaskMem (MaxDataLength);
			try
			{
				int length = CallGetSnapshot (_pVideoRenderer, pSnapshotBuf, MaxDataLength);
				// Null is returned when the native side reports zero, a negative count, or more
				// than the buffer holds.
				if (length > 0 && length <= MaxDataLength)
				{
					snapshotData = new byte[length];
					Marshal.Copy (pSnapshotBuf, snapshotData, 0, length);
				}
			}
			finally
			{
				Marshal.FreeCoTaskMem (pSnapshotBuf);
			}
			return snapshotData;
		}

		public uint GetVideoTime ()
		{
			return CallGetVideoTime (_pVideoRenderer);
		}

		public bool GetIFrameProcessed ()
		{
			// Any nonzero value becomes true.
			return Convert.ToBoolean (CallGetIFrameProcessed (_pVideoRenderer));
		}

		public int GetExportVideoFileSizeInMB ()
		{
			return CallGetExportVideoFileSizeInMB (_pVideoRenderer);
		}

		public void SetSynchronizePlayback (bool synchronizePlayback)
		{
			CallSetSynchronizePlayback (_pVideoRenderer, synchronizePlayback);
		}

		public void SetSynchronizeCameraCount (int cameraCount)
		{
			CallSetSynchronizeCameraCount (_pVideoRenderer, cameraCount);
		}

		public void SetAudioEnabled (bool enable)
		{
			CallSetAudioEnabled (_pVideoRenderer, enable);
		}

		public void SetPosTextEnabled (bool enable)
		{
			CallSetPosTextEnabled (_pVideoRenderer, enable);
		}

		public void EnableEncodedVideoStream (bool enable)
		{
			CallEnableEncodedVideoStream (_pVideoRenderer, enable);
		}

		public void EnableDecodedVideoStream (bool enable)
		{
			CallEnableDecodedVideoStream (_pVideoRenderer, enable);
		}

		public void EnableAudioStream (bool enable)
		{
			CallEnableAudioStream (_pVideoRenderer, enable);
		}

		public void EnableMetaDataStream (bool enable)
		{
			CallEnableMetaDataStream (_pVideoRenderer, enable);
		}

		public void StartLiveRecording (string fileName)
		{
			// No terminating zero is added; the native call relies on the byte count passed with
			// the pointer.
			byte[] nativeFileName = Encoding.ASCII.GetBytes (fileName);
			IntPtr pNativeFileName = Marshal.AllocCoTaskMem (nativeFileName.Length);
			Marshal.Copy (nativeFileName, 0, pNativeFileName, nativeFileName.Length);
			CallStartMpegLiveRecording (_pVideoRenderer, pNativeFileName, nativeFileName.Length);
			Marshal.FreeCoTaskMem (pNativeFileName);
		}

		/// <summary>
		/// The overload taking a camera title starts a wavelet recording, while the single-argument
		/// one starts an MPEG recording.
		/// </summary>
		public void StartLiveRecording (string fileName, string cameraTitle)
		{
			byte[] nativeFileName = Encoding.ASCII.GetBytes (fileName);
			IntPtr pNativeFileName = Marshal.AllocCoTaskMem (nativeFileName.Length);
			Marshal.Copy (nativeFileName, 0, pNativeFileName, nativeFileName.Length);
			byte[] nativeCameraTitle = Encoding.ASCII.GetBytes (cameraTitle);
			IntPtr pNativeCameraTitle = Marshal.AllocCoTaskMem (nativeCameraTitle.Length);
			Marshal.Copy (nativeCameraTitle, 0, pNativeCameraTitle, nativeCameraTitle.Length);
			CallStartWaveletLiveRecording (_pVideoRenderer, pNativeFileName, nativeFileName.Length, pNativeCameraTitle, nativeCameraTitle.Length);
			// Both blocks are freed only after the native call returns, so they stay valid for its
			// whole duration.
			Marshal.FreeCoTaskMem (pNativeFileName);
			Marshal.FreeCoTaskMem (pNativeCameraTitle);
		}

		public void StopLiveRecording ()
		{
			CallStopLiveRecording (_pVideoRenderer);
		}

		/// <summary>
		/// Marshals file name and title exactly as the wavelet recording overload does, then starts
		/// an export.
		/// </summary>
		public void StartExportVideo (string fileName, string cameraTitle)
		{
			byte[] nativeFileName = Encoding.ASCII.GetBytes (fileName);
			IntPtr pNativeFileName = Marshal.AllocCoTaskMem (nativeFileName.Length);
			Marshal.Copy (nativeFileName, 0, pNativeFileName, nativeFileName.Length);
			byte[] nativeCameraTitle = Encoding.ASCII.GetBytes (cameraTitle);
			IntPtr pNativeCameraTitle = Marshal.AllocCoTaskMem (nativeCameraTitle.Length);
			Marshal.Copy (nativeCameraTitle, 0, pNativeCameraTitle, nativeCameraTitle.Length);
			CallStartExportVideo (_pVideoRenderer, pNativeFileName, nativeFileName.Length, pNativeCameraTitle, nativeCameraTitle.Length);
			Marshal.FreeCoTaskMem (pNativeFileName);
			Marshal.FreeCoTaskMem (pNativeCameraTitle);
		}

		public void StopExportVideo ()
		{
			CallStopExportVideo (_pVideoRenderer);
		}

		public void DrawPosText (string posText)
		{
			byte[] nativePosText = Encoding.ASCII.GetBytes (posText);
			IntPtr pNativePosText = Marshal.AllocCoTaskMem (nativePosText.Length);
			Marshal.Copy (nativePosText, 0, pNativePosText, nativePosText.Length);
			CallDrawPosText (_pVideoRenderer, pNativePosText, nativePosText.Length);
			Marshal.FreeCoTaskMem (pNativePosText);
		}

		/// <summary>
		/// Runs from the constructor and on each resize of the tracked control, passing its pixel
		/// width and height.
		/// </summary>
		public void UpdatePosTextFontSize (int videoWidth, int videoHeight)
		{
			CallUpdatePosTextFontSize (_pVideoRenderer, videoWidth, videoHeight);
		}

		public void TextOverlayWriteLine (string text, string fontName, int fontSize, int foreColor, int backColor, int xLocation, int yLocation, int lineSpacing)
		{
			byte[] nativeText = Encoding.ASCII.GetBytes (text);
			IntPtr pNativeText = Marshal.AllocCoTaskMem (text.Length);
			Marshal.Copy (nativeText, 0, pNativeText, text.Length);
			byte[] nativeFontName = Encoding.ASCII.GetBytes (fontName);
			IntPtr pNativeFontName = Marshal.AllocCoTaskMem (fontName.Length);
			Marshal.Copy (nativeFontName, 0, pNativeFontName, fontName.Length);
			// The lengths sent are the encoded byte counts, nativeText.Length and
			// nativeFontName.Length.
			CallTextOverlayWriteLine (_pVideoRenderer, pNativeText, nativeText.Length, pNativeFontName, nativeFontName.Length, fontSize, foreColor, backColor, xLocation, yLocation, lineSpacing);
			Marshal.FreeCoTaskMem (pNativeText);
			Marshal.FreeCoTaskMem (pNativeFontName);
		}			

		public void TextOverlayClear ()
		{
			CallTextOverlayClear (_pVideoRenderer);
		}

		/// <summary>
		/// Two separate native reads fill the coordinates, x first, then y.
		/// </summary>
		public void TextOverlayGetLocation (ref int xLocation, ref int yLocation)
		{
			xLocation = CallTextOverlayGetXLocation (_pVideoRenderer);
			yLocation = CallTextOverlayGetYLocation (_pVideoRenderer);
		}

		/// <summary>
		/// The playback methods each forward a single command with no arguments beyond the handle.
		/// </summary>
		public void PlaybackPlay ()
		{
			CallPlaybackPlay (_pVideoRenderer);
		}

		public void PlaybackPause ()
		{
			CallPlaybackPause (_pVideoRenderer);
		}

		public void PlaybackStep ()
		{
			CallPlaybackStep (_pVideoRenderer);
		}

		public void PlaybackSeek ()
		{
			CallPlaybackSeek (_pVideoRenderer);
		}

		public void PlaybackReset ()
		{
			CallPlaybackReset (_pVideoRenderer);
		}

		/// <summary>
		/// Attached in the constructor and detached in Dispose(true), so it runs only while a
		/// render window is tracked.
		/// </summary>
		private void VideoControl_SizeChanged (Object sender, System.EventArgs e)
		{
			UpdatePosTextFontSize (_videoControl.Width , _videoControl.Height);
		}

		// Private fields
		private const int MaxDataLength = 128000;
		/// <summary>
		/// Native renderer handle from CreateVideoRenderer; zero once disposed.
		/// </summary>
		private IntPtr _pVideoRenderer;
		/// <summary>
		/// The control behind the render window, or null when no render window was given or after
		/// Dispose(true).
		/// </summary>
		private Control _videoControl;
		/// <summary>
		/// Unmanaged staging buffer for stream data, sized MaxDataLength.
		/// </summary>
		private IntPtr _pDataBuf;
		private int _cameraNumber;
	}
}
