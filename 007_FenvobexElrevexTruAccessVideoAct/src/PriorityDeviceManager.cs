/*
 * Wraps a HalFacade so a caller can connect to one device and receive its video-command,
 * video-state and export-progress callbacks through this class's own events. Reading
 * GlobalHALInstance builds a facade and wires its HAL events to private handlers, which re-raise
 * them to whoever subscribed here. GetDeviceInstance connects a Device built from the given
 * settings through the held facade, or builds one if none is held. CloseCameraConnection
 * disconnects that device, detaches the handlers and clears both the device and the facade, so the
 * next GetDeviceInstance starts with a fresh facade.
 */
using System;
using FenvoBex.Hal;
namespace Fenvobex.Elrevex.TruAccess.VideoActivexControl
{
    class PriorityDeviceManager
    {
        #region Private Member Variable
        /// <summary>
        /// Set by GetDeviceInstance to the device last connected and cleared by
        /// CloseCameraConnection, which uses it to decide whether there is a connection to close;
        /// it starts as an unconfigured Device rather than null.
        /// </summary>
        Device livedevice = new Device();
        private HalFacade halInstance = null;
        String liveCameraPool = string.Empty;
        /// <summary>
        /// Backing delegates for the three public events; each holds the combined subscriber list
        /// and is null when nobody is subscribed, which the raising handlers check before invoking.
        /// </summary>
        private CommandVideoCompletedEventHandler CommandVideoCompletedEventHandlerPriority = null;
        private VideoStateChangedEventHandler VideoStateChangedEventHandlerPriority = null;
        private ExportProgressEventHandler ExportProgressEventHandlerPriority = null;

        #endregion

        #region Public Delegates

        public delegate void CommandVideoCompletedEventHandler(Video video, Command command);
        public delegate void VideoStateChangedEventHandler(Video video);
        public delegate void ExportProgressEventHandler(Video video, int percentComplete);

        #endregion

        #region Public events
        public event CommandVideoCompletedEventHandler CommandVideoCompletedEvent
        {
            add
            {
                // Delegate.Combine treats a null first argument as empty, so the first subscriber
                // becomes the whole list; Delegate.Remove gives null again once the last
                // subscriber leaves.
                CommandVideoCompletedEventHandlerPriority = (CommandVideoCompletedEventHandler)Delegate.Combine(CommandVideoCompletedEventHandlerPriority, value);
            }
            remove
            {
                CommandVideoCompletedEventHandlerPriority = (CommandVideoCompletedEventHandler)Delegate.Remove(CommandVideoCompletedEventHandlerPriority, value);
            }
        }

        public event VideoStateChangedEventHandler VideoStateChangedEvent
        {
            add
            {
                VideoStateChangedEventHandlerPriority = (VideoStateChangedEventHandler)Delegate.Combine(VideoStateChangedEventHandlerPriority, value);
            }
            remove
            {
                VideoStateChangedEventHandlerPriority = (VideoStateChangedEventHandler)Delegate.Remove(VideoStateChangedEventHandlerPriority, value);
            }
        }

        public event ExportProgressEventHandler ExportProgressEvent
        {
            add
            {
                ExportProgressEventHandlerPriority = (ExportProgressEventHandler)Delegate.Combine(ExportProgressEventHandlerPriority, value);
            }
            remove
            {
                ExportProgressEventHandlerPriority = (ExportProgressEventHandler)Delegate.Remove(ExportProgressEventHandlerPriority, value);
            }
        }
        #endregion

        #region Public Property
        public HalFacade GlobalHALInstance
        {
            get
            {
                // Each read builds a new facade and overwrites halInstance, so reading the
                // property twice gives two facades, each with its own set of handlers from this
                // class.
                halInstance = new HalFacade();
                halInstance.DeviceConnected += new HalFacade.DeviceConnectedHandler(facade_DeviceConnected);
                halInstance.DeviceDisconnected += new HalFacade.DeviceDisconnectedHandler(facade_DeviceDisconnected);
                halInstance.CommandVideoCompleted += new DeviceDriver.CommandVideoCompletedHandler(facade_CommandVideoCompleted);
                halInstance.VideoStateChanged += new HalFacade.VideoHandler(halInstance_VideoStateChanged);
                halInstance.ExportProgress += new HalFacade.ProgressHandler(halInstance_ExportProgress);
                return halInstance;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Gets the device instance.
        /// </summary>
        /// <param name="ipAddress">The ip address.</param>
        /// <param name="port">The port.</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="password">The password.</param>
        /// <returns></returns>
        public Device GetDeviceInstance(string ipAddress, int port, string userName, string password, DeviceType deviceType)
        {
            // A new Device replaces the previous one on each call, so only the most recently
            // connected device is remembered for CloseCameraConnection.
            livedevice = new Device();
            livedevice.Address = ipAddress;
            livedevice.UserName = userName;
            livedevice.Password = password;
            livedevice.Port = port;
            livedevice.Type = deviceType;
            // Builds the facade if GlobalHALInstance was not read first or CloseCameraConnection
            // cleared it.
            (halInstance ?? GlobalHALInstance).ConnectSync(livedevice);
            // The same object handed to ConnectSync is returned, so the caller and this class
            // share it.
            return livedevice;
        }
        /// <summary>
        /// Closes the camera connection.
        /// </summary>
        public void CloseCameraConnection()
        {
            if (livedevice != null)
            {
                // The device is disconnected before the handlers are detached, so callbacks raised
                // during the disconnect can still reach this class's subscribers.
                halInstance.DisconnectSync(livedevice);
                // Removing with a freshly created delegate works because delegates compare equal
                // by target and method.
                halInstance.DeviceConnected -= new HalFacade.DeviceConnectedHandler(facade_DeviceConnected);
                halInstance.DeviceDisconnected -= new HalFacade.DeviceDisconnectedHandler(facade_DeviceDisconnected);
                halInstance.CommandVideoCompleted -= new DeviceDriver.CommandVideoCompletedHandler(facade_CommandVideoCompleted);
                halInstance.VideoStateChanged -= new HalFacade.VideoHandler(halInstance_VideoStateChanged);
                livedevice = null;
                // Clearing the facade makes the next GetDeviceInstance build a new one through
                // GlobalHALInstance.
                halInstance = null;
            }
        }

        #endregion
        #region Event Handler
        /// <summary>
        /// Connection and disconnection notifications are subscribed to but not acted on.
        /// </summary>
        void facade_DeviceConnected(Device device, ConnectionType connectionType)
        {
        }

        void facade_DeviceDisconnected(Device device, ConnectionType connectionType)
        {
        }

        /// <summary>
        /// Forwards the facade's callback to this class's CommandVideoCompletedEvent subscribers
        /// with the same arguments.
        /// </summary>
        void facade_CommandVideoCompleted(Video video, Command command)
        {
            if (CommandVideoCompletedEventHandlerPriority != null)
            {
                CommandVideoCompletedEventHandlerPriority(video, command);
            }
        }

        void halInstance_VideoStateChanged(Video video)
        {
            if (VideoStateChangedEventHandlerPriority != null)
            {
                VideoStateChangedEventHandlerPriority(video);
            }
        }

        void halInstance_ExportProgress(Video video, int percentComplete)
        {
            // Progress reports with a null video are dropped rather than forwarded;
            // percentComplete is passed through unchanged.
            if (video != null && ExportProgressEventHandlerPriority != null)
            {
                     ExportProgressEventHandlerPriority(video, percentComplete);
             }
        }

        #endregion
    }
}
