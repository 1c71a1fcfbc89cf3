/*
 * Turns thermometry alarms from the SDK into driver notifications, builds device diagnostics from
 * the SDK work state, exports snapshots through a background worker and archiver callbacks, and
 * applies digital zoom to live and playback video. The _cameraData dictionary maps each Camera to
 * a list of CameraData records, one per video, and the lookup helpers search it by video, slot,
 * handle or port. Snapshot export follows a fixed order. ExportSnapshots starts the worker, DoWork
 * connects and requests frames, OnFrameData receives the images, and RunWorkerCompleted
 * disconnects. _imageWorker, _connectId and _corelationId are shared across these steps.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Drawing;
using System.Xml.Serialization;
using System.IO;

namespace FenvoBex.Hal.Vendors.Hikvision
{
	public partial class HikvisionDriver : DeviceDriver
	{
		protected void HandleThermometryAlarm(IntPtr alarmSource, IntPtr alarmData)
		{
			// PtrToStructure copies the native payload into a managed struct, so alarmData must
			// point to a NET_DVR_THERMOMETRY_ALARM.
			NET_DVR_THERMOMETRY_ALARM dvr_thermometry_alarm = (NET_DVR_THERMOMETRY_ALARM)Marshal.PtrToStructure(alarmData, typeof(NET_DVR_THERMOMETRY_ALARM));
			string thermometryType = string.Empty;
			// RuleCalibType 1 selects the region text and 2 selects the line text. Every other
			// value, including 0, falls through to the point rule text.
			switch (dvr_thermometry_alarm.RuleCalibType)
			{
				case 1:
					thermometryType = CoordinatorText.GetText(TextId.NotificationThermometryRegionRule);
					break;
				case 2:
					thermometryType = CoordinatorText.GetText(TextId.NotificationThermometryLineRule);
					break;
				default:
					thermometryType = CoordinatorText.GetText(TextId.NotificationThermometryPointRule);
					break;
			}

			Hal.Notification notification = new Hal.Notification(NotificationType.Alarm);
			// The device channel is one-based and camera numbers here are zero-based, so channel 3
			// becomes camera 2. A channel of 0 or below is clamped to camera 0.
			int cameraNumber = dvr_thermometry_alarm.Channel > 0 ? dvr_thermometry_alarm.Channel - 1 : 0;
			notification.CameraNumbers.Add(cameraNumber);
			// The format text receives the rule text as its first argument and the current
			// temperature as its second.
			notification.Message = string.Format(CoordinatorText.GetText(TextId.NotificationThermometryAlarmMessage), thermometryType, dvr_thermometry_alarm.CurrTemperature);

			NET_DVR_ALARMER dvr_alarmer = default(NET_DVR_ALARMER);
			dvr_alarmer = (NET_DVR_ALARMER)Marshal.PtrToStructure(alarmSource, typeof(NET_DVR_ALARMER));

			// DeviceIpAddress is a fixed char array, so the string keeps its NUL padding until
			// TrimEnd strips it.
			string deviceIp = new string(dvr_alarmer.DeviceIpAddress);
			deviceIp = deviceIp.TrimEnd('\0');
			// When the device address is empty, the socket address is used instead. If that is
			// empty too, the alarm is dropped and no notification is fired.
			if (string.IsNullOrEmpty(deviceIp))
			{
				// Don't know why sometimes Device IP is empty so try the SocketIP
				deviceIp = new string(dvr_alarmer.SocketIpAddress).TrimEnd('\0');
				if (deviceIp.Length > 0)
				{
					notification.DeviceAddress = deviceIp;
				}
				else
				{
					return;
				}
			}
			else
			{
				notification.DeviceAddress = deviceIp;
			}

			// The MAC address is copied only when the SDK flags it valid with exactly 1.
			if (dvr_alarmer.MacAddressValid == 1)
			{
				notification.MacAddress = dvr_alarmer.MacAddress;
			}

			// DeviceAddress must be set before this call, because the timestamp is looked up for
			// that address.
			notification.Timestamp = GetDeviceDateTimeForNotifications(notification.DeviceAddress);

			FireNotificationReceived(notification);

		}

		/// <summary>
		/// Get-or-create lookup. If no record matches the video, a new CameraData bound to this
		/// driver and the video is appended under video.Camera, so the zoom methods below can rely
		/// on a non-null result.
		/// </summary>
		protected CameraData GetCameraData(Video video)
		{
			if (video == null)
			{
				throw new ArgumentNullException("video");
			}

			// See if the camera data already exists.
			CameraData cd = CameraDataGet(video);
			if (cd == null)
			{
				cd = new CameraData(this);
				cd.Video = video;
				CameraDataAdd(video.Camera, cd);
			}

			return cd;
		}

		/// <summary>
		/// Lookup only: returns null for an unregistered video and never creates a record.
		/// </summary>
		protected CameraData GetCameraDataForVideoTime(Video video)
		{
			if (video == null)
			{
				throw new ArgumentNullException("video");
			}

			// See if the camera data already exists.
			return CameraDataGet(video);
		}

		/// <summary>
		/// Returns the first record registered for the camera, which is the earliest one added. It
		/// returns null when the camera has no key, a null list or an empty list. Other videos of
		/// the same camera are ignored.
		/// </summary>
		protected CameraData GetCameraData(Camera camera)
		{
			if (!_cameraData.ContainsKey(camera))
			{
				return null;
			}

			List<CameraData> list = _cameraData[camera];
			if (list == null)
			{
				return null;
			}

			if (list.Count == 0)
			{
				return null;
			}

			return list[0];
		}

		/// <summary>
		/// Walks the camera's records in insertion order and skips any without a video or playing a
		/// local file. With isLive false, the first remaining record is returned whether live or
		/// not. With isLive true, only a live one qualifies, because the non-short-circuit &amp;
		/// with isLive reduces to Video.IsLive.
		/// </summary>
		protected CameraData GetCameraDataForFirstVideo(Camera camera, bool isLive)
		{
			if (!_cameraData.ContainsKey(camera))
			{
				return null;
			}

			foreach (CameraData cameraData in _cameraData[camera])
			{
				// The video may not be playing on the UI.
				if (cameraData.Video != null)
				{
					if (!cameraData.Video.IsLocalFilePlayback)
					{
						if (!isLive)
						{
							return cameraData;
						}
						else if (cameraData.Video.IsLive & isLive)
						{
							return cameraData;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Appends to the camera's existing list, or creates a one-element list for a new camera.
		/// There is no duplicate check, so adding the same record twice stores it twice.
		/// </summary>
		protected void CameraDataAdd(Camera camera, CameraData cameraData)
		{
			List<CameraData> list = null;
			if (_cameraData.ContainsKey(camera))
			{
				list = _cameraData[camera];
				list.Add(cameraData);
				return;
			}

			list = new List<CameraData>();
			list.Add(cameraData);
			_cameraData.Add(camera, list);
		}

		/// <summary>
		/// Dereferences video.Camera first, so a null video throws NullReferenceException. Returns
		/// the first record whose Video compares equal with ==.
		/// </summary>
		protected CameraData CameraDataGet(Video video)
		{
			if (!_cameraData.ContainsKey(video.Camera))
			{
				return null;
			}

			foreach (CameraData cameraData in _cameraData[video.Camera])
			{
				if (cameraData.Video == video)
				{
					return cameraData;
				}
			}

			return null;
		}

		/// <summary>
		/// Unlike CameraDataGet, the dictionary indexer throws KeyNotFoundException when the camera
		/// has no entry. The emptied list stays in the dictionary, and GetCameraData(Camera) then
		/// returns null for it.
		/// </summary>
		protected void CameraDataRemove(Video video)
		{
			List<CameraData> list = _cameraData[video.Camera];
			CameraData cameraData = null;
			foreach (CameraData cd in list)
			{
				if (cd.Video == video)
				{
					cameraData = cd;
					break;
				}
			}
			if (cameraData == null)
			{
				return;
			}

			// The record's Video is cleared before removal, so anything still holding this
			// CameraData sees it detached from the video.
			cameraData.Video = null;
			list.Remove(cameraData);
		}

		/// <summary>
		/// Matches slot numbers only among cameras that already have records. The first key to
		/// match in dictionary enumeration order wins, and its first record is returned.
		/// </summary>
		protected CameraData GetCameraData(int cameraNumber)
		{
			foreach (Camera camera in _cameraData.Keys)
			{
				if (camera.Slot == cameraNumber)
				{
					return GetCameraData(camera);
				}
			}
			return null;
		}

		/// <summary>
		/// Searches the device's own cameras first, then each encoder's cameras, then each
		/// panoramic camera's cameras, and returns the first slot match. Returns null when no slot
		/// matches, which OnFrameData passes on unchecked.
		/// </summary>
		protected Camera GetCamera(int cameraNumber)
		{
			foreach (Camera cam in _device.Cameras)
			{
				if (cam.Slot == cameraNumber)
					return cam;
			}
			if (_device.Encoders.Count > 0)
			{
				foreach (Encoder device in _device.Encoders)
				{
					foreach (Camera cam in device.Cameras)
					{
						if (cam.Slot == cameraNumber)
							return cam;
					}
				}
			}
			if (_device.PanoramicCameras.Count > 0)
			{
				foreach (CameraPanoramic device in _device.PanoramicCameras)
				{
					foreach (Camera cam in device.Cameras)
					{
						if (cam.Slot == cameraNumber)
							return cam;
					}
				}
			} return null;
		}


		/// <summary>
		/// Linear scan over every record of every camera, returning the first whose live handle
		/// matches. The three helpers below follow the same pattern. If several records share a
		/// value such as an unset handle, the one found first is returned.
		/// </summary>
		protected CameraData GetCameraDataByLiveHandle(int liveHandle)
		{
			foreach (List<CameraData> list in _cameraData.Values)
			{
				foreach (CameraData cameraData in list)
				{
					if (cameraData.LiveHandle == liveHandle)
					{
						return cameraData;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Same scan as above, matching on the playback handle.
		/// </summary>
		protected CameraData GetCameraDataByPlaybackHandle(int playbackHandle)
		{
			foreach (List<CameraData> list in _cameraData.Values)
			{
				foreach (CameraData cameraData in list)
				{
					if (cameraData.PlaybackHandle == playbackHandle)
					{
						return cameraData;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Same scan as above, matching on the stream play port.
		/// </summary>
		protected CameraData GetCameraDataByRealPlayPort(int port)
		{
			foreach (List<CameraData> list in _cameraData.Values)
			{
				foreach (CameraData cameraData in list)
				{
					if (cameraData.StreamPlayPort == port)
					{
						return cameraData;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Same scan as above, matching on the POS video port.
		/// </summary>
		protected CameraData GetCameraDataByPosVideoPort(int port)
		{
			foreach (List<CameraData> list in _cameraData.Values)
			{
				foreach (CameraData cameraData in list)
				{
					if (cameraData.PosVideoPort == port)
					{
						return cameraData;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Address comparison is exact, using case-sensitive string.Equals. Only the device and
		/// encoder cameras are searched, not panoramic ones, and -1 means no match.
		/// </summary>
		protected int GetCameraNumber(string IpAddress)
		{
			foreach (Camera cam in this.Device.Cameras)
			{
				if (cam.Address.Equals(IpAddress))
					return cam.Slot;
			}

			if (this.Device.Encoders.Count > 0)
			{
				foreach (Encoder device in this.Device.Encoders)
				{
					foreach (Camera cam in device.Cameras)
					{
						if (cam.Address.Equals(IpAddress))
							return cam.Slot;
					}
				}
			}

			return -1;
		}



		/// <summary>
		/// Retrieve the device diagnostics
		/// </summary>
		public override void DiagnosticsRetrieve()
		{
			// Reads the V30 work state for the current login.
			DiagnosticsWorkState_V30 workState = HikvisionInterop.ReadStruct<DiagnosticsWorkState_V30>(_userId);
			DeviceConfig dc = GetConfigurationForDevice();
			INET_DVR_PICCFG piccfg;

			// NVRs get no channel-one picture config, so CreateDiagnostics leaves VideoFormat
			// unset for them.
			if (Device.Capabilities.IsNvr)
			{
                  piccfg = null;
			}
			else
			{
                  piccfg = GetConfigurationForPicture_V30(1);
			}

			// Because workState is a DiagnosticsWorkState_V30, overload resolution picks the
			// virtual V30 overload below.
			DeviceDiagnostics diagnostics = CreateDiagnostics(workState, dc, piccfg);
			FireDiagnosticsRetrieved(this.Device, diagnostics);
		}

		/// <summary>
		/// Differs from the V30 overload in two ways. Record time comes from the first camera's
		/// slot, and only when cameras exist. Only the firmware date is written back to Device.
		/// </summary>
		public DeviceDiagnostics CreateDiagnostics(INET_DVR_WORKSTATE workState, DeviceConfig deviceConfig, INET_DVR_PICCFG channelOneConfig)
		{
			DeviceDiagnostics diagnostics = new DeviceDiagnostics(DateTime.Now);

			// Reports Recording if any channel reports recording.
			diagnostics.RecordingStatus = GetArchiveStatus(workState.WorkChannelStates);

			diagnostics.RecordingTimeLeft = null;
			// Sums the free space across all disk entries.
			diagnostics.RecordingCapacityLeftTb = GetRemainingArchiveSpaceTb(workState.WorkDiskStates);

			diagnostics.ConnectedStatus = GetConnectedStatus();

			diagnostics.DeviceDateTime = GetDeviceDateTime();

			// Disks
			diagnostics.Disks = GetDiskStates(workState.WorkDiskStates);

			// Fans
			// no fans are defined for the hikvision
			diagnostics.Fans.Add(new DeviceDiagnostics.Fan());
			// Model name
			diagnostics.ModelName = DeviceTypeConverter.GetDisplayText(_device.Type);

			diagnostics.SerialNumber = deviceConfig.SerialNumber;

			diagnostics.FirmwareVersion = GetFirmwareVersion(deviceConfig);
			diagnostics.FirmwareDateTime = GetFirmwareDate(deviceConfig);

			diagnostics.IpAddress = this.Device.Address; ;

			diagnostics.MacAddress = this.Device.MacAddress;

			diagnostics.NumberOfConnections = GetNumberOfClientConnections(workState.WorkChannelStates);

			// This can be found, but it is best implemented with a background thread that polls every minute to determine the recording time.
			diagnostics.PowerOnDuration = null;
			diagnostics.RecordingDuration = null;
			diagnostics.RecordingEndTime = null;
			diagnostics.RecordingStartTime = null;
			diagnostics.RecordingTimeLeft = null;
			if (this.Device.Cameras.Count > 0)
			{
				NET_DVR_RECORD_TIME drt = GetDeviceRecordTime(this.Device.Cameras[0].Slot);
				// A zeroed default struct has dwSize 0, so this check rejects an empty result as
				// well as invalid begin or end times. The duration is end minus begin.
				if (drt.dwSize > 0 && drt.BeginRecTime.IsValidDateTime && drt.EndRecTime.IsValidDateTime)
				{
					diagnostics.RecordingEndTime = drt.EndRecTime.AsDateTime;
					diagnostics.RecordingStartTime = drt.BeginRecTime.AsDateTime;
					diagnostics.RecordingDuration = drt.EndRecTime.AsDateTime.Subtract(drt.BeginRecTime.AsDateTime);
				}
			}

			// The numeric status is cast to DeviceStatus. A value with no named member prints as
			// its number.
			diagnostics.SystemHealthOverall = ((DeviceStatus)workState.DeviceStatus).ToString();

			// Not Available
			diagnostics.SystemTemperatureC = null;


			diagnostics.CamerasInAlarm = GetCamerasInAlarm(workState.AlarmInStatic);
			diagnostics.ActiveAlarms = GetAlarmInStaticName(workState.AlarmInStatic);

			diagnostics.CamerasInVideoLoss = GetCamerasInVideoLoss(workState.WorkChannelStates);

			if (channelOneConfig != null)
			{
				// VideoFormat 1 maps to PAL and every other value maps to NTSC.
				diagnostics.VideoFormat = channelOneConfig.VideoFormat == 1 ? VideoStandard.Pal : VideoStandard.Ntsc;
			}

			if (diagnostics.FirmwareDateTime.HasValue)
			{
				Device.FirmwareDate = diagnostics.FirmwareDateTime.Value;
			}

			return diagnostics;
		}



		/// <summary>
		/// Path used by DiagnosticsRetrieve. It also writes model, serial number and firmware data
		/// back to Device, so reading diagnostics refreshes those properties.
		/// </summary>
		public virtual DeviceDiagnostics CreateDiagnostics(DiagnosticsWorkState_V30 workState, DeviceConfig deviceConfig, INET_DVR_PICCFG channelOneConfig)
		{
			DeviceDiagnostics diagnostics = new DeviceDiagnostics(DateTime.Now);

			diagnostics.RecordingStatus = GetArchiveStatus(workState.WorkChannelStates);

			diagnostics.RecordingTimeLeft = null;
			diagnostics.RecordingCapacityLeftTb = GetRemainingArchiveSpaceTb(workState.WorkDiskStates);

			diagnostics.ConnectedStatus = GetConnectedStatus();

			diagnostics.DeviceDateTime = GetDeviceDateTime();

			// Disks
			diagnostics.Disks = GetDiskStates(workState.WorkDiskStates);

			// Fans
			// no fans are defined for the hikvision
			diagnostics.Fans.Add(new DeviceDiagnostics.Fan());
			// Model name
			diagnostics.ModelName = DeviceTypeConverter.GetDisplayText(_device.Type);

			diagnostics.SerialNumber = deviceConfig.SerialNumber;
			diagnostics.FirmwareVersion = GetFirmwareVersion(deviceConfig);
			diagnostics.FirmwareDateTime = GetFirmwareDate(deviceConfig);
			diagnostics.IpAddress = this.Device.Address; ;

			diagnostics.MacAddress = this.Device.MacAddress;

			diagnostics.NumberOfConnections = GetNumberOfClientConnections(workState.WorkChannelStates);

			// This can be found, but it is best implemented with a background thread that polls every minute to determine the recording time.
			diagnostics.PowerOnDuration = null;

			// The base GetDeviceRecordTime returns a default struct with dwSize 0, so recording
			// times stay null unless a subclass overrides it.
			NET_DVR_RECORD_TIME drt = GetDeviceRecordTime();
			if (drt.dwSize > 0 && drt.BeginRecTime.IsValidDateTime && drt.EndRecTime.IsValidDateTime)
			{
				diagnostics.RecordingEndTime = drt.EndRecTime.AsDateTime;
				diagnostics.RecordingStartTime = drt.BeginRecTime.AsDateTime;
				diagnostics.RecordingDuration = drt.EndRecTime.AsDateTime.Subtract(drt.BeginRecTime.AsDateTime);
			}
			else
			{
				diagnostics.RecordingDuration = null;
				diagnostics.RecordingEndTime = null;
				diagnostics.RecordingStartTime = null;
			}

			diagnostics.SystemHealthOverall = ((DeviceStatus)workState.DeviceStatus).ToString();

			// Not Available
			diagnostics.SystemTemperatureC = null;


			diagnostics.CamerasInAlarm = GetCamerasInAlarm(workState.AlarmInStatic);
			diagnostics.ActiveAlarms = GetAlarmInStaticName(workState.AlarmInStatic);
			diagnostics.CamerasInVideoLoss = GetCamerasInVideoLoss(workState.WorkChannelStates);

			if (channelOneConfig != null)
			{
				diagnostics.VideoFormat = channelOneConfig.VideoFormat == 1 ? VideoStandard.Pal : VideoStandard.Ntsc;
			}

			// Update the device
			Device.Model = diagnostics.ModelName;
			// These write-backs follow the diagnostics fields computed above, so they must stay
			// after them.
			Device.SerialNumber = diagnostics.SerialNumber;
			Device.FirmwareVersion = diagnostics.FirmwareVersion;
			if (diagnostics.FirmwareDateTime.HasValue)
			{
				Device.FirmwareDate = diagnostics.FirmwareDateTime.Value;
			}

			return diagnostics;
		}

		public virtual string GetFirmwareVersion(DeviceConfig deviceConfig)
		{
			return deviceConfig.FirmwareVersion;
		}

		public DateTime GetFirmwareDate(DeviceConfig deviceConfig)
		{
			return deviceConfig.FirmwareDate;
		}

		/// <summary>
		/// Any _userId of 0 or more counts as online, and any negative value counts as offline.
		/// </summary>
		public virtual ConnectionStatus GetConnectedStatus()
		{
			if (this._userId > -1)
			{
				return ConnectionStatus.Online;
			}
			else
			{
				return ConnectionStatus.Offline;
			}
		}

		/// <summary>
		/// A disk is listed if it has a non-zero volume or a state above 1, so failed disks
		/// reporting no volume are still included. Healthy disks get Volume divided by 1024 twice;
		/// for example, 2097152 gives 2.0. Failed disks get capacity 0.
		/// </summary>
		protected virtual List<DeviceDiagnostics.Disk> GetDiskStates(DiagnosticsDiskState[] workDiskStates)
		{
			List<DeviceDiagnostics.Disk> disks = new List<DeviceDiagnostics.Disk>();

			foreach (DiagnosticsDiskState workDiskState in workDiskStates)
			{
				// check for valid disks
				if (workDiskState.Volume > 0 || workDiskState.State > 1)
				{
					// add the disk
					DeviceDiagnostics.Disk disk = GetDiskHealth(workDiskState);
					if (disk.Health == DiskStatus.Normal)
					{
						disk.CapacityTb = (float)(Convert.ToUInt32(workDiskState.Volume) / 1024.0 / 1024.0);
					}
					else 
					{
						disk.CapacityTb = 0;
					}
					disks.Add(disk);
				}
			}
			return disks;
		}

		/// <summary>
		/// Maps state 0 or 1 to Normal and every higher state to Failed, following the list below.
		/// </summary>
		private DeviceDiagnostics.Disk GetDiskHealth(DiagnosticsDiskState disk)
		{
			// Expected Disk values
			// 0- normal 
			// 1- sleeping 
			// 2- static data abnormal or unformatted
			// 3- static data unmatched
			// 4- error
			// 5- smart fail
			DeviceDiagnostics.Disk diskDiags = new DeviceDiagnostics.Disk();
			if (disk.State <= 1)
			{
				diskDiags.Health = DiskStatus.Normal;
			}
			else
			{
				diskDiags.Health = DiskStatus.Failed;
			}

			return diskDiags;
		}

		/// <summary>
		/// Builds a comma-separated list of zero-based channel indexes whose bitrate is non-zero
		/// and whose SignalStatus is 1. For example, channels 0 and 5 give "0,5", and no matches
		/// give an empty string.
		/// </summary>
		protected virtual string GetCamerasInVideoLoss(DiagnosticsChannelState_V30[] workChannelStates)
		{
			StringBuilder sb = new StringBuilder();

			for (int i = 0; i < workChannelStates.Length; i++)
			{
				DiagnosticsChannelState_V30 chanState = workChannelStates[i];
				// DVR uses 0-15 for a 16 channel device
				if (chanState.BitRate != 0 && chanState.SignalStatus == 1)
				{
					sb.AppendFormat("{0},", i);
				}
			}
			return sb.ToString().TrimEnd(',');
		}

		/// <summary>
		/// Has a side effect: it reloads _configurationDevice.InputAlarms. GetAlarmInStaticName
		/// reads that list, so this call must run before it, as both CreateDiagnostics overloads
		/// do.
		/// </summary>
		protected virtual string GetCamerasInAlarm(int[] AlarmInStatic)
		{
			if (_configurationDevice.InputAlarms != null)
			{
				_configurationDevice.InputAlarms.Clear();
			}

			_configurationDevice.InputAlarms = GetInputAlarms();

			StringBuilder sb = new StringBuilder();

			// The Hik Vision Diagnostics will inform you that there are 128 alarms for DVRS and NVRS, when only 16 input alarms are available.

			for (int i = 0; i < 16; i++)
			{

				// Only the first 16 entries are read, so AlarmInStatic needs at least 16 elements
				// or this throws IndexOutOfRangeException.
				if (AlarmInStatic[i] == 1)
				{
					sb.AppendFormat("{0},", i);
				}

			}
			return sb.ToString().TrimEnd(',');
		}

		/// <summary>
		/// Returns a count for the device number of connections.  
		/// </summary>
		public int? GetNumberOfClientConnections(DiagnosticsChannelState_V30[] workChannelStates)
		{
			// Link counts from 1 to 6 are always added. Counts from 7 to 127 are added only when
			// ExceedMaxLink is positive, and everything else is ignored. For example, 3, then 10
			// with the flag, then 10 without it, gives 13.
			Int32 totalConnections = 0;

			foreach (DiagnosticsChannelState_V30 state in workChannelStates)
			{
				// Don't add up the device is not connected.
				if (state.LinkNumber > 0)
				{
					// Don't acknowledge a value greater than 6 unless ExceedMaxLink=1 (Means we have a lot of connections.)
					if (state.LinkNumber <= 6)
					{
						totalConnections += Convert.ToInt32(state.LinkNumber);
					}
					else if (state.ExceedMaxLink > 0 && state.LinkNumber < 128)
					{
                        totalConnections += Convert.ToInt32(state.LinkNumber);
					}
				}
			}
			return totalConnections;
		}

		public float GetRemainingArchiveSpaceTb(DiagnosticsDiskState[] workDiskStates)
		{
			float totalFreeSpace = 0;

			foreach (DiagnosticsDiskState state in workDiskStates)
			{
				totalFreeSpace += Convert.ToUInt32(state.FreeSpace);
			}

			// The summed free space is divided by 1024 twice, the same scaling used for disk
			// capacity.
			return (float)(totalFreeSpace / 1024.0 / 1024.0);
		}

		public RecordingStatus GetArchiveStatus(DiagnosticsChannelState_V30[] workChannelStates)
		{
			foreach (DiagnosticsChannelState_V30 state in workChannelStates)
			{
				if (Convert.ToInt32(state.IfRecording) != 0)
				{
					return RecordingStatus.Recording;
				}
			}
			return RecordingStatus.NotRecording;
		}

		/// <summary>
		/// Same test as GetArchiveStatus but returns a bool.
		/// </summary>
		private bool GetRecordingStatus(DiagnosticsChannelState_V30[] workChannelStates)
		{
			foreach (DiagnosticsChannelState_V30 state in workChannelStates)
			{
				if (Convert.ToInt32(state.IfRecording) != 0)
				{
					return true;
				}
			}
			return false;
		}

		public virtual NET_DVR_RECORD_TIME GetDeviceRecordTime()
		{
			return default(NET_DVR_RECORD_TIME);
		}

		public virtual string GetAlarmInStaticName(int[] AlarmInStatic)
		{
			string responseValue = string.Empty;
			// Loops _maxInputAlarms times and indexes InputAlarms with the same i, so both
			// collections need at least that many entries.
			for (int i = 0; i < _maxInputAlarms; i++)
			{
				if (AlarmInStatic[i] == 1)
				{
					INET_DVR_ALARMINCFG inputAlarm = _configurationDevice.InputAlarms[i];
					if (inputAlarm != null)
					{
						string alarmName = inputAlarm.AlarmInName;
						// if the name is empty use a default naming convention
						if (string.IsNullOrEmpty(alarmName))
						{
							// An unnamed alarm gets a one-based default name, so index 2 becomes
							// "A<-3".
							alarmName = string.Format("A<-{0}", (i + 1));
						}

						responseValue = responseValue + alarmName + ",";
					}
				}
			}

			// Remove the trailing comma
			if (responseValue.Length > 0)
			{
				// Drops the final comma added after the last name.
				return responseValue.Substring(0, responseValue.Length - 1);
			}
			else
			{
				return responseValue;
			}
		}

		/// <summary>
		/// Each call builds a new worker and overwrites _imageWorker. Arguments go into the list in
		/// a fixed order that ExportSnapshots_DoWork reads back by index, so both places must
		/// change together.
		/// </summary>
		public override void ExportSnapshots(Device device, List<int> cameraNumbers, DateTime startTime, DateTime endTime, TimeSpan imageInterval)
		{
			List<object> lstArguments = new List<object>();
			_imageWorker = new BackgroundWorker();
			_imageWorker.RunWorkerCompleted += ImageWorker_RunWorkerCompleted;
			_imageWorker.DoWork += ExportSnapshots_DoWork;
			_imageWorker.WorkerSupportsCancellation = true;

			lstArguments.Add(device);
			lstArguments.Add(cameraNumbers);
			lstArguments.Add(startTime);
			lstArguments.Add(endTime);
			lstArguments.Add(imageInterval);
			_imageWorker.RunWorkerAsync(lstArguments);
		}

		/// <summary>
		/// Runs however DoWork ends, whether finished, cancelled, returned early or after an
		/// exception. It stops frames, clears pending requests, disconnects and cleans up the
		/// archiver, then resets _connectId to -1 and the correlation counter to 0 for the next
		/// export.
		/// </summary>
		private void ImageWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			uint error = 0;
			HikvisionInterop.ARCHIVER_StopFrame(_connectId, _corelationId);
			HikvisionInterop.ARCHIVER_ClearFrameRequests(_connectId);
			HikvisionInterop.ARCHIVER_DisConnect(_connectId, ref error);
			HikvisionInterop.ARCHIVER_Cleanup();
			_connectId = -1;
			_corelationId = 0;
		}

		private void ExportSnapshots_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				uint uiError = 0, errorCode = 0;
				List<object> lstArguments = e.Argument as List<object>;
				Device device = lstArguments[0] as Device;
				List<int> cameraNumbers = (List<int>)lstArguments[1];
				DateTime requestedTime = (DateTime)lstArguments[2];
				DateTime endTime = (DateTime)lstArguments[3];
				TimeSpan imageInterval = (TimeSpan)lstArguments[4];
				uint CurrentTimeout = 1000;
				HikvisionInterop.ARCHIVER_Init();
				// The callback delegates are kept in fields so they stay reachable while native
				// code can still call them.
				_frameMetadataCallback = new HikvisionInterop.METADATACALLBACK(OnFrameMetadata);
				_frameDataCallback = new HikvisionInterop.FRAMEDATACALLBACK(OnFrameData);
				_frameErrorCallback = new HikvisionInterop.ERRORCALLBACK(OnFrameError);
				// The archiver expects the address and port joined by a pipe.
				string address = String.Format("{0}|{1}", Device.Address, Device.Port);
				_connectId = HikvisionInterop.ARCHIVER_Connect(address, Device.UserName, Device.Password, _frameMetadataCallback, _frameDataCallback, _frameErrorCallback, new IntPtr(0), ref errorCode, ref uiError);
				// On a failed connect, the error code becomes an exception message and the worker
				// returns. RunWorkerCompleted still performs cleanup.
				if (_connectId == -1)
				{
					RaiseSnapshotsErrorMessage(uiError);
					return;
				}
				foreach (int cameraNumber in cameraNumbers)
				{
					// Every camera starts again from the requested start time.
					DateTime tempTime = requestedTime;
					if (_imageWorker.CancellationPending)
					{
						break;
					}
					// Because this is a do-while, at least one frame is requested per camera even
					// when the start is after the end. For example, a start of 10:00:00, an end of
					// 10:00:10 and a 5 s interval request 10:00:00, 10:00:05 and 10:00:10.
					do
					{
						// The camera number is sent one-based as text, and OnFrameData subtracts 1
						// again.
						if (!HikvisionInterop.ARCHIVER_RequestFrame(_connectId, _corelationId, (cameraNumber + 1).ToString(), ConvertToZuluTimeFormat(tempTime), CurrentTimeout))
						{
							FireLogWarning(string.Format("Requested frame failed for camera = {0} at time = {1}", (cameraNumber + 1).ToString(), tempTime.ToString()));
						}
						tempTime = tempTime.Add(imageInterval);
						// Incremented after every request, successful or not, so correlation ids
						// stay distinct across all cameras in one export.
						_corelationId++;
					} while (!_imageWorker.CancellationPending && tempTime <= endTime);
				}

				
				// Fires when the request loop ends, including after cancellation. Images are
				// delivered separately through OnFrameData.
				FireCommandCompleted(this, Command.ExportSnapshots);
			}
			catch (Exception ex)
			{
				FireException(new Exception(ex.Message));
			}
		}

		private string ConvertToZuluTimeFormat(DateTime requestedFrameTime)
		{
			// The time fields are written as they stand and marked with Z, without any conversion
			// to UTC, so the caller must pass UTC times. Milliseconds are always written
			// as .000.
			return String.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}.000Z", requestedFrameTime.Year, requestedFrameTime.Month,
				requestedFrameTime.Day, requestedFrameTime.Hour, requestedFrameTime.Minute, requestedFrameTime.Second);
		}

		/// <summary>
		/// Cancellation is cooperative: DoWork only checks CancellationPending between frame
		/// requests. Completion is reported here immediately, without waiting for the worker.
		/// </summary>
		public override void ExportSnapshotsAbort(Device device)
		{
			if (_imageWorker.IsBusy)
			{
				_imageWorker.CancelAsync();
			}
			FireCommandCompleted(this, Command.ExportSnapshots);
		}

		private void OnFrameMetadata(int correlationId, string message, int size, IntPtr pUser)
		{
		}

		/// <summary>
		/// The output buffer is sized to the raw frame size, which is also passed as its capacity.
		/// actualSize receives the JPEG length.
		/// </summary>
		private void OnFrameData(int correlationId, string source, string time, int width, int height, ref byte pData, int size, IntPtr pUser)
		{
			int actualSize = 0;
			byte[] buffer = new byte[size];
			try
			{
				int cameraNumber = Convert.ToInt32(source);
				DateTime actualFrameTime = DateTime.Parse(time);

				if (HikvisionInterop.PlayM4_ConvertToJpeg(ref pData, size, width, height, 3, buffer, size, ref actualSize))
				{
					MemoryStream memoryStream = new MemoryStream(buffer);
					Image image = Image.FromStream(memoryStream);
					// source holds the one-based camera number, so subtracting 1 gives the slot
					// used by GetCamera.
					Camera camera = GetCamera(cameraNumber - 1);
					FireExportSnapshotImageFromDeviceCompleted(camera,image, actualFrameTime);
				}
			}
			catch (Exception ex)
			{
				FireException(new Exception(ex.Message));
			}
		}

		private void OnFrameError(int correlationId, int errorCode, string message, IntPtr pUser)
		{
			FireLogWarning(string.Format("Error in snapshots method. Error Code = {0} Error= {1}", errorCode, message.ToString()));
		}

		/// <summary>
		/// Translates archiver connect codes 11 to 16 into messages. Any other code is appended to
		/// a generic message.
		/// </summary>
		private void RaiseSnapshotsErrorMessage(uint errorCode)
		{
			string errorMessage = string.Empty;
			switch (errorCode)
			{
				case 11:
					errorMessage = "Connect to device failed:Network error";
					break;
				case 12:
					errorMessage = "Connect to device failed:User name or password error";
					break;
				case 13:
					errorMessage = "Connect to device failed:Already connected to the device";
					break;
				case 14:
					errorMessage = "Connect to device failed:Input parameter error";
					break;
				case 15:
					errorMessage = "Connect to device failed:SDK not initialized";
					break;
				case 16:
					errorMessage = "Connect to device failed:Over MAX connect device number(50)";
					break;
				default:
					errorMessage = "Connect to device failed:Unknow error" + errorCode;
					break;
			}
			FireException(new Exception(errorMessage));
		}

		#region Live Video Playback DigitalZoom
		/// <summary>
		/// Saves the current region as the previous one before computing the new region. If the two
		/// are equal, the SDK is not called again.
		/// </summary>
		public override void LiveVideoDigitalZoom(Video video, Rectangle rect)
		{
			CameraData cd = GetCameraData(video);
			cd.DigitalZoomPreviousRectangle = cd.DigitalZoomRectangle;
			cd.DigitalZoomRectangle = CalculateZoomRegion(video, rect, cd);
			if (cd.DigitalZoomPreviousRectangle == cd.DigitalZoomRectangle)
			{
				return;
			}
			DoDigitalZoomLive(video, rect, cd);
		}

		/// <summary>
		/// PTZ-driven variant. The region is computed from the command, and the stored result is
		/// what gets applied.
		/// </summary>
		protected void LiveVideoDigitalZoom(Video video, PtzCommand ptzCommand, Rectangle rect)
		{
			CameraData cd = GetCameraData(video);
			cd.DigitalZoomPreviousRectangle = cd.DigitalZoomRectangle;
			cd.DigitalZoomRectangle = CalculateZoomRegion(video, ptzCommand, cd);
			if (cd.DigitalZoomPreviousRectangle == cd.DigitalZoomRectangle)
			{
				return;
			}
			DoDigitalZoomLive(video, cd.DigitalZoomRectangle, cd);
		}



		protected void LiveVideoDigitalZoom(Video video, PtzCommand ptzCommand)
		{
			LiveVideoDigitalZoom(video, ptzCommand, Rectangle.Empty);
		}

		/// <summary>
		/// Reapplies the last PTZ command for live video only. Null or non-live videos are ignored.
		/// </summary>
		protected void LiveVideoDigitalZoom(Video video)
		{
			if (video == null)
			{
				return;
			}
			if (!video.IsLive)
			{
				return;
			}
			CameraData cd = GetCameraData(video);
			LiveVideoDigitalZoom(video, cd.PtzCommandPrevious, Rectangle.Empty);
		}

		protected void DoDigitalZoomLive(Video video, Rectangle rect, CameraData cd)
		{
			// Returns without a call or completion event when there is no live stream handle.
			if (cd.LiveHandle == -1)
			{
				return;
			}
			IntPtr rectContainer = IntPtr.Zero;
			try
			{
				// Converts from the X, Y, width and height form to the left, top, right and bottom
				// form.
				Rect rect1 = new Rect(rect.X, rect.Y, rect.Right, rect.Bottom);
				rectContainer = Marshal.AllocHGlobal(Marshal.SizeOf(rect1));
				Marshal.StructureToPtr(rect1, rectContainer, true);
				uint bEnable = 0; //disabled = 0, enabled = 1
				if (!HikvisionInterop.NET_DVR_RealplaySetDisplayRegion(cd.LiveHandle, bEnable, rectContainer, video.DisplayHandle, true))
				{
					// On failure, the stored region is reset to empty, but completion is still
					// fired below.
					cd.DigitalZoomRectangle = Rectangle.Empty;
					FireLogWarning("SDK call failed NET_DVR_RealplaySetDisplayRegion: " + GetErrorMessage());
				}
				FireCommandVideoCompleted(video, Command.LiveDigitalZoom);
			}
			finally
			{
				// Runs even if marshalling throws, so the unmanaged block is always released.
				Marshal.FreeHGlobal(rectContainer);
			}
		}
		#endregion

		#region Playback Video DigitalZoom
		public override void PlaybackDigitalZoom(Video video, Rectangle rect)
		{
			CameraData cd = GetCameraData(video);
			cd.DigitalZoomPreviousRectangle = cd.DigitalZoomRectangle;
			cd.DigitalZoomRectangle = CalculateZoomRegion(video, rect, cd);
			if (cd.DigitalZoomPreviousRectangle == cd.DigitalZoomRectangle)
			{
				return;
			}
			DoDigitalZoomPlayback(video, rect, cd);
		}

		protected void PlaybackDigitalZoom(Video video, PtzCommand ptzCommand, Rectangle rect)
		{
			CameraData cd = GetCameraData(video);
			cd.DigitalZoomPreviousRectangle = cd.DigitalZoomRectangle;
			cd.DigitalZoomRectangle = CalculateZoomRegion(video, ptzCommand, cd);
			if (cd.DigitalZoomPreviousRectangle == cd.DigitalZoomRectangle)
			{
				return;
			}
			DoDigitalZoomPlayback(video, cd.DigitalZoomRectangle, cd);
		}

		/// <summary>
		/// Playback counterpart of the live reapply: only non-live videos are handled.
		/// </summary>
		protected void PlaybackDigitalZoom(Video video)
		{
			if (video == null)
			{
				return;
			}
			if (video.IsLive)
			{
				return;
			}
			CameraData cd = GetCameraData(video);
			PlaybackDigitalZoom(video, cd.PtzCommandPrevious, Rectangle.Empty);
		}

		protected void PlaybackDigitalZoom(Video video, PtzCommand ptzCommand)
		{
			PlaybackDigitalZoom(video, ptzCommand, Rectangle.Empty);
		}

		protected void DoDigitalZoomPlayback(Video video, Rectangle rect, CameraData cd)
		{
			// Local-file playback goes through DoDigitalZoomPlayCtrl. Execution then continues, so
			// the SDK call below also runs if a playback handle exists.
			if (video.IsLocalFilePlayback)
			{
				DoDigitalZoomPlayCtrl(video, rect, cd);
			}
			if (cd.PlaybackHandle == -1)
			{
				return;
			}
			IntPtr rectContainer = IntPtr.Zero;
			try
			{
				Rect rect1 = new Rect(rect.X, rect.Y, rect.Right, rect.Bottom);
				rectContainer = Marshal.AllocHGlobal(Marshal.SizeOf(rect1));
				Marshal.StructureToPtr(rect1, rectContainer, true);
				uint bEnable = 0; //disabled = 0, enabled = 1
				if (!HikvisionInterop.NET_DVR_PlayBackSetDisplayRegion(cd.PlaybackHandle, bEnable, rectContainer, video.DisplayHandle, true))
				{
					// As in the live path, a failed SDK call clears the stored region before
					// completion is reported.
					cd.DigitalZoomRectangle = Rectangle.Empty;
					FireLogWarning("SDK call failed NET_DVR_PlayBackSetDisplayRegion: " + GetErrorMessage());
				}
				FireCommandVideoCompleted(video, Command.PlaybackDigitalZoom);
			}
			finally
			{
				Marshal.FreeHGlobal(rectContainer);
			}
		}
		#endregion
	}
}
