///-------------------------------------------------------------------------------------------------
/// Driver that implements the DeviceDriver abstract class for the TVN 2.0.
///-------------------------------------------------------------------------------------------------

using System;
using System.IO;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using VWMobCamControllerLib;
using System.ComponentModel;
using FenvoBex.Hal.Vendors.Hikvision;
using FenvoBex.Hal.ConfigApp;

namespace FenvoBex.Hal.Vendors.Hikvision
{
  ///-------------------------------------------------------------------------------------------------
  /// <summary>   Tvn 20 driver. </summary>
  ///-------------------------------------------------------------------------------------------------

  internal class Tvn20Driver : Tvr60Driver
  {
    #region Constants and Enumerations
    ///-------------------------------------------------------------------------------------------------
    /// <summary>   The type. </summary>
    ///-------------------------------------------------------------------------------------------------
    public const DeviceType Type = DeviceType.Tvn20;
    #endregion

    #region Fields
    private NET_DVR_PTZCFG _ptzProtocols;
    #endregion //fields


    #region Methods
    /// <summary>
    ///   reads the device info and stores it in _designDevice
    /// </summary>
    protected override void GetCamerasFromDevice()
    {
      // Clearing the stored IP parameter blocks here means the list holds only the block that
      // CamerasAndEncodersGet adds next. GetCamerasInVideoLoss reads element 0 and relies on this.
      _configurationDevice.IpParamCfgs.Clear();
      NET_DVR_IPDEVINFO_V31[] IPDevInfo;
      NET_DVR_IPCHANINFO[] IPChanInfo;
      // A single SDK read fills both arrays from the same NET_DVR_IPPARACFG_V31 block. Channel
      // entries point into the device entries, so the two arrays must come from the same read.
      CamerasAndEncodersGet(out IPDevInfo, out IPChanInfo);
      // Encoders are handled before cameras because LoadCameras, through AddNewCameraOrEncoder,
      // attaches each encoder channel by looking up Device.Encoders by address.
      LoadEncoders(IPDevInfo, IPChanInfo);
      LoadCameras(IPDevInfo, IPChanInfo);
    }

    /// <summary>Get cameras in video loss.</summary>
    /// <param name="workChannelStates">State of the work channel.</param>
    /// <returns></returns>
    protected override string GetCamerasInVideoLoss(DiagnosticsChannelState_V30[] workChannelStates)
    {
      StringBuilder vLost = new StringBuilder();
      // Element 0 is the block stored by the latest GetCamerasFromDevice or CamerasIpGet, so one
      // of them must have run before this method is called.
      NET_DVR_IPPARACFG_V31 cameraIp = (NET_DVR_IPPARACFG_V31)_configurationDevice.IpParamCfgs[0];

      // Each of the 32 IP channel entries maps to status slot DigitalChannelIndexBase + i. A
      // channel is checked only when its IpId is nonzero, meaning a device is assigned to it.
      for (Int32 i = 0; i < 32; i++)
      {
        // for each of the probable cameras connected to IpChannel i, see if it is alive (IPID (0) means there is no camera connected to that slot)
        if (cameraIp.IPChanInfo[i].IpId != 0)
        {
          Int32 cameraSlot = DigitalChannelIndexBase + i;
          if (workChannelStates[cameraSlot].SignalStatus == (Byte)VideoSignalStatus.SignalLost)
          {
            // Lost slots are collected as "a,b," and the trailing comma is trimmed on return. When
            // no camera has lost signal, the result is an empty string.
            vLost.AppendFormat("{0},", cameraSlot);
          }
        }
      }

      // remove trailing ,
      return vLost.ToString().TrimEnd(new Char[] { ',' });
    }

    /// <summary>   Sets encoder camera manufacturer. </summary>
    ///
    /// <param name="camera">   The camera. </param>
    protected override void SetEncoderCameraManufacturer(Camera camera)
    {
      // The camera type is the protocol name that FindProtocolByType returns for protocol type 0,
      // and the manufacturer is a fixed string.
      camera.Type = FindProtocolByType(0);
      camera.Manufacturer = "Interlogix";
    }

    #region Cameras

    /// <summary>
    /// Reconciles the local camera model with the device's IP channel table in two passes. The
    /// first pass creates or updates a camera for every assigned channel. The second pass drops IP
    /// cameras whose address no longer sits at their own slot. Change events fire only if something
    /// is dropped.
    /// </summary>
    private void LoadCameras(NET_DVR_IPDEVINFO_V31[] IPDevInfo, NET_DVR_IPCHANINFO[] IPChanInfo)
    {
      // Device cameras and every encoder's cameras are merged, so AddNewCameraOrEncoder finds an
      // existing camera whichever list owns it.
      List<Camera> allCameras = new List<Camera>();
      allCameras.AddRange(Device.Cameras);
      foreach (Encoder encoder in Device.Encoders)
      {
        allCameras.AddRange(encoder.Cameras);
      }

      for (Int32 i = 0; i < IPChanInfo.Length; i++)
      {
        NET_DVR_IPCHANINFO chanInfo = IPChanInfo[i];
        // IpId 0 marks an empty channel. Any other IpId is a 1-based index into IPDevInfo, so IpId
        // 3 selects IPDevInfo[2].
        if (chanInfo.IpId == 0)
        {
          continue;
        }

        NET_DVR_IPDEVINFO_V31 devInfo = IPDevInfo[chanInfo.IpId - 1];
        AddNewCameraOrEncoder(i, devInfo, chanInfo, allCameras);
      }

      // find what cameras are actually connected
      List<Camera> thisDeviceCameras = new List<Camera>(_cameraData.Keys);
      // Removals are collected here and applied after the loop, so the camera lists are not
      // changed while they are being scanned.
      List<Camera> cameraToRemove = new List<Camera>();
      foreach (Camera camera in thisDeviceCameras)
      {
        // Analog cameras are never removed by this pass; only IP cameras are checked against the
        // channel table.
        if (camera.IsIpCamera == false)
        {
          continue;
        }

        // The flag ends true only when a channel with the camera's address (and, for encoder
        // cameras, the matching channel number) lies at the camera's own slot. No match, or a
        // match at another slot, leaves it false and the camera is queued for removal.
        bool removeCamera = false;
        for (Int32 cameraNumber = 0; cameraNumber < IPChanInfo.Length; cameraNumber++)
        {
          NET_DVR_IPCHANINFO workIPChanInfo = IPChanInfo[cameraNumber];
          if (workIPChanInfo.IpId == 0)
          {
            continue;
          }

          NET_DVR_IPDEVINFO_V31 devInfo = IPDevInfo[workIPChanInfo.IpId - 1];
          string address = devInfo.IpAddress.IpAddress;
          Int32 cameraSlot = cameraNumber + DigitalChannelIndexBase;
          if (camera.Address != address)
          {
            continue;
          }

          // Encoder cameras keep a 0-based EncoderCameraNumber while the channel field is 1-based,
          // so number 1 matches Channel 2. Non-encoder cameras match on address alone.
          if (!camera.IsEncoderCamera || GetCameraData(camera).EncoderCameraNumber + 1 == workIPChanInfo.Channel)
          {
            // we found it here, no need to remove it unless the slot doesn't match
            removeCamera = true;
            // The first matching channel decides the outcome. A camera whose address now sits at a
            // different slot is dropped here, because the first pass has already created a camera
            // for the new slot.
            if (cameraSlot == camera.Slot)
            {
              break;
            }
            else
            {
              removeCamera = false;
              break;
            }
          }
        }

        if (removeCamera == false)
        {
          cameraToRemove.Add(camera);
        }
      }

      if (cameraToRemove.Count > 0)
      {
        // Changing is raised before any list is touched and Changed after all removals, so
        // listeners see a single batch.
        FireConfigurationDeviceChanging(Device);
        foreach (Camera camera in cameraToRemove)
        {
          // The owner of a removed camera is not tracked here, so it is taken out of the device
          // list, the camera data map and every encoder's list.
          Device.Cameras.Remove(camera);
          _cameraData.Remove(camera);

          foreach (Encoder encoder in Device.Encoders)
          {
            encoder.Cameras.Remove(camera);
          }
        }
        FireConfigurationDeviceChanged(Device);
      }
    }

    /// <summary>
    /// Finds the camera for one channel by slot and address, or creates one. It makes sure the
    /// camera has camera data, reads the channel name and then copies address, credentials and
    /// protocol fields from the device entry. If the name read fails, the camera is removed again
    /// and none of its fields are updated.
    /// </summary>
    private void AddNewCameraOrEncoder(Int32 i, NET_DVR_IPDEVINFO_V31 devInfo, NET_DVR_IPCHANINFO chanInfo, List<Camera> allCameras)
    {
      // The channel index becomes the slot, so channel i is slot DigitalChannelIndexBase + i.
      Int32 slot = i + DigitalChannelIndexBase;
      string address = devInfo.IpAddress.IpAddress;
      CameraData cData = null;

      // A camera matches only when both slot and address agree. A camera that moved to another
      // slot is therefore created anew, and LoadCameras drops the old one.
      Camera camera = allCameras.Find(c => (c.Slot == slot) && (c.Address == address));
      if (camera == null)
      {
        cData = new CameraData(this);
        camera = new Camera();
        camera.Capabilities.SupportsConfiguration = true;
        camera.IsIpCamera = true;
        camera.IsVisible = true;
        // The device entry's IpcValue decides the owner. An encoder channel is attached to the
        // encoder with the same address, and any other channel is attached to the recorder itself.
        if (IsEncoder(devInfo.IpcValue))
        {
          Encoder encoder = Device.Encoders.Find(e => e.Address == devInfo.IpAddress.IpAddress);
          camera.Device = encoder;
          encoder.Cameras.Add(camera);

          // The 1-based channel becomes a 0-based number, so channel 3 is stored as 2. It is also
          // written into the camera's settings XML, where the constructor reads it back to rebuild
          // camera data for encoder cameras.
          cData.EncoderCameraNumber = chanInfo.Channel - 1;
          CameraSettings settings = new CameraSettings();
          settings.EncoderCameraNumber = chanInfo.Channel - 1;
          camera.Settings = ConfigUtilities.GetXML(typeof(CameraSettings), settings);
        }
        else
        {
          camera.Device = Device;
          Device.Cameras.Add(camera);
        }

        CameraDataAdd(camera, cData);
      }

      // A camera found in the lists can still lack a camera data entry. In that case one is built
      // here with the same encoder number rules as for a new camera.
      cData = GetCameraData(camera);
      if (cData == null)
      {
        cData = new CameraData(this);
        if (IsEncoder(devInfo.IpcValue))
        {
          camera.Device = Device.Encoders.Find(e => e.Address == devInfo.IpAddress.IpAddress);
          cData.EncoderCameraNumber = chanInfo.Channel - 1;
          CameraSettings settings = new CameraSettings();
          settings.EncoderCameraNumber = chanInfo.Channel - 1;
          camera.Settings = ConfigUtilities.GetXML(typeof(CameraSettings), settings);
        }
        CameraDataAdd(camera, cData);
      }

      try
      {
        // The picture configuration is addressed by slot plus DigitalChannelToSlotIndexBase, which
        // ConnectSync sets after login. The channel name read here becomes the camera title.
        NET_DVR_PICCFG_V30 pic = (NET_DVR_PICCFG_V30)GetConfigurationForPicture_V30(slot + DigitalChannelToSlotIndexBase);
        camera.Title = pic.ChannelName;
      }
      catch (Exception error)
      {
        // When the channel name cannot be read, the failure is only logged. The camera is removed
        // from every list and from the data map so it does not stay half-configured.
        FireLogWarning("LoadCameras failed at GetConfigurationForPicture_V30: " + error.Message);

        // remove camera as we can't get config
        Device.Cameras.Remove(camera);
        _cameraData.Remove(camera);
        foreach (Encoder encoder in Device.Encoders)
        {
          encoder.Cameras.Remove(camera);
        }
        return;
      }

      // These fields are copied only after the picture read has succeeded, so a camera that fails
      // is never left with partial values.
      camera.Slot = slot;
      camera.UserName = devInfo.UserName;
      camera.Password = devInfo.Password;
      camera.Address = address;
      camera.Port = devInfo.Port;
      // Any nonzero Enable value on the channel marks the camera online.
      camera.IsOnline = Convert.ToBoolean(chanInfo.Enable);
      // LinkMode is cast straight to TransportProtocol. CamerasIpSet writes the reverse cast back
      // to the device.
      camera.VideoProtocol = (TransportProtocol)devInfo.LinkMode;

      // this has to be done before camera.Capabilities.SupportsConfiguration is set
      cData.ProtocolType = devInfo.ProtocolType;
      // The manufacturer and model both come from the protocol name that FindProtocolByType
      // returns. An unknown name yields empty strings.
      camera.Manufacturer = GetManufacturerFromProtocol(cData.ProtocolType);
      camera.Model = GetModelFromProtocol(cData.ProtocolType);
      // For cameras based on Discovery105, the camera's own configuration is read and the model
      // gets " PAL" or " NTSC" appended from its video resolution flag.
      if (IsDiscovery105BasedCamera(camera))
      {
        ConfigurationDiscoveryD105Get(camera);
        camera.Model = string.Format("{0} {1}", camera.Model, camera.Capabilities.VideoResolutionPal ? "PAL" : "NTSC");
      }

      UpdateIpCameraCapabilities(camera);
    }

    /// <summary>   Check maximum camera limit. </summary>
    ///
    /// <param name="newCameraCount">   Number of new cameras. </param>
    protected override void CheckMaxCameraLimit(Int32 newCameraCount)
    {
      // The default of 16 from SetSupportedFeatures is replaced in ConnectSync by the
      // device-reported MaxIPChanNum.
      Int32 maxCameras = Device.Capabilities.MaxNumberOfIpCameras;
      // The count covers every entry in _cameraData, including encoder cameras. With a limit of
      // 16, 14 existing cameras plus 3 new ones gives 17, which is over the limit.
      if ((_cameraData.Count + newCameraCount) > maxCameras)
      {
        // refresh configurations
        GetCamerasFromDevice();
        // The camera list is refreshed from the device before throwing, so local state matches the
        // device after a rejected add.
        throw new HalException(string.Format(CoordinatorText.GetText(TextId.HikvisionDeviceReachedMaximumCameras), maxCameras));
      }
    }

    /// <summary>   Appends a camera ip to the port configurations. </summary>
    ///
    /// <param name="newCameras">   The new cameras. </param>
    ///
    /// ### <exception cref="Exception"> Thrown when exception. </exception>
    public override void CameraIpAdd(List<Camera> newCameras)
    {
      // An empty list still pushes the current camera model to the device.
      if (newCameras.Count == 0)
      {
        CamerasIpSet();
        return;
      }

      // The limit is checked before any camera is added, so an over-limit request changes nothing
      // locally apart from the refresh in CheckMaxCameraLimit.
      CheckMaxCameraLimit(newCameras.Count);

      Camera newCamera = null;
      try
      {
        for (Int32 i = 0; i < newCameras.Count; i++)
        {
          newCamera = newCameras[i];
          // The snapshot is rebuilt on every pass, so cameras added earlier in this loop count as
          // occupied slots.
          List<Camera> allCameras = new List<Camera>(_cameraData.Keys);
          // A negative slot, or one already taken, is replaced by the next free slot.
          if ((newCamera.Slot < 0) || !CameraIpIsIndexAvailable(allCameras, newCamera.Slot))
          {
            newCamera.Slot = CameraIpGetNextAvailableSlot(allCameras);
          }

          newCamera.IsIpCamera = true;
          newCamera.IsOnline = true;
          Device.Cameras.Add(newCamera);
          CameraData data = new CameraData(this);
          // Camera data is registered before its ProtocolType is filled in; CamerasIpSet later
          // reads ProtocolType from this entry.
          CameraDataAdd(newCamera, data);
          // FindCameraProtocolType throws HalException for an unsupported manufacturer or model.
          // The outer catch reports that error, and CamerasIpSet is not reached for the batch.
          data.ProtocolType = (byte)FindCameraProtocolType(newCamera);
          UpdateIpCameraCapabilities(newCamera);
          if (IsDiscovery105BasedCamera(newCamera))
          {
            try
            {
              // A failed default push removes only this camera from the data map and device list;
              // the loop goes on with the rest.
              PushDefaultConfigurationToDiscovery105(newCamera);
            }
            catch (Exception e)
            {
              FireLogWarning(e.Message);
              _cameraData.Remove(newCamera);
              Device.Cameras.Remove(newCamera);
            }
          }
        }

        CamerasIpSet(); // Only ONE call to this when multiple cameras are involved.
        // The device-changed event is raised only after the whole batch has been written to the
        // device.
        FireConfigurationDeviceChanged(Device);
      }
      catch (Exception error)
      {
        // newCamera holds the last camera the loop reached, so the error names the camera being
        // processed when the exception occurred. An empty model is shown as "IP".
        string cameraModel = string.IsNullOrEmpty(newCamera.Model) ? "IP" : newCamera.Model;
        string deviceType = DeviceTypeConverter.GetDisplayText(newCamera.Device.Type);
        string errorMessage = string.Format("Couldn't add {0} {1} camera at {2} to {3} at {4}. ", newCamera.Manufacturer, cameraModel, newCamera.Address, deviceType, newCamera.Device.Address);
        FireException(new Exception(errorMessage, error));
      }
    }

    /// <summary>
    /// Reads the IP parameter block through the SDK into an unmanaged buffer the size of the
    /// struct, marshals it back and stores it in IpParamCfgs. It then hands out the block's device
    /// and channel arrays.
    /// </summary>
    private void CamerasAndEncodersGet(out NET_DVR_IPDEVINFO_V31[] IPDevInfo, out NET_DVR_IPCHANINFO[] IPChanInfo)
    {
      Int32 size = Marshal.SizeOf(typeof(NET_DVR_IPPARACFG_V31));
      IntPtr BufferPtr = IntPtr.Zero;

      try
      {
        // Allocating inside try lets finally free the buffer on every path. FreeHGlobal does
        // nothing when allocation never happened and the pointer is still zero.
        BufferPtr = Marshal.AllocHGlobal(size);
        uint bytesReturned;
        // A false return from the SDK becomes an exception carrying the SDK error text. The out
        // arrays are then never assigned.
        if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_IPPARACFG_V31, 0, BufferPtr, (uint)size, out bytesReturned))
        {
          throw new Exception("SDK call failed cannot get Ip camera information: " + GetErrorMessage());
        }

        NET_DVR_IPPARACFG_V31 inet = (NET_DVR_IPPARACFG_V31)Marshal.PtrToStructure(BufferPtr, typeof(NET_DVR_IPPARACFG_V31));
        _configurationDevice.IpParamCfgs.Add(inet);
        IPDevInfo = inet.IPDevInfo;
        IPChanInfo = inet.IPChanInfo;
      }
      finally
      {
        Marshal.FreeHGlobal(BufferPtr);
      }
    }

    /// <summary>
    /// Builds new Camera objects for the enabled IP channels without touching the device's camera
    /// lists or the camera data map. The block that was read is also stored in IpParamCfgs.
    /// </summary>
    public override List<Camera> CamerasIpGet()
    {
      List<Camera> cameras = new List<Camera>();
      int size = Marshal.SizeOf(typeof(NET_DVR_IPPARACFG_V31));
      IntPtr buffer = IntPtr.Zero;

      _configurationDevice.IpParamCfgs.Clear();
      try
      {
        buffer = Marshal.AllocHGlobal(size);
        uint bytesReturned;
        if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_IPPARACFG_V31, 0, buffer, (uint)size, out bytesReturned))
        {
          throw new Exception("SDK call failed cannot get Ip camera information: " + GetErrorMessage());
        }

        NET_DVR_IPPARACFG_V31 inet = (NET_DVR_IPPARACFG_V31)Marshal.PtrToStructure(buffer, typeof(NET_DVR_IPPARACFG_V31));
        _configurationDevice.IpParamCfgs.Add(inet);
        for (Int32 i = 0; i < inet.IPChanInfo.Length; i++)
        {
          NET_DVR_IPCHANINFO IPChanInfo = inet.IPChanInfo[i];
          // Unlike LoadCameras, disabled channels are skipped here as well as empty ones, so only
          // enabled channels produce cameras.
          if ((IPChanInfo.IpId <= 0) || (IPChanInfo.Enable <= 0))
          {
            continue;
          }

          // IpId is 1-based, so IpId 1 selects IPDevInfo[0].
          NET_DVR_IPDEVINFO_V31 IPDevInfo = inet.IPDevInfo[IPChanInfo.IpId - 1];
          Camera camera = new Camera();
          camera.Device = Device;
          camera.Slot = i + DigitalChannelIndexBase;
          camera.UserName = IPDevInfo.UserName;
          camera.Password = IPDevInfo.Password;
          camera.Address = IPDevInfo.IpAddress.IpAddress;
          camera.Port = IPDevInfo.Port;

          // A failed picture read is not caught here; it propagates and ends the whole call.
          // AddNewCameraOrEncoder, by contrast, catches the same failure.
          NET_DVR_PICCFG_V30 pic = (NET_DVR_PICCFG_V30)GetConfigurationForPicture_V30(camera.Slot + DigitalChannelToSlotIndexBase);
          camera.Title = pic.ChannelName;
          // The camera was just created and is never added with CameraDataAdd, so it has no camera
          // data to keep the protocol type in; the manufacturer and model are read from IPDevInfo.
          CameraData data = GetCameraData(camera);
          if (data != null) data.ProtocolType = IPDevInfo.ProtocolType;

          camera.Manufacturer = GetManufacturerFromProtocol(IPDevInfo.ProtocolType);
          camera.Model = GetModelFromProtocol(IPDevInfo.ProtocolType);

          // Cameras based on Discovery105 get their configuration read and " PAL" or " NTSC"
          // appended to the model, as in AddNewCameraOrEncoder.
          if (IsDiscovery105BasedCamera(camera))
          {
            ConfigurationDiscoveryD105Get(camera);
            camera.Model = string.Format("{0} {1}", camera.Model, camera.Capabilities.VideoResolutionPal ? "PAL" : "NTSC");
          }

          // Disabled channels were skipped above, so every camera returned here is marked online.
          camera.IsOnline = Convert.ToBoolean(IPChanInfo.Enable);
          cameras.Add(camera);
        }

        return cameras;
      }
      finally
      {
        Marshal.FreeHGlobal(buffer);
      }
    }

    /// <summary>
    /// Blanks all 32 channel and device entries: numbers set to 0 and strings set to empty.
    /// </summary>
    private void ClearOutChannelAndDeviceInfo(NET_DVR_IPPARACFG_V31 config)
    {
      for (Int32 i = 0; i < 32; i++)
      {
        config.IPChanInfo[i].Enable = 0;
        config.IPChanInfo[i].Channel = 0;
        config.IPChanInfo[i].IpId = 0;

        config.IPDevInfo[i].Enable = 0;
        config.IPDevInfo[i].UserName = "";
        config.IPDevInfo[i].Password = "";
        config.IPDevInfo[i].IpAddress.IpAddress = "";
        config.IPDevInfo[i].Port = 0;
        config.IPDevInfo[i].ProtocolType = 0;
        config.IPDevInfo[i].IpcValue = 0;
      }
    }

    /// <summary>   sets the ip camera info.</summary>
    ///
    /// <exception cref="System.Exception">
    ///   Is thrown when there is a can not set Ip camera information failure.
    /// </exception>
    public override void CamerasIpSet()
    {
      // Device cameras and encoder cameras are merged for the slot pass and the title pass below.
      List<Camera> allCameras = new List<Camera>();
      allCameras.AddRange(Device.Cameras);
      foreach (Encoder encoder in Device.Encoders)
      {
        allCameras.AddRange(encoder.Cameras);
      }

      Int32 size = Marshal.SizeOf(typeof(NET_DVR_IPPARACFG_V31));
      IntPtr BufferPtr = IntPtr.Zero;

      try
      {
        // The current block is read first, so fields this method does not rebuild keep the
        // device's values when the block is written back.
        BufferPtr = Marshal.AllocHGlobal(size);
        uint bytesReturned;
        if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_IPPARACFG_V31, 0, BufferPtr, (uint)size, out bytesReturned))
        {
          throw new Exception("SDK call NET_DVR_GetDVRConfig failed cannot set Ip camera information: " + GetErrorMessage());
        }

        NET_DVR_IPPARACFG_V31 inet = (NET_DVR_IPPARACFG_V31)Marshal.PtrToStructure(BufferPtr, typeof(NET_DVR_IPPARACFG_V31));

        // start from the beginning
        inet.IPChanInfo = new NET_DVR_IPCHANINFO[32];
        // Both arrays start empty, so every IP channel and device entry on the device is rebuilt
        // from the local model. Anything not in Device.Cameras or Device.Encoders is cleared.
        inet.IPDevInfo = new NET_DVR_IPDEVINFO_V31[32];

        // Device cameras fill device entries 0 to n-1, and encoders follow from index n. With 3
        // cameras and 2 encoders, the encoders land at indexes 3 and 4.
        for (Int32 i = 0; i < Device.Cameras.Count; i++)
        {
          Camera camera = Device.Cameras[i];
          CameraData data = GetCameraData(camera);

          inet.IPDevInfo[i].Enable = 1;
          inet.IPDevInfo[i].UserName = camera.UserName;
          inet.IPDevInfo[i].Password = camera.Password;
          inet.IPDevInfo[i].IpAddress.IpAddress = camera.Address;
          inet.IPDevInfo[i].Port = (UInt16)camera.Port;
          // Every camera in Device.Cameras must have camera data here, because its ProtocolType is
          // read without a null check.
          inet.IPDevInfo[i].ProtocolType = data.ProtocolType;
          inet.IPDevInfo[i].LinkMode = (byte)camera.VideoProtocol;
        }

        for (Int32 i = 0; i < Device.Encoders.Count; i++)
        {
          Encoder encoder = Device.Encoders[i];
          Int32 index = i + Device.Cameras.Count;
          inet.IPDevInfo[index].Enable = 1;
          inet.IPDevInfo[index].UserName = encoder.UserName;
          inet.IPDevInfo[index].Password = encoder.Password;
          inet.IPDevInfo[index].IpAddress.IpAddress = encoder.Address;
          inet.IPDevInfo[index].Port = (UInt16)encoder.Port;
          inet.IPDevInfo[index].ProtocolType = (byte)_encoderProtocolType;
          // The encoder model string picks one of three IpcValue codes. IsEncoder reads this field
          // back when channels are loaded.
          if (encoder.Model == "TVE-1600")
          {
            inet.IPDevInfo[index].IpcValue = 90;
          }
          else if (encoder.Model == "TVE-800")
          {
            inet.IPDevInfo[index].IpcValue = 91;
          }
          else
          {
            inet.IPDevInfo[index].IpcValue = 92;
          }
        }

        // based on the slot update the relevant setting for this camera
        for (Int32 i = 0; i < allCameras.Count; i++)
        {
          // With more than 32 cameras the loop stops before its first entry, so the block is
          // written with every channel cleared.
          if (allCameras.Count > 32)
          {
            break;
          }

          Camera camera = allCameras[i];
          CameraData data = GetCameraData(camera);

          // Cameras without a slot or without camera data get no channel entry.
          if ((camera.Slot >= 0) && (data != null))
          {
            // The slot is turned back into a 0-based channel index, so slot
            // DigitalChannelIndexBase + 5 fills IPChanInfo[5].
            Int32 slot = camera.Slot - DigitalChannelIndexBase;
            inet.IPChanInfo[slot].Enable = 1;
            // The 0-based encoder number is stored as a 1-based channel, so number 2 becomes
            // Channel 3.
            inet.IPChanInfo[slot].Channel = (Byte)(data.EncoderCameraNumber + 1);
            // The channel is linked to the device entry by address. An encoder's cameras carry the
            // encoder's address and so point at the encoder entry.
            Int32 index = FindCameraIpDeviceInfoIndex(inet.IPDevInfo, camera.Address);
            if (index == -1)
            {
              throw new Exception("Error in CamerasIpSet.  Cannot find DeviceInfoIndex.");
            }

            // IpId is the 1-based position of the device entry, so index 4 is written as 5. A
            // missing address aborts the call before anything is sent to the device.
            inet.IPChanInfo[slot].IpId = (Byte)(index + 1);
            // UpdateCompressCFG is set on the channel only when the device type is Tvn20.
            if (_device.Type == DeviceType.Tvn20)
            {
              inet.IPChanInfo[slot].UpdateCompressCFG = 1;
            }
          }
        }

        // The rebuilt block goes back into the buffer used for the read and is sent with the SET
        // command. An SDK failure throws before any title is touched.
        Marshal.StructureToPtr(inet, BufferPtr, true);
        if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_IPPARACFG_V31, 0, BufferPtr, (uint)size))
        {
          throw new Exception("SDK call NET_DVR_SetDVRConfig failed cannot set Ip camera information: " + GetErrorMessage());
        }

        // wait for device to config the new cameras
        Thread.Sleep(500);

        // set titles
        for (Int32 i = 0; i < allCameras.Count; i++)
        {
          // Titles are written per camera. Cameras with slot 0 or below, or with no title, are
          // skipped.
          Camera camera = allCameras[i];
          if ((camera.Slot <= 0) || string.IsNullOrEmpty(camera.Title))
          {
            continue;
          }

          try
          {
            // doing this without backing up configs and rewriting them causes problems on the names, for this reason i to_i+32
            Int32 digitalChannel = DeviceChannelIndex(camera.Slot);
            NET_DVR_PICCFG_V30 pic = (NET_DVR_PICCFG_V30)GetConfigurationForPicture_V30(digitalChannel);
            // The picture configuration is written only when the name differs, so unchanged
            // cameras cost a single read.
            if (pic.ChannelName != camera.Title)
            {
              pic.ChannelName = camera.Title;
              // Failures are swallowed per camera, so one unreachable channel does not stop the
              // titles of the rest.
              SetConfigurationForPicture(pic, digitalChannel, (UInt32)DeviceConfigCommand.NET_DVR_SET_PICCFG_V30);
            }
          }
          catch (Exception)
          {
            // couldn't get the picture?
          }
        }
      }
      finally
      {
        Marshal.FreeHGlobal(BufferPtr);
      }
    }

    /// <summary>   Push default configuration to a discovery 105 camera. </summary>
    ///
    /// <param name="camera">   The camera to push default configuration to. </param>
    protected override void PushDefaultConfigurationToDiscovery105(Camera camera)
    {
      // The default configuration starts from the Tvr60Discovery105 template held in the
      // resources.
      string configXml = FenvoBex.Hal.Properties.Resources.Tvr60Discovery105;
      VisioWaveConfiguration config = XmlToVosConfig(configXml);

      XmlSerializer serializer = new XmlSerializer(typeof(VisioWaveConfiguration));
      try
      {
        // This read fills camera.Settings with the camera's current configuration. If it fails,
        // the failure is only logged and the recorder's own network settings are used further
        // down.
        ConfigurationDiscoveryD105Get(camera);
      }
      catch (Exception e)
      {
        FireLogWarning(e.Message);
      }

      // Default stream properties are looked up from the Tvn20Ge model list, using the
      // manufacturer's display text and the camera model.
      CameraModelInfo cameraModelInfo = CameraIpUtilities.GetCameraModelInfo(EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturerConverter.GetEquipmentManufacturer(camera.Manufacturer)), camera.Model, FenvoBex.Hal.Properties.Resources.Tvn20Ge);
      CameraIpDefaultProperties neededProperties = cameraModelInfo.DefaultProperties;
      config = serializer.Deserialize(new StringReader(configXml)) as VisioWaveConfiguration;
      // The template is deserialized afresh and its address is set to the camera's address.
      config.Device.Network.IpAddressOrHostname = camera.Address;

      // Video format and codec are strings in the model info. They are converted to the template's
      // enum values through their enum attributes.
      config.VideoInputList[0].General.VideoFormat = (VisioWaveConfigurationVideoInputGeneralVideoFormat)ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(VisioWaveConfigurationVideoInputGeneralVideoFormat), neededProperties.VideoFormat);
      config.VideoInputList[0].PrimaryStream.CodecType = (VisioWaveConfigurationVideoInputPrimaryStreamCodecType)ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(VisioWaveConfigurationVideoInputPrimaryStreamCodecType), neededProperties.CodecType);
      config.VideoInputList[0].PrimaryStream.Resolution.Width = neededProperties.Width;
      config.VideoInputList[0].PrimaryStream.Resolution.Height = neededProperties.Height;
      config.VideoInputList[0].PrimaryStream.FrameRate = neededProperties.Framerate;
      // The first decimated stream of the primary stream gets its own resolution and frame rate
      // from the model info.
      config.VideoInputList[0].PrimaryStream.DecimatedStreamList[0].Resolution.Width = neededProperties.PrimaryDecimatedWidth;
      config.VideoInputList[0].PrimaryStream.DecimatedStreamList[0].Resolution.Height = neededProperties.PrimaryDecimatedHeight;
      config.VideoInputList[0].PrimaryStream.DecimatedStreamList[0].FrameRate = neededProperties.PrimaryDecimatedFramerate;

      // update network config from device
      if (!string.IsNullOrEmpty(camera.Settings))
      {
        // When the camera's configuration is known, its whole Network section replaces the
        // template's, including the address set above.
        VisioWaveConfiguration configFromDevice = XmlToVosConfig(camera.Settings);
        config.Device.Network = configFromDevice.Device.Network;
      }
      else
      {
        // no knowledge of camera config, get it from device
        ConfigurationDeviceInterop configDevice = new ConfigurationDeviceInterop(DeviceType.Tvn20, this);
        configDevice.NetworkConfig = GetNetworkConfig();

        config.Device.Network.Netmask = configDevice.NetworkConfig.NetworkSettings.Ethernet1.IpAddressMask;
        config.Device.Network.DefaultGateway = configDevice.NetworkConfig.NetworkSettings.GatewayIp;
      }

      // The merged configuration is serialized into camera.Settings, and that XML is what
      // ConfigurationCameraD105Set sends to the camera.
      camera.Settings = VosConfigurationToXml(config);
      ConfigurationCameraD105Set(camera);
    }

    /// <summary>   Gets the manufacturer from protocol. </summary>
    ///
    /// <param name="protocolType"> Type of the protocol. </param>
    ///
    /// <returns>   The manufacturer from protocol. </returns>
    protected override string GetManufacturerFromProtocol(Byte protocolType)
    {
      // The protocol type is first turned into a name through the loaded protocol list. An empty
      // name, or one not in the switch, gives an empty manufacturer.
      string protocol = FindProtocolByType(protocolType);
      if (string.IsNullOrEmpty(protocol))
      {
        return string.Empty;
      }

      // The name is compared in upper case, so the case the device reports does not matter.
      switch (protocol.ToUpperInvariant())
      {
        case "_CAMPLUS2":
          return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Ge);
        case "_TRUVISION IP":
          return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Interlogix);
        case "_ULTRAVIEW ENC10":
          return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Ge);
        case "_ULTRAVIEW IP":
          return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Ge);
        case "ACTI":
          return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Acti);
        case "ARECONT VISION":
          return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.ArecontVision);
        case "AXIS":
          return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Axis);
        case "ONVIF":
          return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Onvif);
        case "PANASONIC":
          return EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturer.Panasonic);
        default:
          return string.Empty;
      }
    }

    /// <summary>   Gets the model from protocol. </summary>
    ///
    /// <param name="protocolType"> Type of the protocol. </param>
    ///
    /// <returns>   The model from protocol. </returns>
    protected override string GetModelFromProtocol(Byte protocolType)
    {
      // Only four protocol names have a model string; every other name, including an empty one,
      // gives an empty model.
      string protocol = FindProtocolByType(protocolType);
      if (string.IsNullOrEmpty(protocol))
      {
        return string.Empty;
      }

      switch (protocol.ToUpperInvariant())
      {
        case "_CAMPLUS2":
          return "CamPlus2";
        case "_TRUVISION IP":
          return "TruVision";
        case "_ULTRAVIEW ENC10":
          return "UltraView Encoder";
        case "_ULTRAVIEW IP":
          return "UltraView";
        default:
          return string.Empty;
      }
    }

    /// <summary>   Find camera protocol type. </summary>
    ///
    /// <exception cref="HalException"> Thrown when a hal error condition occurs. </exception>
    ///
    /// <param name="camera">   The camera. </param>
    ///
    /// <returns>   The found camera protocol type. </returns>
    protected override Int32 FindCameraProtocolType(Camera camera)
    {
      // This is the reverse of the two methods above: it turns a manufacturer and model back into
      // a protocol type number through the device's protocol list.
      switch (camera.Manufacturer.ToUpperInvariant())
      {
        case "ACTI":
        case "ARECONT VISION":
        case "AXIS":
        case "ONVIF":
        case "PANASONIC":
          // For these manufacturers the manufacturer name itself is the protocol name and is
          // passed as it stands.
          return FindProtocolTypeByName(camera.Manufacturer);
        case "GE":
          if (camera.Model.StartsWith("CamPlus2"))
          {
            return FindProtocolTypeByName("_CAMPLUS2");
          }
          // The encoder prefix must be tested before the shorter "UltraView" prefix, which would
          // also match it.
          if (camera.Model.StartsWith("UltraView Encoder"))
          {
            return FindProtocolTypeByName("_ULTRAVIEW ENC10");
          }
          if (camera.Model.StartsWith("UltraView"))
          {
            return FindProtocolTypeByName("_ULTRAVIEW IP");
          }
          if (camera.Model.StartsWith("UVE"))
          {
            return FindProtocolTypeByName("_ULTRAVIEW ENC10");
          }
          // A model under this manufacturer that matches no prefix throws, and so does any
          // manufacturer not listed below.
          throw new HalException(string.Format("The camera model '{0}' isn't supported", camera.Model));
        case "INTERLOGIX":
          return FindProtocolTypeByName("_TRUVISION IP");
        default:
          throw new HalException(string.Format("The camera manufacturer '{0}' isn't supported", camera.Manufacturer));
      }
    }
    #endregion //Cameras

    #region Configuration
    /// <summary>   Configuration camera get. </summary>
    ///
    /// <param name="camera">   The camera. </param>
    protected override void ConfigurationCameraGet(Camera camera)
    {
      // The whole device configuration is refreshed whatever camera is passed. The camera list is
      // included, because GetCameraConfiguration reloads cameras from the device.
      _configurationDevice.DeviceConfig = GetConfigurationForDevice();
      _configurationDevice.WorkState = GetWorkStateConfig();
      _configurationDevice.CameraConfiguration = GetCameraConfiguration();
      _configurationDevice.NetworkConfig = GetNetworkConfig();
      _configurationDevice.DigitalInputConfiguration = GetDigitalInputConfiguration();
      _configurationDevice.DigitalOutputConfiguration = GetDigitalOutputConfiguration();
      _configurationDevice.InputAlarms = GetInputAlarms();
      _configurationDevice.OutputAlarms = GetOutputAlarms();
      _configurationDevice.NotificationConfig = GetNotificationConfig_V30();
      _configurationDevice.SerialConfiguration = GetSerialConfig();
      _configurationDevice.DeviceDateTime = GetDeviceDateTime();
      _configurationDevice.DstConfiguration = GetDaylightSavingsTimeConfiguration();
    }

    /// <summary>   Configuration camera set. </summary>
    ///
    /// <param name="camera">   The camera. </param>
    public override void ConfigurationCameraSet(Camera camera)
    {
      FireConfigurationCameraChanging(camera);
      bool successful = true;
      // Cameras based on Discovery105 are saved through their own IP configuration control. Other
      // cameras are written only when online.
      if (IsDiscovery105BasedCamera(camera))
      {
        SaveDiscovery105CameraConfiguration(camera);
      }
      else if (camera.IsOnline)
      {
        // Save commits the UI edits into DeviceState before it is compared with the baseline taken
        // when the UI was built.
        _configurationDeviceUiControl.Save();
        HikvisionStateDevice deviceState = _configurationDeviceUiControl.DeviceState;

        // Only the first camera state is compared, and only CameraConfiguration[0] is written when
        // it differs.
        if (!_initialDeviceState.Cameras[0].Equals(deviceState.Cameras[0]))
        {
          deviceState.SaveStateCamera(camera.Slot, _configurationDevice);
          ConfigurationCameraInterop cameraConfig = _configurationDevice.CameraConfiguration[0];
          successful = SetCameraConfig(cameraConfig, false);
        }
        // A change to circular recording triggers a write of the device configuration.
        if (_initialDeviceState.SystemState.CircularRecording != deviceState.SystemState.CircularRecording)
        {
          deviceState.SaveStateSystem(_configurationDevice);
          SetConfigurationForDevice(_configurationDevice.DeviceConfig);
        }
      }

      // Every IP channel is rewritten from the local model, and the camera-changed event fires,
      // before the reboot check.
      CameraIpUpdate(camera);
      // ConfigurationDeviceShouldReboot saves the UI again and compares network, alarm sensor,
      // audio and PPPoE state with the baseline.
      if (ConfigurationDeviceShouldReboot())
      {
        RebootDevice();
        FireConfigurationDeviceChanged(camera.Device);
      }

      // A failed compression write raises an error only for slots above 31, and only after the
      // channel rewrite and any reboot have already run.
      if (!successful && (camera.Slot > 31))
      {
        throw new Exception(string.Format("May not saved all of the configuration changes because the camera authentication credentials or port for {0} may be incorrect.", camera.Title));
      }
    }

    /// <summary>   Executes the camera ip update action. </summary>
    ///
    /// <param name="camera">   The camera. </param>
    public override void CameraIpUpdate(Camera camera)
    {
      CamerasIpSet();
      FireConfigurationCameraChanged(camera);
    }

    /// <summary>
    /// Saves the UI edits for a camera based on Discovery105. It adds PTZ settings, pushes the
    /// configuration to the camera, reboots the camera if the UI asks for it, and reconnects the
    /// PTZ controller when video is open.
    /// </summary>
    private void SaveDiscovery105CameraConfiguration(Camera camera)
    {
      _configurationCameraIpControl.Save();
      // Both the reboot flag and the configuration come from the control after Save has run.
      bool rebootCamera = ((HikvisionCameraIpConfigurationUi)_configurationCameraIpControl).RebootRequired;
      VisioWaveConfiguration config = ((HikvisionCameraIpConfigurationUi)_configurationCameraIpControl).VosConfig;

      config.VideoInputList[0].General.PtzEnabled = camera.PtzEnabled;
      if (camera.PtzEnabled)
      {
        if (config.VideoInputList[0].PtzControl == null)
        {
          config.VideoInputList[0].PtzControl = new VisioWaveConfigurationVideoInputPtzControl();
        }

        config.VideoInputList[0].PtzControl.SerialPortIndex = config.Device.SerialPortList[0].Index;
        config.VideoInputList[0].PtzControl.Index = "1";
        // The PTZ protocol is parsed by enum member name, so a name that is not a member makes
        // Enum.Parse throw.
        config.VideoInputList[0].PtzControl.PtzProtocol = (VisioWaveConfigurationVideoInputPtzControlPtzProtocol)Enum.Parse(typeof(VisioWaveConfigurationVideoInputPtzControlPtzProtocol), camera.PtzProtocol);
        config.VideoInputList[0].PtzControl.Address = camera.PtzAddress;
        // The baud rate is converted to a string and matched through the enum attributes, so 9600
        // is looked up as "9600".
        config.Device.SerialPortList[0].BaudRate = (VisioWaveConfigurationDeviceSerialPortBaudRate)ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(VisioWaveConfigurationDeviceSerialPortBaudRate), Convert.ToString(camera.PtzBaudRate));
      }

      camera.Settings = VosConfigurationToXml(config);
      ConfigurationCameraD105Set(camera);
      if (rebootCamera)
      {
        // The reboot comes after the new settings have been pushed, so the camera restarts with
        // them.
        RebootCamera(camera, config);
      }

      // With PTZ on and at least one video open, the controller is disconnected, pointed at the
      // camera's address and reconnected, as in LiveVideoShow.
      if (camera.PtzEnabled && (camera.Videos.Count > 0))
      {
        CameraData data = GetCameraData(camera);
        if (data.PtzController == null)
        {
          data.PtzController = new VWMobCamCtrlClass();
        }

        data.PtzController.Disconnect();
        data.PtzController.Server = camera.Address;
        data.PtzController.TunnelPort = 0;
        data.PtzController.Port = 8002;
        data.PtzController.Connect();
      }
    }

    /// <summary>   Sets a camera configuration. </summary>
    ///
    /// <exception cref="Exception">
    ///   Thrown when an exception error condition occurs.
    /// </exception>
    ///
    /// <param name="cameraConfig"> The camera configuration. </param>
    /// <param name="isBulk">       true if this object is bulk. </param>
    ///
    /// <returns>   true if it succeeds, false if it fails. </returns>
    protected override Boolean SetCameraConfig(ConfigurationCameraInterop cameraConfig, Boolean isBulk)
    {
      // In bulk mode nothing is written and the method reports success.
      if (isBulk)
      {
        return true;
      }

      Boolean compressionSet = false;
      Int32 cameraNumber = DeviceChannelIndex(cameraConfig.ChannelNumber);

      // For protocol types 19 and 1 the recording bitrate type is forced to BITRATETYPE_VARI
      // before the compression settings are written.
      if ((cameraConfig.ManufacturerType == 19) || (cameraConfig.ManufacturerType == 1))
      {
        cameraConfig.CompressionConfig.GetRecordParam().SetBitrateType((Byte)TVR_type.BITRATETYPE_VARI);
      }

      // For protocol type 0 the event recording stream type copies the normal recording stream
      // type. PTZ settings are also written only for this type, matching GetCameraConfig, which
      // reads them only for type 0.
      if (cameraConfig.ManufacturerType == 0)
      {
        cameraConfig.CompressionConfig.GetEventRecordingParam().SetStreamType(cameraConfig.CompressionConfig.GetRecordParam().GetStreamType());
      }

      // Setting these in opposite order since the camera seems to disconnect when we set record, but not picture
      INET_DVR_RECORD record = cameraConfig.DvrRecord;
      SetConfigurationForRecord_V30(record, cameraNumber);

      INET_DVR_COMPRESSIONCFG compression = cameraConfig.CompressionConfig;
      // The compression configuration may be null; then nothing is written for it and
      // compressionSet stays false.
      if (compression != null)
      {
        compressionSet = SetConfigurationForCompression_V30(compression, cameraNumber);
      }

      INET_DVR_PICCFG picture = cameraConfig.PictureConfig;
      SetConfigurationForPicture(picture, cameraNumber, (UInt32)DeviceConfigCommand.NET_DVR_SET_PICCFG_V30);

      INET_DVR_DECODERCFG ptz = cameraConfig.PtzConfiguration;
      if (cameraConfig.ManufacturerType == 0)
      {
        SetConfigurationForPtz_V30(ptz, cameraNumber);
      }

      // False is returned only when the compression write failed on channel 32 or above. A failure
      // on channel 40 returns false; a failure on channel 5 still returns true.
      if (!compressionSet && (cameraNumber >= 32))
      {
        return compressionSet;
      }

      return true;
    }

    /// <summary>   Configuration camera retrieve. </summary>
    ///
    /// <param name="camera">   The camera. </param>
    public override void ConfigurationCameraRetrieve(Camera camera)
    {
      ConfigurationCameraGet(camera);
      FireConfigurationCameraRetrieved(camera);
    }

    /// <summary>   Configuration device get user interface. </summary>
    ///
    /// <returns>   The device configuration get user interface. </returns>
    public override Form ConfigurationDeviceGetUi()
    {
      // The UI state is built from the current configuration and loaded before it is copied.
      HikvisionStateDevice StateDevice = new HikvisionStateDevice(this, _configurationDevice.CameraConfiguration.Count);
      StateDevice.LoadState(_configurationDevice);

      // The XML round trip makes a separate copy, so edits made in the UI do not change the
      // _initialDeviceState baseline that later saves compare against.
      String publicStateDevice = ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionStateDevice), StateDevice);
      _initialDeviceState = (HikvisionStateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(HikvisionStateDevice), publicStateDevice);

      _configurationDeviceUiControl = new Tvn20DeviceConfigurationUi(StateDevice);

      return new FormDeviceConfiguration
      {
        ConfigurationControl = _configurationDeviceUiControl,
        DeviceDriver = this
      };
    }

    /// <summary>   Configuration camera is valid. </summary>
    ///
    /// <param name="camera">   The camera. </param>
    ///
    /// <returns>   true if it succeeds, false if it fails. </returns>
    public override Boolean ConfigurationCameraIsValid(Camera camera)
    {
      // Validity is judged by whichever control is in use. When that control has not been created,
      // the configuration counts as valid.
      if (IsDiscovery105BasedCamera(camera))
      {
        if (_configurationCameraIpControl == null)
        {
          return true;
        }

        return _configurationCameraIpControl.IsValidData();
      }

      if (_configurationDeviceUiControl == null)
      {
        return true;
      }

      return _configurationDeviceUiControl.IsDeviceValidData();
    }

    /// <summary>   Configuration camera get user interface. </summary>
    ///
    /// <param name="camera">   The camera. </param>
    ///
    /// <returns>   The camera configuration get user interface. </returns>
    public override Form ConfigurationCameraGetUi(Camera camera)
    {
      // Cameras based on Discovery105 use their own form. Every other camera uses the device
      // configuration UI limited to that camera.
      if (IsDiscovery105BasedCamera(camera))
      {
        return ConfigurationCameraGetUiDiscovery105(camera);
      }

      HikvisionStateDevice StateDevice = new HikvisionStateDevice(this, _configurationDevice.CameraConfiguration.Count);
      StateDevice.LoadState(_configurationDevice);

      String publicStateDevice = ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionStateDevice), StateDevice);
      // As in ConfigurationDeviceGetUi, the baseline is an XML copy of the state given to the UI.
      _initialDeviceState = (HikvisionStateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(HikvisionStateDevice), publicStateDevice);

      _configurationDeviceUiControl = new Tvn20DeviceConfigurationUi(StateDevice, camera);

      FormCameraConfiguration form = new FormCameraConfiguration(this, camera);
      form.ConfigurationControl = _configurationDeviceUiControl;
      _configurationDeviceUiControl.CameraManufacturers = CameraIpGetManufacturerInfoList();

      SetCameraOnline(camera);

      return form;
    }

    private Form ConfigurationCameraGetUiDiscovery105(Camera camera)
    {
      VisioWaveConfiguration config = null;

      // This read fills camera.Settings. If it stays empty, the error is raised through
      // FireException and no form is returned.
      ConfigurationDiscoveryD105Get(camera);
      if (string.IsNullOrEmpty(camera.Settings))
      {
        FireException(new HalException(CoordinatorText.GetText(TextId.HikvisionD105GetConfigurationFailedWarningMessage), ErrorCode.CouldNotRetrieveConfiguration));
        return null;
      }

      config = XmlToVosConfig(camera.Settings);

      // The control is kept in _configurationCameraIpControl, which
      // SaveDiscovery105CameraConfiguration and ConfigurationCameraIsValid use later.
      _configurationCameraIpControl = new Tvn20CameraIpConfigurationUi(camera, config);

      EquipmentManufacturer manufacturer = EquipmentManufacturerConverter.GetEquipmentManufacturer(camera.Manufacturer);
      CameraModelInfo cameraModelInfo = GetCameraModelInfo(manufacturer, camera.Model, camera.Codec);
      _configurationCameraIpControl.CameraManufacturers = CameraIpGetManufacturerInfoList();
      _configurationCameraIpControl.CurrentCamerModel = cameraModelInfo;
      return new FormCameraConfiguration(this, camera) { ConfigurationControl = _configurationCameraIpControl };
    }

    /// <summary>   Updates the ip cameras capabilities described by device. </summary>
    ///
    /// <param name="device">   The device. </param>
    public override void UpdateIpCamerasCapabilities(Device device)
    {
      foreach (Camera camera in device.Cameras)
      {
        UpdateIpCameraCapabilities(camera);
      }
    }

    /// <summary>   Gets the camera configuration. </summary>
    ///
    /// <param name="isConfiguration">  (Optional) true if is configuration. </param>
    ///
    /// <returns>   The camera configuration. </returns>
    protected override List<ConfigurationCameraInterop> GetCameraConfiguration(Boolean isConfiguration = false)
    {
      List<ConfigurationCameraInterop> cameraConfigs = new List<ConfigurationCameraInterop>();
      // Cameras are reloaded from the device first, so every slot used below matches the current
      // channel table.
      GetCamerasFromDevice();

      List<Camera> cameras = Cameras;
      for (Int32 i = 0; i < cameras.Count; i++)
      {
        Camera camera = cameras[i];
        if (!camera.IsIpCamera)
        {
          continue;
        }


        ConfigurationCameraInterop cameraConfig = GetCameraConfig(camera.Slot);
        // GetCameraConfig marks every configuration enabled; here that is replaced by the camera's
        // online state.
        cameraConfig.Enabled = camera.IsOnline;
        cameraConfigs.Add(cameraConfig);
      }

      return cameraConfigs;
    }

    /// <summary>   Gets the camera configuration. </summary>
    ///
    /// <exception cref="Exception">
    ///   Thrown when an exception error condition occurs.
    /// </exception>
    ///
    /// <param name="cameraNumber"> The camera number. </param>
    ///
    /// <returns>   The camera configuration. </returns>
    protected override ConfigurationCameraInterop GetCameraConfig(Int32 cameraNumber)
    {
      // The slot is turned into the device channel used by every SDK read below.
      Int32 cameraIndex = DeviceChannelIndex(cameraNumber);
      ConfigurationCameraInterop cameraConfig = new ConfigurationCameraInterop(_configurationDevice, cameraNumber);

      cameraConfig.DvrRecord = GetConfigurationForRecord_V30(cameraIndex);
      cameraConfig.PictureConfig = GetConfigurationForPicture_V30(cameraIndex);
      cameraConfig.Enabled = true;

      // The record and picture reads above run before this lookup; a slot with no camera then
      // throws, and the message shows the device channel.
      Camera camera = FindCamera(cameraNumber);
      if (camera == null)
      {
        throw new Exception(string.Format("GetCameraConfig failed Invalid camera number: [{0}]", cameraIndex));
      }

      // FindCameraProtocolType can throw for an unsupported manufacturer or model, which aborts
      // the read for this camera.
      cameraConfig.ManufacturerType = FindCameraProtocolType(camera);
      cameraConfig.IsIPCamera = true;
      cameraConfig.IsEncoderCamera = camera.IsEncoderCamera;
      if (cameraConfig.ManufacturerType == 0)
      {
        cameraConfig.PtzConfiguration = GetConfigurationForPtz_V30(cameraIndex);
      }

      cameraConfig.CompressionAbility = GetCameraAbilities_V30(cameraIndex, CapabilityCommand.COMPRESSIONCFG_ABILITY_V30);
      cameraConfig.CompressionConfig = GetConfigurationForCompression_V30(cameraIndex);
      return cameraConfig;
    }

    /// <summary>   Gets a camera abilities. </summary>
    ///
    /// <param name="cameraNumber">   The camera number. </param>
    /// <param name="command">        The command. </param>
    /// <param name="type">           The type. </param>
    ///
    /// <returns>   The camera abilities. </returns>
    protected NET_DVR_ABILITY_LIST GetCameraAbilities(Int32 cameraNumber, CapabilityCommand command, Int32 type)
    {
      // Without a matching entry the default, empty ability list is returned. The loop does not
      // stop at a match, so the last entry of the type wins.
      NET_DVR_ABILITY_LIST abilities = new NET_DVR_ABILITY_LIST();
      NET_DVR_COMPRESSIONCFG_ABILITY listAbilities = GetCameraAbilities(cameraNumber, command);

      for (Int32 i = 0; i < listAbilities.AbilityNumber; i++)
      {
        if (listAbilities.Abilities[i].AbilityType == type)
        {
          abilities = listAbilities.Abilities[i];
        }
      }

      return abilities;
    }

    /// <summary>   Establish communications with device. </summary>
    ///
    /// <exception cref="Exception">
    ///   Thrown when an exception error condition occurs.
    /// </exception>
    public override void ConnectSync()
    {
      IntPtr deviceInfoPtr = IntPtr.Zero;

      try
      {
        CancelEventArgs cancelArgs = new CancelEventArgs();
        // A handler can cancel the connection through the event arguments; returning here skips
        // login and leaves _isConnected unchanged.
        FireDeviceConnecting(Device, ConnectionType.CommandAndControl, cancelArgs);
        if (cancelArgs.Cancel == true)
        {
          return;
        }

        DeviceInfo DeviceInfo = new DeviceInfo();
        // A zeroed DeviceInfo is marshaled into unmanaged memory for the login call. The buffer is
        // freed in finally and its contents are not read back here.
        deviceInfoPtr = Marshal.AllocHGlobal(Marshal.SizeOf(DeviceInfo));
        Marshal.StructureToPtr(DeviceInfo, deviceInfoPtr, false);

        string resolvedAddress = string.Empty;
        Int32 resolvedPort = 0;
        // The address is resolved through DDNS and then through ResolveDeviceAddress. Login uses
        // the resolved address with Device.Port.
        ResolveDdnsConnection(Device.Address, 80, Device.UserName, Device.Password, out resolvedAddress, out resolvedPort);
        resolvedAddress = DeviceDriver.ResolveDeviceAddress(resolvedAddress);

        _userId = HikvisionInterop.NET_DVR_Login(resolvedAddress, Device.Port, Device.UserName, Device.Password, deviceInfoPtr);
        // A negative user id means the login failed.
        if (_userId < 0)
        {
          throw new Exception("SDK call failed Couldn't login: " + GetErrorMessage());
        }

        // get addition connection information
        NET_DVR_DEVICECFG_V40 deviceConfigV40 = GetDeviceConfiguration_V40();
        if (deviceConfigV40 != null)
        {
          Device.FirmwareVersion = deviceConfigV40.FirmwareVersion;
          Device.SerialNumber = deviceConfigV40.SerialNumber;
          ValidateSerialNumber();
          Device.Model = DeviceTypeConverter.GetDisplayText(Device.Type);
          // Device-reported values replace the defaults from SetSupportedFeatures. A start channel
          // of 1 gives an IP camera starting index of 33.
          Device.Capabilities.MaxNumberOfIpCameras = deviceConfigV40.MaxIPChanNum;
          Device.Capabilities.IpCamerasStartingIndex = deviceConfigV40.StartChannel + 32;
          AnalogChannelToSlotIndexBase = deviceConfigV40.StartChannel;
          DigitalChannelToSlotIndexBase = 33; // 32 + 1
        }

        // The protocol list must be loaded before the cameras, because each camera's manufacturer
        // and model are derived from protocol names in it.
        ProtocolList = GetProtocolList();
        GetCamerasFromDevice();
        // The input alarm count is later used by FindFileByEvent to select every alarm input.
        _maxInputAlarms = deviceConfigV40.InputAlarmCount;
        _maxOutputAlarms = deviceConfigV40.OutputAlarmCount;
        Device.CamerasFoundInDevice = GetCamerasFoundInDevice();

        // get physical address
        string macAddress = GetMacAddress();
        Device.MacAddress = Utility.FormatMacAddress(macAddress);
        // The driver is marked connected only after every step has succeeded; any exception
        // propagates after the buffer is freed.
        _isConnected = true;
        FireDeviceConnected(Device, ConnectionType.CommandAndControl);
      }
      finally
      {
        Marshal.FreeHGlobal(deviceInfoPtr);
      }
    }

    /// <summary>   Get the configuration for device. </summary>
    protected override void ConfigurationDeviceGet()
    {
      // UpdateDigitalAlarmIO runs first, then the device-wide settings are read.
      // GetCameraConfiguration also reloads the camera list.
      UpdateDigitalAlarmIO();
      _configurationDevice.DeviceConfig = GetConfigurationForDevice();
      _configurationDevice.CameraConfiguration = GetCameraConfiguration();
      _configurationDevice.NetworkConfig = GetNetworkConfig();
      _configurationDevice.NotificationConfig = GetNotificationConfig_V30();
      _configurationDevice.SerialConfiguration = GetSerialConfig();
      _configurationDevice.DeviceDateTime = GetDeviceDateTime();
      _configurationDevice.DstConfiguration = GetDaylightSavingsTimeConfiguration();
    }

    /// <summary>   Configuration device bulk retrieve. </summary>
    public override void ConfigurationDeviceBulkRetrieve()
    {
      ConfigurationDeviceGet();
      HikvisionStateDevice StateDevice = new HikvisionStateDevice(this, _configurationDevice.CameraConfiguration.Count);
      StateDevice.LoadState(_configurationDevice);

      // Bulk retrieval hands over the state as an object and leaves the XML settings empty.
      Device.Settings = string.Empty;
      Device.SettingsObject = StateDevice;

      FireConfigurationDeviceBulkRetrieved(Device);
    }

    /// <summary>   Configuration device bulk get user interface. </summary>
    ///
    /// <param name="deviceStateObject">  The device state object. </param>
    ///
    /// <returns>   The device configuration bulk get user interface. </returns>
    public override UserControl ConfigurationDeviceBulkGetUi(object deviceStateObject)
    {
      HikvisionStateDevice StateDevice;

      ConfigMode mode = ConfigMode.BulkFromDevice;
      // With no state given, a blank state is built and the UI starts in BulkBlank mode; otherwise
      // it edits the state read from the device.
      if (deviceStateObject == null)
      {
        StateDevice = new HikvisionStateDevice(this, DefaultCameras);
        deviceStateObject = StateDevice;
        mode = ConfigMode.BulkBlank;
      }

      StateDevice = (HikvisionStateDevice)deviceStateObject;

      _configurationDeviceUiControl = new Tvn20DeviceConfigurationUi(StateDevice);
      _configurationDeviceUiControl.ConfigMode = mode;
      return _configurationDeviceUiControl;
    }

    /// <summary>   Configuration device bulk set. </summary>
    ///
    /// <param name="deviceStateXml">   The device state xml. </param>
    public override void ConfigurationDeviceBulkSet(Object deviceStateXml)
    {
      HikvisionStateDevice StateDevice = (HikvisionStateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(HikvisionStateDevice), (string)deviceStateXml);
      // The current device configuration is read before the bulk state is applied, so the baseline
      // and the write start from live values.
      ConfigurationDeviceGet();
      FireConfigurationDeviceChanging(Device);

      _currentDeviceState = StateDevice;
      _initialDeviceState = new HikvisionStateDevice(this, _configurationDevice.CameraConfiguration.Count);
      _initialDeviceState.LoadState(_configurationDevice);

      // The device's own address, control port and clock are copied into the bulk state, so
      // applying a shared bulk state does not change them.
      StateDevice.NetworkState.IpAddress = _configurationDevice.NetworkConfig.NetworkSettings.Ethernet1.IpAddress;
      StateDevice.NetworkState.ControlPort = _configurationDevice.NetworkConfig.NetworkSettings.Ethernet1.Port;
      StateDevice.SystemState.DeviceDateTime = _configurationDevice.DeviceDateTime;

      // The bulk state is written into the configuration objects and then sent to the device.
      StateDevice.BulkSaveStateNvr(_configurationDevice);
      TVN20ConfigurationDeviceBulkSave();

      // The reboot decision compares the baseline with a state reloaded from the configuration
      // that was just written.
      HikvisionStateDevice userStateDevice = new HikvisionStateDevice(this, _configurationDevice.CameraConfiguration.Count);
      userStateDevice.LoadState(_configurationDevice);
      if (_initialDeviceState.ShouldRebootDevice(userStateDevice))
      {
        RebootDevice();
      }
      FireConfigurationDeviceChanged(Device);
    }

    /// <summary>   User requesting the data be saved. </summary>
    protected void TVN20ConfigurationDeviceBulkSave()
    {
      // Network settings go first, then alarms, notifications and system settings.
      SetNetworkConfig(_configurationDevice.NetworkConfig);
      SetInputAlarms(_configurationDevice.InputAlarms);
      SetOutputAlarms(_configurationDevice.OutputAlarms);
      SetDvrNotifications();
      ConfigurationDeviceSetSystem();
    }

    /// <summary>   Gets the network configuration. </summary>
    ///
    /// <returns>   The network configuration. </returns>
    protected override NetworkConfiguration GetNetworkConfig()
    {
      NetworkConfiguration networkConfiguration = new NetworkConfiguration();
      networkConfiguration.NetworkSettings = GetConfigurationForNetwork_V30();
      networkConfiguration.NtpSettings = GetConfigurationForNetworkNtp();
      networkConfiguration.DdnsSettings = GetConfigurationForDdns_V30();
      networkConfiguration.EmailSettings = GetConfigurationForNetworkEmail_V30();
      networkConfiguration.NfsSettings = GetConfigurationForNetworkNfs();
      networkConfiguration.SNMPConfig = GetConfigurationForNetworkSNMP();

      return networkConfiguration;
    }

    /// <summary>   Sets a network configuration. </summary>
    ///
    /// <param name="networkConfig">    The network configuration. </param>
    protected override void SetNetworkConfig(NetworkConfiguration networkConfig)
    {
      // The settings are held as interfaces and cast to their V30 types when written; a different
      // implementation would make the cast throw.
      INET_DVR_NETCFG netCfg = networkConfig.NetworkSettings;
      NET_DVR_NTPPARA ntpCfg = networkConfig.NtpSettings;
      NET_DVR_NFSCFG nfsCfg = networkConfig.NfsSettings;
      INET_DVR_EMAILCFG emailConfig = networkConfig.EmailSettings;
      INET_DVR_DDNSPARA ddnsConfig = networkConfig.DdnsSettings;

      SetConfigurationForNetworkNtp(ntpCfg);
      SetConfigurationForDdns_V30((NET_DVR_DDNSPARA_V30)ddnsConfig);
      SetConfigurationForNetworkEmail_V30((NET_DVR_EMAILCFG_V30)emailConfig);
      SetConfigurationForNetworkNfs(nfsCfg);
      SetConfigurationForNetworSNMP(networkConfig.SNMPConfig);

      // this set netowrk config call should be placed at the end of the Set, otherwise it can lose connect to device and cause some error
      SetConfigurationForNetwork_V30((NET_DVR_NETCFG_V30)netCfg);
    }

    /// <summary>   Configuration device set system. </summary>
    public override void ConfigurationDeviceSetSystem()
    {
      // The date and time are written only when the user changed them; the daylight saving
      // configuration is always written.
      SetConfigurationForDevice(_configurationDevice.DeviceConfig);
      SetConfigurationForSerial(_configurationDevice.SerialConfiguration);
      if (_currentDeviceState.System.DeviceDateTimeChanged)
      {
        SetDeviceDateTime(_configurationDevice.DeviceDateTime, _userId);
      }

      SetDeviceDstConfig(_configurationDevice.DstConfiguration, _userId);
    }

    /// <summary>   Does the controller require a restart of the system to use the new configuration. </summary>
    ///
    /// <returns>   true of restart is required if false use config as is. </returns>
    public override Boolean ConfigurationDeviceShouldReboot()
    {
      // Without a device UI there is nothing to compare, so no reboot is needed.
      if (_configurationDeviceUiControl == null)
      {
        return false;
      }

      // Save runs again here and refreshes _currentDeviceState, which ConfigurationDeviceSetSystem
      // later reads.
      _configurationDeviceUiControl.Save();
      _currentDeviceState = _configurationDeviceUiControl.DeviceState;

      // A non-empty IP address that differs from the baseline requires a reboot; an empty address
      // is ignored.
      if (!String.IsNullOrEmpty(_currentDeviceState.Network.IpAddress) && !(_currentDeviceState.Network.IpAddress.Equals(_initialDeviceState.Network.IpAddress)))
      {
        return true;
      }

      if (_currentDeviceState.Network.ControlPort != null && !(_currentDeviceState.Network.ControlPort.Equals(_initialDeviceState.Network.ControlPort)))
      {
        return true;
      }

      // Sensor types are compared only where both sides have an entry. The loop runs over the
      // current list and indexes the baseline at the same positions.
      for (int index = 0; index < _currentDeviceState.AlarmState.InputAlarms.Count; index++)
      {
        if (_currentDeviceState.AlarmState.InputAlarms[index] != null && _initialDeviceState.AlarmState.InputAlarms[index] != null)
        {
          if (_currentDeviceState.AlarmState.InputAlarms[index].SensorType != _initialDeviceState.AlarmState.InputAlarms[index].SensorType)
          {
            return true;
          }
        }
      }

      // A change to the audio flag of any compression entry on any camera requires a reboot.
      for (int index = 0; index < _currentDeviceState.Cameras.Count; index++)
      {
        for (int j = 0; j < _currentDeviceState.Cameras[index].Compressions.Count; j++)
        {
          if (_currentDeviceState.Cameras[index].Compressions[j].IsAudioOn != _initialDeviceState.Cameras[index].Compressions[j].IsAudioOn)
          {
            return true;
          }
        }
      }

      if (_currentDeviceState.NetworkState.EnablePppoe != _initialDeviceState.NetworkState.EnablePppoe)
      {
        return true;
      }

      return false;
    }
    #endregion //configuration

    #region Device management

    /// <summary>   Constructor. </summary>
    ///
    /// <param name="device">   The device. </param>
    public Tvn20Driver(Device device) : base(device)
    {
      // The supported camera lists and capabilities are set up before the configuration object is
      // built.
      LoadManufacturersAndCamerasSupported();
      SetSupportedFeatures();
      _defaultCameras = 0;
      _configurationDevice = new Tvr60ConfigurationDeviceInterop(device.Type, this);
      _maxChannels = 64;

      // rebuild camera data for Encoder cameras
      _cameraData.Clear();
      // Camera data is rebuilt from the saved model. Recorder cameras get empty data, and encoder
      // cameras take their encoder number from the settings XML that AddNewCameraOrEncoder writes.
      foreach (Camera camera in device.Cameras)
      {
        CameraData cData = new CameraData(this);
        CameraDataAdd(camera, cData);
      }
      foreach (Encoder encoder in device.Encoders)
      {
        foreach (Camera camera in encoder.Cameras)
        {
          CameraData cData = new CameraData(this);
          CameraSettings cSettings = new CameraSettings();
          cSettings.LoadFromXml(camera.Settings);

          cData.EncoderCameraNumber = cSettings.EncoderCameraNumber;
          CameraDataAdd(camera, cData);
        }
      }

      // The array is indexed by the device's bitrate code, and each entry is in kbps. Codes with
      // no fixed rate hold 0; for example, code 7 gives 128 kbps and code 24 gives 3072.
      bitrateInKbps = new Int32[] { 0, 0, 32, 48, 64, 80, 96, 128, 160, 192, 224, 256, 320, 384, 448, 512, 640, 768, 896, 1024, 1280, 1536, 1792, 2048, 3072, 4096 };
    }

    private void LoadManufacturersAndCamerasSupported()
    {
      // Each manufacturer's list of supported models is loaded from its own resource into a
      // dictionary sorted by manufacturer.
      CamerasByManufacturer = new SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo>();
      CameraIpUtilities.LoadCameraManufacturer(EquipmentManufacturer.Acti, FenvoBex.Hal.Properties.Resources.Tvn20Acti, CamerasByManufacturer);
      CameraIpUtilities.LoadCameraManufacturer(EquipmentManufacturer.ArecontVision, FenvoBex.Hal.Properties.Resources.Tvn20ArecontVision, CamerasByManufacturer);
      CameraIpUtilities.LoadCameraManufacturer(EquipmentManufacturer.Axis, FenvoBex.Hal.Properties.Resources.Tvn20Axis, CamerasByManufacturer);
      CameraIpUtilities.LoadCameraManufacturer(EquipmentManufacturer.Ge, FenvoBex.Hal.Properties.Resources.Tvn20Ge, CamerasByManufacturer);
      CameraIpUtilities.LoadCameraManufacturer(EquipmentManufacturer.Interlogix, FenvoBex.Hal.Properties.Resources.Tvn20Interlogix, CamerasByManufacturer);
      CameraIpUtilities.LoadCameraManufacturer(EquipmentManufacturer.Onvif, FenvoBex.Hal.Properties.Resources.Tvn20Onvif, CamerasByManufacturer);
      CameraIpUtilities.LoadCameraManufacturer(EquipmentManufacturer.Panasonic, FenvoBex.Hal.Properties.Resources.Tvn20Panasonic, CamerasByManufacturer);
    }

    private void SetSupportedFeatures()
    {
      _deviceCapabilities = new DeviceCapabilities();
      // The capabilities object is attached to the device right away; ConnectSync later overwrites
      // some of its values with device-reported ones.
      _device.Capabilities = _deviceCapabilities;

      _deviceCapabilities.MaxCommandControlConnections = 128;
      _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 24; // Max per input(encoder/camera) is 1; Max per camera is 4???
      _deviceCapabilities.MaxLiveConnectionsPerDevice = 24;
      _deviceCapabilities.MaxVideoConnectionsPerCamera = 6; // HD camera and 128k SD camera. I don't think these devices downscale from HD camera to SD stream
      // The default IP camera limit of 16 and starting index of 33 hold until ConnectSync replaces
      // them.
      _deviceCapabilities.MaxNumberOfIpCameras = 16;
      _deviceCapabilities.MaxVideoConnectionsPerDevice = 24;
      _deviceCapabilities.IpCamerasStartingIndex = 33;
      _deviceCapabilities.SupportsSpecifyingIpCameraIndex = true;
      _deviceCapabilities.DefaultPort = 8000;
      _deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[] { VideoStreamingProtocol.Tcp, VideoStreamingProtocol.Udp, VideoStreamingProtocol.Multicast };
      _deviceCapabilities.MaxUserNameLength = 20;
      _deviceCapabilities.MaxPasswordLength = 20;
      _deviceCapabilities.AudioInputs = 16;
      _deviceCapabilities.DigitalOutputs = 4;
      _deviceCapabilities.PlaybackFastForwardSpeeds = new float[] { 1.0F, 2.0F, 4.0F, 8.0F, 16.0F };
      // Default index 1 picks 2.0 from the fast-forward speeds; index 0 of the play speeds picks
      // 1.0.
      _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 1;
      _deviceCapabilities.PlaybackFastForwardSpeedsFromFile = new float[] { 1.0F, 2.0F, 4.0F, 8.0F, 16.0F };
      _deviceCapabilities.PlaybackFastForwardSpeedsFromFileDefaultIndex = 1;
      _deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1.0F, 0.5F, 0.25F, 0.125F, 0.0625F };
      _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;
      _deviceCapabilities.PlaybackBandwidthsKbps = new Int32[] { 1024 };
      _deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 0;
      _deviceCapabilities.LiveBandwidthsKbps = new Int32[] { 1024 };
      _deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 0;
      _deviceCapabilities.Live = true;
      _deviceCapabilities.LivePause = true;
      _deviceCapabilities.LiveStop = true;
      _deviceCapabilities.PlaybackPause = true;
      _deviceCapabilities.PlaybackStop = true;
      _deviceCapabilities.PlaybackFramePrevious = false;
      _deviceCapabilities.PlaybackFrameNext = true;
      _deviceCapabilities.PlaybackSeek = true;
      _deviceCapabilities.LiveLocalRecording = true;
      _deviceCapabilities.PtzPresets = 127;
      _deviceCapabilities.PtzSpeeds = new int[] { 1, 2, 3, 4, 5, 6, 7 }; // (NET_DVR_PTZ_MAX_SPEED - NET_DVR_PTZ_MIN_SPEED)
      // Default index 5 selects speed 6 from the list of seven.
      _deviceCapabilities.PtzSpeedsDefaultIndex = 5;
      _deviceCapabilities.PtzDigitalFileSupported = true;
      _deviceCapabilities.PtzDigitalLiveSupported = true;
      _deviceCapabilities.PtzDigitalPlaybackSupported = true;
      _deviceCapabilities.PtzFocus = true;
      _deviceCapabilities.PtzIris = true;
      _deviceCapabilities.PtzPresetsGet = true;
      _deviceCapabilities.PtzPresetsSet = true;
      _deviceCapabilities.PtzPan = true;
      _deviceCapabilities.PtzTilt = true;
      _deviceCapabilities.PtzZoom = true;
      _deviceCapabilities.PtzTours = 1;
      _deviceCapabilities.PtzToursPlaying = true;
      _deviceCapabilities.PtzToursRecording = true;
      _deviceCapabilities.ConfigurationGet = true;
      _deviceCapabilities.ConfigurationSet = true;
      _deviceCapabilities.Diagnostics = true;
      _deviceCapabilities.DiskAnalysis = true;
      _deviceCapabilities.CameraAnalysis = true;
      _deviceCapabilities.FirmwareUpgrade = true;
      _deviceCapabilities.FirmwareFileExtension = new string[] { "dav" };
      _deviceCapabilities.ExportVideoFromDevice = true;
      _deviceCapabilities.ExportSnapshot = true;
      _deviceCapabilities.ExportSnapshotsFromFile = true;
      _deviceCapabilities.ExportSnapshotsFromDevice = true;
      _deviceCapabilities.ExportVideoProgressUpdates = false;
      _deviceCapabilities.ExportedVideoFileExtensions = new String[] { "mp4", "TVN20.video" };
      _deviceCapabilities.SearchForAlarms = true;
      _deviceCapabilities.SearchForOther = true;
      _deviceCapabilities.SearchForMotion = true;
      _deviceCapabilities.SearchForText = false;
      _deviceCapabilities.ExportProgress = false;
      _deviceCapabilities.LiveStreams = 2;
      _deviceCapabilities.PlaybackStreams = 1;
      _deviceCapabilities.Reboot = true;
      _deviceCapabilities.IsDvr = false;
      _deviceCapabilities.IsNvr = true;
      _deviceCapabilities.VideoProtect = true;
      _deviceCapabilities.SupportsEncoder = true;
      _deviceCapabilities.ConfigurationFileDownload = true;
      _deviceCapabilities.ConfigurationFileUpload = true;
      _deviceCapabilities.ConfigurationFileExtension = new string[] { "cfg" };
      _deviceCapabilities.ConfigurationFactoryDefaults = true;
      _deviceCapabilities.SupportsMultiStream = true;
      _deviceCapabilities.SupportedIpCameras = new String[]
                                   {
                                     //// GE IP
                                     "CamPlus2 GEC-IP2B-P", // SD IP
                                     "CamPlus2 GEC-IP2D-P", // SD Dome
                                     "CamPlus2 GEC-IP2VD-DNP", // SD Dome

                                     "UltraView IP UVC-IP-EVRDN-HR", // Compact 720P/PoE IP (IN) Camera
                                     "UltraView IP UVD-IP-EVRDNR", // Compact 720P/PoE IP Dome
                                     "UltraView IP UVC-IP-EVRDN-HR-P", // Compact 720P/PoE IP (OUT) Camera
                                     "UltraView IP UVD-IP-EVRDNR-P", // Compact 720P/PoE IP Dome
                                     "UltraView IP UVC-IP-XP3DN-HR", // High Def 3MP/PoE (Out) Camera
                                     "UltraView IP UVD-IP-XP3DNR", // High Def 3MP/PoE Dome
                                     "UltraView IP UVC-IP-XP3DN-HR-P", // High Def 3MP/PoE (In) Camera
                                     "UltraView IP UVD-IP-XP3DNR-P", // High Def 3MP/PoE Dome

                                     "UltraView Encoder UVE-101/DC105 (NTSC)",
                                     "UltraView Encoder UVE-101/DC105 (PAL)",

                                     // InterLogix MPX
                                     "TruVision MPX TVC-M1120-1-N", "TruVision MPX TVD-M1120V-3-N", // 1080 MPX
                                     "TruVision MPX TVC-M2110-1-N", "TruVision MPX TVD-M2110V-3-N", "TruVision MPX TVD-M2110-2-N",  // 720 MPX

                                     // InterLogix v2 (Open Standard)
                                     "TruVision IP Cam Open Std TVC-N2 Series", // 720 - WDR - SMD - Audio
                                     "TruVision IP Cam Open Std TVC-M12 Series",   // 1080 - WDR - SMD - Audio
                                     "TruVision IP Cam Open Std TVC-M22 Series",       // 1080 - Fisheye
                                     "TruVision IP Cam Open Std TVC-M32 Series",      // 720 - 1080 - WDR
                                     "TruVision IP Cam Open Std TVC-M52 Series",      // 720 - 1080 - WDR

                                     "TruVision IP Dome Open Std TVD-N2 Series",
                                     "TruVision IP Dome Open Std TVD-M12 Series",      // 1080 - WDR - SMD - Audio
                                     "TruVision IP Dome Open Std TVD-M22 Series",     // 1080 - Fisheye-WDR-SMD
                                     "TruVision IP Dome Open Std TVD-M32 Series",     // 1080 - WDR
                                     "TruVision IP Dome Open Std TVD-M52 Series",

                                     // InterLogix v1
                                     "Truvision Encoder Series",
                                     "Truvision IP Dome Open Std and Bullet IR TVB Series",
                                     "Truvision IP Dome Open Std and Bullet IR TVD Series",
                                     "Truvision IP Dome Open Std and Bullet IR TVW Series",
                                     "Truvision TVP Series(ICE PTZ)",

                                     // Axis
                                     "AXIS M3011",
                                     "AXIS P3343",
                                     "AXIS P3301",
                                     "AXIS M1114",
                                     "AXIS M3014",
                                     "AXIS P3304",
                                     "AXIS P3344",
                                     "AXIS 216MFD",
                                     "AXIS 216MFD-V",
                                     "AXIS P1346E",

                                     // Arecont
                                     "Arecont AV1305",
                                     "Arecont AV1315",
                                     "Arecont AV1355",
                                     "Arecont AV2105DN",
                                     "Arecont AV2155",
                                     "Arecont AV2805DN",
                                     "Arecont AV2815",
                                     "Arecont AV3105",
                                     "Arecont AV3155",
                                     "Arecont AV5105",
                                     "Arecont AV5155",

                                     // ACTi
                                     "ACTi TCM4301",
                                     "ACTi TCM5311",
                                     "ACTi TCM5611",
                                     "ACTi TCM7411",

                                     // Panasonic
                                     "Panasonic NS202A",
                                     "Panasonic NS954",
                                     "Panasonic WV-NF285",
                                     "Panasonic WV-NP244",
                                     "Panasonic WV-NW484S"
                                   };
    }

    /// <summary>   Live video show. </summary>
    ///
    /// <param name="video">    The video. </param>
    public override void LiveVideoShow(Video video)
    {
      // The base class shows the video first; a PTZ controller is added only for cameras based on
      // Discovery105 with PTZ enabled.
      base.LiveVideoShow(video);

      // start control
      if (IsDiscovery105BasedCamera(video.Camera) && video.Camera.PtzEnabled)
      {
        // The controller is stored in the camera data found through the video and reused across
        // calls. It is disconnected before being pointed at the camera and reconnected.
        CameraData data = GetCameraData(video);
        if (data.PtzController == null)
        {
          data.PtzController = new VWMobCamCtrlClass();
        }

        data.PtzController.Disconnect();
        data.PtzController.Server = video.Camera.Address;
        data.PtzController.TunnelPort = 0;
        data.PtzController.Port = 8002;
        data.PtzController.Connect();
      }
    }

    /// <summary>   Restores the device configuration to default settings. </summary>
    protected override void RestoreConfiguration()
    {
      if (!HikvisionInterop.NET_DVR_RestoreConfig(_userId))
      {
        throw new Exception("SDK call failed NET_DVR_RestoreConfig: " + GetErrorMessage());
      }
    }

    /// <summary>   Gets or sets the ptz protocol list. </summary>
    ///
    /// <value> The ptz protocol list. </value>
    public NET_DVR_PTZCFG PTZProtocolList
    {
      get
      {
        // The list is fetched on first use and cached. A size of 0 counts as not yet loaded, so a
        // value set with size 0 is fetched again on the next read.
        if (_ptzProtocols.size == 0)
        {
          _ptzProtocols = GetPTZProtocolsList();
        }

        return _ptzProtocols;
      }

      set
      {
        _ptzProtocols = value;
      }
    }
    #endregion

    #region DVR Methods
    /// <summary>   Sets the DVR Notifications. </summary>
    public override void SetDvrNotifications()
    {
      SetConfigurationForNotifications_V30(_configurationDevice.NotificationConfig);
    }
    #endregion

    #region Event Search
    /// <summary>   Search camera. </summary>
    ///
    /// <param name="isDiskAnalysisOrVideoProtection">  true if is disk analysis or video protection. </param>
    /// <param name="camera">                           The camera. </param>
    /// <param name="searchCommand">                    The search command. </param>
    /// <param name="worker">                           The worker. </param>
    protected override void SearchCamera(Boolean isDiskAnalysisOrVideoProtection, Int32 camera, UInt32 searchCommand, BackgroundWorker worker)
    {
      // A pending cancellation stops the search before the base search runs.
      if (worker.CancellationPending)
      {
        return;
      }

      // The base search runs first; the event search below adds to the same results.
      base.SearchCamera(isDiskAnalysisOrVideoProtection, camera, searchCommand, worker);

      // The alarm inputs are the recorder's, not a camera's: their event search runs once per request.
      if (searchCommand == 2 && camera != _searchRequest.CameraNumbers[0])
      {
        return;
      }

      // The loop runs while each step returns true, including steps that report the search is
      // still running. Cancellation closes the search and returns early.
      FindFileByEvent(camera, searchCommand);
      while (FindNextFileByEvent(camera))
      {
        if (worker.CancellationPending)
        {
          FindClose();
          return;
        }

        if (!isDiskAnalysisOrVideoProtection)
        {
          // The whole accumulated result list is sent after each step, except during disk analysis
          // or video protection.
          FireSearchResultsRetrieved(Device, _searchResults);
        }
      }

      FindClose();
    }

    /// <summary>   Searches for file by event. </summary>
    ///
    /// <exception cref="Exception">
    ///   Thrown when an exception error condition occurs.
    /// </exception>
    ///
    /// <param name="camera">       The camera. </param>
    /// <param name="searchCommand">The search command. </param>
    protected void FindFileByEvent(Int32 camera, UInt32 searchCommand)
    {
      // A search already in progress is only reported; the new search still starts and replaces
      // the handle.
      if (_searchHandle > -1)
      {
        FireException(new Exception(CoordinatorText.GetText(TextId.HikvisionSearchExceptionSearchIsInProgress)));
      }

      IntPtr pSearchInfoMem = IntPtr.Zero;

      try
      {
        // The device clock is the reference for searches left open-ended.
        DateTime now = GetDeviceDateTime();

        // start time
        DvrTime startTime = new DvrTime();
        // An open start date searches back ten years from the device time; an open end date stops
        // at the device time.
        if (_searchRequest.FromDate == System.DateTime.MinValue)
        {
          startTime.Set(now.AddYears(-10));
        }
        else
        {
          startTime.Set(_searchRequest.FromDate);
        }

        // end time
        DvrTime endTime = new DvrTime();
        if (_searchRequest.ToDate == System.DateTime.MaxValue)
        {
          endTime.Set(now);
        }
        else
        {
          endTime.Set(_searchRequest.ToDate);
        }

        // Alarm vs Other Event
        NET_DVR_SEARCH_EVENT_PARAM param = new NET_DVR_SEARCH_EVENT_PARAM();
        // Command 0 is used as it stands and any other command is reduced by one. Command 2
        // becomes major type 1, which takes the alarm branch.
        param.MajorType = searchCommand == 0 ? (UInt16)searchCommand : (UInt16)(searchCommand - 1);
        param.MinorType = 0xFFFF;
        param.StartTime = startTime;
        param.EndTime = endTime;
        param.InitSearchEventParam();
        switch (param.MajorType)
        {
          case 1: // MAJOR_ALARM
            NET_DVR_SEARCH_ALARM_PARAM alarmParam = new NET_DVR_SEARCH_ALARM_PARAM();
            // The alarm parameter holds 160 flags, and the first _maxInputAlarms of them are set.
            alarmParam.AlarmInNumber = new Byte[160];
            // The flags are the recorder's alarm inputs: every input is selected, as the Netra driver does.
            for (int n = 0; n < _maxInputAlarms; n++)
            {
              alarmParam.AlarmInNumber[n] = 1;
            }
            param.UnionSearchEventParam.SetAlarmSearchParam(alarmParam);
            break;

          default:
            NET_DVR_SEARCH_MOTION_PARAM psearch_motion_param = new NET_DVR_SEARCH_MOTION_PARAM();
            // The motion parameter holds 64 channel flags. The device channel is 1-based, so
            // channel 5 sets flag 4.
            psearch_motion_param.MotDectectChanNum = new Byte[64];
            psearch_motion_param.MotDectectChanNum[DeviceChannelIndex(camera) - 1] = 1;
            param.UnionSearchEventParam.SetMotionSearchParam(psearch_motion_param);
            break;
        }

        pSearchInfoMem = Marshal.AllocHGlobal(Marshal.SizeOf(param));
        Marshal.StructureToPtr(param, pSearchInfoMem, false);

        // On failure the handle stays negative and the error is raised; FindNextFileByEvent then
        // returns false at once.
        _searchHandle = HikvisionInterop.NET_DVR_FindFileByEvent(_userId, pSearchInfoMem);
        if (_searchHandle < 0)
        {
          string error = string.Format(CoordinatorText.GetText(TextId.HikvisionSearchExceptionReceivedFileException), GetErrorMessage());
          FireException(new Exception(error));
        }
      }
      finally
      {
        Marshal.FreeHGlobal(pSearchInfoMem);
      }
    }

    /// <summary>   Searches for next file by event. </summary>
    ///
    /// <param name="camera">   The camera. </param>
    ///
    /// <returns>   true if we found next file through event, false if we didn't. </returns>
    protected Boolean FindNextFileByEvent(Int32 camera)
    {
      IntPtr pFindEventMem = IntPtr.Zero;

      if (_searchHandle < 0)
      {
        return false;
      }

      try
      {
        pFindEventMem = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NET_DVR_SEARCH_EVENT_RET)));

        // The result buffer is read whatever the status is, but its contents are used only on
        // success.
        SearchResponse result = (SearchResponse)HikvisionInterop.NET_DVR_FindNextEvent(_searchHandle, pFindEventMem);

        NET_DVR_SEARCH_EVENT_RET findEventResult = (NET_DVR_SEARCH_EVENT_RET)Marshal.PtrToStructure(pFindEventMem, typeof(NET_DVR_SEARCH_EVENT_RET));

        switch (result)
        {
          case SearchResponse.Success:
            DateTime start = findEventResult.StartTime.AsDateTime;
            DateTime end = findEventResult.EndTime.AsDateTime;
            // A result without an end time gets one second after its start. Alarm results are then
            // extended by one more minute.
            if (end == DateTime.MinValue)
            {
              end = start.AddSeconds(1);
            }

            if (_searchResulType == SearchResultType.Alarms)
            {
              end = end.AddMinutes(1);
            }

            // Hikvision has no unique key for result so we will just register the camera # as the key
            _searchResults.Add(new SearchResult(start, end, Device, camera, _searchResulType, _searchResultDescription, string.Empty, string.Empty, 0));
            return true;

          // The search has not finished yet, so true keeps the caller polling.
          case SearchResponse.IsFinding:
            return true;

          case SearchResponse.FileException:
            string error = string.Format(CoordinatorText.GetText(TextId.HikvisionSearchExceptionReceivedFileException), GetErrorMessage());
            FireException(new Exception(error));
            return false;

          // Any other status closes the search and ends the caller's loop.
          default:
            FindClose();
            return false;
        }
      }
      finally
      {
        Marshal.FreeHGlobal(pFindEventMem);
      }
    }
    #endregion Event Search
    #endregion
  }
}
