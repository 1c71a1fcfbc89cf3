using System;
using System.Linq;
using System.Threading;

namespace FenvoBex.Hal
{
    public class AutoDiscoveryListenerBase
    {
        public delegate void DevicePresentHandler(Device device);

        protected Thread _listeningThread;
        protected bool _listenerEnabled = false;

        protected string _address;
        protected int _port;

        //Event raised whenever a device sends an announcement message
        public event DevicePresentHandler DevicePresent;

        public void ListenerStop()
        {
            // Cleared before the join so the listening loop can see it and finish.
            _listenerEnabled = false;
            if (_listeningThread != null)
            {
                // Waits with no timeout, so this returns only once the listening thread ends;
                // calling it from that thread blocks forever.
                _listeningThread.Join();
            }
        }

        #region MessageHandler
        /// <summary>
        /// Passes a device announced on the network on to the subscribers
        /// </summary>
        /// <param name="device">The device as transmitted on the network,
        ///                      it may not represent the device state</param>
        protected void MessageHandler_DevicePresent(Device device)
        {
            FireDevicePresent(device);
        }
        #endregion

        //Event raised whenever listener encounters an exception
        public event ExceptionHandler Exception;
        public delegate void ExceptionHandler(Exception exception);
        
        public void FireDevicePresent(Device device)
        {
            // With no subscribers the device is dropped.
            if (DevicePresent == null)
                return;

            // Handlers run synchronously on the calling thread, and an exception thrown by one
            // propagates to the caller.
            this.DevicePresent(device);
        }

        protected void MessageHandler_Exception(Exception ex)
        {
            FireException(ex);
        }

        protected void FireException(Exception ex)
        {
            if (Exception == null) return;

            Exception(ex);
        }
    }
}
