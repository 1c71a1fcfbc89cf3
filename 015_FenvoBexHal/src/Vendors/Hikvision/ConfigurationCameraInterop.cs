/*
 * Holds the configuration structures for one Hikvision camera channel, covering recording,
 * compression, picture, timelapse, text overlay, PTZ, capability, PoE and analytics data, and
 * exposes them as fields and properties. Recording settings are derived on each read from the
 * compression config's record parameters. Resolution and quality are parsed into enums, frame rate
 * is looked up in a code table that the channel constructor fills, and bitrate is decoded either
 * from a flagged raw value or from a code table. The record properties read and write whatever
 * record object DvrRecord holds, so one must be assigned before they are used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
	/// <summary>
	/// Exposes protocol features specific to Hikvision cameras.
    /// Configuration class that encapsulates a handful of RPC calls that are specific to Hikvison cameras, and common to all generations (Tvr40, Tvr60, Tvr50 etc)
	/// </summary>
	[Serializable]
	public class ConfigurationCameraInterop
	{
		#region Fields
        public const int MAX_LENGTH = 32;
		
        /// <summary>
		/// The _DVR record
		/// </summary>
		protected INET_DVR_RECORD				_dvrRecord;

        /// <summary>
        /// The _compression config
        /// </summary>
        protected INET_DVR_COMPRESSIONCFG		_compressionConfig;

        /// <summary>
        /// The _picture config
        /// </summary>
        protected INET_DVR_PICCFG				_pictureConfig;
		
        /// <summary>
        /// The configuration TVR40 timelapse
        /// </summary>
        protected NET_DVR_COMPRESSIONCFG_TIMELAPSE _tvr40TimelapseConfig;
		
        /// <summary>
        /// The configuration text overlay
        /// </summary>
        protected List<CameraTextOverlay>       _textOverlayConfig;
        /// <summary>
        /// The PTZ configuration
        /// </summary>
        public INET_DVR_DECODERCFG              PtzConfiguration;
        /// <summary>
        /// We need to know if the camera is an IP camera, amongst other manufacturer specific details
        /// </summary>
        public bool IsIPCamera;
        /// <summary>
        /// For specific details of vendors
        /// </summary>
        public int ManufacturerType;
        /// <summary>
        /// For getting specific details from Hikvision IP cameras
        /// </summary>
        public NET_DVR_COMPRESSIONCFG_ABILITY_V30 CompressionAbility;
        /// <summary>
        /// The _configuration information
        /// </summary>
        protected ConfigurationDeviceInterop    _configurationInfo;
        /// <summary>
        /// This field is public, so callers can write it directly; LastErrorCode only reads it.
        /// </summary>
        public uint _lastErrorCode;
		/// <summary>
		/// The channel index
		/// </summary>
		protected int	_channelIndex;
		
        /// <summary>
        /// The configuration video input effect
        /// </summary>
        public NET_DVR_VIDEO_INPUT_EFFECT VideoInputEffect;
        public bool IsEncoderCamera;
        public VideoPicAbility IPCameraAbility;
		#region Capture configuration fields
        public NET_DVR_JPEG_CAPTURE_CFG OSDCaptureConfig;
        public NET_DVR_COMPRESSIONCFG_ABILITY PicCaptureAbility;
		#endregion
        #region Fields only for the IPCamera
        public NET_MV_IPC_SPECIAL_FUNC_CFG VideoAdjustmentConfig;
        public NET_MV_IPC_DEV_INFO CameraInfo;
        #endregion
        #region PoE fields for the IPDome and QuickMount cameras
        public NET_DVR_POE_CHANNEL_ADD_MODE PoEAddMode;
        public int PoEPortNumber;
        #endregion
        public bool IsPanoramicCamera;
        public NET_DVR_VCA_DETION_CFG VcaConfig;
		#endregion

		#region Constructors
		/// <summary>
		/// Only the overlay list is created here. The frame-rate table stays empty, so GetFramerate
		/// returns 30 for every code, and ChannelNumber is 0.
		/// </summary>
		public ConfigurationCameraInterop()
		{
			_textOverlayConfig				= new List<CameraTextOverlay>();
		}

        public ConfigurationCameraInterop(ConfigurationDeviceInterop theConfigurationInfo, int theChannelIndex)
		{
			_configurationInfo		= theConfigurationInfo;
			_channelIndex			= theChannelIndex;
            // Maps a device frame-rate code to frames per second. For example, code 0 gives 30 and
            // code 14 gives 15. Codes 1 to 4 are not listed and fall back to 30 in GetFramerate.
            framerateValueReturnedFromDevice.Add(0, 30);
            framerateValueReturnedFromDevice.Add(5, 1);
            framerateValueReturnedFromDevice.Add(6, 2);
            framerateValueReturnedFromDevice.Add(7, 4);
            framerateValueReturnedFromDevice.Add(8, 6);
            framerateValueReturnedFromDevice.Add(9, 8);
            framerateValueReturnedFromDevice.Add(10, 10);
            framerateValueReturnedFromDevice.Add(11, 12);
            framerateValueReturnedFromDevice.Add(12, 16);
            framerateValueReturnedFromDevice.Add(13, 20);
            framerateValueReturnedFromDevice.Add(14, 15);
            framerateValueReturnedFromDevice.Add(15, 18);
            framerateValueReturnedFromDevice.Add(16, 22);

            // Creating the list here keeps TextOverlayConfig non-null unless a caller assigns null
            // through its setter.
            _textOverlayConfig = new List<CameraTextOverlay>();
		}
		#endregion

		#region Properties

        /// <summary>
        /// Resolution, Quality, Framerate and Bitrate are recomputed from CompressionConfig on
        /// every read, so they fail until a compression config is assigned.
        /// </summary>
        public RecordResolutionCodeEnum Resolution
        {
            get { return GetResolution(); }
        }

        public RecordQualityCodeEnum Quality
        {
            get { return GetQuality(); }
        }

        public int Framerate
        {
            get { return GetFramerate(); }
        }

        public int Bitrate
        {
            get { return GetBitRate(); }
        }

        public bool Enabled { get { return _enabled; } set { _enabled = value; } }
        private bool _enabled;

        /// <summary>
        /// Scans the first AbilityNumber entries and returns NodeNumber from the first entry whose
        /// AbilityType is 0. For example, entries of type 1, 0, 2 with NodeNumber 2 on the second
        /// entry return 2. It returns 0 if no entry matches.
        /// </summary>
        public int GetNumberOfSupportedStreams()
        {
            for (int i = 0; i < CompressionAbility.AbilityNumber; i++)
            {
                if (CompressionAbility.Abilities[i].AbilityType == 0) return (int)CompressionAbility.Abilities[i].NodeNumber;
            }
            return 0;
        }

        /// <summary>
        /// This initializer runs before the constructor body, so the table exists when the
        /// constructor adds to it. Adding an existing key would throw.
        /// </summary>
        protected Dictionary<int, int> framerateValueReturnedFromDevice = new Dictionary<int, int>();
        /// <summary>
        /// Indexed directly by the device bitrate code: codes 0 and 1 give 0, code 7 gives 128 and
        /// code 23 gives 2048. A code above 23 throws IndexOutOfRangeException.
        /// </summary>
        private int[] bitrateInKbps = new int[] { 0, 0, 32, 48, 64, 80, 96, 128, 160, 192, 224, 256, 320, 384, 448, 512, 640, 768, 896, 1024, 1280, 1536, 1792, 2048 };

        private RecordQualityCodeEnum GetQuality()
        {
            try
            {
                Type enumType = typeof(RecordQualityCodeEnum);
                byte recordQuality = _compressionConfig.GetRecordParam().GetPicQuality();
                // Enum.Parse accepts the byte as a numeric string, so a value such as 2 becomes
                // enum value 2 even when no member has that value. The catch below rethrows a
                // plain Exception carrying only the original's text.
                return (RecordQualityCodeEnum)Enum.Parse(enumType, recordQuality.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        private RecordResolutionCodeEnum GetResolution()
        {
            try
            {
                Type enumType = typeof(RecordResolutionCodeEnum);
                byte resolution = _compressionConfig.GetRecordParam().GetResolution();
                return (RecordResolutionCodeEnum)(Enum.Parse(enumType, resolution.ToString()));
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// Reads the frame-rate code and looks it up in the table. A code missing from the table,
        /// for example 3, yields 30.
        /// </summary>
        private int GetFramerate()
        {
            if (framerateValueReturnedFromDevice.ContainsKey(Convert.ToInt32(_compressionConfig.GetRecordParam().GetVideoFrameRate()))) return framerateValueReturnedFromDevice[Convert.ToInt32(_compressionConfig.GetRecordParam().GetVideoFrameRate())];
            else return 30;
        }

        /// <summary>
        /// If the top bit is set, that bit is removed and the remainder is divided by 1024. For
        /// example, 0x80000000 plus 2,097,152 gives 2048. Otherwise the value is treated as an
        /// index into bitrateInKbps.
        /// </summary>
        private int GetBitRate()
        {
            UInt32 msb = 0x80000000;
            int bitrate = 0;
            if ((_compressionConfig.GetRecordParam().GetVideoBitrate() & msb) > 0)
                bitrate = (int)((_compressionConfig.GetRecordParam().GetVideoBitrate() - msb)) / 1024;
            else
                bitrate = bitrateInKbps[Convert.ToInt32(_compressionConfig.GetRecordParam().GetVideoBitrate())];
            return bitrate;
        }
 
		/// <summary>
        /// Sets the name of the _channel.
        /// </summary>
        /// <param name="theName">The _the name.</param>
        public void SetChannelName(string theName)
        {
            // PictureConfig has to be assigned first. GetChannelName instead returns an empty
            // string when none is set.
            _pictureConfig.ChannelName = theName;
        }

        public string GetChannelName()
        {
            if(_pictureConfig != null) return _pictureConfig.ChannelName;
            return string.Empty;
        }

        public uint LastErrorCode
        {
            get { return _lastErrorCode; }
        }

        public List<CameraTextOverlay> TextOverlayConfig
		{
			get { return _textOverlayConfig; }
			set { _textOverlayConfig = value; }
		}

        /// <summary>
        /// RecordTime and the record properties after it forward to the object in DvrRecord, so
        /// replacing that object changes what they read and write.
        /// </summary>
        public virtual uint RecordTime
        {
            get { return _dvrRecord.GetRecordTime(); }
            set { _dvrRecord.SetRecordTime(value); }
        }

        public virtual uint PreRecordTime
        {
            get { return _dvrRecord.GetPreRecordTime(); }
            set { _dvrRecord.SetPreRecordTime(value); }
        }

        public virtual uint Record
        {
            get { return _dvrRecord.GetRecord(); }
            set { _dvrRecord.SetRecord(value); }
        }

        public bool RecordSecondaryStream
        {
            get { return _dvrRecord.GetSecondaryStreamEnabled(); }
            set { _dvrRecord.SetSecondaryStreamEnabled(value); }
        }
        public int RecorderDuration
        {
            get { return _dvrRecord.GetRecorderDuration(); }
            set { _dvrRecord.SetRecorderDuration(value); }
        }

        public bool IsRedundant
        {
            get { return _dvrRecord.GetIsRedundant(); }
            set { _dvrRecord.SetIsRedundant(value); }
        }

        public bool IsRecordAudio
        {
            get { return _dvrRecord.GetRecordAudio(); }
            set { _dvrRecord.SetRecordAudio(value); }
        }

        public virtual INET_DVR_RECORD DvrRecord
        {
            get { return _dvrRecord; }
            set { _dvrRecord = value; }
        }

        public virtual INET_DVR_COMPRESSIONCFG CompressionConfig
		{
			get { return _compressionConfig; }
			set { _compressionConfig = value; }
		}

        public virtual INET_DVR_PICCFG PictureConfig
        {
            get { return _pictureConfig; }
            set { _pictureConfig = value; }
        }

        public virtual NET_DVR_COMPRESSIONCFG_TIMELAPSE Tvr40TimelapseConfig
		{
			get { return _tvr40TimelapseConfig; }
			set { _tvr40TimelapseConfig = value; }
		}
		
		/// <summary>
		/// Returns the index given to the channel constructor, or 0 after the default constructor.
		/// </summary>
		public int ChannelNumber { get { return _channelIndex; } }
		#endregion
    }
}
