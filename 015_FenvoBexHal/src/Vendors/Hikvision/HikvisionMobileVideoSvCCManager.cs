/*
 * Holds configuration state as plain classes of public, mostly nullable fields: alarm output
 * handling, G-sensor handling and limits, primary and cellular discovery settings, per-event
 * triggers and actions, and value thresholds. Most classes pair a field-by-field Copy with an
 * Equals that serializes both objects through ConfigUtilities.GetXML and compares the text. This
 * lets one object be filled from another and later tested against it for differences. The
 * notifications class nests the smaller states, a single parameter state and two lists whose
 * entries its Copy updates by index. The network class adds two change checks, one for its primary
 * discovery fields and one for its cellular ones.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using FenvoBex.Hal.Vendors.Hikvision;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Handling settings for one alarm output. Every field is nullable, so a value that was never
    /// set stays distinct from false or zero.
    /// </summary>
    public class HikvisionMvAlarmHandleState
    {
        public bool? Enable;
        public bool? Buzzer;
        public bool? FaultLed;
        public bool? Relay1;
        public bool? Relay2;
        public int? RelayMode;
        public int? Duration;

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Two states are equal when ConfigUtilities.GetXML produces identical text for both under
        /// this type, compared ordinally and case-sensitively. Passing an object of any other type
        /// throws InvalidCastException at the cast, before any serializing.
        /// </summary>
        public override bool Equals(object obj)
        {
            HikvisionMvAlarmHandleState pStateRightPaneBasicItems = (HikvisionMvAlarmHandleState)obj;
            string rxml = ConfigUtilities.GetXML(typeof(HikvisionMvAlarmHandleState), pStateRightPaneBasicItems);
            string exml = ConfigUtilities.GetXML(typeof(HikvisionMvAlarmHandleState), this);

            return rxml.Equals(exml);
        }

        /// <summary>
        /// Overwrites all seven fields with the source's values. They are nullable value types, so
        /// the two objects share nothing afterwards. A null source throws NullReferenceException on
        /// the first assignment.
        /// </summary>
        public void Copy(HikvisionMvAlarmHandleState source)
        {
                this.Enable = source.Enable;
                this.Buzzer = source.Buzzer;
                this.FaultLed = source.FaultLed;
                this.Relay1 = source.Relay1;
                this.Relay2 = source.Relay2;
                this.RelayMode = source.RelayMode;
                this.Duration = source.Duration;
        }
    }

    /// <summary>
    /// Enable flag, reaction mode and duration for G-sensor alarm handling. It has no Equals
    /// override, so two instances compared directly are equal only when they are the same object.
    /// </summary>
    public class HikvisionMvGSensorHandleState
    {
        public bool? Enable;
        public int? ReactionMode;
        public int? Duration;

        /// <summary>
        /// Copies the three fields one for one; a null source throws before any of them changes.
        /// </summary>
        public void Copy(HikvisionMvGSensorHandleState source)
        {
            this.Enable = source.Enable;
            this.ReactionMode = source.ReactionMode;
            this.Duration = source.Duration;
        }
    }

    /// <summary>
    /// Per-axis acceleration limits plus flags for what a G-sensor reading should set off. Equality
    /// goes through the same XML comparison as the other state classes.
    /// </summary>
    public class HikvisionMvGSensorParamState
    {
        public int? MaxXAccelerate;
        public int? MaxYAccelerate;
        public int? MaxZAccelerate;
        public bool? IsGMonitor;
        public bool? IsGBuzzer;
        public bool? IsGNotify;
        public bool? IsGTriggerAlm;
        public bool? IsGEmail;

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Same rule as the other XML-based Equals methods: an object of a different type throws at
        /// the cast, and equality means identical serialized text.
        /// </summary>
        public override bool Equals(object obj)
        {
            HikvisionMvGSensorParamState pStateRightPaneBasicItems = (HikvisionMvGSensorParamState)obj;
            string rxml = ConfigUtilities.GetXML(typeof(HikvisionMvGSensorParamState), pStateRightPaneBasicItems);
            string exml = ConfigUtilities.GetXML(typeof(HikvisionMvGSensorParamState), this);

            return rxml.Equals(exml);
        }

        /// <summary>
        /// Copies all eight fields; each is a nullable value type, so nothing is shared with the
        /// source.
        /// </summary>
        public void Copy(HikvisionMvGSensorParamState source)
        {
            this.MaxXAccelerate = source.MaxXAccelerate;
            this.MaxYAccelerate = source.MaxYAccelerate;
            this.MaxZAccelerate = source.MaxZAccelerate;
            this.IsGMonitor = source.IsGMonitor;
            this.IsGBuzzer = source.IsGBuzzer;
            this.IsGNotify = source.IsGNotify;
            this.IsGTriggerAlm = source.IsGTriggerAlm;
            this.IsGEmail = source.IsGEmail;
        }
    }

    /// <summary>
    /// Groups G-sensor and alarm notification state. Its lists start empty, and Copy never adds or
    /// removes entries, so they must be filled before copying into them.
    /// </summary>
    public class HikvisionMvStateDeviceNotifications
    {
        public bool? GSensorEnable;
        /// <summary>
        /// A plain int rather than a nullable one, so it defaults to 0 instead of null.
        /// </summary>
        public int InstallOrientation;
        public List<HikvisionMvAlarmHandleState> AlarmHandle = new List<HikvisionMvAlarmHandleState>();
        public List<HikvisionMvGSensorHandleState> GSensorAlarmHandle = new List<HikvisionMvGSensorHandleState>();
        public HikvisionMvGSensorParamState GSensorParamState = new HikvisionMvGSensorParamState();
        public List<bool> NotificationAlarmStatus = new List<bool>();

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            HikvisionMvStateDeviceNotifications pStateRightPaneBasicItems = (HikvisionMvStateDeviceNotifications)obj;
            string rxml = ConfigUtilities.GetXML(typeof(HikvisionMvStateDeviceNotifications), pStateRightPaneBasicItems);
            string exml = ConfigUtilities.GetXML(typeof(HikvisionMvStateDeviceNotifications), this);

            return rxml.Equals(exml);
        }

        /// <summary>
        /// Copies scalars directly and updates the existing nested objects in place rather than
        /// replacing them. Any references to those entries held elsewhere therefore see the new
        /// values.
        /// </summary>
        public void Copy(HikvisionMvStateDeviceNotifications source)
        {
            this.GSensorEnable = source.GSensorEnable;
            this.InstallOrientation = source.InstallOrientation;

            // The loop bound comes from this object's list and the source is indexed with it, so
            // the source needs at least as many entries. With two entries here and three in the
            // source, indices 0 and 1 are copied and the third is ignored. With two here and one
            // in the source, index 0 is copied and index 1 throws ArgumentOutOfRangeException,
            // leaving a partial copy.
            for (int i = 0; i < this.AlarmHandle.Count; i++)
            {
                this.AlarmHandle[i].Copy(source.AlarmHandle[i]);
            }

            // Same rule as the alarm loop: this list's count drives the walk, and a shorter source
            // list throws partway through.
            for (int j = 0; j < this.GSensorAlarmHandle.Count; j++)
            {
                this.GSensorAlarmHandle[j].Copy(source.GSensorAlarmHandle[j]);
            }

            // Copies into the existing parameter object field by field; a null GSensorParamState
            // on either side throws NullReferenceException.
            this.GSensorParamState.Copy(source.GSensorParamState);

        }
    }

    /// <summary>
    /// Primary and cellular discovery settings. Both change checks below compare fields directly
    /// instead of going through XML.
    /// </summary>
    public class HikvisionMvStateDeviceNetwork
    {
        public string DiscoveryServerIpAddress;
        public string DiscoveryServerName;
        public int? DiscoveryPort;
        public int? DiscoveryPollingTime;
        public MV7000NetworkAlarmServerReturnAddress DiscoveryNetworkType;
        public int? DiscoveryServiceMode;
        public string CellularDiscoveryServerIpAddress;
        public int? CellularDiscoveryPort;
        public int? CellularDiscoveryPollingTime;
        public string CellularDiscoveryReturnAddress;
        public bool? CellularDiscoveryEnabled;

        /// <summary>
        /// Compares the serialized XML of both objects, so the cast throws for any other type.
        /// </summary>
        public override bool Equals(object obj)
        {
            HikvisionMvStateDeviceNetwork deviceObj = (HikvisionMvStateDeviceNetwork)obj;
            string rxml = ConfigUtilities.GetXML(typeof(HikvisionMvStateDeviceNetwork), deviceObj);
            string exml = ConfigUtilities.GetXML(typeof(HikvisionMvStateDeviceNetwork), this);
            return rxml.Equals(exml);
        }

        /// <summary>
        /// Copies all eleven fields in place. Strings are immutable in .NET, so sharing them with
        /// the source has no side effects.
        /// </summary>
        public void Copy(HikvisionMvStateDeviceNetwork source)
        {
            DiscoveryServerIpAddress = source.DiscoveryServerIpAddress;
            DiscoveryServerName = source.DiscoveryServerName;
            DiscoveryPort = source.DiscoveryPort;
            DiscoveryPollingTime = source.DiscoveryPollingTime;
            DiscoveryNetworkType = source.DiscoveryNetworkType;
            DiscoveryServiceMode = source.DiscoveryServiceMode;
            CellularDiscoveryServerIpAddress = source.CellularDiscoveryServerIpAddress;
            CellularDiscoveryPort = source.CellularDiscoveryPort;
            CellularDiscoveryPollingTime = source.CellularDiscoveryPollingTime;
            CellularDiscoveryReturnAddress = source.CellularDiscoveryReturnAddress;
            CellularDiscoveryEnabled = source.CellularDiscoveryEnabled;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Tests the six primary discovery fields in order and returns true at the first
        /// difference. Cellular fields are never read, so a cellular-only edit returns false here.
        /// Strings compare by value. Nullable ints count null against null as equal and null
        /// against 80 as different.
        /// </summary>
        public bool IsStateDiscoveryChanged(object obj)
        {
            HikvisionMvStateDeviceNetwork deviceObj = (HikvisionMvStateDeviceNetwork)obj;
            if (this.DiscoveryServerIpAddress != deviceObj.DiscoveryServerIpAddress)
            { return true; }
            else if (this.DiscoveryServerName != deviceObj.DiscoveryServerName)
            { return true; }
            else if (this.DiscoveryPort != deviceObj.DiscoveryPort)
            { return true; }
            else if ((this.DiscoveryPollingTime != deviceObj.DiscoveryPollingTime))
            { return true; }
            else if (this.DiscoveryNetworkType != deviceObj.DiscoveryNetworkType)
            { return true; }
            else if (this.DiscoveryServiceMode != deviceObj.DiscoveryServiceMode)
            { return true; }

            else
            { return false; }
        }

        /// <summary>
        /// Tests the five cellular fields the same way, stopping at the first difference. Together
        /// with the primary check it covers all eleven fields of the class.
        /// </summary>
        public bool IsStateCellularDiscoveryChanged(object obj)
        {
            HikvisionMvStateDeviceNetwork deviceObj = (HikvisionMvStateDeviceNetwork)obj;
            if (this.CellularDiscoveryServerIpAddress != deviceObj.CellularDiscoveryServerIpAddress)
            { return true; }
            else if (this.CellularDiscoveryPort != deviceObj.CellularDiscoveryPort)
            { return true; }
            else if ((this.CellularDiscoveryPollingTime != deviceObj.CellularDiscoveryPollingTime))
            { return true; }
            else if (this.CellularDiscoveryReturnAddress != deviceObj.CellularDiscoveryReturnAddress)
            { return true; }
            else if (this.CellularDiscoveryEnabled != deviceObj.CellularDiscoveryEnabled)
            { return true; }

            else
            { return false; }
        }
    }

    /// <summary>
    /// One configurable event: its identity, its trigger conditions, and the actions it starts,
    /// such as recording, buzzer, outputs, camera callup, display, messages and media playback.
    /// </summary>
    public class HikvisionMvStateDeviceEvent
    {
        public bool? EventActivated;
        public int? EventId;
        public bool? EventEnabled;
        public string EventName;
        public bool? EventDisableOnStart;
        public int? EventTriggerMaskDuration;
        public int? EventTriggerDelayDuration;
        public int? EventTriggerHoldDuration;
        /// <summary>
        /// Starts at 0, and the trigger flags below start at false rather than null, so a new event
        /// reads them as set values.
        /// </summary>
        public int? EventPriority = 0;
        public int? EventTriggerType;
        public bool? TriggerInputEnabled = false;
        public bool? TriggerSpeedEnabled = false;
        public bool? TriggerImpactEnabled = false;
        public bool? TriggerAccelrationEnabled = false;
        public int? AlarmInputChannel;
        public int? TriggerSpeedValue;

        public bool? TriggerJ1939InputEnabled = false;
        public int? J1939InputType;

        public bool? TriggerGRadiusEnabled = false;
        public int? GRadiusOption;
        /// <summary>
        /// Non-nullable floats, so they default to 0 instead of staying unset like most fields
        /// here.
        /// </summary>
        public float GLocationLatitude;
        public float GLocationLongtitude;
        public int? GRadiusValue;

        public bool? ProtectVideoEnabled;
        public int? PreAlarmDuration;
        public int? PostAlarmDuration;
        public bool? ActivateAlarmFramerate;
        /// <summary>
        /// The 64 is only initial capacity; the list starts with zero entries, so indexing it
        /// before entries are added throws ArgumentOutOfRangeException.
        /// </summary>
        public List<bool> ActivatedEventRecordingCameras = new List<bool>(64);
        public bool? AlarmAudioEnabled;
        public bool? ActivateBuzzerEnabled;
        public int? ActivateBuzzerMode;
        public int? ActivateBuzzerTimeout;
        public bool? ActivateOutputEnabled;

        public bool? ActivateAlarmOut1;
        public bool? ActivateAlarmOut2;
        public int? ActivateOutputMode;
        public int? ActivateOutputTimeout;
        public bool? CameraCallupEnabled;
        public int? CameraCallupMode;
        public int? CameraCallupTimeout;
        public int? MultiplexDisplay;
        public bool? CycleDisplayEnabled;
        /// <summary>
        /// Same as the recording camera list: capacity 64 but no entries until some are added.
        /// </summary>
        public List<bool> CycleDisplayCameras = new List<bool>(64);
        public bool? ShutdownDvrEnabled;
        public bool? ShutDownHddEnabled;
        public bool? FaultLedEnabled;
        public bool? SendMsgEnabled;
        public int? MessageIndex;
        public bool? WifiModeChanged;
        public int? WifiMode;
        public bool? ActivatePlayAudio;
        public int? AudioFileIdx;
        public bool? ActivatePlayVideo;
        public int? VideoFileIdx;

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Equal when both objects serialize to the same XML text; an object of another type throws
        /// at the cast.
        /// </summary>
        public override bool Equals(object obj)
        {
            HikvisionMvStateDeviceEvent pStateRightPaneBasicItems = (HikvisionMvStateDeviceEvent)obj;
            string rxml = ConfigUtilities.GetXML(typeof(HikvisionMvStateDeviceEvent), pStateRightPaneBasicItems);
            string exml = ConfigUtilities.GetXML(typeof(HikvisionMvStateDeviceEvent), this);

            return rxml.Equals(exml);
        }

        /// <summary>
        /// Copies every field and gives this object its own copies of the two camera lists. Changing a field here means changing
        /// Equals' XML form too, since equality depends on the serialized fields.
        /// </summary>
        public void CopyEvents(HikvisionMvStateDeviceEvent eventobj)
        {
            // A null eventobj throws NullReferenceException here, before any field of this object
            // changes.
            this.EventActivated = eventobj.EventActivated;
            this.EventId = eventobj.EventId;
            this.EventEnabled = eventobj.EventEnabled;
            this.EventName = eventobj.EventName;
            this.EventDisableOnStart = eventobj.EventDisableOnStart;
            this.EventTriggerMaskDuration = eventobj.EventTriggerMaskDuration;
            this.EventTriggerDelayDuration = eventobj.EventTriggerDelayDuration;
            this.EventTriggerHoldDuration = eventobj.EventTriggerHoldDuration;
            this.EventPriority = eventobj.EventPriority;
            this.EventTriggerType = eventobj.EventTriggerType;
            this.TriggerInputEnabled = eventobj.TriggerInputEnabled;
            this.TriggerSpeedEnabled = eventobj.TriggerSpeedEnabled;
            this.TriggerImpactEnabled = eventobj.TriggerImpactEnabled;
            this.TriggerAccelrationEnabled = eventobj.TriggerAccelrationEnabled;
            this.AlarmInputChannel = eventobj.AlarmInputChannel;
            this.TriggerSpeedValue = eventobj.TriggerSpeedValue;

            this.TriggerJ1939InputEnabled = eventobj.TriggerJ1939InputEnabled;
            this.J1939InputType = eventobj.J1939InputType;

            this.TriggerGRadiusEnabled = eventobj.TriggerGRadiusEnabled;
            this.GRadiusOption = eventobj.GRadiusOption;
            // Coordinates are plain floats, so the copy is exact and needs no null handling.
            this.GLocationLatitude = eventobj.GLocationLatitude;
            this.GLocationLongtitude = eventobj.GLocationLongtitude;
            this.GRadiusValue = eventobj.GRadiusValue;

            this.ActivateBuzzerEnabled = eventobj.ActivateBuzzerEnabled;
            this.ActivateBuzzerMode = eventobj.ActivateBuzzerMode;
            this.ActivateBuzzerTimeout = eventobj.ActivateBuzzerTimeout;
            this.ActivateOutputEnabled = eventobj.ActivateOutputEnabled;
            this.ActivateAlarmOut1 = eventobj.ActivateAlarmOut1;
            this.ActivateAlarmOut2 = eventobj.ActivateAlarmOut2;
            this.ActivateOutputMode = eventobj.ActivateOutputMode;
            this.ActivateOutputTimeout = eventobj.ActivateOutputTimeout;
            this.CameraCallupEnabled = eventobj.CameraCallupEnabled;
            this.CameraCallupMode = eventobj.CameraCallupMode;
            this.CameraCallupTimeout = eventobj.CameraCallupTimeout;
            this.MultiplexDisplay = eventobj.MultiplexDisplay;
            this.CycleDisplayEnabled = eventobj.CycleDisplayEnabled;
            // Copies the source's list, so later edits to either object's cycle display cameras
            // stay separate.
            this.CycleDisplayCameras = eventobj.CycleDisplayCameras == null ? null : new List<bool>(eventobj.CycleDisplayCameras);
            this.ProtectVideoEnabled = eventobj.ProtectVideoEnabled;
            this.PreAlarmDuration = eventobj.PreAlarmDuration;
            this.PostAlarmDuration = eventobj.PostAlarmDuration;
            this.ActivateAlarmFramerate = eventobj.ActivateAlarmFramerate;
            // Copies the source's list as well, so the recording camera flags stay separate between
            // the two objects after the copy.
            this.ActivatedEventRecordingCameras = eventobj.ActivatedEventRecordingCameras == null ? null : new List<bool>(eventobj.ActivatedEventRecordingCameras);
            this.AlarmAudioEnabled = eventobj.AlarmAudioEnabled;
            this.ShutdownDvrEnabled = eventobj.ShutdownDvrEnabled;
            this.ShutDownHddEnabled = eventobj.ShutDownHddEnabled;
            this.FaultLedEnabled = eventobj.FaultLedEnabled;
            this.SendMsgEnabled = eventobj.SendMsgEnabled;
            this.MessageIndex = eventobj.MessageIndex;
            this.WifiModeChanged = eventobj.WifiModeChanged;
            this.WifiMode = eventobj.WifiMode;
            this.ActivatePlayAudio = eventobj.ActivatePlayAudio;
            this.AudioFileIdx = eventobj.AudioFileIdx;
            this.ActivatePlayVideo = eventobj.ActivatePlayVideo;
            this.VideoFileIdx = eventobj.VideoFileIdx;
        }
    }

    /// <summary>
    /// Upper and lower limits for voltage, environment temperature and disk temperature, plus
    /// per-axis G-sensor limits. It has no Copy method, only the XML-based Equals.
    /// </summary>
    public class HikvisionMvStateDeviceEveventThredhold
    {
        public int? VolThredholdTopVal;
        public int? VolThredholdLowVal;
        public int? EnvThredholdTempTopVal;
        public int? EnvThredholdTempLowVal;
        public int? HddThredholdTempTopVal;
        public int? HddThredholdTempLowVal;
        /// <summary>
        /// Starts empty; each entry holds one set of X, Y and Z limits.
        /// </summary>
        public List<HikvisionMvStateGSensorThredhold> GSensorThredholdState = new List<HikvisionMvStateGSensorThredhold>();

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Serializes both objects with ConfigUtilities.GetXML and compares the text ordinally; an
        /// object of another type throws at the cast.
        /// </summary>
        public override bool Equals(object obj)
        {
            HikvisionMvStateDeviceEveventThredhold pStateRightPaneBasicItems = (HikvisionMvStateDeviceEveventThredhold)obj;
            string rxml = ConfigUtilities.GetXML(typeof(HikvisionMvStateDeviceEveventThredhold), pStateRightPaneBasicItems);
            string exml = ConfigUtilities.GetXML(typeof(HikvisionMvStateDeviceEveventThredhold), this);

            return rxml.Equals(exml);
        }
    }

    /// <summary>
    /// One set of per-axis G-sensor limits. With no Equals override, two instances compared
    /// directly are equal only when they are the same object.
    /// </summary>
    public class HikvisionMvStateGSensorThredhold
    {
        public int? Xval;
        public int? Yval;
        public int? Zval;
    }
}
