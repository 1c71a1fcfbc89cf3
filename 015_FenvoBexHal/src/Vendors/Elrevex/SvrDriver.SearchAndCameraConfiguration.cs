using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Management;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using FenvoBex.Hal.Vendors.Elrevex.LnrApi;
using static FenvoBex.Hal.Vendors.Elrevex.ConfigurationUtil;

namespace FenvoBex.Hal.Vendors.Elrevex
{
	public partial class SvrDriver : DeviceDriver, IDisposable
	{
		#region Methods

		// LOCK ON THIS!!

		private int DoSearchForEventsData()
		{
			if (_searchRequest == null)
			{
				return -1;
			}

			int response = 0;

			// Format time of request for native call's expected format.
			DateTime startUtc = _searchRequest.FromDate.ToUniversalTime();
			// Requests earlier than _baseTime are clamped to it, and the end is clamped to the
			// current UTC time, so the native call never gets a range outside those bounds.
			if (startUtc < _baseTime)
			{
				startUtc = _baseTime;
			}
			string startTimeAsString = startUtc.ToString(DateTimeFormatForSearch);

			DateTime endUtc = _searchRequest.ToDate.ToUniversalTime();
			if (endUtc > DateTime.UtcNow)
			{
				endUtc = DateTime.UtcNow;
			}
			string endTimeAsString = endUtc.ToString(DateTimeFormatForSearch);

			// Build channel Id's for search request cameras.
			int[] channelIds = new int[_searchRequest.CameraNumbers.Count];
			// channelIds is sized to the number of requested cameras, but only cameras that are
			// found get written; unmatched numbers leave trailing zeros in the array, and the full
			// length is still passed to the native call.
			GetCameraDataForSearchRequest(channelIds);

			// Construct callback.
			if (_delegateSeachResultsRetrieved == null)
			{
				// The delegate is kept in a field so it stays referenced while native code may
				// still invoke it; a delegate held only by a local could be collected while native
				// code still holds its pointer.
				_delegateSeachResultsRetrieved = new SvrInterop.HistoricalEventCallbackCallbackDelegate(Svr_SearchResultsRetrieved);
			}

			if (this.Device.IsConnected)
			{
				// SDK Native libraries have threading issues. Perform all calls to native
				// code from a single dedicated thread, using lock here should do it, but
				// also segregate by using background thread.

				ThreadStart threadStart = new ThreadStart(() =>
					{
						// For a corrupted-index search the start time is passed as null, so only
						// the end bound constrains the native search.
						if (_isSearchInitiatedDueToCorruptedIndex)
						{
							response = SvrInterop.SearchHistoricalEvents(_connectionPointer, channelIds, channelIds.Length,
								null, endTimeAsString, _delegateSeachResultsRetrieved);
						}
						else
						{
							response = SvrInterop.SearchHistoricalEvents(_connectionPointer, channelIds, channelIds.Length,
								startTimeAsString, endTimeAsString, _delegateSeachResultsRetrieved);
						}
					});
				Thread thread = new Thread(threadStart);
				thread.IsBackground = true;

				thread.Start();
				// Join blocks until the native search returns, so the response read below is the
				// value the background thread set, not the initial 0.
				thread.Join();	// Make it synchronous!

				return response;
			}
			else
			{
				// Return error.
				return -1;
			}
		}

		// LOCK ON THIS!!

		private int DoSearchForRecordedData()
		{
			int response = 0;
			
			// Format time of request for native call's expected format.
			DateTime startUtc = _searchRequest.FromDate.ToUniversalTime();
			if (startUtc < _baseTime)
			{
				startUtc = _baseTime;
			}
			string startTimeAsString = startUtc.ToString(DateTimeFormatForSearch);

			DateTime endUtc = _searchRequest.ToDate.ToUniversalTime();
			if (endUtc > DateTime.UtcNow)
			{
				endUtc = DateTime.UtcNow;
			}
			string endTimeAsString = endUtc.ToString(DateTimeFormatForSearch);

			// Build channel Id's for search cameras.
			int[] channelIds = new int[_searchRequest.CameraNumbers.Count];
			GetCameraDataForSearchRequest(channelIds);
			
			// Construct callback.
			if (_delegateSegmentResultsRetrieved == null)
			{
				_delegateSegmentResultsRetrieved = new SvrInterop.GapMapStatusCallbackDelegate(Svr_SegmentResultsRetrieved);
			}

			if (this.Device.IsConnected)
			{
				// SDK Native libraries have threading issues. Perform all calls to native
				// code from a single dedicated thread, using lock here should do it, but
				// also segregate by using background thread.

				ThreadStart threadStart = new ThreadStart(() =>
					{
						response = SvrInterop.GetGapMaps(_connectionPointer, channelIds, channelIds.Length,
							startTimeAsString, endTimeAsString, 0, _delegateSegmentResultsRetrieved);
					});
				Thread thread = new Thread(threadStart);
				thread.IsBackground = true;
				thread.Start();

				// As in the events search, Join blocks until GetGapMaps returns, so response is the
				// value the background thread set; segment results arrive through the callback.
				thread.Join();	// Make it synchronous!
				return response;
			}
			else
			{
				// Return error.
				return -1;
			}
		}

		/// <summary>
		/// Fills channelIds in request order. Each camera number is looked up first among the
		/// device's own cameras and then among each encoder's cameras, stopping at the first match.
		/// </summary>
		private void GetCameraDataForSearchRequest(int[] channelIds)
		{
			int index = 0;
			bool cameraFound;	// For speed break when found.

			// For each camera to search...
			// ... get camera data...
			// ... then get channel id from camera data,

			// This is only a little cumbersome because some cameras are connected to encoders.
			foreach (int number in _searchRequest.CameraNumbers)
			{
				cameraFound = false;
				GetCameraDataForChannelIds(channelIds, ref index, number, this.Device.Cameras, ref cameraFound);
				if (!cameraFound)
				{
					// Check for encoder cameras.
					foreach(Encoder encoder in this.Device.Encoders)
					{
						GetCameraDataForChannelIds(channelIds, ref index, number, encoder.Cameras, ref cameraFound);
						if (cameraFound)
						{
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// On a match this writes one channel id at the current index, advances the index, and sets
		/// cameraFound. With no match it leaves all three untouched, which lets the caller try the
		/// next camera list.
		/// </summary>
		private void GetCameraDataForChannelIds(int[] channelIds, ref int index, int cameraNumber, List<Camera> cameras, ref bool cameraFound)
		{
			foreach (Camera camera in cameras)
			{
				if (camera.Number == cameraNumber)
				{
					channelIds[index] = GetCameraData(camera).ChannelId;
					index++;
					cameraFound = true;
					break;
				}
			}
		}

		#endregion // Methods

		#region Camera Configuration Methods

		public override Form ConfigurationCameraGetUi(Camera camera)
		{
			// Construct specific configure UI based on device type (input, output, audio, authentication, etc).
			CameraData cameraData = GetCameraData(camera);
			_configurationCameraUiControl = new SvrCameraConfigurationUi(this, cameraData, CameraIpGetManufacturerInfoList());
			FormCameraConfiguration configurationForm = new FormCameraConfiguration(this, camera);

			// Always include the "control" UI, which is just typically an atomic view
			configurationForm.ConfigurationControl = _configurationCameraUiControl;

			configurationForm.Text = camera.Title;

			return configurationForm;
		}

		public override void ConfigurationCameraRetrieve(Camera camera)
		{
			if (!IsConnected)
			{
				throw new Exception("Connection not established");
			}

			CameraData cameraData = GetCameraData(camera);
			if (cameraData == null)
			{
				throw new Exception(string.Format("No CameraData found for camera ({0})",
					camera.Title));
			}

			// The native configuration call runs on a background MTA thread, so this method
			// returns at once. The result is reported only through
			// FireConfigurationCameraRetrieved, or through FireException when the returned XML is
			// empty or cannot be parsed.
			Thread thread = new Thread(new ThreadStart(() =>
				{
					try
					{
						string xml = SvrInterop.CallGetConfig2(_connectionPointer, cameraData.ChannelId);
						if (string.IsNullOrEmpty(xml))
						{
							FireException(new Exception("Unable to retrieve camera configuration!"));
							return;
						}
						camera.Settings = xml;

						// Simple parse for UI
						ConfigurationCameraParseXml(xml);

						FireConfigurationCameraRetrieved(cameraData.Camera);
					}
					catch (Exception exception)
					{
						FireException(exception);
					}
				}));
			thread.SetApartmentState(ApartmentState.MTA);
			thread.IsBackground = true;
			thread.Start();
		}

		private void ConfigurationCameraParseXml(string xml)
		{
			using (StringReader reader = new StringReader(xml))
			{
				XmlSerializer serializer = new XmlSerializer(typeof(Channel));
				Channel channel = serializer.Deserialize(reader) as Channel;

				// Handles unknown elements.
				ConfigurationCameraParse(xml, channel);
			}
		}

		/// <summary>
		/// Manages generic stuff and more specific things.
		/// </summary>
		/// <param name="xml"></param>
		/// <param name="channel"></param>
		/// <returns></returns>
		private Camera ConfigurationCameraParse(string xml, Channel channel)
		{
			if (channel == null)
			{
				return null;
			}


			if (xml == null)
			{
				xml = ConfigurationCameraGetXml(channel);
			}

			CameraData cameraData = GetCameraDataForChannel(channel);
			cameraData.Channel = channel;
			cameraData.VideoCodec = GetVideoCodecFromSourceType(channel.VideoSource.SourceType);

			// FPS for display. FPS not used in driver itself! 
			int fpsMs = channel.VideoSource.FrameRate != null ? Convert.ToInt32(channel.VideoSource.FrameRate.Value) : 33;	// ms
			cameraData.FpsLive = (fpsMs != 0) ? 1000 / fpsMs : 15;
			fpsMs = channel.Recording.FrameRate != null ? Convert.ToInt32(channel.Recording.FrameRate.Value) : 33;			// ms
			cameraData.FpsRecorded = (fpsMs != 0) ? 1000 / fpsMs : 15;

			Camera camera = cameraData.Camera;
			camera.Type = cameraData.VideoCodec;
			camera.Title = channel.Name.Value;
			// Credentials may have been used for configuration retrieval. 
			camera.UserName = channel.VideoSource.UserName;
			camera.Password = channel.VideoSource.Password;
			// int.Parse throws if Port is missing or not numeric, which aborts the rest of the
			// parse.
			camera.Port = int.Parse(channel.VideoSource.Port);
			camera.Address = channel.VideoSource.Address;
			camera.Manufacturer = GetManufacturerFromSourceType(channel.VideoSource.SourceType);
			camera.Model = GetModelFromSourceType(channel.VideoSource.SourceType);
			camera.IsIpCamera = true;
			camera.Settings = xml;
			camera.SettingsObject = channel;	// For convenience
			camera.Codec = VideoCodecConverter.GetVideoCodec(cameraData.VideoCodec);

			// Video standard (PAL, NTSC) is had on the camera's video source.
			camera.VideoStandard = (VideoStandard)channel.VideoSource.VideoStandard;

			// Direct value, not a nested element.
			if (channel.VideoSource.Rotation != null)
			{
				camera.Rotation = int.Parse(channel.VideoSource.Rotation);
			}

			ParseRoiMotionDetection(channel, cameraData);
			ParseRoiBrightnessChange(channel, cameraData);
			ParseRoiCameraTampering(channel, cameraData);

			// Construct Camera's Capabilities
			CameraSetCapabilities(cameraData);

			// A channel with an InputNum is treated as an encoder input. It is attached to its
			// encoder and returns early, so it is never added to Device.Cameras and never gets the
			// PTZ check.
			if (IsEncoderCamera(channel))
			{
				// Won't be in global cameras so not added here.
				AddCameraToEncoder(cameraData);
				return camera;
			}
			// Not an encoder camera so...
			if (!this.Device.Cameras.Contains(camera))
			{
				this.Device.Cameras.Add(camera);
			}

			// Ptz Support only applicable to SVR.
			if (this.IsConnected)
			{
				int response = SvrInterop.IsPTZSupportedOnCamera(_connectionPointer, cameraData.ChannelId, null, false);
				// A native return code of 0 is taken to mean PTZ is supported; any other code
				// disables it.
				camera.PtzEnabled = (response == 0);
				camera.Capabilities.SupportsPtz = camera.PtzEnabled;
			}
				
			return camera;
		}

		/// <summary>
		/// A camera is matched by channel ID, never by channel number. If no match exists, a new
		/// camera is created, numbered from the current camera total, and registered in
		/// _cameraData.
		/// </summary>
		private CameraData GetCameraDataForChannel(Channel channel)
		{
			CameraData cameraData = GetCameraDataByChannelId(channel.ID);	// channel ID.
			if (cameraData != null)
			{
				return cameraData;
			}

			// Not found so create new.
			cameraData = new CameraData(this);
			cameraData.ChannelId = channel.ID;	// Channel "ID", not "Number".
			cameraData.Camera = GetCameraForChannel(channel);	// May return null.
			if (cameraData.Camera == null)
			{
				cameraData.Camera = new Camera();
				cameraData.Camera.IsVisible = true;
				cameraData.Camera.IsOnline = true;
				cameraData.Camera.Device = this.Device;
				// What camera number is next?...
				cameraData.Camera.Number = GetTotalCamerasInDevice();
			}
			_cameraData.Add(cameraData.Camera, cameraData);
			return cameraData;
		}

		private Camera GetCameraForChannel(Channel channel)
		{
			CameraData cameraData = GetCameraDataByChannelId(channel.ID);
			if (cameraData != null)
			{
				return cameraData.Camera;
			}

			// None found.
			Channel existingChannel;
			// This is the fallback when no CameraData is registered: it matches a camera whose
			// stored SettingsObject is a Channel with the same ID.
			foreach (Camera camera in Device.Cameras)
			{
				if (null != camera.SettingsObject)
				{
					existingChannel = camera.SettingsObject as Channel;	// good, because derived struct compiled as separate asm from interop class in Settings.
					if (existingChannel.ID == channel.ID)
					{
						return camera;
					}
				}
			}
			return null;
		}

		private bool IsEncoderCamera(Channel channel)
		{
			return (channel.VideoSource.InputNum != null);
		}

		/// <summary>
		/// A fresh RoiSettings is always assigned, even when the channel has no such condition, so
		/// any region settings left from an earlier parse are cleared.
		/// </summary>
		private void ParseRoiMotionDetection(Channel channel, CameraData cameraData)
		{
			RoiSettings roiSettings = new RoiSettings();
			cameraData.RoiMotionDetection = roiSettings;

			ConditionType condition = EventConditionRoiMotionDetectionGet(channel);
			if (condition == null)
			{
				return;
			}
			ParseRoiSettings(condition, roiSettings);
		}

		private void ParseRoiBrightnessChange(Channel channel, CameraData cameraData)
		{
			RoiSettings roiSettings = new RoiSettings();
			cameraData.RoiBrightnessChange = roiSettings;

			ConditionType condition = EventConditionRoiBrightnessChangeGet(channel);
			if (condition == null)
			{
				return;
			}
			ParseRoiSettings(condition, roiSettings);
		}

		private void ParseRoiCameraTampering(Channel channel, CameraData cameraData)
		{
			RoiSettings roiSettings = new RoiSettings();
			cameraData.RoiCameraTampering = roiSettings;

			ConditionType condition = EventConditionRoiCameraTamperingGet(channel);
			if (condition == null)
			{
				return;
			}
			ParseRoiSettings(condition, roiSettings);
		}

		/// <summary>
		/// GenerateAlarm, IVServerId and ProcessorId are read with .Value and must be present.
		/// ProcessorConfig and InstanceId are optional.
		/// </summary>
		private void ParseRoiSettings(ConditionType condition, RoiSettings roiSettings)
		{
			roiSettings.ConditionId = condition.ID;
			roiSettings.GenerateAlarm = condition.GenerateAlarm.Value;
			roiSettings.EventMode = condition.EventMode;
			roiSettings.ScheduleId = condition.TzId;
			roiSettings.ServerId = condition.IVServerId.Value;
			roiSettings.ProcessorId = condition.ProcessorId.Value;

			roiSettings.GenerateAlarm = (condition.GenerateAlarm != null) ? condition.GenerateAlarm.Value : false;
			roiSettings.EventMode = condition.EventMode;

			// More optional items...

			if (condition.ProcessorConfig == null)
			{
				return;
			}
			if (condition.ProcessorConfig.InstanceId != null)
			{
				roiSettings.InstanceId = condition.ProcessorConfig.InstanceId.Value;
			}

			ParseParamGroup(roiSettings, condition);
		}

		private void ParseParamGroup(RoiSettings roiSettings, ConditionType condition)
		{
			if (condition.ProcessorConfig.Text == null)
			{
				return;
			}
			// Assume only one child in group.
			string xml = condition.ProcessorConfig.Text[0];

			LnrApi.ParamGroup paramGroup;
			XmlSerializer serializer = new XmlSerializer(typeof(LnrApi.ParamGroup));
			using (StringReader reader = new StringReader(xml))
			{
				paramGroup = serializer.Deserialize(reader) as LnrApi.ParamGroup;
			}
			if (paramGroup.Param == null)
			{
				return;
			}

			foreach (SaParameterType param in paramGroup.Param)
			{
				ParseParamGroupParam(roiSettings, param);
			}
		}

		private void ParseParamGroupParam(RoiSettings roiSettings, SaParameterType param)
		{
			// A parameter is taken only when both its name and its concrete type match. Parameters
			// with unrecognised names or types are skipped silently.
			if (param.name == "ROI" && param is MultiPolygonParamType)
			{
				// <ParameterNode xsi:type="MultiPolygonParamType" showIcon="false" showLabel="false" valueModified="false">
				//   <name xsi:type="xsd:string">ROI</name>
				//   <blankParam xsi:type="xsd:boolean">false</blankParam>
				//   <persistent xsi:type="xsd:boolean">true</persistent>
				//   <svg width="300" height="200" xmlns="http://www.w3.org/2000/svg" version="1.1">
				//     <polygon fill="red" opacity="0.3" id="button1" points="31,31 60,38 51,0 12,34 " class="ROI">
				//       <title>Region 1</title>
				//     </polygon>
				//     <polygon fill="blue" opacity="0.30000001192092896" id="button1" points="127,45 94,180 143,36 207,0 " class="ROI">
				//       <title>Region 2</title>
				//     </polygon>
				//   </svg>
				//   <minPolyCount>1</minPolyCount>
				//   <maxPolyCount>12</maxPolyCount>
				// </ParameterNode>

				MultiPolygonParamType multiPolygonParam = param as MultiPolygonParamType;
				// With no svg or no polygons this yields an empty array rather than null. Each
				// entry keeps the raw SVG points string, for example "31,31 60,38 51,0 12,34 ".
				int polygonsCount = (multiPolygonParam.svg != null && multiPolygonParam.svg.polygon != null) ? multiPolygonParam.svg.polygon.Length : 0;
				roiSettings.Polygons = new string[polygonsCount];
				for (int index = 0; index < polygonsCount; index++)
				{
					roiSettings.Polygons[index] = multiPolygonParam.svg.polygon[index].points;
				}
			}
			else if (param.name == "Threshold" && param is IntegerParamType)
			{
				// <ParameterNode xsi:type="IntegerParamType" showIcon="false" showLabel="false" valueModified="false">
				//   <name xsi:type="xsd:string">Threshold</name>
				//   <blankParam xsi:type="xsd:boolean">false</blankParam>
				//   <persistent xsi:type="xsd:boolean">true</persistent>
				//   <value xsi:type="xsd:int">50</value>
				// </ParameterNode>

				IntegerParamType intParam = param as IntegerParamType;
				roiSettings.Threshold = Convert.ToString(intParam.value);
			}
			else if (param.name == "Direction" && param is IntegerParamType)
			{
				// <ParameterNode xsi:type="IntegerParamType" showIcon="false" showLabel="false" valueModified="false">
				//   <name xsi:type="xsd:string">Direction</name>
				//   <blankParam xsi:type="xsd:boolean">false</blankParam>
				//   <persistent xsi:type="xsd:boolean">true</persistent>
				//   <value xsi:type="xsd:int">0</value>
				// </ParameterNode>

				IntegerParamType intParam = param as IntegerParamType;
				roiSettings.Direction = Convert.ToString(intParam.value);
			}
			else if (param.name == "Duration" && param is IntegerParamType)
			{
				// <ParameterNode xsi:type="IntegerParamType" showIcon="false" showLabel="false" valueModified="false">
				//   <name xsi:type="xsd:string">Duration</name>
				//   <blankParam xsi:type="xsd:boolean">false</blankParam>
				//   <persistent xsi:type="xsd:boolean">true</persistent>
				//   <value xsi:type="xsd:int">0</value>
				// </ParameterNode>

				IntegerParamType intParam = param as IntegerParamType;
				roiSettings.Duration = Convert.ToString(intParam.value);
			}
		}
		
		#endregion // Configuration Camera Methods

		#region Camera Specific Status 

		/// <summary>
		/// Queries the channel's status and raises CameraStatusChanged with its camera data.
		/// </summary>
		public void GetCameraStatus(int channelId)
		{
			GetStatusCamera(channelId);
			FireCameraStatusChanged(GetCameraDataByChannelId(channelId));
		}

		public void GetStatusCamera(int channelId)
		{
			IntPtr ptrStatusInfo = IntPtr.Zero;
			string statusInfo = string.Empty;

			// The status query runs on its own thread so that a native call that never returns
			// cannot block the caller.
			Thread thread = new Thread(new ThreadStart(() =>
				{
					// Blocking indefinately, app crashes!
					GetDeviceStatusInfo(channelId, out ptrStatusInfo, out statusInfo);
				}));
			thread.IsBackground = true;
			thread.Start();

			// Interop bug cannot use lock, must have timeout.
			thread.Join(3000);
		}

		private void GetDeviceStatusInfo(int channelId, out IntPtr ptrStatusInfo, out string statusInfo)
		{
			ptrStatusInfo = IntPtr.Zero;
			statusInfo = string.Empty;
			int result = SvrInterop.GetDeviceStatusInfo(_connectionPointer, channelId, null, ref ptrStatusInfo, false);
			// A negative result is reported as an exception event, but execution continues, so any
			// status text that was returned is still parsed.
			if (result < 0)
			{
				// THIS DOES NOT MEAN THE CAMERA IS KAPUT!! It just means it is not yet up!
				FireException(new Exception(string.Format("Couldn't get camera status for camera channel {0}",
					channelId)));
			}
			if (ptrStatusInfo == IntPtr.Zero)
			{
				return;
			}

			statusInfo = Marshal.PtrToStringAnsi(ptrStatusInfo);
			// The native buffer is copied to a managed string before it is freed, and the pointer
			// is reset to zero so the freed buffer cannot be used again.
			Marshal.FreeCoTaskMem(ptrStatusInfo);
			ptrStatusInfo = IntPtr.Zero;

			if (string.IsNullOrEmpty(statusInfo))
			{
				return;
			}

			try
			{
				dynamic jsonCameraStatusInfo = GetJsonObjectFromString(statusInfo);
				// The status is parsed only when the JSON has both ChannelStatus and DeviceId;
				// otherwise it is ignored without a warning.
				if (jsonCameraStatusInfo != null
					&& jsonCameraStatusInfo.ChannelStatus != null
					&& jsonCameraStatusInfo.DeviceId != null)
				{
					ParseStatusCamera(jsonCameraStatusInfo);
				}
			}
			catch (Exception exception)
			{
				FireLogWarning(string.Format("Error parsing status info ({0}) for SVR camera {1}. {2}",
					statusInfo, channelId, exception.Message));
				return;
			}
		}
		#endregion // Camera Specific Status 

	}
}
