/*
 * Watches a set of devices for loss of reachability on a background thread. Devices are added with
 * MonitorDevice after start creates the thread. Every ten seconds the thread copies the monitored
 * list and tries a TCP connection to port 80 on each address; any device whose connection throws
 * is removed and passed in one list to DevicesOfflineDetected. Stop sets a flag and empties the
 * list, and the thread exits at the top of its next cycle. The list is guarded by locking on
 * itself because MonitorDevice, Stop and the checker thread all touch it.
 */
using System;
using System.Collections.Generic;

using System.Net.Sockets;
using System.Threading;

using FenvoBex.Hal;

namespace FenvoBex.Hal.Vendors.GE
{
    public class LegacyMv3CaddyDiscoveryDeviceStatusChecker
    {
        public delegate void StringHandler(String text);
        public delegate void NotificationHandler(List<Device> devices);
        public delegate void ExceptionHandler(Exception ex);

        private Thread _connectionStatusChecker;
        private List<Device> _devicesPresent = new List<Device>();
        /// <summary>
        /// Port probed on every device; only whether a TCP connection opens matters, and no data is
        /// exchanged.
        /// </summary>
        int _defaultWebserverPort = 80;
        /// <summary>
        /// Set by Stop on the caller's thread and read by the checker thread at the top of each
        /// cycle.
        /// </summary>
        bool _stopRequested;

        public StringHandler LogInfo;
        public ExceptionHandler Exception;
        public NotificationHandler DevicesOfflineDetected;

        public LegacyMv3CaddyDiscoveryDeviceStatusChecker()
        {
        }

        public void start()
        {
            // Cleared before the thread starts so that a restarted checker does not exit on its
            // first loop test.
            _stopRequested = false;
            _connectionStatusChecker = new Thread(CheckConnection);
            _connectionStatusChecker.IsBackground = true;
            _connectionStatusChecker.Name = "Mv3Caddy Device Present checker";
            _connectionStatusChecker.Start();
            string csEventMessage = string.Format("Mv3Caddy Discovery Present checker started");
            FireLogInfo(csEventMessage);
        }

        public void Stop()
        {
            _stopRequested = true;
            lock (_devicesPresent)
                _devicesPresent.Clear();
        }


        private void CheckConnection()
        {
            // Any exception escaping the loop ends the thread and is reported, wrapped, through
            // the Exception delegate.
            try
            {
                DoCheckConnection();
                _connectionStatusChecker = null;
            }
            catch (Exception ex)
            {
                FireException(new Exception("Mv3Caddy Device Present checker", ex));
            }
        }

        private void DoCheckConnection()
        {
            // The flag is tested once per cycle, so after Stop the thread can keep running through
            // the ten-second sleep plus the time to probe the current snapshot.
            while (!_stopRequested)
            {
                List<Device> offlines = new List<Device>();
                List<Device> snapshot;
                // Probing works on a copy so that slow connection attempts do not hold the lock
                // and block MonitorDevice or Stop.
                lock (_devicesPresent)
                    snapshot = new List<Device>(_devicesPresent);
                foreach (Device cm in snapshot)
                {
                    // Any exception from opening the connection counts as offline; a successful
                    // connection is closed straight away.
                    try
                    {
                        //ping
                        System.Net.Sockets.TcpClient tcpClient = new TcpClient(cm.Address, _defaultWebserverPort);
                        tcpClient.Close();
                    }
                    catch (Exception)
                    {
                        offlines.Add(cm);
                        string offlineMessage = "Mv3Caddy gone offline: " + cm.Address + " : " + cm.SerialNumber;
                        FireLogInfo(offlineMessage);
                    }
                }
                if (offlines.Count > 0)
                {
                    // Offline devices are dropped from the monitored list so each loss is reported
                    // once; a device is watched again only if MonitorDevice is called for it
                    // again.
                    lock (_devicesPresent)
                    {
                        foreach (Device cm in offlines)
                        {
                            _devicesPresent.Remove(cm);
                        }
                    }
                    // Raised on the checker thread after the lock is released.
                    FireDevicesOfflineDetected(offlines);
                }
                Thread.Sleep(10000);
            }
            FireLogInfo("Exiting Mv3Caddy Device Present checker");
        }
        public System.Net.IPEndPoint RemoteEndPoint(System.Net.Sockets.TcpClient client)
        {
            return client.Client.RemoteEndPoint as System.Net.IPEndPoint;
        }

        #region IMonitorDevices Members

        public void MonitorDevice(Device device)
        {
            lock (_devicesPresent)
                _devicesPresent.Add(device);
        }

        #endregion

        #region FireEvents
        protected void FireLogInfo(String text)
        {
            // Handlers run on whichever thread calls these, mostly the checker thread; nothing is
            // raised when no handler is attached.
            if (LogInfo != null)
                LogInfo(text);
        }

        protected void FireException(Exception ex)
        {
            if (Exception != null)
                Exception(ex);
        }
        void FireDevicesOfflineDetected(List<Device> devices)
        {
            if (DevicesOfflineDetected == null) return;
            DevicesOfflineDetected(devices);

        }
        #endregion

    }

}
