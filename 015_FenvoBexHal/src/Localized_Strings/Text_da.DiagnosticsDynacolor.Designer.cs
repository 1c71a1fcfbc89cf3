namespace FenvoBex.Hal.Localized_Strings {
    using System;
    
    
    internal partial class Text_da {
        
        /// <summary>
        ///   Looks up a localized string similar to Volume name{0}.
        /// </summary>
        internal static string Diagnostics_LogicalDiskVolumeNames {
            get {
                return ResourceManager.GetString("Diagnostics_LogicalDiskVolumeNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MAC address (IPv4){0}.
        /// </summary>
        internal static string Diagnostics_MacAddressV4 {
            get {
                return ResourceManager.GetString("Diagnostics_MacAddressV4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MAC address (IPv6){0}.
        /// </summary>
        internal static string Diagnostics_MacAddressV6 {
            get {
                return ResourceManager.GetString("Diagnostics_MacAddressV6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model{0}.
        /// </summary>
        internal static string Diagnostics_ModelName {
            get {
                return ResourceManager.GetString("Diagnostics_ModelName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name{0}.
        /// </summary>
        internal static string Diagnostics_NicName {
            get {
                return ResourceManager.GetString("Diagnostics_NicName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type{0}.
        /// </summary>
        internal static string Diagnostics_NicType {
            get {
                return ResourceManager.GetString("Diagnostics_NicType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        internal static string Diagnostics_None {
            get {
                return ResourceManager.GetString("Diagnostics_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Connections.
        /// </summary>
        internal static string Diagnostics_NumberOfConnections {
            get {
                return ResourceManager.GetString("Diagnostics_NumberOfConnections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of physical disk drives{0}.
        /// </summary>
        internal static string Diagnostics_PhysicalDiskCount {
            get {
                return ResourceManager.GetString("Diagnostics_PhysicalDiskCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Physical disk health status{0}.
        /// </summary>
        internal static string Diagnostics_PhysicalDiskHealths {
            get {
                return ResourceManager.GetString("Diagnostics_PhysicalDiskHealths", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model{0}.
        /// </summary>
        internal static string Diagnostics_PhysicalDiskModelNames {
            get {
                return ResourceManager.GetString("Diagnostics_PhysicalDiskModelNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of physical disk partitions{0}.
        /// </summary>
        internal static string Diagnostics_PhysicalDiskPartitions {
            get {
                return ResourceManager.GetString("Diagnostics_PhysicalDiskPartitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Playback &amp; Backup Connection Limit.
        /// </summary>
        internal static string Diagnostics_PlaybackConnectionLimit {
            get {
                return ResourceManager.GetString("Diagnostics_PlaybackConnectionLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power On Duration.
        /// </summary>
        internal static string Diagnostics_PowerOnDuration {
            get {
                return ResourceManager.GetString("Diagnostics_PowerOnDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of power supply fans{0}.
        /// </summary>
        internal static string Diagnostics_PowerSupplyCount {
            get {
                return ResourceManager.GetString("Diagnostics_PowerSupplyCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recorder Status.
        /// </summary>
        internal static string Diagnostics_RecorderStatus {
            get {
                return ResourceManager.GetString("Diagnostics_RecorderStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording Capacity Left.
        /// </summary>
        internal static string Diagnostics_RecordingCapacityLeft {
            get {
                return ResourceManager.GetString("Diagnostics_RecordingCapacityLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording Capacity Protected.
        /// </summary>
        internal static string Diagnostics_RecordingCapacityProtected {
            get {
                return ResourceManager.GetString("Diagnostics_RecordingCapacityProtected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording Duration.
        /// </summary>
        internal static string Diagnostics_RecordingDuration {
            get {
                return ResourceManager.GetString("Diagnostics_RecordingDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording End Time.
        /// </summary>
        internal static string Diagnostics_RecordingEndTime {
            get {
                return ResourceManager.GetString("Diagnostics_RecordingEndTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording Location.
        /// </summary>
        internal static string Diagnostics_RecordingLocation {
            get {
                return ResourceManager.GetString("Diagnostics_RecordingLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Percent Allowed For Recording.
        /// </summary>
        internal static string Diagnostics_RecordingRetensionPeriod {
            get {
                return ResourceManager.GetString("Diagnostics_RecordingRetensionPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording Start Time.
        /// </summary>
        internal static string Diagnostics_RecordingStartTime {
            get {
                return ResourceManager.GetString("Diagnostics_RecordingStartTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording Status.
        /// </summary>
        internal static string Diagnostics_RecordingStatus {
            get {
                return ResourceManager.GetString("Diagnostics_RecordingStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording Time Left.
        /// </summary>
        internal static string Diagnostics_RecordingTimeLeft {
            get {
                return ResourceManager.GetString("Diagnostics_RecordingTimeLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording Video Format.
        /// </summary>
        internal static string Diagnostics_RecordingVideoFormat {
            get {
                return ResourceManager.GetString("Diagnostics_RecordingVideoFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial Number{0}.
        /// </summary>
        internal static string Diagnostics_SerialNumber {
            get {
                return ResourceManager.GetString("Diagnostics_SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connected.
        /// </summary>
        internal static string Diagnostics_StatusConnected {
            get {
                return ResourceManager.GetString("Diagnostics_StatusConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording is stopped since the disk is full.
        /// </summary>
        internal static string Diagnostics_StatusDiskFull {
            get {
                return ResourceManager.GetString("Diagnostics_StatusDiskFull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Recording.
        /// </summary>
        internal static string Diagnostics_StatusNotRecording {
            get {
                return ResourceManager.GetString("Diagnostics_StatusNotRecording", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offline.
        /// </summary>
        internal static string Diagnostics_StatusOffline {
            get {
                return ResourceManager.GetString("Diagnostics_StatusOffline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording.
        /// </summary>
        internal static string Diagnostics_StatusRecording {
            get {
                return ResourceManager.GetString("Diagnostics_StatusRecording", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subnet Mask (IPv4){0}.
        /// </summary>
        internal static string Diagnostics_SubnetMaskV4 {
            get {
                return ResourceManager.GetString("Diagnostics_SubnetMaskV4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subnet Mask (IPv6){0}.
        /// </summary>
        internal static string Diagnostics_SubnetMaskV6 {
            get {
                return ResourceManager.GetString("Diagnostics_SubnetMaskV6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Health Overall.
        /// </summary>
        internal static string Diagnostics_SystemHealthOverall {
            get {
                return ResourceManager.GetString("Diagnostics_SystemHealthOverall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System temperature{0}.
        /// </summary>
        internal static string Diagnostics_SystemTemperature {
            get {
                return ResourceManager.GetString("Diagnostics_SystemTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voltages{0}.
        /// </summary>
        internal static string Diagnostics_Voltages {
            get {
                return ResourceManager.GetString("Diagnostics_Voltages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unsaved Changes.
        /// </summary>
        internal static string DialogClosingPromptLabelCaption {
            get {
                return ResourceManager.GetString("DialogClosingPromptLabelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Would you like to save your changes?.
        /// </summary>
        internal static string DialogClosingPromptLabelMessage {
            get {
                return ResourceManager.GetString("DialogClosingPromptLabelMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings saved successfully.
        ///This system and all connected cameras will now be rebooted. After rebooting, the system will not be available for 1 to 3 minutes.
        ///Do you want to proceed with the reboot?.
        /// </summary>
        internal static string DialogDeviceAndCamerasRebootPromptLabelMessage {
            get {
                return ResourceManager.GetString("DialogDeviceAndCamerasRebootPromptLabelMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm.
        /// </summary>
        internal static string DialogDiskAnalysisLabelAlarm {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisLabelAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event.
        /// </summary>
        internal static string DialogDiskAnalysisLabelEvent {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisLabelEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Motion.
        /// </summary>
        internal static string DialogDiskAnalysisLabelMotion {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisLabelMotion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Protected.
        /// </summary>
        internal static string DialogDiskAnalysisLabelProtected {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisLabelProtected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recorded.
        /// </summary>
        internal static string DialogDiskAnalysisLabelRecorded {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisLabelRecorded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text.
        /// </summary>
        internal static string DialogDiskAnalysisLabelText {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisLabelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Untagged.
        /// </summary>
        internal static string DialogDiskAnalysisLabelUntagged {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisLabelUntagged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video Loss.
        /// </summary>
        internal static string DialogDiskAnalysisLabelVideoLoss {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisLabelVideoLoss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom.
        /// </summary>
        internal static string DialogDiskAnalysisLabelZoom {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisLabelZoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fit zoom tracker to window.
        /// </summary>
        internal static string DialogDiskAnalysisTooltipZoomFit {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisTooltipZoomFit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom in.
        /// </summary>
        internal static string DialogDiskAnalysisTooltipZoomIn {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisTooltipZoomIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To zoom in, draw a rectangle with the mouse on the timeline below. To hide a rectangle, double click inside of it..
        /// </summary>
        internal static string DialogDiskAnalysisTooltipZoomInstructions {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisTooltipZoomInstructions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom out.
        /// </summary>
        internal static string DialogDiskAnalysisTooltipZoomOut {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisTooltipZoomOut", resourceCulture);
            }
        }

        internal static string DialogDiskAnalysisTrackTooltipSyncPlayBack
        {
            get { return ResourceManager.GetString("DialogDiskAnalysisTrackTooltipSyncPlayBack", resourceCulture); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restarting.
        /// </summary>
        internal static string DialogRebootPromptLabelCaption {
            get {
                return ResourceManager.GetString("DialogRebootPromptLabelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The system is currently restarting.  This could take up to two (2) minutes.  The application will close.  Please reopen the application after the reboot is complete..
        /// </summary>
        internal static string DialogRebootPromptLabelMessage {
            get {
                return ResourceManager.GetString("DialogRebootPromptLabelMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm I/O.
        /// </summary>
        internal static string DynacolorAlarmsGroupBoxAlarmIo {
            get {
                return ResourceManager.GetString("DynacolorAlarmsGroupBoxAlarmIo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm-In.
        /// </summary>
        internal static string DynacolorAlarmsLabelAlarmIn {
            get {
                return ResourceManager.GetString("DynacolorAlarmsLabelAlarmIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm-Out.
        /// </summary>
        internal static string DynacolorAlarmsLabelAlarmOut {
            get {
                return ResourceManager.GetString("DynacolorAlarmsLabelAlarmOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event Custom Preset.
        /// </summary>
        internal static string DynacolorAlarmsLabelCopyToDescription {
            get {
                return ResourceManager.GetString("DynacolorAlarmsLabelCopyToDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event Trigger Preset.
        /// </summary>
        internal static string DynacolorAlarmsLabelEventTriggerPreset {
            get {
                return ResourceManager.GetString("DynacolorAlarmsLabelEventTriggerPreset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audio Off.
        /// </summary>
        internal static string DynacolorCamerasAudioOff {
            get {
                return ResourceManager.GetString("DynacolorCamerasAudioOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera Area.
        /// </summary>
        internal static string DynacolorCamerasButtonArea {
            get {
                return ResourceManager.GetString("DynacolorCamerasButtonArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera Not In Use.
        /// </summary>
        internal static string DynacolorCamerasCheckBoxCameraNotInUse {
            get {
                return ResourceManager.GetString("DynacolorCamerasCheckBoxCameraNotInUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Covert.
        /// </summary>
        internal static string DynacolorCamerasCheckBoxLabelCovert {
            get {
                return ResourceManager.GetString("DynacolorCamerasCheckBoxLabelCovert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adjust Video.
        /// </summary>
        internal static string DynacolorCamerasGroupBoxAdjustVideo {
            get {
                return ResourceManager.GetString("DynacolorCamerasGroupBoxAdjustVideo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Area Threshold:.
        /// </summary>
        internal static string DynacolorCamerasLabelAreaThreshold {
            get {
                return ResourceManager.GetString("DynacolorCamerasLabelAreaThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera Preset.
        /// </summary>
        internal static string DynacolorCamerasLabelCopyToDescription {
            get {
                return ResourceManager.GetString("DynacolorCamerasLabelCopyToDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switching between PAL and NTSC will automatically set the compatible recording settings. Continue?.
        /// </summary>
        internal static string DynacolorCamerasLabelCopyWarning {
            get {
                return ResourceManager.GetString("DynacolorCamerasLabelCopyWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Motion Detection.
        /// </summary>
        internal static string DynacolorCamerasLabelMotionDetection {
            get {
                return ResourceManager.GetString("DynacolorCamerasLabelMotionDetection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PTZ Address:.
        /// </summary>
        internal static string DynacolorCamerasLabelPtzAddress {
            get {
                return ResourceManager.GetString("DynacolorCamerasLabelPtzAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PTZ Enabled.
        /// </summary>
        internal static string DynacolorCamerasLabelPtzEnabled {
            get {
                return ResourceManager.GetString("DynacolorCamerasLabelPtzEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PTZ Protocol:.
        /// </summary>
        internal static string DynacolorCamerasLabelPtzProtocol {
            get {
                return ResourceManager.GetString("DynacolorCamerasLabelPtzProtocol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sensitivity:.
        /// </summary>
        internal static string DynacolorCamerasLabelSensitivity {
            get {
                return ResourceManager.GetString("DynacolorCamerasLabelSensitivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video Loss Detection.
        /// </summary>
        internal static string DynacolorCamerasLabelVideoLossDetection {
            get {
                return ResourceManager.GetString("DynacolorCamerasLabelVideoLossDetection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera title can not contain characters: backslash(\) colon(:) asterisk(*) question mark (?) quote(&quot;) less than(&lt;) greater than(&gt;) vertical bar(|).
        /// </summary>
        internal static string DynacolorCamerasValidationMessageInvalidCharacters {
            get {
                return ResourceManager.GetString("DynacolorCamerasValidationMessageInvalidCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The camera name must contain at least 2 characters.
        /// </summary>
        internal static string DynacolorCamerasValidationMessageNoBlanks {
            get {
                return ResourceManager.GetString("DynacolorCamerasValidationMessageNoBlanks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Termination.
        /// </summary>
        internal static string DynacolorCamreasLabelTermination {
            get {
                return ResourceManager.GetString("DynacolorCamreasLabelTermination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot sync to specified DDNS Server. Please check your network settings.  Note that DDNS account information is not required to sync. Continue anyway? .
        /// </summary>
        internal static string DynacolorCannotSyncToDDNS {
            get {
                return ResourceManager.GetString("DynacolorCannotSyncToDDNS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot sync to specified NTP Server. Please enter a valid NTP Server address and check network settings. Continue anyway? .
        /// </summary>
        internal static string DynacolorCannotSyncToNtp {
            get {
                return ResourceManager.GetString("DynacolorCannotSyncToNtp", resourceCulture);
            }
        }

        internal static string DynacolorDriverButtonExport
        {
            get { return ResourceManager.GetString("DynacolorDriverButtonExport", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sorry, video is not available at requested time.
        /// </summary>
        internal static string DynacolorDriverErrorMessageNoVideoAtRequestedTime {
            get {
                return ResourceManager.GetString("DynacolorDriverErrorMessageNoVideoAtRequestedTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to System Log.
        /// </summary>
        internal static string DynacolorDriverSystemLog
        {
            get {
                return ResourceManager.GetString("DynacolorDriverSystemLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All cameras will be de-selected from the motion area drawing.
        ///Continue?.
        /// </summary>
        internal static string DynacolorMotionAreaDialogBoxDeselectMessage {
            get {
                return ResourceManager.GetString("DynacolorMotionAreaDialogBoxDeselectMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pan Tilt Zoom.
        /// </summary>
        internal static string DynacolorMotionAreaDialogBoxTitle {
            get {
                return ResourceManager.GetString("DynacolorMotionAreaDialogBoxTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update.
        /// </summary>
        internal static string DynacolorNetworkButtonUpdate {
            get {
                return ResourceManager.GetString("DynacolorNetworkButtonUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Advanced.
        /// </summary>
        internal static string DynacolorNetworkGroupBoxAdvanced {
            get {
                return ResourceManager.GetString("DynacolorNetworkGroupBoxAdvanced", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General.
        /// </summary>
        internal static string DynacolorNetworkGroupBoxGeneral {
            get {
                return ResourceManager.GetString("DynacolorNetworkGroupBoxGeneral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network Time Synchronization.
        /// </summary>
        internal static string DynacolorNetworkGroupBoxNetworkTimeSync {
            get {
                return ResourceManager.GetString("DynacolorNetworkGroupBoxNetworkTimeSync", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bandwidth Throttle:.
        /// </summary>
        internal static string DynacolorNetworkLabelBandwithThrottle {
            get {
                return ResourceManager.GetString("DynacolorNetworkLabelBandwithThrottle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enable UPnP before assigning a Domain Name to the unit..
        /// </summary>
        internal static string DynacolorNetworkLabelDdnsWarning {
            get {
                return ResourceManager.GetString("DynacolorNetworkLabelDdnsWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DNS Server 1:.
        /// </summary>
        internal static string DynacolorNetworkLabelDnsServer1 {
            get {
                return ResourceManager.GetString("DynacolorNetworkLabelDnsServer1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DNS Server 2:.
        /// </summary>
        internal static string DynacolorNetworkLabelDnsServer2 {
            get {
                return ResourceManager.GetString("DynacolorNetworkLabelDnsServer2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Domain Name:.
        /// </summary>
        internal static string DynacolorNetworkLabelDomainName {
            get {
                return ResourceManager.GetString("DynacolorNetworkLabelDomainName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable:.
        /// </summary>
        internal static string DynacolorNetworkLabelEnableDdns {
            get {
                return ResourceManager.GetString("DynacolorNetworkLabelEnableDdns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable NTP Time Sync:.
        /// </summary>
        internal static string DynacolorNetworkLabelEnableNtp {
            get {
                return ResourceManager.GetString("DynacolorNetworkLabelEnableNtp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ethernet Type:.
        /// </summary>
        internal static string DynacolorNetworkLabelEthernetType {
            get {
                return ResourceManager.GetString("DynacolorNetworkLabelEthernetType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MAC Address 1:.
        /// </summary>
        internal static string DynacolorNetworkLabelMacAddress1 {
            get {
                return ResourceManager.GetString("DynacolorNetworkLabelMacAddress1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MAC Address 2:.
        /// </summary>
        internal static string DynacolorNetworkLabelMacAddress2 {
            get {
                return ResourceManager.GetString("DynacolorNetworkLabelMacAddress2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Server:.
        /// </summary>
        internal static string DynacolorNetworkLabelTimeServer {
            get {
                return ResourceManager.GetString("DynacolorNetworkLabelTimeServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UPnP:.
        /// </summary>
        internal static string DynacolorNetworkLabelUPnP {
            get {
                return ResourceManager.GetString("DynacolorNetworkLabelUPnP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Email Address Format.
        /// </summary>
        internal static string DynacolorNetworkValidationMessageInvalidEmailAddress {
            get {
                return ResourceManager.GetString("DynacolorNetworkValidationMessageInvalidEmailAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Hostname Format.
        /// </summary>
        internal static string DynacolorNetworkValidationMessageInvalidHostname {
            get {
                return ResourceManager.GetString("DynacolorNetworkValidationMessageInvalidHostname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid IP Address Format.
        /// </summary>
        internal static string DynacolorNetworkValidationMessageInvalidIpAddress {
            get {
                return ResourceManager.GetString("DynacolorNetworkValidationMessageInvalidIpAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Buzzer.
        /// </summary>
        internal static string DynacolorNotificationCheckBoxBuzzer {
            get {
                return ResourceManager.GetString("DynacolorNotificationCheckBoxBuzzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notification Type.
        /// </summary>
        internal static string DynacolorNotificationLabelNotificationType {
            get {
                return ResourceManager.GetString("DynacolorNotificationLabelNotificationType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use SSL Connection.
        /// </summary>
        internal static string DynacolorNotificationLabelUseSSLConnection {
            get {
                return ResourceManager.GetString("DynacolorNotificationLabelUseSSLConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email.
        /// </summary>
        internal static string DynacolorNotificationsGroupBoxEmail {
            get {
                return ResourceManager.GetString("DynacolorNotificationsGroupBoxEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notification Setup.
        /// </summary>
        internal static string DynacolorNotificationsGroupBoxNotificationSetup {
            get {
                return ResourceManager.GetString("DynacolorNotificationsGroupBoxNotificationSetup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attach Single Image:.
        /// </summary>
        internal static string DynacolorNotificationsLabelEmailAttachment {
            get {
                return ResourceManager.GetString("DynacolorNotificationsLabelEmailAttachment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email Notification:.
        /// </summary>
        internal static string DynacolorNotificationsLabelEmailNotification {
            get {
                return ResourceManager.GetString("DynacolorNotificationsLabelEmailNotification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PC:.
        /// </summary>
        internal static string DynacolorNotificationsLabelPc {
            get {
                return ResourceManager.GetString("DynacolorNotificationsLabelPc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select the PC icons to receive notification.
        /// </summary>
        internal static string DynacolorNotificationsMessageSelectPc {
            get {
                return ResourceManager.GetString("DynacolorNotificationsMessageSelectPc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search failed. No matching transaction found.
        /// </summary>
        internal static string DynacolorPosTextSearchFailed {
            get {
                return ResourceManager.GetString("DynacolorPosTextSearchFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording Audio.
        /// </summary>
        internal static string DynacolorRecordingCheckBoxRecordingAudio {
            get {
                return ResourceManager.GetString("DynacolorRecordingCheckBoxRecordingAudio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera Group.
        /// </summary>
        internal static string DynacolorRecordingExpertModeFormLabelCameraGroup {
            get {
                return ResourceManager.GetString("DynacolorRecordingExpertModeFormLabelCameraGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Note: when the total event fps exceeds {0}, event fps automatically defaults itself to 1..
        /// </summary>
        internal static string DynacolorRecordingExpertModeFormLabelEventFpsMessage {
            get {
                return ResourceManager.GetString("DynacolorRecordingExpertModeFormLabelEventFpsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max FPS.
        /// </summary>
        internal static string DynacolorRecordingExpertModeFormLabelMaxFps {
            get {
                return ResourceManager.GetString("DynacolorRecordingExpertModeFormLabelMaxFps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording Schedule.
        /// </summary>
        internal static string DynacolorRecordingExpertModeFormLabelSchedule {
            get {
                return ResourceManager.GetString("DynacolorRecordingExpertModeFormLabelSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total FPS.
        /// </summary>
        internal static string DynacolorRecordingExpertModeFormLabelTotalFps {
            get {
                return ResourceManager.GetString("DynacolorRecordingExpertModeFormLabelTotalFps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expert Mode - Recording.
        /// </summary>
        internal static string DynacolorRecordingExpertModeFormTitle {
            get {
                return ResourceManager.GetString("DynacolorRecordingExpertModeFormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compression Settings.
        /// </summary>
        internal static string DynacolorRecordingGroupBoxCompressiongSettings {
            get {
                return ResourceManager.GetString("DynacolorRecordingGroupBoxCompressiongSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expert Modes.
        /// </summary>
        internal static string DynacolorRecordingGroupBoxExpertModes {
            get {
                return ResourceManager.GetString("DynacolorRecordingGroupBoxExpertModes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording Settings.
        /// </summary>
        internal static string DynacolorRecordingGroupBoxRecordingSettings {
            get {
                return ResourceManager.GetString("DynacolorRecordingGroupBoxRecordingSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording Wizard.
        /// </summary>
        internal static string DynacolorRecordingGroupBoxRecordingWizard {
            get {
                return ResourceManager.GetString("DynacolorRecordingGroupBoxRecordingWizard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Average FPS.
        /// </summary>
        internal static string DynacolorRecordingLabelAverageFps {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelAverageFps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Average Quality.
        /// </summary>
        internal static string DynacolorRecordingLabelAverageQuality {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelAverageQuality", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Circular Recording.
        /// </summary>
        internal static string DynacolorRecordingLabelCircularRecording {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelCircularRecording", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Lifetime.
        /// </summary>
        internal static string DynacolorRecordingLabelDataLifetime {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelDataLifetime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Day Time Recording.
        /// </summary>
        internal static string DynacolorRecordingLabelDayTimeRecording {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelDayTimeRecording", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event FPS.
        /// </summary>
        internal static string DynacolorRecordingLabelEventFps {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelEventFps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event Quality.
        /// </summary>
        internal static string DynacolorRecordingLabelEventQuality {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelEventQuality", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event Recording.
        /// </summary>
        internal static string DynacolorRecordingLabelEventRecording {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelEventRecording", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Night Time Recording.
        /// </summary>
        internal static string DynacolorRecordingLabelNighttimeRecording {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelNighttimeRecording", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normal FPS.
        /// </summary>
        internal static string DynacolorRecordingLabelNormalFps {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelNormalFps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normal Quality.
        /// </summary>
        internal static string DynacolorRecordingLabelNormalQuality {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelNormalQuality", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pos Event.
        /// </summary>
        internal static string DynacolorRecordingLabelPostEvent {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelPostEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pre Event.
        /// </summary>
        internal static string DynacolorRecordingLabelPreEvent {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelPreEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings successfully updated.
        ///System will now reboot. Continue?.
        /// </summary>
        internal static string DynacolorRecordingLabelRebootMessage {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelRebootMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording Days.
        /// </summary>
        internal static string DynacolorRecordingLabelRecordingDays {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelRecordingDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording Format.
        /// </summary>
        internal static string DynacolorRecordingLabelRecordingFormat {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelRecordingFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Recording FPS.
        /// </summary>
        internal static string DynacolorRecordingLabelTotalRecordingFps {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelTotalRecordingFps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weekend Recording.
        /// </summary>
        internal static string DynacolorRecordingLabelWeekendRecording {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelWeekendRecording", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date and Time successfully synced to NTP Server..
        /// </summary>
        internal static string DynacolorSuccessSyncToNtp {
            get {
                return ResourceManager.GetString("DynacolorSuccessSyncToNtp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unit successfully synced to specified DDNS Server..
        /// </summary>
        internal static string DynacolorSyncToDDNSSuccess {
            get {
                return ResourceManager.GetString("DynacolorSyncToDDNSSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audio &amp; Key Beep.
        /// </summary>
        internal static string DynacolorSystemGroupBoxAudioKeyBeep {
            get {
                return ResourceManager.GetString("DynacolorSystemGroupBoxAudioKeyBeep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date and Time.
        /// </summary>
        internal static string DynacolorSystemGroupBoxDateTime {
            get {
                return ResourceManager.GetString("DynacolorSystemGroupBoxDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daylight Saving.
        /// </summary>
        internal static string DynacolorSystemGroupboxDstEnabled {
            get {
                return ResourceManager.GetString("DynacolorSystemGroupboxDstEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Point of Sale.
        /// </summary>
        internal static string DynacolorSystemGroupBoxPointOfSale {
            get {
                return ResourceManager.GetString("DynacolorSystemGroupBoxPointOfSale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PTZ.
        /// </summary>
        internal static string DynacolorSystemGroupBoxPtz {
            get {
                return ResourceManager.GetString("DynacolorSystemGroupBoxPtz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audio Output: .
        /// </summary>
        internal static string DynacolorsystemLabelAudioOutput {
            get {
                return ResourceManager.GetString("DynacolorsystemLabelAudioOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Format: .
        /// </summary>
        internal static string DynacolorSystemLabelDateFormat {
            get {
                return ResourceManager.GetString("DynacolorSystemLabelDateFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Time:.
        /// </summary>
        internal static string DynacolorSystemLabelDeviceTime {
            get {
                return ResourceManager.GetString("DynacolorSystemLabelDeviceTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daylight Saving Begin:.
        /// </summary>
        internal static string DynacolorSystemLabelDstBegin {
            get {
                return ResourceManager.GetString("DynacolorSystemLabelDstBegin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daylight Saving Enabled: .
        /// </summary>
        internal static string DynacolorSystemLabelDstEnabled {
            get {
                return ResourceManager.GetString("DynacolorSystemLabelDstEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daylight Saving End:.
        /// </summary>
        internal static string DynacolorSystemLabelDstEnd {
            get {
                return ResourceManager.GetString("DynacolorSystemLabelDstEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Free Space:.
        /// </summary>
        internal static string DynacolorSystemLabelFreeSpace {
            get {
                return ResourceManager.GetString("DynacolorSystemLabelFreeSpace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key Beep: .
        /// </summary>
        internal static string DynacolorSystemLabelKeyBeep {
            get {
                return ResourceManager.GetString("DynacolorSystemLabelKeyBeep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Format: .
        /// </summary>
        internal static string DynacolorSystemLabelTimeFormat {
            get {
                return ResourceManager.GetString("DynacolorSystemLabelTimeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Zone:.
        /// </summary>
        internal static string DynacolorSystemLabelTimeZone {
            get {
                return ResourceManager.GetString("DynacolorSystemLabelTimeZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unit ID: .
        /// </summary>
        internal static string DynacolorSystemLabelUnitId {
            get {
                return ResourceManager.GetString("DynacolorSystemLabelUnitId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System will switch to Circular Recording.
        /// </summary>
        internal static string DynacolorSystemMesageCircularRecording {
            get {
                return ResourceManager.GetString("DynacolorSystemMesageCircularRecording", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input.
        /// </summary>
        internal static string EverFocusMv3PlusConfigurationAlarmsInput {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationAlarmsInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input Name:.
        /// </summary>
        internal static string EverFocusMv3PlusConfigurationAlarmsLabelInputName {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationAlarmsLabelInputName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input Type:.
        /// </summary>
        internal static string EverFocusMv3PlusConfigurationAlarmsLabelInputType {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationAlarmsLabelInputType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output.
        /// </summary>
        internal static string EverFocusMv3PlusConfigurationAlarmsLabelOutput {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationAlarmsLabelOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Event.
        /// </summary>
        internal static string EverFocusMv3PlusConfigurationButtonAddEvent {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationButtonAddEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to COM Ports.
        /// </summary>
        internal static string EverFocusMv3PlusConfigurationButtonCOMPorts {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationButtonCOMPorts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy.
        /// </summary>
        internal static string EverFocusMv3PlusConfigurationButtonCopy {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationButtonCopy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom Script....
        /// </summary>
        internal static string EverFocusMv3PlusConfigurationButtonDataManagement {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationButtonDataManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date &amp; Time.
        /// </summary>
        internal static string EverFocusMv3PlusConfigurationButtonDateTime {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationButtonDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Event.
        /// </summary>
        internal static string EverFocusMv3PlusConfigurationButtonDeleteEvent {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationButtonDeleteEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Software Information.
        /// </summary>
        internal static string EverFocusMv3PlusConfigurationButtonSystemInformation {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationButtonSystemInformation", resourceCulture);
            }
        }
    }
}
