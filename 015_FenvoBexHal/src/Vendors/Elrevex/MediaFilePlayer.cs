/*
 * Plays media files through VideoRenderer instances and gives one background thread to each
 * FilePlay call, whose work is a single call to VideoRenderer.FilePlay. Every later control call
 * finds the entry for a filename through GetThreadObject and forwards the request to that entry's
 * renderer; when nothing matches, the call does nothing, and IsPlaying returns false. The entry
 * list is the only state the calls share. FileClose removes an entry, after which the other
 * methods no longer know that filename.
 */
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.IO;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public class MediaFilePlayer
    {
        /// <summary>
        /// Kept in the order FilePlay added them; lookups scan from the front, so with duplicate
        /// filenames the earliest entry is always the one controlled.
        /// </summary>
        private List<MediaFileThreadObject> _mediaFileThreadObjectList = new List<MediaFileThreadObject>();
        /// <summary>
        /// One playback: it ties a filename to its renderer and worker thread, and is passed as the
        /// thread's start argument.
        /// </summary>
        private class MediaFileThreadObject
        {
            private int _channel = -1;
            private MediaFilePlayer _mediaFilePlayer = null;
            private VideoRenderer _videoRenderer = null;
            private string _filename = null;
            private Thread _mediaFileThread = null;

            public MediaFilePlayer MediaFilePlayer
            {
                get { return _mediaFilePlayer; }
                set { _mediaFilePlayer = value; }
            }

            public VideoRenderer VideoRenderer
            {
                get { return _videoRenderer; }
                set { _videoRenderer = value; }
            }

            public string Filename
            {
                get { return _filename; }
                set { _filename = value; }
            }

            public int Channel
            {
                get { return _channel; }
                set { _channel = value; }
            }

            public Thread MediaFileThread
            {
                get { return _mediaFileThread; }
                set { _mediaFileThread = value; }
            }
        }

        /// <summary>
        /// The channel is the list count before this entry is added: playing A gives 0 and B gives
        /// 1; after A is closed the count is 1, so playing C also gets 1.
        /// </summary>
        public void FilePlay(string filename, VideoRenderer videoRenderer)
        {
            var mediaFileThreadObject = new MediaFileThreadObject();
            mediaFileThreadObject.MediaFilePlayer = this;
            mediaFileThreadObject.VideoRenderer = videoRenderer;
            mediaFileThreadObject.Filename = filename;
            mediaFileThreadObject.Channel = _mediaFileThreadObjectList.Count;

            var mediaFileThread = new Thread(MediaFileThread_DoWork);
            mediaFileThreadObject.MediaFileThread = mediaFileThread;
            mediaFileThread.Start(mediaFileThreadObject);
            // The entry is added only after Start, so until this line runs, the new thread may
            // already be playing while lookups for this filename still find nothing.
            _mediaFileThreadObjectList.Add(mediaFileThreadObject);
        }

        public void FileEnableAudio(string filename, bool enableAudio)
        {
            var mediaFileThreadObject = GetThreadObject( filename );
            if( mediaFileThreadObject == null )
            {
                return;
            }

            var videoRenderer = mediaFileThreadObject.VideoRenderer;
            videoRenderer.FileEnableAudio( enableAudio );
        }

        public void FileClose(string filename)
        {
            var mediaFileThreadObject = GetThreadObject(filename);
            if( mediaFileThreadObject == null )
            {
                return;
            }

            var videoRenderer = mediaFileThreadObject.VideoRenderer;
            videoRenderer.FileClose();

            // Removal comes after the renderer is closed; afterwards IsPlaying returns false and
            // the other controls ignore this filename.
            _mediaFileThreadObjectList.Remove(mediaFileThreadObject);
        }

        public void FilePause(string filename)
        {
            var mediaFileThreadObject = GetThreadObject(filename);
            if( mediaFileThreadObject == null )
            {
                return;
            }

            var videoRenderer = mediaFileThreadObject.VideoRenderer;
            videoRenderer.FilePause();
        }

        public void FileUnpause(string filename)
        {
            var mediaFileThreadObject = GetThreadObject(filename);
            if( mediaFileThreadObject == null )
            {
                return;
            }

            var videoRenderer = mediaFileThreadObject.VideoRenderer;
            videoRenderer.FileUnpause();
        }

        public void FileSeek(string filename, int seekSeconds)
        {
            var mediaFileThreadObject = GetThreadObject(filename);
            if( mediaFileThreadObject == null )
            {
                return;
            }

            var videoRenderer = mediaFileThreadObject.VideoRenderer;
            videoRenderer.FileSeek(seekSeconds);
        }

        public void FileRewind(string filename, float speed)
        {
            var mediaFileThreadObject = GetThreadObject(filename);
            if (mediaFileThreadObject == null)
            {
                return;
            }

            var videoRenderer = mediaFileThreadObject.VideoRenderer;
            videoRenderer.FileRewind(speed);
        }

        public void FileFastForward(string filename, float speed)
        {
            var mediaFileThreadObject = GetThreadObject(filename);
            if (mediaFileThreadObject == null)
            {
                return;
            }

            var videoRenderer = mediaFileThreadObject.VideoRenderer;
            videoRenderer.FileFastForward(speed);
        }

        public void FileFramePrevious(string filename)
        {
            var mediaFileThreadObject = GetThreadObject(filename);
            if( mediaFileThreadObject == null )
            {
                return;
            }

            var videoRenderer = mediaFileThreadObject.VideoRenderer;
            videoRenderer.FileFramePrevious();
        }

        public void FileFrameNext(string filename)
        {
            var mediaFileThreadObject = GetThreadObject(filename);
            if( mediaFileThreadObject == null )
            {
                return;
            }

            var videoRenderer = mediaFileThreadObject.VideoRenderer;
            videoRenderer.FileFrameNext();
        }

        /// <summary>
        /// True only while the worker thread is still inside VideoRenderer.FilePlay; a finished
        /// thread, a missing entry or no thread all give false.
        /// </summary>
        public bool IsPlaying(string filename)
        {
            var mediaFileThreadObject = GetThreadObject(filename);
            if( mediaFileThreadObject == null )
            {
                return false;
            }

            var mediaFileThread = mediaFileThreadObject.MediaFileThread;
            if( mediaFileThread == null )
            {
                return false;
            }

            if( mediaFileThread.IsAlive )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// File.OpenRead throws for a missing or unreadable file, and that exception reaches the
        /// caller.
        /// </summary>
        public bool FileAuthenticate(string filename)
        {
            var fileStream = File.OpenRead(filename);
            var fileStreamBuffer = new byte[10];

            // Seeking ten bytes before the end throws IOException when the file is shorter than
            // ten bytes.
            fileStream.Seek(-10, SeekOrigin.End);
            fileStream.Read(fileStreamBuffer, 0, 10);
            fileStream.Close();

            // All ten trailing bytes are decoded as ASCII and compared ordinally, which is
            // case-sensitive, against a fixed marker; any difference returns false.
            if( string.CompareOrdinal(Encoding.ASCII.GetString(fileStreamBuffer), "Lorreria") != 0 )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs on the worker thread; the argument is always the MediaFileThreadObject that
        /// FilePlay passed to Start.
        /// </summary>
        private static void MediaFileThread_DoWork(object mediaFileThreadObject)
        {
            var tmp = mediaFileThreadObject as MediaFileThreadObject;
            var videoRenderer = tmp.VideoRenderer;
            var filename = tmp.Filename;
            
            videoRenderer.FilePlay(filename , 1);
        }

        /// <summary>
        /// Ordinal, case-sensitive linear scan that returns null when nothing matches;
        /// string.CompareOrdinal treats two nulls as equal, so a null filename matches an entry
        /// stored with a null name.
        /// </summary>
        private MediaFileThreadObject GetThreadObject(string filename)
        {
            foreach( var mediaFileThreadObject in _mediaFileThreadObjectList )
            {
                if( string.CompareOrdinal( mediaFileThreadObject.Filename , filename ) == 0 )
                {
                    return mediaFileThreadObject;
                }
            }

            return null;
        }
    }
}
