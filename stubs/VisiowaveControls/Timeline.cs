// Stand-in of the Visiowave timeline control (XVWTIMELINELib): holds the clips a storage query gave it, a
// position, markers and a play rate. Times are the recorder's "MM/dd/yyyy HH:mm:ss.ffffffUTC" strings.
using System;
using System.Collections.Generic;
using System.Linq;
using VisiowaveControls;

namespace XVWTIMELINELib
{
    public delegate void _IVWTimeLineEvents_LeftMarkerReachedEventHandler(string LeftMarker);
    public delegate void _IVWTimeLineEvents_RightMarkerReachedEventHandler(string RightMarker);

    public class VWTimeLineClass
    {
        private class Source
        {
            public int Id;
            public string Name;
            public int Fps;
            public int Port;
            public string Session;
        }

        private readonly List<Source> _sources = new List<Source>();
        private readonly List<Tvn40Recorder.Clip> _clips = new List<Tvn40Recorder.Clip>();
        private DateTime _position;
        private DateTime _positionSince = DateTime.UtcNow;
        private int _rate;
        private int _playRate = 1;
        private string _leftMarker = string.Empty;
        private string _rightMarker = string.Empty;

        public event _IVWTimeLineEvents_LeftMarkerReachedEventHandler LeftMarkerReached;
        public event _IVWTimeLineEvents_RightMarkerReachedEventHandler RightMarkerReached;

        public string TimeZone { get; set; }

        public void AddQueryResultsEx(string server, int port, int tunnelPort, int queryId, string a, string b, string c)
        {
            foreach (Tvn40Recorder.Clip clip in Queries.ClipsOf(queryId))
            {
                _clips.Add(clip);
                if (!_sources.Any(s => s.Name == clip.SourceName && s.Fps == clip.Fps))
                    _sources.Add(new Source { Id = _sources.Count + 1, Name = clip.SourceName, Fps = clip.Fps, Port = port, Session = server + "/" + clip.SourceName });
            }
            if (_clips.Count > 0 && _position == DateTime.MinValue)
                _position = _clips.Min(x => x.Start);
        }

        public void Clear()
        {
            _sources.Clear();
            _clips.Clear();
            _position = DateTime.MinValue;
            _rate = 0;
        }

        public int GetNumberOfSources() { return _sources.Count; }
        public int GetSourceId(int index) { return _sources[index].Id; }
        public string GetName(int sourceId) { return _sources.First(s => s.Id == sourceId).Name; }
        public int GetFPS(int sourceId) { return _sources.First(s => s.Id == sourceId).Fps; }
        public int GetPort(int sourceId) { return _sources.First(s => s.Id == sourceId).Port; }
        public string GetSession(int sourceId) { return _sources.First(s => s.Id == sourceId).Session; }

        public string GetMinStart() { return _clips.Count == 0 ? string.Empty : Tvn40Recorder.Format(_clips.Min(c => c.Start)); }
        public string GetMaxEnd() { return _clips.Count == 0 ? string.Empty : Tvn40Recorder.Format(_clips.Max(c => c.End)); }
        public string GetLeftMarker() { return _leftMarker; }
        public void SetLeftMarker(string marker) { _leftMarker = marker; }
        public void SetRightMarker(string marker) { _rightMarker = marker; }

        public string GetCurrentPosition()
        {
            return Tvn40Recorder.Format(Position);
        }

        private DateTime Position
        {
            get { return _position.AddSeconds((DateTime.UtcNow - _positionSince).TotalSeconds * _rate); }
        }

        public int Seek(string time)
        {
            DateTime? at = Tvn40Recorder.ParseTime(time);
            if (at == null || _clips.Count == 0)
                return 1;
            _position = at.Value;
            _positionSince = DateTime.UtcNow;
            if (_clips.Count > 0 && _position <= _clips.Min(c => c.Start))
                LeftMarkerReached?.Invoke(time);
            if (_clips.Count > 0 && _position >= _clips.Max(c => c.End))
                RightMarkerReached?.Invoke(time);
            return 0;
        }

        /// <summary>Plays at the rate SetPlayRate gave (1x by default).</summary>
        public int Play(int mode) { _position = Position; _positionSince = DateTime.UtcNow; _rate = _playRate; return 0; }
        public void Pause() { _position = Position; _positionSince = DateTime.UtcNow; _rate = 0; }
        public void SetPlayRate(int numerator, int denominator) { _position = Position; _positionSince = DateTime.UtcNow; _playRate = denominator == 0 ? 0 : numerator / denominator; if (_rate != 0) _rate = _playRate; }
        /// <summary>One frame (1/30 s) in the direction of the play rate.</summary>
        public void Step() { Pause(); _position = _position.AddSeconds((_playRate < 0 ? -1.0 : 1.0) / 30); }
        public void Zoom(int level) { }
    }
}
