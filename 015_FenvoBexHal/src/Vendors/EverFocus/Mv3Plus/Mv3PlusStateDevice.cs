/*
 * Keeps an editable copy of an MV3 Plus unit's settings and moves values between it and the
 * deserialized XML replies. Load methods read sections of an Mv3PlusHttpConfiguration into the
 * public state fields, and Save methods copy those fields back into reply objects that the caller
 * passes in. LoadDeviceState fills every section, while LoadCameraState and LoadDiagnosticsState
 * fill subsets. Equals compares two instances section by section. The Save methods copy whatever
 * the state holds, so running one before its Load writes the construction defaults, and the
 * list-based saves for alarm inputs and events throw while their lists are still empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    /// <summary>
    /// Each settings section is a field created at construction, so the loaders assign members of
    /// existing objects and never have to create them. Only Cameras, AlarmInputList and EventsList
    /// are rebuilt on load; every other section object keeps its identity for the life of the
    /// instance.
    /// </summary>
    public class Mv3PlusStateDevice
    {
        /// <summary>
        /// Number of cameras LoadCameraSettings builds, indexing the reply's four per-camera lists
        /// from 0 to this value minus one. It is 12 unless the int constructor sets it. It does not
        /// limit SaveCameraSettings, which goes by list lengths instead.
        /// </summary>
        public int SupportedChannelCount = 12;
        /// <summary>
        /// Fixed event count for both LoadEventSettings and SaveEventSettings. With 15, indices 0
        /// to 14 are read and written, so the reply's Events list and EventsList must each hold at
        /// least 15 entries.
        /// </summary>
        private int SupportedAlarmsCount = 15;

        // Accelerometer Settings
        public StateDeviceAlarmAccelerometer AlarmAccelerometer = new StateDeviceAlarmAccelerometer();

        // Alarm Input and Alarm Output Settings
        public List<StateDeviceAlarmInput> AlarmInputList = new List<StateDeviceAlarmInput>(); 
        /// <summary>
        /// Holds the names and on and off relay states of the two outputs. Its type is the nested
        /// StateDeviceAlarmOutput class declared further down, and the device-level Equals calls
        /// that class's own Equals.
        /// </summary>
        public StateDeviceAlarmOutput AlarmOutput = new StateDeviceAlarmOutput();
       
        // Audio Settings
        public StateDeviceAudio StateDeviceAudio = new StateDeviceAudio();
      
        // Open Device, Camera Settings
        public List<StateDeviceCamera> Cameras = new List<StateDeviceCamera>();

        // Com Port Settings
        public StateDeviceComPorts ComPorts = new StateDeviceComPorts();

        // Data Management Settings
        public StateDeviceDataManagement DataManagement = new StateDeviceDataManagement();

        // Current DVR Time
        public StateDeviceDateTime SystemDateTime = new StateDeviceDateTime(); 

        // Disk Information
        public StateDeviceDisk DiskInfo = new StateDeviceDisk(); 

        // Event Settings
        public List<StateDeviceEvent> EventsList = new List<StateDeviceEvent>();

        // General Settings
        public StateDeviceGeneral GeneralSettings = new StateDeviceGeneral();

        // Diagnostics Settings
        public StateDeviceDiagnostics Diagnostics = new StateDeviceDiagnostics();

        // DeviceInfo Settings
        public StateDeviceInfo StateDeviceInfo = new StateDeviceInfo();

        // Network Settings
        public StateDeviceNetwork NetworkSettings = new StateDeviceNetwork();

        // Notification Settings
        public StateDeviceNotifications Notifications = new StateDeviceNotifications();
        /// <summary>
        /// G-sensor notification settings, kept apart from Notifications and loaded from their own
        /// reply section. Equals compares both objects.
        /// </summary>
        public StateDeviceNotificationGSensor GSensor = new StateDeviceNotificationGSensor();

        // Osd Camera Cycle
        public StateDeviceOsdCameraCycle OsdCameraCycle = new StateDeviceOsdCameraCycle();

        // WirelessSettings
        public StateDeviceWireless WirelessSettings = new StateDeviceWireless();
        
        /// <summary>
        /// Keeps the field default of 12 channels, and the camera, alarm input and event lists stay
        /// empty until a load runs.
        /// </summary>
        public Mv3PlusStateDevice()
        {
        }

        /// <summary>
        /// Sets how many cameras LoadCameraSettings reads. Zero or a negative count makes the
        /// camera loop run no times, leaving Cameras empty. A count larger than the reply's
        /// per-camera lists makes the load throw ArgumentOutOfRangeException.
        /// </summary>
        public Mv3PlusStateDevice(int channelCount) 
        {
            SupportedChannelCount = channelCount;
        } 


        /// <summary>
        /// Refreshes only general settings, cameras and diagnostics. Cameras is rebuilt from
        /// scratch, so edits held in the previous camera objects are lost. The other sections keep
        /// whatever an earlier load or the caller put there.
        /// </summary>
        public void LoadCameraState(Mv3PlusHttpConfiguration httpConfig)
        {
            // These three loaders read separate reply sections and write separate fields, so their
            // order does not change the result.
            LoadGeneralSettings(httpConfig);
            LoadCameraSettings(httpConfig);
            LoadDiagnosticsSettings(httpConfig);
        }

        /// <summary>
        /// Loads every section this class holds. Each loader reads its own reply object on
        /// httpConfig and writes its own field, so every one of those reply objects must be present
        /// or member access throws NullReferenceException. LoadWirelessSettings reads the device
        /// kind straight from the DVR info reply, not from StateDeviceInfo, so it does not depend
        /// on LoadDeviceInfoSettings running first.
        /// </summary>
        public void LoadDeviceState(Mv3PlusHttpConfiguration httpConfig)
        {
            // Cameras, alarm inputs and events are cleared and rebuilt as new objects. The other
            // sections are overwritten field by field on the objects that already exist.
            LoadCameraSettings(httpConfig);
            LoadComPortsSettings(httpConfig);
            LoadDiskSettings(httpConfig);
            LoadEventSettings(httpConfig);
            LoadGeneralSettings(httpConfig);
            LoadDeviceInfoSettings(httpConfig);

            // The alarm input list follows the reply's own count. Cameras and events use the fixed
            // counts SupportedChannelCount and SupportedAlarmsCount instead.
            LoadAlarmInput(httpConfig);
            LoadAlarmOutput(httpConfig);
            LoadAlarmAccelerometer(httpConfig);
            LoadOsdCameraCycle(httpConfig);
            LoadAudio(httpConfig);
            // Captures the unit's current time here. SaveSystemDatetimeSettings later compares
            // against it to decide whether to send a clock value.
            LoadSystemDatetimeSettings(httpConfig);
            LoadNotificationGSensorSettings(httpConfig);
            LoadNetworkSettings(httpConfig);
            LoadNotificationSettings(httpConfig);
            LoadDataManagementSettings(httpConfig);
            LoadWirelessSettings(httpConfig);
            LoadDiagnosticsSettings(httpConfig);
        }

        /// <summary>
        /// Loads seven sections: diagnostics, disk, general, network, wireless, data management and
        /// accelerometer. Cameras, events, alarm inputs and the remaining sections keep whatever
        /// they held before, and Equals still compares them.
        /// </summary>
        public void LoadDiagnosticsState(Mv3PlusHttpConfiguration httpConfig)
        {
            LoadDiagnosticsSettings(httpConfig);
            LoadDiskSettings(httpConfig);
            LoadGeneralSettings(httpConfig);
            LoadNetworkSettings(httpConfig);
            LoadWirelessSettings(httpConfig);
            LoadDataManagementSettings(httpConfig);
            LoadAlarmAccelerometer(httpConfig);
        }

        /// <summary>
        /// Compares every section that has its own Equals, the lists item by item. Disk and
        /// diagnostics status take no part.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Requires an exact type match, so an instance of a derived type never equals an
            // Mv3PlusStateDevice, even when every section matches.
            if (null == obj || GetType() != obj.GetType()) return false;

            Mv3PlusStateDevice tempStateDevice = obj as Mv3PlusStateDevice;
            if (null == tempStateDevice)
                return false;

            // SequenceEqual needs equal counts and pairs items by position, comparing each pair
            // with the item's own Equals. For example, two camera lists holding the same cameras
            // in a different order are unequal. The && chain stops at the first section that
            // differs.
            return AlarmAccelerometer.Equals(tempStateDevice.AlarmAccelerometer) && AlarmInputList.SequenceEqual(tempStateDevice.AlarmInputList) &&
                   AlarmOutput.Equals(tempStateDevice.AlarmOutput) && StateDeviceAudio.Equals(tempStateDevice.StateDeviceAudio) &&
                   Cameras.SequenceEqual(tempStateDevice.Cameras) && ComPorts.Equals(tempStateDevice.ComPorts) &&
                   DataManagement.Equals(tempStateDevice.DataManagement) && SystemDateTime.Equals(tempStateDevice.SystemDateTime) &&
                   EventsList.SequenceEqual(tempStateDevice.EventsList) && GeneralSettings.Equals(tempStateDevice.GeneralSettings) &&
                   StateDeviceInfo.Equals(tempStateDevice.StateDeviceInfo) && NetworkSettings.Equals(tempStateDevice.NetworkSettings) &&
                   Notifications.Equals(tempStateDevice.Notifications) && GSensor.Equals(tempStateDevice.GSensor) &&
                   OsdCameraCycle.Equals(tempStateDevice.OsdCameraCycle) && WirelessSettings.Equals(tempStateDevice.WirelessSettings);
        }
       
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #region Accelerometer Settings
        /// <summary>
        /// Copies the event-trigger and fault-LED flags of the three motion checks from the
        /// accelerometer reply. The reply's RabbitStart, Swerve and HardTurn parts must be
        /// non-null, or member access throws NullReferenceException.
        /// </summary>
        public void LoadAlarmAccelerometer(Mv3PlusHttpConfiguration httpConfig)
        {
            AlarmAccelerometer.RabbitStartEventTrigger = httpConfig.AlarmAccelerometerDeserializedFromXml.RabbitStart.EventTrigger;
            AlarmAccelerometer.RabbitStartFaultLed = httpConfig.AlarmAccelerometerDeserializedFromXml.RabbitStart.FaultLed;

            AlarmAccelerometer.SwerveEventTrigger = httpConfig.AlarmAccelerometerDeserializedFromXml.Swerve.EventTrigger;
            AlarmAccelerometer.SwerveFaultLed = httpConfig.AlarmAccelerometerDeserializedFromXml.Swerve.FaultLed;

            AlarmAccelerometer.HardTurnEventTrigger = httpConfig.AlarmAccelerometerDeserializedFromXml.HardTurn.EventTrigger;
            AlarmAccelerometer.HardTurnFaultLed = httpConfig.AlarmAccelerometerDeserializedFromXml.HardTurn.FaultLed;
        }

        // Saves user settings, comes from stateDevice to the DeserializedFromXml in order to send back to the unit
        public void SaveAlarmAccelerometer(AlarmAccelerometerDeserializedFromXml AlarmAccelerometerDeserializedFromXml)
        {
            // Writes into the caller's object in place. The three sub-objects must already exist,
            // since none is created here.
            AlarmAccelerometerDeserializedFromXml.RabbitStart.EventTrigger = AlarmAccelerometer.RabbitStartEventTrigger;
            AlarmAccelerometerDeserializedFromXml.RabbitStart.FaultLed = AlarmAccelerometer.RabbitStartFaultLed;

            AlarmAccelerometerDeserializedFromXml.Swerve.EventTrigger = AlarmAccelerometer.SwerveEventTrigger;
            AlarmAccelerometerDeserializedFromXml.Swerve.FaultLed = AlarmAccelerometer.SwerveFaultLed;

            AlarmAccelerometerDeserializedFromXml.HardTurn.EventTrigger = AlarmAccelerometer.HardTurnEventTrigger;
            AlarmAccelerometerDeserializedFromXml.HardTurn.FaultLed = AlarmAccelerometer.HardTurnFaultLed;
        }
        #endregion


        #region Alarm Input Settings
        /// <summary>
        /// Builds one StateDeviceAlarmInput for each entry of the reply's AlarmInputs list, in the
        /// reply's order, so index 0 is the first input reported. An empty reply list yields an
        /// empty AlarmInputList.
        /// </summary>
        public void LoadAlarmInput(Mv3PlusHttpConfiguration httpConfig)
        {
           
            // Clears AlarmInputList, then adds one entry per reply input, so a second load
            // replaces the list rather than doubling it.
            AlarmInputList.Clear();
            foreach (AlarmInput IoItem in httpConfig.AlarmInputDeserialzedFromXml.AlarmInputs)
            {
                var StateDeviceAlarmInputTemp = new StateDeviceAlarmInput();

                // Only the name and the normal-open and normal-close values are copied into the
                // new entry.
                StateDeviceAlarmInputTemp.InputName = IoItem.InputName;
                StateDeviceAlarmInputTemp.NormalOpen = IoItem.NormalOpen;
                StateDeviceAlarmInputTemp.NormalClose = IoItem.NormalClose;

                AlarmInputList.Add(StateDeviceAlarmInputTemp);
            }
        }
        /// <summary>
        /// Writes the first twelve list entries to the fixed properties AlarmIn01 through
        /// AlarmIn12, with index 0 going to AlarmIn01 and so on. AlarmInputList must hold at least
        /// 12 entries. Otherwise indexing throws ArgumentOutOfRangeException partway through, after
        /// the properties for the earlier indices are already written. Entries past the twelfth are
        /// not saved.
        /// </summary>
        public void SaveAlarmInputSettings(AlarmInputDeserialzedFromXml IoInputDeserialzedFromXml)
        {
            // Save Normal Open/Close Inputs
            IoInputDeserialzedFromXml.AlarmIn01.NormalOpen = AlarmInputList[0].NormalOpen;
            IoInputDeserialzedFromXml.AlarmIn01.NormalClose = AlarmInputList[0].NormalClose;

            IoInputDeserialzedFromXml.AlarmIn02.NormalOpen = AlarmInputList[1].NormalOpen;
            IoInputDeserialzedFromXml.AlarmIn02.NormalClose = AlarmInputList[1].NormalClose;

            IoInputDeserialzedFromXml.AlarmIn03.NormalOpen = AlarmInputList[2].NormalOpen;
            IoInputDeserialzedFromXml.AlarmIn03.NormalClose = AlarmInputList[2].NormalClose;

            IoInputDeserialzedFromXml.AlarmIn04.NormalOpen = AlarmInputList[3].NormalOpen;
            IoInputDeserialzedFromXml.AlarmIn04.NormalClose = AlarmInputList[3].NormalClose;

            IoInputDeserialzedFromXml.AlarmIn05.NormalOpen = AlarmInputList[4].NormalOpen;
            IoInputDeserialzedFromXml.AlarmIn05.NormalClose = AlarmInputList[4].NormalClose;

            IoInputDeserialzedFromXml.AlarmIn06.NormalOpen = AlarmInputList[5].NormalOpen;
            IoInputDeserialzedFromXml.AlarmIn06.NormalClose = AlarmInputList[5].NormalClose;

            IoInputDeserialzedFromXml.AlarmIn07.NormalOpen = AlarmInputList[6].NormalOpen;
            IoInputDeserialzedFromXml.AlarmIn07.NormalClose = AlarmInputList[6].NormalClose;

            IoInputDeserialzedFromXml.AlarmIn08.NormalOpen = AlarmInputList[7].NormalOpen;
            IoInputDeserialzedFromXml.AlarmIn08.NormalClose = AlarmInputList[7].NormalClose;

            IoInputDeserialzedFromXml.AlarmIn09.NormalOpen = AlarmInputList[8].NormalOpen;
            IoInputDeserialzedFromXml.AlarmIn09.NormalClose = AlarmInputList[8].NormalClose;

            IoInputDeserialzedFromXml.AlarmIn10.NormalOpen = AlarmInputList[9].NormalOpen;
            IoInputDeserialzedFromXml.AlarmIn10.NormalClose = AlarmInputList[9].NormalClose;

            IoInputDeserialzedFromXml.AlarmIn11.NormalOpen = AlarmInputList[10].NormalOpen;
            IoInputDeserialzedFromXml.AlarmIn11.NormalClose = AlarmInputList[10].NormalClose;

            IoInputDeserialzedFromXml.AlarmIn12.NormalOpen = AlarmInputList[11].NormalOpen;
            IoInputDeserialzedFromXml.AlarmIn12.NormalClose = AlarmInputList[11].NormalClose;


            // Save Port Names
            IoInputDeserialzedFromXml.AlarmIn01.InputName = AlarmInputList[0].InputName;
            // Names are written after all the contact flags. Each assignment sets a different
            // property, so this order does not affect the result.
            IoInputDeserialzedFromXml.AlarmIn02.InputName = AlarmInputList[1].InputName;
            IoInputDeserialzedFromXml.AlarmIn03.InputName = AlarmInputList[2].InputName;
            IoInputDeserialzedFromXml.AlarmIn04.InputName = AlarmInputList[3].InputName;
            IoInputDeserialzedFromXml.AlarmIn05.InputName = AlarmInputList[4].InputName;
            IoInputDeserialzedFromXml.AlarmIn06.InputName = AlarmInputList[5].InputName;
            IoInputDeserialzedFromXml.AlarmIn07.InputName = AlarmInputList[6].InputName;
            IoInputDeserialzedFromXml.AlarmIn08.InputName = AlarmInputList[7].InputName;
            IoInputDeserialzedFromXml.AlarmIn09.InputName = AlarmInputList[8].InputName;
            IoInputDeserialzedFromXml.AlarmIn10.InputName = AlarmInputList[9].InputName;
            IoInputDeserialzedFromXml.AlarmIn11.InputName = AlarmInputList[10].InputName;
            IoInputDeserialzedFromXml.AlarmIn12.InputName = AlarmInputList[11].InputName;
        }


        #endregion

        #region Alarm Output Settigs

        /// <summary>
        /// Plain holder for two relay outputs, with a name and nullable on and off flags for each
        /// port. Because the flags are nullable, a state can be unknown as well as true or false,
        /// and Equals treats null as distinct from false.
        /// </summary>
        public class StateDeviceAlarmOutput
        {
            //Output Variables
           
            public string NameOfPort1;
            public bool? Port1StateOn;
            public bool? Port1StateOff;

            public string NameOfPort2;
            public bool? Port2StateOn;
            public bool? Port2StateOff;

            /// <summary>
            /// Compares all six fields. String != compares text, not references. The lifted bool?
            /// != treats two nulls as equal but null and false as different. For example,
            /// Port1StateOn null on one side and false on the other makes this return false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (null == obj || GetType() != obj.GetType()) return false;

                StateDeviceAlarmOutput tempStateDevice = obj as StateDeviceAlarmOutput;
                if (null == tempStateDevice)
                    return false;

                if (NameOfPort1 != tempStateDevice.NameOfPort1)
                    return false;
                if (Port1StateOn != tempStateDevice.Port1StateOn)
                    return false;
                if (Port1StateOff != tempStateDevice.Port1StateOff)
                    return false;

                if (NameOfPort2 != tempStateDevice.NameOfPort2)
                    return false;
                if (Port2StateOn != tempStateDevice.Port2StateOn)
                    return false;
                if (Port2StateOff != tempStateDevice.Port2StateOff)
                    return false;

                return true;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// Copies the name and relay on and off state of Output01 into the port-1 fields, and those
        /// of Output02 into port 2. No other output is read, and both reply output parts must be
        /// non-null.
        /// </summary>
        public void LoadAlarmOutput(Mv3PlusHttpConfiguration httpConfig)
        {
            // Port 1 maps to Output01 and port 2 to Output02, and SaveAlarmOutput uses the same
            // pairing.
            this.AlarmOutput.NameOfPort1 = httpConfig.AlarmOutputDeserialzedFromXml.Output01.OutputName;
            this.AlarmOutput.Port1StateOn = httpConfig.AlarmOutputDeserialzedFromXml.Output01.RelayStateOn;
            this.AlarmOutput.Port1StateOff = httpConfig.AlarmOutputDeserialzedFromXml.Output01.RelayStateOff;

            this.AlarmOutput.NameOfPort2 = httpConfig.AlarmOutputDeserialzedFromXml.Output02.OutputName;
            this.AlarmOutput.Port2StateOn = httpConfig.AlarmOutputDeserialzedFromXml.Output02.RelayStateOn;
            this.AlarmOutput.Port2StateOff = httpConfig.AlarmOutputDeserialzedFromXml.Output02.RelayStateOff;
        }

        /// <summary>
        /// Mirror of LoadAlarmOutput that writes relay states first and names second. Each
        /// assignment touches a different property, so the order has no effect.
        /// </summary>
        public void SaveAlarmOutput(AlarmOutputDeserialzedFromXml AlarmOutputDeserialzedFromXml)
        {
            AlarmOutputDeserialzedFromXml.Output01.RelayStateOn = this.AlarmOutput.Port1StateOn;
            AlarmOutputDeserialzedFromXml.Output01.RelayStateOff = this.AlarmOutput.Port1StateOff;

            AlarmOutputDeserialzedFromXml.Output02.RelayStateOn = this.AlarmOutput.Port2StateOn;
            AlarmOutputDeserialzedFromXml.Output02.RelayStateOff = this.AlarmOutput.Port2StateOff;

            AlarmOutputDeserialzedFromXml.Output01.OutputName = this.AlarmOutput.NameOfPort1;
            AlarmOutputDeserialzedFromXml.Output02.OutputName = this.AlarmOutput.NameOfPort2;
        }
        #endregion


        #region Audio Settings
        /// <summary>
        /// Fills the audio section in three groups: the two main inputs, the live output flags
        /// through LoadDeviceAudioOut, and the ten camera audio channels through LoadAudioSetting.
        /// The count of ten is fixed here and does not follow SupportedChannelCount.
        /// </summary>
        public void LoadAudio(Mv3PlusHttpConfiguration httpConfig)
        {
            //main
            this.StateDeviceAudio.AudioInputEnabled = httpConfig.AudioDeserialzedFromXml.AudioEnabled;
            // Input01 and Input02 each supply a record flag, a title and a level. The levels land
            // in Audio1Level and Audio2Level.
            this.StateDeviceAudio.RecordAudio01Enabled = httpConfig.AudioDeserialzedFromXml.Input01.RecordChannelEnabled;
            this.StateDeviceAudio.RecordAudio02Enabled = httpConfig.AudioDeserialzedFromXml.Input02.RecordChannelEnabled;
            this.StateDeviceAudio.AudioInput01Title = httpConfig.AudioDeserialzedFromXml.Input01.InputName;
            this.StateDeviceAudio.AudioInput02Title = httpConfig.AudioDeserialzedFromXml.Input02.InputName;
            this.StateDeviceAudio.Audio1Level = httpConfig.AudioDeserialzedFromXml.Input01.AudioLevel;
            this.StateDeviceAudio.Audio2Level = httpConfig.AudioDeserialzedFromXml.Input02.AudioLevel;            
            
            //out
            LoadDeviceAudioOut(httpConfig);

            // camera
            LoadAudioSetting(this.StateDeviceAudio.AudioChannel01, httpConfig.AudioDeserialzedFromXml.InputCamera01);
            // LoadAudioSetting writes into the existing AudioChannel objects, so each of
            // AudioChannel01 to AudioChannel10 must be non-null before the call. None of them is
            // replaced.
            LoadAudioSetting(this.StateDeviceAudio.AudioChannel02, httpConfig.AudioDeserialzedFromXml.InputCamera02);
            LoadAudioSetting(this.StateDeviceAudio.AudioChannel03, httpConfig.AudioDeserialzedFromXml.InputCamera03);
            LoadAudioSetting(this.StateDeviceAudio.AudioChannel04, httpConfig.AudioDeserialzedFromXml.InputCamera04);
            LoadAudioSetting(this.StateDeviceAudio.AudioChannel05, httpConfig.AudioDeserialzedFromXml.InputCamera05);
            LoadAudioSetting(this.StateDeviceAudio.AudioChannel06, httpConfig.AudioDeserialzedFromXml.InputCamera06);
            LoadAudioSetting(this.StateDeviceAudio.AudioChannel07, httpConfig.AudioDeserialzedFromXml.InputCamera07);
            LoadAudioSetting(this.StateDeviceAudio.AudioChannel08, httpConfig.AudioDeserialzedFromXml.InputCamera08);
            LoadAudioSetting(this.StateDeviceAudio.AudioChannel09, httpConfig.AudioDeserialzedFromXml.InputCamera09);
            LoadAudioSetting(this.StateDeviceAudio.AudioChannel10, httpConfig.AudioDeserialzedFromXml.InputCamera10);
        }

        /// <summary>
        /// Copies the live-mode switch, the two live channel flags and ten live camera channel
        /// flags. LoadAudio calls it between the main inputs and the camera channels.
        /// </summary>
        private void LoadDeviceAudioOut(Mv3PlusHttpConfiguration httpConfig)
        {
            //out
            this.StateDeviceAudio.AudioOutputEnabled = httpConfig.AudioDeserialzedFromXml.LiveModeEnabled;
            this.StateDeviceAudio.OutputAudio01Enabled = httpConfig.AudioDeserialzedFromXml.LiveChannel01Enabled;
            this.StateDeviceAudio.OutputAudio02Enabled = httpConfig.AudioDeserialzedFromXml.LiveChannel02Enabled;         
            
            // Ten live camera flags, numbered 01 to 10, matching the ten camera channels and again
            // independent of SupportedChannelCount.
            this.StateDeviceAudio.OutputCameraAudio01Enabled = httpConfig.AudioDeserialzedFromXml.LiveCameraChannel01Enabled;
            this.StateDeviceAudio.OutputCameraAudio02Enabled = httpConfig.AudioDeserialzedFromXml.LiveCameraChannel02Enabled;
            this.StateDeviceAudio.OutputCameraAudio03Enabled = httpConfig.AudioDeserialzedFromXml.LiveCameraChannel03Enabled;
            this.StateDeviceAudio.OutputCameraAudio04Enabled = httpConfig.AudioDeserialzedFromXml.LiveCameraChannel04Enabled;
            this.StateDeviceAudio.OutputCameraAudio05Enabled = httpConfig.AudioDeserialzedFromXml.LiveCameraChannel05Enabled;
            this.StateDeviceAudio.OutputCameraAudio06Enabled = httpConfig.AudioDeserialzedFromXml.LiveCameraChannel06Enabled;
            this.StateDeviceAudio.OutputCameraAudio07Enabled = httpConfig.AudioDeserialzedFromXml.LiveCameraChannel07Enabled;
            this.StateDeviceAudio.OutputCameraAudio08Enabled = httpConfig.AudioDeserialzedFromXml.LiveCameraChannel08Enabled;
            this.StateDeviceAudio.OutputCameraAudio09Enabled = httpConfig.AudioDeserialzedFromXml.LiveCameraChannel09Enabled;
            this.StateDeviceAudio.OutputCameraAudio10Enabled = httpConfig.AudioDeserialzedFromXml.LiveCameraChannel10Enabled;
        }
        
        /// <summary>
        /// Copies the record flag, title and level from one reply input to one state channel.
        /// SaveAudioSetting is its exact reverse, so a load followed by a save with no edits writes
        /// back the same three values.
        /// </summary>
        private void LoadAudioSetting(StateAudioSetting audioSetting, AudioInput audioInput)
        {
            // camera
            audioSetting.Enabled = audioInput.RecordChannelEnabled;
            audioSetting.InputTitle = audioInput.InputName;
            audioSetting.Level = audioInput.AudioLevel;
        }

        /// <summary>
        /// Writes into audioInput in place. A null audioInput throws NullReferenceException at the
        /// first assignment.
        /// </summary>
        private void SaveAudioSetting(StateAudioSetting audioSetting, AudioInput audioInput)
        {
            audioInput.RecordChannelEnabled = audioSetting.Enabled;
            audioInput.InputName = audioSetting.InputTitle;
            audioInput.AudioLevel = audioSetting.Level;
        }

        /// <summary>
        /// Reverse of LoadAudio in the same three groups, but here the output flags are written
        /// inline rather than through a helper. The target's Input01, Input02 and InputCamera01 to
        /// InputCamera10 must already exist.
        /// </summary>
        public void SaveAudio(AudioDeserialzedFromXml AudioDeserialzedFromXml)
        {
            //main
            AudioDeserialzedFromXml.AudioEnabled = this.StateDeviceAudio.AudioInputEnabled;
            AudioDeserialzedFromXml.Input01.RecordChannelEnabled = this.StateDeviceAudio.RecordAudio01Enabled;
            AudioDeserialzedFromXml.Input02.RecordChannelEnabled = this.StateDeviceAudio.RecordAudio02Enabled;
            AudioDeserialzedFromXml.Input01.InputName = this.StateDeviceAudio.AudioInput01Title;
            AudioDeserialzedFromXml.Input02.InputName = this.StateDeviceAudio.AudioInput02Title;
            AudioDeserialzedFromXml.Input01.AudioLevel = this.StateDeviceAudio.Audio1Level;
            AudioDeserialzedFromXml.Input02.AudioLevel = this.StateDeviceAudio.Audio2Level;

            
            //out
            AudioDeserialzedFromXml.LiveModeEnabled = this.StateDeviceAudio.AudioOutputEnabled;
            AudioDeserialzedFromXml.LiveChannel01Enabled = this.StateDeviceAudio.OutputAudio01Enabled;
            AudioDeserialzedFromXml.LiveChannel02Enabled = this.StateDeviceAudio.OutputAudio02Enabled;
        
            // Ten camera live flags, matching the ten read by LoadDeviceAudioOut.
            AudioDeserialzedFromXml.LiveCameraChannel01Enabled = this.StateDeviceAudio.OutputCameraAudio01Enabled;
            AudioDeserialzedFromXml.LiveCameraChannel02Enabled = this.StateDeviceAudio.OutputCameraAudio02Enabled;
            AudioDeserialzedFromXml.LiveCameraChannel03Enabled = this.StateDeviceAudio.OutputCameraAudio03Enabled;
            AudioDeserialzedFromXml.LiveCameraChannel04Enabled = this.StateDeviceAudio.OutputCameraAudio04Enabled;
            AudioDeserialzedFromXml.LiveCameraChannel05Enabled = this.StateDeviceAudio.OutputCameraAudio05Enabled;
            AudioDeserialzedFromXml.LiveCameraChannel06Enabled = this.StateDeviceAudio.OutputCameraAudio06Enabled;
            AudioDeserialzedFromXml.LiveCameraChannel07Enabled = this.StateDeviceAudio.OutputCameraAudio07Enabled;
            AudioDeserialzedFromXml.LiveCameraChannel08Enabled = this.StateDeviceAudio.OutputCameraAudio08Enabled;
            AudioDeserialzedFromXml.LiveCameraChannel09Enabled = this.StateDeviceAudio.OutputCameraAudio09Enabled;
            AudioDeserialzedFromXml.LiveCameraChannel10Enabled = this.StateDeviceAudio.OutputCameraAudio10Enabled;

            //camera
            SaveAudioSetting(this.StateDeviceAudio.AudioChannel01, AudioDeserialzedFromXml.InputCamera01);       
            SaveAudioSetting(this.StateDeviceAudio.AudioChannel02, AudioDeserialzedFromXml.InputCamera02);
            SaveAudioSetting(this.StateDeviceAudio.AudioChannel03, AudioDeserialzedFromXml.InputCamera03);
            SaveAudioSetting(this.StateDeviceAudio.AudioChannel04, AudioDeserialzedFromXml.InputCamera04);
            SaveAudioSetting(this.StateDeviceAudio.AudioChannel05, AudioDeserialzedFromXml.InputCamera05);
            SaveAudioSetting(this.StateDeviceAudio.AudioChannel06, AudioDeserialzedFromXml.InputCamera06);
            SaveAudioSetting(this.StateDeviceAudio.AudioChannel07, AudioDeserialzedFromXml.InputCamera07);
            SaveAudioSetting(this.StateDeviceAudio.AudioChannel08, AudioDeserialzedFromXml.InputCamera08);
            SaveAudioSetting(this.StateDeviceAudio.AudioChannel09, AudioDeserialzedFromXml.InputCamera09);
            SaveAudioSetting(this.StateDeviceAudio.AudioChannel10, AudioDeserialzedFromXml.InputCamera10);
        }
        #endregion


        #region Camera Settings
        /// <summary>
        /// Builds each camera from four parallel reply lists that share an index: identity, primary
        /// recording, alternate recording and picture settings. Camera i of the state therefore
        /// combines element i of each list.
        /// </summary>
        private void LoadCameraSettings(Mv3PlusHttpConfiguration config)
        {
            // The reply's Cameras, RecordingSettingsPrimary, RecordingSettingsAlternate and
            // VideoSettings lists must each hold at least SupportedChannelCount entries, or
            // indexing throws ArgumentOutOfRangeException. Cameras is cleared first, so calling
            // this again replaces the set.
            Cameras.Clear();
            for (int i = 0; i < SupportedChannelCount; i++)
            {
                var stateDeviceCamera = new StateDeviceCamera();
                // cameraNumber is the zero-based loop index, so the first camera gets 0, not 1.
                LoadCameraState(i, stateDeviceCamera, config.CameraDeserializedFromXml.Cameras[i]);
                // The primary and alternate recording settings are separate reply lists, read at
                // the same index as the camera entry.
                LoadRecordingSettingsPrimary(stateDeviceCamera, config.CameraDeserializedFromXml.RecordingSettingsPrimary[i]);
                LoadRecordingSettingsAlternate(stateDeviceCamera, config.CameraDeserializedFromXml.RecordingSettingsAlternate[i]);
                LoadVideoSettings(stateDeviceCamera, config.CameraDeserializedFromXml.VideoSettings[i]);
                Cameras.Add(stateDeviceCamera);
            }
        }

        /// <summary>
        /// Sets the camera number and copies the enable flag, title and audio flag. The number
        /// comes from the caller's loop index, not from the reply entry.
        /// </summary>
        private void LoadCameraState(int cameraNumber, StateDeviceCamera cameraState, CameraInformationSetting camera)
        {
            cameraState.CameraNumber = cameraNumber;
            cameraState.EnableCamera = camera.CameraEnabled;
            cameraState.Title = camera.Title;
            cameraState.RecordAudio = camera.AudioEnabled;
        }

        /// <summary>
        /// Copies the enable flag, resolution, normal frame rate and event frame rate into the
        /// primary fields.
        /// </summary>
        private void LoadRecordingSettingsPrimary(StateDeviceCamera cameraState, CameraRecordingSetting recording)
        {
            cameraState.EnableRecordingPrimary = recording.RecordingEnabled;
            cameraState.ResolutionPrimary = recording.Resolution;
            cameraState.FrameratePrimary = recording.FrameRate;
            cameraState.FramerateForEventPrimary = recording.FrameRateForEvent;
        }

        /// <summary>
        /// Copies the same four values as the primary copy, written to the alternate fields. The
        /// reply keeps the two sets in separate lists.
        /// </summary>
        private void LoadRecordingSettingsAlternate(StateDeviceCamera cameraState, CameraRecordingSetting recording)
        {
            cameraState.EnableRecordingAlternate = recording.RecordingEnabled;
            cameraState.ResolutionAlternate = recording.Resolution;
            cameraState.FramerateAlternate = recording.FrameRate;
            cameraState.FramerateForEventAlternate = recording.FrameRateForEvent;
        }

        /// <summary>
        /// Copies the picture settings: brightness, contrast and color.
        /// </summary>
        private void LoadVideoSettings(StateDeviceCamera cameraState, CameraVideoSetting videoSetting)
        {
            cameraState.Brightness = videoSetting.Brightness;
            cameraState.Contrast = videoSetting.Contrast;
            cameraState.Color = videoSetting.Color;
        }

        /// <summary>
        /// Writes as many cameras as both sides hold, taking the smaller of Cameras.Count and the
        /// reply's Cameras.Count. For example, 12 state cameras and an 8-entry reply write cameras
        /// 0 to 7 and leave the last four state cameras unsent. An empty list on either side writes
        /// nothing. VideoSettings and both recording lists are indexed with the same i, so each
        /// must be at least as long as that count.
        /// </summary>
        public void SaveCameraSettings(CameraDeserializedFromXml cameraDeserializedFromXml)
        {
            int cameraCount = Math.Min(Cameras.Count,cameraDeserializedFromXml.Cameras.Count);
            for (int i = 0; i < cameraCount; i++)
            {
                // Cameras are matched by list position, not by CameraNumber.
                SaveCameraSettings(Cameras[i], cameraDeserializedFromXml.Cameras[i]);
                // Each call writes a different reply object, so the order of these four saves
                // within one camera does not matter.
                SaveVideoSettings(Cameras[i], cameraDeserializedFromXml.VideoSettings[i]);
                SaveRecordingPrimarySettings(Cameras[i], cameraDeserializedFromXml.RecordingSettingsPrimary[i]);
                SaveRecordingAlternateSettings(Cameras[i], cameraDeserializedFromXml.RecordingSettingsAlternate[i]);
            }
        }

        /// <summary>
        /// CameraNumber is not written back, because the list position already identifies the
        /// camera.
        /// </summary>
        private void SaveCameraSettings(StateDeviceCamera cameraState, CameraInformationSetting cameraDeserialized)
        {
            cameraDeserialized.Title = cameraState.Title;
            cameraDeserialized.CameraEnabled = cameraState.EnableCamera;
            cameraDeserialized.AudioEnabled = cameraState.RecordAudio;
        }

        private void SaveVideoSettings(StateDeviceCamera cameraState, CameraVideoSetting cameraDeserialized)
        {
            cameraDeserialized.Brightness = cameraState.Brightness;
            cameraDeserialized.Contrast = cameraState.Contrast;
            cameraDeserialized.Color = cameraState.Color;
        }

        /// <summary>
        /// Reverse of LoadRecordingSettingsPrimary, writing the four primary values into the given
        /// reply entry.
        /// </summary>
        private void SaveRecordingPrimarySettings(StateDeviceCamera cameraState, CameraRecordingSetting recordSetting)
        {
            recordSetting.RecordingEnabled = cameraState.EnableRecordingPrimary;
            recordSetting.Resolution = cameraState.ResolutionPrimary;
            recordSetting.FrameRate = cameraState.FrameratePrimary;
            recordSetting.FrameRateForEvent = cameraState.FramerateForEventPrimary;
        }

        /// <summary>
        /// Reverse of LoadRecordingSettingsAlternate, writing the four alternate values into the
        /// given reply entry.
        /// </summary>
        private void SaveRecordingAlternateSettings(StateDeviceCamera cameraState, CameraRecordingSetting recordSetting)
        {
            recordSetting.RecordingEnabled = cameraState.EnableRecordingAlternate;
            recordSetting.Resolution = cameraState.ResolutionAlternate;
            recordSetting.FrameRate = cameraState.FramerateAlternate;
            recordSetting.FrameRateForEvent = cameraState.FramerateForEventAlternate;
        }

        #endregion Camera Settings

        #region Com Ports Settings
        /// <summary>
        /// Copies line settings for three serial links, RS232, RS485 and GPS: baud rate, data bits,
        /// parity and stop bits for each, plus the RS485 node id. All of them come from the IO part
        /// of the system reply.
        /// </summary>
        private void LoadComPortsSettings(Mv3PlusHttpConfiguration httpConfig)
        {
            ComPorts.Rs232Baudrate = httpConfig.SystemDeserializedFromXml.IO.RS232.BaudRate;
            ComPorts.Rs232Databit = httpConfig.SystemDeserializedFromXml.IO.RS232.Databit;
            ComPorts.Rs232Parity = httpConfig.SystemDeserializedFromXml.IO.RS232.Parity;
            ComPorts.Rs232Stopbit = httpConfig.SystemDeserializedFromXml.IO.RS232.Stopbit;

            ComPorts.Rs485Baudrate = httpConfig.SystemDeserializedFromXml.IO.RS485.Baudrate;
            ComPorts.Rs485Databit = httpConfig.SystemDeserializedFromXml.IO.RS485.Databit;
            ComPorts.Rs485Parity = httpConfig.SystemDeserializedFromXml.IO.RS485.Parity;
            ComPorts.Rs485Stopbit = httpConfig.SystemDeserializedFromXml.IO.RS485.Stopbit;

            // NodeId sits under RS485 in the reply and is stored flat in ComPorts.
            ComPorts.NodeId = httpConfig.SystemDeserializedFromXml.IO.RS485.NodeId;

            ComPorts.GpsBaudrate = httpConfig.SystemDeserializedFromXml.IO.GpsConfig.BaudRate;
            ComPorts.GpsDatabit = httpConfig.SystemDeserializedFromXml.IO.GpsConfig.Databit;
            ComPorts.GpsParity = httpConfig.SystemDeserializedFromXml.IO.GpsConfig.Parity;
            ComPorts.GpsStopbit = httpConfig.SystemDeserializedFromXml.IO.GpsConfig.Stopbit;
        }

        /// <summary>
        /// Reverse of LoadComPortsSettings, writing into the IO part of the given system reply. Its
        /// RS232, RS485 and GpsConfig parts must exist.
        /// </summary>
        public void SaveComPortsSettings(SystemDeserializedFromXml SystemDeserializedFromXml)
        {
            SystemDeserializedFromXml.IO.RS232.BaudRate = ComPorts.Rs232Baudrate;
            SystemDeserializedFromXml.IO.RS232.Databit = ComPorts.Rs232Databit;
            SystemDeserializedFromXml.IO.RS232.Parity = ComPorts.Rs232Parity;
            SystemDeserializedFromXml.IO.RS232.Stopbit = ComPorts.Rs232Stopbit;

            SystemDeserializedFromXml.IO.RS485.Baudrate = ComPorts.Rs485Baudrate;
            SystemDeserializedFromXml.IO.RS485.Databit = ComPorts.Rs485Databit;
            SystemDeserializedFromXml.IO.RS485.Parity = ComPorts.Rs485Parity;
            SystemDeserializedFromXml.IO.RS485.Stopbit = ComPorts.Rs485Stopbit;
            SystemDeserializedFromXml.IO.RS485.NodeId = ComPorts.NodeId;

            SystemDeserializedFromXml.IO.GpsConfig.BaudRate = ComPorts.GpsBaudrate;
            SystemDeserializedFromXml.IO.GpsConfig.Databit = ComPorts.GpsDatabit;
            SystemDeserializedFromXml.IO.GpsConfig.Parity = ComPorts.GpsParity;
            SystemDeserializedFromXml.IO.GpsConfig.Stopbit = ComPorts.GpsStopbit;
        }
        #endregion Com Ports Settings

        #region Data Management Settings
        /// <summary>
        /// Copies the overwrite switch, the two retention periods in days, the
        /// overwrite-before-expiry fault switch and the bandwidth limit.
        /// </summary>
        private void LoadDataManagementSettings(Mv3PlusHttpConfiguration httpConfig)
        {
            DataManagement.RecordOverWriteEnabled = httpConfig.DataManagementDeserializedFromXml.RecordOverWriteEnabled;
            DataManagement.SurveillanceVideoRetentionDays = httpConfig.DataManagementDeserializedFromXml.SurveillanceVideoRetentionDays;
            DataManagement.ProtectedVideoRetentionDays = httpConfig.DataManagementDeserializedFromXml.ProtectedVideoRetentionDays;
            // The state field drops the Enabled suffix that the reply uses, and
            // SaveDataManagementSettings maps it back.
            DataManagement.SetOverwriteBeforeExpirationAsFault = httpConfig.DataManagementDeserializedFromXml.SetOverwriteBeforeExpirationAsFaultEnabled;
            DataManagement.BandwidthLimit = httpConfig.DataManagementDeserializedFromXml.BandwidthLimit;
        }

        /// <summary>
        /// Reverse of LoadDataManagementSettings, writing the same five values into the given
        /// reply.
        /// </summary>
        public void SaveDataManagementSettings(DataManagementDeserializedFromXml DataManagementDeserializedFromXml)
        {
            DataManagementDeserializedFromXml.RecordOverWriteEnabled = DataManagement.RecordOverWriteEnabled;
            DataManagementDeserializedFromXml.SurveillanceVideoRetentionDays = DataManagement.SurveillanceVideoRetentionDays;
            DataManagementDeserializedFromXml.ProtectedVideoRetentionDays = DataManagement.ProtectedVideoRetentionDays;
            DataManagementDeserializedFromXml.SetOverwriteBeforeExpirationAsFaultEnabled = DataManagement.SetOverwriteBeforeExpirationAsFault;
            DataManagementDeserializedFromXml.BandwidthLimit = DataManagement.BandwidthLimit;
        }
        #endregion Data Management Settings

        #region System Date Time Settings
        /// <summary>
        /// Copies the clock, format, NTP and time zone values from the DateTimeSettings part. It
        /// also copies the daylight-saving start and end rules from the DaylightSavingSettings
        /// part, each rule given as month, week number, weekday, hour and minute.
        /// </summary>
        private void LoadSystemDatetimeSettings(Mv3PlusHttpConfiguration httpConfig)
        {
            
            // CurrentTime is the unit's time as the reply reported it. The save compares it to
            // decide whether to send a clock value.
            SystemDateTime.CurrentTime = httpConfig.DateTimeDeserializedFromXml.DateTimeSettings.CurrentTime;
            SystemDateTime.Dateformat = httpConfig.DateTimeDeserializedFromXml.DateTimeSettings.DateFormat;
            SystemDateTime.NtpServer = httpConfig.DateTimeDeserializedFromXml.DateTimeSettings.NtpServer;
            SystemDateTime.NtpUpdateInterval = httpConfig.DateTimeDeserializedFromXml.DateTimeSettings.NtpUpdateInterval;
            SystemDateTime.TimeFormat = httpConfig.DateTimeDeserializedFromXml.DateTimeSettings.TimeFormat;
            SystemDateTime.TimeSync = httpConfig.DateTimeDeserializedFromXml.DateTimeSettings.TimeSync;
            SystemDateTime.TimeZone = httpConfig.DateTimeDeserializedFromXml.DateTimeSettings.TimeZone;
            
            // DaylightSavingEnabled in the reply maps to DaylightSavingEnable in the state. The
            // start rule follows, then the end rule.
            SystemDateTime.DaylightSavingEnable = httpConfig.DateTimeDeserializedFromXml.DaylightSavingSettings.DaylightSavingEnabled;
            SystemDateTime.StartMonth = httpConfig.DateTimeDeserializedFromXml.DaylightSavingSettings.StartMonth;
            SystemDateTime.StartWeekNumber = httpConfig.DateTimeDeserializedFromXml.DaylightSavingSettings.StartWeekNumber;
            SystemDateTime.StartWeekDay = httpConfig.DateTimeDeserializedFromXml.DaylightSavingSettings.StartWeekday;
            SystemDateTime.StartTimeHrs = httpConfig.DateTimeDeserializedFromXml.DaylightSavingSettings.StartTimeHrs;
            SystemDateTime.StartTimeMins = httpConfig.DateTimeDeserializedFromXml.DaylightSavingSettings.StartTimeMins;
            
            SystemDateTime.EndMonth = httpConfig.DateTimeDeserializedFromXml.DaylightSavingSettings.EndMonth;
            SystemDateTime.EndWeekNumber = httpConfig.DateTimeDeserializedFromXml.DaylightSavingSettings.EndWeekNumber;
            SystemDateTime.EndWeekDay = httpConfig.DateTimeDeserializedFromXml.DaylightSavingSettings.EndWeekday;
            SystemDateTime.EndTimeHrs = httpConfig.DateTimeDeserializedFromXml.DaylightSavingSettings.EndTimeHrs;
            SystemDateTime.EndTimeMins = httpConfig.DateTimeDeserializedFromXml.DaylightSavingSettings.EndTimeMins;
        }

        /// <summary>
        /// How the clock is handled depends on the target already holding the unit's time. When the
        /// state's CurrentTime still equals the target's, CurrentTimeAsInteger is zeroed; otherwise
        /// the new time is written. The target should therefore be the reply the state was loaded
        /// from, or one holding the same time. All the other fields are always copied.
        /// </summary>
        public void SaveSystemDatetimeSettings(DateTimeDeserializedFromXml DateTimeDeserializedFromXml)
        {
            // For example, if the state holds time T from the load and the target still holds T,
            // only CurrentTimeAsInteger is set to 0. If the state was changed to U, then U is
            // written to CurrentTime.
            if (DateTimeDeserializedFromXml.DateTimeSettings.CurrentTime == SystemDateTime.CurrentTime)
                DateTimeDeserializedFromXml.DateTimeSettings.CurrentTimeAsInteger = 0; // Bypasses setting current time when it was not changed.
            else
                DateTimeDeserializedFromXml.DateTimeSettings.CurrentTime = SystemDateTime.CurrentTime;
            DateTimeDeserializedFromXml.DateTimeSettings.DateFormat = SystemDateTime.Dateformat;
            DateTimeDeserializedFromXml.DateTimeSettings.NtpServer = SystemDateTime.NtpServer;
            DateTimeDeserializedFromXml.DateTimeSettings.NtpUpdateInterval = SystemDateTime.NtpUpdateInterval;
            DateTimeDeserializedFromXml.DateTimeSettings.TimeFormat = SystemDateTime.TimeFormat;
            DateTimeDeserializedFromXml.DateTimeSettings.TimeSync = SystemDateTime.TimeSync;
            DateTimeDeserializedFromXml.DateTimeSettings.TimeZone = SystemDateTime.TimeZone;

            DateTimeDeserializedFromXml.DaylightSavingSettings.DaylightSavingEnabled = SystemDateTime.DaylightSavingEnable;
            DateTimeDeserializedFromXml.DaylightSavingSettings.StartMonth = SystemDateTime.StartMonth;
            DateTimeDeserializedFromXml.DaylightSavingSettings.StartWeekNumber = SystemDateTime.StartWeekNumber;
            DateTimeDeserializedFromXml.DaylightSavingSettings.StartWeekday = SystemDateTime.StartWeekDay;
            DateTimeDeserializedFromXml.DaylightSavingSettings.StartTimeHrs = SystemDateTime.StartTimeHrs;
            DateTimeDeserializedFromXml.DaylightSavingSettings.StartTimeMins = SystemDateTime.StartTimeMins;

            DateTimeDeserializedFromXml.DaylightSavingSettings.EndMonth = SystemDateTime.EndMonth;
            DateTimeDeserializedFromXml.DaylightSavingSettings.EndWeekNumber = SystemDateTime.EndWeekNumber;
            DateTimeDeserializedFromXml.DaylightSavingSettings.EndWeekday = SystemDateTime.EndWeekDay;
            DateTimeDeserializedFromXml.DaylightSavingSettings.EndTimeHrs = SystemDateTime.EndTimeHrs;
            DateTimeDeserializedFromXml.DaylightSavingSettings.EndTimeMins = SystemDateTime.EndTimeMins;
        }

        /// <summary>
        /// Variant that never sends a clock value: CurrentTimeAsInteger is always 0 and CurrentTime
        /// is not copied. Format, NTP, time zone and daylight-saving rules are copied as in the
        /// normal save.
        /// </summary>
        public void SaveSystemDatetimeSettingsForBulkConfiguration(DateTimeDeserializedFromXml DateTimeDeserializedFromXml)
        {
            DateTimeDeserializedFromXml.DateTimeSettings.CurrentTimeAsInteger = 0; // Bypasses setting current time.
            DateTimeDeserializedFromXml.DateTimeSettings.DateFormat = SystemDateTime.Dateformat;
            DateTimeDeserializedFromXml.DateTimeSettings.NtpServer = SystemDateTime.NtpServer;
            DateTimeDeserializedFromXml.DateTimeSettings.NtpUpdateInterval = SystemDateTime.NtpUpdateInterval;
            DateTimeDeserializedFromXml.DateTimeSettings.TimeFormat = SystemDateTime.TimeFormat;
            DateTimeDeserializedFromXml.DateTimeSettings.TimeSync = SystemDateTime.TimeSync;
            DateTimeDeserializedFromXml.DateTimeSettings.TimeZone = SystemDateTime.TimeZone;

            DateTimeDeserializedFromXml.DaylightSavingSettings.DaylightSavingEnabled = SystemDateTime.DaylightSavingEnable;
            DateTimeDeserializedFromXml.DaylightSavingSettings.StartMonth = SystemDateTime.StartMonth;
            DateTimeDeserializedFromXml.DaylightSavingSettings.StartWeekNumber = SystemDateTime.StartWeekNumber;
            DateTimeDeserializedFromXml.DaylightSavingSettings.StartWeekday = SystemDateTime.StartWeekDay;
            DateTimeDeserializedFromXml.DaylightSavingSettings.StartTimeHrs = SystemDateTime.StartTimeHrs;
            DateTimeDeserializedFromXml.DaylightSavingSettings.StartTimeMins = SystemDateTime.StartTimeMins;

            DateTimeDeserializedFromXml.DaylightSavingSettings.EndMonth = SystemDateTime.EndMonth;
            DateTimeDeserializedFromXml.DaylightSavingSettings.EndWeekNumber = SystemDateTime.EndWeekNumber;
            DateTimeDeserializedFromXml.DaylightSavingSettings.EndWeekday = SystemDateTime.EndWeekDay;
            DateTimeDeserializedFromXml.DaylightSavingSettings.EndTimeHrs = SystemDateTime.EndTimeHrs;
            DateTimeDeserializedFromXml.DaylightSavingSettings.EndTimeMins = SystemDateTime.EndTimeMins;
        }

        #endregion System Datetime Settings

        #region Disks Settings
        /// <summary>
        /// Reads the recording span and the first disk from the disk reply, and only Disk1 is read.
        /// When the status is NoHdd or FormatRequired, the size, used size and temperature are set
        /// to 0 instead of being read. Otherwise the sizes are converted to float with
        /// Convert.ToSingle.
        /// </summary>
        private void LoadDiskSettings(Mv3PlusHttpConfiguration httpConfig)
        {
            // The recording start and end times are read before the status check, so they are set
            // whatever the disk status is.
            DiskInfo.RecordingStartTime = httpConfig.DiskDeserializedFromXml.TotalRecordingStartTime;
            DiskInfo.RecordingEndTime = httpConfig.DiskDeserializedFromXml.TotalRecordingEndTime;
            DiskInfo.DiskStatus = httpConfig.DiskDeserializedFromXml.Disk1.Status;
            // The null check comes first, so a missing status takes the else branch and reads the
            // sizes from the reply.
            if (DiskInfo.DiskStatus != null && (DiskInfo.DiskStatus == Mv3PlusHttpEnums.DiskStatus.NoHdd || DiskInfo.DiskStatus == Mv3PlusHttpEnums.DiskStatus.FormatRequired))
            {
                // With both sizes at 0, the free-space step below yields 0.
                DiskInfo.DiskSizeInGb = 0;
                DiskInfo.DiskUsedSizeInGb = 0;
                DiskInfo.DiskTemparatureInCelcius = 0;
            }
            else
            {
                DiskInfo.DiskSizeInGb = Convert.ToSingle(httpConfig.DiskDeserializedFromXml.Disk1.TotalDiskSizeInGB);
                DiskInfo.DiskUsedSizeInGb = Convert.ToSingle(httpConfig.DiskDeserializedFromXml.Disk1.UsedDiskSizeInGB);
                DiskInfo.DiskTemparatureInCelcius = httpConfig.DiskDeserializedFromXml.Disk1.TemperatureInCelcius;
            }

            // Free space is total minus used. For example, 931.5 total and 200 used give 731.5,
            // and after the NoHdd or FormatRequired branch both are 0, giving 0. If either value
            // is null, DiskCapacityLeftInGb keeps its previous value.
            if (DiskInfo.DiskUsedSizeInGb != null && DiskInfo.DiskSizeInGb != null)
                DiskInfo.DiskCapacityLeftInGb = (float)(DiskInfo.DiskSizeInGb - DiskInfo.DiskUsedSizeInGb);
        }
        #endregion Disks Settings

        #region Event Settings
        /// <summary>
        /// Copies each event's three reply parts into one flat StateDeviceEvent. These are
        /// identification (name, flags, mask and delay durations, priority), trigger (speed,
        /// impact, acceleration and input conditions) and output actions (buzzer, relays, camera
        /// call-up, display mode camera maps, video protection, audio, shutdown).
        /// </summary>
        private void LoadEventSettings(Mv3PlusHttpConfiguration httpConfig)
        {
            // Reads exactly SupportedAlarmsCount (15) events. The reply's Events list must have at
            // least that many entries. Each call replaces the contents of EventsList.
            EventsList.Clear();
            for (int i = 0; i < SupportedAlarmsCount; i++)
            {
                var stateDeviceEvent = new StateDeviceEvent();

                // Events[i] is looked up again on every line and returns the same element each
                // time. A reply list shorter than 15 throws on the first line for the missing
                // index.
                stateDeviceEvent.EventActivated = httpConfig.EventDeserializedFromXml.Events[i].EventIdentification.EventActivated;
                stateDeviceEvent.EventEnabled = httpConfig.EventDeserializedFromXml.Events[i].EventIdentification.EventEnabled;
                stateDeviceEvent.EventName = httpConfig.EventDeserializedFromXml.Events[i].EventIdentification.EventName;
                stateDeviceEvent.StartupDisable = httpConfig.EventDeserializedFromXml.Events[i].EventIdentification.StartupDisabled;
                stateDeviceEvent.TriggerMaskDuration = httpConfig.EventDeserializedFromXml.Events[i].EventIdentification.TriggerMaskDuration;
                stateDeviceEvent.TriggerDelayDuration = httpConfig.EventDeserializedFromXml.Events[i].EventIdentification.TriggerDelayDuration;
                stateDeviceEvent.EventPriority = httpConfig.EventDeserializedFromXml.Events[i].EventIdentification.EventPriority;

                stateDeviceEvent.SpeedEnabled = httpConfig.EventDeserializedFromXml.Events[i].EventTrigger.SpeedEnabled;
                stateDeviceEvent.ImpactEnabled = httpConfig.EventDeserializedFromXml.Events[i].EventTrigger.ImpactEnabled;
                stateDeviceEvent.AccelrationEnabled = httpConfig.EventDeserializedFromXml.Events[i].EventTrigger.AccelrationEnabled;
                stateDeviceEvent.InputEnabled = httpConfig.EventDeserializedFromXml.Events[i].EventTrigger.InputEnabled;
                stateDeviceEvent.TriggerInput = httpConfig.EventDeserializedFromXml.Events[i].EventTrigger.TriggerInput;
                // Keeps TriggerInput only when it is 11 or below, and replaces a larger value with
                // 0. For example, 12 or 255 become 0, while 11 is kept.
                if( stateDeviceEvent.TriggerInput > 11 )
                    stateDeviceEvent.TriggerInput = 0;
                
                stateDeviceEvent.SpeedValue = httpConfig.EventDeserializedFromXml.Events[i].EventTrigger.SpeedValue;
                stateDeviceEvent.AccelerationValue = httpConfig.EventDeserializedFromXml.Events[i].EventTrigger.AccelerationValue;
                stateDeviceEvent.AccelerationX = httpConfig.EventDeserializedFromXml.Events[i].EventTrigger.AccelerationXEnabled;
                stateDeviceEvent.AccelerationY = httpConfig.EventDeserializedFromXml.Events[i].EventTrigger.AccelerationYEnabled;
                stateDeviceEvent.AccelerationZ = httpConfig.EventDeserializedFromXml.Events[i].EventTrigger.AccelerationZEnabled;

                // The output-action group starts here and runs to ShutdownDvrEnabled. The display
                // mode maps, OneupMode through TwelveupMode, are copied unchanged.
                stateDeviceEvent.ActivateBuzzerEnabled = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.ActivateBuzzerEnabled;
                stateDeviceEvent.ActivateBuzzerMode = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.ActivateBuzzerMode;
                stateDeviceEvent.ActivateBuzzerDuration = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.ActivateBuzzerDuration;
                stateDeviceEvent.ActivateOutputEnabled = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.ActivateOutputEnabled;
                stateDeviceEvent.ActivateAlarmOut1 = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.ActivateAlarmOut1;
                stateDeviceEvent.ActivateAlarmOut2 = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.ActivateAlarmOut2;
                stateDeviceEvent.ActivateOutputMode = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.ActivateOutputMode;
                stateDeviceEvent.ActivateOutputDuration = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.ActivateOutputDuration;
                stateDeviceEvent.CameraCallupEnabled = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.CameraCallupEnabled;
                stateDeviceEvent.CameraCallupMode = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.CameraCallupMode;
                stateDeviceEvent.CameraCallupDuration = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.CameraCallupDuration;
                // MuxDisplayType takes the reply's MuxDisplayEnabled, and
                // ActivatedEventRecordingCameras below takes ProtectedCamerasEnabled. The names
                // differ, but the save maps each back to the same reply field.
                stateDeviceEvent.MuxDisplayType = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.MuxDisplayEnabled;
                stateDeviceEvent.CycleMuxDisplayIndex = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.CycleMuxDisplayIndex;
                stateDeviceEvent.OneupModeCameraMap = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.OneupMode;
                stateDeviceEvent.FourupModeCameraMap = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.FourupMode;
                stateDeviceEvent.SixupModeCameraMap = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.SixupMode;
                stateDeviceEvent.EightupModeCameraMap = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.EightupMode;
                stateDeviceEvent.NineupModeCameraMap = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.NineupMode;
                stateDeviceEvent.TwelveModeCameraMap = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.TwelveupMode;
                stateDeviceEvent.ProtectVideoEnabled = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.ProtectVideoEnabled;
                stateDeviceEvent.PreAlarmDuration = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.PreAlarmDuration;
                stateDeviceEvent.PostAlarmDuration = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.PostAlarmDuration;
                stateDeviceEvent.ActivateEventRecordEnabled = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.ActivateEventRecordEnabled;
                stateDeviceEvent.ActivatedEventRecordingCameras = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.ProtectedCamerasEnabled;
                stateDeviceEvent.AudioEnabled = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.AudioEnabled;
                stateDeviceEvent.ShutdownDvrEnabled = httpConfig.EventDeserializedFromXml.Events[i].OutputActions.ShutdownDvrEnabled;
                EventsList.Add(stateDeviceEvent);
            }
        }

        /// <summary>
        /// Writes EventsList entries 0 to 14 into the matching reply events by position. Both
        /// EventsList and the target's Events must hold at least 15 entries. A load followed by a
        /// save with unchanged entries sends back the values read, except that a TriggerInput above
        /// 11 goes back as 0.
        /// </summary>
        public void SaveEventSettings(EventDeserializedFromXml EventDeserializedFromXml)
        {
            for (int i = 0; i < SupportedAlarmsCount; i++)
            {
                EventDeserializedFromXml.Events[i].EventIdentification.EventActivated = EventsList[i].EventActivated;
                EventDeserializedFromXml.Events[i].EventIdentification.EventEnabled = EventsList[i].EventEnabled;
                EventDeserializedFromXml.Events[i].EventIdentification.EventName = EventsList[i].EventName;
                EventDeserializedFromXml.Events[i].EventIdentification.StartupDisabled = EventsList[i].StartupDisable;
                EventDeserializedFromXml.Events[i].EventIdentification.TriggerMaskDuration = EventsList[i].TriggerMaskDuration;
                EventDeserializedFromXml.Events[i].EventIdentification.TriggerDelayDuration = EventsList[i].TriggerDelayDuration;
                EventDeserializedFromXml.Events[i].EventIdentification.EventPriority = EventsList[i].EventPriority;

                // The trigger flags are written in a different order than the load reads them.
                // Each is a separate property, so the result is the same.
                EventDeserializedFromXml.Events[i].EventTrigger.InputEnabled = EventsList[i].InputEnabled;
                EventDeserializedFromXml.Events[i].EventTrigger.SpeedEnabled = EventsList[i].SpeedEnabled;
                EventDeserializedFromXml.Events[i].EventTrigger.ImpactEnabled = EventsList[i].ImpactEnabled;
                EventDeserializedFromXml.Events[i].EventTrigger.AccelrationEnabled = EventsList[i].AccelrationEnabled;
                EventDeserializedFromXml.Events[i].EventTrigger.TriggerInput = EventsList[i].TriggerInput;
                EventDeserializedFromXml.Events[i].EventTrigger.SpeedValue = EventsList[i].SpeedValue;
                EventDeserializedFromXml.Events[i].EventTrigger.AccelerationValue = EventsList[i].AccelerationValue;
                EventDeserializedFromXml.Events[i].EventTrigger.AccelerationXEnabled = EventsList[i].AccelerationX;
                EventDeserializedFromXml.Events[i].EventTrigger.AccelerationYEnabled = EventsList[i].AccelerationY;
                EventDeserializedFromXml.Events[i].EventTrigger.AccelerationZEnabled = EventsList[i].AccelerationZ;

                EventDeserializedFromXml.Events[i].OutputActions.ActivateBuzzerEnabled = EventsList[i].ActivateBuzzerEnabled;
                EventDeserializedFromXml.Events[i].OutputActions.ActivateBuzzerMode = EventsList[i].ActivateBuzzerMode;
                EventDeserializedFromXml.Events[i].OutputActions.ActivateBuzzerDuration = EventsList[i].ActivateBuzzerDuration;
                EventDeserializedFromXml.Events[i].OutputActions.ActivateOutputEnabled = EventsList[i].ActivateOutputEnabled;
                EventDeserializedFromXml.Events[i].OutputActions.ActivateAlarmOut1 = EventsList[i].ActivateAlarmOut1;
                EventDeserializedFromXml.Events[i].OutputActions.ActivateAlarmOut2 = EventsList[i].ActivateAlarmOut2;
                EventDeserializedFromXml.Events[i].OutputActions.ActivateOutputMode = EventsList[i].ActivateOutputMode;
                EventDeserializedFromXml.Events[i].OutputActions.ActivateOutputDuration = EventsList[i].ActivateOutputDuration;
                EventDeserializedFromXml.Events[i].OutputActions.CameraCallupEnabled = EventsList[i].CameraCallupEnabled;
                EventDeserializedFromXml.Events[i].OutputActions.CameraCallupMode = EventsList[i].CameraCallupMode;
                EventDeserializedFromXml.Events[i].OutputActions.CameraCallupDuration = EventsList[i].CameraCallupDuration;
                EventDeserializedFromXml.Events[i].OutputActions.CycleMuxDisplayIndex = EventsList[i].CycleMuxDisplayIndex;
                EventDeserializedFromXml.Events[i].OutputActions.MuxDisplayEnabled = EventsList[i].MuxDisplayType;
                EventDeserializedFromXml.Events[i].OutputActions.OneupMode = EventsList[i].OneupModeCameraMap;
                EventDeserializedFromXml.Events[i].OutputActions.FourupMode = EventsList[i].FourupModeCameraMap;
                EventDeserializedFromXml.Events[i].OutputActions.SixupMode = EventsList[i].SixupModeCameraMap;
                EventDeserializedFromXml.Events[i].OutputActions.EightupMode = EventsList[i].EightupModeCameraMap;
                EventDeserializedFromXml.Events[i].OutputActions.NineupMode = EventsList[i].NineupModeCameraMap;
                EventDeserializedFromXml.Events[i].OutputActions.TwelveupMode = EventsList[i].TwelveModeCameraMap;
                EventDeserializedFromXml.Events[i].OutputActions.ProtectVideoEnabled = EventsList[i].ProtectVideoEnabled;
                EventDeserializedFromXml.Events[i].OutputActions.PreAlarmDuration = EventsList[i].PreAlarmDuration;
                EventDeserializedFromXml.Events[i].OutputActions.PostAlarmDuration = EventsList[i].PostAlarmDuration;
                EventDeserializedFromXml.Events[i].OutputActions.ActivateEventRecordEnabled = EventsList[i].ActivateEventRecordEnabled;
                EventDeserializedFromXml.Events[i].OutputActions.ProtectedCamerasEnabled = EventsList[i].ActivatedEventRecordingCameras;
                EventDeserializedFromXml.Events[i].OutputActions.AudioEnabled = EventsList[i].AudioEnabled;
                EventDeserializedFromXml.Events[i].OutputActions.ShutdownDvrEnabled = EventsList[i].ShutdownDvrEnabled;
            }
        }
        #endregion Event Settings

        #region General Settings
        /// <summary>
        /// Copies the power on and off delays, depot name, language, video standard, the DVR id,
        /// model and vehicle id, and the buzzer switch from the general reply.
        /// </summary>
        private void LoadGeneralSettings(Mv3PlusHttpConfiguration httpConfig)
        {
            // The reply names carry a Power prefix that the state fields drop.
            GeneralSettings.DelayOn = httpConfig.GeneralDeserializedFromXml.PowerDelayOn;
            GeneralSettings.DelayOff = httpConfig.GeneralDeserializedFromXml.PowerDelayOff;
            GeneralSettings.DepotName = httpConfig.GeneralDeserializedFromXml.DepotName;
            GeneralSettings.Language = httpConfig.GeneralDeserializedFromXml.Language;
            GeneralSettings.VideoStandardType = httpConfig.GeneralDeserializedFromXml.VideoStandardType;

            GeneralSettings.DvrId = httpConfig.GeneralDeserializedFromXml.DvrId;
            GeneralSettings.DvrModel = httpConfig.GeneralDeserializedFromXml.DvrModel;
            GeneralSettings.VehicleId = httpConfig.GeneralDeserializedFromXml.VehicleId;
            
            GeneralSettings.BuzzerSettingEnable = httpConfig.GeneralDeserializedFromXml.BuzzerSettingEnabled;
        }

        /// <summary>
        /// Full reverse of LoadGeneralSettings, including the DVR id, model and vehicle id.
        /// </summary>
        public void SaveGeneralSettings(GeneralDeserializedFromXml GeneralDeserializedFromXml)
        {
            GeneralDeserializedFromXml.PowerDelayOn = GeneralSettings.DelayOn;
            GeneralDeserializedFromXml.PowerDelayOff = GeneralSettings.DelayOff;
            GeneralDeserializedFromXml.DepotName = GeneralSettings.DepotName;
            GeneralDeserializedFromXml.Language = GeneralSettings.Language;
            GeneralDeserializedFromXml.VideoStandardType = GeneralSettings.VideoStandardType;

            GeneralDeserializedFromXml.DvrId = GeneralSettings.DvrId;
            GeneralDeserializedFromXml.DvrModel = GeneralSettings.DvrModel;
            GeneralDeserializedFromXml.VehicleId = GeneralSettings.VehicleId;
            GeneralDeserializedFromXml.BuzzerSettingEnabled = GeneralSettings.BuzzerSettingEnable;
        }

        /// <summary>
        /// Bulk variant that copies everything except DvrId and VehicleId, which keep whatever the
        /// target reply already holds. DvrModel is still copied.
        /// </summary>
        public void SaveGeneralSettingsForBulkConfigutaion(GeneralDeserializedFromXml GeneralDeserializedFromXml)
        {
            GeneralDeserializedFromXml.PowerDelayOn = GeneralSettings.DelayOn;
            GeneralDeserializedFromXml.PowerDelayOff = GeneralSettings.DelayOff;
            GeneralDeserializedFromXml.DepotName = GeneralSettings.DepotName;
            GeneralDeserializedFromXml.Language = GeneralSettings.Language;
            GeneralDeserializedFromXml.VideoStandardType = GeneralSettings.VideoStandardType;

            GeneralDeserializedFromXml.DvrModel = GeneralSettings.DvrModel;
            GeneralDeserializedFromXml.BuzzerSettingEnabled = GeneralSettings.BuzzerSettingEnable;
        }
        #endregion General Settings

        #region Diagnostics Settings
        /// <summary>
        /// Builds a status snapshot from two replies. The device info reply supplies time,
        /// addresses, vehicle id, firmware, model, serial numbers, disk and channel counts and
        /// video standard. The device health reply supplies active alarms, video-loss cameras and
        /// accelerometer status, and its two flag lists become display strings through
        /// CreateDisplayString.
        /// </summary>
        private void LoadDiagnosticsSettings(Mv3PlusHttpConfiguration httpConfig)
        {
            //time
            Diagnostics.CurrentDateTime = httpConfig.DeviceInfoDeserializedFromXml.CurrentTime;
            // These addresses come from the device info reply, not from NetworkSettings or
            // WirelessSettings.
            Diagnostics.DeviceIPAddress = httpConfig.DeviceInfoDeserializedFromXml.DeviceIPAddress;
            Diagnostics.WirelessAddress = httpConfig.DeviceInfoDeserializedFromXml.WirelessAddress;
            Diagnostics.MacAddress = httpConfig.DeviceInfoDeserializedFromXml.MacAddress;
            // This VehicleId comes from the device info reply field spelled VechicleId. It is
            // separate from GeneralSettings.VehicleId, which comes from the general reply.
            Diagnostics.VehicleId = httpConfig.DeviceInfoDeserializedFromXml.VechicleId;
            Diagnostics.FirmwareVersion = httpConfig.DeviceInfoDeserializedFromXml.FirmwareVersion;
            Diagnostics.ModelName = httpConfig.DeviceInfoDeserializedFromXml.Modelname;
            Diagnostics.SerialNumer = httpConfig.DeviceInfoDeserializedFromXml.SerialNumber;
            // ActiveAlarms is a flag list by position, so for example [1,0,1] becomes "1,3".
            Diagnostics.ActiveAlarm = CreateDisplayString(httpConfig.DeviceHealthDeserializedFromXml.ActiveAlarms); 
            Diagnostics.CamerasInVideoloss = CreateDisplayString(httpConfig.DeviceHealthDeserializedFromXml.CamerasInVideoloss);
            Diagnostics.DiskSizeinGb = httpConfig.DeviceInfoDeserializedFromXml.HddSizeinGb;
            Diagnostics.ChannelCount = httpConfig.DeviceInfoDeserializedFromXml.ChannelCount;
            Diagnostics.DiskCount = httpConfig.DeviceInfoDeserializedFromXml.HddCount;
            Diagnostics.VideoStandard = httpConfig.DeviceInfoDeserializedFromXml.VideoStandard;
            Diagnostics.HddSerialNumber = httpConfig.DeviceInfoDeserializedFromXml.HddSerialNumber;
            Diagnostics.AcelerometerStatus = httpConfig.DeviceHealthDeserializedFromXml.Accelerometer;
        }

        /// <summary>
        /// Lists the 1-based positions whose value is exactly 1, separated by commas. For example,
        /// [0,1,0,1,2] gives "2,4", and the 2 at position 5 is skipped because it is not 1. An
        /// empty list, or one with no 1, gives an empty string. A null list throws
        /// NullReferenceException on Count.
        /// </summary>
        private string CreateDisplayString(List<int> cameras)
        {
            string channel = string.Empty;
            for (int i = 0; i < cameras.Count; i++)
            {
                if (cameras[i] == 1)
                {
                    // Each match appends its number and a comma, so a non-empty string always ends
                    // with one extra comma at this point.
                    channel += String.Format("{0},", i + 1);
                }
            }

            // TrimEnd removes that trailing comma, turning "2,4," into "2,4".
            if (channel != string.Empty)
                channel = channel.TrimEnd(',');

            return channel;
        }

        #endregion

        #region Device Information
        /// <summary>
        /// Copies product, model, codec, HDMI, TV encoding, time and formats, frame rate limit,
        /// video and audio channel counts, DDNS state and vehicle state from the DVR info reply.
        /// NumberOfVideoChannels is stored but does not change SupportedChannelCount.
        /// </summary>
        private void LoadDeviceInfoSettings(Mv3PlusHttpConfiguration httpConfig)
        {
            StateDeviceInfo.Product = httpConfig.Mv3PlusDvrInfoDeserializedFromXml.Product;
            StateDeviceInfo.Model = httpConfig.Mv3PlusDvrInfoDeserializedFromXml.Model;
            StateDeviceInfo.Codec = httpConfig.Mv3PlusDvrInfoDeserializedFromXml.Codec;
            StateDeviceInfo.Hdmi = httpConfig.Mv3PlusDvrInfoDeserializedFromXml.Hdmi;
            StateDeviceInfo.TelevisionEncoding = httpConfig.Mv3PlusDvrInfoDeserializedFromXml.TelevisionEncoding;
            StateDeviceInfo.CurrentTime = httpConfig.Mv3PlusDvrInfoDeserializedFromXml.CurrentTime;
            StateDeviceInfo.TimeFormat = httpConfig.Mv3PlusDvrInfoDeserializedFromXml.TimeFormat;
            StateDeviceInfo.DateFormat = httpConfig.Mv3PlusDvrInfoDeserializedFromXml.DateFormat;
            StateDeviceInfo.FramerateMaximum = httpConfig.Mv3PlusDvrInfoDeserializedFromXml.FramerateMaximum;
            StateDeviceInfo.NumberOfVideoChannels = httpConfig.Mv3PlusDvrInfoDeserializedFromXml.NumberOfVideoChannels;
            StateDeviceInfo.NumberOfAudioChannels = httpConfig.Mv3PlusDvrInfoDeserializedFromXml.NumberOfAudioChannels;
            // The wireless device value is converted to the enum through its text. Enum.Parse
            // accepts a numeric string, so a value such as 2 becomes the member whose underlying
            // value is 2. A number with no named member still parses to that value.
            StateDeviceInfo.WirelessDevice = (Mv3PlusHttpEnums.WirelessDeviceType)Enum.Parse(typeof(Mv3PlusHttpEnums.WirelessDeviceType), httpConfig.Mv3PlusDvrInfoDeserializedFromXml.WirelessDevice.ToString());
            StateDeviceInfo.DdnsState = httpConfig.Mv3PlusDvrInfoDeserializedFromXml.DdnsState;
            StateDeviceInfo.VehicleState = httpConfig.Mv3PlusDvrInfoDeserializedFromXml.VehicleState;
        }
        #endregion Device Information

        #region Network Settings
        /// <summary>
        /// Copies three groups from the network reply. The LAN port gives mode, static and DHCP
        /// addresses, DNS servers and HTTP port. The service port gives mode, static addresses and
        /// HTTP port, and the alarm server gives address, type, port, polling time and network
        /// priority.
        /// </summary>
        private void LoadNetworkSettings(Mv3PlusHttpConfiguration httpConfig)
        {
            NetworkSettings.NetworkType = httpConfig.NetworkDeserializedFromXml.Lan.NetworkType;
            NetworkSettings.StaticIpAddress = httpConfig.NetworkDeserializedFromXml.Lan.StaticIpAddress;
            NetworkSettings.StaticSubnetMask = httpConfig.NetworkDeserializedFromXml.Lan.StaticSubnetMask;
            NetworkSettings.StaticGateway = httpConfig.NetworkDeserializedFromXml.Lan.StaticGateway;
            NetworkSettings.StaticDnsServer1 = httpConfig.NetworkDeserializedFromXml.Lan.StaticDnsServer1;
            NetworkSettings.StaticDnsServer2 = httpConfig.NetworkDeserializedFromXml.Lan.StaticDnsServer2;
            NetworkSettings.DhcpIpAddress = httpConfig.NetworkDeserializedFromXml.Lan.DhcpIpAddress;
            NetworkSettings.DhcpSubnetMask = httpConfig.NetworkDeserializedFromXml.Lan.DhcpSubnetMask;
            NetworkSettings.DhcpGateway = httpConfig.NetworkDeserializedFromXml.Lan.DhcpGateway;
            NetworkSettings.DhcpDnsServer1 = httpConfig.NetworkDeserializedFromXml.Lan.DhcpDnsServer1;
            NetworkSettings.DhcpDnsServer2 = httpConfig.NetworkDeserializedFromXml.Lan.DhcpDnsServer2;
            NetworkSettings.HttpPort = httpConfig.NetworkDeserializedFromXml.Lan.HttpPort;


            // The service port group has static fields only, and no DHCP values are read for it.
            NetworkSettings.ServicePortNetworkType = httpConfig.NetworkDeserializedFromXml.ServicePort.NetworkType;
            NetworkSettings.ServicePortStaticIpAddress = httpConfig.NetworkDeserializedFromXml.ServicePort.StaticIpAddress;
            NetworkSettings.ServicePortStaticSubnetMask = httpConfig.NetworkDeserializedFromXml.ServicePort.StaticSubnetMask;
            NetworkSettings.ServicePortStaticGateway = httpConfig.NetworkDeserializedFromXml.ServicePort.StaticGateway;
            NetworkSettings.ServicePortStaticDnsServe1 = httpConfig.NetworkDeserializedFromXml.ServicePort.StaticDnsServer1;
            NetworkSettings.ServicePortStaticDnsServer2 = httpConfig.NetworkDeserializedFromXml.ServicePort.StaticDnsServer2;
            NetworkSettings.ServicePortHttpPort = httpConfig.NetworkDeserializedFromXml.ServicePort.HttpPort;

            // RecipientServeType maps to AlarmServerType, and RecipientIpAddress to
            // AlarmServerIpAddress.
            NetworkSettings.AlarmServerIpAddress = httpConfig.NetworkDeserializedFromXml.AlarmServer.RecipientIpAddress;
            NetworkSettings.AlarmServerType = httpConfig.NetworkDeserializedFromXml.AlarmServer.RecipientServeType;
            NetworkSettings.AlarmServerPort = httpConfig.NetworkDeserializedFromXml.AlarmServer.Port;
            NetworkSettings.PollingTime = httpConfig.NetworkDeserializedFromXml.AlarmServer.PollingTime;
            NetworkSettings.NetworkTypePriority = httpConfig.NetworkDeserializedFromXml.AlarmServer.NetworkTypePriority;
        }

        /// <summary>
        /// Reverse of LoadNetworkSettings for all three groups, writing into the Lan, ServicePort
        /// and AlarmServer parts of the given reply.
        /// </summary>
        public void SaveNetworkSettings(NetworkDeserializedFromXml NetworkDeserializedFromXml)
        {
            NetworkDeserializedFromXml.Lan.NetworkType = NetworkSettings.NetworkType;
            NetworkDeserializedFromXml.Lan.StaticIpAddress = NetworkSettings.StaticIpAddress;
            NetworkDeserializedFromXml.Lan.StaticSubnetMask = NetworkSettings.StaticSubnetMask;
            NetworkDeserializedFromXml.Lan.StaticGateway = NetworkSettings.StaticGateway;
            NetworkDeserializedFromXml.Lan.StaticDnsServer1 = NetworkSettings.StaticDnsServer1;
            NetworkDeserializedFromXml.Lan.StaticDnsServer2 = NetworkSettings.StaticDnsServer2;
            NetworkDeserializedFromXml.Lan.DhcpIpAddress = NetworkSettings.DhcpIpAddress;
            NetworkDeserializedFromXml.Lan.DhcpSubnetMask = NetworkSettings.DhcpSubnetMask;
            NetworkDeserializedFromXml.Lan.DhcpGateway = NetworkSettings.DhcpGateway;
            NetworkDeserializedFromXml.Lan.DhcpDnsServer1 = NetworkSettings.DhcpDnsServer1;
            NetworkDeserializedFromXml.Lan.DhcpDnsServer2 = NetworkSettings.DhcpDnsServer2;
            NetworkDeserializedFromXml.Lan.HttpPort = NetworkSettings.HttpPort;

            NetworkDeserializedFromXml.ServicePort.NetworkType = NetworkSettings.ServicePortNetworkType;
            NetworkDeserializedFromXml.ServicePort.StaticIpAddress = NetworkSettings.ServicePortStaticIpAddress;
            NetworkDeserializedFromXml.ServicePort.StaticSubnetMask = NetworkSettings.ServicePortStaticSubnetMask;
            NetworkDeserializedFromXml.ServicePort.StaticGateway = NetworkSettings.ServicePortStaticGateway;
            NetworkDeserializedFromXml.ServicePort.StaticDnsServer1 = NetworkSettings.ServicePortStaticDnsServe1;
            NetworkDeserializedFromXml.ServicePort.StaticDnsServer2 = NetworkSettings.ServicePortStaticDnsServer2;
            NetworkDeserializedFromXml.ServicePort.HttpPort = NetworkSettings.ServicePortHttpPort;

            NetworkDeserializedFromXml.AlarmServer.RecipientIpAddress = NetworkSettings.AlarmServerIpAddress;
            NetworkDeserializedFromXml.AlarmServer.RecipientServeType = NetworkSettings.AlarmServerType;
            NetworkDeserializedFromXml.AlarmServer.Port = NetworkSettings.AlarmServerPort;
            NetworkDeserializedFromXml.AlarmServer.PollingTime = NetworkSettings.PollingTime;
            // A priority of 0 or null is replaced by 2 before sending. The replacement is also
            // stored in NetworkSettings, so the state holds 2 after this save.
            if (NetworkSettings.NetworkTypePriority == 0 || NetworkSettings.NetworkTypePriority == null)
                NetworkSettings.NetworkTypePriority = 2;
            NetworkDeserializedFromXml.AlarmServer.NetworkTypePriority = NetworkSettings.NetworkTypePriority;
        }

        /// <summary>
        /// Bulk variant that writes only the alarm server group, leaving the target's LAN and
        /// service port settings as they are. It copies NetworkTypePriority as is, without the
        /// 0-or-null to 2 replacement that SaveNetworkSettings does.
        /// </summary>
        public void SaveNetworkSettingsForBulkConfiguration(NetworkDeserializedFromXml NetworkDeserializedFromXml)
        {
            NetworkDeserializedFromXml.AlarmServer.RecipientIpAddress = NetworkSettings.AlarmServerIpAddress;
            NetworkDeserializedFromXml.AlarmServer.RecipientServeType = NetworkSettings.AlarmServerType;
            NetworkDeserializedFromXml.AlarmServer.Port = NetworkSettings.AlarmServerPort;
            NetworkDeserializedFromXml.AlarmServer.PollingTime = NetworkSettings.PollingTime;
            NetworkDeserializedFromXml.AlarmServer.NetworkTypePriority = NetworkSettings.NetworkTypePriority;
        }
        #endregion Network Settings

        #region Notification Settings
        /// <summary>
        /// Copies five notification kinds: video loss, temperature, storage, recording off and fan.
        /// Each kind has the same six values: buzzer, fault LED, mode, relay 1, relay 2 and
        /// timeout.
        /// </summary>
        private void LoadNotificationSettings(Mv3PlusHttpConfiguration httpConfig)
        {
            Notifications.VideolossBuzzer = httpConfig.NotificationsDeserializedFromXml.Videoloss.BuzzerEnabled;
            Notifications.VideolossFaultyLed = httpConfig.NotificationsDeserializedFromXml.Videoloss.FaultLedEnabled;
            Notifications.VideolossMode = httpConfig.NotificationsDeserializedFromXml.Videoloss.Mode;
            Notifications.VideolossRelay1 = httpConfig.NotificationsDeserializedFromXml.Videoloss.Relay1Enabled;
            Notifications.VideolossRelay2 = httpConfig.NotificationsDeserializedFromXml.Videoloss.Relay2Enabled;
            Notifications.VideolossTimeout = httpConfig.NotificationsDeserializedFromXml.Videoloss.Timeout;

            // The reply part and the state fields both use the spelling Temparature.
            Notifications.TemparatureBuzzer = httpConfig.NotificationsDeserializedFromXml.Temparature.BuzzerEnabled;
            Notifications.TemparatureFaultyLed = httpConfig.NotificationsDeserializedFromXml.Temparature.FaultLedEnabled;
            Notifications.TemparatureMode = httpConfig.NotificationsDeserializedFromXml.Temparature.Mode;
            Notifications.TemparatureRelay1 = httpConfig.NotificationsDeserializedFromXml.Temparature.Relay1Enabled;
            Notifications.TemparatureRelay2 = httpConfig.NotificationsDeserializedFromXml.Temparature.Relay2Enabled;
            Notifications.TemparatureTimeout = httpConfig.NotificationsDeserializedFromXml.Temparature.Timeout;

            Notifications.StorageBuzzer = httpConfig.NotificationsDeserializedFromXml.Storage.BuzzerEnabled;
            Notifications.StorageFaultyLed = httpConfig.NotificationsDeserializedFromXml.Storage.FaultLedEnabled;
            Notifications.StorageMode = httpConfig.NotificationsDeserializedFromXml.Storage.Mode;
            Notifications.StorageRelay1 = httpConfig.NotificationsDeserializedFromXml.Storage.Relay1Enabled;
            Notifications.StorageRelay2 = httpConfig.NotificationsDeserializedFromXml.Storage.Relay2Enabled;
            Notifications.StorageTimeout = httpConfig.NotificationsDeserializedFromXml.Storage.Timeout;

            Notifications.RecordOffBuzzer = httpConfig.NotificationsDeserializedFromXml.RecordOff.BuzzerEnabled;
            Notifications.RecordOffFaultyLed = httpConfig.NotificationsDeserializedFromXml.RecordOff.FaultLedEnabled;
            Notifications.RecordOffMode = httpConfig.NotificationsDeserializedFromXml.RecordOff.Mode;
            Notifications.RecordOffRelay1 = httpConfig.NotificationsDeserializedFromXml.RecordOff.Relay1Enabled;
            Notifications.RecordOffRelay2 = httpConfig.NotificationsDeserializedFromXml.RecordOff.Relay2Enabled;
            Notifications.RecordOffTimeout = httpConfig.NotificationsDeserializedFromXml.RecordOff.Timeout;

            Notifications.FanBuzzer = httpConfig.NotificationsDeserializedFromXml.Fan.BuzzerEnabled;
            Notifications.FanFaultyLed = httpConfig.NotificationsDeserializedFromXml.Fan.FaultLedEnabled;
            Notifications.FanMode = httpConfig.NotificationsDeserializedFromXml.Fan.Mode;
            Notifications.FanRelay1 = httpConfig.NotificationsDeserializedFromXml.Fan.Relay1Enabled;
            Notifications.FanRelay2 = httpConfig.NotificationsDeserializedFromXml.Fan.Relay2Enabled;
            Notifications.FanTimeout = httpConfig.NotificationsDeserializedFromXml.Fan.Timeout;
        }

        /// <summary>
        /// Reverse of LoadNotificationSettings. All five reply parts must exist in the target.
        /// </summary>
        public void SaveNotificationSettings(NotificationsDeserializedFromXml NotificationsDeserializedFromXml)
        {
            NotificationsDeserializedFromXml.Videoloss.BuzzerEnabled = Notifications.VideolossBuzzer;
            NotificationsDeserializedFromXml.Videoloss.FaultLedEnabled = Notifications.VideolossFaultyLed;
            NotificationsDeserializedFromXml.Videoloss.Mode = Notifications.VideolossMode;
            NotificationsDeserializedFromXml.Videoloss.Relay1Enabled = Notifications.VideolossRelay1;
            NotificationsDeserializedFromXml.Videoloss.Relay2Enabled = Notifications.VideolossRelay2;
            NotificationsDeserializedFromXml.Videoloss.Timeout = Notifications.VideolossTimeout;

            NotificationsDeserializedFromXml.Temparature.BuzzerEnabled = Notifications.TemparatureBuzzer;
            NotificationsDeserializedFromXml.Temparature.FaultLedEnabled = Notifications.TemparatureFaultyLed;
            NotificationsDeserializedFromXml.Temparature.Mode = Notifications.TemparatureMode;
            NotificationsDeserializedFromXml.Temparature.Relay1Enabled = Notifications.TemparatureRelay1;
            NotificationsDeserializedFromXml.Temparature.Relay2Enabled = Notifications.TemparatureRelay2;
            NotificationsDeserializedFromXml.Temparature.Timeout = Notifications.TemparatureTimeout;

            NotificationsDeserializedFromXml.Storage.BuzzerEnabled = Notifications.StorageBuzzer;
            NotificationsDeserializedFromXml.Storage.FaultLedEnabled = Notifications.StorageFaultyLed;
            NotificationsDeserializedFromXml.Storage.Mode = Notifications.StorageMode;
            NotificationsDeserializedFromXml.Storage.Relay1Enabled = Notifications.StorageRelay1;
            NotificationsDeserializedFromXml.Storage.Relay2Enabled = Notifications.StorageRelay2;
            NotificationsDeserializedFromXml.Storage.Timeout = Notifications.StorageTimeout;

            NotificationsDeserializedFromXml.RecordOff.BuzzerEnabled = Notifications.RecordOffBuzzer;
            NotificationsDeserializedFromXml.RecordOff.FaultLedEnabled = Notifications.RecordOffFaultyLed;
            NotificationsDeserializedFromXml.RecordOff.Mode = Notifications.RecordOffMode;
            NotificationsDeserializedFromXml.RecordOff.Relay1Enabled = Notifications.RecordOffRelay1;
            NotificationsDeserializedFromXml.RecordOff.Relay2Enabled = Notifications.RecordOffRelay2;
            NotificationsDeserializedFromXml.RecordOff.Timeout = Notifications.RecordOffTimeout;

            NotificationsDeserializedFromXml.Fan.BuzzerEnabled = Notifications.FanBuzzer;
            NotificationsDeserializedFromXml.Fan.FaultLedEnabled = Notifications.FanFaultyLed;
            NotificationsDeserializedFromXml.Fan.Mode = Notifications.FanMode;
            NotificationsDeserializedFromXml.Fan.Relay1Enabled = Notifications.FanRelay1;
            NotificationsDeserializedFromXml.Fan.Relay2Enabled = Notifications.FanRelay2;
            NotificationsDeserializedFromXml.Fan.Timeout = Notifications.FanTimeout;
        }
        #endregion Notification Settings

        #region Notification GSensor Settings
        /// <summary>
        /// Copies the main G-sensor switch, plus an enable and mode pair each for HDD, buzzer and
        /// fault LED.
        /// </summary>
        private void LoadNotificationGSensorSettings(Mv3PlusHttpConfiguration httpConfig)
        {
            GSensor.GSensorEnabled = httpConfig.NotificationGSensorDeserializedFromXml.GSensorEnabled;

            GSensor.HddEnabled = httpConfig.NotificationGSensorDeserializedFromXml.HddEnabled;
            GSensor.HddMode = httpConfig.NotificationGSensorDeserializedFromXml.HddMode;

            GSensor.BuzzerEnabled = httpConfig.NotificationGSensorDeserializedFromXml.BuzzerEnabled;
            GSensor.BuzzerMode = httpConfig.NotificationGSensorDeserializedFromXml.BuzzerMode;

            GSensor.FaultLedEnabled = httpConfig.NotificationGSensorDeserializedFromXml.FaultLedEnabled;
            GSensor.FaultLedMode = httpConfig.NotificationGSensorDeserializedFromXml.FaultLedMode;
        }

        /// <summary>
        /// Reverse of LoadNotificationGSensorSettings, writing the same seven values.
        /// </summary>
        public void SaveNotificationGSensorSettings(NotificationGSensorDeserializedFromXml GSensorDeserializedFromXml)
        {
            GSensorDeserializedFromXml.GSensorEnabled = GSensor.GSensorEnabled;

            GSensorDeserializedFromXml.HddEnabled = GSensor.HddEnabled;
            GSensorDeserializedFromXml.HddMode = GSensor.HddMode;

            GSensorDeserializedFromXml.BuzzerEnabled = GSensor.BuzzerEnabled;
            GSensorDeserializedFromXml.BuzzerMode = GSensor.BuzzerMode;

            GSensorDeserializedFromXml.FaultLedEnabled = GSensor.FaultLedEnabled;
            GSensorDeserializedFromXml.FaultLedMode = GSensor.FaultLedMode;
        }
        #endregion Notification GSensor Settings

        #region Osd Camera Cycle

        /// <summary>
        /// Holder for the display cycle setup: display mode, cycle switch, dwell time and channel
        /// number. All four are nullable, so a value can be left unset.
        /// </summary>
        public class StateDeviceOsdCameraCycle
        {
            public Mv3PlusHttpEnums.IOMultiplexDisplayMode? DisplayMode;
            public bool? CycleModeEnabled;
            public int? DwellTime;               
            public int? ChannelNumber;

            /// <summary>
            /// Compares field by field in the order mode, cycle, channel, dwell. Lifted != on
            /// nullables treats two nulls as equal and null against a value as different, so for
            /// example DwellTime null against 5 returns false.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (null == obj || GetType() != obj.GetType()) return false;

                StateDeviceOsdCameraCycle tempStateDevice = obj as StateDeviceOsdCameraCycle;
                if (null == tempStateDevice)
                    return false;

                if (DisplayMode != tempStateDevice.DisplayMode)
                    return false;

                if (CycleModeEnabled != tempStateDevice.CycleModeEnabled)
                    return false;

                if (ChannelNumber != tempStateDevice.ChannelNumber)
                    return false;

                if (DwellTime != tempStateDevice.DwellTime)
                    return false;

                return true;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// Copies the four cycle values straight from the OSD camera cycle reply.
        /// </summary>
        public void LoadOsdCameraCycle(Mv3PlusHttpConfiguration httpConfig)
        {
            OsdCameraCycle.DisplayMode = httpConfig.OsdCameraCycleDeserializedFromXml.DisplayMode;
            OsdCameraCycle.CycleModeEnabled = httpConfig.OsdCameraCycleDeserializedFromXml.CycleModeEnabled;
            OsdCameraCycle.DwellTime = httpConfig.OsdCameraCycleDeserializedFromXml.DwellTime;
            OsdCameraCycle.ChannelNumber = httpConfig.OsdCameraCycleDeserializedFromXml.ChannelNumber;
        }

        /// <summary>
        /// Reverse of LoadOsdCameraCycle, writing the four values into the given reply.
        /// </summary>
        public void SaveOsdCameraCycle(OsdCameraCycleDeserializedFromXml OsdCameraCycleDeserializedFromXml)
        {
            OsdCameraCycleDeserializedFromXml.DisplayMode = OsdCameraCycle.DisplayMode;
            OsdCameraCycleDeserializedFromXml.CycleModeEnabled = OsdCameraCycle.CycleModeEnabled;
            OsdCameraCycleDeserializedFromXml.DwellTime = OsdCameraCycle.DwellTime;
            OsdCameraCycleDeserializedFromXml.ChannelNumber = OsdCameraCycle.ChannelNumber;
        }
        #endregion Osd Camera Cycle

        #region Wireless Settings
        /// <summary>
        /// Reads the wireless reply into WirelessSettings, choosing between two enum sets by the
        /// DVR info reply's WirelessDevice. When it is 2, the network mode goes to
        /// BasicNetworkModeAdvanced together with ChannelWidth, and the security mode goes to
        /// SecurityModeAdvanced. Otherwise they go to BasicNetMode and SecurityModeBasic, and the
        /// unselected fields keep their earlier values.
        /// </summary>
        private void LoadWirelessSettings(Mv3PlusHttpConfiguration httpConfig)
        {
            // BasicMode, SSID and channel are read on both paths.
            WirelessSettings.BasicMode = httpConfig.WirelessDeserializedFromXml.BasicSettings.BasicMode;
            if (httpConfig.Mv3PlusDvrInfoDeserializedFromXml.WirelessDevice == 2)
            {
                // BasicNetMode.Value throws InvalidOperationException when the reply's mode is
                // null. The number is cast to the enum without a range check, so an undefined
                // number is kept as it is.
                WirelessSettings.BasicNetworkModeAdvanced = (Mv3PlusHttpEnums.WirelessNetworkModeAdvanced)httpConfig.WirelessDeserializedFromXml.BasicSettings.BasicNetMode.Value;
                WirelessSettings.ChannelWidth = httpConfig.WirelessDeserializedFromXml.BasicSettings.ChannelWidth;
            }
            else
            {
                // ChannelWidth is read only on the WirelessDevice 2 path, so on this path it keeps
                // its earlier value.
                WirelessSettings.BasicNetMode = (Mv3PlusHttpEnums.WirelessNetworkMode)httpConfig.WirelessDeserializedFromXml.BasicSettings.BasicNetMode.Value;
            }
            WirelessSettings.BasicSsid = httpConfig.WirelessDeserializedFromXml.BasicSettings.BasicSsid;
            WirelessSettings.BasicChannel = httpConfig.WirelessDeserializedFromXml.BasicSettings.BasicChannel;

            if (httpConfig.Mv3PlusDvrInfoDeserializedFromXml.WirelessDevice == 2)
            {
                // SecurityMode is taken as it is on this path. The other path casts it to the
                // basic security enum by its underlying number.
                WirelessSettings.SecurityModeAdvanced = httpConfig.WirelessDeserializedFromXml.SecuritySettings.SecurityMode.Value;
            }
            else
            {
                WirelessSettings.SecurityModeBasic = (Mv3PlusHttpEnums.WirelessSecurityBasicMode)httpConfig.WirelessDeserializedFromXml.SecuritySettings.SecurityMode.Value;
            }
            // The remaining security, network, IP and port values are copied the same way for both
            // device kinds.
            WirelessSettings.SecurityAuthentication = httpConfig.WirelessDeserializedFromXml.SecuritySettings.SecurityAuthentication;
            WirelessSettings.SecuritySharedKey = httpConfig.WirelessDeserializedFromXml.SecuritySettings.SecuritySharedKey;
            WirelessSettings.SecurityUnMaskEnabled = httpConfig.WirelessDeserializedFromXml.SecuritySettings.SecurityUnMaskEnabled;
            WirelessSettings.SecurityNetworkType = httpConfig.WirelessDeserializedFromXml.SecuritySettings.SecurityNetworkType;

            // NetworkEnabled is loaded here, but SaveWirelessSettings does not send this field; it
            // derives the value from the network mode instead.
            WirelessSettings.NetworkEnabled = httpConfig.WirelessDeserializedFromXml.NetworkSettings.NetworkEnabled;
            WirelessSettings.NetworkType = httpConfig.WirelessDeserializedFromXml.NetworkSettings.NetworkType;
            WirelessSettings.StaticIpAddress = httpConfig.WirelessDeserializedFromXml.NetworkSettings.StaticIpAddress;
            WirelessSettings.StaticSubnetMask = httpConfig.WirelessDeserializedFromXml.NetworkSettings.StaticSubnetMask;
            WirelessSettings.StaticGateway = httpConfig.WirelessDeserializedFromXml.NetworkSettings.StaticGateway;
            WirelessSettings.StaticDnsServer1 = httpConfig.WirelessDeserializedFromXml.NetworkSettings.StaticDnsServer1;
            WirelessSettings.StaticDnsServer2 = httpConfig.WirelessDeserializedFromXml.NetworkSettings.StaticDnsServer2;
            WirelessSettings.DhcpIpAddress = httpConfig.WirelessDeserializedFromXml.NetworkSettings.DhcpIpAddress;
            WirelessSettings.DhcpSubnetMask = httpConfig.WirelessDeserializedFromXml.NetworkSettings.DhcpSubnetMask;
            WirelessSettings.DhcpGateway = httpConfig.WirelessDeserializedFromXml.NetworkSettings.DhcpGateway;
            WirelessSettings.DhcpDnsServer1 = httpConfig.WirelessDeserializedFromXml.NetworkSettings.DhcpDnsServer1;
            WirelessSettings.DhcpDnsServer2 = httpConfig.WirelessDeserializedFromXml.NetworkSettings.DhcpDnsServer2;
            WirelessSettings.HttpPort = httpConfig.WirelessDeserializedFromXml.NetworkSettings.HttpPort;
        }

        /// <summary>
        /// Saves the user changed wireless settings to the hardware device. 
        /// </summary>
        /// <param name="WirelessDeserializedFromXml"></param>
        /// <param name="isWirelessDeviceAdvanced"> This flag is needed to determine the WirelessNetworkMode and WirelessSecurityMode values </param>
        public void SaveWirelessSettings(WirelessDeserializedFromXml WirelessDeserializedFromXml, bool isWirelessDeviceAdvanced)
        {
            // The caller's flag picks the branch that WirelessDevice 2 picked during the load, so
            // it must match the loaded device. On the advanced path BasicNetworkModeAdvanced must
            // be non-null, and on the basic path BasicNetMode and SecurityModeBasic must be, or
            // Value throws InvalidOperationException.
            WirelessDeserializedFromXml.BasicSettings.BasicMode = WirelessSettings.BasicMode;
            WirelessDeserializedFromXml.BasicSettings.BasicSsid = WirelessSettings.BasicSsid;
            WirelessDeserializedFromXml.BasicSettings.BasicChannel = WirelessSettings.BasicChannel;
          
            if (!isWirelessDeviceAdvanced)
            {
                // The enum is sent as its int value, the reverse of the cast made on load.
                WirelessDeserializedFromXml.BasicSettings.BasicNetMode = (int)WirelessSettings.BasicNetMode.Value;
            }
            else
            {
                WirelessDeserializedFromXml.BasicSettings.BasicNetMode = ((int)WirelessSettings.BasicNetworkModeAdvanced.Value);
                WirelessDeserializedFromXml.BasicSettings.ChannelWidth = WirelessSettings.ChannelWidth;
            }

            if (isWirelessDeviceAdvanced)
            {
                WirelessDeserializedFromXml.SecuritySettings.SecurityMode = WirelessSettings.SecurityModeAdvanced;
            }
            else
            {
                // Basic security modes go out as the advanced enum type by underlying number,
                // reversing the cast made on load. The reply field has one type for both device
                // kinds.
                WirelessDeserializedFromXml.SecuritySettings.SecurityMode = (Mv3PlusHttpEnums.WirelessSecurityAdvancedMode)WirelessSettings.SecurityModeBasic.Value;
            }
            WirelessDeserializedFromXml.SecuritySettings.SecurityAuthentication = WirelessSettings.SecurityAuthentication;
            WirelessDeserializedFromXml.SecuritySettings.SecuritySharedKey = WirelessSettings.SecuritySharedKey;
            WirelessDeserializedFromXml.SecuritySettings.SecurityUnMaskEnabled = WirelessSettings.SecurityUnMaskEnabled;
            WirelessDeserializedFromXml.SecuritySettings.SecurityNetworkType = WirelessSettings.SecurityNetworkType;

            // NetworkEnabled is computed by IsNetworkEnabled from the selected network mode, not
            // copied from WirelessSettings.NetworkEnabled.
            WirelessDeserializedFromXml.NetworkSettings.NetworkEnabled = IsNetworkEnabled(isWirelessDeviceAdvanced);
            WirelessDeserializedFromXml.NetworkSettings.NetworkType = WirelessSettings.NetworkType;
            WirelessDeserializedFromXml.NetworkSettings.StaticIpAddress = WirelessSettings.StaticIpAddress;
            WirelessDeserializedFromXml.NetworkSettings.StaticSubnetMask = WirelessSettings.StaticSubnetMask;
            WirelessDeserializedFromXml.NetworkSettings.StaticGateway = WirelessSettings.StaticGateway;
            WirelessDeserializedFromXml.NetworkSettings.StaticDnsServer1 = WirelessSettings.StaticDnsServer1;
            WirelessDeserializedFromXml.NetworkSettings.StaticDnsServer2 = WirelessSettings.StaticDnsServer2;
            WirelessDeserializedFromXml.NetworkSettings.DhcpIpAddress = WirelessSettings.DhcpIpAddress;
            WirelessDeserializedFromXml.NetworkSettings.DhcpSubnetMask = WirelessSettings.DhcpSubnetMask;
            WirelessDeserializedFromXml.NetworkSettings.DhcpGateway = WirelessSettings.DhcpGateway;
            WirelessDeserializedFromXml.NetworkSettings.DhcpDnsServer1 = WirelessSettings.DhcpDnsServer1;
            WirelessDeserializedFromXml.NetworkSettings.DhcpDnsServer2 = WirelessSettings.DhcpDnsServer2;
            WirelessDeserializedFromXml.NetworkSettings.HttpPort = WirelessSettings.HttpPort;
        }

        /// <summary>
        /// Returns 1 unless the mode for the chosen device kind is Disable, in which case it
        /// returns 0. For example, advanced true with BasicNetworkModeAdvanced at Disable gives 0,
        /// and advanced false with BasicNetMode null gives 1, since null is not equal to Disable.
        /// The result is never null despite the nullable return type.
        /// </summary>
        private int? IsNetworkEnabled(bool isWirelessDeviceAdvanced)
        {
            // Starts at 1, so any mode other than Disable, including null, counts as enabled.
            int isNetworkEnabled = 1;
            if (isWirelessDeviceAdvanced)
            {
                if (WirelessSettings.BasicNetworkModeAdvanced == Mv3PlusHttpEnums.WirelessNetworkModeAdvanced.Disable)
                    isNetworkEnabled = 0;
            }
            else
            {

                if (WirelessSettings.BasicNetMode == Mv3PlusHttpEnums.WirelessNetworkMode.Disable)
                    isNetworkEnabled = 0;
            }
            return isNetworkEnabled;
        }
        #endregion Wireless Settings
    }
}
