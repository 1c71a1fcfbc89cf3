/*
 * Drives a camera's live view and plays back a recorded local file, sharing per-camera state
 * through the CameraData returned by GetCameraData. Live showing opens the device's control socket
 * once, adds the camera to the multiscreen mask and starts the device-wide stream only when the
 * device is not yet live; a background worker then checks the stream after ten seconds. Local
 * playback runs on its own thread, which loops in LocalFileStartPlaying waiting on the stop, play
 * and frame-step events. The public LocalFile* commands steer that loop only by setting flags and
 * events on CameraData, and seek and rewind requests are carried out inside the loop. The loop
 * reads the file one buffer-sized block at a time, parses the frame headers and uses a stack of
 * header offsets to step backwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
namespace FenvoBex.Hal.Vendors.GE
{
	/// <summary>
	/// This is a partial class of the LegacyDriver which provides the live video and 
	/// local file playback functions.
	/// </summary>
	/// 
	public partial class LegacyDriver : DeviceDriver
	{
		/// <summary>
		/// Shows live video for one camera and completes with LiveShow, or with LiveResume when the
		/// camera was paused. It returns early without a completion event when the camera is
		/// already live, and reports failure when the socket is missing or cannot be opened.
		/// </summary>
		public override void LiveVideoShow(Video video)
		{
			CameraData CD = GetCameraData(video);
            // Storing the video first matters because the resume check, the renderer setup and the
            // stream checker all read CD.Video rather than the argument.
            CD.Video = video;
			
			//v6.5 SP4: Fix Hang issue when playback is running and live camera is open
			UpdateLiveVideoConnectionTimer(false);
            
            // A paused live camera is only resumed: its state returns to Live and no new stream
            // request is sent.
            if (IsLive(video) && video.State != VideoState.Closed && CD.Video.State == VideoState.LivePaused)
			{
				if (_geSocketLiveVideoControl == null)
				{
					FireCommandVideoFailed(video, Command.LiveShow, "Live socket not available.");
					FireException(new Exception("Live socket not available. LiveVideoShow()"));
					return;
				}
				SetVideoState(video, VideoState.Live);
				FireCommandVideoCompleted(video, Command.LiveResume);
				return;
            }
			// _legacyDeviceLiveState is one value for the whole driver, so the socket setup below
			// runs only while no camera on the device is streaming.
			if (_legacyDeviceLiveState == VideoState.Closed)
			{
				try
				{
					if (_geSocketLiveVideoControl == null)
					{
						// When the connect fails, the method returns without firing any event.
						if (!ConnectOnLiveVideoSocket()) return;
						// Only devices that are not Dsr get the synchronous bandwidth request
						// before live mode is entered.
						if (Device.Type != DeviceType.Dsr)
						{
							byte[] bytes = ProtocolRawData.BandwidthSettingRequest(0, 0);
							_geSocketLiveVideoControl.SendSync(bytes);
						}
						{
							byte[] bytes = ProtocolRawData.EnterLiveLookInMode;
							_geSocketLiveVideoControl.SendAndDontWaitForResponse(bytes);

							// The requested image quality depends on the video's bandwidth flag:
							// high bandwidth sends 0, otherwise 0x80.
							if (video.IsBandwidthHigh)
							{
								bytes = ProtocolRawData.SetImagePlaybackQuality(0);
							}
							else
							{
								bytes = ProtocolRawData.SetImagePlaybackQuality(0x80);
							}
							_geSocketLiveVideoControl.SendAndDontWaitForResponse(bytes);
						}
					}
				}
				catch (Exception ex)
				{
					FireCommandVideoFailed(video, Command.LiveShow, ex.Message.ToString());
					FireException(new Exception("Failed to connect.", ex));
					SetVideoState(video, VideoState.Closed);
					return;
				}
			}

			#region "LiveVideoDisplay"
			// The first show creates the renderer and sends the multiscreen request with the
			// active-camera mask minus the bits of cameras whose stream failed before. A video
			// with a renderer that is not live is switched to live with PerformSwitchStream
			// instead.
			if (CD.VideoRenderer == null)
			{
                if (CD.EventHandlerControl == null)
                {
                    CD.EventHandlerControl = new LegacyEventHandlerControl(this, CD.Video); ;
                }
				CD.VideoRenderer = new VideoRenderer(CD.Video.DisplayHandle, CD.EventHandlerControl.Handle);
				CD.IsLive = true;
				SetVideoState(video, VideoState.Live);
				byte[] bytes = ProtocolRawData.MultiscreenDisplayCameras(GetActiveCameraMask(true) - subtractMaskForFailedStream);
				_geSocketLiveVideoControl.SendAndDontWaitForResponse(bytes);
			}
			else if (!CD.IsLive)
			{
				PerformSwitchStream(video, true);
			}
			else
			{
				return;
			}
			#endregion
			#region "LiveVideoStart"
			// The live image stream is requested only when the device is not live yet, so later
			// cameras reuse the running stream and change only the multiscreen mask.
			if (_legacyDeviceLiveState == VideoState.Closed)
			{
				if (_geSocketLiveVideoControl == null)
				{
					FireCommandVideoFailed(video, Command.LiveShow, "Live socket not available.");
					FireException(new Exception("Live socket not available. LiveVideoShow()"));
					return;
				}
				// The state is set to Live before the request and put back to Closed if the reply
				// reports a failure.
				_legacyDeviceLiveState = VideoState.Live;
				byte[] bytes = ProtocolRawData.SendNextPreviousWaveletImage(100, 0, _legacyDeviceLiveSpeed);
				SocketMessage sMsg = Utilities.CreateSocketMessage(_geSocketLiveVideoControl.SendSync(bytes));
				// A reply with class 102 and type 0 marks this camera as failed. Its bit is added
				// to the subtraction mask, so camera 3 adds 8 and is left out of the next
				// multiscreen request.
				if (sMsg.MessageClass == 102 && sMsg.MessageType == 0)
				{
					_legacyDeviceLiveState = VideoState.Closed;
					subtractMaskForFailedStream += (int)Math.Pow(2, video.Camera.Number);					
				}
				else
				{
                    // On success the failure mask is cleared, and after the pause the same request
                    // is sent again without waiting for a reply.
                    System.Threading.Thread.Sleep(shortestPlaybackInterval);
					subtractMaskForFailedStream = 0;
					_geSocketLiveVideoControl.Send(bytes);
				}
				
			}
			#endregion
			SetVideoState(video, VideoState.Live);
			FireCommandVideoCompleted(video, Command.LiveShow);

            // Each successful show starts a new checker worker that can be cancelled; it receives
            // the video as its argument.
            CD.ValidStreamChecker = new System.ComponentModel.BackgroundWorker();
            CD.ValidStreamChecker.WorkerSupportsCancellation = true;
            CD.ValidStreamChecker.DoWork += new System.ComponentModel.DoWorkEventHandler(ValidStreamChecker_DoWork);            
            CD.ValidStreamChecker.RunWorkerAsync(CD.Video);
            
		}	
        
        //If device is not connected, Live video stream should turn to red.
        public void ValidStreamChecker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker thread: it waits ten seconds, then reports video loss when the
            // stream has no usable time. It stops quietly if cancellation was requested, if the
            // video was closed or if the camera data lost its video.
            Video video=(Video)e.Argument;
            if (video == null) return; 
            CameraData cd = GetCameraData(video);
            System.Threading.Thread.Sleep(10000);
            if (cd.ValidStreamChecker.CancellationPending)
            {
                return;
            }
            if (video.State == VideoState.Closed || cd.Video ==null)
            {
                return;
            }
           
            DateTime time = VideoGetTime(cd.Video);

            // Both DateTime.MinValue and 1 January 1960 are treated as "no time received". The
            // 1960 date is also the base date of the local-file time decoders below.
            if (time == DateTime.MinValue || time == new DateTime(1960, 1, 1))
            {
                if (cd.Video != null)
                {
                    FireVideoIndicatorChanged(cd.Video, VideoIndicator.VideoLoss);
                    FireLogWarning(String.Format("Stream not available for camera number: {0} on device {1}",
                        cd.Video.Camera.Number, Device.Address));
                    // Cancellation is checked again here, so a cancel that arrives during the
                    // warning still stops the failure event.
                    if (cd.ValidStreamChecker.CancellationPending)
                    {
                        return;
                    }
                    FireCommandVideoFailed(cd.Video, Command.LiveShow, "Stream is not available.");
                }
            }           
            
        }

	    /// <summary>
	    /// Freezes the current picture by making it the drawing surface's stretched background,
	    /// then marks the camera LivePaused. No request is sent to the device, so LiveVideoShow can
	    /// resume it later.
	    /// </summary>
	    public override void LiveVideoPause(Video video)
		{

            CameraData CD = GetCameraData(video);
            CD.Video.DrawingSurface.BackgroundImage = GetCameraImageOnPause(CD.Video.DrawingSurface);
            CD.Video.DrawingSurface.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            SetVideoState(video, VideoState.LivePaused);
			FireCommandVideoCompleted(video, Command.LivePause);
		}

		/// <summary>
		/// Simple play all cameras until the device say EOF.
		/// </summary> 
		/// <param name="video"></param>
		public void LocalFilePlayback(Video video)
		{
			// Opens the file if needed and starts the playback thread; it does nothing new if a
			// thread is still running.
			LocalFilePlaybackStartThread(video);
		}
		/// <summary>
		/// Play a group of cameras. Synchonize all cameras. The video on the list have to belong 
		/// to the same device.
		/// </summary>
		/// <param name="videoList"></param>
		/// 
		public virtual void LocalFilePlayback(System.Collections.Generic.List<Video> videoList)
		{
			// The list of videos is passed as a whole to the list overload of
			// LocalFilePlaybackStartThread.
			LocalFilePlaybackStartThread(videoList);
		}
		/// <summary>
		/// Ends local playback for the camera. The call does nothing when no file reader is open.
		/// </summary>
		public virtual void LocalFileClose(Video video)
		{
			CameraData CD = GetCameraData(video);
			if (CD.LocalPlaybackBinReader == null)
			{
				return;
			}

			// The thread is stopped before the reader is closed because the playback loop reads
			// blocks through this reader.
			LocalFilePlaybackStopThread(video);

			CD.LocalPlaybackBinReader.Close();
			CD.LocalPlaybackBinReader = null;
			SetVideoState(CD.LocalPlaybackVideo, VideoState.PlaybackPaused);
			FireCommandVideoCompleted(CD.Video, Command.PlaybackPause);
            
		}
        /// <summary>
        /// Pausing clears the play event, so the loop blocks in WaitAny once it has finished the
        /// current frame. It keeps running only while the frame-step event is still set. Normal
        /// synchronized speed and forward direction are restored first.
        /// </summary>
        public virtual void LocalFilePause(Video video)
        {
			CameraData CD = GetCameraData(video);
            if (CD.LocalPlaybackThread == null)
            {
                return;
            }
			LocalFileSetFastSpeed(CD, false);
            CD.LocalPlaybackRewind = false;
            CD.LocalPlaybackPlayEvent.Reset();
        }
        public virtual void LocalFileResume(Video video)
        {
			CameraData CD = GetCameraData(video);
            if (CD.LocalPlaybackThread == null)
            {
                return;
            }
            // A thread that has ended, for example after reaching the end of the data, cannot be
            // woken by events, so a new one is started instead.
            if (!CD.LocalPlaybackThread.IsAlive)
            {
                LocalFilePlaybackStartThread(video);
                return;
            }
			LocalFileSetFastSpeed(CD, false);
            CD.LocalPlaybackRewind = false;
            AudioInputEnable(video, true);
            CD.LocalPlaybackPlayEvent.Set();

        }
		/// <summary>
		/// Seeking is done by the playback loop. This method sets the seek flag and time between
		/// clearing and setting the play event, so the loop sees both values when it wakes and
		/// calls LocalFileSearchStream.
		/// </summary>
		public virtual void LocalFileSeek(Video video, DateTime seekTime)
		{
			CameraData CD = GetCameraData(video);
			if (CD.LocalPlaybackThread == null)
			{
				return;
			}
			CD.LocalPlaybackPlayEvent.Reset();
			CD.LocalPlaybackSeek = true;
			CD.LocalPlaybackSeekTime = seekTime;
			CD.LocalPlaybackRewind = false;
			{
                AudioInputEnable(video, true);
			}
			CD.LocalPlaybackPlayEvent.Set();
		}
		/// <summary>
		/// Rewind and fast forward turn off renderer synchronization through LocalFileSetFastSpeed
		/// and mute audio. They differ only in the direction flag that the loop reads.
		/// </summary>
		public virtual void LocalFileRewind(Video video)
		{
			CameraData CD = GetCameraData(video);
			if (CD.LocalPlaybackThread == null)
			{
				return;
			}
			CD.LocalPlaybackPlayEvent.Reset();
            AudioInputEnable(video, false);
			LocalFileSetFastSpeed(CD, true);
			CD.LocalPlaybackRewind = true;
			CD.LocalPlaybackPlayEvent.Set();
		}
		public virtual void LocalFileFastForward(Video video)
		{
			CameraData CD = GetCameraData(video);
			if (CD.LocalPlaybackThread == null)
			{
				return;
			}
			CD.LocalPlaybackPlayEvent.Reset();
            AudioInputEnable(video, false);
			LocalFileSetFastSpeed(CD, true);
			CD.LocalPlaybackRewind = false;
			CD.LocalPlaybackPlayEvent.Set();
		}
		/// <summary>
		/// A frame step clears the play event and sets the frame-step event. The loop then handles
		/// frames until a video frame resets the step event, so each step shows one picture plus
		/// any audio or text frames that come before it.
		/// </summary>
		public virtual void LocalFileFrameStepReverse(Video video)
		{
			CameraData CD = GetCameraData(video);
			if (CD.LocalPlaybackThread == null)
			{
				return;
			}
			CD.LocalPlaybackPlayEvent.Reset();
            AudioInputEnable(video, false);
			CD.LocalPlaybackRewind = true;
			CD.LocalPlaybackFrameStepEvent.Set();
		}
		public virtual void LocalFileFrameStepForward(Video video)
		{
			CameraData CD = GetCameraData(video);
			if (CD.LocalPlaybackThread == null)
			{
				return;
			}
			CD.LocalPlaybackPlayEvent.Reset();
            AudioInputEnable(video, false);
			CD.LocalPlaybackRewind = false;
			CD.LocalPlaybackFrameStepEvent.Set();
		}
		/// <summary>
		/// Fast speed means synchronized playback is off; normal speed turns it back on. Nothing
		/// happens while no playback renderer exists.
		/// </summary>
		protected virtual void LocalFileSetFastSpeed(CameraData cd, bool enable)
		{
			if (cd.LocalPlaybackVideoRenderer == null)
			{
				return;
			}
			cd.LocalPlaybackVideoRenderer.SetSynchronizePlayback(!enable);
		}

		#region Helper Methods

		/// <summary>
		/// Reads a big-endian signed count of seconds after 1 January 1960. On little-endian
		/// machines the caller's array is reversed in place, so the array cannot be decoded a
		/// second time.
		/// </summary>
		protected DateTime LocalFileGetDateTime(byte[] dateTimeBytes)
		{
			DateTime baseTime = new DateTime(1960, 1, 1);
			if (BitConverter.IsLittleEndian) Array.Reverse(dateTimeBytes);
			int seconds = BitConverter.ToInt32(dateTimeBytes, 0);
			return baseTime.AddSeconds(seconds); 
		}
		/// <summary>
		/// Combines the bytes big-endian, as the array overload does: bytes 00 00 01 2C give 300
		/// seconds, which is 00:05:00 on 1 January 1960.
		/// </summary>
		protected DateTime LocalFileGetDateTime(byte byte0, byte byte1, byte byte2, byte byte3)
		{
			DateTime baseTime = new DateTime(1960, 1, 1);
			int seconds = byte3;
			seconds += byte2 * 0x100;
			seconds += byte1 * 0x10000;
			seconds += byte0 * 0x1000000;
			return baseTime.AddSeconds(seconds);
		}
		/// <summary>
		/// The start time is taken from the first four bytes of the file.
		/// </summary>
		protected DateTime LocalFileGetStartTime(string filePath)
		{
			BinaryReader reader = new BinaryReader(File.Open(filePath, FileMode.Open));
			byte[] bytes = reader.ReadBytes(4);
			reader.Close();
			return LocalFileGetDateTime(bytes);
		}
		/// <summary>
		/// The end time is read from four bytes that lie a fixed distance before the end of the
		/// file. The bytes before them are skipped by reading them.
		/// </summary>
		protected DateTime LocalFileGetEndTime(string filePath)
		{
			BinaryReader reader = new BinaryReader(File.Open(filePath, FileMode.Open));
			int fileSize = (int)reader.BaseStream.Length;
			reader.ReadBytes(fileSize - 0x3d - 0x3F8);
			byte[] bytes = reader.ReadBytes(4);
			reader.Close();
			return LocalFileGetDateTime(bytes);
		}
		/// <summary>
		/// The sum is calculated in int, so a first byte of 0x80 or more wraps to a negative value.
		/// LocalFileTryGetFrameLength rejects that value.
		/// </summary>
		protected long LocalFileGetDataLength(byte byte0, byte byte1, byte byte2, byte byte3)
		{
			return byte3 + byte2 * 0x100 + byte1 * 0x10000 + byte0 * 0x1000000;
		}
		/// <summary>
		/// Reads the four-byte length at lengthOffset and accepts it only if the payload fits
		/// inside the loaded block. For example, with 1000 bytes loaded and dataStart 100, lengths
		/// from 0 to 900 are accepted. When it returns false, length is 0 and the caller reports
		/// InvalidFrame.
		/// </summary>
		private bool LocalFileTryGetFrameLength(CameraData cd, int lengthOffset, int dataStart, out int length)
		{
			length = 0;
			if (lengthOffset < 0 || lengthOffset + 4 > cd.LocalPlaybackBufferSize
				|| dataStart < 0 || dataStart > cd.LocalPlaybackBufferSize)
			{
				return false;
			}
			long dataLength = LocalFileGetDataLength(cd.LocalPlaybackBuffer[lengthOffset],
				cd.LocalPlaybackBuffer[lengthOffset + 1],
				cd.LocalPlaybackBuffer[lengthOffset + 2],
				cd.LocalPlaybackBuffer[lengthOffset + 3]);
			if (dataLength < 0 || dataLength > cd.LocalPlaybackBufferSize - dataStart)
			{
				return false;
			}
			length = (int)dataLength;
			return true;
		}

		/// <summary>
		/// This is the body of the playback thread. Each pass waits for an event, handles a pending
		/// seek, reads one frame in the current direction and sends it to a renderer. The loop
		/// stops on the stop event, at the end of the data or at an unreadable frame, and only a
		/// thread that has ended can be restarted by LocalFileResume.
		/// </summary>
		protected void LocalFileStartPlaying(LocalPlaybackThreadObject threadObject)
		{
			CameraData CD = threadObject.Cd;
			try
			{
				SetVideoState(CD.LocalPlaybackVideo, VideoState.PlaybackPlaying);
				FireCommandVideoCompleted(CD.Video, Command.PlaybackPlay);
				CD.LocalPlaybackCurrentBlockNumber = 0;
				CD.LocalPlaybackBufferSize = 0;
				LocalPlaybackFrameType frameType = LocalPlaybackFrameType.InvalidFrame;
				do
				{
					int start = 0;
					int length = 0;
					int cameraNumber = CD.Video.Camera.Number;
					// Index 0 is the stop event, so a stop wins even when the play or frame-step
					// event is also set.
					if (WaitHandle.WaitAny(new WaitHandle[] { CD.LocalPlaybackEventStopThread,
						CD.LocalPlaybackPlayEvent, CD.LocalPlaybackFrameStepEvent }) == 0)
					{
						break;
					}
					if (CD.LocalPlaybackSeek)
					{
						LocalFileSearchStream(CD);
						CD.LocalPlaybackSeek = false;
					}
					if (CD.LocalPlaybackRewind)
					{
						frameType = LocalFileGetPreviousFrame(CD, ref start, ref length, ref cameraNumber);
					}
					else
					{
						frameType = LocalFileGetNextFrame(CD, ref start, ref length, ref cameraNumber);
					}
					// With a single renderer every frame goes to it. Otherwise the camera number
					// read from the video header picks the renderer by list index.
					VideoRenderer vr = threadObject.VideoRendererList.Count == 1 ? threadObject.VideoRendererList[0]
						: threadObject.VideoRendererList[cameraNumber];

					switch (frameType)
					{
						case LocalPlaybackFrameType.VideoFrame:
							// The video renderer is given the offset of the frame header, not of
							// the payload.
							vr.ProcessWaveletData(ref CD.LocalPlaybackBuffer, start - LOCAL_PLAYBACK_VIDEOHEADER_DATASIZE, length, 60);
							vr.SetAudioEnabled(CD.Video.IsAudioInputEnabled);
							CD.LocalPlaybackFrameStepEvent.Reset();
							break;
						case LocalPlaybackFrameType.AudioFrame:
							vr.ProcessWaveletAudioData(ref CD.LocalPlaybackBuffer, start, length, 60);
							break;
						case LocalPlaybackFrameType.TextFrame:
							string posText = System.Text.Encoding.ASCII.GetString(CD.LocalPlaybackBuffer, start, length);
							vr.DrawPosText(posText);
							break;
					}
				} while (frameType != LocalPlaybackFrameType.EndOfData && frameType != LocalPlaybackFrameType.InvalidFrame);
			}
			catch (Exception ex)
			{
				FireException(ex);
				// After an error the reader is rewound and the block counters are cleared, so a
				// later restart reads the file from its first block.
				CD.LocalPlaybackBinReader.BaseStream.Seek(0, SeekOrigin.Begin);
				CD.LocalPlaybackCurrentBlockNumber = 0;
				CD.LocalPlaybackBufferSize = 0;
			}
		}

		/// <summary>
		/// Reads the frame at the current position and moves the position past it. A frame starts
		/// with 00 00 01 followed by a type byte. Each frame's header offset is pushed onto the
		/// index stack so that LocalFileGetPreviousFrame can walk back through the block.
		/// </summary>
		private LocalPlaybackFrameType LocalFileGetNextFrame(CameraData cd,
			ref int start, ref int length, ref int cameraNumber)
		{
			length = 0;

			// A new block is loaded when the buffer is empty or fewer than four bytes remain. Any
			// remaining bytes are dropped, so a frame must lie wholly within one block, and one
			// that runs past the end of the buffer gives InvalidFrame.
			if (cd.LocalPlaybackBufferSize == 0 || cd.LocalPlaybackBufferSize < cd.LocalPlaybackCurrentPosition + 4)
			{
				LocalFileReadNext(cd);
				if (cd.LocalPlaybackBufferSize > 0)
				{
					// LocalPlaybackCurrentBlockNumber counts the blocks loaded. Seeking and
					// rewinding depend on this meaning.
					cd.LocalPlaybackCurrentBlockNumber++;
				}
			}
			if (cd.LocalPlaybackBufferSize == 0)
			{
				return LocalPlaybackFrameType.EndOfData;
			}
			if (cd.LocalPlaybackBufferSize < 4)
			{
				return LocalPlaybackFrameType.InvalidFrame;
			}
			if (cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition] != 0
				|| cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 1] != 0
				|| cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 2] != 1)
			{
				return LocalPlaybackFrameType.InvalidFrame;
			}
			byte headerId = cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 3];
			switch (headerId)
			{
				case 0x6a: // video
					{
						// For video, the payload length is stored 30 bytes into the header and the
						// camera number at byte 11.
						int dataLength = cd.LocalPlaybackCurrentPosition + 30;
						if (!LocalFileTryGetFrameLength(cd, dataLength,
							cd.LocalPlaybackCurrentPosition + LOCAL_PLAYBACK_VIDEOHEADER_DATASIZE, out length))
						{
							return LocalPlaybackFrameType.InvalidFrame;
						}
						int index = cd.LocalPlaybackCurrentPosition + 11;
						cameraNumber = cd.LocalPlaybackBuffer[index];
						start = cd.LocalPlaybackCurrentPosition + LOCAL_PLAYBACK_VIDEOHEADER_DATASIZE;
						cd.LocalPlaybackIndexStack.Push(start - LOCAL_PLAYBACK_VIDEOHEADER_DATASIZE);
						// The position moves to the end of the payload, and
						// LocalFileAdvanceToNextFrame may then skip any padding after it.
						cd.LocalPlaybackCurrentPosition = start + length;
						LocalFileAdvanceToNextFrame(cd);
						return LocalPlaybackFrameType.VideoFrame;
					}
				case 0x6B: // audio
					{
						int dataLength = cd.LocalPlaybackCurrentPosition + 5;
						if (!LocalFileTryGetFrameLength(cd, dataLength,
							cd.LocalPlaybackCurrentPosition + LOCAL_PLAYBACK_AUDIOHEADER_DATASIZE, out length))
						{
							return LocalPlaybackFrameType.InvalidFrame;
						}
						start = cd.LocalPlaybackCurrentPosition + LOCAL_PLAYBACK_AUDIOHEADER_DATASIZE;
						cd.LocalPlaybackIndexStack.Push(start - LOCAL_PLAYBACK_AUDIOHEADER_DATASIZE);
						cd.LocalPlaybackCurrentPosition = start + length;
						LocalFileAdvanceToNextFrame(cd);
						return LocalPlaybackFrameType.AudioFrame;
					}
				case 0x6C: // pos text
					{
						int dataLength = cd.LocalPlaybackCurrentPosition + 4;
						if (!LocalFileTryGetFrameLength(cd, dataLength,
							cd.LocalPlaybackCurrentPosition + LOCAL_PLAYBACK_TEXTHEADER_DATASIZE, out length))
						{
							return LocalPlaybackFrameType.InvalidFrame;
						}
						start = cd.LocalPlaybackCurrentPosition + LOCAL_PLAYBACK_TEXTHEADER_DATASIZE;
						cd.LocalPlaybackIndexStack.Push(start - LOCAL_PLAYBACK_TEXTHEADER_DATASIZE);
						cd.LocalPlaybackCurrentPosition = start + length;
						LocalFileAdvanceToNextFrame(cd);
						return LocalPlaybackFrameType.TextFrame;
					}
				default:
					return LocalPlaybackFrameType.InvalidFrame;
			}
		}
		/// <summary>
		/// Calculate the backward point to display the previously image
		/// </summary>
		/// <param name="start"></param>
		/// <param name="length"></param>
		/// <returns></returns>
		private LocalPlaybackFrameType LocalFileGetPreviousFrame(CameraData cd,
			ref int start, ref int length, ref int cameraNumber)
		{
			if (cd.LocalPlaybackIndexStack.Count == 0)
			{
				// Need to get previous block. The counter is the number of blocks loaded, so the
				// current block is counter - 1 and the previous one counter - 2.
				cd.LocalPlaybackCurrentBlockNumber -= 2;
				// For example, a counter of 5 means block 4 is current, so block 3 is re-read from
				// position 3 × LOCAL_PLAYBACK_BUFFER_SIZE. A counter of 1 gives a negative
				// position; the counter is put back and the method returns EndOfData at the start
				// of the file.
				long position = cd.LocalPlaybackCurrentBlockNumber * LOCAL_PLAYBACK_BUFFER_SIZE;
				if (position < 0)
				{
					cd.LocalPlaybackCurrentBlockNumber += 2;
					return LocalPlaybackFrameType.EndOfData;
				}
				cd.LocalPlaybackBinReader.BaseStream.Seek(position, SeekOrigin.Begin);
				cd.LocalPlaybackBufferSize = 0;
				LocalPlaybackFrameType frameType = LocalPlaybackFrameType.InvalidFrame;
				int dummyStart = 0;
				int dummyLength = 0;
				int currentBlockPosition = cd.LocalPlaybackCurrentBlockNumber;
				// Parsing the whole earlier block forward fills the index stack with every header
				// offset in it.
				do
				{
					frameType = LocalFileGetNextFrame(cd, ref dummyStart, ref dummyLength, ref cameraNumber);
				} while (frameType != LocalPlaybackFrameType.InvalidFrame
					&& cd.LocalPlaybackCurrentPosition < cd.LocalPlaybackBufferSize);
				// Parsing forward increments the block number, so it is restored to the count with
				// the block just re-read as the last one loaded.
				cd.LocalPlaybackCurrentBlockNumber = currentBlockPosition + 1;
			}
			if (cd.LocalPlaybackIndexStack.Count == 0)
			{
				return LocalPlaybackFrameType.InvalidFrame;
			}
			cd.LocalPlaybackCurrentPosition = cd.LocalPlaybackIndexStack.Pop();
			if (cd.LocalPlaybackBufferSize == 0)
			{
				return LocalPlaybackFrameType.EndOfData;
			}
			if (cd.LocalPlaybackBufferSize < cd.LocalPlaybackCurrentPosition + 4)
			{
				return LocalPlaybackFrameType.InvalidFrame;
			}
			if (cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition] != 0
				|| cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 1] != 0
				|| cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 2] != 1)
			{
				return LocalPlaybackFrameType.InvalidFrame;
			}
			byte headerId = cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 3];
			switch (headerId)
			{
				case 0x6a: // video
					{
						int dataLength = cd.LocalPlaybackCurrentPosition + 30;
						if (!LocalFileTryGetFrameLength(cd, dataLength,
							cd.LocalPlaybackCurrentPosition + LOCAL_PLAYBACK_VIDEOHEADER_DATASIZE, out length))
						{
							return LocalPlaybackFrameType.InvalidFrame;
						}
						start = cd.LocalPlaybackCurrentPosition + LOCAL_PLAYBACK_VIDEOHEADER_DATASIZE;
						return LocalPlaybackFrameType.VideoFrame;
					}
				case 0x6B: // audio
					{
						int dataLength = cd.LocalPlaybackCurrentPosition + 5;
						if (!LocalFileTryGetFrameLength(cd, dataLength,
							cd.LocalPlaybackCurrentPosition + LOCAL_PLAYBACK_AUDIOHEADER_DATASIZE, out length))
						{
							return LocalPlaybackFrameType.InvalidFrame;
						}
						start = cd.LocalPlaybackCurrentPosition + LOCAL_PLAYBACK_AUDIOHEADER_DATASIZE;
						return LocalPlaybackFrameType.AudioFrame;
					}
				case 0x6C: // pos text
					{
						int dataLength = cd.LocalPlaybackCurrentPosition + 4;
						if (!LocalFileTryGetFrameLength(cd, dataLength,
							cd.LocalPlaybackCurrentPosition + LOCAL_PLAYBACK_TEXTHEADER_DATASIZE, out length))
						{
							return LocalPlaybackFrameType.InvalidFrame;
						}
						start = cd.LocalPlaybackCurrentPosition + LOCAL_PLAYBACK_TEXTHEADER_DATASIZE;
						return LocalPlaybackFrameType.TextFrame;
					}
				default:
					return LocalPlaybackFrameType.InvalidFrame;
			}
		}
		/// <summary>
		/// Header offsets on the stack point into the old buffer contents, so the stack is cleared
		/// before each reload. A short read at the end of the file gives a smaller BufferSize, and
		/// 0 at end of file leads to EndOfData.
		/// </summary>
		private void LocalFileReadNext(CameraData cd)
		{
			cd.LocalPlaybackIndexStack.Clear();
			if (cd.LocalPlaybackBinReader != null)
			{
				cd.LocalPlaybackBufferSize = cd.LocalPlaybackBinReader.Read(cd.LocalPlaybackBuffer, 0,
					LOCAL_PLAYBACK_BUFFER_SIZE);
			}
			else
			{
				cd.LocalPlaybackBufferSize = 0;
			}
			cd.LocalPlaybackCurrentPosition = 0;
		}
		/// <summary>
		/// Leaves the position on a known frame header when one is there. Otherwise it jumps to the
		/// next 512-byte boundary, for example from 700 to 1024. It keeps that boundary only if
		/// fewer than four bytes remain there or a video header starts there. In all other cases it
		/// moves to the end of the buffer, which makes the next read load a new block.
		/// </summary>
		private void LocalFileAdvanceToNextFrame(CameraData cd)
		{
			if (cd.LocalPlaybackBufferSize < cd.LocalPlaybackCurrentPosition + 4)
			{
				return;
			}
			if (cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition] == 0
				&& cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 1] == 0
				&& cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 2] == 1
				&& cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 3] == 0x6a)
			{
				// video
				return;
			}
			if (cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition] == 0
				&& cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 1] == 0
				&& cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 2] == 1
				&& cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 3] == 0x6b)
			{
				// audio
				return;
			}
			if (cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition] == 0
				&& cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 1] == 0
				&& cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 2] == 1
				&& cd.LocalPlaybackBuffer[cd.LocalPlaybackCurrentPosition + 3] == 0x6c)
			{
				// pos text
				return;
			}
			int advance = (cd.LocalPlaybackCurrentPosition / 512 + 1) * 512;
			if (cd.LocalPlaybackBufferSize < advance + 4)
			{
				cd.LocalPlaybackCurrentPosition = advance;
				return;
			}
			if (cd.LocalPlaybackBuffer[advance] == 0
				&& cd.LocalPlaybackBuffer[advance + 1] == 0
				&& cd.LocalPlaybackBuffer[advance + 2] == 1
				&& cd.LocalPlaybackBuffer[advance + 3] == 0x6a)
			{
				cd.LocalPlaybackCurrentPosition = advance;
				return;
			}
			cd.LocalPlaybackCurrentPosition = cd.LocalPlaybackBufferSize;
			return;
		}
		/// <summary>
		/// Runs on the playback thread to handle a seek request. It binary-searches the blocks for
		/// one whose time range contains the seek time, then parses forward to the first video
		/// frame at or after that time and leaves the position on its header.
		/// </summary>
		protected virtual void LocalFileSearchStream(CameraData cd)
		{
			Stream streamToSearch = cd.LocalPlaybackBinReader.BaseStream;
			cd.LocalPlaybackFileSize = streamToSearch.Seek(0, SeekOrigin.End);
			streamToSearch.Seek(0, SeekOrigin.Begin);
			// This is the number of blocks rounded up, so a file 2.5 blocks long counts as 3.
			int totalBlocks = (int)cd.LocalPlaybackFileSize / LOCAL_PLAYBACK_BUFFER_SIZE;
			if ((cd.LocalPlaybackFileSize % LOCAL_PLAYBACK_BUFFER_SIZE) > 0) totalBlocks++;

			int saveBlockNumber = cd.LocalPlaybackCurrentBlockNumber;

			long streamPosition = LocalFileSeek2MBBlock(cd, streamToSearch, 0, totalBlocks - 1, cd.LocalPlaybackSeekTime);
			if (streamPosition < 0)
			{
				// When no block matches, the reader goes back to the start of the current block:
				// with a saved counter of 4 it goes to block 3. BufferSize is set to 0 so that the
				// next frame read loads that block again.
				cd.LocalPlaybackCurrentBlockNumber = Math.Max(saveBlockNumber - 1, 0);
				cd.LocalPlaybackBinReader.BaseStream.Seek(cd.LocalPlaybackCurrentBlockNumber * LOCAL_PLAYBACK_BUFFER_SIZE,
					SeekOrigin.Begin);
				cd.LocalPlaybackBufferSize = 0;
				return;
			}
			// We want to get on the blocked start byte.
			cd.LocalPlaybackBinReader.BaseStream.Seek(streamPosition, SeekOrigin.Begin);
			// The counter is set to the block index before loading; the first GetNextFrame call
			// raises it to the number of blocks loaded.
			cd.LocalPlaybackCurrentBlockNumber = (int)(streamPosition / LOCAL_PLAYBACK_BUFFER_SIZE);
			cd.LocalPlaybackBufferSize = 0;

			int start = 0;
			int length = 0;
			int cameraNumber = cd.Video.Camera.Number;
			LocalPlaybackFrameType frameType = LocalPlaybackFrameType.InvalidFrame;
			do
			{
				frameType = LocalFileGetNextFrame(cd, ref start, ref length, ref cameraNumber);
				if (frameType == LocalPlaybackFrameType.VideoFrame)
				{
					if (cd.LocalPlaybackBufferSize < start) return;
					// The frame time is read from bytes 7 to 10 of the frame's header.
					int headerStart = start - LOCAL_PLAYBACK_VIDEOHEADER_DATASIZE;
					cd.LocalPlaybackEndTime = LocalFileGetDateTime(cd.LocalPlaybackBuffer[headerStart + 7], cd.LocalPlaybackBuffer[headerStart + 8],
						cd.LocalPlaybackBuffer[headerStart + 9], cd.LocalPlaybackBuffer[headerStart + 10]);
					// Parsing stops at the first video frame whose time reaches the seek time. If
					// no frame reaches it, parsing ends at the end of the block or at an invalid
					// frame.
					if (cd.LocalPlaybackEndTime >= cd.LocalPlaybackSeekTime)
					{
						cd.LocalPlaybackCurrentPosition = start - LOCAL_PLAYBACK_VIDEOHEADER_DATASIZE;
						break;
					}
				}
			} while (frameType != LocalPlaybackFrameType.InvalidFrame
				&& cd.LocalPlaybackCurrentPosition < cd.LocalPlaybackBufferSize);
			// After a seek, audio is turned on again and playback returns to normal synchronized
			// speed.
			AudioInputEnable(cd.Video, true);
			LocalFileSetFastSpeed(cd, false);
		}
		/// <summary>
		/// Binary search over blocks begin to end. It checks the block header stored in the last
		/// LOCAL_PLAYBACK_BLOCK_HEADER_SIZE bytes of block begin+middle. For begin 0 and end 9,
		/// block 4 is checked; an earlier seek time continues with 0 to 4 and a later one with 5 to
		/// 9. It returns that block's start offset, or -1 when the marker is missing or the range
		/// can no longer shrink.
		/// </summary>
		private long LocalFileSeek2MBBlock(CameraData cd, Stream stream, int begin, int end, DateTime seekTime)
		{
			byte[] bytes = new byte[LOCAL_PLAYBACK_BLOCK_HEADER_SIZE];
			long streamPosition = -1;

			// After this absolute seek, the relative seek below lands at (begin + middle + 1) ×
			// LOCAL_PLAYBACK_BUFFER_SIZE − LOCAL_PLAYBACK_BLOCK_HEADER_SIZE.
			long position = stream.Seek(begin * LOCAL_PLAYBACK_BUFFER_SIZE, SeekOrigin.Begin);
			int middle = (end - begin) / 2;
			// We want to start at the next beginning of block containing the file header 
			// at which 
			// NOT starting at middle because that would put us in the middle of a record.
			position = ((middle + 1) * LOCAL_PLAYBACK_BUFFER_SIZE) - LOCAL_PLAYBACK_BLOCK_HEADER_SIZE;
			position = stream.Seek(position, SeekOrigin.Current);

			// Special case to avoid finding this block twice due rounding
			// of our large value being interpreted as a 32 bit variable.
			if (position > cd.LocalPlaybackFileSize)
			{
				position = stream.Seek(-3443L, SeekOrigin.End);
			}

			// Only bytes 1 to 3 of the marker are compared. The four-byte start time and end time
			// follow the marker directly.
			stream.Read(bytes, 0, 4);
			// We want to find a block header where we can pull out the times.
			if (bytes[1] == 0 && bytes[2] == 1 && bytes[3] == 0x6d)
			{
				byte[] startBytes = new byte[4];
				byte[] endBytes = new byte[4];
				stream.Read(startBytes, 0, 4);
				stream.Read(endBytes, 0, 4);
				int cmpValue = LocalFileCompareBlockTime(LocalFileGetDateTime(startBytes),
					LocalFileGetDateTime(endBytes), seekTime);
				if (cmpValue == 0)
				{
					return (begin + middle) * LOCAL_PLAYBACK_BUFFER_SIZE;
				}
				else if (cmpValue < 0 && begin != middle + begin)
				{
					streamPosition = LocalFileSeek2MBBlock(cd, stream, begin, middle + begin, seekTime);
				}
				else if (cmpValue > 0 && begin != end - middle)
				{
					streamPosition = LocalFileSeek2MBBlock(cd, stream, end - middle, end, seekTime);
				}
			}
			return streamPosition;
		}
		/// <summary>
		/// Determine if a time is within or between given start and end times.
		/// </summary>
		/// <param name="startTime"></param>
		/// <param name="endTime"></param>
		/// <param name="seekTime"></param>
		/// <returns>0 for within times, -1 for before the range, 1 for after the range.</returns>
		private int LocalFileCompareBlockTime(DateTime startTime, DateTime endTime, DateTime seekTime)
		{
			if (seekTime < startTime)
			{
				return -1;
			}
			if (seekTime > endTime)
			{
				return 1;
			}
			return 0;
		}
		#endregion

		/// <summary>
		/// Starts the playback thread only when none exists or the last one has ended. Before
		/// starting it, the method opens the file if no reader exists and builds a new
		/// single-renderer list in the shared _videoRenderList field, so every frame goes to that
		/// renderer.
		/// </summary>
		private void LocalFilePlaybackStartThread(Video video)
		{
			CameraData CD = GetCameraData(video);
			if (CD.LocalPlaybackBinReader == null)
			{
				PlaybackLocalFileOpen(video);
			}
			if (CD.LocalPlaybackThread == null || !CD.LocalPlaybackThread.IsAlive)
			{
                CD.Video = video;
				_videoRenderList = new System.Collections.Generic.List<VideoRenderer>();

                if (CD.EventHandlerControl == null)
                {
                    CD.EventHandlerControl = new LegacyEventHandlerControl(this, CD.Video);
                }
				CD.VideoRenderer = new VideoRenderer(CD.Video.DisplayHandle, CD.EventHandlerControl.Handle);
				CD.LocalPlaybackVideo = video;
				CD.LocalPlaybackVideoRenderer = CD.VideoRenderer;
				CD.LocalPlaybackVideoRenderer.SetSynchronizePlayback(true);
				_videoRenderList.Add(CD.LocalPlaybackVideoRenderer);
				// The block buffer is allocated once per camera and reused across restarts.
				if (CD.LocalPlaybackBuffer == null) CD.LocalPlaybackBuffer = new byte[LOCAL_PLAYBACK_BUFFER_SIZE];
				CD.LocalPlaybackRewind = false;
				CD.LocalPlaybackFrameStep = false;
				// Both events are set so that the new thread starts reading at once instead of
				// blocking in WaitAny.
				CD.LocalPlaybackFrameStepEvent.Set();
				CD.LocalPlaybackPlayEvent.Set();

				LocalPlaybackThreadObject threadObject = new LocalPlaybackThreadObject(CD, _videoRenderList);

				CD.LocalPlaybackThread = new Thread(new ParameterizedThreadStart(DoLocalFilePlayback));
				CD.LocalPlaybackThread.Name = "Local File Playback";
				CD.LocalPlaybackThread.Start(threadObject);
			}

		}
	}
}
