/*
 * Keeps the state of RTSP sessions, one per channel number, in a dictionary guarded by a single
 * lock object. The Add overloads build a session with a freshly generated SSRC and default times,
 * then store it, replacing whatever that channel held. Each getter and setter locks, checks the
 * channel, and then reads or changes the stored RtspSession in place. For a missing channel,
 * getters return a fallback value (null, DateTime.MinValue, uint.MaxValue or false) and setters do
 * nothing.
 */
using System;
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    /// <summary>
    /// Plain mutable record; RtspSessions changes fields on the stored instance rather than
    /// replacing it, so any reference held elsewhere sees those changes.
    /// </summary>
    public class RtspSession
    {
        public int ChannelNumber;
        public string SessionId;
        public string Uri;
        public bool IsLive;
        public DateTime VideoDateTime;
        public uint SenderSsrc;
        public DateTime LastSenderReportTimeAudio;
        public DateTime LastSenderReportTimeVideo;
        public bool IsPaused;
        public bool IsFrameNext;

        /// <summary>
        /// Paired NTP and RTP timestamps for video and audio; Add leaves all four at zero and no
        /// method here sets them.
        /// </summary>
        public ulong NtpTimeStampVideo;
        public uint RtpTimeStampVideo;
        public ulong NtpTimeStampAudio;
        public uint RtpTimeStampAudio;
    }

    public class RtspSessions
    {
        /// <summary>
        /// Every member that touches _sessionDictionary locks this object; the lock is reentrant,
        /// so Add can call ContainsChannel and Remove while already holding it.
        /// </summary>
        private object _locker = new object();
        private Dictionary<int, RtspSession> _sessionDictionary = new Dictionary<int, RtspSession>();
        public Dictionary<int, RtspSession> SessionDictionary
        {
            get { return _sessionDictionary; }
        }

        public void Add(int channelNumber, string sessionId, string url, bool isLive)
        {
            // DateTime.MinValue marks the video time as unset; SetVideoDateTime refuses that
            // value, so it cannot be written back later.
            Add(channelNumber, sessionId, url, isLive, DateTime.MinValue);
        }

        public void Add(int channelNumber, string sessionId, string url, bool isLive, DateTime videoDateTime)
        {
            var item = new RtspSession();
            item.ChannelNumber = channelNumber;
            item.SessionId = sessionId;
            item.Uri = url;
            item.IsLive = isLive;
            item.VideoDateTime = videoDateTime;
            // Each Add draws a new SSRC, so re-adding a channel gives it a different SSRC than
            // before.
            item.SenderSsrc = RtpUtils.GenerateSsrc();
            // Both report times start at DateTime.MinValue, the same value the getters return for
            // an unknown channel.
            item.LastSenderReportTimeAudio = DateTime.MinValue;
            item.LastSenderReportTimeVideo = DateTime.MinValue;
            item.IsPaused = false;
            item.IsFrameNext = false;
            Add(item);
        }

        public void Add(RtspSession session)
        {
            lock (_locker)
            {
                // Dictionary.Add throws on a duplicate key, so an existing entry is removed first;
                // adding channel 3 twice leaves only the second session.
                if (ContainsChannel(session.ChannelNumber)) { Remove(session.ChannelNumber); }
                _sessionDictionary.Add(session.ChannelNumber, session);
            }
        }

        public void Remove(int channelNumber)
        {
            lock (_locker)
            {
                _sessionDictionary.Remove(channelNumber);
            }
        }

        public string GetSessionId(int channelNumber)
        {
            lock (_locker)
            {
                if (!ContainsChannel(channelNumber)) { return null; }
                return _sessionDictionary[channelNumber].SessionId;
            }
        }

        public DateTime GetVideoDateTime(int channelNumber)
        {
            lock (_locker)
            {
                // A missing channel and a session still holding its unset time both return
                // DateTime.MinValue, so callers cannot tell them apart.
                if (!ContainsChannel(channelNumber)) { return DateTime.MinValue; }
                return _sessionDictionary[channelNumber].VideoDateTime;
            }
        }

        public void SetVideoDateTime(int channelNumber, DateTime videoDateTime)
        {
            // Checked before locking; a MinValue argument is ignored, so the stored time can only
            // move to real values.
            if (videoDateTime == DateTime.MinValue) { return; }
            lock (_locker)
            {
                if (!ContainsChannel(channelNumber)) { return; }
                var session = _sessionDictionary[channelNumber];
                session.VideoDateTime = videoDateTime;
            }
        }

        public uint GetSenderSsrc(int channelNumber)
        {
            lock (_locker)
            {
                // Returned when the channel has no session.
                if (!ContainsChannel(channelNumber)) { return uint.MaxValue; }
                return _sessionDictionary[channelNumber].SenderSsrc;
            }
        }

        public bool IsLive(int channelNumber)
        {
            lock (_locker)
            {
                if (!ContainsChannel(channelNumber)) { return false; }
                return _sessionDictionary[channelNumber].IsLive;
            }
        }

        public DateTime GetLastSenderReportTimeAudio(int channelNumber)
        {
            lock (_locker)
            {
                if (!ContainsChannel(channelNumber)) { return DateTime.MinValue; }
                return _sessionDictionary[channelNumber].LastSenderReportTimeAudio;
            }
        }

        public void SetLastSenderReportTimeAudio(int channelNumber, DateTime lastSenderReportTime)
        {
            lock (_locker)
            {
                // As in every setter here, an unknown channel is a silent no-op rather than an
                // error, so the write is simply lost.
                if (!ContainsChannel(channelNumber)) { return; }
                var session = _sessionDictionary[channelNumber];
                session.LastSenderReportTimeAudio = lastSenderReportTime;
            }
        }

        public DateTime GetLastSenderReportTimeVideo(int channelNumber)
        {
            lock (_locker)
            {
                if (!ContainsChannel(channelNumber)) { return DateTime.MinValue; }
                return _sessionDictionary[channelNumber].LastSenderReportTimeVideo;
            }
        }

        public void SetLastSenderReportTimeVideo(int channelNumber, DateTime lastSenderReportTime)
        {
            lock (_locker)
            {
                if (!ContainsChannel(channelNumber)) { return; }
                var session = _sessionDictionary[channelNumber];
                session.LastSenderReportTimeVideo = lastSenderReportTime;
            }
        }

        public bool GetPaused(int channelNumber)
        {
            lock (_locker)
            {
                if (!ContainsChannel(channelNumber)) { return false; }
                return _sessionDictionary[channelNumber].IsPaused;
            }
        }

        public void SetPaused(int channelNumber, bool paused)
        {
            lock (_locker)
            {
                if (!ContainsChannel(channelNumber)) { return; }
                var session = _sessionDictionary[channelNumber];
                session.IsPaused = paused;
            }
        }

        public bool GetFrameNext(int channelNumber)
        {
            lock (_locker)
            {
                if (!ContainsChannel(channelNumber)) { return false; }
                return _sessionDictionary[channelNumber].IsFrameNext;
            }
        }

        public void SetFrameNext(int channelNumber, bool frameNext)
        {
            lock (_locker)
            {
                if (!ContainsChannel(channelNumber)) { return; }
                var session = _sessionDictionary[channelNumber];
                session.IsFrameNext = frameNext;
            }
        }

        public bool ContainsChannel(int channelNumber)
        {
            lock (_locker)
            {
                return _sessionDictionary.ContainsKey(channelNumber);
            }
        }
    }
}
