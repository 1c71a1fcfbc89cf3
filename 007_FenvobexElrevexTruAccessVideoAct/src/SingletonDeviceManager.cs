using System;
using System.Collections.Generic;
using FenvoBex.Hal;

namespace Fenvobex.Elrevex.TruAccess.VideoActivexControl
{
    /// <summary>
    /// Sealed with a private constructor and only static state, so every embedded control in the
    /// process shares one facade, one device pool and one camera pool.
    /// </summary>
    public sealed class SingletonDeviceManager
    {
        public delegate void ExportProgressEventHandler(FenvoBex.Hal.Video video, int percentComplete);
        /// <summary>
        /// These events are static, so each subscriber stays referenced until it removes its own
        /// handler.
        /// </summary>
        public static event ExportProgressEventHandler ExportProgressEvent;
       
        /// <summary>
        /// instance of the HalFacade
        /// </summary>
        static volatile HalFacade halInstance;

        /// <summary>
        /// object to use to create a syncronization object
        /// </summary>
        static object syncRoot = new Object();

        /// <summary>
        /// object to use to live device
        /// </summary>
        static object syncLiveDevice = new Object();

        static object syncLiveCameras = new Object();
        /// <summary>
        /// store all live device, used to check is one device is connected or not.
        /// </summary>
        static volatile CustomDictionary<string,FenvoBex.Hal.Device> livedevicePool = new CustomDictionary<string, Device>();

        /// <summary>
        /// store all camera address
        /// </summary>
        static volatile CustomDictionary<string,string> liveCameraPool = new CustomDictionary<string, string>();

        public static bool IsInitialize = false;

        /// <summary>
        /// this is a vechile for facade handler the request event to other activex.
        /// </summary>
        /// <param name="videoGuid"></param>
        public delegate void RequestCameraControlEventHandler(string videoGuid);
        
        /// <summary>
        /// request event
        /// </summary>
        public static event RequestCameraControlEventHandler RequestCameraControlEvent;

        public delegate void CommandVideoCompletedEventHandler(FenvoBex.Hal.Video video, FenvoBex.Hal.Command command);
        public static event CommandVideoCompletedEventHandler CommandVideoCompletedEvent;
        public delegate void VideoStateChangedEventHandler(Video video);
        public static event VideoStateChangedEventHandler VideoStateChangedEvent;

        /// <summary>
        /// constructure
        /// </summary>
        private SingletonDeviceManager() { }


        /// <summary>
        /// Gets an instance of the hal facade object
        /// If the Hal is not initialized - initializes the Hal
        /// </summary>
        public static HalFacade GlobalHALInstance
        {
            get
            {
                //if the instance of the global hal facade is null, then instanitate a new one
                lock (syncRoot)
                {
                    // Creation and handler wiring happen under syncRoot, so concurrent first reads
                    // attach each facade handler once. After dispose the next read runs this block
                    // again.
                    if (halInstance == null)
                    {
                        //create instance of hal insance
                        halInstance = new HalFacade();

                        //add connected and video event
                        halInstance.DeviceConnected += new HalFacade.DeviceConnectedHandler(facade_DeviceConnected);
                        halInstance.DeviceDisconnected += new HalFacade.DeviceDisconnectedHandler(facade_DeviceDisconnected);
                        halInstance.CommandVideoCompleted += new DeviceDriver.CommandVideoCompletedHandler(facade_CommandVideoCompleted);

                        halInstance.VideoStateChanged += new FenvoBex.Hal.HalFacade.VideoHandler(halInstance_VideoStateChanged);
                        halInstance.ExportProgress += new FenvoBex.Hal.HalFacade.ProgressHandler(halInstance_ExportProgress);
                        //add item remove event
                        livedevicePool.ItemBeforeRemoveEvent += new CustomDictionary<string,Device>.BeforeRemoveEventHandler(devicePool_ItemBeforeRemoveEvent);

                        liveCameraPool.ItemAfterRemoveEvent += new CustomDictionary<string,string>.AfterRemoveEventHandler(liveCameraPool_ItemAfterRemoveEvent);


                        // Set only after every handler is attached.
                        IsInitialize = true;
                    }

                    return halInstance;
                }
            }
        }

        public static void dispose()
        {
            // Only the reference is dropped. The next GlobalHALInstance read builds a new facade.
            halInstance = null;
        }

        /// <summary>
        /// Get Device Instance, check the device instance is exsit or not , 
        /// if not, add a device instance to liveDevice, else return the device instance.
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="port"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="deviceType"></param>
        /// <returns></returns>
        public static Device GetDeviceInstance(string ipAddress, int port, string userName, string password, DeviceType deviceType)
        {
            lock (syncLiveDevice)
            {
                //if device instance not exist, create a new device and connect to the server
                if (!livedevicePool.ContainsKey(ipAddress + "-" + port + "-"+deviceType))
                {
                    //Add a device to livedevice, the device will be kept live until connect to other activex
                    Device device = new Device();
                    device.Address = ipAddress;
                    device.UserName = userName;
                    device.Password = password;
                    device.Port = port;
                    device.Type = deviceType;
                    //connect to remote device
                    GlobalHALInstance.ConnectSync(device);
                    livedevicePool.Add(ipAddress + "-" + port+"-"+deviceType, device);
                    return device;
                }
                else
                {
                    Device device;
                    if (livedevicePool.TryGetValue(ipAddress + "-" + port + "-"+deviceType, out device))
                    {
                        // A pooled device that has dropped is reconnected here instead of being
                        // replaced.
                        if (!device.IsConnected)
                        {
                            GlobalHALInstance.ConnectSync(device);
                        }

                        //device is not connected or connected, return the device now  
                        return device;
                    }
                }
                return livedevicePool[ipAddress + "-" + port +"-"+deviceType];
            }
        }

        /// <summary>
        /// register a online camera's GUID. return true register sucessful, false register failed. 
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="channel"></param>
        /// <param name="port"></param>
        /// <param name="cameraGuid"></param>
        /// <returns></returns>
        public static bool RegisterOnlineCamera(string ipAddress, int channel, int port, string cameraGuid)
        {
            lock (syncLiveCameras)
            {
                if (!liveCameraPool.ContainsKey(ipAddress + "-" + channel + "-" +port))
                {
                    liveCameraPool.Add(ipAddress + "-" + channel + "-" + port, cameraGuid);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// unregister online camera. 
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="channel"></param>
        /// <param name="port"></param>
        public static void UnRegisterCamera(string ipAddress, int channel, int port)
        {
            lock (syncLiveCameras)
            {
                // Unregistering a camera that is not pooled does nothing.
                if (liveCameraPool.ContainsKey(ipAddress + "-" + channel + "-" + port))
                {
                    liveCameraPool.Remove(ipAddress + "-" + channel + "-" + port);
                }
            }
        }

        /// <summary>
        /// Subscribers receive the GUID stored by the control that registered this camera. Nothing
        /// is raised for an unregistered camera.
        /// </summary>
        public static void RequestForVideo(string ipAddress, int channel, int port)
        {
            lock (syncLiveCameras)
            {
                //if the camera is exist, do the event.
                if (liveCameraPool.ContainsKey(ipAddress + "-" + channel + "-" + port))
                {
                    // The event is raised while syncLiveCameras is held. A handler on the same
                    // thread may re-enter the camera methods, but one that waits on another thread
                    // that needs this lock will block.
                    if (RequestCameraControlEvent != null)
                    {
                        RequestCameraControlEvent(liveCameraPool[ipAddress + "-" + channel + "-" + port]);
                    }
                }
            }
        }

        private static void liveCameraPool_ItemAfterRemoveEvent(string pKey, string pValue)
        {
        }

        static void devicePool_ItemBeforeRemoveEvent(string pKey, Device pValue)
        {
        }

        #region handle facade instance event

        static void facade_DeviceConnected(Device device, ConnectionType connectionType)
        {
        }

        /// <summary>
        /// Handles the DeviceDisconnected event of the halInstance control.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="connectionType">The connection type.</param>
        static void facade_DeviceDisconnected(Device device, ConnectionType connectionType)
        {
        }

        /// <summary>
        /// Handles facade CommandVideoCompleted event.
        /// </summary>
        /// <param name="video"></param>
        /// <param name="command"></param>
        static void facade_CommandVideoCompleted(Video video, Command command)
        {

            // Callbacks with a null video are dropped and never forwarded. The null check on the
            // event is needed because raising it with no subscriber would throw.
            if (video != null)
            {
                if (CommandVideoCompletedEvent != null)
                {
                    CommandVideoCompletedEvent(video, command);
                }
            }
        }

        /// <summary>
        /// Handles facade videostatechanged event.
        /// </summary>
        /// <param name="video"></param>
        static void halInstance_VideoStateChanged(Video video)
        {

            if (video != null)
            {
                if (VideoStateChangedEvent != null)
                {
                    VideoStateChangedEvent(video);
                }
            }
        }

        /// <summary>
        /// Handles facade export progress event.
        /// </summary>
        /// <param name="video"></param>
        /// <param name="percentComplete"></param>
        static void halInstance_ExportProgress(Video video, int percentComplete)
        {
            if (video != null)
            {
                if (ExportProgressEvent != null)
                {
                    ExportProgressEvent(video, percentComplete);
                }
            }
        }
        #endregion
    }
}
