using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Threading;

namespace FenvoBex.Hal
{
    // the facade for the Hal dll implementation
    public class HalFacade
    {
        // indicates whether the device connection status should be kept track of using auto discovery packets
        private bool _connectionStatusCheckEnabled = false;

        // time interval (seconds) of acceptable interval of auto discovery messages received
        // to indicate that the device is connected
        private const int TimeOutInSeconds = 8;

        // the thread that checks connection status of devices that uses auto discovery packets
        private Thread _connectionStatusCheckThread;

        // the thread that processes driver device discovery
        private Thread _processDiscoveredDevicesThread;

        // devices that are discovered since the last processed time
        private List<Device> _justDiscoveredDevices = new List<Device>();

        // devices that are lost since the last processed time
        private List<Device> _justLostDevices = new List<Device>();

        // lock object to ensure thread safety
        private object _discoveryLock = new object();

        // store the dispatcher thread to be used by finally all events
        private Dispatcher _dispatcher;

        // path of the Hal log file (no logging when empty)
        private string _halLogFilepath;

        // common default auto discovery listeners
        private AutoDiscoveryListenerMulticast _listenerMulticast;
        /// <summary>
        /// The TCP and UDP listeners, like the multicast one above, are created on first need by
        /// DiscoveryCommonDefaultStart and then reused, so their event handlers are attached only
        /// once. DiscoveryCommonDefaultStop stops them but keeps the objects for the next start.
        /// </summary>
        private AutoDiscoveryListenerTCP _listenerTcp;
        private AutoDiscoveryListenerUDP _listenerUdp;

        /// <summary>
        /// Stays null until the SupportedDeviceTypes setter stores an array. While it is null, the
        /// getter builds a fresh list on every read.
        /// </summary>
        private DeviceType[] _supportedDeviceTypes;

        /// <summary>
        /// Drivers keyed by the device they serve, filled by GetDeviceDriverWithoutConnecting.
        /// Whether a device is in this dictionary decides whether GetDeviceDriver must connect it.
        /// DisconnectSync, SyncDeviceLogin, a failed ConnectSync and DeviceDriverShutdown take
        /// entries out.
        /// </summary>
        private DeviceDriverDictionary _knownDeviceDrivers = new DeviceDriverDictionary();
        /// <summary>
        /// Notification listener drivers. NotificationsStart keeps one per device when the device
        /// needs polling, and otherwise shares one per device type.
        /// </summary>
        private DeviceDriverDictionary _knownNotificationListeners = new DeviceDriverDictionary();
        /// <summary>
        /// Discovery drivers, looked up by device type so that each type is started once and then
        /// reused by later DiscoveryStart calls.
        /// </summary>
        private DeviceDriverDictionary _knownDiscoveryDrivers = new DeviceDriverDictionary();
        /// <summary>
        /// Builds a driver for a device's type. CreateDeviceDriver, GetDeviceConnectUi and
        /// DeviceTypesHavingDrivers call it, and DoDispose disposes it after every driver has been
        /// shut down.
        /// </summary>
        private DeviceDriverFactory _deviceDriverFactory = new DeviceDriverFactory();

        /// <summary>
        /// Devices currently seen by discovery, each with the DateTime that
        /// ProcessConnectionStatusCheck treats as its last report. Both background threads read
        /// copies of it, and ConnectionStatusCheckStop empties it.
        /// </summary>
        private DevicesPresent _devicesPresent = new DevicesPresent();

        private TimeSpan _localRecordingTimeoutSpan = new TimeSpan(0, 0, 5);

        public HalFacade()
        {
            // Dispatcher.CurrentDispatcher returns the constructing thread's dispatcher, creating
            // one if that thread has none. Every event is therefore delivered on the thread that
            // built the facade unless the Dispatcher property is replaced later.
            _dispatcher = Dispatcher.CurrentDispatcher;
        }

        /// <summary>
        /// Start monitoring auto discovery messages (and raise new events as needed)
        /// </summary>
        public void ConnectionStatusCheckStart()
        {
            // Makes a second start a no-op. Without this guard, another pair of threads would poll
            // the same queues and registry and report each change twice.
            if (_connectionStatusCheckEnabled)
            {
                return;
            }

            _connectionStatusCheckEnabled = true;

            // Both threads loop only while _connectionStatusCheckEnabled is true. Marking them as
            // background threads lets the process exit without waiting for them.
            _connectionStatusCheckThread = new Thread(ProcessConnectionStatusCheck);
            _connectionStatusCheckThread.Name = "Hal Auto Status Checker - ProcessConnectionStatusCheck";
            _connectionStatusCheckThread.IsBackground = true;
            _connectionStatusCheckThread.Start();

            // This thread turns the found and lost queues into DevicesPresentChanged events, while
            // the thread above drops devices that have gone quiet.
            _processDiscoveredDevicesThread = new Thread(ProcessDiscoveredDevices);
            _processDiscoveredDevicesThread.Name = "Hal Auto Status Checker - ProcessDiscoveredDevices";
            _processDiscoveredDevicesThread.IsBackground = true;
            _processDiscoveredDevicesThread.Start();
        }

        /// <summary>
        /// Process the newly discovered and lost devices in one event occurrance
        /// </summary>
        private void ProcessDiscoveredDevices()
        {
            // The loop ends within about a second after ConnectionStatusCheckStop clears the flag,
            // because every pass ends in the one-second sleep in the finally block.
            while (_connectionStatusCheckEnabled)
            {
                try
                {
                    // A continue inside the try block still runs the finally block, so an idle
                    // pass also sleeps one second. Changes are therefore reported as one batch at
                    // most about once a second instead of being polled in a tight loop.
                    if (_justDiscoveredDevices.Count == 0 && _justLostDevices.Count == 0)
                    {
                        continue;
                    }
                    List<Device> driverDevicesPresent;
                    List<Device> driverdevicesNotPresent;

                    // copy the list object to minimize lock time
                    lock (_discoveryLock)
                    {
                        // Copying and clearing inside the same lock means a device queued by
                        // Driver_DevicesPresentDetected or Driver_DevicesPresentNotDetected during
                        // this pass lands in the next batch rather than disappearing between the
                        // copy and the clear.
                        driverDevicesPresent = new List<Device>(_justDiscoveredDevices);
                        _justDiscoveredDevices.Clear();
                        driverdevicesNotPresent = new List<Device>(_justLostDevices);
                        _justLostDevices.Clear();
                    }

                    // Read outside the lock directly from the registry. The present list can
                    // therefore already reflect changes that were queued after the copy above and
                    // will only be reported as found or lost in the next batch.
                    List<Device> allDevicesPresent = new List<Device>(_devicesPresent.All.Keys);

                    // fire changed devices present event
                    FireDevicesPresentChanged(allDevicesPresent, driverDevicesPresent, driverdevicesNotPresent);
                }
                catch (Exception ex)
                {
                    // A failure here goes to the Exception event and the loop carries on, so one
                    // bad pass does not stop later batches. FireDevicesPresentChanged already
                    // catches its own handler errors.
                    FireException(ex);
                }
                finally
                {
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// Check if connection is alive by using auto discovery packets
        /// </summary>
        private void ProcessConnectionStatusCheck()
        {
            // Reused across passes and cleared after each removal batch, so it only ever holds the
            // devices that timed out in the current pass.
            List<Device> removedDevices = new List<Device>();
            while (_connectionStatusCheckEnabled)
            {
                // make copy of object to minimize the time locked
                Dictionary<Device, DateTime> allDevicesPresent = null;
                try
                {
                    // The copy keeps the loop below from iterating the live registry while
                    // discovery events change it. A copy that fails is logged as a warning and
                    // retried after the usual two-second wait.
                    allDevicesPresent = new Dictionary<Device, DateTime>(_devicesPresent.All);

                }
                catch (Exception)
                {
                    FireLogWarning("Error While Accessing Devices Present");
                    Thread.Sleep(2000);
                    continue;
                }

                if (allDevicesPresent == null)
                {
                    Thread.Sleep(2000);
                    continue;
                }

                // With nothing present there is nothing to time out. The thread waits the same two
                // seconds as a full pass.
                if (allDevicesPresent.Count == 0)
                {
                    Thread.Sleep(2000);
                    continue;
                }

                // look for devices that aren't sending auto discovery packets anymore - most likely they've been disconnected
                foreach (Device device in allDevicesPresent.Keys)
                {
                    // Devices whose status checking is None are dropped from the registry on their
                    // first pass without going into removedDevices. No lost event is ever queued
                    // for them.
                    if (device.Capabilities.AutoDiscoverableStatusChecking == StatusCheckingType.None)
                    {
                        _devicesPresent.RemoveDevicesNotPresent(new List<Device> { device });
                        continue;
                    }
                    //Custom checking will be handled by corresponding driver or UI
                    else if (device.Capabilities.AutoDiscoverableStatusChecking == StatusCheckingType.Custom)
                    {
                        // Devices with Custom checking stay in the registry untouched. This loop
                        // never times them out, so whatever does the custom check must remove
                        // them.
                        continue;
                    }
                    else
                    {
                        // The stored time is compared with the local clock (DateTime.Now). The age
                        // is therefore measured from the time recorded by the registry.
                        DateTime discoveredTime = allDevicesPresent[device];
                        TimeSpan timeSpan = DateTime.Now - discoveredTime;
                        //Calc a longer time for cleaning when connected devices number is increased.Every 50 increased, 1 corresponding second is added.
                        //This is a fix for connection testing issue when Site has more 500 connected devices.
                        int timeoutToClean = TimeOutInSeconds + allDevicesPresent.Count / 50;
                        // The comparison is strictly greater and uses fractional seconds. With 120
                        // devices, a device last seen 10.0 s ago is kept, and one seen 10.1 s ago
                        // is removed.
                        if (timeSpan.TotalSeconds > timeoutToClean)
                        {
                            removedDevices.Add(device);
                        }
                    }
                }
                if (removedDevices.Count > 0)
                {
                    // Removes the timed-out devices from the registry, then queues them as lost so
                    // the other thread reports them in its next batch.
                    // Driver_DevicesPresentNotDetected calls RemoveDevicesNotPresent again with
                    // the same list before queueing.
                    _devicesPresent.RemoveDevicesNotPresent(removedDevices);
                    Driver_DevicesPresentNotDetected(removedDevices);
                    removedDevices.Clear();
                }

                // A pass runs about every two seconds. With the 8 s timeout, a device that falls
                // silent is removed on the first pass at which its age exceeds 8 s, which comes 8
                // to 10 s after its last report.
                Thread.Sleep(2000);
            }

        }

        /// <summary>
        /// Stop monitoring auto discovery messages 
        /// </summary>
        public void ConnectionStatusCheckStop()
        {
            // Stopping twice is harmless: once the flag is false, later calls return before
            // touching the threads or the registry.
            if (!_connectionStatusCheckEnabled)
            {
                return;
            }
            // Clearing the flag lets both loops finish their current pass. Join waits at most 20 s
            // per thread, and Stop continues after that timeout whether or not the thread has
            // ended.
            _connectionStatusCheckEnabled = false;
            _connectionStatusCheckThread.Join(20000);
            _processDiscoveredDevicesThread.Join(20000);

            // clear final device lists
            List<Device> lastDeviceList = new List<Device>(_devicesPresent.All.Keys);
            // The snapshot is taken before clearing so that every device that was present can
            // still be reported as lost in the event below.
            _devicesPresent.Clear();

            // fire event to remove all present devices
            FireDevicesPresentChanged(new List<Device>(), new List<Device>(), lastDeviceList);
        }

        /// <summary>
        /// Notification event that the Hal object is in the process of connecting a device
        /// </summary>
        public event DeviceConnectingHandler DeviceConnecting;
        /// <summary>
        /// Handlers may set Cancel on the CancelEventArgs. Because the dispatcher call is
        /// synchronous, the driver can read the flag as soon as FireDeviceConnecting returns.
        /// </summary>
        public delegate void DeviceConnectingHandler(Device device, ConnectionType connectionType, CancelEventArgs e);

        /// <summary>
        /// Fire async Hal.DeviceConnecting event
        /// </summary>
        /// <param name="device">The device the event is for</param>
        private void FireDeviceConnecting(Device device, ConnectionType connectionType, CancelEventArgs e)
        {
            try
            {
                // Every Fire method follows this pattern. With no subscribers, it returns without
                // touching the dispatcher. Otherwise Dispatcher.Invoke runs the handlers on the
                // dispatcher thread and blocks the raising thread (usually a driver thread) until
                // they return. An exception from a handler comes back through Invoke, is wrapped
                // with the event name, and goes to the Exception event instead of back into the
                // driver.
                if (DeviceConnecting == null)
                {
                    return;
                }
                // Relays driver.DeviceConnecting, which CreateDeviceDriver subscribes to this
                // method. The same CancelEventArgs object is passed on, so a Cancel set by a
                // handler is the one the driver sees.
                _dispatcher.Invoke(DeviceConnecting, device, connectionType, e);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.DeviceConnecting event", ex));
            }
        }

        /// <summary>
        /// Notification event that the Hal object successfully connected a device
        /// </summary>
        public event DeviceConnectedHandler DeviceConnected;
        public delegate void DeviceConnectedHandler(Device device, ConnectionType connectionType);

        /// <summary>
        /// Fire async Hal.DeviceConnected event
        /// </summary>
        /// <param name="device">The device the event is for</param>
        private void FireDeviceConnected(Device device, ConnectionType connectionType)
        {
            try
            {
                if (DeviceConnected == null)
                {
                    return;
                }
                // Relays driver.DeviceConnected straight from CreateDeviceDriver's subscription,
                // with the driver's Device and the connection type unchanged.
                _dispatcher.Invoke(DeviceConnected, device, connectionType);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.DeviceConnected event", ex));
            }
        }

        /// <summary>
        /// Notification event indicating the device has been disconnected
        /// </summary>
        public event DeviceDisconnectedHandler DeviceDisconnected;
        public delegate void DeviceDisconnectedHandler(Device device, ConnectionType connectionType);

        /// <summary>
        /// Fire async Hal.DeviceDisconnected event
        /// </summary>
        /// <param name="device">The device the event is for</param>
        private void FireDeviceDisconnected(Device device, ConnectionType connectionType)
        {
            try
            {
                if (DeviceDisconnected == null)
                {
                    return;
                }
                // Fed by Device_Disconnected, which maps the sending driver to its Device. This
                // call uses the timeout overload, so the raising thread waits at most one second
                // for the dispatcher before giving up on delivery.
                _dispatcher.Invoke(DeviceDisconnected, new TimeSpan(0, 0, 1), device, connectionType);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.DeviceDisconnected event", ex));
            }
        }

        /// <summary>
        /// Notification event that the Hal object is in the process of opening a video
        /// </summary>
        public event VideoOpeningHandler VideoOpening;
        /// <summary>
        /// Like DeviceConnecting, this passes a CancelEventArgs so handlers can tell the driver to
        /// cancel opening the video.
        /// </summary>
        public delegate void VideoOpeningHandler(Video video, ConnectionType connectionType, CancelEventArgs e);

        /// <summary>
        /// Fire async Hal.VideoOpening event
        /// </summary>
        /// <param name="video">The video the event is for</param>
        private void FireVideoOpening(Video video, ConnectionType connectionType, CancelEventArgs e)
        {
            try
            {
                if (VideoOpening == null)
                {
                    return;
                }
                // Relays driver.VideoOpening and passes the driver's CancelEventArgs object
                // through unchanged.
                _dispatcher.Invoke(VideoOpening, video, connectionType, e);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.VideoOpening event", ex));
            }
        }

        /// <summary>
        /// Notification event indicating that the Hal object successfully opened a video
        /// </summary>
        public event VideoOpenedHandler VideoOpened;
        public delegate void VideoOpenedHandler(Video video, ConnectionType connectionType);

        /// <summary>
        /// Fire async Hal.VideoOpened event
        /// </summary>
        /// <param name="video">The video the event is for</param>
        private void FireVideoOpened(Video video, ConnectionType connectionType)
        {
            try
            {
                if (VideoOpened == null)
                {
                    return;
                }
                // Relays driver.VideoOpened, with the handlers running on the dispatcher thread
                // before the driver continues.
                _dispatcher.Invoke(VideoOpened, video, connectionType);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.VideoOpened event", ex));
            }
        }

        /// <summary>
        /// Notification event indicating that the Hal object has closed a video
        /// </summary>
        public event VideoClosedHandler VideoClosed;
        public delegate void VideoClosedHandler(Video Video, ConnectionType connectionType);

        /// <summary>
        /// Fire async Hal.VideoClosed event
        /// </summary>
        /// <param name="video">The video the event is for</param>
        private void FireVideoClosed(Video video, ConnectionType connectionType)
        {
            try
            {
                if (VideoClosed == null)
                {
                    return;
                }
                // Relays driver.VideoClosed. The Video argument is the same object the caller
                // passed to VideoClose, or whichever Video the driver reports.
                _dispatcher.Invoke(VideoClosed, video, connectionType);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.VideoClosed event", ex));
            }
        }

        /// <summary>
        /// Notification event indicating that the Hal object has tested connection to a Device and weather the device was connected or not
        /// </summary>
        public event DeviceExceptionHandler ConnectionTested;
        /// <summary>
        /// This delegate shape is used by ConnectionTested. Its Exception argument carries the
        /// test's error, which the driver supplies.
        /// </summary>
        public delegate void DeviceExceptionHandler(Device device, Exception ex);

        /// <summary>
        /// Fire async Hal.ConnectionTested event
        /// </summary>
        /// <param name="device">The device the event is for</param>
        /// <param name="ex">The error of the connection test, if any</param>
        private void FireConnectionTested(Device device, Exception ex)
        {
            try
            {
                if (ConnectionTested == null)
                {
                    return;
                }
                // Fed by Device_ConnectionTested, which writes a log line and maps the sending
                // driver to its Device before calling here.
                _dispatcher.Invoke(ConnectionTested, device, ex);
            }
            catch (Exception fireException)
            {
                FireException(new Exception("Exception while handling a Hal.ConnectionTested event", fireException));
            }
        }

        /// <summary>
        /// Notification event indicating that a Completed command action has finished
        /// </summary>
        public event CommandHandler CommandCompleted;
        /// <summary>
        /// Shared by CommandCompleted, whose handlers receive the Device rather than the driver
        /// that raised the event.
        /// </summary>
        public delegate void CommandHandler(Device device, Command command);

        /// <summary>
        /// Fire async Hal.CommandCompleted event
        /// </summary>
        /// <param name="device">The device the event is for</param>
        /// <param name="command">The Completed command that is being called</param>
        private void FireCommandCompleted(Device device, Command command)
        {
            try
            {
                if (CommandCompleted == null)
                {
                    return;
                }
                // Fed by Device_CommandCompleted, which logs the command name first.
                _dispatcher.Invoke(CommandCompleted, device, command);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.CommandCompleted event", ex));
            }
        }

        /// <summary>
        /// Notification event indicating that a Completed command action has finished
        /// </summary>
        public event DeviceDriver.CommandVideoCompletedHandler CommandVideoCompleted;
        /// <summary>
        /// Fire async Hal.CommandVideoCompleted event
        /// </summary>
        /// <param name="video">The video the event is for</param>
        /// <param name="commandType">The Completed command that is being called</param>
        public void FireCommandVideoCompleted(Video video, Command commandType)
        {
            try
            {
                if (CommandVideoCompleted == null)
                {
                    return;
                }
                // Public, and also called by Device_CommandVideoCompleted. The event uses the
                // delegate type declared on DeviceDriver, so both share one signature.
                _dispatcher.Invoke(CommandVideoCompleted, video, commandType);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.CommandVideoCompleted event", ex));
            }
        }

        /// <summary>
        /// Notification event indicating that the Hal object has failed to 'Completed command' the Video
        /// </summary>
        public event DeviceDriver.CommandVideoFailedHandler CommandVideoFailed;
        /// <summary>
        /// Fire async Hal.CommandVideoFailed event
        /// </summary>
        /// <param name="video">The video the event is for</param>
        public void FireCommandVideoFailed(Video video, Command commandType, string errorMessage)
        {
            try
            {
                if (CommandVideoFailed == null)
                {
                    return;
                }
                // The driver's error message is passed to handlers unchanged, alongside the video
                // and the command.
                _dispatcher.Invoke(CommandVideoFailed, video, commandType, errorMessage);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.CommandVideoFailed event", ex));
            }
        }

        /// <summary>
        /// Notifiation event indicating that the time of the video has changed
        /// </summary>
        public event VideoTimeHandler VideoTimeChanged;
        /// <summary>
        /// Shared by VideoTimeChanged only, and carries the time the video should now show.
        /// </summary>
        public delegate void VideoTimeHandler(Video video, DateTime time);

        /// <summary>
        /// Fire async Hal.VideoTimeChanged event
        /// </summary>
        /// <param name="video">The video the event is for</param>
        /// <param name="time">The new time that should be displayed by the video</param>
        private void FireVideoTimeChanged(Video video, DateTime time)
        {
            try
            {
                if (VideoTimeChanged == null)
                {
                    return;
                }
                // Relays driver.VideoTimeChanged. Because this call is synchronous, the driver's
                // thread waits until every handler has run on the dispatcher thread.
                _dispatcher.Invoke(VideoTimeChanged, video, time);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.VideoTimeChanged event", ex));
            }
        }

        /// <summary>
        /// Notification event indicating that the video state has changed
        /// </summary>
        public event VideoHandler VideoStateChanged;
        /// <summary>
        /// Reused by VideoStateChanged, BandwidthChanged, StreamSelectedChanged and AudioChanged,
        /// so a handler written for one can be attached to any of them.
        /// </summary>
        public delegate void VideoHandler(Video video);

        /// <summary>
        /// Fire async Hal.VideoStateChanged event
        /// </summary>
        /// <param name="video">The video the event is for</param>
        private void FireVideoStateChanged(Video video)
        {
            try
            {
                if (VideoStateChanged == null)
                {
                    return;
                }
                // Relays driver.VideoStateChanged with the video only; handlers read the new state
                // from the Video object itself.
                _dispatcher.Invoke(VideoStateChanged, video);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.VideoStateChanged event", ex));
            }
        }

        /// <summary>
        /// Notification event indicating that the Hal object has changed the Video bandwidth
        /// </summary>
        public event VideoHandler BandwidthChanged;
        /// <summary>
        /// Fire async Hal.BandwidthChanged event
        /// </summary>
        /// <param name="video">The video the event is for</param>
        private void FireBandwidthChanged(Video video)
        {
            try
            {
                if (BandwidthChanged == null)
                {
                    return;
                }
                // Relays driver.BandwidthChanged, raised by drivers after BandwidthSetLow or
                // BandwidthSetHigh or when they change the stream themselves.
                _dispatcher.Invoke(BandwidthChanged, video);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.BandwidthChanged event", ex));
            }
        }

        /// <summary>
        /// Notification event indicating that the Hal object has changed the selected stream of the Video
        /// </summary>
        public event VideoHandler StreamSelectedChanged;
        /// <summary>
        /// Fire async Hal.StreamSelectedChanged event
        /// </summary>
        /// <param name="video">The video the event is for</param>
        private void FireStreamSelectedChanged(Video video)
        {
            try
            {
                if (StreamSelectedChanged == null)
                {
                    return;
                }
                // Relays driver.StreamSelectedChanged. StreamSetPrimary and StreamSetAlternate
                // further down are the facade calls that ask a driver to switch streams.
                _dispatcher.Invoke(StreamSelectedChanged, video);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.StreamSelectedChanged event", ex));
            }
        }


        /// <summary>
        /// Notification event indicating that the Hal object has changed the Video audio (on or off)
        /// </summary>
        public event VideoHandler AudioChanged;
        /// <summary>
        /// Fire async Hal.AudioChanged event
        /// </summary>
        /// <param name="video">The video the event is for</param>
        private void FireAudioChanged(Video video)
        {
            try
            {
                if (AudioChanged == null)
                {
                    return;
                }
                // Relays driver.AudioChanged. Handlers get only the Video, so the new audio state
                // must be read from it.
                _dispatcher.Invoke(AudioChanged, video);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.AudioChanged event", ex));
            }
        }

        /// <summary>
        /// Notification event indicating that the Hal object started writing a file
        /// </summary>
        public event ExportVideoFileStartedHandler ExportVideoFileStarted;
        /// <summary>
        /// The string is the file name the driver started writing for the export.
        /// </summary>
        public delegate void ExportVideoFileStartedHandler(Video video, string filename);
        /// <summary>
        /// Fire async Hal.FileVideoFileStarted event
        /// </summary>
        /// <param name="video">The video the event is for</param>
        /// <param name="filename">The file the Hal object is handling</param>
        protected void FireExportVideoFileStarted(Video video, string filename)
        {
            try
            {
                if (ExportVideoFileStarted == null)
                {
                    return;
                }
                // Relays driver.ExportVideoFileStarted. It is protected, so it can also be called
                // from a derived facade.
                _dispatcher.Invoke(ExportVideoFileStarted, video, filename);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.FireExportVideoFileStarted event", ex));
            }
        }

        /// <summary>
        /// Notification event indicating that this Hal object has made progress with a certain time taking action
        /// </summary>
        public event ProgressHandler ExportProgress;
        /// <summary>
        /// percentComplete is whatever the driver reports; nothing here clamps it to 0 to 100.
        /// </summary>
        public delegate void ProgressHandler(Video video, int percentComplete);
        /// <summary>
        /// Fire async Hal.ExportProgress event
        /// </summary>
        /// <param name="video">The video the event is for</param>
        /// <param name="percentComplete">Percentage of the export that is completed</param>
        private void FireExportProgress(Video video, int percentComplete)
        {
            try
            {
                if (ExportProgress == null)
                {
                    return;
                }
                // Relays driver.ExportProgress once per progress report, blocking the exporting
                // thread until the handlers finish.
                _dispatcher.Invoke(ExportProgress, video, percentComplete);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.ExportProgress event", ex));
            }
        }

        /// <summary>
        /// Notification event indicating that the Hal object has paused writing a suspendable file
        /// </summary>
        public event ExportVideoPausedHandler ExportVideoPaused;
        /// <summary>
        /// Carries every video of the paused export, the driver's state text, and the partial
        /// file's name.
        /// </summary>
        public delegate void ExportVideoPausedHandler(Video[] videos, string state, string partialFileName);
        /// <summary>
        /// Fire async Hal.ExportVideoPaused event
        /// </summary>
        /// <param name="videos">The videos the event is for</param>
        /// <param name="state">The state of the paused export</param>
        /// <param name="partialFileName">The partial file the Hal object is handling</param>
        protected void FireExportVideoPaused(Video[] videos, string state, string partialFileName)
        {
            try
            {
                if (ExportVideoPaused == null)
                {
                    return;
                }
                // Relays driver.ExportVideoPaused with the array, state and partial file name
                // unchanged.
                _dispatcher.Invoke(ExportVideoPaused, videos, state, partialFileName);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.ExportVideoPaused event", ex));
            }
        }

        /// <summary>
        /// Relays driver.ExportVideoFileSplit. The file name and sequence number reach handlers
        /// exactly as the driver supplied them.
        /// </summary>
        public event ExportVideoFileSplitHandler ExportVideoFileSplit;
        public delegate void ExportVideoFileSplitHandler(Video video, string filename, int seqNo);
        protected void FireExportVideoFileSplit(Video video, string filename, int seqNo)
        {
            try
            {
                if (ExportVideoFileSplit == null)
                {
                    return;
                }
                // Same dispatcher and error pattern as the other Fire methods: an exception from a
                // handler is wrapped and sent to the Exception event.
                _dispatcher.Invoke(ExportVideoFileSplit, video, filename, seqNo);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.ExportVideoFileSplit event", ex));
            }
        }


        /// <summary>
        /// Notification event to for when the Hal object has retrieved a Image of a camera
        /// </summary>
        public event CameraImageHandler ExportSnapshotImageFromDeviceCompleted;
        /// <summary>
        /// Carries the camera, the Image and the timestamp the driver gives for it.
        /// </summary>
        public delegate void CameraImageHandler(Camera camera, Image image, DateTime timestamp);

        /// <summary>
        /// Fire async Hal.ExportSnapshotImageFromDeviceCompleted event
        /// </summary>
        /// <param name="camera">The Device camera that is the subject of the event</param>
        /// <param name="image">The system Image</param>
        private void FireExportSnapshotImageFromDeviceCompleted(Camera camera, Image image, DateTime timestamp)
        {
            try
            {
                if (ExportSnapshotImageFromDeviceCompleted == null)
                {
                    return;
                }
                // Relays driver.ExportSnapshotImageFromDeviceCompleted once per image the driver
                // produces.
                _dispatcher.Invoke(ExportSnapshotImageFromDeviceCompleted, camera, image, timestamp);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.ExportSnapshotImageFromDeviceCompleted event", ex));
            }
        }

        /// <summary>
        /// Relays driver.ExportSnapshotRetrieved with the video, image and timestamp.
        /// </summary>
        public event VideoImageHandler ExportSnapshotRetrieved;
        public delegate void VideoImageHandler(Video video, Image image, DateTime timestamp);

        private void FireExportSnapshotRetrieved(Video video, Image image, DateTime timestamp)
        {
            try
            {
                if (ExportSnapshotRetrieved == null)
                {
                    return;
                }
                // Handlers run on the dispatcher thread while the driver's thread waits for them.
                _dispatcher.Invoke(ExportSnapshotRetrieved, video, image, timestamp);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.ExportSnapshotRetrieved event", ex));
            }
        }

        /// <summary>
        /// Notification event to for when the Hal object has retrieved a Image of a camera
        /// </summary>
        public event DeviceImageHandler ExportSnapshotImageFromFileCompleted;
        /// <summary>
        /// Unlike the camera variant, this carries a device title string and a camera number rather
        /// than a Camera object.
        /// </summary>
        public delegate void DeviceImageHandler(string deviceTitle, Image image, DateTime timestamp, int cameraNumber);

        /// <summary>
        /// Fire async Hal.ExportSnapshotImageFromFileCompleted event
        /// </summary>
        /// <param name="deviceTitle">The title of the device the image is from</param>
        /// <param name="image">The system Image</param>
        private void FireExportSnapshotImageFromFileCompleted(string deviceTitle, Image image, DateTime timestamp, int cameraNumber)
        {
            try
            {
                if (ExportSnapshotImageFromFileCompleted == null)
                {
                    return;
                }
                // Relays driver.ExportSnapshotImageFromFileCompleted with all four values
                // unchanged.
                _dispatcher.Invoke(ExportSnapshotImageFromFileCompleted, deviceTitle, image, timestamp, cameraNumber);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.ExportSnapshotImageFromFileCompleted event", ex));
            }
        }

        /// <summary>
        /// Notification event to for when the Hal object has retrieved diagnostics about the DVR
        /// </summary>
        public event DiagnosticsHandler DiagnosticsRetrieved;
        /// <summary>
        /// Carries the Device and the DeviceDiagnostics object the driver filled.
        /// </summary>
        public delegate void DiagnosticsHandler(Device device, DeviceDiagnostics diagnostics);

        /// <summary>
        /// Fire async Hal.DiagnosticsRetrieved event
        /// </summary>
        /// <param name="device">The device the event is for</param>
        protected void FireDiagnosticsRetrieved(Device device, DeviceDiagnostics diagnostics)
        {
            try
            {
                if (DiagnosticsRetrieved == null)
                {
                    return;
                }
                // Relays driver.DiagnosticsRetrieved. DiagnosticsRetrieve on the facade returns
                // nothing, so this event is how a DeviceDiagnostics object reaches callers.
                _dispatcher.Invoke(DiagnosticsRetrieved, device, diagnostics);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.Diagnostics event", ex));
            }
        }

        /// <summary>
        /// Notification event that the Hal object is willing to get configuration info from the DVR
        /// </summary>
        public event DeviceHandler ConfigurationDeviceRetrieving;
        /// <summary>
        /// Reused by the device configuration events, GpsDataReceived and WatermarkDataReceived.
        /// </summary>
        public delegate void DeviceHandler(Device device);                    // reusable device event handler delegate

        /// <summary>
        /// Fire async Hal.ConfigurationDeviceRetrieving event
        /// </summary>
        /// <param name="device">The device the event is for</param>
        protected void FireConfigurationDeviceRetrieving(Device device)
        {
            try
            {
                if (ConfigurationDeviceRetrieving == null)
                {
                    return;
                }
                // Same dispatcher and error pattern as the other Fire methods.
                _dispatcher.Invoke(ConfigurationDeviceRetrieving, device);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.ConfigurationDeviceRetrieving event", ex));
            }
        }

        /// <summary>
        /// Notification event when the device file configuration file has been retreived from the device
        /// </summary>
        public event DeviceStringHandler ConfigurationDeviceFileDownloaded;
        /// <summary>
        /// Used by the configuration file events, where the string is the path of the file
        /// transferred.
        /// </summary>
        public delegate void DeviceStringHandler(Device device, string text);

        /// <summary>
        /// Fire async Hal.ConfigurationDeviceFileDownload event
        /// </summary>
        /// <param name="device">The device the event is for</param>
        /// <param name="filename">Path of file that had been retrieved</param>
        protected void FireConfigurationDeviceFileDownloaded(Device device, string filename)
        {
            try
            {
                if (ConfigurationDeviceFileDownloaded == null)
                {
                    return;
                }
                // Relays driver.ConfigurationDeviceFileDownloaded with the file path the driver
                // passes.
                _dispatcher.Invoke(ConfigurationDeviceFileDownloaded, device, filename);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.ConfigurationDeviceFileDownload event", ex));
            }
        }

        /// <summary>
        /// Notification event indicating that the device finished uploading the configuration file to the DVR
        /// </summary>
        public event DeviceStringHandler ConfigurationDeviceFileUploaded;

        /// <summary>
        /// Fire async Hal.ConfigurationDeviceFileUpload event
        /// </summary>
        /// <param name="device">The device the event is for</param>
        /// <param name="filename">Path of file that had been set</param>
        protected void FireConfigurationDeviceFileUploaded(Device device, string filename)
        {
            try
            {
                if (ConfigurationDeviceFileUploaded == null)
                {
                    return;
                }
                // Relays driver.ConfigurationDeviceFileUploaded with the file path the driver
                // passes.
                _dispatcher.Invoke(ConfigurationDeviceFileUploaded, device, filename);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.ConfigurationDeviceFileUpload event", ex));
            }
        }

        /// <summary>
        /// Notification event that the DVR has returned configuration information
        /// </summary>
        public event DeviceHandler ConfigurationDeviceRetrieved;

        /// <summary>
        /// Fire async Hal.ConfigurationDeviceRetrieved event
        /// </summary>
        /// <param name="device">The device the event is for</param>
        protected void FireConfigurationDeviceRetrieved(Device device)
        {
            try
            {
                if (ConfigurationDeviceRetrieved == null)
                {
                    return;
                }
                // Relays driver.ConfigurationDeviceRetrieved. Handlers read the retrieved settings
                // from the Device object.
                _dispatcher.Invoke(ConfigurationDeviceRetrieved, device);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.ConfigurationDeviceRetrieved event", ex));
            }
        }

        /// <summary>
        /// Notification event that the Hal object has returned configuration information of an encoder
        /// </summary>
        public event EncoderHandler ConfigurationEncoderRetrieved;
        /// <summary>
        /// Carries only the Encoder; its parent device is reachable through Encoder.ParentDevice.
        /// </summary>
        public delegate void EncoderHandler(Encoder encoder);

        /// <summary>
        /// Fire async Hal.ConfigurationEncoderRetrieved event
        /// </summary>
        /// <param name="encoder">The encoder the event is for</param>
        protected void FireConfigurationEncoderRetrieved(Encoder encoder)
        {
            try
            {
                if (ConfigurationEncoderRetrieved == null)
                {
                    return;
                }
                // Relays driver.ConfigurationEncoderRetrieved.
                _dispatcher.Invoke(ConfigurationEncoderRetrieved, encoder);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.ConfigurationEncoderRetrieved event", ex));
            }
        }

        /// <summary>
        /// Notification event that the Hal object has retrieved bulk configuration from the device
        /// </summary>
        public event DeviceHandler ConfigurationDeviceBulkRetrieved;

        /// <summary>
        /// Fire async Hal.ConfigurationBulkRetrieved event
        /// </summary>
        /// <param name="device">The device the event is for</param>
        protected void FireConfigurationDeviceBulkRetrieved(Device device)
        {
            try
            {
                if (ConfigurationDeviceBulkRetrieved == null)
                {
                    return;
                }
                // Relays driver.ConfigurationDeviceBulkRetrieved.
                _dispatcher.Invoke(ConfigurationDeviceBulkRetrieved, device);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.ConfigurationDeviceBulkRetrieved event", ex));
            }
        }

        /// <summary>
        /// Notification event that the Hal object is willing to change the DVR
        /// </summary>
        public event DeviceHandler ConfigurationDeviceChanging;

        /// <summary>
        /// Fire async Hal.ConfigurationDeviceChanging event
        /// </summary>
        /// <param name="device">The device the event is for</param>
        protected void FireConfigurationDeviceChanging(Device device)
        {
            try
            {
                if (ConfigurationDeviceChanging == null)
                {
                    return;
                }
                // Relays driver.ConfigurationDeviceChanging.
                _dispatcher.Invoke(ConfigurationDeviceChanging, device);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.ConfigurationDeviceChanging event", ex));
            }
        }

        /// <summary>
        /// Notification event indicating that the Hal object has successfully changed the configuration of the DVR
        /// </summary>
        public event DeviceHandler ConfigurationDeviceChanged;

        /// <summary>
        /// Fire async Hal.ConfigurationDeviceChanged event
        /// </summary>
        /// <param name="device">The device the event is for</param>
        protected void FireConfigurationDeviceChanged(Device device)
        {
            try
            {
                if (ConfigurationDeviceChanged == null)
                {
                    return;
                }
                // Relays driver.ConfigurationDeviceChanged.
                _dispatcher.Invoke(ConfigurationDeviceChanged, device);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.ConfigurationDeviceChanged event", ex));
            }
        }

        /// <summary>
        /// Notification event that the Hal object is willing to get configuration info from the DVR
        /// </summary>
        public event CameraHandler ConfigurationCameraRetrieving;
        /// <summary>
        /// Reused by the camera configuration events, GpsCameraDataReceived and
        /// WatermarkCameraDataReceived.
        /// </summary>
        public delegate void CameraHandler(Camera camera);                    // reusable camera event handler delegate

        /// <summary>
        /// Fire async Hal.ConfigurationCameraRetrieving event
        /// </summary>
        /// <param name="camera">The camera the event is for</param>
        protected void FireConfigurationCameraRetrieving(Camera camera)
        {
            try
            {
                if (ConfigurationCameraRetrieving == null)
                {
                    return;
                }
                // Same dispatcher and error pattern as the other Fire methods.
                _dispatcher.Invoke(ConfigurationCameraRetrieving, camera);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.ConfigurationCameraRetrieving event", ex));
            }
        }

        /// <summary>
        /// Notification event that the DVR has returned configuration information
        /// </summary>
        public event CameraHandler ConfigurationCameraRetrieved;

        /// <summary>
        /// Fire async Hal.ConfigurationCameraRetrieved event
        /// </summary>
        /// <param name="camera">The camera the event is for</param>
        protected void FireConfigurationCameraRetrieved(Camera camera)
        {
            try
            {
                if (ConfigurationCameraRetrieved == null)
                {
                    return;
                }
                // Relays driver.ConfigurationCameraRetrieved.
                _dispatcher.Invoke(ConfigurationCameraRetrieved, camera);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.ConfigurationCameraRetrieved event", ex));
            }
        }

        /// <summary>
        /// Notification event that the Hal object is willing to change the DVR
        /// </summary>
        public event CameraHandler ConfigurationCameraChanging;

        /// <summary>
        /// Fire async Hal.ConfigurationCameraChanging event
        /// </summary>
        /// <param name="camera">The camera the event is for</param>
        protected void FireConfigurationCameraChanging(Camera camera)
        {
            try
            {
                if (ConfigurationCameraChanging == null)
                {
                    return;
                }
                // Relays driver.ConfigurationCameraChanging.
                _dispatcher.Invoke(ConfigurationCameraChanging, camera);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.ConfigurationCameraChanging event", ex));
            }
        }

        /// <summary>
        /// Notification event indicating that the Hal object has successfully changed the configuration of the DVR
        /// </summary>
        public event CameraHandler ConfigurationCameraChanged;

        /// <summary>
        /// Fire async Hal.ConfigurationCameraChanged event
        /// </summary>
        /// <param name="camera">The camera the event is for</param>
        protected void FireConfigurationCameraChanged(Camera camera)
        {
            try
            {
                if (ConfigurationCameraChanged == null)
                {
                    return;
                }
                // Relays driver.ConfigurationCameraChanged.
                _dispatcher.Invoke(ConfigurationCameraChanged, camera);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.ConfigurationCameraChanged event", ex));
            }
        }

        /// <summary>
        /// Notification event to for when the device driver is uploading firmware
        /// </summary>
        public event FirmwareUploadingHandler FirmwareUploading;
        /// <summary>
        /// progressPercent is passed as the driver reports it, with no range check here.
        /// </summary>
        public delegate void FirmwareUploadingHandler(Device device, int progressPercent);

        /// <summary>
        /// Fire async Hal.FirmwareUploading event
        /// </summary>
        /// <param name="device">The device driver that is the subject of the event</param>
        /// <param name="progressPercent">The percent of upload progress</param>
        protected void FireFirmwareUploading(Device device, int progressPercent)
        {
            try
            {
                if (FirmwareUploading == null)
                {
                    return;
                }
                // Relays driver.FirmwareUploading once per progress report, holding the upload
                // thread until the handlers return.
                _dispatcher.Invoke(FirmwareUploading, device, progressPercent);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.FirmwareUploading event", ex));
            }
        }

        /// <summary>
        /// Notification event to for when the device driver has uploaded firmware
        /// </summary>
        public event FirmwareUploadedHandler FirmwareUploaded;
        /// <summary>
        /// The string is the driver's closing message for the upload.
        /// </summary>
        public delegate void FirmwareUploadedHandler(Device device, string message);

        /// <summary>
        /// Fire async Hal.FirmwareUploaded event
        /// </summary>
        /// <param name="device">The device driver that is the subject of the event</param>
        /// <param name="message">The message of the firmware upload</param>
        protected void FireFirmwareUploaded(Device device, string message)
        {
            try
            {
                if (FirmwareUploaded == null)
                {
                    return;
                }
                // Relays driver.FirmwareUploaded.
                _dispatcher.Invoke(FirmwareUploaded, device, message);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.FirmwareUploaded event", ex));
            }
        }

        /// <summary>
        /// Notification event that this Hal object has made search progress
        /// </summary>
        public event SearchProgressHandler SearchProgress;
        /// <summary>
        /// Same shape as ProgressHandler but keyed by Device, since a search belongs to a device
        /// rather than a video.
        /// </summary>
        public delegate void SearchProgressHandler(Device device, int percentComplete);

        /// <summary>
        /// Fire async Hal.SearchProgress event
        /// </summary>
        /// <param name="device">The device the event is for</param>
        /// <param name="percentComplete">Percentage of the search that is completed</param>
        private void FireSearchProgress(Device device, int percentComplete)
        {
            try
            {
                if (SearchProgress == null)
                {
                    return;
                }
                // Relays driver.SearchProgress. The wrapper text names the event whose handler
                // failed.
                _dispatcher.Invoke(SearchProgress, device, percentComplete);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.ExportProgress event", ex));
            }
        }

        /// <summary>
        /// Occurs when the HAL has search results
        /// </summary>
        public event SearchResultsHandler SearchResultsRetrieved;
        /// <summary>
        /// Results arrive as the driver's List of SearchResult, passed on without copying.
        /// </summary>
        public delegate void SearchResultsHandler(Device device, List<SearchResult> results);

        /// <summary>
        /// Fires async Hal.SearchResultsRetrieved event
        /// </summary>
        /// <param name="device">Device being searched</param>
        /// <param name="results">Results of the search</param>
        protected void FireSearchResultsRetrieved(Device device, List<SearchResult> results)
        {
            try
            {
                if (SearchResultsRetrieved == null)
                {
                    return;
                }
                // Relays driver.SearchResultsRetrieved. Search on the facade returns nothing, so
                // results reach callers only through this event.
                _dispatcher.Invoke(SearchResultsRetrieved, device, results);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.SearchResultsRetrieved event", ex));
            }
        }

        /// <summary>
        /// Occurs when search process is aborted by the user
        /// </summary>
        public event SearchAbortedHandler SearchAborted;
        /// <summary>
        /// Gives handlers the SearchRequest that was aborted, so they can match it to the search
        /// they started.
        /// </summary>
        public delegate void SearchAbortedHandler(Device device, SearchRequest searchRequest);

        /// <summary>
        /// Fires async Hal.SearchAborted event
        /// </summary>
        /// <param name="device">Device whose search was aborted</param>
        /// <param name="searchRequest">SearchRequest that was canceled</param>
        protected void FireSearchAborted(Device device, SearchRequest searchRequest)
        {
            try
            {
                if (SearchAborted == null)
                {
                    return;
                }
                // Relays driver.SearchAborted.
                _dispatcher.Invoke(SearchAborted, device, searchRequest);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.SearchAborted event", ex));
            }
        }

        /// <summary>
        /// Notification event for when the Hal object has info to report
        /// </summary>
        public event StringHandler LogInfo;
        /// <summary>
        /// Shared by LogInfo and LogWarning.
        /// </summary>
        public delegate void StringHandler(String text);

        /// <summary>
        /// Fire async Hal.Info event
        /// </summary>
        /// <param name="text">The info text generated by the Hal</param>
        protected void FireLogInfo(String text)
        {
            try
            {
                // The file line is written before the event is raised, so a log file gets the line
                // even when no handler is attached. A failing file write skips the event and goes
                // to the Exception event.
                DoLogInfo(text);
                if (LogInfo == null)
                {
                    return;
                }
                // The timeout overload waits at most one second for the dispatcher. Log lines
                // raised while the dispatcher thread is busy therefore cannot block the caller
                // longer than that.
                _dispatcher.Invoke(LogInfo, new TimeSpan(0, 0, 1), text);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.LogInfo event", ex));
            }
        }

        /// <summary>
        /// Each log call opens the file, appends one line and closes it again. No handle is held
        /// between calls, so the path can change at any time through SetHalLogFile.
        /// </summary>
        private void DoLogInfo(String text)
        {
            // A null or empty path disables file logging, which is the state until SetHalLogFile
            // is called.
            if (string.IsNullOrEmpty(_halLogFilepath))
            {
                return;
            }
            // FileMode.Append creates the file when it is missing and writes at its end.
            // FileShare.ReadWrite lets other processes or instances read and write the file at the
            // same time, and disposing the StreamWriter also closes the FileStream.
            using (StreamWriter writer = new StreamWriter(new FileStream(_halLogFilepath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
            {
                // Produces lines of the form timestamp, then the word Info:, then the text. The
                // two lines below show why there are two spaces before the level word.
                string output = string.Format(@"{0} Info: {1}", Header, text);
                writer.WriteLine(output);

            }
        }

        /// <summary>
        /// Shared timestamp prefix for all three file loggers, using the local clock with
        /// milliseconds.
        /// </summary>
        private static string Header
        {
            get
            {
                // The format yields 23 characters, which already exceeds the width of 22, so
                // {0,-22} adds no padding. The trailing space here plus the space in each "{0}
                // Level:" format put two spaces before the level word.
                return string.Format(@"{0,-22} ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            }
        }

        /// <summary>
        /// Notification event for when the Hal object has a a warning to report
        /// </summary>
        public event StringHandler LogWarning;

        /// <summary>
        /// Fire async Hal.Warning event
        /// </summary>
        /// <param name="text">The warning text</param>
        protected void FireLogWarning(String text)
        {
            try
            {
                // Same order as FireLogInfo: the file first, then the event with a one-second
                // dispatcher timeout. ProcessConnectionStatusCheck also uses this for its registry
                // copy failures.
                DoLogWarning(text);
                if (LogWarning == null)
                {
                    return;
                }
                _dispatcher.Invoke(LogWarning, new TimeSpan(0, 0, 1), text);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.LogWarning event", ex));
            }
        }

        /// <summary>
        /// Same file handling as DoLogInfo, with the word Warning: after the timestamp.
        /// </summary>
        private void DoLogWarning(String text)
        {
            if (string.IsNullOrEmpty(_halLogFilepath))
            {
                return;
            }
            using (StreamWriter writer = new StreamWriter(new FileStream(_halLogFilepath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
            {
                string output = string.Format(@"{0} Warning: {1}", Header, text);
                writer.WriteLine(output);

            }
        }

        /// <summary>
        /// Notification event for when the Hal object has an error to report
        /// </summary>
        public event ExceptionHandler LogException;
        /// <summary>
        /// Shared by LogException and the unhandled Exception event.
        /// </summary>
        public delegate void ExceptionHandler(Exception exception);

        /// <summary>
        /// Fire async Hal.Error event
        /// </summary>
        /// <param name="exception">The exception raised by the Hal</param>
        protected void FireLogException(Exception exception)
        {
            try
            {
                // The exception is written to the file before the event is raised, so a missing
                // subscriber does not lose the record.
                DoLogException(exception);
                if (LogException == null)
                {
                    return;
                }
                _dispatcher.Invoke(LogException, new TimeSpan(0, 0, 1), exception);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.LogException event", ex));
            }
        }

        /// <summary>
        /// Writes one block per call, framed by two lines of asterisks, so multi-line stack traces
        /// stay grouped in a shared file.
        /// </summary>
        private void DoLogException(Exception ex)
        {
            if (string.IsNullOrEmpty(_halLogFilepath))
            {
                return;
            }
            using (StreamWriter writer = new StreamWriter(new FileStream(_halLogFilepath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
            {
                writer.WriteLine("*******************************************************************");
                // The header line holds the message after the timestamp. The message is then
                // written again on its own, followed by the stack trace.
                string output = string.Format(@"{0} Error: {1}", Header, ex.Message);
                writer.WriteLine(output);
                writer.WriteLine(ex.Message);
                writer.WriteLine(ex.StackTrace);
                // Walks the whole InnerException chain, writing each level's message and stack
                // trace under an Inner Exception heading. Reassigning ex changes only this
                // method's local copy.
                while (ex.InnerException != null)
                {
                    ex = ex.InnerException;
                    writer.WriteLine("Inner Exception:");
                    writer.WriteLine("----------------");
                    writer.WriteLine(ex.Message);
                    writer.WriteLine(ex.StackTrace);
                }
                writer.WriteLine("*******************************************************************");
            }
        }

        /// <summary>
        /// Notification event that an unhandled exception has been raised
        /// </summary>
        public event ExceptionHandler Exception;

        /// <summary>
        /// Fire Hal.Exception - must be called synchronously
        /// </summary>
        /// <param name="exception">The exception that was raised</param>
        private void FireException(Exception exception)
        {
            // The catch is empty on purpose: every other Fire method reports its own failures
            // here, so rethrowing or reporting again could loop. An exception from an Exception
            // handler is dropped silently.
            try
            {
                if (Exception == null)
                {
                    return;
                }
                _dispatcher.Invoke(Exception, exception);
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Notification event for when the the Hal object has been sent a notification from the DVR
        /// </summary>
        public event NotificationHandler NotificationReceived;
        /// <summary>
        /// Carries the Notification object the device sent, including its type and device address.
        /// </summary>
        public delegate void NotificationHandler(Notification notification);

        /// <summary>
        /// Fire async Hal.NotificationReceived event
        /// </summary>
        /// <param name="notification">The notification object that the DVR sent</param>
        private void FireNotificationReceived(Notification notification)
        {
            try
            {
                if (NotificationReceived == null)
                {
                    return;
                }
                // Fed by Device_NotificationReceived, which logs the notification's type and
                // source address first.
                _dispatcher.Invoke(NotificationReceived, notification);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.NotificationReceived event", ex));
            }
        }

        /// <summary>
        /// Notification event for when the Hal object has packet stream data to send
        /// </summary>
        public event StreamPacketReceivedHandler StreamPacketReceived;
        /// <summary>
        /// Packet data arrives per packet, so each call blocks the driver's receiving thread for as
        /// long as the handlers take.
        /// </summary>
        public delegate void StreamPacketReceivedHandler(Video video, StreamPacketData data);

        /// <summary>
        /// Fire async Hal.StreamPacketReceived event
        /// </summary>
        /// <param name="video">The Video that will receive the StreamPacketData</param>
        /// <param name="data">The StreamPacketData object that the video requested</param>
        protected void FireStreamPacketReceived(Video video, StreamPacketData data)
        {
            try
            {
                if (StreamPacketReceived == null)
                {
                    return;
                }
                // Relays driver.StreamPacketReceived.
                _dispatcher.Invoke(StreamPacketReceived, video, data);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.StreamPacketReceived event", ex));
            }
        }

        /// <summary>
        /// Notification event for when the Hal object has video stream data to send
        /// </summary>
        public event StreamVideoReceivedHandler StreamVideoReceived;
        /// <summary>
        /// Carries decoded or raw video data for one Video, as the driver supplies it.
        /// </summary>
        public delegate void StreamVideoReceivedHandler(Video video, StreamVideoData data);

        /// <summary>
        /// Fire async Hal.StreamVideoReceived event
        /// </summary>
        /// <param name="video">The Video that will receive the StreamVideoData</param>
        /// <param name="data">The StreamVideoData object that the video requested</param>
        protected void FireStreamVideoReceived(Video video, StreamVideoData data)
        {
            try
            {
                if (StreamVideoReceived == null)
                {
                    return;
                }
                // Relays driver.StreamVideoReceived.
                _dispatcher.Invoke(StreamVideoReceived, video, data);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.StreamVideoReceived event", ex));
            }
        }

        /// <summary>
        /// Notification event for when the Hal object has audio stream data to send
        /// </summary>
        public event StreamAudioReceivedHandler StreamAudioReceived;
        public delegate void StreamAudioReceivedHandler(Video video, StreamAudioData data);

        /// <summary>
        /// Fire async Hal.StreamAudioReceived event
        /// </summary>
        /// <param name="video">The Video that will receive the StreamAudioData</param>
        /// <param name="data">The StreamAudioData object that the video requested</param>
        protected void FireStreamAudioReceived(Video video, StreamAudioData data)
        {
            try
            {
                if (StreamAudioReceived == null)
                {
                    return;
                }
                // Relays driver.StreamAudioReceived.
                _dispatcher.Invoke(StreamAudioReceived, video, data);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.StreamAudioReceived event", ex));
            }
        }

        /// <summary>
        /// Notification event for when the Hal object has Meta data to send
        /// </summary>
        public event StreamMetadataReceivedHandler StreamMetadataReceived;
        public delegate void StreamMetadataReceivedHandler(Video video, StreamMetadata data);

        /// <summary>
        /// Fire async Hal.StreamMetadataReceived event
        /// </summary>
        /// <param name="video">The Video that will receive the StreamMetaData</param>
        /// <param name="data">The StreamMetadata object that the video requested</param>
        protected void FireStreamMetadataReceived(Video video, StreamMetadata data)
        {
            try
            {
                if (StreamMetadataReceived == null)
                {
                    return;
                }
                // Relays driver.StreamMetadataReceived.
                _dispatcher.Invoke(StreamMetadataReceived, video, data);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.StreamMetadataReceived event", ex));
            }
        }

        /// <summary>
        /// Notification event for when the Hal object has GPS data to send
        /// </summary>
        public event DeviceHandler GpsDataReceived;

        /// <summary>
        /// Fire async Hal.GpsDataReceived event
        /// </summary>
        /// <param name="device">The Device that will receive the GpsData</param>
        protected void FireGpsDataReceived(Device device)
        {
            try
            {
                if (GpsDataReceived == null)
                {
                    return;
                }
                // Reached through an explicitly constructed DeviceDriver.DeviceHandler in
                // CreateDeviceDriver, because two FireGpsDataReceived overloads exist.
                _dispatcher.Invoke(GpsDataReceived, device);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.GpsDataReceived event", ex));
            }
        }

        /// <summary>
        /// Notification event for when the Hal object has GPS data for cameras to send.
        /// Use this event when the camera supports GPS attached to the camera
        /// </summary>
        public event CameraHandler GpsCameraDataReceived;
        /// <summary>
        /// Notification event for when the Hal object has GPS data for cameras to send.
        /// Use this event when the camera supports GPS attached to the camera
        /// </summary>
        /// <param name="camera">The camera of the GPS is associated with</param>
        protected void FireGpsDataReceived(Camera camera)
        {
            try
            {
                if (GpsCameraDataReceived == null)
                {
                    return;
                }
                // This is the only event queued with BeginInvoke. The call returns at once and the
                // handler runs later on the dispatcher thread, so an exception thrown by the
                // handler never reaches this catch; only a failure to queue the call does.
                _dispatcher.BeginInvoke(GpsCameraDataReceived, camera);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.GpsDataReceived event", ex));
            }
        }

        /// <summary>
        /// Notification event for when the Hal object has watermark data for a camera to send
        /// </summary>
        public event CameraHandler WatermarkCameraDataReceived;

        /// <summary>
        /// Fire async Hal.WatermarkCameraDataReceived event
        /// </summary>
        /// <param name="camera">The camera that will receive the watermark data</param>
        protected void FireWatermarkCameraDataReceived(Camera camera)
        {
            try
            {
                if (WatermarkCameraDataReceived == null)
                {
                    return;
                }
                // Relays driver.WaterMarkCameraDataReceived; the driver's event name spells the
                // word with a capital M.
                _dispatcher.Invoke(WatermarkCameraDataReceived, camera);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.WatermarkCameraDataReceived event", ex));
            }
        }
        /// <summary>
        /// Notification event for when the Hal object has watermark data to send
        /// </summary>
        public event DeviceHandler WatermarkDataReceived;

        /// <summary>
        /// Fire async Hal.WatermarkDataReceived event
        /// </summary>
        /// <param name="device">The Device that will receive the watermark data</param>
        protected void FireWatermarkDataReceived(Device device)
        {
            try
            {
                if (WatermarkDataReceived == null)
                {
                    return;
                }
                // Relays driver.WaterMarkDataReceived for device-level watermark data.
                _dispatcher.Invoke(WatermarkDataReceived, device);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.WatermarkDataReceived event", ex));
            }
        }

        /// <summary>
        /// Notification event for when the Hal object has J1939 data to send
        /// </summary>
        public event DeviceJ1939DataHandler J1939DataReceived;
        /// <summary>
        /// Carries the device and the J1939 object the driver decoded.
        /// </summary>
        public delegate void DeviceJ1939DataHandler(Device device, J1939 j1939Data);

        protected void FireJ1939DataReceived(Device device, J1939 j1939Data)
        {
            try
            {
                if (J1939DataReceived == null)
                {
                    return;
                }
                // Relays driver.J1939DataReceived.
                _dispatcher.Invoke(J1939DataReceived, device, j1939Data);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.J1939DataReceived event", ex));
            }
        }

        /// <summary>
        /// Notification event for when the Hal object has J1939 video data to send
        /// </summary>
        public event CameraJ1939DataHandler J1939CameraDataReceived;
        /// <summary>
        /// Camera-level counterpart of the J1939 device event.
        /// </summary>
        public delegate void CameraJ1939DataHandler(Camera camera, J1939 j1939Data);

        protected void FireJ1939CameraDataReceived(Camera camera, J1939 j1939Data)
        {
            try
            {
                if (J1939CameraDataReceived == null)
                {
                    return;
                }
                // Relays driver.J1939CameraDataReceived.
                _dispatcher.Invoke(J1939CameraDataReceived, camera, j1939Data);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.J1939DataReceived event", ex));
            }
        }
        /// <summary>
        /// Occurs when the HAL has Disk db operation(Analysis, Export, Protect) data
        /// </summary>
        public event DiskAnalysisResultsHandler DiskAnalysisRetrieved;
        /// <summary>
        /// Same shape as SearchResultsHandler. Disk analysis results reuse the SearchResult type.
        /// </summary>
        public delegate void DiskAnalysisResultsHandler(Device device, List<SearchResult> results);

        /// <summary>
        /// Fires async Hal.DiskAnalysisRetrieved event
        /// </summary>
        /// <param name="device">Device being Analysed</param>
        /// <param name="results">Results of the analysis</param>
        protected void FireDiskAnalysisRetrieved(Device device, List<SearchResult> results)
        {
            try
            {
                if (DiskAnalysisRetrieved == null)
                {
                    return;
                }
                // Relays driver.DiskAnalysisRetrieved.
                _dispatcher.Invoke(DiskAnalysisRetrieved, device, results);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.DiskAnalysisRetrieved event", ex));
            }
        }

        /// <summary>
        /// Occurs when disk Analysis db operation(Analysis, Export, Protect) is aborted by the user
        /// </summary>
        public event DiskAnalysisAbortedHandler DiskAnalysisAborted;
        /// <summary>
        /// Carries only the device whose analysis stopped.
        /// </summary>
        public delegate void DiskAnalysisAbortedHandler(Device device);

        /// <summary>
        /// Fires async Hal.DiskAnalysisAborted event
        /// </summary>
        /// <param name="device">Device whose Analysis was aborted</param>
        protected void FireDiskAnalysisAborted(Device device)
        {
            try
            {
                if (DiskAnalysisAborted == null)
                {
                    return;
                }
                // Relays driver.DiskAnalysisAborted.
                _dispatcher.Invoke(DiskAnalysisAborted, device);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.Disk Analysis aborted event", ex));
            }
        }

        /// <summary>
        /// Occurs when the HAL has camera analysis
        /// </summary>
        public event CameraAnalysisHandler CameraAnalysisRetrieved;
        /// <summary>
        /// Results are keyed by camera rather than by device.
        /// </summary>
        public delegate void CameraAnalysisHandler(Camera camera, List<SearchResult> results);

        /// <summary>
        /// Fires async Hal.CameraAnalysisRetrieved event
        /// </summary>
        /// <param name="camera">Camera being analysed</param>
        /// <param name="results">Results of the search</param>
        protected void FireCameraAnalysisRetrieved(Camera camera, List<SearchResult> results)
        {
            try
            {
                if (CameraAnalysisRetrieved == null)
                {
                    return;
                }
                // Relays driver.CameraAnalysisRetrieved.
                _dispatcher.Invoke(CameraAnalysisRetrieved, camera, results);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.CameraAnalysisRetrieved event", ex));
            }
        }

        /// <summary>
        /// Notifiation event for when the POS text of the video has changed
        /// </summary>
        public event PosTextHandler PosTextChanged;
        /// <summary>
        /// The string is the point-of-sale text the driver reports for the video.
        /// </summary>
        public delegate void PosTextHandler(Video video, string text);
        /// <summary>
        /// Fire async Hal.PosTextChanged event
        /// </summary>
        /// <param name="video">Video of the event</param>
        /// <param name="text">Text about the pos event</param>
        protected void FirePosTextChanged(Video video, string text)
        {
            try
            {
                if (PosTextChanged == null)
                {
                    return;
                }
                // Relays driver.PosTextChanged.
                _dispatcher.Invoke(PosTextChanged, video, text);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.PosTextChanged event", ex));
            }
        }

        /// <summary>
        /// Notification event indicating that a video indicator has changed
        /// </summary>
        public event VideoIndicatorHandler VideoIndicatorChanged;
        /// <summary>
        /// Carries the video and the VideoIndicator that changed.
        /// </summary>
        public delegate void VideoIndicatorHandler(Video video, VideoIndicator indicator);
        /// <summary>
        /// Fire async Hal.VideoIndicatorChanged event
        /// </summary>
        /// <param name="video">Video of the event</param>
        /// <param name="indicator">VideoIndicator</param>
        protected void FireVideoIndicatorChanged(Video video, VideoIndicator indicator)
        {
            try
            {
                if (VideoIndicatorChanged == null)
                {
                    return;
                }
                // Relays driver.VideoIndicatorChanged.
                _dispatcher.Invoke(VideoIndicatorChanged, video, indicator);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.VideoIndicatorChanged event", ex));
            }
        }

        /// <summary>
        /// Event to fire when DVR devices are automatically discovered
        /// </summary>
        public event AutoDiscoveryHandler DevicesPresentChanged;
        /// <summary>
        /// The first list is the whole present set, the second the devices newly found, and the
        /// third the devices lost. ConnectionStatusCheckStop sends empty first and second lists
        /// with every former device in the third.
        /// </summary>
        public delegate void AutoDiscoveryHandler(List<Device> devicesPresent, List<Device> devicesFound, List<Device> devicesLost);

        /// <summary>
        /// Fire async Hal.DevicesPresent event
        /// </summary>
        /// <param name="devicesPresent">List of all devices that are present after discovery process</param>
        /// <param name="devicesFound">All devices that are newly found by discovery process</param>
        /// <param name="devicesLost">All device that are no longer found by discovery process</param>
        private void FireDevicesPresentChanged(List<Device> devicesPresent, List<Device> devicesFound, List<Device> devicesLost)
        {
            try
            {
                if (DevicesPresentChanged == null)
                {
                    return;
                }
                // Called from the background processing thread and from ConnectionStatusCheckStop.
                // Invoke blocks that thread until handlers finish, so a slow handler delays the
                // next batch.
                _dispatcher.Invoke(DevicesPresentChanged, devicesPresent, devicesFound, devicesLost);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.DevicesPresentChanged event", ex));
            }
        }

        /// <summary>
        /// Fires when the video protection state has changed
        /// </summary>
        public event VideoProtectionHandler VideoProtectionStateChanged;
        /// <summary>
        /// The flag tells handlers whether the range is now protected or unprotected.
        /// </summary>
        public delegate void VideoProtectionHandler(Camera camera, DateTime startTime, DateTime endTime, bool isProtected);

        /// <summary>
        /// Fire async Hal.VideoProtectionStateChanged event
        /// </summary>
        /// <param name="camera">The camera the event is for</param>
        private void FireVideoProtectionStateChanged(Camera camera, DateTime startTime, DateTime endTime, bool isProtected)
        {
            try
            {
                if (VideoProtectionStateChanged == null)
                {
                    return;
                }
                // Relays driver.VideoProtectionStateChanged.
                _dispatcher.Invoke(VideoProtectionStateChanged, camera, startTime, endTime, isProtected);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Exception while handling a Hal.VideoProtectionStateChanged event", ex));
            }
        }

        /// <summary>
        /// Notification event for when the Hal object has aborted protecting
        /// </summary>
        public event VideosProtectionHandler VideoProtectAborted;
        /// <summary>
        /// Shared by VideoProtectAborted and VideoProtectCompleted, both covering a list of cameras
        /// and one time range.
        /// </summary>
        public delegate void VideosProtectionHandler(List<Camera> cameras, DateTime startTime, DateTime endTime, bool isProtected);
        
        /// <summary>
        /// Fire async Hal.VideoProtectAborted event
        /// </summary>
        protected void FireVideoProtectAborted(List<Camera> cameras, DateTime startTime, DateTime endTime, bool isProtected)
        {
            // This method has no try/catch, unlike the other dispatcher-based Fire methods. An
            // exception from a handler therefore propagates back to the driver that raised
            // VideoProtectAborted.
            if (VideoProtectAborted == null)
            {
                return;
            }
            _dispatcher.Invoke(VideoProtectAborted, cameras, startTime, endTime, isProtected);
        }

        /// <summary>
        /// Notification event indicating that the protection has completed
        /// </summary>
        public event VideosProtectionHandler VideoProtectCompleted;
        /// <summary>
        /// Fire Hal.VideoProtectCompleted event
        /// </summary>
        protected void FireVideoProtectionCompleted(List<Camera> cameras, DateTime startTime, DateTime endTime, bool isProtected)
        {
            // Handlers are called directly on the raising driver's thread, not through the
            // dispatcher. Handlers that touch UI must marshal the call themselves, and any
            // exception they throw returns to the driver.
            if (VideoProtectCompleted == null)
            {
                return;
            }

            // This event is ALWAYS fired synchronously from the interface because the DeviceDriver thread needs to stay alive until this event is fired
            VideoProtectCompleted(cameras, startTime, endTime, isProtected);
        }
        /// <summary>
        /// Gets / sets Hal processing dispatcher
        /// </summary>
        public Dispatcher Dispatcher
        {
            get
            {
                // Replacing the dispatcher redirects every event raised afterwards. Dispose shuts
                // down whichever dispatcher is set at that point.
                return _dispatcher;
            }
            set
            {
                _dispatcher = value;
            }
        }

        /// <summary>
        /// Shuts down the dispatcher (when owned by a non UI thread) and all device drivers
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (_dispatcher != null)
                {
                    // InvokeRequired on the first open form is true when this thread did not
                    // create it. The dispatcher is shut down when no forms are open or when
                    // Dispose runs off the UI thread; called on the UI thread with forms open, the
                    // dispatcher is left running.
                    if (Application.OpenForms.Count == 0 || Application.OpenForms[0].InvokeRequired)
                    {
                        _dispatcher.InvokeShutdown();
                    }
                }
                // Drivers are shut down whether or not the dispatcher was stopped. Any failure is
                // logged rather than thrown, so Dispose itself does not throw.
                DoDispose();
            }
            catch (Exception ex)
            {
                FireLogException(new Exception("Error in Hal.Dispose", ex));
            }
        }

        private void DoDispose()
        {
            // Logged before any shutdown, while the dispatcher may still deliver the LogInfo
            // event.
            FireLogInfo("Disposing HAL");
            // For each registered device, DisconnectSync runs first (it also unregisters the
            // device), then the driver fetched beforehand is shut down.
            foreach (Device device in _knownDeviceDrivers.Devices)
            {
                DeviceDriver driver = _knownDeviceDrivers.GetDeviceDriver(device);
                DisconnectSync(device);
                DeviceDriverShutdown(driver);
            }
            // Discovery drivers and then the factory are released only after every device driver,
            // so no device driver outlives the factory that built it.
            DiscoveryDriverShutdown();
            _deviceDriverFactory.Dispose();
        }

        public void FlushCache(Device device)
        {
            try
            {
                // Only looks up the device's registered driver; a failure in that lookup is
                // logged, not thrown.
                _knownDeviceDrivers.GetDeviceDriver(device);
            }
            catch (Exception ex)
            {
                FireLogException(new Exception("Error in Hal.Dispose(Device)", ex));
            }
        }

        /// <summary>
        /// Sets the file the Hal writes its log to
        /// </summary>
        public void SetHalLogFile(string filepath)
        {
            // Takes effect on the next log line, since every write opens the path again. Null or
            // empty turns file logging off.
            _halLogFilepath = filepath;
        }

        /// <summary>
        /// SupportedDeviceTypes and SupportedEncoderTypes use this to filter the DeviceType values
        /// before asking for capabilities.
        /// </summary>
        public bool IsDriverInstalled(DeviceType type)
        {
            // The factory answers false for a type it has no case for or whose vendor library is absent.
            return _deviceDriverFactory.IsDriverInstalled(type);
        }

        public static void SetSDKLogFile(string filePath)
        {
            // Sets DeviceDriver.SdkLogFilepath, a static on DeviceDriver, so the value applies
            // across every facade instance.
            DeviceDriver.SdkLogFilepath = filePath;
        }

        /// <summary>
        /// Gets / sets the device types (not encoders) that have an installed driver
        /// </summary>
        public DeviceType[] SupportedDeviceTypes
        {
            get
            {
                // An array set from outside wins. Otherwise the list is rebuilt on every read and
                // not kept.
                if (_supportedDeviceTypes != null)
                {
                    return _supportedDeviceTypes;
                }
                List<DeviceType> types = new List<DeviceType>();
                foreach (DeviceType type in Enum.GetValues(typeof(DeviceType)))
                {
                    // Skips default(DeviceType), types without an installed driver, and encoder
                    // types. Each remaining type costs a GetDeviceCapabilities call, which builds
                    // a temporary driver.
                    if (type != default(DeviceType) && IsDriverInstalled(type) && !GetDeviceCapabilities(type).IsEncoder)
                    {
                        types.Add(type);
                    }
                }
                return types.ToArray();
            }
            set
            {
                _supportedDeviceTypes = value;
            }
        }

        /// <summary>
        /// Gets the encoder types that have an installed driver
        /// </summary>
        public DeviceType[] SupportedEncoderTypes
        {
            get
            {
                List<DeviceType> types = new List<DeviceType>();
                foreach (DeviceType type in Enum.GetValues(typeof(DeviceType)))
                {
                    // Mirror of SupportedDeviceTypes keeping only encoders. It has no setter or
                    // stored override, so it always rebuilds.
                    if (type != default(DeviceType) && IsDriverInstalled(type) && GetDeviceCapabilities(type).IsEncoder)
                    {
                        types.Add(type);
                    }
                }
                return types.ToArray();
            }
        }

        public VideoStreamingProtocol[] SupportedStreamingProtocols(DeviceType type)
        {
            DeviceCapabilities capabilities = GetDeviceCapabilities(type);
            // GetDeviceCapabilities returns empty capabilities rather than null when no driver
            // exists, so the array returned here comes straight from whatever capabilities object
            // is found.
            if (capabilities == null)
            {
                return null;
            }
            return capabilities.StreamingProtocols;
        }

        public List<CameraManufacturerInfo> SupportedIpCameras(Device device)
        {
            try
            {
                // This is the pattern shared by most public operations. The argument check throws
                // inside the try, so callers receive it wrapped in a plain Exception with the
                // operation's message. GetDeviceDriver connects first when the device has an
                // address and no connected registered driver, so a connection failure also
                // surfaces through this wrapper.
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} SupportedCameras", GetDeviceTitleAndAddress(device)));
                return GetDeviceDriver(device).SupportedIpCameras();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("SupportedCameras error. {0}", ex.Message), ex);
            }
        }

        public List<NotificationType> SupportedVcaNotificationTypes
        {
            get
            {
                List<NotificationType> types = new List<NotificationType>();
                foreach (NotificationType type in Enum.GetValues(typeof(NotificationType)))
                {
                    // Upper-casing the enum name makes the test case-insensitive: any member whose
                    // name contains VCA in any letter case is listed. The list is rebuilt on every
                    // read.
                    if (type.ToString().ToUpperInvariant().Contains("VCA"))
                    {
                        types.Add(type);
                    }
                }
                return types;
            }
        }

        public DeviceCapabilities GetDeviceCapabilities(DeviceType type)
        {
            try
            {
                // A new Device with only Type set. DeviceDriverInitialize builds a subscribed
                // driver and calls Initialize when no driver of this type is registered. The
                // driver is never registered, so every call builds a new one.
                Device device = new Device();
                device.Type = type;
                DeviceDriver driver = DeviceDriverInitialize(device);
                if (driver == null)
                {
                    // No driver for the type gives an empty DeviceCapabilities rather than null,
                    // so callers can read its flags without a null check.
                    return new DeviceCapabilities();
                }
                return driver.Device.Capabilities;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't get capabilities for device type {0}.", DeviceTypeConverter.GetDisplayText(type)), ex);
            }
        }

        public void UpdateDeviceAndCamerasCapabilities(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                DeviceDriver driver = null;
                if (device is Encoder)
                {
                    // An encoder takes its driver from its parent device, and only the encoder's
                    // IP camera capabilities are refreshed; the encoder's own Capabilities are
                    // left as they are.
                    Encoder encoder = device as Encoder;
                    driver = DeviceDriverInitialize(encoder.ParentDevice);
                    if (driver == null)
                    {
                        return;
                    }
                    driver.UpdateIpCamerasCapabilities(encoder);
                }
                else
                {
                    driver = DeviceDriverInitialize(device);
                    if (driver == null)
                    {
                        return;
                    }
                    // The caller's device takes the capabilities of the driver's Device. IP camera
                    // capabilities are refreshed only for hybrid or NVR devices.
                    device.Capabilities = driver.Device.Capabilities;
                    if (device.Capabilities.IsHybrid || device.Capabilities.IsNvr)
                    {
                        driver.UpdateIpCamerasCapabilities(device);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reports the device type's display text and keeps the original error as the inner
                // exception.
                throw new Exception(string.Format("Couldn't update device and camera capabilities for device type {0}.", DeviceTypeConverter.GetDisplayText(device.Type)), ex);
            }
        }

        /// <summary>
        /// Connects the device and reports whether its cameras, encoders or panoramic cameras have changed
        /// </summary>
        public bool UpdateDeviceCameras(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                // These two types are checked without connecting: an empty password returns false,
                // meaning no change, instead of trying to log in.
                if (device.Type == DeviceType.TvPanoramicCamera || device.Type == DeviceType.EncoderHikvision)
                {
                    if (string.IsNullOrEmpty(device.Password))
                    {
                        return false;
                    }
                }
                FireLogInfo(string.Format("{0} UpdateDeviceCameras", GetDeviceTitleAndAddress(device)));
                // The caller's counts are captured before GetDeviceDriver may connect. If the
                // caller's device is the very object the driver uses, a connection that refreshes
                // its lists still shows up against this snapshot.
                int cameraCount = device.Cameras.Count;
                int encoderCount = device.Encoders.Count;
                int encoderCameraCount = 0;
                foreach (Encoder encoder in device.Encoders)
                {
                    encoderCameraCount += encoder.Cameras.Count;
                }
                int panoramicCameraCount = 0;
                foreach (CameraPanoramic panoramicCamera in device.PanoramicCameras)
                {
                    panoramicCameraCount += panoramicCamera.Cameras.Count;
                }
                DeviceDriver driver = GetDeviceDriver(device);
                // Checks run in order and return true at the first difference, comparing counts
                // only. A device listing 4 cameras against a driver reporting 5 returns true
                // before encoders are looked at, while swapping one camera for another keeps every
                // count equal and returns false.
                if (cameraCount != driver.Device.Cameras.Count)
                {
                    return true;
                }
                if (encoderCount != driver.Device.Encoders.Count)
                {
                    return true;
                }
                // Encoder cameras are compared as a total across all encoders. Two encoders with 2
                // and 3 cameras match a driver reporting 4 and 1.
                int driverEncoderCameraCount = 0;
                foreach (Encoder encoder in driver.Device.Encoders)
                {
                    driverEncoderCameraCount += encoder.Cameras.Count;
                }
                if (encoderCameraCount != driverEncoderCameraCount)
                {
                    return true;
                }
                int driverPanoramicCameraCount = 0;
                foreach (CameraPanoramic panoramicCamera in driver.Device.PanoramicCameras)
                {
                    driverPanoramicCameraCount += panoramicCamera.Cameras.Count;
                }
                if (panoramicCameraCount != driverPanoramicCameraCount)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("UpdateDeviceCameras error. {0}", ex.Message), ex);
            }
        }

        public string[] GetExportedVideoFileExtensionsForDeviceType(DeviceType type)
        {
            // Reads the extensions from a temporary driver's capabilities (through
            // GetDeviceCapabilities) without registering or connecting anything.
            return GetDeviceCapabilities(type).ExportedVideoFileExtensions;
        }

        /// <summary>
        /// Gets the driver of the device and connects it when needed
        /// </summary>
        private DeviceDriver GetDeviceDriver(Device device)
        {
            // Read before the next call, which registers an unknown device. A device registered
            // just now is always connected below, even if its new driver would report itself as
            // connected.
            bool isKnown = _knownDeviceDrivers.Contains(device);
            DeviceDriver driver = GetDeviceDriverWithoutConnecting(device);
            // A device without an address, such as one built from a video file tag, gets its
            // driver but is never connected here.
            if (string.IsNullOrEmpty(device.Address))
            {
                return driver;
            }
            if (isKnown && driver.IsConnected)
            {
                return driver;
            }
            // ConnectSync unregisters the device and rethrows wrapped when the driver fails to
            // connect. The driver returned on success is the same object registered above.
            ConnectSync(device);
            return driver;
        }

        private DeviceDriver GetDeviceDriverWithoutConnecting(Device device)
        {
            if (device == null)
            {
                throw new ArgumentNullException("device");
            }
            // An already registered driver is returned as is, connected or not; this path never
            // connects.
            if (_knownDeviceDrivers.Contains(device))
            {
                return _knownDeviceDrivers.GetDeviceDriver(device);
            }
            // A new driver is registered and the per-type count raised once. ConnectSync failure
            // and DeviceDriverShutdown decrement the count only when they actually remove a
            // registration.
            DeviceDriver driver = DeviceDriverInitialize(device);
            _knownDeviceDrivers.Add(device, driver);
            ConnectionsByDeviceType.IncrementConnectionCount(driver.Device.Type);
            return driver;
        }

        public DateTime GetDeviceDateTime(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                // Connects when needed, then asks the driver for the device's clock.
                return GetDeviceDriver(device).GetDeviceDateTime();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't get device time. {0}", ex.Message), ex);
            }
        }

        public DateTime GetDeviceDateTime(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} GetDeviceDateTime", GetDeviceTitleAndAddress(video)));
                // While VideoClose is running for this video, the device clock is not queried and
                // DateTime.MinValue is returned. LocalRecordingStart then stores that as the
                // recording's start time.
                if (video.IsClosing)
                {
                    return DateTime.MinValue;
                }
                return GetDeviceDriver(video.Camera.Device).GetDeviceDateTime();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't get device time. {0}", ex.Message), ex);
            }
        }

        private static string GetDeviceTitleAndAddress(Camera camera)
        {
            // Camera and video overloads dereference camera.Device and video.Camera without a null
            // check and defer to the Device overload.
            return GetDeviceTitleAndAddress(camera.Device);
        }

        private static string GetDeviceTitleAndAddress(Video video)
        {
            return GetDeviceTitleAndAddress(video.Camera.Device);
        }

        private static string GetDeviceTitleAndAddress(Device device)
        {
            // A null device gives "Unknown device" and a device with both Title and Address empty
            // gives an empty string. Otherwise the result is "Title (Address)", so a Title of
            // Lobby with an empty Address gives "Lobby ()".
            if (device == null)
            {
                return "Unknown device";
            }
            if (string.IsNullOrEmpty(device.Title + device.Address))
            {
                return string.Empty;
            }
            return string.Format("{0} ({1})", device.Title, device.Address);
        }

        /// <summary>
        /// Creates a driver for the device and relays all its events through the Hal
        /// </summary>
        public DeviceDriver CreateDeviceDriver(Device device)
        {
            if (device == null)
            {
                throw new ArgumentNullException("device");
            }
            // Every driver built here is wired to the facade, including the temporary ones from
            // GetDeviceCapabilities and TestConnectionSync. Events from any of them therefore
            // reach the facade's subscribers.
            DeviceDriver driver = _deviceDriverFactory.CreateDeviceDriverFor(device);
            // Most events map straight to a Fire method with the same signature. The Device_ and
            // Driver_ handlers add a log line, map the sending DeviceDriver to its Device, or feed
            // the discovery queues.
            driver.DeviceConnecting += FireDeviceConnecting;
            driver.DeviceConnected += FireDeviceConnected;
            driver.DeviceDisconnected += Device_Disconnected;
            driver.VideoOpening += FireVideoOpening;
            driver.VideoOpened += FireVideoOpened;
            driver.VideoClosed += FireVideoClosed;
            driver.ConnectionTested += Device_ConnectionTested;
            driver.CommandCompleted += Device_CommandCompleted;
            driver.CommandVideoCompleted += Device_CommandVideoCompleted;
            driver.CommandVideoFailed += Device_CommandVideoFailed;
            driver.LogInfo += Driver_LogInfo;
            driver.LogWarning += Driver_LogWarning;
            driver.Exception += Driver_Exception;
            driver.VideoStateChanged += FireVideoStateChanged;
            driver.BandwidthChanged += FireBandwidthChanged;
            driver.StreamSelectedChanged += FireStreamSelectedChanged;
            driver.AudioChanged += FireAudioChanged;
            driver.DiagnosticsRetrieved += FireDiagnosticsRetrieved;
            driver.ExportVideoFileStarted += FireExportVideoFileStarted;
            driver.ExportProgress += FireExportProgress;
            driver.ExportVideoPaused += FireExportVideoPaused;
            driver.ExportVideoFileSplit += FireExportVideoFileSplit;
            driver.ExportSnapshotRetrieved += FireExportSnapshotRetrieved;
            driver.ExportSnapshotImageFromDeviceCompleted += FireExportSnapshotImageFromDeviceCompleted;
            driver.ExportSnapshotImageFromFileCompleted += FireExportSnapshotImageFromFileCompleted;
            driver.ConfigurationDeviceChanging += FireConfigurationDeviceChanging;
            driver.ConfigurationDeviceChanged += FireConfigurationDeviceChanged;
            driver.ConfigurationDeviceRetrieved += FireConfigurationDeviceRetrieved;
            driver.ConfigurationDeviceBulkRetrieved += FireConfigurationDeviceBulkRetrieved;
            driver.ConfigurationDeviceFileDownloaded += FireConfigurationDeviceFileDownloaded;
            driver.ConfigurationDeviceFileUploaded += FireConfigurationDeviceFileUploaded;
            driver.ConfigurationCameraChanging += FireConfigurationCameraChanging;
            driver.ConfigurationCameraChanged += FireConfigurationCameraChanged;
            driver.ConfigurationCameraRetrieved += FireConfigurationCameraRetrieved;
            driver.ConfigurationEncoderRetrieved += FireConfigurationEncoderRetrieved;
            driver.FirmwareUploading += FireFirmwareUploading;
            driver.FirmwareUploaded += FireFirmwareUploaded;
            driver.SearchResultsRetrieved += FireSearchResultsRetrieved;
            driver.SearchAborted += FireSearchAborted;
            driver.SearchProgress += FireSearchProgress;
            driver.VideoProtectionStateChanged += FireVideoProtectionStateChanged;
            driver.VideoProtectAborted += FireVideoProtectAborted;
            driver.VideoProtectCompleted += FireVideoProtectionCompleted;
            driver.NotificationReceived += Device_NotificationReceived;
            driver.VideoTimeChanged += FireVideoTimeChanged;
            driver.DiskAnalysisRetrieved += FireDiskAnalysisRetrieved;
            driver.DiskAnalysisAborted += FireDiskAnalysisAborted;
            driver.CameraAnalysisRetrieved += FireCameraAnalysisRetrieved;
            driver.PosTextChanged += FirePosTextChanged;
            driver.VideoIndicatorChanged += FireVideoIndicatorChanged;
            driver.StreamPacketReceived += FireStreamPacketReceived;
            driver.StreamVideoReceived += FireStreamVideoReceived;
            driver.StreamAudioReceived += FireStreamAudioReceived;
            driver.StreamMetadataReceived += FireStreamMetadataReceived;
            // The explicit delegate construction chooses between the two FireGpsDataReceived
            // overloads: the Device one for device GPS and the Camera one for camera GPS.
            driver.GpsDataReceived += new DeviceDriver.DeviceHandler(FireGpsDataReceived);
            driver.GpsCameraDataReceived += new DeviceDriver.CameraHandler(FireGpsDataReceived);
            driver.WaterMarkCameraDataReceived += FireWatermarkCameraDataReceived;
            driver.WaterMarkDataReceived += FireWatermarkDataReceived;
            // Discovery reports from drivers feed the same found and lost queues as the common
            // default listeners, and are reported by the ProcessDiscoveredDevices thread.
            driver.DevicesPresentDetected += Driver_DevicesPresentDetected;
            driver.DevicesPresentNotDetected += Driver_DevicesPresentNotDetected;
            driver.J1939DataReceived += FireJ1939DataReceived;
            driver.J1939CameraDataReceived += FireJ1939CameraDataReceived;
            return driver;
        }

        public bool TestConnectionSync(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                DeviceDriver driver;
                // Reuses the registered driver when there is one. Otherwise it tests through a
                // freshly initialized driver that is never registered, so testing leaves the
                // registry unchanged.
                if (_knownDeviceDrivers.Contains(device))
                {
                    driver = _knownDeviceDrivers.GetDeviceDriver(device);
                }
                else
                {
                    driver = DeviceDriverInitialize(device);
                }
                return driver.TestConnectionSync();
            }
            catch (Exception ex)
            {
                // The message names the device type, address and port, as in "Couldn't connect to
                // <type> at <address>:<port>. <reason>". When the failure has an inner exception,
                // only that inner message is used; the original exception is always kept as the
                // inner exception.
                string deviceTypeText = DeviceTypeConverter.GetDisplayText(device.Type);
                string message = string.Format("Couldn't connect to {0} at {1}:{2}. {3}", deviceTypeText, device.Address, device.Port, ex.Message);
                if (ex.InnerException != null)
                {
                    message = ex.InnerException.Message;
                }
                throw new Exception(message, ex);
            }
        }

        public bool TestCredentialsSync(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                DeviceDriver driver;
                // Chooses the driver the same way as TestConnectionSync, registered or freshly
                // initialized.
                if (_knownDeviceDrivers.Contains(device))
                {
                    driver = _knownDeviceDrivers.GetDeviceDriver(device);
                }
                else
                {
                    driver = DeviceDriverInitialize(device);
                }
                return driver.TestCredentialsSync();
            }
            catch (Exception ex)
            {
                // This method never throws: any failure, including a null device, is logged
                // through FireLogException and reported as false.
                FireLogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Connects the device in the background
        /// </summary>
        public void Connect(Device device)
        {
            // Returns at once. BackgroundWorker runs ConnectSync on a pool thread, and a failure
            // reaches callers only through the Exception event.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += ConnectWorker_DoWork;
            worker.RunWorkerAsync(device);
        }

        private void ConnectWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Device device = e.Argument as Device;
                // e.Argument is the device given to RunWorkerAsync; a non-Device argument becomes
                // null and fails inside ConnectSync.
                ConnectSync(device);
            }
            catch (Exception ex)
            {
                FireException(ex);
            }
        }

        public void ConnectSync(Device device)
        {
            DeviceDriver driver = null;
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} Connecting", GetDeviceTitleAndAddress(device)));
                // Registers the device with a new driver when it is unknown, without connecting it
                // yet.
                driver = GetDeviceDriverWithoutConnecting(device);
                // Refuses when the registered driver holds a different Device object than the one
                // passed in, so two Device objects cannot share one driver's connection.
                if (device != driver.Device)
                {
                    throw new InvalidOperationException("Current device is already being used.");
                }
                // The device is marked connected only after the driver's connect returns normally.
                driver.ConnectSync();
                device.IsConnected = true;
                FireLogInfo(string.Format("{0} Connected", GetDeviceTitleAndAddress(driver.Device)));
            }
            // Only the refusal above passes through: a driver's failed connect (a WebException is an
            // InvalidOperationException too) unregisters below.
            catch (InvalidOperationException) when (driver != null && device != driver.Device)
            {
                throw;
            }
            catch (NotSupportedException)
            {
                // NotSupportedException passes through unwrapped and keeps the registration,
                // unlike the general failure path below.
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure marks the device disconnected and removes its registration.
                // The per-type count drops only if a registration was actually removed, and the
                // error is rethrown as CouldntConnectRecorderException.
                device.IsConnected = false;
                if (_knownDeviceDrivers.Remove(device))
                {
                    ConnectionsByDeviceType.DecrementConnectionCount(device.Type);
                }
                throw new CouldntConnectRecorderException(device, ex);
            }
        }

        private DeviceDriver DeviceDriverInitialize(Device device)
        {
            // Builds the driver through CreateDeviceDriver, so every initialized driver also
            // relays its events through the facade.
            DeviceDriver driver = CreateDeviceDriver(device);
            // Initialize runs only while no driver of this type is registered. The first device of
            // a type triggers it; once its registration raises the count to 1, a second device of
            // that type gets a driver without Initialize.
            if (ConnectionsByDeviceType.ConnectionCount(device.Type) == 0)
            {
                driver.Initialize();
            }
            return driver;
        }

        private void Device_ConnectionTested(DeviceDriver driver, Exception ex)
        {
            // Logs the test with the device's title and address, then raises ConnectionTested for
            // the driver's Device.
            FireLogInfo(string.Format("{0} Connection Tested", GetDeviceTitleAndAddress(driver.Device)));
            FireConnectionTested(driver.Device, ex);
        }

        /// <summary>
        /// Disconnects the device in the background
        /// </summary>
        public void Disconnect(Device device)
        {
            // Background twin of DisconnectSync; failures go to the Exception event because there
            // is no caller left to throw to.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += DisconnectWorker_DoWork;
            worker.RunWorkerAsync(device);
        }

        private void DisconnectWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Device device = e.Argument as Device;
                DisconnectSync(device);
            }
            catch (Exception ex)
            {
                FireException(ex);
            }
        }

        public void DisconnectSync(Device device)
        {
            DeviceDriver driver = null;
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} Disconnecting ", GetDeviceTitleAndAddress(device)));
                // An unknown device gets a driver built and registered by the lookup, which the
                // next line removes again.
                driver = GetDeviceDriverWithoutConnecting(device);
                // The registration is removed before the connected check, so even a device that
                // was not connected leaves the registry. The per-type count is not changed here.
                _knownDeviceDrivers.Remove(device);
                if (!driver.IsConnected)
                {
                    // Already disconnected: no driver call and no Disconnected log line.
                    return;
                }
                driver.DisconnectSync();
                FireLogInfo(string.Format("{0} Disconnected", GetDeviceTitleAndAddress(driver.Device)));
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't disconnect from device. {0}", ex.Message), ex);
            }
        }

        private void Device_Disconnected(DeviceDriver driver, ConnectionType connectionType)
        {
            // Maps the sending driver to its Device before raising the facade's
            // DeviceDisconnected.
            FireDeviceDisconnected(driver.Device, connectionType);
        }

        private void DeviceDriverShutdown(DeviceDriver driver)
        {
            // The driver's Shutdown runs only when the per-type count reads zero at this point.
            // The count is then lowered only if the device was still registered.
            if (ConnectionsByDeviceType.ConnectionCount(driver.Device.Type) == 0)
            {
                driver.Shutdown();
            }
            if (_knownDeviceDrivers.Remove(driver.Device))
            {
                ConnectionsByDeviceType.DecrementConnectionCount(driver.Device.Type);
            }
        }

        private void DiscoveryDriverShutdown()
        {
            // Shuts down every discovery driver and removes each one from the dictionary.
            foreach (Device device in _knownDiscoveryDrivers.Devices)
            {
                _knownDiscoveryDrivers.GetDeviceDriver(device).Shutdown();
                _knownDiscoveryDrivers.Remove(device);
            }
        }

        private void Device_CommandCompleted(DeviceDriver driver, Command commandType)
        {
            // Logs the command with the device's title and address, then raises CommandCompleted.
            FireLogInfo(string.Format("{0} Completed command {1}", GetDeviceTitleAndAddress(driver.Device), commandType));
            FireCommandCompleted(driver.Device, commandType);
        }

        private void Device_CommandVideoCompleted(Video video, Command commandType)
        {
            // Logs with the video's device title and address, then raises CommandVideoCompleted.
            FireLogInfo(string.Format("{0} Completed command {1}", GetDeviceTitleAndAddress(video.Camera.Device), commandType));
            FireCommandVideoCompleted(video, commandType);
        }

        private void Device_CommandVideoFailed(Video video, Command commandType, string errorMessage)
        {
            // Writes its log line with the same wording as Device_CommandVideoCompleted, then
            // raises CommandVideoFailed with the driver's error message.
            FireLogInfo(string.Format("{0} Completed command {1}", GetDeviceTitleAndAddress(video.Camera.Device), commandType));
            FireCommandVideoFailed(video, commandType, errorMessage);
        }

        private void Driver_LogWarning(Device device, string text)
        {
            // Prefixes the driver's warning with the device's title and address so lines from
            // several devices can be told apart in one log.
            FireLogWarning(string.Format("{0} {1}", GetDeviceTitleAndAddress(device), text));
        }

        private void Driver_LogInfo(Device device, string text)
        {
            // Same prefixing as Driver_LogWarning, for info lines.
            FireLogInfo(string.Format("{0} {1}", GetDeviceTitleAndAddress(device), text));
        }

        private void Driver_Exception(Device device, Exception ex)
        {
            // The logged wrapper embeds the full ToString of the driver's exception, stack trace
            // included. The Exception event then receives the original exception unwrapped.
            FireLogException(new Exception(string.Format("{0} Exception: {1}", GetDeviceTitleAndAddress(device), ex.ToString()), ex));
            FireException(ex);
        }

        private void Driver_DevicesPresentDetected(Device device, List<Device> driverDevicesPresent)
        {
            // An empty report returns before touching the registry or taking the lock.
            if (driverDevicesPresent.Count == 0)
            {
                return;
            }
            // Only the devices returned by _devicesPresent.GetDevicesFound are queued, and that
            // call runs outside the lock.
            List<Device> devicesFound = _devicesPresent.GetDevicesFound(driverDevicesPresent);
            lock (_discoveryLock)
            {
                _justDiscoveredDevices.AddRange(devicesFound);
                // The last report wins: a device lost and found again before the next batch is
                // reported only as found.
                foreach (Device foundDevice in devicesFound)
                {
                    _justLostDevices.Remove(foundDevice);
                }
            }
        }

        private void Driver_DevicesPresentNotDetected(List<Device> driverDevicesNotPresent)
        {
            // An empty list returns before any registry or queue change.
            if (driverDevicesNotPresent.Count == 0)
            {
                return;
            }
            // The registry is updated at once, so DiscoveryDevicesPresentGet stops listing these
            // devices immediately, while the lost event follows with the next batch.
            _devicesPresent.RemoveDevicesNotPresent(driverDevicesNotPresent);
            lock (_discoveryLock)
            {
                _justLostDevices.AddRange(driverDevicesNotPresent);
                // Cancels any pending found report for these devices, so a device found and lost
                // within one batch is reported only as lost.
                foreach (Device lostDevice in driverDevicesNotPresent)
                {
                    _justDiscoveredDevices.Remove(lostDevice);
                }
            }
        }

        public DeviceConnectUi GetDeviceConnectUi(DeviceType deviceType)
        {
            Device device = new Device();
            device.Type = deviceType;
            // Uses the factory directly, not CreateDeviceDriver. This driver relays no events and
            // is neither initialized nor registered.
            DeviceDriver driver = _deviceDriverFactory.CreateDeviceDriverFor(device);
            FireLogInfo(string.Format("{0} Getting DeviceConnect UI for device type {1}", GetDeviceTitleAndAddress(device), deviceType));
            return driver.GetDeviceConnectUi(deviceType);
        }

        public FormCameraProperties CameraIpGetPropertiesUiForm(Device device, Camera camera)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                if (camera == null)
                {
                    throw new ArgumentNullException("camera");
                }
                FireLogInfo(string.Format("{0} CameraIpGetPropertiesUiForm", GetDeviceTitleAndAddress(device)));
                // Connects when needed, then lets the driver build the properties form for the
                // camera.
                return GetDeviceDriver(device).CameraIpGetPropertiesUiForm(camera);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("CameraIpGetPropertiesUiForm failed. {0}", ex.Message), ex);
            }
        }

        public CameraIpAddUi CameraIpAddGetUiPanel(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} CameraIpAddGetUiPanel", GetDeviceTitleAndAddress(device)));
                // Connects when needed before asking for the add panel.
                return GetDeviceDriver(device).CameraIpAddGetUiPanel();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("CameraIpAddGetUiPanel failed. {0}", ex.Message), ex);
            }
        }

        public FormCameraIpAdd CameraIpAddGetUiForm(Device device)
        {
            // Same as the two-argument overload with specifyIndex set to false.
            return CameraIpAddGetUiForm(device, false);
        }

        public Form CameraIpAddGetWebUiForm(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} CameraIpAddGetUiForm", GetDeviceTitleAndAddress(device)));
                // Connects when needed, then returns the driver's web-based form. The log line
                // uses the same text as the regular form.
                return GetDeviceDriver(device).CameraIpAddGetWebUiFrom();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("CameraIpAddGetUiForm failed. {0}", ex.Message), ex);
            }
        }

        public FormCameraIpAdd CameraIpAddGetUiForm(Device device, bool specifyIndex)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} CameraIpAddGetUiForm", GetDeviceTitleAndAddress(device)));
                // specifyIndex is passed to the driver's form builder unchanged.
                return GetDeviceDriver(device).CameraIpAddGetUiForm(specifyIndex);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("CameraIpAddGetUiForm failed. {0}", ex.Message), ex);
            }
        }

        public void CameraIpAdd(Device device, List<Camera> newCameras)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} CameraIpAdd", GetDeviceTitleAndAddress(device)));
                // newCameras is not checked here; null or empty lists go to the driver as given.
                GetDeviceDriver(device).CameraIpAdd(newCameras);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("CameraIpAdd failed. {0}", ex.Message), ex);
            }
        }

        public void CameraIpDelete(Camera camera)
        {
            try
            {
                if (camera == null)
                {
                    throw new ArgumentNullException("camera");
                }
                // Both the camera and its Device are required, because the driver is found through
                // camera.Device.
                if (camera.Device == null)
                {
                    throw new ArgumentNullException("camera.Device");
                }
                FireLogInfo(string.Format("{0} IpCameraDelete ({1}) ", GetDeviceTitleAndAddress(camera.Device), camera.Title));
                GetDeviceDriver(camera.Device).CameraIpDelete(camera);
            }
            catch (CameraNotAllowedToBeDeletedException)
            {
                // Passed through unwrapped so callers can catch this refusal by type, apart from
                // other failures.
                throw;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't delete IP camera. {0}", ex.Message), ex);
            }
        }

        public void CameraIpDeleteAll(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} CameraIpDeleteList ({1}) ", GetDeviceTitleAndAddress(device), device.Title));
                // Passes the device itself to the driver's delete-all, and lets the same refusal
                // exception through unwrapped.
                GetDeviceDriver(device).CameraIpDeleteAll(device);
            }
            catch (CameraNotAllowedToBeDeletedException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't delete ip camera list. {0}", ex.Message), ex);
            }
        }

        public bool DeviceSupportsIpCameraModel(Device device, EquipmentManufacturer cameraManufacturer, string cameraModel)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} DeviceSupportsIpCameraModel ({1}) ", GetDeviceTitleAndAddress(device), device.Title));
                // Answered by the driver without a connection attempt, since a model check does
                // not need the device.
                return GetDeviceDriverWithoutConnecting(device).DeviceSupportsIpCameraModel(cameraManufacturer, cameraModel);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't check to see if {0} supports {1} camera model {2}. Details:{3}", device.Type, cameraManufacturer, cameraModel, ex.Message), ex);
            }
        }

        public List<EquipmentManufacturer> CameraIpGetManufacturers(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} CameraIpGetManufacturers ({1}) ", GetDeviceTitleAndAddress(device), device.Title));
                // Connects when needed, then returns the driver's manufacturer list.
                return GetDeviceDriver(device).CameraIpGetManufacturers();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't get list of ip camera manufacturers. {0}", ex.Message), ex);
            }
        }

        public virtual List<string> CameraIpGetModels(Device device, EquipmentManufacturer manufacturer)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} CameraIpGetModels ({1}) ", GetDeviceTitleAndAddress(device), device.Title));
                // Virtual, so a derived facade can answer without the driver. The device is passed
                // to the driver as well as used to find it.
                return GetDeviceDriver(device).CameraIpGetModels(device, manufacturer);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't get list of ip camera models. {0}", ex.Message), ex);
            }
        }

        public FormEncoderAdd EncoderAddGetUiForm(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} EncoderAddGetUiForm", GetDeviceTitleAndAddress(device)));
                // Connects when needed and lets the driver build the add-encoder form for this
                // device.
                return GetDeviceDriver(device).EncoderAddGetUiForm(device);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't get UI form for adding encoders. {0}", ex.Message), ex);
            }
        }

        public void EncoderAdd(Device device, Form encoderAddForm)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                if (encoderAddForm == null)
                {
                    throw new ArgumentNullException("encoderAddForm");
                }
                FireLogInfo(string.Format("{0} EncoderAdd", GetDeviceTitleAndAddress(device)));
                // The form filled by the user is handed to the driver, which reads the new encoder
                // from it.
                GetDeviceDriver(device).EncoderAdd(encoderAddForm);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't add encoder. {0}", ex.Message), ex);
            }
        }

        public void EncoderAdd(Device device, Encoder encoder, List<int> encoderCameraNumbers)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                if (encoder == null)
                {
                    throw new ArgumentNullException("encoder");
                }
                FireLogInfo(string.Format("{0} EncoderAdd", GetDeviceTitleAndAddress(device)));
                DeviceDriver driver = GetDeviceDriver(device);
                // ParentDevice is set only after the connection step succeeds and just before the
                // driver call, so later encoder operations find the right driver through it.
                encoder.ParentDevice = device;
                driver.EncoderAdd(encoder, encoderCameraNumbers);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't add encoder. {0}", ex.Message), ex);
            }
        }

        public void EncoderDelete(Encoder encoder)
        {
            try
            {
                if (encoder == null)
                {
                    throw new ArgumentNullException("encoder");
                }
                FireLogInfo(string.Format("{0} EncoderDelete", GetDeviceTitleAndAddress(encoder)));
                // Encoders are handled by their parent device's driver, which is connected first
                // when needed.
                GetDeviceDriver(encoder.ParentDevice).EncoderDelete(encoder);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't delete encoder. {0}", ex.Message), ex);
            }
        }

        public void LiveVideoPause(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} LiveVideoPause", GetDeviceTitleAndAddress(video)));
                // Connects the video's device when needed before pausing live video.
                GetDeviceDriver(video.Camera.Device).LiveVideoPause(video);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't pause live video. {0}", ex.Message), ex);
            }
        }

        public void LiveVideoShow(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} LiveVideoShow", GetDeviceTitleAndAddress(video)));
                GetDeviceDriver(video.Camera.Device).LiveVideoShow(video);
            }
            catch (HalException halException)
            {
                // A HalException becomes an Exception whose message is the error code's text, with
                // the original kept as the inner exception.
                throw new Exception(halException.ErrorCode.ToString(), halException);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't show live video. {0}", ex.Message), ex);
            }
        }

        public void LiveVideoDigitalZoom(Video video, Rectangle rect)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} Live Video Digital Zoom", GetDeviceTitleAndAddress(video)));
                // The rectangle is passed to the driver unchanged.
                GetDeviceDriver(video.Camera.Device).LiveVideoDigitalZoom(video, rect);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't Digital Zoom video. {0}", ex.Message), ex);
            }
        }

        public void VideoClose(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} VideoClose", GetDeviceTitleAndAddress(video)));
                // Closing never connects, so a video on a device that has gone offline can still
                // be closed.
                DeviceDriver driver = GetDeviceDriverWithoutConnecting(video.Camera.Device);
                // IsClosing makes VideoGetTime and GetDeviceDateTime(Video) return
                // DateTime.MinValue while the driver closes. It is reset only if the driver call
                // returns normally.
                video.IsClosing = true;
                driver.VideoClose(video);
                video.IsClosing = false;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't close video. {0}", ex.Message), ex);
            }
        }

        public DateTime VideoGetTime(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                // A closing video reports DateTime.MinValue instead of asking the driver.
                if (video.IsClosing)
                {
                    return DateTime.MinValue;
                }
                DeviceDriver driver;
                // Local file playback or recording needs no device connection, so its driver is
                // used without connecting.
                if (video.IsLocalFilePlayback || video.IsLocalFileRecording)
                {
                    driver = GetDeviceDriverWithoutConnecting(video.Camera.Device);
                }
                else
                {
                    // A live or remote video on a disconnected device returns DateTime.MinValue
                    // rather than reconnecting, so a time-polling caller does not trigger
                    // connection attempts.
                    if (!video.Camera.Device.IsConnected)
                    {
                        return DateTime.MinValue;
                    }
                    driver = GetDeviceDriver(video.Camera.Device);
                }
                return driver.VideoGetTime(video);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't get video time. {0}", ex.Message), ex);
            }
        }

        public void PlaybackPlay(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PlaybackPlay", GetDeviceTitleAndAddress(video)));
                // Connects the video's device when needed, then starts playback.
                GetDeviceDriver(video.Camera.Device).PlaybackPlay(video);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't play video. {0}", ex.Message), ex);
            }
        }

        public void PlaybackPlay(List<Video> videoList)
        {
            try
            {
                if (videoList == null)
                {
                    throw new ArgumentNullException("video");
                }
                // The first video's device serves the whole list. The list is checked for null
                // only, so an empty list fails on the index and comes back wrapped.
                FireLogInfo(string.Format("{0} PlaybackPlay", GetDeviceTitleAndAddress(videoList[0])));
                GetDeviceDriver(videoList[0].Camera.Device).PlaybackPlay(videoList);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't play video. {0}", ex.Message), ex);
            }
        }

        public void PlaybackPlay(Video video, float speed)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PlaybackPlay", GetDeviceTitleAndAddress(video)));
                // Speed is passed to the driver without a range check.
                GetDeviceDriver(video.Camera.Device).PlaybackPlay(video, speed);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't play video. {0}", ex.Message), ex);
            }
        }

        public void PlaybackPause(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PlaybackPause", GetDeviceTitleAndAddress(video)));
                // Connects when needed, then pauses playback.
                GetDeviceDriver(video.Camera.Device).PlaybackPause(video);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't pause video. {0}", ex.Message), ex);
            }
        }

        public void PlaybackResume(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PlaybackResume", GetDeviceTitleAndAddress(video)));
                // Connects when needed, then resumes playback.
                GetDeviceDriver(video.Camera.Device).PlaybackResume(video);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't resume video. {0}", ex.Message), ex);
            }
        }

        public void PlaybackResume(List<Video> videos)
        {
            try
            {
                if (videos == null)
                {
                    throw new ArgumentNullException("videos");
                }
                if (videos.Count == 0)
                {
                    // An empty list is rejected, with the message text passed as the parameter
                    // name of ArgumentNullException.
                    throw new ArgumentNullException("videos size = 0");
                }
                FireLogInfo(string.Format("{0} PlaybackResume", GetDeviceTitleAndAddress(videos[0])));
                GetDeviceDriver(videos[0].Camera.Device).PlaybackResume(videos);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't resume video. {0}", ex.Message), ex);
            }
        }

        public void PlaybackFastForward(Video video, float speed)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PlaybackFastForward", GetDeviceTitleAndAddress(video)));
                // Connects when needed; the speed meaning is left to the driver.
                GetDeviceDriver(video.Camera.Device).PlaybackFastForward(video, speed);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't fast forward video. {0}", ex.Message), ex);
            }
        }

        public void PlaybackFastForward(Video video, float speed, int numOfIFrameToSkip)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PlaybackFastForward", GetDeviceTitleAndAddress(video)));
                // The count of I-frames to skip goes to the driver unchanged.
                GetDeviceDriver(video.Camera.Device).PlaybackFastForward(video, speed, numOfIFrameToSkip);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't fast forward video. {0}", ex.Message), ex);
            }
        }

        public void PlaybackFastForward(List<Video> videos, float speed, int numOfIFrameToSkip)
        {
            try
            {
                if (videos == null)
                {
                    throw new ArgumentNullException("videos");
                }
                if (videos.Count == 0)
                {
                    throw new ArgumentException("videos count == 0");
                }
                FireLogInfo(string.Format("{0} PlaybackFastForward", GetDeviceTitleAndAddress(videos[0])));
                // List form: the first video's device serves every video, and an empty list is
                // rejected.
                GetDeviceDriver(videos[0].Camera.Device).PlaybackFastForward(videos, speed, numOfIFrameToSkip);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't fast forward video. {0}", ex.Message), ex);
            }
        }

        public void PlaybackFramePrevious(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PlaybackFramePrevious", GetDeviceTitleAndAddress(video)));
                // Connects when needed, then steps back one frame.
                GetDeviceDriver(video.Camera.Device).PlaybackFramePrevious(video);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't frame-reverse video. {0}", ex.Message), ex);
            }
        }

        public void PlaybackFrameNext(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PlaybackFrameNext", GetDeviceTitleAndAddress(video)));
                // Connects when needed, then steps forward one frame.
                GetDeviceDriver(video.Camera.Device).PlaybackFrameNext(video);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't frame-advance video. {0}", ex.Message), ex);
            }
        }

        public void PlaybackSeek(Video video, DateTime time)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PlaybackSeek", GetDeviceTitleAndAddress(video)));
                DeviceDriver driver = GetDeviceDriver(video.Camera.Device);
                // An active local recording is stopped before seeking, through LocalRecordingStop,
                // which also clears the video's LocalFileRecording.
                if (video.IsLocalFileRecording)
                {
                    LocalRecordingStop(video);
                }
                driver.PlaybackSeek(video, time);
            }
            catch (Exception ex)
            {
                // Rewraps with the same message, so callers see the driver's own text.
                throw new Exception(ex.Message, ex);
            }
        }

        public void PlaybackSeek(List<Video> videos, DateTime time)
        {
            try
            {
                if (videos == null)
                {
                    throw new ArgumentNullException("videos");
                }
                // The list is checked for null only; the first video's device serves all of them.
                FireLogInfo(string.Format("{0} PlaybackSeek", GetDeviceTitleAndAddress(videos[0])));
                GetDeviceDriver(videos[0].Camera.Device).PlaybackSeek(videos, time);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public void PlaybackRewind(Video video, float speed)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PlaybackRewind", GetDeviceTitleAndAddress(video)));
                // Connects when needed, then rewinds at the given speed.
                GetDeviceDriver(video.Camera.Device).PlaybackRewind(video, speed);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't rewind video. {0}", ex.Message), ex);
            }
        }

        public void PlaybackRewind(Video video, float speed, int numOfIFrameToSkip)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PlaybackRewind", GetDeviceTitleAndAddress(video)));
                // Rewinds while skipping the given number of I-frames.
                GetDeviceDriver(video.Camera.Device).PlaybackRewind(video, speed, numOfIFrameToSkip);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't rewind video. {0}", ex.Message), ex);
            }
        }

        public void PlaybackRewind(Video video, DateTime startTime, float speed, int numOfIFrameToSkip)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PlaybackRewind", GetDeviceTitleAndAddress(video)));
                // Starts rewinding from startTime.
                GetDeviceDriver(video.Camera.Device).PlaybackRewind(video, startTime, speed, numOfIFrameToSkip);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't rewind video. {0}", ex.Message), ex);
            }
        }

        public void PlaybackRewind(List<Video> videoList, float speed, int numOfIFrameToSkip)
        {
            try
            {
                if (videoList == null)
                {
                    throw new ArgumentNullException("videolist");
                }
                if (videoList.Count == 0)
                {
                    throw new ArgumentNullException("videolist count = 0");
                }
                // The log line names no device, unlike the other playback calls.
                FireLogInfo("PlaybackRewind video list");
                GetDeviceDriver(videoList[0].Camera.Device).PlaybackRewind(videoList, speed, numOfIFrameToSkip);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't rewind video. {0}", ex.Message), ex);
            }
        }

        public void MetadataPlay(Video video, List<MetadataSettings> metadataSettings, DateTime startTime, DateTime endTime)
        {
            try
            {
                // metadataSettings must be non-empty. The video itself is not checked, so a null
                // video fails on video.Camera and comes back wrapped.
                if (metadataSettings == null)
                {
                    throw new ArgumentException("metadataSettings");
                }
                if (metadataSettings.Count == 0)
                {
                    throw new ArgumentException("metadataSettings count = 0");
                }
                FireLogInfo(string.Format("MetadataPlay {0} - {1}", startTime, endTime));
                GetDeviceDriver(video.Camera.Device).MetadataPlay(video, metadataSettings, startTime, endTime);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't play metadata. {0}", ex.Message), ex);
            }
        }

        /// <summary>
        /// Builds the videos (one per camera) described by the tag of a video file
        /// </summary>
        private Video[] GetVideoFromPlaybackFileTag(string filePath, VideoFileTag videoFileTag)
        {
            List<Video> videos = new List<Video>();
            // Builds a new Device of the tag's type. When a registered driver matches that device,
            // the registered driver's Device object is used instead, and its Title and Cameras are
            // overwritten below.
            Device device = new Device();
            device.Type = videoFileTag.DeviceType;
            if (_knownDeviceDrivers.Contains(device))
            {
                device = _knownDeviceDrivers.GetDeviceDriver(device).Device;
            }
            device.Title = videoFileTag.DeviceTitle;
            VideoFile videoFile = new VideoFile();
            videoFile.Filepath = filePath;
            videoFile.StartTime = videoFileTag.VideoStartTime;
            videoFile.EndTime = videoFileTag.VideoEndTime;
            videoFile.FrameRate = videoFileTag.FrameRate;
            videoFile.IsEncrypted = videoFileTag.IsEncrypted;
            videoFile.ApplicationData = videoFileTag.ApplicationData;
            List<int> cameraNumbers = new List<int>();
            // Cameras are rebuilt from the tag, so the device lists exactly the cameras stored in
            // the file.
            device.Cameras.Clear();
            // CameraNumbers and CameraTitles are read as parallel arrays by index. The titles
            // array must be at least as long as the numbers array.
            for (int i = 0; i < videoFileTag.CameraNumbers.Length; i++)
            {
                int cameraNumber = videoFileTag.CameraNumbers[i];
                Camera camera = new Camera();
                camera.Number = cameraNumber;
                camera.Title = videoFileTag.CameraTitles[i];
                camera.Device = device;
                device.Cameras.Add(camera);
                Video video;
                // Fisheye files get a VideoView carrying the tag's mount type, dewarp flag,
                // display type and position. Other files get a plain Video.
                if (videoFileTag.IsFishEye)
                {
                    VideoView videoView = new VideoView(camera);
                    videoView.MountType = DewarpMountTypeConverter.GetDewarpDisplayType(videoFileTag.MountType);
                    videoView.IsDewarpEnabled = videoFileTag.IsDewarpEnabled;
                    videoView.DisplayType = DewarpDisplayTypeConverter.GetDewarpDisplayType(videoFileTag.DewarpDisplayType);
                    videoView.Position = new PointF((float)videoFileTag.DewarpPositionX, (float)videoFileTag.DewarpPositionY);
                    video = videoView;
                }
                else
                {
                    video = new Video(camera);
                }
                // All videos share one VideoFile object, so times read from it later apply to
                // every camera in the file.
                video.LocalFilePlayback = videoFile;
                videos.Add(video);
                cameraNumbers.Add(cameraNumber);
            }
            // Set after the loop, so the numbers follow the tag's order one to one with the
            // returned videos.
            videoFile.CameraNumbers = cameraNumbers.ToArray();
            return videos.ToArray();
        }

        public Video[] PlaybackLocalFileOpen(string filepath)
        {
            Video[] videos = null;
            try
            {
                if (!File.Exists(filepath))
                {
                    throw new Exception(string.Format("The video file [{0}] doesn't exist", filepath));
                }
                FireLogInfo(string.Format("PlaybackLocalFileOpen ({0})", filepath));
                VideoFileTag videoFileTag = new VideoFileTag();
                DeviceDriver driver;
                // A ".partial" file has its tag read by a driver chosen from the type name before
                // ".video.partial". For example, "clip.tvr30.video.partial" becomes "clip.tvr30",
                // which resolves to Tvr30. That driver is initialized but never registered.
                if (Path.GetExtension(filepath).TrimStart('.') == "partial")
                {
                    Device partialFileDevice = new Device();
                    partialFileDevice.Type = GetDeviceTypeFromSecondFileExtension(filepath.Replace(".video.partial", string.Empty));
                    driver = DeviceDriverInitialize(partialFileDevice);
                    videoFileTag = driver.GetVideoPartialFileTag(filepath);
                }
                else
                {
                    // A complete file has its tag read directly and its videos built at once.
                    videoFileTag.LoadFromFile(filepath);
                    videos = GetVideoFromPlaybackFileTag(filepath, videoFileTag);
                }
                // Only the partial path can yield a null tag, since the driver supplies it; the
                // complete path always has the tag created above.
                if (videoFileTag == null)
                {
                    throw new Exception("Invalid video file tag");
                }
                if (videos == null)
                {
                    videos = GetVideoFromPlaybackFileTag(filepath, videoFileTag);
                }
                if (videos == null || videos.Length == 0)
                {
                    // A file whose tag lists no cameras returns null rather than throwing.
                    return null;
                }
                Video video = videos[0];
                // A tag without a device type falls back to guessing the type from the file
                // extension.
                if (video.Camera.Device.Type == default(DeviceType))
                {
                    video.Camera.Device.Type = GetDeviceTypeFromFileExtension(filepath);
                }
                // Opening a file never connects. The first video's device is registered with a
                // driver if it is not already known.
                driver = GetDeviceDriverWithoutConnecting(video.Camera.Device);
                // When either time is missing from the tag, the driver fills the file info by
                // reading the file itself.
                if (video.LocalFilePlayback.StartTime == DateTime.MinValue || video.LocalFilePlayback.EndTime == DateTime.MinValue)
                {
                    driver.UpdateVideoFileInfo(video.LocalFilePlayback);
                }
                // Only the first video is handed to the driver. The caller receives every video,
                // all sharing the same VideoFile.
                driver.PlaybackLocalFileOpen(video);
                return videos;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't play video from file ({0}). {1}", filepath, ex.Message), ex);
            }
        }

        private DeviceType GetDeviceTypeFromFileExtension(string filename)
        {
            // The match is case-insensitive. For example, "x.MP4" maps to Tvr10, and
            // "x.tvr30.video" maps through the second extension to Tvr30.
            switch (Path.GetExtension(filename).TrimStart('.').ToLower())
            {
                case "asf":
                    return DeviceType.Tvn40;
                case "mp4":
                    return DeviceType.Tvr10;
                case "drv":
                    return DeviceType.Tvr30;
                case "mpc":
                    return DeviceType.SymDec16;
                case "video":
                    // Replace removes every ".video" in the path, then the remaining last
                    // extension names the type.
                    return GetDeviceTypeFromSecondFileExtension(filename.Replace(".video", string.Empty));
                default:
                    throw new Exception("Unknown file type.");
            }
        }

        private DeviceType GetDeviceTypeFromSecondFileExtension(string filename)
        {
            string extension = Path.GetExtension(filename);
            extension = extension.TrimStart('.');
            try
            {
                // The extension must equal a DeviceType member name, in any letter case. Otherwise
                // the parse error's message is kept in the thrown exception's text, but the parse
                // exception itself is not attached.
                return (DeviceType)Enum.Parse(typeof(DeviceType), extension, true);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Unknown file type - {0}.", ex.Message));
            }
        }

        public void PlaybackDigitalZoom(Video video, Rectangle rect)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} Playback Digital Zoom", GetDeviceTitleAndAddress(video)));
                // Connects when needed, then passes the playback zoom rectangle to the driver.
                GetDeviceDriver(video.Camera.Device).PlaybackDigitalZoom(video, rect);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't Digital Zoom video. {0}", ex.Message), ex);
            }
        }

        public void PlaybackDecodeIFrameOnly(Video video, bool iFrameOnly)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} DecodeIFrameOnly", GetDeviceTitleAndAddress(video)));
                // The flag turns I-frame-only decoding on or off for this video only.
                GetDeviceDriver(video.Camera.Device).PlaybackDecodeIFrameOnly(video, iFrameOnly);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't Set DecodeIFrameOnly. {0}", ex.Message), ex);
            }
        }

        public void StreamOpen(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} StreamOpen", GetDeviceTitleAndAddress(video)));
                // Connects when needed, then opens the stream.
                GetDeviceDriver(video.Camera.Device).StreamOpen(video);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't open streaming. {0}", ex.Message), ex);
            }
        }

        public void StreamOpen(Video video, DateTime timeStamp)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} StreamOpen", GetDeviceTitleAndAddress(video)));
                // The timestamp goes to the driver unchanged.
                GetDeviceDriver(video.Camera.Device).StreamOpen(video, timeStamp);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't open streaming. {0}", ex.Message), ex);
            }
        }

        public void StreamClose(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} StreamClose", GetDeviceTitleAndAddress(video)));
                // Closing a stream goes through GetDeviceDriver, which connects first when the
                // device's driver is not connected.
                GetDeviceDriver(video.Camera.Device).StreamClose(video);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't close streaming. {0}", ex.Message), ex);
            }
        }

        public void StreamPacketEnable(Video video, bool enable)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} StreamPacketEnable", GetDeviceTitleAndAddress(video)));
                // The flag switches StreamPacketReceived events for this video on or off.
                GetDeviceDriver(video.Camera.Device).StreamPacketEnable(video, enable);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't enable/disable packet streaming. {0}", ex.Message), ex);
            }
        }

        public void StreamVideoEnable(Video video, bool enable)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} StreamVideoEnable", GetDeviceTitleAndAddress(video)));
                // The flag switches StreamVideoReceived events for this video on or off.
                GetDeviceDriver(video.Camera.Device).StreamVideoEnable(video, enable);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't enable/disable video streaming. {0}", ex.Message), ex);
            }
        }

        public void StreamAudioEnable(Video video, bool enable)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} StreamAudioEnable", GetDeviceTitleAndAddress(video)));
                // The flag switches StreamAudioReceived events for this video on or off.
                GetDeviceDriver(video.Camera.Device).StreamAudioEnable(video, enable);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't enable/disable audio streaming. {0}", ex.Message), ex);
            }
        }

        public void StreamMetadataEnable(Video video, bool enable)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} StreamMetaDataEnable", GetDeviceTitleAndAddress(video)));
                // The flag switches StreamMetadataReceived events for this video on or off.
                GetDeviceDriver(video.Camera.Device).StreamMetadataEnable(video, enable);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't enable/disable metadata streaming. {0}", ex.Message), ex);
            }
        }

        public void LocalRecordingStart(Video video, string destinationDirectory)
        {
            // destinationDirectory is the recording's file path; its folder is created when it
            // does not exist. This runs before the null check on video.
            if (!Directory.Exists(Path.GetDirectoryName(destinationDirectory)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(destinationDirectory));
            }
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} LocalRecordingStart", GetDeviceTitleAndAddress(video)));
                // A new VideoFile records the path and the device clock's time as the start time
                // before the driver starts writing. Both values are set even if the driver call
                // then fails.
                video.LocalFileRecording = new VideoFile();
                video.LocalFileRecording.Filepath = destinationDirectory;
                video.LocalFileRecording.StartTime = GetDeviceDateTime(video);
                GetDeviceDriver(video.Camera.Device).LocalRecordingStart(video, destinationDirectory);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't start local recording. {0}", ex.Message), ex);
            }
        }

        public void LocalRecordingStop(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} LocalRecordingStop", GetDeviceTitleAndAddress(video)));
                // LocalFileRecording is cleared only after the driver stops normally; a failure
                // leaves it in place.
                GetDeviceDriver(video.Camera.Device).LocalRecordingStop(video);
                video.LocalFileRecording = null;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't stop local recording. {0}", ex.Message), ex);
            }
        }

        public void LocalRecordingExport(Video video, string fromFilepath, string destinationFilepath)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} LocalRecordingExport", GetDeviceTitleAndAddress(video)));
                // Both paths are passed to the driver unchanged.
                GetDeviceDriver(video.Camera.Device).LocalRecordingExport(video, fromFilepath, destinationFilepath);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't export local recording. {0}", ex.Message), ex);
            }
        }

        public bool IsVideoFileEncrypted(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} IsVideoFileEncrypted", GetDeviceTitleAndAddress(video)));
                // Connects when needed, then asks the driver whether the video's file is
                // encrypted.
                return GetDeviceDriver(video.Camera.Device).IsVideoFileEncrypted(video);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't get IsVideoFileEncrypted. {0}", ex.Message), ex);
            }
        }

        public void ExportVideo(Video video, string destinationFilepath, DateTime startTime, DateTime endTime, string state)
        {
            // Wraps the single video in a list and goes through the state overload chain down to
            // the full ExportVideo.
            List<Video> videos = new List<Video>();
            videos.Add(video);
            ExportVideo(videos, destinationFilepath, startTime, endTime, state);
        }

        public void ExportVideo(List<Video> videos, string destinationFilepath, DateTime startTime, DateTime endTime)
        {
            try
            {
                // This overload sends the videos straight to the driver's four-argument export. It
                // does not create the destination folder or check that all videos come from one
                // device.
                if (videos == null || videos.Count == 0)
                {
                    throw new ArgumentException("videos is null or empty");
                }
                FireLogInfo(string.Format("{0} ExportVideo", GetDeviceTitleAndAddress(videos[0])));
                GetDeviceDriver(videos[0].Camera.Device).ExportVideo(videos.ToArray(), destinationFilepath, startTime, endTime);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public void ExportVideo(List<Video> videos, string destinationFilepath, DateTime startTime, DateTime endTime, string state, uint maxFileSize)
        {
            // An empty applicationData string is used when none is given.
            ExportVideo(videos, destinationFilepath, startTime, endTime, state, maxFileSize, string.Empty);
        }

        public void ExportVideo(List<Video> videos, string destinationFilepath, DateTime startTime, DateTime endTime, string state, uint maxFileSize, string applicationData)
        {
            try
            {
                if (videos == null || videos.Count == 0)
                {
                    throw new ArgumentException("videos is null or empty");
                }
                FireLogInfo(string.Format("{0} ExportVideo", GetDeviceTitleAndAddress(videos[0])));
                // The destination folder is created when missing, including any missing parent
                // folders.
                string destinationDirectory = Path.GetDirectoryName(destinationFilepath);
                if (!Directory.Exists(destinationDirectory))
                {
                    Directory.CreateDirectory(destinationDirectory);
                }
                Device device = videos[0].Camera.Device;
                // Every video must share the first video's Device object, because one driver
                // performs the whole export.
                for (int i = 0; i < videos.Count; i++)
                {
                    if (device != videos[i].Camera.Device)
                    {
                        throw new ArgumentException("Videos are not all from the same device.");
                    }
                }
                // maxFileSize and applicationData go to the driver unchanged; the chain passes 0
                // for maxFileSize when none is given.
                GetDeviceDriver(videos[0].Camera.Device).ExportVideo(videos.ToArray(), destinationFilepath, startTime, endTime, state, maxFileSize, applicationData);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public void ExportVideo(List<Video> videos, string destinationFilepath, DateTime startTime, DateTime endTime, string state)
        {
            // Passes 0 as maxFileSize.
            ExportVideo(videos, destinationFilepath, startTime, endTime, state, 0u);
        }

        public Video[] ExportVideo(string sourceFilepath, List<int> cameraNumbers, string destinationFilepath, DateTime startTime, DateTime endTime)
        {
            try
            {
                if (!File.Exists(sourceFilepath))
                {
                    throw new Exception(string.Format("The video file [{0}] doesn't exist", sourceFilepath));
                }
                VideoFileTag videoFileTag = new VideoFileTag();
                videoFileTag.LoadFromFile(sourceFilepath);
                // Videos come from the file's tag through the same builder as
                // PlaybackLocalFileOpen.
                Video[] videos = GetVideoFromPlaybackFileTag(sourceFilepath, videoFileTag);
                // A null or empty camera list means every camera in the file.
                if (videos != null && cameraNumbers != null && cameraNumbers.Count > 0)
                {
                    List<Video> selectedVideos = new List<Video>();
                    foreach (Video fileVideo in videos)
                    {
                        if (cameraNumbers.Contains(fileVideo.Camera.Number))
                        {
                            selectedVideos.Add(fileVideo);
                        }
                    }
                    // Keeps only the videos whose camera number appears in cameraNumbers, in file
                    // order. Numbers that are not in the file are ignored.
                    videos = selectedVideos.ToArray();
                }
                if (videos == null || videos.Length == 0)
                {
                    // No matching camera returns null without exporting.
                    return null;
                }
                FireLogInfo(string.Format("ExportVideo ({0})", sourceFilepath));
                Video video = videos[0];
                if (video.Camera.Device.Type == default(DeviceType))
                {
                    video.Camera.Device.Type = GetDeviceTypeFromFileExtension(sourceFilepath);
                }
                // Exporting from a file never connects; the file's device is registered with a
                // driver when it is unknown.
                DeviceDriver driver = GetDeviceDriverWithoutConnecting(video.Camera.Device);
                if (video.LocalFilePlayback.StartTime == DateTime.MinValue || video.LocalFilePlayback.EndTime == DateTime.MinValue)
                {
                    driver.UpdateVideoFileInfo(video.LocalFilePlayback);
                }
                string destinationDirectory = Path.GetDirectoryName(destinationFilepath);
                if (!Directory.Exists(destinationDirectory))
                {
                    Directory.CreateDirectory(destinationDirectory);
                }
                // Returns the exported videos so the caller knows which cameras were included.
                driver.ExportVideo(videos, destinationFilepath, startTime, endTime);
                return videos;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public void ExportVideoAbort(Video video)
        {
            // A null video or a video without a camera is ignored silently, unlike the list
            // overload, which throws.
            if (video == null || video.Camera == null)
            {
                return;
            }
            List<Video> videos = new List<Video>();
            videos.Add(video);
            ExportVideoAbort(videos);
        }

        public void ExportVideoAbort(List<Video> videos)
        {
            try
            {
                if (videos == null || videos.Count == 0)
                {
                    throw new ArgumentException("video");
                }
                FireLogInfo(string.Format("{0} ExportVideoAbort", GetDeviceTitleAndAddress(videos[0])));
                // The first video's device aborts the whole list. LocalFileRecording is cleared on
                // every video only after the driver returns.
                GetDeviceDriver(videos[0].Camera.Device).ExportVideoAbort(videos.ToArray());
                for (int i = 0; i < videos.Count; i++)
                {
                    videos[i].LocalFileRecording = null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't stop export. {0}", ex.Message), ex);
            }
        }

        public void ExportVideoPause(List<Video> videos)
        {
            try
            {
                if (videos == null || videos.Count == 0)
                {
                    throw new ArgumentException("video");
                }
                FireLogInfo(string.Format("File {0} ExportVideoPause", GetDeviceTitleAndAddress(videos[0])));
                Video video = videos[0];
                // All videos are paused through the first video's device driver.
                GetDeviceDriver(video.Camera.Device).ExportVideoPause(videos.ToArray());
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't pause a video export. {0}", ex.Message), ex);
            }
        }

        public void ExportVideoFinalize(List<Video> videos, string filepath)
        {
            if (videos == null || videos.Count == 0)
            {
                // This method has no try/catch, so an argument error or a driver failure reaches
                // the caller unwrapped.
                throw new ArgumentException("video");
            }
            FireLogInfo(string.Format("{0} ExportVideoFinalize", GetDeviceTitleAndAddress(videos[0])));
            VideoFile videoFile = new VideoFile();
            // The VideoFile carries only the path. The driver writes the footer from the videos
            // array and this file.
            videoFile.Filepath = filepath;
            GetDeviceDriver(videos[0].Camera.Device).WriteVideoFileFooter(videos.ToArray(), videoFile);
        }

        public long ExportVideoEstimatedFileSize(Video video, DateTime startTime, DateTime endTime)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                // The start must be strictly before the end, so an empty range is rejected as well
                // as a reversed one.
                if (startTime >= endTime)
                {
                    throw new ArgumentException(string.Format("startTime [{0}] must be earlier than endTime [{1}]", startTime.ToString("yyyy-MM-dd HH:mm:ss.fff"), endTime.ToString("yyyy-MM-dd HH:mm:ss.fff")));
                }
                FireLogInfo(string.Format("{0} ExportVideoEstimatedFileSize", GetDeviceTitleAndAddress(video)));
                return GetDeviceDriver(video.Camera.Device).ExportVideoEstimatedFileSize(video, startTime, endTime);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't get estimated size of video clip to export. {0}", ex.Message), ex);
            }
        }

        public long ExportVideoEstimatedFileSize(Video[] videos, DateTime startTime, DateTime endTime)
        {
            // Sums the single-video estimates. For example, 100, 200 and 300 give 600. A failure
            // for one video stops the sum and propagates.
            long totalSize = 0L;
            for (int i = 0; i < videos.Length; i++)
            {
                totalSize += ExportVideoEstimatedFileSize(videos[i], startTime, endTime);
            }
            return totalSize;
        }

        public Bitmap ExportSnapshot(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} ExportSnapshot", GetDeviceTitleAndAddress(video)));
                // Connects when needed, then returns the driver's current frame as a Bitmap.
                return GetDeviceDriver(video.Camera.Device).ExportSnapshot(video);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't export snapshot. {0}", ex.Message), ex);
            }
        }

        public void ExportSnapshotRetrieve(Video video, DateTime dateTime)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} ExportSnapshot", GetDeviceTitleAndAddress(video)));
                // Returns nothing; the driver reports the retrieved image through an event such as
                // ExportSnapshotRetrieved.
                GetDeviceDriver(video.Camera.Device).ExportSnapshotRetrieve(video, dateTime);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't export snapshot. {0}", ex.Message), ex);
            }
        }

        public Image ExportSnapshotLive(Camera camera, ref DateTime snapshotTime)
        {
            try
            {
                if (camera == null)
                {
                    throw new ArgumentNullException("camera");
                }
                FireLogInfo(string.Format("{0} ExportSnapshotLive(Camera, DateTime)", GetDeviceTitleAndAddress(camera)));
                // snapshotTime is passed by reference, so the driver can write back the time of
                // the image it returns.
                return GetDeviceDriver(camera.Device).ExportSnapshotLive(camera, ref snapshotTime);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't ExportSnapshotLive. {0}", ex.Message), ex);
            }
        }

        public Image ExportSnapshot(Camera camera, ref DateTime snapshotTime)
        {
            try
            {
                if (camera == null)
                {
                    throw new ArgumentNullException("camera");
                }
                FireLogInfo(string.Format("{0} ExportSnapshot(Camera, DateTime)", GetDeviceTitleAndAddress(camera)));
                // Same by-reference time as ExportSnapshotLive, through the driver's
                // ExportSnapshot.
                return GetDeviceDriver(camera.Device).ExportSnapshot(camera, ref snapshotTime);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't export snapshot. {0}", ex.Message), ex);
            }
        }

        public void ExportSnapshots(Device device, List<int> cameraNumbers, DateTime startTime, DateTime endTime, TimeSpan imageInterval)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                // A zero interval is refused; other intervals go to the driver unchecked.
                if (imageInterval == TimeSpan.Zero)
                {
                    throw new ArgumentException("imageInterval can't be zero");
                }
                FireLogInfo(string.Format("{0} ExportSnapshot", GetDeviceTitleAndAddress(device)));
                if (cameraNumbers == null)
                {
                    cameraNumbers = new List<int>();
                }
                // A null or empty list means every camera of the device, in the device's camera
                // order.
                if (cameraNumbers.Count == 0)
                {
                    cameraNumbers = new List<int>();
                    foreach (Camera camera in device.Cameras)
                    {
                        cameraNumbers.Add(camera.Number);
                    }
                }
                GetDeviceDriver(device).ExportSnapshots(device, cameraNumbers, startTime, endTime, imageInterval);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't export snapshot. {0}", ex.Message), ex);
            }
        }

        public void ExportSnapshots(string sourceFilepath, List<int> cameraNumbers, DateTime startTime, DateTime endTime, TimeSpan imageInterval)
        {
            try
            {
                if (imageInterval == TimeSpan.Zero)
                {
                    throw new ArgumentException("imageInterval can't be zero");
                }
                FireLogInfo(string.Format("ExportSnapshots ({0})", sourceFilepath));
                // Resolving the device from the file checks that the file exists and reads its tag
                // first.
                Device device = GetDeviceFromVideoFile(sourceFilepath);
                if (cameraNumbers == null)
                {
                    cameraNumbers = new List<int>();
                }
                // A null or empty list means every camera listed in the file's tag.
                if (cameraNumbers.Count == 0)
                {
                    VideoFileTag videoFileTag = new VideoFileTag();
                    videoFileTag.LoadFromFile(sourceFilepath);
                    cameraNumbers = new List<int>();
                    foreach (int cameraNumber in videoFileTag.CameraNumbers)
                    {
                        cameraNumbers.Add(cameraNumber);
                    }
                }
                // File snapshots never connect; the file's device driver is used as is.
                GetDeviceDriverWithoutConnecting(device).ExportSnapshots(sourceFilepath, cameraNumbers, startTime, endTime, imageInterval);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't play video from file ({0}). {1}", sourceFilepath, ex.Message), ex);
            }
        }

        public void ExportSnapshotsAbort(string sourceFilepath)
        {
            try
            {
                FireLogInfo(string.Format("File {0} ExportSnapshotsAbort", sourceFilepath));
                // A device built from a file tag has no Address set, so GetDeviceDriver does not
                // connect for it. A reused registered device keeps its own address.
                Device device = GetDeviceFromVideoFile(sourceFilepath);
                GetDeviceDriver(device).ExportSnapshotsAbort(sourceFilepath);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't abort the exporting of snapshots. {0}", ex.Message), ex);
            }
        }

        public void ExportSnapshotsAbort(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} ExportSnapshotsAbort", GetDeviceTitleAndAddress(device)));
                // Connects when needed before asking the driver to abort.
                GetDeviceDriver(device).ExportSnapshotsAbort(device);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't abort the export of snapshots. {0}", ex.Message), ex);
            }
        }

        private Device GetDeviceFromVideoFile(string sourceFilepath)
        {
            if (sourceFilepath == null)
            {
                throw new ArgumentNullException("sourceFilepath");
            }
            if (!File.Exists(sourceFilepath))
            {
                throw new Exception(string.Format("File [{0}] doesn't exist", sourceFilepath));
            }
            VideoFileTag videoFileTag = new VideoFileTag();
            // Same tag reading as PlaybackLocalFileOpen, including the ".partial" branch, but
            // nothing is opened.
            if (Path.GetExtension(sourceFilepath).TrimStart('.') == "partial")
            {
                Device partialFileDevice = new Device();
                partialFileDevice.Type = GetDeviceTypeFromSecondFileExtension(sourceFilepath.Replace(".video.partial", string.Empty));
                videoFileTag = DeviceDriverInitialize(partialFileDevice).GetVideoPartialFileTag(sourceFilepath);
            }
            else
            {
                videoFileTag.LoadFromFile(sourceFilepath);
            }
            if (videoFileTag == null)
            {
                throw new Exception("Invalid video file tag");
            }
            Video[] videos = GetVideoFromPlaybackFileTag(sourceFilepath, videoFileTag);
            if (videos == null || videos.Length == 0)
            {
                // An ArgumentNullException is thrown with a sentence as its parameter name when
                // the file lists no cameras.
                throw new ArgumentNullException(string.Format("No videos found in video footer of file [{0}]", sourceFilepath));
            }
            Video video = videos[0];
            if (video.Camera.Device.Type == default(DeviceType))
            {
                video.Camera.Device.Type = GetDeviceTypeFromFileExtension(sourceFilepath);
            }
            return video.Camera.Device;
        }

        public DeviceType GetDeviceTypeFromVideFile(string filePath)
        {
            if (filePath == null)
            {
                throw new ArgumentNullException("filePath");
            }
            if (!File.Exists(filePath))
            {
                throw new Exception(string.Format("File [{0}] doesn't exist", filePath));
            }
            VideoFileTag videoFileTag = new VideoFileTag();
            // Reads the type stored in the tag. Unlike GetDeviceFromVideoFile, there is no
            // partial-file handling or extension fallback.
            videoFileTag.LoadFromFile(filePath);
            return videoFileTag.DeviceType;
        }

        public VideoFileTag GetVideoFileTag(Device device, string filePath)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                // Connects when needed, then has the driver read the file's tag through its
                // partial-file reader.
                return GetDeviceDriver(device).GetVideoPartialFileTag(filePath);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't get Video File Tag {0}", ex.Message), ex);
            }
        }

        public void ExportDeviceLog(Device device, string filepath)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} Downloading device log", GetDeviceTitleAndAddress(device)));
                GetDeviceDriver(device).ExportDeviceLog(filepath);
            }
            catch (Exception ex)
            {
                // The message formats the Device object itself; the driver's error is kept as the
                // inner exception.
                throw new Exception(string.Format("Couldn't download log file for device {0}", device), ex);
            }
        }

        public void PtzPresetSet(Video video, int presetIndex)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PtzPresetSet", GetDeviceTitleAndAddress(video)));
                // Stores the current position as preset presetIndex.
                GetDeviceDriver(video.Camera.Device).PtzPresetSet(video, presetIndex);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't set preset. {0}", ex.Message), ex);
            }
        }

        public void PtzPresetGoto(Video video, int presetIndex)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PtzPresetGoto", GetDeviceTitleAndAddress(video)));
                // The driver moves the video's camera to the preset, the same call the Camera
                // overload makes.
                GetDeviceDriver(video.Camera.Device).PtzPresetGoto(video.Camera, presetIndex);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't goto preset. {0}", ex.Message), ex);
            }
        }

        public void PtzPresetGoto(Camera camera, int presetIndex)
        {
            try
            {
                if (camera == null)
                {
                    throw new ArgumentNullException("camera");
                }
                FireLogInfo(string.Format("{0} PtzPresetGoto", GetDeviceTitleAndAddress(camera.Device)));
                // Moves the camera to the preset without needing an open Video.
                GetDeviceDriver(camera.Device).PtzPresetGoto(camera, presetIndex);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't goto preset. {0}", ex.Message), ex);
            }
        }

        public void PtzPanLeft(Video video, int speed)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PtzPanLeft", GetDeviceTitleAndAddress(video)));
                // Each PTZ move connects when needed and passes its speed to the driver unchecked;
                // PtzStop ends the movement.
                GetDeviceDriver(video.Camera.Device).PtzPanLeft(video, speed);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't pan left. {0}", ex.Message), ex);
            }
        }

        public void PtzPanRight(Video video, int speed)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PtzPanRight", GetDeviceTitleAndAddress(video)));
                // Connects when needed and pans right at the given speed.
                GetDeviceDriver(video.Camera.Device).PtzPanRight(video, speed);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't pan right. {0}", ex.Message), ex);
            }
        }

        public void PtzTiltUp(Video video, int speed)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PtzTiltUp", GetDeviceTitleAndAddress(video)));
                // Connects when needed and tilts up at the given speed.
                GetDeviceDriver(video.Camera.Device).PtzTiltUp(video, speed);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't tilt up. {0}", ex.Message), ex);
            }
        }

        public void PtzTiltDown(Video video, int speed)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PtzTiltDown", GetDeviceTitleAndAddress(video)));
                // Connects when needed and tilts down at the given speed.
                GetDeviceDriver(video.Camera.Device).PtzTiltDown(video, speed);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't tilt down. {0}", ex.Message), ex);
            }
        }

        public void PtzZoomIn(Video video, int speed)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PtzZoomIn", GetDeviceTitleAndAddress(video)));
                // Connects when needed and zooms in at the given speed.
                GetDeviceDriver(video.Camera.Device).PtzZoomIn(video, speed);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't zoom in. {0}", ex.Message), ex);
            }
        }

        public void PtzZoomOut(Video video, int speed)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PtzZoomOut", GetDeviceTitleAndAddress(video)));
                // Connects when needed and zooms out at the given speed.
                GetDeviceDriver(video.Camera.Device).PtzZoomOut(video, speed);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't zoom out. {0}", ex.Message), ex);
            }
        }

        public void PtzIrisEnlarge(Video video, int speed)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PtzIrisEnlarge", GetDeviceTitleAndAddress(video)));
                // Connects when needed and opens the iris at the given speed.
                GetDeviceDriver(video.Camera.Device).PtzIrisEnlarge(video, speed);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't enlarge iris. {0}", ex.Message), ex);
            }
        }

        public void PtzIrisShrink(Video video, int speed)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PtzIrisShrink", GetDeviceTitleAndAddress(video)));
                // Connects when needed and closes the iris at the given speed.
                GetDeviceDriver(video.Camera.Device).PtzIrisShrink(video, speed);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't shrink iris. {0}", ex.Message), ex);
            }
        }

        public void PtzFocusNear(Video video, int speed)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PtzFocusNear", GetDeviceTitleAndAddress(video)));
                // Connects when needed and focuses nearer at the given speed.
                GetDeviceDriver(video.Camera.Device).PtzFocusNear(video, speed);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't focus near. {0}", ex.Message), ex);
            }
        }

        public void PtzFocusFar(Video video, int speed)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PtzFocusFar", GetDeviceTitleAndAddress(video)));
                // Connects when needed and focuses farther at the given speed.
                GetDeviceDriver(video.Camera.Device).PtzFocusFar(video, speed);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't focus far. {0}", ex.Message), ex);
            }
        }

        public void Ptz(Video video, int panSpeed, int tiltSpeed, int zoomSpeed)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} Ptz", GetDeviceTitleAndAddress(video)));
                // Pan, tilt and zoom speeds are given in one call; their signs and ranges are left
                // to the driver.
                GetDeviceDriver(video.Camera.Device).Ptz(video, panSpeed, tiltSpeed, zoomSpeed);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Cannot execute ptz. {0}", ex.Message), ex);
            }
        }

        public void PtzStop(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PtzStop", GetDeviceTitleAndAddress(video)));
                // Stops whatever PTZ movement the earlier calls started.
                GetDeviceDriver(video.Camera.Device).PtzStop(video);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't stop panning. {0}", ex.Message), ex);
            }
        }

        public void PtzTourGoto(Video video, int tour)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PtzTourGoto", GetDeviceTitleAndAddress(video)));
                // Tours by video pass the video's camera, the same call as the Camera overload.
                GetDeviceDriver(video.Camera.Device).PtzTourGoto(video.Camera, tour);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't goto tour. {0}", ex.Message), ex);
            }
        }

        public void PtzTourGoto(Camera camera, int tour)
        {
            try
            {
                if (camera == null)
                {
                    throw new ArgumentNullException("camera");
                }
                FireLogInfo(string.Format("{0} PtzTourGoto", GetDeviceTitleAndAddress(camera.Device)));
                // Starts the tour for the camera without needing an open Video.
                GetDeviceDriver(camera.Device).PtzTourGoto(camera, tour);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't goto tour. {0}", ex.Message), ex);
            }
        }

        public void PtzTourRecordStart(Video video, int tour)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PtzTourRecordStart", GetDeviceTitleAndAddress(video)));
                // Starts recording tour number tour; PtzTourRecordStop ends it.
                GetDeviceDriver(video.Camera.Device).PtzTourRecordStart(video, tour);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't start record tour. {0}", ex.Message), ex);
            }
        }

        public void PtzTourRecordStop(Video video, int tour)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PtzTourRecordStop", GetDeviceTitleAndAddress(video)));
                // Ends recording of the same tour number.
                GetDeviceDriver(video.Camera.Device).PtzTourRecordStop(video, tour);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't stop record tour. {0}", ex.Message), ex);
            }
        }

        public void PtzAutofocus(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PtzAutofocus", GetDeviceTitleAndAddress(video)));
                GetDeviceDriver(video.Camera.Device).PtzAutofocus(video);
            }
            catch (NotImplementedException notImplementedException)
            {
                // A driver without autofocus throws NotImplementedException, which is turned into
                // a localized message for the user.
                throw new Exception(CoordinatorText.GetText(TextId.HikvisionPtzMessageAutoFocusNotSupport), notImplementedException);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public void PtzResetLens(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} PtzResetLens", GetDeviceTitleAndAddress(video)));
                // Any failure is rewrapped with its own message.
                GetDeviceDriver(video.Camera.Device).PtzResetLens(video);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public void BandwidthSetLow(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} BandwidthSetLow", GetDeviceTitleAndAddress(video)));
                // Connects when needed, then switches the video to low bandwidth.
                GetDeviceDriver(video.Camera.Device).BandwidthSetLow(video);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't set low bandwidth video. {0}", ex.Message), ex);
            }
        }

        public void BandwidthSetHigh(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} BandwidthSetHigh", GetDeviceTitleAndAddress(video)));
                // Connects when needed, then switches the video to high bandwidth.
                GetDeviceDriver(video.Camera.Device).BandwidthSetHigh(video);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't set low bandwidth video. {0}", ex.Message), ex);
            }
        }

        public Form DeviceNetworkStatistics(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} Network Bandwidth", GetDeviceTitleAndAddress(device)));
                // Returns the driver's statistics form for the device.
                return GetDeviceDriver(device).DeviceNetworkStatistics(device);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("DeviceNetworkStatistic error. {0}", ex.Message), ex);
            }
        }

        public void AudioInputEnable(Video video, bool doEnable)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} AudioInputEnable", GetDeviceTitleAndAddress(video)));
                // Any failure is swallowed without logging, so this call never throws and callers
                // get no error signal.
                GetDeviceDriver(video.Camera.Device).AudioInputEnable(video, doEnable);
            }
            catch (Exception)
            {
            }
        }

        public void AudioInputEnable(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} AudioInputEnable", GetDeviceTitleAndAddress(device)));
                // The device overload does report failures, wrapped.
                GetDeviceDriver(device).AudioInputEnable(device);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't change device-level audio input state. {0}", ex.Message), ex);
            }
        }

        public void AudioOutputEnable(Video video, bool doEnable)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} AudioOutputEnable", GetDeviceTitleAndAddress(video)));
                // Connects when needed, then turns audio output on or off.
                GetDeviceDriver(video.Camera.Device).AudioOutputEnable(video, doEnable);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't change audio output state. {0}", ex.Message), ex);
            }
        }

        public List<DeviceType> DeviceTypesHavingDrivers
        {
            get
            {
                List<DeviceType> types = new List<DeviceType>();
                Device device = new Device();
                // Reads SupportedDeviceTypes, which may already be recomputed, and keeps the types
                // for which the factory returns a driver. One Device object is reused with its
                // Type changed on each iteration.
                foreach (DeviceType type in SupportedDeviceTypes)
                {
                    device.Type = type;
                    if (_deviceDriverFactory.CreateDeviceDriverFor(device) != null)
                    {
                        types.Add(type);
                    }
                }
                return types;
            }
        }

        public void NotificationsStart(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} NotificationsStart", GetDeviceTitleAndAddress(device)));
                // The driver built here is discarded; the call still runs Initialize when no
                // driver of this type is registered.
                DeviceDriverInitialize(device);
                DeviceDriver listener;
                // Polling devices get their own listener, looked up by device. Otherwise one
                // listener per type is shared, so two non-polling devices of the same type use the
                // listener created for the first.
                if (device.Capabilities.RequiresNotificationPolling)
                {
                    listener = _knownNotificationListeners.GetDeviceDriver(device);
                }
                else
                {
                    listener = NotificationListenerGetByDeviceType(device.Type);
                }
                if (listener == null)
                {
                    // With no listener found, a new driver is initialized and registered under its
                    // Device before starting.
                    listener = DeviceDriverInitialize(device);
                    _knownNotificationListeners.Add(listener.Device, listener);
                }
                // Starts the listener, whether it was found or just created.
                listener.NotificationsStart();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't start notification listener for device {0}", device.Title), ex);
            }
        }

        private DeviceDriver NotificationListenerGetByDeviceType(DeviceType type)
        {
            // Returns the first listener whose device has the same type.
            foreach (Device device in _knownNotificationListeners.Devices)
            {
                if (device.Type == type)
                {
                    return _knownNotificationListeners.GetDeviceDriver(device);
                }
            }
            return null;
        }

        public void NotificationsStop(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} NotificationsStop", GetDeviceTitleAndAddress(device)));
                // Looks the listener up by this device; when none is found the call returns
                // without stopping anything.
                DeviceDriver listener = _knownNotificationListeners.GetDeviceDriver(device);
                if (listener == null)
                {
                    return;
                }
                listener.NotificationsStop();
                // Removed only after NotificationsStop returns normally.
                _knownNotificationListeners.Remove(device);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't stop notification listener for device {0}", device.Title), ex);
            }
        }

        public void NotificationsStart(List<Device> allDevices)
        {
            FireLogInfo("Hal.NotificationsStart entered");
            // Devices are started one by one, and the first failure stops the loop with the rest
            // not started.
            foreach (Device device in allDevices)
            {
                NotificationsStart(device);
            }
            FireLogInfo("Hal.NotificationsStart exiting");
        }

        public void NotificationsStop(List<Device> allDevices)
        {
            // Stops each device in turn; a failure stops the loop.
            foreach (Device device in allDevices)
            {
                NotificationsStop(device);
            }
        }

        private void Device_NotificationReceived(Notification notification)
        {
            // A null notification throws outside the try, back into the driver that raised it.
            if (notification == null)
            {
                throw new ArgumentNullException("notification");
            }
            try
            {
                // Logs the type and source address before raising the event. Failures go to the
                // Exception event, not to the driver.
                FireLogInfo(string.Format("NotificationReceived ({0}) from {1}", notification.Type, notification.DeviceAddress));
                FireNotificationReceived(notification);
            }
            catch (Exception ex)
            {
                FireException(new Exception("Error while handling notifications", ex));
            }
        }

        public void DiagnosticsRetrieve(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} DiagnosticsRetrieve", GetDeviceTitleAndAddress(device)));
                GetDeviceDriver(device).DiagnosticsRetrieve();
            }
            catch (CouldntConnectRecorderException)
            {
                // A connection failure passes through as CouldntConnectRecorderException, so
                // callers can tell an unreachable device from other diagnostic errors.
                throw;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't get diagnostics. {0}", ex.Message), ex);
            }
        }

        public void ConfigurationDeviceSettingsGet(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} ConfigurationDeviceSettingsGet", GetDeviceTitleAndAddress(device)));
                // Connects when needed, then asks the driver to read the device settings.
                GetDeviceDriver(device).ConfigurationDeviceSettingsGet();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't get device configuration settings. {0}", ex.Message), ex);
            }
        }

        public void ConfigurationDeviceRetrieve(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} ConfigurationDeviceRetrieve", GetDeviceTitleAndAddress(device)));
                // Returns nothing; the driver reports the retrieved configuration through
                // ConfigurationDeviceRetrieved.
                GetDeviceDriver(device).ConfigurationDeviceRetrieve();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public void ConfigurationDeviceBulkRetrieve(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} ConfigurationDeviceBulkRetrieve", GetDeviceTitleAndAddress(device)));
                // Returns nothing; the driver reports the bulk result through
                // ConfigurationDeviceBulkRetrieved.
                GetDeviceDriver(device).ConfigurationDeviceBulkRetrieve();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't get device bulk configuration. {0}", ex.Message), ex);
            }
        }

        public Form ConfigurationDeviceGetUi(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} ConfigurationDeviceGetUi", GetDeviceTitleAndAddress(device)));
                // Connects when needed, then returns the driver's configuration form.
                return GetDeviceDriver(device).ConfigurationDeviceGetUi();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public UserControl ConfigurationDeviceBulkGetUi(Device device, object deviceState)
        {
            // The device check is outside the try, so a null device throws ArgumentNullException
            // unwrapped here.
            if (device == null)
            {
                throw new ArgumentNullException("device");
            }
            try
            {
                FireLogInfo(string.Format("{0} ConfigurationDeviceBulkGetUi", GetDeviceTitleAndAddress(device)));
                // Builds the bulk configuration control without connecting, from the given device
                // state object.
                return GetDeviceDriverWithoutConnecting(device).ConfigurationDeviceBulkGetUi(deviceState);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't get device bulk configuration user interface. {0}", ex.Message), ex);
            }
        }

        public void ConfigurationDeviceSet(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} ConfigurationDeviceSet", GetDeviceTitleAndAddress(device)));
                // Connects when needed, then writes the device's configuration.
                GetDeviceDriver(device).ConfigurationDeviceSet();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't save device configuration. {0}", ex.Message), ex);
            }
        }

        public void ConfigurationDeviceSettingsSet(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} ConfigurationDeviceSettingsSet", GetDeviceTitleAndAddress(device)));
                // Connects when needed, then writes the settings.
                GetDeviceDriver(device).ConfigurationDeviceSettingsSet();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't save device configuration from settings. {0}", ex.Message), ex);
            }
        }

        public void ConfigurationDeviceSetDefault(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} ConfigurationDeviceSetDefault", GetDeviceTitleAndAddress(device)));
                // Connects when needed, then writes the default configuration.
                GetDeviceDriver(device).ConfigurationDeviceSetDefault();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't save default device configuration. {0}", ex.Message), ex);
            }
        }

        public bool ConfigurationDeviceBulkSaveState(Device device, UserControl configControl)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} ConfigurationDeviceBulkSet", GetDeviceTitleAndAddress(device)));
                // Returns the driver's answer on whether the control's state was saved.
                return GetDeviceDriver(device).ConfigurationDeviceBulkSaveState(configControl);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't save device bulk configuration. {0}", ex.Message), ex);
            }
        }

        public void ConfigurationDeviceBulkSet(Device device, string deviceStateXML)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} ConfigurationDeviceBulkSet", GetDeviceTitleAndAddress(device)));
                // The XML state string is passed to the driver unchanged.
                GetDeviceDriver(device).ConfigurationDeviceBulkSet(deviceStateXML);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't save device bulk configuration. {0}", ex.Message), ex);
            }
        }

        public void ConfigurationDeviceFileUpload(Device device, string filename)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} ConfigurationDeviceFileSet", GetDeviceTitleAndAddress(device)));
                // Connects when needed, then sends the given file to the device.
                GetDeviceDriver(device).ConfigurationDeviceFileUpload(filename);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't upload device file configuration. {0}", ex.Message), ex);
            }
        }

        public void ConfigurationDeviceFileDownload(Device device, string filename)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} ConfigurationDeviceFileSet", GetDeviceTitleAndAddress(device)));
                // Connects when needed, then has the driver download the device's configuration
                // into filename.
                GetDeviceDriver(device).ConfigurationDeviceFileDownload(filename);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't save device file configuration. {0}", ex.Message), ex);
            }
        }

        public void ConfigurationCameraRetrieve(Camera camera)
        {
            try
            {
                if (camera == null)
                {
                    throw new ArgumentNullException("camera");
                }
                FireLogInfo(string.Format("{0} ConfigurationCameraRetrieve ({1}) ", GetDeviceTitleAndAddress(camera.Device), camera.Title));
                // Uses camera.Device without a null check; a null Device fails and comes back
                // wrapped.
                GetDeviceDriver(camera.Device).ConfigurationCameraRetrieve(camera);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't get camera configuration. {0}", ex.Message), ex);
            }
        }

        public Form ConfigurationCameraGetUi(Camera camera)
        {
            try
            {
                if (camera == null)
                {
                    throw new ArgumentNullException("camera");
                }
                FireLogInfo(string.Format("{0} ConfigurationCameraGetUi ({1}) ", GetDeviceTitleAndAddress(camera.Device), camera.Title));
                // Connects when needed, then returns the camera's configuration form.
                return GetDeviceDriver(camera.Device).ConfigurationCameraGetUi(camera);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't get camera configuration user interface. {0}", ex.Message), ex);
            }
        }

        public void ConfigurationCameraSet(Camera camera)
        {
            try
            {
                if (camera == null)
                {
                    throw new ArgumentNullException("camera");
                }
                FireLogInfo(string.Format("{0} ConfigurationCameraSet ({1}) ", GetDeviceTitleAndAddress(camera.Device), camera.Title));
                // Connects when needed, then writes the camera's configuration.
                GetDeviceDriver(camera.Device).ConfigurationCameraSet(camera);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't save camera configuration. {0}", ex.Message), ex);
            }
        }

        public string CameraDynamicChannelIndexString(Camera camera)
        {
            try
            {
                if (camera == null)
                {
                    throw new ArgumentNullException("camera");
                }
                // Answered without connecting; any error is rewrapped with its own message.
                return GetDeviceDriverWithoutConnecting(camera.Device).CameraDynamicChannelIndexString(camera);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public Form ConfigurationEncoderGetUi(Encoder encoder)
        {
            try
            {
                if (encoder == null)
                {
                    throw new ArgumentNullException("encoder");
                }
                FireLogInfo(string.Format("{0} ConfigurationEncoderGetUi ({1}) ", GetDeviceTitleAndAddress(encoder.ParentDevice), encoder.Title));
                // Encoder configuration goes through the parent device's driver.
                return GetDeviceDriver(encoder.ParentDevice).ConfigurationEncoderGetUi(encoder);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't get enoder configuration user interface. {0}", ex.Message), ex);
            }
        }

        public void ConfigurationEncoderRetrieve(Encoder encoder)
        {
            try
            {
                if (encoder == null)
                {
                    throw new ArgumentNullException("encoder");
                }
                FireLogInfo(string.Format("{0} ConfigurationEncoderRetrieve ({1}) ", GetDeviceTitleAndAddress(encoder.ParentDevice), encoder.Title));
                // Connects the parent device when needed before reading the encoder's
                // configuration.
                GetDeviceDriver(encoder.ParentDevice).ConfigurationEncoderRetrieve(encoder);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't get encoder configuration. {0}", ex.Message), ex);
            }
        }

        public void ConfigurationEncoderSet(Device device, Form encoderForm)
        {
            try
            {
                // Only the form is checked; a null device would surface from the driver lookup,
                // wrapped.
                if (encoderForm == null)
                {
                    throw new ArgumentNullException("encoderForm");
                }
                FireLogInfo(string.Format("{0} ConfigurationEncoderSet", GetDeviceTitleAndAddress(device)));
                GetDeviceDriver(device).ConfigurationEncoderSet(encoderForm);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't save encoder configuration. {0}", ex.Message), ex);
            }
        }

        public void FirmwareUpload(Device device, string firmwareFilepath)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} FirmwareUpload", GetDeviceTitleAndAddress(device)));
                // The firmware path is passed to the driver; progress comes back through
                // FirmwareUploading and FirmwareUploaded.
                GetDeviceDriver(device).FirmwareUpload(firmwareFilepath);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't upload firmware. {0}", ex.Message), ex);
            }
        }

        public void RebootDevice(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} Reboot", GetDeviceTitleAndAddress(device)));
                // Connects when needed, then asks the driver to reboot the device.
                GetDeviceDriver(device).RebootDevice();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't reboot device. {0}", ex.Message), ex);
            }
        }

        public void Search(Device device, SearchRequest searchRequest)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                if (searchRequest == null)
                {
                    throw new ArgumentNullException("searchRequest");
                }
                FireLogInfo(string.Format("{0} Search", GetDeviceTitleAndAddress(device)));
                // Returns nothing; results arrive through SearchResultsRetrieved and progress
                // through SearchProgress.
                GetDeviceDriver(device).Search(searchRequest);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't search. {0}", ex.Message), ex);
            }
        }

        public FormRegionOfInterest SearchRegionOfInterestGetUi(Camera camera, Video video, byte[] regionOfInterest)
        {
            try
            {
                if (camera == null)
                {
                    throw new ArgumentNullException("camera");
                }
                FireLogInfo(string.Format("{0} Search RegionOfInterestGetUi", GetDeviceTitleAndAddress(camera.Device)));
                // The snapshot comes from the video through ExportSnapshot, which connects the
                // video's device. The camera's device is used only for the log line.
                Bitmap snapshot = ExportSnapshot(video);
                return new FormRegionOfInterest(camera, snapshot, regionOfInterest);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't search RegionOfInterestGetUi. {0}", ex.Message), ex);
            }
        }

        public void SearchAbort(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} SearchAbort", GetDeviceTitleAndAddress(device)));
                // Connects when needed, then asks the driver to abort the running search.
                GetDeviceDriver(device).SearchAbort();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't abort search. {0}", ex.Message), ex);
            }
        }

        public void StreamSetPrimary(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} StreamSetPrimary", GetDeviceTitleAndAddress(video)));
                // Switches the video to its primary stream; StreamSelectedChanged reports the
                // change when the driver raises it.
                GetDeviceDriver(video.Camera.Device).StreamSetPrimary(video);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't switch video to primary stream. {0}", ex.Message), ex);
            }
        }

        public void StreamSetAlternate(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} StreamSetAlternate", GetDeviceTitleAndAddress(video)));
                // Switches the video to its alternate stream.
                GetDeviceDriver(video.Camera.Device).StreamSetAlternate(video);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't switch video to alternate stream. {0}", ex.Message), ex);
            }
        }

        public void DiskAnalysisRetrieve(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} DiskAnalysisRetrieve", GetDeviceTitleAndAddress(device)));
                // Returns nothing; results arrive through DiskAnalysisRetrieved.
                GetDeviceDriver(device).DiskAnalysisRetrieve();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't run disk Analysis. {0}", ex.Message), ex);
            }
        }

        public FormDiskAnalysis DiskAnalysisGetUi(Device device, List<SearchResult> results)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                if (results == null)
                {
                    throw new ArgumentNullException("results");
                }
                FireLogInfo(string.Format("{0} DiskAnalysisGetUi", GetDeviceTitleAndAddress(device)));
                // Both the device and the results are required; the driver builds the form from
                // them.
                return GetDeviceDriver(device).DiskAnalysisGetUi(device, results);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't abort disk analysis. {0}", ex.Message), ex);
            }
        }

        public void DiskAnalysisAbort(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} DiskAnalysisAbort", GetDeviceTitleAndAddress(device)));
                // Connects when needed, then asks the driver to abort the disk analysis.
                GetDeviceDriver(device).DiskAnalysisAbort();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't abort disk analysis. {0}", ex.Message), ex);
            }
        }

        public void CameraAnalysisRetrieve(Camera camera, SearchRequest searchRequest)
        {
            try
            {
                // The camera is not checked for null; the device comes from it.
                Device device = camera.Device;
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                if (searchRequest == null)
                {
                    throw new ArgumentNullException("searchRequest");
                }
                FireLogInfo(string.Format("{0} Camera Analysis", GetDeviceTitleAndAddress(device)));
                // Returns nothing; results arrive through CameraAnalysisRetrieved.
                GetDeviceDriver(device).CameraAnalysisRetrieve(camera, searchRequest);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't search for camera analysis. {0}", ex.Message), ex);
            }
        }

        public void CameraAnalysisAbort(Camera camera)
        {
            try
            {
                Device device = camera.Device;
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} CameraAnalysisAbort", GetDeviceTitleAndAddress(device)));
                // Connects when needed, then aborts the camera's analysis.
                GetDeviceDriver(device).CameraAnalysisAbort(camera);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't CameraAnalysisAbort. {0}", ex.Message), ex);
            }
        }

        public void PosModeSet(Video video, PosMode mode)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} POS mode Set", GetDeviceTitleAndAddress(video)));
                // Connects when needed, then sets the point-of-sale mode for the video.
                GetDeviceDriver(video.Camera.Device).PosModeSet(video, mode);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't Set POS mode. {0}", ex.Message), ex);
            }
        }

        public void TextOverlayWriteLine(Video video, string text)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} Text Overlay Line Written", GetDeviceTitleAndAddress(video)));
                // Connects when needed, then writes one overlay line on the video.
                GetDeviceDriver(video.Camera.Device).TextOverlayWriteLine(video, text);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't Text Overlay Write Line. {0}", ex.Message), ex);
            }
        }

        public void TextOverlayClear(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} Text Overlay Cleared", GetDeviceTitleAndAddress(video)));
                // Connects when needed, then clears the video's overlay.
                GetDeviceDriver(video.Camera.Device).TextOverlayClear(video);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't Clear Text Overlay. {0}", ex.Message), ex);
            }
        }

        public void RestoreDeviceToFactoryDefaults(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} RestoreDeviceToFactoryDefaults", GetDeviceTitleAndAddress(device)));
                // Connects when needed, then restores the device's factory settings.
                GetDeviceDriver(device).RestoreDeviceToFactoryDefaults(device);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("RestoreDeviceToFactoryDefaults error. {0}", ex.Message), ex);
            }
        }

        public string[] GetSupportedLanguages()
        {
            // Copies the language list into a new array for each call.
            return CoordinatorText.GetSupportedLanguages().ToArray();
        }

        public void SetLanguage(string language)
        {
            // The requested language must exactly match (case-sensitive) one of the supported
            // names; otherwise a localized error naming the language is thrown.
            foreach (string supportedLanguage in GetSupportedLanguages())
            {
                if (supportedLanguage == language)
                {
                    CoordinatorText.SetLanguage(language);
                    FireLogInfo(string.Format("The HAL language has been set to {0}", language));
                    return;
                }
            }
            throw new Exception(string.Format(CoordinatorText.GetText(TextId.CommonErrorMessageInvalidLanguage), language));
        }

        public void GetHardDiskDriveInfo(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} GetHardDiskDriveInfo", GetDeviceTitleAndAddress(device)));
                // Connects when needed, then has the driver read the hard disk drive info.
                GetDeviceDriver(device).GetHardDiskDriveInfo(device);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetHardDiskDriveInfo error. {0}", ex.Message), ex);
            }
        }

        public void SyncDeviceLogin(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                // Makes sure a driver exists, then removes its registration. The next
                // GetDeviceDriver call for this device therefore builds a new driver and connects
                // it again.
                GetDeviceDriverWithoutConnecting(device);
                _knownDeviceDrivers.Remove(device);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't disconnect from device. {0}", ex.Message), ex);
            }
        }

        public int DeviceCurrentStorageMode(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} DeviceCurrentStorageMode", GetDeviceTitleAndAddress(device)));
                // Returns the driver's integer storage mode for the device.
                return GetDeviceDriver(device).DeviceCurrentStorageMode(device);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("DeviceCurrentStorageMode error. {0}", ex.Message), ex);
            }
        }

        /// <summary>
        /// Starts the discovery driver of the device type
        /// </summary>
        public void DiscoveryStart(DeviceType type, string address, int port)
        {
            // Starts the status-check threads first, so devices reported by the discovery driver
            // are processed and timed out.
            try
            {
                ConnectionStatusCheckStart();
                // One discovery driver per type is reused; a missing one is initialized and
                // registered under its own new Device.
                DeviceDriver driver = DiscoveryDriverGetByDeviceType(type);
                if (driver == null)
                {
                    Device device = new Device();
                    device.Type = type;
                    driver = DeviceDriverInitialize(device);
                    _knownDiscoveryDrivers.Add(driver.Device, driver);
                }
                FireLogInfo(string.Format("{0} Discovery Starting", type.ToString()));
                // The address and port go to the driver's discovery start unchanged.
                driver.DiscoveryStart(address, port);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't start Device Discovery for device type {0}", type.ToString()), ex);
            }
        }

        /// <summary>
        /// Starts the common default discovery listener: UDP for broadcast, multicast for 224-239 addresses, TCP otherwise
        /// </summary>
        public void DiscoveryCommonDefaultStart(string address, int port)
        {
            try
            {
                ConnectionStatusCheckStart();
                int firstOctet = 0;
                try
                {
                    firstOctet = int.Parse(address.Substring(0, 3));
                }
                catch (Exception)
                {
                    firstOctet = 0;
                }
                if (firstOctet == 255)
                {
                    // The UDP listener is created and wired once, then started again on each call.
                    if (_listenerUdp == null)
                    {
                        _listenerUdp = new AutoDiscoveryListenerUDP();
                        _listenerUdp.DevicePresent += Listener_DevicePresent;
                        _listenerUdp.Exception += Listener_Exception;
                    }
                    _listenerUdp.ListenerStart(address, port);
                    return;
                }
                // 224 to 239 inclusive is the IPv4 multicast range.
                if (firstOctet >= 224 && firstOctet <= 239)
                {
                    if (_listenerMulticast == null)
                    {
                        _listenerMulticast = new AutoDiscoveryListenerMulticast();
                        _listenerMulticast.DevicePresent += Listener_DevicePresent;
                        _listenerMulticast.Exception += Listener_Exception;
                    }
                    _listenerMulticast.ListenerStart(address, port);
                    return;
                }
                // Everything else uses TCP, which is started with the port only; the address is
                // not used.
                if (_listenerTcp == null)
                {
                    _listenerTcp = new AutoDiscoveryListenerTCP();
                    _listenerTcp.DevicePresent += Listener_DevicePresent;
                    _listenerTcp.Exception += Listener_Exception;
                }
                _listenerTcp.ListenerStart(port);
            }
            catch (Exception ex)
            {
                throw new Exception("Couldn't start Default Device Discovery", ex);
            }
        }

        private void Listener_Exception(Exception ex)
        {
            // Listener errors are logged to the file and events, then also raised on the Exception
            // event.
            FireLogException(ex);
            FireException(ex);
        }

        private void Listener_DevicePresent(Device device)
        {
            // Listener reports carry no capabilities, so the type's capabilities are filled in
            // before queueing. The status-check thread needs them to decide whether to time the
            // device out.
            device.Capabilities = GetDeviceCapabilities(device.Type);
            List<Device> devicesPresent = new List<Device>();
            devicesPresent.Add(device);
            // The listener's device enters the same found queue as driver reports.
            Driver_DevicesPresentDetected(device, devicesPresent);
        }

        private DeviceDriver DiscoveryDriverGetByDeviceType(DeviceType type)
        {
            // Returns the first discovery driver registered for the type, or null when none is.
            foreach (Device device in _knownDiscoveryDrivers.Devices)
            {
                if (device.Type == type)
                {
                    return _knownDiscoveryDrivers.GetDeviceDriver(device);
                }
            }
            return null;
        }

        public void DiscoveryStop()
        {
            // Stops discovery for every supported type. Each DiscoveryStop(type) also calls
            // ConnectionStatusCheckStop, which does its work on the first call only.
            foreach (DeviceType type in SupportedDeviceTypes)
            {
                DiscoveryStop(type);
            }
        }

        public void DiscoveryStop(DeviceType type)
        {
            try
            {
                // Stopping any single type also stops the shared status-check threads and clears
                // the present registry, even if other types' discovery keeps running.
                ConnectionStatusCheckStop();
                FireLogInfo(string.Format("{0} Discovery stopping", type.ToString()));
                DeviceDriver driver = GetDeviceDiscoverDriverFor(type);
                if (driver == null)
                {
                    return;
                }
                driver.DiscoveryStop();
                // Stopping and removal happen only when a driver for the type exists. Failures go
                // to the Exception event instead of being thrown.
                _knownDiscoveryDrivers.Remove(driver);
            }
            catch (Exception ex)
            {
                FireException(new Exception(string.Format("Couldn't stop device discovery for device tpe {0}", type.ToString()), ex));
            }
        }

        public void DiscoveryCommonDefaultStop()
        {
            try
            {
                // Stops only the listeners that were created. The objects are kept, so a later
                // start reuses them without attaching handlers again.
                if (_listenerMulticast != null)
                {
                    _listenerMulticast.ListenerStop();
                }
                if (_listenerTcp != null)
                {
                    _listenerTcp.ListenerStop();
                }
                if (_listenerUdp != null)
                {
                    _listenerUdp.ListenerStop();
                }
                // Stopping the status check clears the present registry and reports every device
                // as lost.
                ConnectionStatusCheckStop();
            }
            catch (Exception ex)
            {
                FireException(new Exception("Couldn't stop Common Default discovery", ex));
            }
        }

        private DeviceDriver GetDeviceDiscoverDriverFor(DeviceType type)
        {
            // Same lookup as DiscoveryDriverGetByDeviceType: the first discovery driver whose
            // device has this type.
            foreach (Device device in _knownDiscoveryDrivers.Devices)
            {
                if (device.Type == type)
                {
                    return _knownDiscoveryDrivers.GetDeviceDriver(device);
                }
            }
            return null;
        }

        public List<Device> DiscoveryDevicesPresentGet()
        {
            // Returns a new list, so callers can keep it while the registry changes.
            return new List<Device>(_devicesPresent.All.Keys);
        }

        public bool DiscoveryDeviceAddressUpdate(string addressOld, string addressNew)
        {
            List<Device> devicesPresent = new List<Device>(_devicesPresent.All.Keys);
            // The first present device whose Address equals addressOld is edited in place. No
            // event is raised, and false is returned when no device has that address.
            Device device = devicesPresent.Find(d => d.Address == addressOld);
            if (device == null)
            {
                return false;
            }
            device.Address = addressNew;
            return true;
        }

        public void VideoProtect(List<Camera> cameras, DateTime startTime, DateTime endTime)
        {
            try
            {
                // All cameras are handled by the first camera's device driver.
                if (cameras == null || cameras.Count == 0)
                {
                    throw new ArgumentException("no cameras");
                }
                FireLogInfo(string.Format("{0} VideoProtect", GetDeviceTitleAndAddress(cameras[0].Device)));
                // Returns nothing; progress and the result arrive through
                // VideoProtectionStateChanged, VideoProtectAborted and VideoProtectCompleted.
                GetDeviceDriver(cameras[0].Device).VideoProtect(cameras, startTime, endTime);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't protect video data for device {0}", cameras[0].Device.Address), ex);
            }
        }

        public void VideoUnprotect(List<Camera> cameras, DateTime startTime, DateTime endTime)
        {
            try
            {
                if (cameras == null || cameras.Count == 0)
                {
                    throw new ArgumentException("no cameras");
                }
                FireLogInfo(string.Format("{0} VideoUnprotect", GetDeviceTitleAndAddress(cameras[0].Device)));
                // Unprotect through the first camera's device driver.
                GetDeviceDriver(cameras[0].Device).VideoUnprotect(cameras, startTime, endTime);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't un-protect video for device {0}", cameras[0].Device.Address), ex);
            }
        }

        public void VideoUnprotectSync(List<Camera> cameras, DateTime startTime, DateTime endTime)
        {
            try
            {
                if (cameras == null || cameras.Count == 0)
                {
                    throw new ArgumentException("no cameras");
                }
                FireLogInfo(string.Format("{0} VideoUnprotect", GetDeviceTitleAndAddress(cameras[0].Device)));
                // Calls the driver's synchronous unprotect.
                GetDeviceDriver(cameras[0].Device).VideoUnprotectSync(cameras, startTime, endTime);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't un-protect video for device {0}", cameras[0].Device.Address), ex);
            }
        }

        public void VideoProtectAbort(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} VideoProtectAbort", GetDeviceTitleAndAddress(device)));
                // Connects when needed, then aborts the running protection.
                GetDeviceDriver(device).VideoProtectAbort();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't abort Video Protection. {0}", ex.Message), ex);
            }
        }

        public void VideoErase(Device device, DateTime startTime, DateTime endTime)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("Device");
                }
                FireLogInfo(string.Format("{0} VideoErase", GetDeviceTitleAndAddress(device)));
                // Connects when needed, then erases the device's video between startTime and
                // endTime.
                GetDeviceDriver(device).VideoErase(startTime, endTime);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't erase video data for device {0}", device.Address), ex);
            }
        }

        public Form ProvisionDeviceGetUi(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} ProvisionDeviceGetUi", GetDeviceTitleAndAddress(device)));
                // Connects when needed, then returns the provisioning form; errors are rewrapped
                // with their own message.
                return GetDeviceDriver(device).ProvisionDeviceGetUi();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public bool VideoPagingStartStop(Device device, bool isLiveVideo, DateTime videoTime, List<Video> videoStartList, List<Video> videoStopList)
        {
            try
            {
                // One of the two lists may be null, but not both. The device itself is not checked
                // and no log line is written.
                if (videoStartList == null && videoStopList == null)
                {
                    throw new ArgumentException("videoStartList and videoStopList are null");
                }
                return GetDeviceDriver(device).VideoPagingStartStop(isLiveVideo, videoTime, videoStartList, videoStopList);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("VideoPagingStart failed. {0}", ex.Message), ex);
            }
        }

        public virtual void CameraPanoramicDelete(CameraPanoramic panoramicCamera)
        {
            try
            {
                if (panoramicCamera == null)
                {
                    throw new ArgumentNullException("panoramicCamera");
                }
                // Panoramic cameras use the driver of their ParentDevice.
                FireLogInfo(string.Format("{0} CameraPanoramicDelete", GetDeviceTitleAndAddress(panoramicCamera)));
                GetDeviceDriver(panoramicCamera.ParentDevice).CameraPanoramicDelete(panoramicCamera);
            }
            catch (CameraNotAllowedToBeDeletedException)
            {
                // Passed through unwrapped, like the IP camera deletes.
                throw;
            }
            catch (Exception ex)
            {
                // A null camera rethrows the original ArgumentNullException unwrapped, since its
                // address cannot be put into the message.
                if (panoramicCamera == null)
                {
                    throw;
                }
                throw new Exception(string.Format("Couldn't delete panoramic camera {0}", panoramicCamera.Address), ex);
            }
        }

        public virtual CameraPanoramicConfigurationUi CameraPanoramicConfigurationGetUi(CameraPanoramic panoramicCamera)
        {
            try
            {
                if (panoramicCamera == null)
                {
                    throw new ArgumentNullException("panoramicCamera");
                }
                FireLogInfo(string.Format("{0} CameraPanoramicConfigurationGetUi", GetDeviceTitleAndAddress(panoramicCamera)));
                // The returned control is built by the parent device's driver.
                return GetDeviceDriver(panoramicCamera.ParentDevice).CameraPanoramicConfigurationGetUi(panoramicCamera);
            }
            catch (Exception ex)
            {
                if (panoramicCamera == null)
                {
                    throw;
                }
                throw new Exception(string.Format("Couldn't get configuration user control for panoramic camera {0}", panoramicCamera.Address), ex);
            }
        }

        public virtual FormCameraPanoramicConfiguration CameraPanoramicConfigurationGetUiForm(CameraPanoramic panoramicCamera)
        {
            try
            {
                if (panoramicCamera == null)
                {
                    throw new ArgumentNullException("panoramicCamera");
                }
                FireLogInfo(string.Format("{0} CameraPanoramicConfigurationGetUiForm", GetDeviceTitleAndAddress(panoramicCamera)));
                // Returns the driver's configuration form for the panoramic camera.
                return GetDeviceDriver(panoramicCamera.ParentDevice).CameraPanoramicConfigurationGetUiForm(panoramicCamera);
            }
            catch (Exception ex)
            {
                if (panoramicCamera == null)
                {
                    throw;
                }
                throw new Exception(string.Format("Couldn't get configuration form for panoramic camera {0}", panoramicCamera.Address), ex);
            }
        }

        public virtual void CameraPanoramicConfigurationSet(CameraPanoramic panoramicCamera)
        {
            try
            {
                if (panoramicCamera == null)
                {
                    throw new ArgumentNullException("panoramicCamera");
                }
                FireLogInfo(string.Format("{0} CameraPanoramicConfigurationSet", GetDeviceTitleAndAddress(panoramicCamera)));
                // The error message names the camera's address and includes the driver's error
                // text.
                GetDeviceDriver(panoramicCamera.ParentDevice).CameraPanoramicConfigurationSet(panoramicCamera);
            }
            catch (Exception ex)
            {
                if (panoramicCamera == null)
                {
                    throw;
                }
                throw new Exception(string.Format("Couldn't set configuration for panoramic camera {0}. {1}", panoramicCamera.Address, ex.Message), ex);
            }
        }

        public void TriggerAlarmOutput(Device device, DigitalOutput AlmOutput)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                // The alarm type of AlmOutput is read for the log line before the driver call, so
                // a null output fails there and comes back wrapped.
                FireLogInfo(string.Format("{0} Trigger Alarm Output {1}", GetDeviceTitleAndAddress(device), AlmOutput.AlarmType));
                GetDeviceDriver(device).TriggerAlarmOutput(AlmOutput);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("TriggerAlarmOutput error. {0}", ex.Message), ex);
            }
        }

        public void UpdateDigitalAlarmIO(Device device)
        {
            try
            {
                if (device == null)
                {
                    throw new ArgumentNullException("device");
                }
                FireLogInfo(string.Format("{0} Update Digital Alarm IO", GetDeviceTitleAndAddress(device)));
                // Connects when needed, then has the driver refresh the device's digital alarm
                // inputs and outputs.
                GetDeviceDriver(device).UpdateDigitalAlarmIO();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("UpdateDigitalAlarmIO error. {0}", ex.Message), ex);
            }
        }

        public void SetDisplayVideoAnalyticsRules(Video video, AnalyticsDisplayRule rule, bool show)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} LiveVideoShow", GetDeviceTitleAndAddress(video)));
                // rule and show go to the driver unchanged.
                GetDeviceDriver(video.Camera.Device).SetDisplayVideoAnalyticsRules(video, rule, show);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't show live video. {0}", ex.Message), ex);
            }
        }

        public AnalyticsDisplayRule GetDisplayAnalyticRules(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} LiveVideoShow", GetDeviceTitleAndAddress(video)));
                // Connects when needed, then returns the driver's current display rule for the
                // video.
                return GetDeviceDriver(video.Camera.Device).GetDisplayAnalyticRules(video);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't show live video. {0}", ex.Message), ex);
            }
        }

        public void HardDecodeEnable(bool enable)
        {
            // Sets DeviceDriver.HardDecodeGpu, a static on DeviceDriver, so the choice applies
            // across every facade instance.
            DeviceDriver.HardDecodeGpu = enable;
        }

        public void ObjectCountingReset(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} Reset Object Counting", GetDeviceTitleAndAddress(video)));
                // Connects when needed, then resets the object counter for the video.
                GetDeviceDriver(video.Camera.Device).ObjectCountingReset(video);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't reset object counting. {0}", ex.Message), ex);
            }
        }

        public Form ObjectCountingStatisticsGetUiForm(Camera camera)
        {
            try
            {
                if (camera == null)
                {
                    throw new ArgumentNullException("Camera");
                }
                FireLogInfo(string.Format("{0} Object Counting", GetDeviceTitleAndAddress(camera)));
                // Connects when needed, then returns the driver's statistics form for the camera.
                return GetDeviceDriver(camera.Device).ObjectCountingStatisticsGetUiForm(camera);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't get people counting statistics. {0}", ex.Message), ex);
            }
        }

        public void ObjectCountingOverylayChange(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} Object Counting Overlay", GetDeviceTitleAndAddress(video)));
                // Connects when needed, then has the driver change the counting overlay of the
                // video.
                GetDeviceDriver(video.Camera.Device).ObjectCountingOverylayChange(video);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Couldn't change Object Counting Overlay. {0}", ex.Message), ex);
            }
        }

        public bool IsObjectCountingOverlayEnable(Video video)
        {
            try
            {
                if (video == null)
                {
                    throw new ArgumentNullException("video");
                }
                FireLogInfo(string.Format("{0} Get Object Counting Overlay State", GetDeviceTitleAndAddress(video)));
                // Returns the driver's current overlay state for the video.
                return GetDeviceDriver(video.Camera.Device).IsObjectCountingOverlayEnable(video);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Get Object Counting Overlay failed. {0}", ex.Message), ex);
            }
        }
    }
}
