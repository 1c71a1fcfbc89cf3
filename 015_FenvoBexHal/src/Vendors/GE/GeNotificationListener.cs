/*
 * Accepts TCP connections from GE devices on a background thread and hands each one to a
 * GeDriverNotificationHandler, passing that handler's notifications, log text and errors out
 * through this class's delegates. Start stores the port and launches the thread. The loop polls
 * Pending every 10 ms, so the flag set by Stop is checked between accepts. A failure while binding
 * or accepting ends the thread and is reported through Exception, wrapped with a message.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Net;


namespace FenvoBex.Hal.Vendors.GE
{
    public class GeNotificationListener
    {
        #region Members

        TcpListener _listener;
        Thread _listenerThread;
        int _port;
        /// <summary>
        /// Set by Stop and read by the listen loop; once it is true, the loop exits, the socket is
        /// stopped and the thread reference is cleared.
        /// </summary>
        bool _stopRequested;
        public static bool IsListenerStarted = false;

        #endregion

        #region Events

        public delegate void ExceptionHandler(Exception ex);
        public ExceptionHandler Exception;

        public delegate void NotificationBytesHandler(Notification notification);
        public NotificationBytesHandler NotificationReceived;

        public delegate void StringHandler(string text);
        public StringHandler LogInfo;

        #endregion

        #region Methods

        public void Start(int port)
        {
            _port = port;
            _stopRequested = false;
            _listenerThread = new Thread(Listen);
            // A background thread does not keep the process alive if Stop is never called.
            _listenerThread.IsBackground = true;
            _listenerThread.Name = "Ge Notification Listener";
            _listenerThread.Start();
        }

        public void Stop()
        {
            // Takes effect later: the socket closes only after the loop next checks the flag,
            // within about 10 ms when no connection is pending.
            _stopRequested = true;
        }

        #region Threading

        private void Listen()
        {
            try
            {
                DoListen();
            }
            catch (SocketException ex)
            {
                // A SocketException, such as the port already being in use, gets a localized
                // message; any other exception gets a fixed one.
                FireException(new Exception(CoordinatorText.GetText(TextId.GeDeviceNotificationPortErrorMessage), ex));
            }
            catch (Exception ex)
            {
                FireException(new Exception("Notification listener exception", ex));
            }
        }

        private void DoListen()
        {
            _listener = new TcpListener(IPAddress.Any, _port);
            _listener.Start();
            
            string logInfo = string.Format("GE Sym/Legacy notification listener started on port {0}", _port);
            FireLogInfo(logInfo);

            while (!_stopRequested)
            {
                // Pending is polled instead of blocking in AcceptTcpClient, so the loop can notice
                // the stop flag.
                if (_listener.Pending())
                {
                    // Each accepted client gets its own handler; the listener keeps no reference
                    // to it, only the subscriptions that forward its events.
                    GeDriverNotificationHandler handler = new GeDriverNotificationHandler(_listener.AcceptTcpClient());
                    handler.Exception += new GeDriverNotificationHandler.ExceptionHandler(NotificationExceptionHandler);
                    handler.LogInfo += new GeDriverNotificationHandler.StringHandler(FireLogInfo);
                    handler.NotificationReceived += new GeDriverNotificationHandler.NotificationHandler(NotificationReceivedHandler);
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

        #region Notification Sink

        /// <summary>
        /// Puts the device endpoint in the message so a failure can be traced to its device.
        /// </summary>
        void NotificationExceptionHandler(IPEndPoint deviceAddress, Exception ex)
        {
            string text = string.Format("GE Sym/Legacy notification handler exception (device address: {0})", deviceAddress);
            FireException(new Exception(text, ex));
        }

        void NotificationReceivedHandler(Notification notification)
        {
            FireNotificationReceived(notification);
        }

        #endregion

        #endregion

        #region FireEvents

        /// <summary>
        /// Each Fire method calls its delegate only when something is subscribed; with no
        /// subscriber, the event is dropped silently.
        /// </summary>
        private void FireException(Exception ex)
        {
            if (null == Exception)
                return;
            Exception(ex);
        }

        private void FireLogInfo(string text)
        {
            if (null == LogInfo)
                return;
            LogInfo(text);
        }

        private void FireNotificationReceived(Notification notification)
        {
            if (null == NotificationReceived)
                return;
            NotificationReceived(notification);
        }

        #endregion
    }
}
