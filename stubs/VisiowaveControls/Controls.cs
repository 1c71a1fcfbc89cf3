// Stand-ins of the Visiowave COM controls (equipment manager, storage access, events, plug-ins, remote update),
// with the members the 015 Visiowave driver calls. Each talks to the in-process Tvn40Recorder of its Server.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VisiowaveControls;

namespace VisiowaveControls
{
    /// <summary>Connection properties every control shares; Status 2 is connected, 0 disconnected.</summary>
    public abstract class RecorderSession
    {
        public virtual string Server { get; set; }
        public virtual int Port { get; set; }
        public virtual int TunnelPort { get; set; }
        public virtual int Blocking { get; set; }
        public virtual int TimeOut { get; set; }
        public virtual int Status { get; protected set; }
        protected Tvn40Recorder Recorder;

        public virtual int Connect()
        {
            Recorder = Tvn40Recorder.Find(Server);
            Status = Recorder == null ? 0 : 2;
            return Recorder == null ? -1 : 0;
        }

        public virtual void Disconnect()
        {
            Recorder = null;
            Status = 0;
        }

        protected Tvn40Recorder Connected
        {
            get
            {
                if (Recorder == null)
                    throw new InvalidOperationException("Not connected to " + Server);
                return Recorder;
            }
        }

        public virtual string ExtractString(string Parameter, string Parameters)
        {
            return Tvn40Recorder.Value(Parameter, Parameters);
        }

        public virtual int ExtractInteger(string Parameter, string Parameters)
        {
            int value;
            return int.TryParse(Tvn40Recorder.Value(Parameter, Parameters), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        public virtual double ExtractNumber(string Parameter, string Parameters)
        {
            double value;
            return double.TryParse(Tvn40Recorder.Value(Parameter, Parameters), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        public virtual int ExtractBoolean(string Parameter, string Parameters)
        {
            string value = Tvn40Recorder.Value(Parameter, Parameters);
            return value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase) ? 1 : 0;
        }
    }
}

namespace VWVIDEOEQUIPMENTMANAGERCONTROLLERLib
{
    public enum VwSessionStatus
    {
        VwSessionStatusDisconnected = 0,
        VwSessionStatusConnecting = 1,
        VwSessionStatusConnected = 2
    }

    public interface VWVideoEquipmentManagerCtrl
    {
        int Status { get; }
        int Connect();
        void Disconnect();
        void SetNetworkConfig(string config);
    }

    /// <summary>
    /// In this stub the controller classes derive from the managed RecorderSession base, whereas
    /// coclass types with the Class suffix that the type library importer (tlbimp) generates have
    /// no managed base class and forward each member to the registered COM component.
    /// </summary>
    public class VWVideoEquipmentManagerCtrlClass : RecorderSession, VWVideoEquipmentManagerCtrl
    {
        public string GetSystemInfos() { return Connected.SystemInfos + " szDateTime=\"" + Tvn40Recorder.Format(DateTime.UtcNow + Connected.ClockOffset) + "\""; }
        public string GetDiskInfos() { return Connected.DiskInfos; }
        public string GetNetworkAdapterInfos() { return Connected.NetworkAdapterInfos; }
        public string GetSystemHealthStats() { return Connected.SystemHealthStats; }
        public string GetUptime() { return Connected.Uptime; }
        public void SoftReboot() { Connected.Reboots++; }
        public int AcknowledgeAlarm(string alarm) { Connected.AcknowledgedAlarms.Add(alarm); return 0; }
        public void SetNetworkConfig(string config) { Connected.NetworkCommands.Add(config); }
    }
}

namespace VWSTORAGEACCESSCONTROLLERLib
{
    public enum ConnectionStatus
    {
        vwDiscntd = 0,
        vwCnting = 1,
        vwCntd = 2
    }

    public interface VWStorageAccessCtrl
    {
        string Server { get; set; }
        int Port { get; set; }
        int TunnelPort { get; set; }
        int Blocking { get; set; }
        int TimeOut { get; set; }
        int Status { get; }
        int Connect();
        void Disconnect();
        int SourcesQuery();
        int DatabaseQuery(string where);
        int AlarmLogQuery(string sourceName, int fps);
        string GetNext(int queryId);
        void ReleaseQuery(int queryId);
        string ExtractString(string Parameter, string Parameters);
        void Erase(string sourceName, int fps, string startDate, string endDate);
        void RemoveAlarmByInterval(string sourceName, int fps, string alarmName, string startDate, string endDate);
        void SetMetaData(string sourceName, int fps, string startDate, string endDate, string data);
    }

    public class VWStorageAccessCtrlClass : RecorderSession, VWStorageAccessCtrl
    {
        private string _lastError = string.Empty;

        public int SourcesQuery()
        {
            return Queries.Add(Connected.Clips.Select(c => c.SourceName + "|" + c.Fps).Distinct()
                .Select(s => string.Format("SourceName=\"{0}\",Fps=\"{1}\"", s.Split('|')[0], s.Split('|')[1])));
        }

        public int DatabaseQuery(string where)
        {
            List<Tvn40Recorder.Clip> clips = Connected.Query(where);
            return Queries.Add(clips.Select(Tvn40Recorder.Row), clips);
        }

        public int AlarmLogQuery(string sourceName, int fps)
        {
            return Queries.Add(Connected.AlarmLog.Where(a => a.SourceName == sourceName)
                .Select(a => string.Format("Name=\"{0}\",SpanStartDate=\"{1}\",SpanEndDate=\"{2}\"", a.Name, Tvn40Recorder.Format(a.Start), Tvn40Recorder.Format(a.End))));
        }

        public int MetaDataLogQuery(string sourceName, int fps)
        {
            Dictionary<string, string> keys;
            return Queries.Add(Connected.MetaData.TryGetValue(sourceName + "|" + fps, out keys)
                ? new[] { string.Join(",", keys.Select(k => string.Format("{0}=\"{1}\"", k.Key, k.Value))) } : new string[0]);
        }

        public string GetNext(int queryId) { return Queries.Next(queryId); }
        public void ReleaseQuery(int queryId) { Queries.Release(queryId); }
        public string GetLastError() { return _lastError; }

        public long GetRecordingSize(string sourceName, int fps, string startDate, string endDate)
        {
            return Connected.Query(string.Format("SourceName=\"{0}\",StartDate=\"{1}\",EndDate=\"{2}\"", sourceName, startDate, endDate))
                .Sum(c => (long)(c.End - c.Start).TotalSeconds * 10000);
        }

        /// <summary>Writes the clips of the interval to the file (the recorder renders nothing; the file lists them).</summary>
        public int RemoteCopy(string sourceName, int fps, string fileName, string startDate, string endDate)
        {
            var rows = Connected.Query(string.Format("SourceName=\"{0}\",StartDate=\"{1}\",EndDate=\"{2}\"", sourceName, startDate, endDate)).Select(Tvn40Recorder.Row).ToList();
            if (rows.Count == 0)
                return 1;
            System.IO.File.WriteAllLines(fileName, rows);
            return 0;
        }

        public void Erase(string sourceName, int fps, string startDate, string endDate)
        {
            DateTime? start = Tvn40Recorder.ParseTime(startDate), end = Tvn40Recorder.ParseTime(endDate);
            Connected.Clips.RemoveAll(c => c.SourceName == sourceName && (start == null || c.Start >= start) && (end == null || c.End <= end));
        }

        /// <summary>Removes the alarms of the source whose name matches the pattern (* = any text) within the interval.</summary>
        public void RemoveAlarmByInterval(string sourceName, int fps, string alarmName, string startDate, string endDate)
        {
            DateTime? start = Tvn40Recorder.ParseTime(startDate), end = Tvn40Recorder.ParseTime(endDate);
            var pattern = new System.Text.RegularExpressions.Regex("^" + System.Text.RegularExpressions.Regex.Escape(alarmName).Replace("\\*", ".*") + "$");
            Connected.AlarmLog.RemoveAll(a => a.SourceName == sourceName && pattern.IsMatch(a.Name) && (start == null || a.Start >= start) && (end == null || a.End <= end));
        }

        /// <summary>Writes the name="value" pairs of data into the metadata log of the source and fps.</summary>
        public void SetMetaData(string sourceName, int fps, string startDate, string endDate, string data)
        {
            Dictionary<string, string> keys;
            if (!Connected.MetaData.TryGetValue(sourceName + "|" + fps, out keys))
                Connected.MetaData[sourceName + "|" + fps] = keys = new Dictionary<string, string>();
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(data ?? string.Empty, "(\\w+)=\"([^\"]*)\""))
                keys[m.Groups[1].Value] = m.Groups[2].Value;
        }
    }
}

namespace VWEVENTCONTROLLERLib
{
    public delegate void _IVWEventCtrlEvents_EventExEventHandler(string bstrEvent, string bstrData);

    /// <summary>Event bus session: events the recorder signals reach EventEx for the names subscribed.</summary>
    public class VWEventCtrlClass
    {
        private readonly List<string> _subscriptions = new List<string>();
        private Tvn40Recorder _recorder;
        private int _status;

        public event _IVWEventCtrlEvents_EventExEventHandler EventEx;

        public virtual string Server { get; set; }
        public virtual int Port { get; set; }
        public virtual int TunnelPort { get; set; }
        public virtual int Blocking { get; set; }
        public virtual int TimeOut { get; set; }
        public virtual int Status { get { return _status; } }

        public virtual int Connect()
        {
            _recorder = Tvn40Recorder.Find(Server);
            if (_recorder == null)
                return -1;
            _recorder.EventSignalled += Received;
            _status = 2;
            return 0;
        }

        public virtual void Disconnect()
        {
            if (_recorder != null)
                _recorder.EventSignalled -= Received;
            _recorder = null;
            _status = 0;
        }

        private void Received(string name, string data)
        {
            bool wanted;
            lock (_subscriptions)
                wanted = _subscriptions.Any(s => s == name || (s.EndsWith("*") && name.StartsWith(s.TrimEnd('*'))));
            if (wanted)
                EventEx?.Invoke(name, data);
        }

        public virtual int Subscribe(string bstrEvent) { lock (_subscriptions) _subscriptions.Add(bstrEvent); return _subscriptions.Count; }
        public virtual int SubscribeEx(string bstrEvent, string bstrHost) { return Subscribe(bstrEvent); }
        public virtual int SubscribeWildcards(string bstrEvent) { return Subscribe(bstrEvent); }
        public virtual void Unsubscribe(int lEventId) { lock (_subscriptions) if (lEventId > 0 && lEventId <= _subscriptions.Count) _subscriptions[lEventId - 1] = string.Empty; }
        public virtual void Signal(string bstrEvent) { _recorder?.Signal(bstrEvent, string.Empty); }
        public virtual void SignalEx(string bstrEvent, string bstrData) { _recorder?.Signal(bstrEvent, bstrData); }
        public virtual int Rehash() { return 0; }
        public virtual int GetId() { return GetHashCode(); }
        public virtual string GetServers() { return Server; }
        public virtual string ExtractString(string Parameter, string Parameters) { return Tvn40Recorder.Value(Parameter, Parameters); }
        public virtual int ExtractInteger(string Parameter, string Parameters) { int v; int.TryParse(Tvn40Recorder.Value(Parameter, Parameters), out v); return v; }
        public virtual double ExtractNumber(string Parameter, string Parameters) { double v; double.TryParse(Tvn40Recorder.Value(Parameter, Parameters), NumberStyles.Float, CultureInfo.InvariantCulture, out v); return v; }
        public virtual int ExtractBoolean(string Parameter, string Parameters) { string v = Tvn40Recorder.Value(Parameter, Parameters); return v == "1" || v.Equals("true", StringComparison.OrdinalIgnoreCase) ? 1 : 0; }
    }
}

namespace VWPLUGINCONTROLLERLib
{
    public interface IVWPluginCtrl
    {
        string Server { get; set; }
        int Port { get; set; }
        int TunnelPort { get; set; }
        int Blocking { get; set; }
        int TimeOut { get; set; }
        int Connect();
        void Disconnect();
        string GetConfig();
    }

    /// <summary>Plug-in configuration of the recorder (region-of-interest settings).</summary>
    public class VWPluginCtrlClass : IVWPluginCtrl
    {
        private Tvn40Recorder _recorder;
        public string Server { get; set; }
        public int Port { get; set; }
        public int TunnelPort { get; set; }
        public int Blocking { get; set; }
        public int TimeOut { get; set; }
        public int Connect() { _recorder = Tvn40Recorder.Find(Server); return _recorder == null ? 0 : 2; }
        public void Disconnect() { _recorder = null; }
        public string GetConfig() { return _recorder == null ? string.Empty : _recorder.PluginConfiguration; }
    }
}

namespace VWREMOTEUPDATECONTROLLERLib
{
    public interface VWRUClient
    {
        string Server { get; set; }
        int Port { get; set; }
        int DataPort { get; set; }
        int Blocking { get; set; }
        int Timeout { get; set; }
        void Connect();
        void Disconnect();
        int Download(string file);
        int Update(string file);
        string GetErrorText(int error);
    }

    /// <summary>Firmware update session: accepts an existing update file.</summary>
    public class VWRUClientClass : VWRUClient
    {
        private Tvn40Recorder _recorder;
        public string Server { get; set; }
        public int Port { get; set; }
        public int DataPort { get; set; }
        public int Blocking { get; set; }
        public int Timeout { get; set; }
        public void Connect() { _recorder = Tvn40Recorder.Find(Server); }
        public void Disconnect() { _recorder = null; }
        public int Download(string file) { return _recorder != null && System.IO.File.Exists(file) ? 0 : 1; }
        public int Update(string file) { if (_recorder == null) return 2; _recorder.Reboots++; return 0; }
        public string GetErrorText(int error) { return error == 0 ? string.Empty : error == 1 ? "File not found" : "Not connected"; }
    }
}
