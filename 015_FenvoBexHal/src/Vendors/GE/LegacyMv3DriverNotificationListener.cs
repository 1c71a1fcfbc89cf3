/*
 * Accepts TCP connections on a port and hands each one to its own
 * LegacyMv3DriverNotificationHandler, relaying that handler's exceptions, log text and
 * notifications through this class's public delegates. Start stores the port, clears the stop flag
 * and launches a background thread. That thread binds, polls for pending connections until Stop
 * sets the flag, and then closes the socket. Failures on the thread, such as a failed bind, reach
 * Exception wrapped in a new exception rather than reaching the caller of Start.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace FenvoBex.Hal.Vendors.GE
{
    public class LegacyMv3DriverNotificationListener
    {
        private TcpListener _listener;
        private Thread _listenerThread;
        private int _port;
        /// <summary>
        /// Written by Stop and read by the accept loop; Start clears it so a stopped listener can
        /// be started again.
        /// </summary>
        private bool _stopRequested = false;
        public static bool IsListenerStarted = false;

        public ExceptionHandler Exception;
        public StringHandler LogInfo;
        public NotificationBytesHandler NotificationReceived;

        public void Start(int port)
        {
            _port = port;
            _stopRequested = false;
            _listenerThread = new Thread(Listen);
            // A background thread, so a running listener does not keep the process alive on exit.
            _listenerThread.IsBackground = true;
            _listenerThread.Name = "Ge Notification Listener";
            _listenerThread.Start();
        }

        public void Stop()
        {
            // Only raises the flag; the loop notices it within about one 10 ms sleep and then
            // closes the socket itself.
            _stopRequested = true;
        }

        #region Shared listener thread

        private void Listen()
        {
            try
            {
                DoListen();
            }
            catch (Exception ex)
            {
                FireException(new Exception("Ge notification listener exception", ex));
            }
        }

        private void DoListen()
        {
            _listener = new TcpListener(IPAddress.Any, _port);
            _listener.Start();

            var text = String.Format("GE Sym/Legacy notification listener started on port {0}", _port);
            FireLogInfo(text);

            while (!_stopRequested)
            {
                // Pending lets the loop re-check the stop flag instead of blocking inside
                // AcceptTcpClient.
                if (_listener.Pending())
                {
                    var handler = new LegacyMv3DriverNotificationHandler(_listener.AcceptTcpClient());
                    // Each handler's events are routed here before it starts, and its exceptions
                    // gain the device address on the way.
                    handler.Exception += NotificationExceptionHandler;
                    handler.LogInfo += FireLogInfo;
                    handler.NotificationReceived += NotificationReceivedHandler;
                    handler.Start();
                }
                else
                {
                    Thread.Sleep(10);
                }
            }

            _listener.Stop();

            FireLogInfo("GE Sym/Legacy notification listener stopped");
            _listenerThread = null;
        }

        #endregion

        private void NotificationExceptionHandler(IPEndPoint deviceAddress, Exception ex)
        {
            var text = String.Format("GE Sym/Legacy notification handler exception (device address: {0})", deviceAddress);
            FireException(new Exception(text, ex));
        }

        private void NotificationReceivedHandler(Notification notification)
        {
            FireNotificationReceived(notification);
        }

        #region Event invocation

        /// <summary>
        /// Each Fire method skips the call when no delegate is subscribed.
        /// </summary>
        private void FireException(Exception ex)
        {
            if (Exception == null)
                return;

            Exception(ex);
        }

        private void FireLogInfo(string text)
        {
            if (LogInfo == null)
                return;

            LogInfo(text);
        }

        private void FireNotificationReceived(Notification notification)
        {
            if (NotificationReceived == null)
                return;

            NotificationReceived(notification);
        }

        #endregion

        #region Event handler delegates

        public delegate void ExceptionHandler(Exception ex);

        public delegate void NotificationBytesHandler(Notification notification);

        public delegate void StringHandler(string text);

        #endregion
    }
}
