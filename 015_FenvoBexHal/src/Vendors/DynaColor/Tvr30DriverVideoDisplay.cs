/*
 * Draws one camera's video from a TVR30 driver connection into a window, and reports POS text and
 * alarm, motion and video-loss status through events. A 30 ms display timer draws each frame. In
 * InBand mode the frame is drawn into an off-screen bitmap, the cached POS text is overlaid, and
 * the result is copied to the window; otherwise the driver draws straight to the window. A
 * separate 3-second timer fetches POS text from the device, or from the file-playback calls for
 * local playback, replaces the cache under a lock and raises PosTextChanged. Both are Windows
 * Forms timers, so their ticks run on the thread whose message loop created them.
 */
namespace FenvoBex.Hal.Vendors.DynaColor
{
	using System;
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;

	public class Tvr30DriverVideoDisplay : IDisposable
	{
		private System.Windows.Forms.Timer _displayTimer;
		private System.Windows.Forms.Timer _posTextTimer;
		private Video _video;
		private bool _isDisposed;
		/// <summary>
		/// InBand means this class draws the POS text into the frame itself.
		/// </summary>
		private PosMode _posMode = PosMode.InBand;
		/// <summary>
		/// Set by ClearPosCache and reset by RenderPosText or by the next drawn frame.
		/// </summary>
		private bool _clearPosCache;
		/// <summary>
		/// Guards _posText, which the poll timer and the PosMode and ClearPosCache paths all write.
		/// </summary>
		private object _lockObject;
		private int _posTextRefreshCount;
		private StringBuilder _posText;
		private int _connectionHandle;

		#region Delegates

		public delegate void  PosTextHandler(Video video, string posText);
		public delegate void VideoIndicatorHandler(Video video, bool isAlarm, bool isMotion, bool isVidloss);

		#endregion

		/// <summary>
		/// Both timers start at once, but no frame is drawn while the connection handle is -1.
		/// </summary>
		public Tvr30DriverVideoDisplay(Video video, int connectionHandle)
		{
			_connectionHandle = connectionHandle;
			_video = video;			
			_displayTimer = new Timer();
			_displayTimer.Interval = 30;
			_displayTimer.Tick += new EventHandler(DisplayTimer_Elapsed);
			_displayTimer.Start();

			_posTextTimer = new Timer();
			_posTextTimer.Tick += new EventHandler(PosTextTimer_Tick);
			_posTextTimer.Interval = 3000;
			_posTextTimer.Start();
			_posText = new StringBuilder();
			_lockObject = new object();
		}

		public string PosText
		{
			get { return _posText.ToString(); }
		}

		public PosMode PosMode
		{
			get { return _posMode; }
			set 
			{ 
				// Clearing the text keeps the old overlay from showing in the new mode until the
				// next successful poll.
				_posMode = value;
				lock (_lockObject)
				{
					_posText.Clear();
				}
			}
		}

		public int ConnectionHandle
		{
			get { return _connectionHandle; }
			set { _connectionHandle = value; }
		}

		/// <summary>
		/// Only the display timer stops; POS polling carries on.
		/// </summary>
		public void StopRendering()
		{
			if (_displayTimer.Enabled)
			{
				_displayTimer.Stop();
			}
		}

		public void StartRendering()
		{
			if (!_displayTimer.Enabled)
			{
				_displayTimer.Start();
			}
		}

		public void ClearPosCache()
		{
			_clearPosCache = true;
			lock (_lockObject)
			{
				_posText.Clear();
			}			
		}

		/// <summary>
		/// Only lowers the flag; the cache stays empty until a poll returns non-empty text.
		/// </summary>
		public void RenderPosText()
		{
			_clearPosCache = false;
		}
	
		#region Events

		public event PosTextHandler PosTextChanged;
		public event VideoIndicatorHandler VideoStatusIndicatorChanged;

		
		private void FirePosTextChanged(Video video, string text)
		{
			if (PosTextChanged != null)
			PosTextChanged(video, text);
		}

		private void FireVideoIndicatorChanged(Video video, bool isAlarm, bool isMotion, bool isVidloss)
		{
			if (VideoStatusIndicatorChanged != null)
			VideoStatusIndicatorChanged(video, isAlarm, isMotion, isVidloss);
		}
		#endregion

		#region Workers
		/// <summary>
		/// An empty result leaves the previous cached text in place and raises no event.
		/// </summary>
		private void PosTextTimer_Tick(object sender, System.EventArgs e)
		{
			string posText = string.Empty;
			if (_video.IsLocalFilePlayback)
			{
				posText = GetPosTextFromFile();			
			}
			else
			{
				posText = GetPosTextFromDevice();				
			}

			if (!string.IsNullOrEmpty(posText))
			{
				lock (_lockObject)
				{
					_posText.Clear();
					_posText.Append(posText);
				}
				FirePosTextChanged(_video, posText);
			}			
		}

		private void DisplayTimer_Elapsed(object sender, EventArgs e)
		{
			if(ConnectionHandle == -1)
				return;

			DrawImage();
		}

	
		/// <summary>
		/// Every guard must pass, and the handle must map to a managed Control, because the
		/// Control's Width and Height size the drawing.
		/// </summary>
		private void DrawImage()
		{
			Graphics g = null;
			IntPtr dc = IntPtr.Zero;
			try
			{
				if(_video == null)
					return;

				if(_video.DisplayHandle == IntPtr.Zero)
					return;

				if(_video.DrawingSurface== null)
					return;

				if(_video.DrawingSurface.IsDisposed)
					return;

				Control control = Control.FromHandle(_video.DisplayHandle);
				if(control == null)
					return;

				g = Graphics.FromHwnd(_video.DisplayHandle);	
				dc = g.GetHdc();

				bool isMotion = false;
				bool isAlarm = false;
				bool isLoss = false;

				_posTextRefreshCount += 30;
				// ClearPosCache sets the flag true again, so the reset afterwards is needed; the
				// net effect is one extra clear on the next frame.
				if (_clearPosCache)
				{
					ClearPosCache();
					_clearPosCache = false;
				}

				// Local playback uses the FPB calls; a live stream is drawn only when
				// CheckConnectionActive returns 0, otherwise nothing is drawn and all indicators
				// stay false.
				if (_video.IsLocalFilePlayback)
				{
					if (this.PosMode == PosMode.InBand)
					{
						DrawImageWithPosText(dc, _posText.ToString(), control.Width, control.Height);
					}
					else
					{
						Tvr30DriverInterop.FPBDrawImage(_connectionHandle, dc, 0, 0, control.Width, control.Height, _video.Camera.Number);
					}
					isMotion = Tvr30DriverInterop.GetFPBIsMotion(_connectionHandle, _video.Camera.Number) == 1;
					isAlarm = Tvr30DriverInterop.GetFPBIsAlarm(_connectionHandle, _video.Camera.Number) == 1;
					isLoss = Tvr30DriverInterop.GetFPBIsLoss(_connectionHandle, _video.Camera.Number) == 1;
					
				}
				else if (Tvr30DriverInterop.CheckConnectionActive(_connectionHandle) == 0)
				{
					if (this.PosMode == PosMode.InBand)
					{
						DrawImageWithPosText(dc, _posText.ToString(), control.Width, control.Height);
					}
					else
					{
						Tvr30DriverInterop.DrawImage(_connectionHandle, dc, 0, 0, control.Width, control.Height, _video.Camera.Number);
					}
					isMotion = Tvr30DriverInterop.GetIsMotion(_connectionHandle, _video.Camera.Number) == 1;
					isAlarm = Tvr30DriverInterop.GetIsAlarm(_connectionHandle, _video.Camera.Number) == 1;
					isLoss = Tvr30DriverInterop.GetIsLoss(_connectionHandle, _video.Camera.Number) == 1;
				}
				// The event fires on every drawn frame, not only on a change, so handlers run
				// about 33 times a second.
				if (isMotion || isAlarm || isLoss)
				{
					FireVideoIndicatorChanged(_video, isAlarm, isMotion, isLoss);
				}
				else
				{
					FireVideoIndicatorChanged(_video, false, false, false);
				}
			
			}
			catch(OutOfMemoryException)
			{
				_displayTimer.Stop();
				return;
			}
			finally
			{
				// The HDC is released before the Graphics that gave it out is disposed.
				if (g != null && dc != IntPtr.Zero)
				{
					g.ReleaseHdc(dc);
				}
				if (g != null)
				{
					g.Dispose();
				}
			}
		}

		/// <summary>
		/// Builds the frame in a memory DC so the text overlay never appears over a half-drawn
		/// image.
		/// </summary>
		private void DrawImageWithPosText(IntPtr dc, string posText, int width, int height)
		{
			IntPtr memory = IntPtr.Zero;
			IntPtr bitmap = IntPtr.Zero;
			try
			{
				memory = WindowsInterop.CreateCompatibleDC(dc);
				bitmap = WindowsInterop.CreateCompatibleBitmap(dc, width, height);
				WindowsInterop.SelectObject(memory, bitmap);

				if (this._video.IsLocalFilePlayback)
				{
					Tvr30DriverInterop.FPBDrawImage(this._connectionHandle, memory, 0, 0, width, height, _video.Camera.Number);
				}
				else
				{
					Tvr30DriverInterop.DrawImage(this._connectionHandle, memory, 0, 0, width, height, _video.Camera.Number);
				}
				int fontSize = 10;
				using (Graphics g = Graphics.FromHdc(memory))
				{
					SizeF sizeF;
					using (Font measureFont = new Font("Arial", fontSize, FontStyle.Bold))
					{
						sizeF = g.MeasureString(posText, measureFont);
					}
					// The text is measured at 10 pt bold. If the window is 20 px high, the limit
					// is 20 - 10 = 10, and text 10 px or taller is drawn at 6 pt instead.
					if (sizeF.Height >= (height - fontSize))
					{
						fontSize = 6;
					}
					else
					{
						fontSize = 10;
					}
					using (Font drawFont = new Font("Arial", fontSize, FontStyle.Bold))
					using (SolidBrush blackBrush = new SolidBrush(Color.Black))
					using (SolidBrush whiteBrush = new SolidBrush(Color.White))
					{
						// Black at (2,2) under white at (1,1) gives a drop shadow, so the text
						// stays readable on light video.
						g.DrawString(posText, drawFont, blackBrush, new PointF(2, 2));
						g.DrawString(posText, drawFont, whiteBrush, new PointF(1, 1));
					}
				}
				WindowsInterop.BitBlt(dc, 0, 0, width, height, memory, 0, 0, WindowsInterop.SRCCOPY);
			}
			finally
			{
				// Frees the GDI objects even if drawing throws.
				if (bitmap != IntPtr.Zero)
					WindowsInterop.DeleteObject(bitmap);		 
		
				if (memory != IntPtr.Zero)
					WindowsInterop.DeleteDC(memory);			
			}
		}

		private string GetPosTextFromDevice()
		{
			if(_video == null)
				return string.Empty;

			if(_video.DisplayHandle == IntPtr.Zero)
				return string.Empty;

			// Any exception is swallowed and returns an empty string, so the cached text is kept.
			try{
				string posText = string.Empty;
				sbyte[] posBuffer = new sbyte[4096];
				if (_connectionHandle >= 0)
				{
					// A result of 0 means the buffer holds text; any other value gives an empty
					// string.
					int result = Tvr30DriverInterop.GetPosString(_connectionHandle, _video.Camera.Number, posBuffer, posBuffer.Length);
					if (result == 0)
					{
						posText = Converters.SbyteToString(posBuffer);
					}
					return posText;
				}
			}
			catch
			{
			}
			
			return string.Empty;
		}

		/// <summary>
		/// Unlike the device path, this does not check _video or the handle first.
		/// </summary>
		private string GetPosTextFromFile()
		{
			sbyte[] posBuffer = new sbyte[4096];
			if (Tvr30DriverInterop.GetFPBPosString(_connectionHandle, _video.Camera.Number, posBuffer, posBuffer.Length) == 0)
			{
				return Converters.SbyteToString(posBuffer);				
			}
			return string.Empty;
		}
 

		/// <summary>
		/// Repeated calls do nothing after the first.
		/// </summary>
		public void Dispose()
		{
			if (_isDisposed)
				return;

			_posTextTimer.Stop();
			_posTextTimer.Dispose();
			
			_displayTimer.Stop();
			_displayTimer.Dispose();		
			_isDisposed = true;			
			GC.SuppressFinalize(this);
		}
		#endregion

		/// <summary>
		/// Stops drawing and shows the given bitmap stretched as the window's background; POS
		/// polling carries on.
		/// </summary>
		public void PauseVideo(Bitmap bmp)
		{
			this.StopRendering();
			Control ctrl = Control.FromHandle(_video.DisplayHandle);
			ctrl.BackgroundImage = bmp;
			ctrl.BackgroundImageLayout = ImageLayout.Stretch ;
		}

		/// <summary>
		/// Clearing the background lets the drawn frames show again.
		/// </summary>
		public void ResumeVideo()
		{
			this.StartRendering();
			Control ctrl = Control.FromHandle(_video.DisplayHandle);
			ctrl.BackgroundImage = null;
		}
	}
}
