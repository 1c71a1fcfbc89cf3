/*
 * Read-only static properties each return one localized string by passing a fixed key, spelled
 * exactly as the property's own name, together with the shared resourceCulture to
 * ResourceManager.GetString. No property keeps state of its own, so every read performs a fresh
 * lookup and the returned text follows whatever culture the shared resourceCulture member holds at
 * that moment. Members fall into groups by key prefix: device system labels, validation messages,
 * and camera, schedule, search, stream, alarm, alarm-audio and auto-archive form text. No property
 * depends on another, so they can be read in any order.
 */
namespace FenvoBex.Hal.Localized_Strings {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Text_da {
        
        /// <summary>
        /// The literal key must match an entry in the resource data exactly. If no entry with that
        /// name exists in the chosen culture or any of its fallbacks, ResourceManager.GetString
        /// returns null rather than throwing. A caller that concatenates the result then gets an
        /// empty piece of text, while one that passes it to string.Format as the format gets an
        /// ArgumentNullException.
        /// </summary>
        internal static string GeDeviceSystemLabelPtzDeviceAddress {
            get {
                // When resourceCulture is null, ResourceManager uses the current thread's UI
                // culture. Otherwise it looks in that culture, then in its parent cultures, then
                // in the neutral resources, and returns the first match. Text can therefore come
                // from a less specific culture when this culture lacks the key.
                return ResourceManager.GetString("GeDeviceSystemLabelPtzDeviceAddress", resourceCulture);
            }
        }

        /// <summary>
        /// Nothing is cached in the property itself, so changing resourceCulture between two reads
        /// makes the second read return text for the new culture. Callers that hold on to the
        /// returned string keep the old text until they read the property again.
        /// </summary>
        internal static string GeDeviceSystemLabelQuickwaveSetup {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelQuickwaveSetup", resourceCulture);
            }
        }
        
        /// <summary>
        /// GetString throws InvalidOperationException when the entry under this key exists but is
        /// not a string. Every key used here must therefore map to a plain string resource, not to
        /// an image or other object.
        /// </summary>
        internal static string GeDeviceSystemLabelRemoteControlId {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelRemoteControlId", resourceCulture);
            }
        }
        
        /// <summary>
        /// If no usable resources can be found at all, not even neutral ones, GetString raises
        /// MissingManifestResourceException instead of returning null. Any property read can
        /// therefore fail at runtime, not only this one.
        /// </summary>
        internal static string GeDeviceSystemLabelReplay {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelReplay", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the other general serial-setting keys below are separate from the per-port
        /// keys further down. Editing the text of one does not affect the others, even where they
        /// might read alike.
        /// </summary>
        internal static string GeDeviceSystemLabelRs232BaudRate {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelRs232BaudRate", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelRs232DataBits {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelRs232DataBits", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property returns the raw resource text unchanged. No trimming, formatting or
        /// argument substitution happens on the way out.
        /// </summary>
        internal static string GeDeviceSystemLabelRs232FlowControl {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelRs232FlowControl", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelRs232Parity {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelRs232Parity", resourceCulture);
            }
        }
        
        /// <summary>
        /// Port 1 and port 2 each have their own key. A caller needing a label for a particular
        /// port reads the matching property; there is no indexed form that takes a port number.
        /// </summary>
        internal static string GeDeviceSystemLabelRs232Port1BaudRate {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelRs232Port1BaudRate", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelRs232Port2BaudRate {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelRs232Port2BaudRate", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelRs232StopBits {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelRs232StopBits", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key matching is case-sensitive unless ResourceManager.IgnoreCase is set, which this code
        /// does not do. The literal has to match the resource entry character for character, in the
        /// spelling shown.
        /// </summary>
        internal static string GeDeviceSystemLabelSecuirtyArchiveAccess {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelSecuirtyArchiveAccess", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelSecuirtyCovertAccess {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelSecuirtyCovertAccess", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like its neighbours, this key keeps the exact spelling of the property name. Correcting
        /// the spelling in one place only would make the lookup return null.
        /// </summary>
        internal static string GeDeviceSystemLabelSecuirtyFronPanelAccess {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelSecuirtyFronPanelAccess", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelSecuirtyMacrosAccess {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelSecuirtyMacrosAccess", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelSecuirtySearchAccess {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelSecuirtySearchAccess", resourceCulture);
            }
        }
        
        /// <summary>
        /// An entry that exists with an empty value yields an empty string, while a missing entry
        /// yields null. A caller can tell the two apart only by checking for null.
        /// </summary>
        internal static string GeDeviceSystemLabelStartOn {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelStartOn", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelSubMacro {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelSubMacro", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelTextTimeout {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelTextTimeout", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelTimeFormat {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelTimeFormat", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelTimeZone {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelTimeZone", resourceCulture);
            }
        }
        
        /// <summary>
        /// Short labels such as this one still get their own key. A translation can differ by
        /// context without changing any other property.
        /// </summary>
        internal static string GeDeviceSystemLabelTo {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelTo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The message text is returned as stored. Any combining with the offending input or field
        /// name is left to whoever reads the property.
        /// </summary>
        internal static string GeDeviceValidationErrorMessageInvalidCharacters {
            get {
                return ResourceManager.GetString("GeDeviceValidationErrorMessageInvalidCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        /// Validation messages are plain lookups like the labels. Reading one has no side effect
        /// and does not itself validate anything.
        /// </summary>
        internal static string GeDeviceValidationErrorMessageNonZeroCharacters {
            get {
                return ResourceManager.GetString("GeDeviceValidationErrorMessageNonZeroCharacters", resourceCulture);
            }
        }

        /// <summary>
        /// Form header text comes from the same ResourceManager and culture as every other
        /// property. Switching resourceCulture changes headers and labels together on their next
        /// read.
        /// </summary>
        internal static string HikvisionAdvancedAlarmFormHeader {
            get {
                return ResourceManager.GetString("HikvisionAdvancedAlarmFormHeader", resourceCulture);
            }
        }
        
        internal static string HikvisionAlarmInputScheduleFormHeader {
            get {
                return ResourceManager.GetString("HikvisionAlarmInputScheduleFormHeader", resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned option text depends on the culture in effect. Code that maps a chosen entry
        /// back to a setting by comparing strings gets different results under another culture,
        /// whereas comparing by position or by a stored value does not.
        /// </summary>
        internal static string HikvisionCameraConnectionComboBoxNetworkUseDeviceSwitch {
            get {
                return ResourceManager.GetString("HikvisionCameraConnectionComboBoxNetworkUseDeviceSwitch", resourceCulture);
            }
        }
        
        internal static string HikvisionCameraConnectionComboBoxNetworkUseInternalSwitch {
            get {
                return ResourceManager.GetString("HikvisionCameraConnectionComboBoxNetworkUseInternalSwitch", resourceCulture);
            }
        }
        
        internal static string HikvisionCameraConnectionLabelWarningReload {
            get {
                return ResourceManager.GetString("HikvisionCameraConnectionLabelWarningReload", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property supplies message text only. Apart from what GetString itself can raise, it
        /// throws nothing.
        /// </summary>
        internal static string HikvisionCameraNotAllowedToBeDeletedException {
            get {
                return ResourceManager.GetString("HikvisionCameraNotAllowedToBeDeletedException", resourceCulture);
            }
        }
        
        internal static string HikvisionCameraPoeUnPlugErrorMsg {
            get {
                return ResourceManager.GetString("HikvisionCameraPoeUnPlugErrorMsg", resourceCulture);
            }
        }

        /// <summary>
        /// Because the key is a string literal, the compiler cannot check it against the resource
        /// data. A mismatch shows up only at runtime, as a null result.
        /// </summary>
        internal static string HikvisionCommonCouldNotConnectToDevice {
            get {
                return ResourceManager.GetString("HikvisionCommonCouldNotConnectToDevice", resourceCulture);
            }
        }
        
        /// <summary>
        /// The schedule group below has many near-synonymous keys. Each is looked up independently,
        /// so each translation can be tuned for its own control.
        /// </summary>
        internal static string HikvisionCommonScheduleCheckBoxPeriod {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleCheckBoxPeriod", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleCheckBoxRecordAllDay {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleCheckBoxRecordAllDay", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleErrorMessageInvalidStartTime {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleErrorMessageInvalidStartTime", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleLabelParam {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleLabelParam", resourceCulture);
            }
        }
        
        /// <summary>
        /// A message text like this is read at the moment it is shown. It reflects the culture
        /// active then, not the one active when the form was built.
        /// </summary>
        internal static string HikvisionCommonScheduleLabelPeriodCannotOverlap {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleLabelPeriodCannotOverlap", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleLabelRecordType {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleLabelRecordType", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleLabelWeekday {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleLabelWeekday", resourceCulture);
            }
        }
        
        /// <summary>
        /// The schedule-type texts from here on are display strings only. Persisting them as data
        /// would tie stored values to one culture's wording.
        /// </summary>
        internal static string HikvisionCommonScheduleTextAlarmRecord {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextAlarmRecord", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTextAlways {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextAlways", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTextAlwaysLowQuality {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextAlwaysLowQuality", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTextAlwaysLowQualityorEvent {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextAlwaysLowQualityorEvent", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTextAlwaysOrEvent {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextAlwaysOrEvent", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTextAnyEvent {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextAnyEvent", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTextCommand {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextCommand", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTextMotionAndAlarm {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextMotionAndAlarm", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTextMotionDetection {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextMotionDetection", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTextMotionOrAlarm {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextMotionOrAlarm", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTextOemEvent {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextOemEvent", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is distinct from the similar schedule keys in the common-text and search
        /// groups. Each of the three resolves separately and may hold different text.
        /// </summary>
        internal static string HikvisionCommonScheduleTextSchedule {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextSchedule", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTextWholeWeek {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextWholeWeek", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTitleRecordingScheduleSetup {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTitleRecordingScheduleSetup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The search-type texts are separate keys from the schedule-type texts above. Changing
        /// wording in one group leaves the other group as it was.
        /// </summary>
        internal static string HikvisionCommonSearchAlarmAndMotion {
            get {
                return ResourceManager.GetString("HikvisionCommonSearchAlarmAndMotion", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonSearchAlarmOrMotion {
            get {
                return ResourceManager.GetString("HikvisionCommonSearchAlarmOrMotion", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonSearchCommandTrigger {
            get {
                return ResourceManager.GetString("HikvisionCommonSearchCommandTrigger", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonSearchManuallyRecord {
            get {
                return ResourceManager.GetString("HikvisionCommonSearchManuallyRecord", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonSearchSchedule {
            get {
                return ResourceManager.GetString("HikvisionCommonSearchSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each common text key is shared by name only. Any number of callers can read the same
        /// property and get the same lookup result for the current culture.
        /// </summary>
        internal static string HikvisionCommonTextEvent {
            get {
                return ResourceManager.GetString("HikvisionCommonTextEvent", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonTextMainStream {
            get {
                return ResourceManager.GetString("HikvisionCommonTextMainStream", resourceCulture);
            }
        }
        
        /// <summary>
        /// When the entry is found, GetString returns it as a normal .NET string. Any line breaks
        /// or other characters stored in the resource come through unchanged.
        /// </summary>
        internal static string HikvisionCommonTextMessageNetworkFailure {
            get {
                return ResourceManager.GetString("HikvisionCommonTextMessageNetworkFailure", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonTextMessageWaitForReset {
            get {
                return ResourceManager.GetString("HikvisionCommonTextMessageWaitForReset", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonTextSchedule {
            get {
                return ResourceManager.GetString("HikvisionCommonTextSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two continuous-recording keys differ only in their quality suffix. A caller choosing
        /// between them picks the property directly; nothing here selects one from a flag.
        /// </summary>
        internal static string HikvisionCommonTextScheduleContinuousHighQuality {
            get {
                return ResourceManager.GetString("HikvisionCommonTextScheduleContinuousHighQuality", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonTextScheduleContinuousLowQuality {
            get {
                return ResourceManager.GetString("HikvisionCommonTextScheduleContinuousLowQuality", resourceCulture);
            }
        }
        
        /// <summary>
        /// Main-stream and substream text come from independent keys. A translation for one is not
        /// derived from the other.
        /// </summary>
        internal static string HikvisionCommonTextSubstream {
            get {
                return ResourceManager.GetString("HikvisionCommonTextSubstream", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonTextTimelapse {
            get {
                return ResourceManager.GetString("HikvisionCommonTextTimelapse", resourceCulture);
            }
        }

        /// <summary>
        /// The stream-settings keys from here on share one prefix but are otherwise unrelated
        /// lookups. Adding a new field label means adding a resource entry and a property of the
        /// same shape.
        /// </summary>
        internal static string HikvisionD105AlternateStream {
            get {
                return ResourceManager.GetString("HikvisionD105AlternateStream", resourceCulture);
            }
        }
        
        internal static string HikvisionD105Bandwidth {
            get {
                return ResourceManager.GetString("HikvisionD105Bandwidth", resourceCulture);
            }
        }
        
        internal static string HikvisionD105Codec {
            get {
                return ResourceManager.GetString("HikvisionD105Codec", resourceCulture);
            }
        }
        
        internal static string HikvisionD105EstimatedBitrate {
            get {
                return ResourceManager.GetString("HikvisionD105EstimatedBitrate", resourceCulture);
            }
        }
        
        internal static string HikvisionD105Framerate {
            get {
                return ResourceManager.GetString("HikvisionD105Framerate", resourceCulture);
            }
        }
        
        /// <summary>
        /// Warning text is returned whole. If the entry is absent for this culture and its
        /// fallbacks, the caller receives null and has to handle showing nothing.
        /// </summary>
        internal static string HikvisionD105GetConfigurationFailedWarningMessage {
            get {
                return ResourceManager.GetString("HikvisionD105GetConfigurationFailedWarningMessage", resourceCulture);
            }
        }
        
        internal static string HikvisionD105InputFormat {
            get {
                return ResourceManager.GetString("HikvisionD105InputFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// Link caption text is looked up like any label. The property does not build or hold any
        /// address.
        /// </summary>
        internal static string HikvisionD105LinkCameraWebConfig {
            get {
                return ResourceManager.GetString("HikvisionD105LinkCameraWebConfig", resourceCulture);
            }
        }
        
        internal static string HikvisionD105PrimaryStream {
            get {
                return ResourceManager.GetString("HikvisionD105PrimaryStream", resourceCulture);
            }
        }
        
        internal static string HikvisionD105Resolution {
            get {
                return ResourceManager.GetString("HikvisionD105Resolution", resourceCulture);
            }
        }

        /// <summary>
        /// Alarm-settings keys begin a long group. Every member follows the same pattern, so a
        /// missing entry affects only the one property whose key is absent.
        /// </summary>
        internal static string HikvisionDeviceAlarmAdvanceSettings {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmAdvanceSettings", resourceCulture);
            }
        }
        
        /// <summary>
        /// Button captions are read when assigned. Controls that copy the value keep it until
        /// reassigned, even after resourceCulture changes.
        /// </summary>
        internal static string HikvisionDeviceAlarmAudioCmdBrowse {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmAudioCmdBrowse", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmAudioCmdImport {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmAudioCmdImport", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmAudioLabelAudioPath {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmAudioLabelAudioPath", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmAudioLabelFileName {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmAudioLabelFileName", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmAudioLabelFileSize {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmAudioLabelFileSize", resourceCulture);
            }
        }
        
        /// <summary>
        /// Confirmation and message texts in the alarm-audio group are returned unformatted. Any
        /// file name or size shown alongside them has to be joined in by the caller.
        /// </summary>
        internal static string HikvisionDeviceAlarmAudioMsgDeleteAudio {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmAudioMsgDeleteAudio", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmAudioMsgDuplicateAudiofile {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmAudioMsgDuplicateAudiofile", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmAudioMsgFailedUploadAudioFile {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmAudioMsgFailedUploadAudioFile", resourceCulture);
            }
        }
        
        /// <summary>
        /// An oversize message carries no limit value here. Any number displayed with it has to
        /// come from the caller.
        /// </summary>
        internal static string HikvisionDeviceAlarmAudioMsgOverSizeAudiofile {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmAudioMsgOverSizeAudiofile", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmAudioMsgSuccessfulUploadAudioFile {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmAudioMsgSuccessfulUploadAudioFile", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmAudioTitle {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmAudioTitle", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmLabelAudioOutput {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmLabelAudioOutput", resourceCulture);
            }
        }
        
        /// <summary>
        /// The camera and system buzzer-time labels are separate keys. The two can be worded
        /// differently for each culture.
        /// </summary>
        internal static string HikvisionDeviceAlarmLabelCameraBuzTime {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmLabelCameraBuzTime", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmLabelSysBuzTime {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmLabelSysBuzTime", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsAdvancedCheckBoxCamera {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedCheckBoxCamera", resourceCulture);
            }
        }
        
        /// <summary>
        /// Check box captions are display text only. The checked state is kept by the control, not
        /// by this property.
        /// </summary>
        internal static string HikvisionDeviceAlarmsAdvancedCheckBoxSendEmailOnAlarm {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedCheckBoxSendEmailOnAlarm", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsAdvancedLabelAlarmEvents {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedLabelAlarmEvents", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsAdvancedLabelAlarmsDescription {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedLabelAlarmsDescription", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsAdvancedLabelPtzOnAlarmDescription {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedLabelPtzOnAlarmDescription", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsAdvancedLabelPtzOptions {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedLabelPtzOptions", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsAdvancedLabelRecordCamerasDescription {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedLabelRecordCamerasDescription", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsAdvancedLabelRecordCamerasOnAlarm {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedLabelRecordCamerasOnAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each radio button option has its own key. Adding a new option needs both a new resource
        /// entry and a new property.
        /// </summary>
        internal static string HikvisionDeviceAlarmsAdvancedRadioButtonPtzNone {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedRadioButtonPtzNone", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsAdvancedRadioButtonPtzPreset {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedRadioButtonPtzPreset", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsAdvancedRadioButtonPtzPresetTour {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedRadioButtonPtzPresetTour", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsAdvancedRadioButtonPtzShadowTour {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedRadioButtonPtzShadowTour", resourceCulture);
            }
        }
        
        /// <summary>
        /// Error texts for copy operations are returned as stored, with no substitution of the
        /// channels involved.
        /// </summary>
        internal static string HikvisionDeviceAlarmsErrorMessageAlarmCopyTo {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsErrorMessageAlarmCopyTo", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsGroupBoxAlarmInputs {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsGroupBoxAlarmInputs", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsGroupBoxAlarmOutputs {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsGroupBoxAlarmOutputs", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsLabelAlarmInput {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsLabelAlarmInput", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsLabelAlarmInputCopyToDescription {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsLabelAlarmInputCopyToDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// Description keys for alarm input and alarm output schedule setup are independent. Each
        /// can be edited without touching the other.
        /// </summary>
        internal static string HikvisionDeviceAlarmsLabelAlarmInputScheduleSetupDescription {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsLabelAlarmInputScheduleSetupDescription", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsLabelAlarmInputsSetupDescription {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsLabelAlarmInputsSetupDescription", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsLabelAlarmInputTitle {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsLabelAlarmInputTitle", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsLabelAlarmInputType {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsLabelAlarmInputType", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsLabelAlarmOutputCopyToDescription {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsLabelAlarmOutputCopyToDescription", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsLabelAlarmOutputDuration {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsLabelAlarmOutputDuration", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsLabelAlarmOutputNumber {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsLabelAlarmOutputNumber", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsLabelAlarmOutputScheduleSetupDescription {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsLabelAlarmOutputScheduleSetupDescription", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsOutScheduleHeader {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsOutScheduleHeader", resourceCulture);
            }
        }

        /// <summary>
        /// The auto-archive group runs from here to the end of the class. Every member is still a
        /// direct GetString call with its own name as the key.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveButtonGetStatus {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveButtonGetStatus", resourceCulture);
            }
        }
        
        /// <summary>
        /// Status texts vary with culture, so code that records or compares archive status should
        /// keep its own status value rather than one of these strings.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveCurStatusBackupNow {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveCurStatusBackupNow", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveCurStatusNoSchedule {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveCurStatusNoSchedule", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveCurStatusStop {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveCurStatusStop", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveFormTitle {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveFormTitle", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveGroupArchiveContent {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveGroupArchiveContent", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveGroupArchiveDevice {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveGroupArchiveDevice", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveGroupArchiveSchedule {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveGroupArchiveSchedule", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveGroupArchiveSettings {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveGroupArchiveSettings", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveGroupArchiveStatus {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveGroupArchiveStatus", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLabelArchivePicture {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelArchivePicture", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLabelConstant {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelConstant", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLabelCurrentStatus {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelCurrentStatus", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLabelDeviceName {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelDeviceName", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLabelDeviceRule {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelDeviceRule", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLabelDeviceSelect {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelDeviceSelect", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLabelDeviceType {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelDeviceType", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLabelEnable {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelEnable", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLabelEndTime {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelEndTime", resourceCulture);
            }
        }
        
        /// <summary>
        /// Labels for values such as free space carry no units or numbers of their own. Those are
        /// filled in beside the label by whoever shows it.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLabelFreeSpace {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelFreeSpace", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLabelInterval {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelInterval", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLabelLastArchStatus {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelLastArchStatus", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLabelLastArchTime {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelLastArchTime", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLabelManual {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelManual", resourceCulture);
            }
        }
        
        /// <summary>
        /// The label for a network storage address is plain text. The property neither reads nor
        /// checks any address.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLabelNasAddress {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelNasAddress", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLabelNasDirectory {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelNasDirectory", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLabelNextArchTime {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelNextArchTime", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLabelSelectCamera {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelSelectCamera", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLabelStartTime {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelStartTime", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLabelTextInsertion {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelTextInsertion", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLabelVideoType {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelVideoType", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last-backup status keys each name one outcome. The caller picks the property that
        /// matches the outcome it holds; there is no lookup from a code to a string here.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLastBackupStatusCompleted {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLastBackupStatusCompleted", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLastBackupStatusFailedArchiveErr {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLastBackupStatusFailedArchiveErr", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLastBackupStatusFailedDevBusy {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLastBackupStatusFailedDevBusy", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLastBackupStatusFailedDevError {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLastBackupStatusFailedDevError", resourceCulture);
            }
        }
        
        /// <summary>
        /// As with every member, a missing key for this culture and all fallbacks returns null. A
        /// non-string entry under the key makes GetString throw InvalidOperationException.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLastBackupStatusFailedDevFormatError {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLastBackupStatusFailedDevFormatError", resourceCulture);
            }
        }
    }
}
