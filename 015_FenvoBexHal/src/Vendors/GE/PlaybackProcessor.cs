/*
 * Runs one background thread that, while not paused, pulls a frame through RequestFrame, passes
 * non-null bytes on to RequestPlayback and then sleeps PlaybackInterval milliseconds.
 * StartPlayback and StopPlayback share a lock and the thread handle. PausePlayback only resets the
 * event, so the loop blocks at its next turn. Stop sets a flag and then the event, so a paused
 * thread wakes and exits.
 */
using System;
using System.Threading;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Paces playback: every PlaybackInterval milliseconds it asks the driver for the next frame
    /// (RequestFrame) and hands any bytes it gets back for display (RequestPlayback).
    /// </summary>
    public class PlaybackProcessor
    {
        public delegate void ExceptionHandler(Exception ex);

        public event FrameRequestHandler RequestFrame;
        public event PlaybackRequestHandler RequestPlayback;
        public event ExceptionHandler Exception;

        private Thread _thread;
        private readonly ManualResetEvent _running = new ManualResetEvent(false);
        private volatile bool _stopRequested;

        /// <summary>
        /// Time between two frame requests, in milliseconds.
        /// </summary>
        public int PlaybackInterval { get; set; }

        public void StartPlayback()
        {
            lock (this)
            {
                // Clearing the stop flag before setting the event lets a thread that is still
                // alive keep running instead of ending; a new thread starts only when none is
                // alive.
                _stopRequested = false;
                _running.Set();
                if (_thread == null || !_thread.IsAlive)
                {
                    _thread = new Thread(Run) { IsBackground = true, Name = "GE playback processor" };
                    _thread.Start();
                }
            }
        }

        public void PausePlayback()
        {
            _running.Reset();
        }

        public void StopPlayback()
        {
            lock (this)
            {
                // The event is set after the flag so a paused thread wakes from WaitOne, sees the
                // stop and returns. The join waits at most 2 seconds and is skipped when called
                // from the worker itself, which would otherwise wait on its own end.
                _stopRequested = true;
                _running.Set();
                Thread thread = _thread;
                _thread = null;
                if (thread != null && thread != Thread.CurrentThread)
                {
                    thread.Join(2000);
                }
            }
        }

        private void Run()
        {
            while (true)
            {
                _running.WaitOne();
                if (_stopRequested)
                {
                    return;
                }
                try
                {
                    byte[] bytes = null;
                    FrameRequestHandler requestFrame = RequestFrame;
                    if (requestFrame != null)
                    {
                        requestFrame(out bytes);
                    }
                    PlaybackRequestHandler requestPlayback = RequestPlayback;
                    if (bytes != null && requestPlayback != null)
                    {
                        requestPlayback(ref bytes);
                    }
                }
                catch (Exception ex)
                {
                    // A failing handler is reported through Exception, and the loop goes on with
                    // the next frame.
                    ExceptionHandler handler = Exception;
                    if (handler != null)
                    {
                        handler(ex);
                    }
                }
                if (_stopRequested)
                {
                    return;
                }
                // An interval of 0 or below becomes 1 ms: 0 would loop without pause and -1 would
                // sleep forever.
                Thread.Sleep(Math.Max(PlaybackInterval, 1));
            }
        }
    }
}
