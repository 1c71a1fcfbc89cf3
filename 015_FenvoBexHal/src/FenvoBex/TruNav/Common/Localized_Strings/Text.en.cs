/*
 * Serves the entries of one embedded string table as static string properties, one property per
 * entry, and each property passes its own name as the lookup key. Every property reads through a
 * single ResourceManager, which the ResourceManager getter builds on first use and keeps in a
 * static field. Each lookup also forwards one static culture value. No call order is required: the
 * first property read creates the manager, and assigning Culture at any point changes the variant
 * that later reads return. The constructor is empty and every other member is static, so the class
 * holds no per-instance state.
 */
namespace FenvoBex.TruNav.Common.Localized_Strings {
    /// <summary>
    /// The DebuggerNonUserCode attribute on the next line marks every member as non-user code. A
    /// debugger running with Just My Code therefore steps over these getters instead of into them
    /// when a property read is stepped through.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Text_en {
        
        /// <summary>
        /// Stays null until the ResourceManager getter first runs, then holds that same instance.
        /// The manager caches each ResourceSet it loads, so later property reads do not parse the
        /// embedded stream again.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture forwarded to every GetString call. It is null by default, and a null value makes
        /// ResourceManager use the calling thread's CurrentUICulture at the moment of each lookup.
        /// Because the field is static, a non-null value overrides the thread culture for every
        /// caller on every thread.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Silences the analyzer rule about uncalled code for this empty constructor. Internal
        /// access keeps other assemblies from creating instances; an instance would add nothing,
        /// because every other member is static.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Text_en() {
        }
        
        /// <summary>
        /// Advanced browsability hides the member from completion lists in editors that filter
        /// advanced members. It stays fully callable from code.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The first read constructs the manager. Every later read finds the field already
                // set and goes straight to the return.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the manifest name under which the neutral
                    // .resources stream was embedded in this assembly. Culture-specific variants
                    // are looked up in satellite assemblies under the same base name. The
                    // constructor does not probe the assembly, so a mismatch does not fail here;
                    // it shows up on the first GetString as MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FenvoBex.TruNav.Common.Localized_Strings.Text_en", typeof(Text_en).Assembly);
                    // Stores the finished instance in one reference write, so the field holds
                    // either null or a fully constructed manager.
                    resourceMan = temp;
                }
                // Every string property reaches the table through this returned instance.
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            // Returns null until a caller assigns a culture. Reading this property does not create
            // the manager.
            get {
                return resourceCulture;
            }
            // Takes effect on the next property read; there is no per-property cache to clear.
            // Example: with Culture set to fr-CA, a lookup tries the fr-CA resources, then fr,
            // then the neutral table in this assembly, and returns the first entry found for the
            // key. Assigning null again restores lookup by CurrentUICulture.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Each string property in this class has this shape. Its key literal is the property's own
        /// name, matched case-sensitively because IgnoreCase is never set, and its result is the
        /// first match along the culture fallback chain for resourceCulture. Renaming the property
        /// through a refactoring tool leaves the literal unchanged. The name, the literal and the
        /// table entry must therefore be edited together, or reads start returning null.
        /// </summary>
        internal static string AppLog_AppLogUnhandledLevel {
            get {
                // Returns null when no resource set in the chain holds the key. Throws
                // InvalidOperationException when the entry exists but is not a string, and
                // MissingManifestResourceException when the neutral table cannot be found at all.
                // No value is cached per property, so each read repeats the lookup against the
                // manager's cached sets.
                return ResourceManager.GetString("AppLog_AppLogUnhandledLevel", resourceCulture);
            }
        }
        
        /// <summary>
        /// Members are ordered alphabetically by key, ignoring case and sorting the underscore
        /// before letters. That is why High, Low and Medium appear in this order rather than by
        /// level. The order has no effect on lookup.
        /// </summary>
        internal static string AuthenticationComplexity_High {
            get {
                return ResourceManager.GetString("AuthenticationComplexity_High", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looked up independently of the other two levels. A culture can translate one level while
        /// another falls back to the neutral text.
        /// </summary>
        internal static string AuthenticationComplexity_Low {
            get {
                return ResourceManager.GetString("AuthenticationComplexity_Low", resourceCulture);
            }
        }
        
        /// <summary>
        /// Adding a fourth level needs both a new table entry and a new property for the level to
        /// be reachable through this class. Reading an absent key through GetString yields null
        /// rather than an exception.
        /// </summary>
        internal static string AuthenticationComplexity_Medium {
            get {
                return ResourceManager.GetString("AuthenticationComplexity_Medium", resourceCulture);
            }
        }
        
        /// <summary>
        /// This Yes/No pair is keyed separately from DeviceCapabilities_ListViewItemYes,
        /// DeviceCapabilities_ListViewItemNo and DeviceCapabilities_No. Editing the stored text of
        /// one of these keys leaves the others unchanged, even where they currently read the same.
        /// </summary>
        internal static string CameraCapabilitiesIp_ListViewItemNo {
            get {
                return ResourceManager.GetString("CameraCapabilitiesIp_ListViewItemNo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The counterpart of the key above. Both entries resolve on their own fallback paths, so
        /// under a partially translated culture one can come back localized and the other neutral.
        /// </summary>
        internal static string CameraCapabilitiesIp_ListViewItemYes {
            get {
                return ResourceManager.GetString("CameraCapabilitiesIp_ListViewItemYes", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CameraPtzControls_ keys run from here through CameraPtzControls_LabelSpeed.
        /// PlaybackControls_LabelSpeed further down is a distinct key with its own entry, despite
        /// the matching suffix.
        /// </summary>
        internal static string CameraPtzControls_ButtonRename {
            get {
                return ResourceManager.GetString("CameraPtzControls_ButtonRename", resourceCulture);
            }
        }
        
        /// <summary>
        /// The suffix repeats the words of the prefix. The whole string, prefix included, is the
        /// key that must exist in the table.
        /// </summary>
        internal static string CameraPtzControls_CameraPtzControlsPanTiltZoom {
            get {
                return ResourceManager.GetString("CameraPtzControls_CameraPtzControlsPanTiltZoom", resourceCulture);
            }
        }
        
        internal static string CameraPtzControls_LabelGoto {
            get {
                return ResourceManager.GetString("CameraPtzControls_LabelGoto", resourceCulture);
            }
        }
        
        /// <summary>
        /// Focus, Iris and Zoom each have their own key here and another, separate set under
        /// DeviceCapabilities_ListViewItemPtz. The two sets do not share entries.
        /// </summary>
        internal static string CameraPtzControls_LabelPtzFocus {
            get {
                return ResourceManager.GetString("CameraPtzControls_LabelPtzFocus", resourceCulture);
            }
        }
        
        internal static string CameraPtzControls_LabelPtzIris {
            get {
                return ResourceManager.GetString("CameraPtzControls_LabelPtzIris", resourceCulture);
            }
        }
        
        internal static string CameraPtzControls_LabelPtzZoom {
            get {
                return ResourceManager.GetString("CameraPtzControls_LabelPtzZoom", resourceCulture);
            }
        }
        
        internal static string CameraPtzControls_LabelSet {
            get {
                return ResourceManager.GetString("CameraPtzControls_LabelSet", resourceCulture);
            }
        }
        
        internal static string CameraPtzControls_LabelSpeed {
            get {
                return ResourceManager.GetString("CameraPtzControls_LabelSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CameraPtzSequences_ keys begin here and end with the two status-bar keys. Where a
        /// message has both a body and a caption, each is its own key with its own fallback.
        /// </summary>
        internal static string CameraPtzSequences_DataGridViewTextBoxColumnDwellTimeSeconds {
            get {
                return ResourceManager.GetString("CameraPtzSequences_DataGridViewTextBoxColumnDwellTimeSeconds", resourceCulture);
            }
        }
        
        internal static string CameraPtzSequences_DataGridViewTextBoxColumnPresetName {
            get {
                return ResourceManager.GetString("CameraPtzSequences_DataGridViewTextBoxColumnPresetName", resourceCulture);
            }
        }
        
        internal static string CameraPtzSequences_DataGridViewTextBoxColumnSequenceName {
            get {
                return ResourceManager.GetString("CameraPtzSequences_DataGridViewTextBoxColumnSequenceName", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property adds no numbering or suffix of its own. The caller receives the stored
        /// text unchanged, whatever naming it then applies.
        /// </summary>
        internal static string CameraPtzSequences_DefaultNameOfSequence {
            get {
                return ResourceManager.GetString("CameraPtzSequences_DefaultNameOfSequence", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns stored text only. No numeric check takes place in this class; the read succeeds
        /// whether or not any value is valid.
        /// </summary>
        internal static string CameraPtzSequences_ErrorProviderDwellTimeSecondsMustBeValueNumber {
            get {
                return ResourceManager.GetString("CameraPtzSequences_ErrorProviderDwellTimeSecondsMustBeValueNumber", resourceCulture);
            }
        }
        
        internal static string CameraPtzSequences_LabelPresetOrder {
            get {
                return ResourceManager.GetString("CameraPtzSequences_LabelPresetOrder", resourceCulture);
            }
        }
        
        internal static string CameraPtzSequences_LabelPresets {
            get {
                return ResourceManager.GetString("CameraPtzSequences_LabelPresets", resourceCulture);
            }
        }
        
        /// <summary>
        /// ConfirmDeleteSequenceBody and DeleteSequenceText, just below, are unrelated keys.
        /// Changing the entry for one leaves the other as stored.
        /// </summary>
        internal static string CameraPtzSequences_MessageBoxConfirmDeleteSequenceBody {
            get {
                return ResourceManager.GetString("CameraPtzSequences_MessageBoxConfirmDeleteSequenceBody", resourceCulture);
            }
        }
        
        internal static string CameraPtzSequences_MessageBoxDeleteSequenceText {
            get {
                return ResourceManager.GetString("CameraPtzSequences_MessageBoxDeleteSequenceText", resourceCulture);
            }
        }
        
        internal static string CameraPtzSequences_MessageBoxInvalidEntryCaption {
            get {
                return ResourceManager.GetString("CameraPtzSequences_MessageBoxInvalidEntryCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// MessageBoxNameNotUniqueBody and MessageBoxSequenceNameNotUniqueBody are two different
        /// keys. A culture may translate one and not the other.
        /// </summary>
        internal static string CameraPtzSequences_MessageBoxNameNotUniqueBody {
            get {
                return ResourceManager.GetString("CameraPtzSequences_MessageBoxNameNotUniqueBody", resourceCulture);
            }
        }
        
        internal static string CameraPtzSequences_MessageBoxSequenceNameCannotBeBlankBody {
            get {
                return ResourceManager.GetString("CameraPtzSequences_MessageBoxSequenceNameCannotBeBlankBody", resourceCulture);
            }
        }
        
        /// <summary>
        /// No character test happens here. The property returns whatever text the table holds for
        /// this key.
        /// </summary>
        internal static string CameraPtzSequences_MessageBoxSequenceNameMustBeAlphanumericBody {
            get {
                return ResourceManager.GetString("CameraPtzSequences_MessageBoxSequenceNameMustBeAlphanumericBody", resourceCulture);
            }
        }
        
        internal static string CameraPtzSequences_MessageBoxSequenceNameNotUniqueBody {
            get {
                return ResourceManager.GetString("CameraPtzSequences_MessageBoxSequenceNameNotUniqueBody", resourceCulture);
            }
        }
        
        /// <summary>
        /// Running and stopping messages are separate lookups. Each read is independent, so a
        /// Culture change between the two reads can return them in different languages.
        /// </summary>
        internal static string CameraPtzSequences_StatusBarMessageRunningTestSequence {
            get {
                return ResourceManager.GetString("CameraPtzSequences_StatusBarMessageRunningTestSequence", resourceCulture);
            }
        }
        
        internal static string CameraPtzSequences_StatusBarMessageStoppingTestSequence {
            get {
                return ResourceManager.GetString("CameraPtzSequences_StatusBarMessageStoppingTestSequence", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ClientNewInstall_ keys run through
        /// ClientNewInstall_WebServiceWebpageClientDownloadMsgLabel2. The numbered labels in this
        /// run are fixed keys, not built from a counter.
        /// </summary>
        internal static string ClientNewInstall_MsgLabel4WebServiceWebPage {
            get {
                return ResourceManager.GetString("ClientNewInstall_MsgLabel4WebServiceWebPage", resourceCulture);
            }
        }
        
        /// <summary>
        /// ClientNewInstall_Step1Label and ClientUpdate_Step1Label are different entries, although
        /// their suffixes match. Each prefix holds its own copy of the step texts.
        /// </summary>
        internal static string ClientNewInstall_Step1Label {
            get {
                return ResourceManager.GetString("ClientNewInstall_Step1Label", resourceCulture);
            }
        }
        
        internal static string ClientNewInstall_Step2Label {
            get {
                return ResourceManager.GetString("ClientNewInstall_Step2Label", resourceCulture);
            }
        }
        
        internal static string ClientNewInstall_WebServiceWebpageClientDownloadMsgHeaderTitle {
            get {
                return ResourceManager.GetString("ClientNewInstall_WebServiceWebpageClientDownloadMsgHeaderTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Label1 and Label2 are two keys that differ only in the final digit. Each needs its own
        /// table entry for its property to return non-null.
        /// </summary>
        internal static string ClientNewInstall_WebServiceWebpageClientDownloadMsgLabel1 {
            get {
                return ResourceManager.GetString("ClientNewInstall_WebServiceWebpageClientDownloadMsgLabel1", resourceCulture);
            }
        }
        
        internal static string ClientNewInstall_WebServiceWebpageClientDownloadMsgLabel2 {
            get {
                return ResourceManager.GetString("ClientNewInstall_WebServiceWebpageClientDownloadMsgLabel2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The only key with the ClientTemplate_ prefix. Sorting places it between the
        /// ClientNewInstall_ and ClientUpdate_ runs.
        /// </summary>
        internal static string ClientTemplate_HotFixInfo {
            get {
                return ResourceManager.GetString("ClientTemplate_HotFixInfo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ClientUpdate_ keys follow. The step-three text is spread over
        /// ClientUpdate_MsgStep3Label and ClientUpdate_Step3LabelMsg, two keys whose suffixes
        /// differ only in word order; each returns its own entry.
        /// </summary>
        internal static string ClientUpdate_MasterTemplateTitle {
            get {
                return ResourceManager.GetString("ClientUpdate_MasterTemplateTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Msg2 prefix within this suffix is part of the literal key. It is not a format index
        /// and nothing is substituted into it.
        /// </summary>
        internal static string ClientUpdate_Msg2LabelWebServiceWebPageClientUpdate {
            get {
                return ResourceManager.GetString("ClientUpdate_Msg2LabelWebServiceWebPageClientUpdate", resourceCulture);
            }
        }
        
        internal static string ClientUpdate_MsgStep3Label {
            get {
                return ResourceManager.GetString("ClientUpdate_MsgStep3Label", resourceCulture);
            }
        }
        
        internal static string ClientUpdate_Step1Label {
            get {
                return ResourceManager.GetString("ClientUpdate_Step1Label", resourceCulture);
            }
        }
        
        internal static string ClientUpdate_Step2Label {
            get {
                return ResourceManager.GetString("ClientUpdate_Step2Label", resourceCulture);
            }
        }
        
        internal static string ClientUpdate_Step3LabelMsg {
            get {
                return ResourceManager.GetString("ClientUpdate_Step3LabelMsg", resourceCulture);
            }
        }
        
        internal static string ClientUpdate_WebServiceWebPageGENav2ClientUpdateLabel {
            get {
                return ResourceManager.GetString("ClientUpdate_WebServiceWebPageGENav2ClientUpdateLabel", resourceCulture);
            }
        }
        
        internal static string ClientUpdate_WebServiceWebPageLatestGENav2ClientUpdateLabel {
            get {
                return ResourceManager.GetString("ClientUpdate_WebServiceWebPageLatestGENav2ClientUpdateLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The only CollectorItem_ key. It sits just before the CollectorPanel_ run because the
        /// underscore sorts ahead of the letter P.
        /// </summary>
        internal static string CollectorItem_RecordingInProgressToolTip {
            get {
                return ResourceManager.GetString("CollectorItem_RecordingInProgressToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// CollectorPanel_AccessDenied is a separate entry from
        /// Permissions_TargetFolderAccessDenied and
        /// CollectorPanel_UserNotAllowedToWatchPlaybackVideo. Changing the access text in one place
        /// does not reach the others.
        /// </summary>
        internal static string CollectorPanel_AccessDenied {
            get {
                return ResourceManager.GetString("CollectorPanel_AccessDenied", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only the stored text comes back. No byte count, unit choice or size formatting happens
        /// here, so any number shown with it is computed and combined elsewhere.
        /// </summary>
        internal static string CollectorPanel_Bytes {
            get {
                return ResourceManager.GetString("CollectorPanel_Bytes", resourceCulture);
            }
        }
        
        internal static string CollectorPanel_Collector {
            get {
                return ResourceManager.GetString("CollectorPanel_Collector", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three keys touch closing everything: this one, Common_CloseAll and
        /// ViewerPanelMenuHandlers_MessageBoxConfirmCloseAllBody. They are independent entries.
        /// </summary>
        internal static string CollectorPanel_ConfirmCloseAll {
            get {
                return ResourceManager.GetString("CollectorPanel_ConfirmCloseAll", resourceCulture);
            }
        }
        
        internal static string CollectorPanel_ExportNow {
            get {
                return ResourceManager.GetString("CollectorPanel_ExportNow", resourceCulture);
            }
        }
        
        internal static string CollectorPanel_IncludeStandalonePlayer {
            get {
                return ResourceManager.GetString("CollectorPanel_IncludeStandalonePlayer", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the text unchanged. No disk space is measured and no threshold is compared in
        /// this class.
        /// </summary>
        internal static string CollectorPanel_MessageBoxFreeSpaceWarningBody {
            get {
                return ResourceManager.GetString("CollectorPanel_MessageBoxFreeSpaceWarningBody", resourceCulture);
            }
        }
        
        internal static string CollectorPanel_MessageBoxLegacyVideoWarningBody {
            get {
                return ResourceManager.GetString("CollectorPanel_MessageBoxLegacyVideoWarningBody", resourceCulture);
            }
        }
        
        internal static string CollectorPanel_MissingTargetFolder {
            get {
                return ResourceManager.GetString("CollectorPanel_MissingTargetFolder", resourceCulture);
            }
        }
        
        internal static string CollectorPanel_ToolTipLabelSelectDeselectAll {
            get {
                return ResourceManager.GetString("CollectorPanel_ToolTipLabelSelectDeselectAll", resourceCulture);
            }
        }
        
        /// <summary>
        /// TotalSize and Bytes are read separately. A caller that needs both performs two lookups
        /// against the same cached resource set.
        /// </summary>
        internal static string CollectorPanel_TotalSize {
            get {
                return ResourceManager.GetString("CollectorPanel_TotalSize", resourceCulture);
            }
        }
        
        internal static string CollectorPanel_UserNotAllowedToWatchPlaybackVideo {
            get {
                return ResourceManager.GetString("CollectorPanel_UserNotAllowedToWatchPlaybackVideo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Common_ keys run from here through Common_Video and carry no form name in their
        /// prefix. Editing one of their entries changes the text for every caller that reads that
        /// property, while per-form keys such as RepairDefaultSettingsDialog_ButtonCancel remain
        /// separate entries.
        /// </summary>
        internal static string Common_Alarm {
            get {
                return ResourceManager.GetString("Common_Alarm", resourceCulture);
            }
        }
        
        internal static string Common_Browse {
            get {
                return ResourceManager.GetString("Common_Browse", resourceCulture);
            }
        }
        
        /// <summary>
        /// Common_Cancel and RepairDefaultSettingsDialog_ButtonCancel resolve independently. Giving
        /// them different text in a culture is possible and raises no error.
        /// </summary>
        internal static string Common_Cancel {
            get {
                return ResourceManager.GetString("Common_Cancel", resourceCulture);
            }
        }
        
        internal static string Common_Clear {
            get {
                return ResourceManager.GetString("Common_Clear", resourceCulture);
            }
        }
        
        internal static string Common_Close {
            get {
                return ResourceManager.GetString("Common_Close", resourceCulture);
            }
        }
        
        /// <summary>
        /// Common_CloseAll and Common_Close are distinct keys. The longer one is not built by
        /// appending to the shorter.
        /// </summary>
        internal static string Common_CloseAll {
            get {
                return ResourceManager.GetString("Common_CloseAll", resourceCulture);
            }
        }
        
        internal static string Common_Days {
            get {
                return ResourceManager.GetString("Common_Days", resourceCulture);
            }
        }
        
        internal static string Common_Delete {
            get {
                return ResourceManager.GetString("Common_Delete", resourceCulture);
            }
        }
        
        internal static string Common_Destination {
            get {
                return ResourceManager.GetString("Common_Destination", resourceCulture);
            }
        }
        
        internal static string Common_Details {
            get {
                return ResourceManager.GetString("Common_Details", resourceCulture);
            }
        }
        
        /// <summary>
        /// Common_DeviceTitle and DeviceConnection_DeviceTitle are two entries; the same holds for
        /// the DeviceType pair at the next property. Each key keeps its own translation.
        /// </summary>
        internal static string Common_DeviceTitle {
            get {
                return ResourceManager.GetString("Common_DeviceTitle", resourceCulture);
            }
        }
        
        internal static string Common_DeviceType {
            get {
                return ResourceManager.GetString("Common_DeviceType", resourceCulture);
            }
        }
        
        /// <summary>
        /// Common_Error is separate from the per-group MessageBoxErrorCaption keys under
        /// CoordinatorNavigatorDevice_, CoordinatorNavigatorFolder_, CoordinatorNavigatorGroup_,
        /// CoordinatorNavigatorUser_ and CoordinatorViewer_. Changing this entry does not change
        /// those.
        /// </summary>
        internal static string Common_Error {
            get {
                return ResourceManager.GetString("Common_Error", resourceCulture);
            }
        }
        
        internal static string Common_MessageBoxConfigureFileAccessErrorBody {
            get {
                return ResourceManager.GetString("Common_MessageBoxConfigureFileAccessErrorBody", resourceCulture);
            }
        }
        
        internal static string Common_Motion {
            get {
                return ResourceManager.GetString("Common_Motion", resourceCulture);
            }
        }
        
        internal static string Common_OK {
            get {
                return ResourceManager.GetString("Common_OK", resourceCulture);
            }
        }
        
        internal static string Common_Other {
            get {
                return ResourceManager.GetString("Common_Other", resourceCulture);
            }
        }
        
        /// <summary>
        /// Common_Password and DeviceConnection_EthernetPassword are distinct keys. This class
        /// never reads or stores a password value, only the text held under the key.
        /// </summary>
        internal static string Common_Password {
            get {
                return ResourceManager.GetString("Common_Password", resourceCulture);
            }
        }
        
        internal static string Common_Schedule {
            get {
                return ResourceManager.GetString("Common_Schedule", resourceCulture);
            }
        }
        
        internal static string Common_TruNavEmailAddress {
            get {
                return ResourceManager.GetString("Common_TruNavEmailAddress", resourceCulture);
            }
        }
        
        internal static string Common_TruVisionNavigatorServer {
            get {
                return ResourceManager.GetString("Common_TruVisionNavigatorServer", resourceCulture);
            }
        }
        
        /// <summary>
        /// Common_UserName differs in case from DeviceConnection_Username. The lookup is
        /// case-sensitive, so each literal reaches only the entry spelled the same way.
        /// </summary>
        internal static string Common_UserName {
            get {
                return ResourceManager.GetString("Common_UserName", resourceCulture);
            }
        }
        
        internal static string Common_Video {
            get {
                return ResourceManager.GetString("Common_Video", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CoordinatorCollector_ keys follow. Caption and body for one message are separate
        /// keys, for example MessageBoxRecordingWillStopBody and
        /// MessageBoxRecordingWillStopCaption. If a French table held only the caption, a read
        /// under fr would return French for the caption and the neutral text for the body.
        /// </summary>
        internal static string CoordinatorCollector_MessageBoxActionNotAllowedWhileLocalRecordingBody {
            get {
                return ResourceManager.GetString("CoordinatorCollector_MessageBoxActionNotAllowedWhileLocalRecordingBody", resourceCulture);
            }
        }
        
        internal static string CoordinatorCollector_MessageBoxCantExportPlayerCaption {
            get {
                return ResourceManager.GetString("CoordinatorCollector_MessageBoxCantExportPlayerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key names library files, but nothing here searches for files. The property returns
        /// text only.
        /// </summary>
        internal static string CoordinatorCollector_MessageBoxCantFindDependentLibrariesFilesBody {
            get {
                return ResourceManager.GetString("CoordinatorCollector_MessageBoxCantFindDependentLibrariesFilesBody", resourceCulture);
            }
        }
        
        internal static string CoordinatorCollector_MessageBoxCantFindPlayerExecutableBody {
            get {
                return ResourceManager.GetString("CoordinatorCollector_MessageBoxCantFindPlayerExecutableBody", resourceCulture);
            }
        }
        
        internal static string CoordinatorCollector_MessageBoxDeleteAllCollectorItemsCaption {
            get {
                return ResourceManager.GetString("CoordinatorCollector_MessageBoxDeleteAllCollectorItemsCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorCollector_MessageBoxRecordingWillStopBody {
            get {
                return ResourceManager.GetString("CoordinatorCollector_MessageBoxRecordingWillStopBody", resourceCulture);
            }
        }
        
        internal static string CoordinatorCollector_MessageBoxRecordingWillStopCaption {
            get {
                return ResourceManager.GetString("CoordinatorCollector_MessageBoxRecordingWillStopCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorCollector_MessageBoxUnableToCreateDirectoryBody {
            get {
                return ResourceManager.GetString("CoordinatorCollector_MessageBoxUnableToCreateDirectoryBody", resourceCulture);
            }
        }
        
        internal static string CoordinatorCollector_MessageBoxVideoExportCaption {
            get {
                return ResourceManager.GetString("CoordinatorCollector_MessageBoxVideoExportCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CoordinatorController_ keys come before CoordinatorControllerPlayback_ and
        /// CoordinatorControllerTimeLine_ because the underscore sorts ahead of letters. All three
        /// prefixes are unrelated as far as lookup goes.
        /// </summary>
        internal static string CoordinatorController_MessageBoxEmailSnapshotBody {
            get {
                return ResourceManager.GetString("CoordinatorController_MessageBoxEmailSnapshotBody", resourceCulture);
            }
        }
        
        internal static string CoordinatorController_MessageBoxEmailSnapshotCaption {
            get {
                return ResourceManager.GetString("CoordinatorController_MessageBoxEmailSnapshotCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Preparing and Sent are separate keys. Reading one never changes the other, and nothing
        /// here sends anything.
        /// </summary>
        internal static string CoordinatorController_MessageBoxEmailSnapshotPreparing {
            get {
                return ResourceManager.GetString("CoordinatorController_MessageBoxEmailSnapshotPreparing", resourceCulture);
            }
        }
        
        internal static string CoordinatorController_MessageBoxEmailSnapshotSent {
            get {
                return ResourceManager.GetString("CoordinatorController_MessageBoxEmailSnapshotSent", resourceCulture);
            }
        }
        
        /// <summary>
        /// Recording started and stopped are separate entries. Reading one does not affect the
        /// other.
        /// </summary>
        internal static string CoordinatorControllerPlayback_StatusBarMessageRecordingStarted {
            get {
                return ResourceManager.GetString("CoordinatorControllerPlayback_StatusBarMessageRecordingStarted", resourceCulture);
            }
        }
        
        internal static string CoordinatorControllerPlayback_StatusBarMessageRecordingStopped {
            get {
                return ResourceManager.GetString("CoordinatorControllerPlayback_StatusBarMessageRecordingStopped", resourceCulture);
            }
        }
        
        /// <summary>
        /// CoordinatorControllerTimeLine_ spells TimeLine with a capital L, while TimelineControls_
        /// and TimelinePanel_ below use a lowercase l. Because the match is case-sensitive, a
        /// literal spelled Timeline here would not find these entries.
        /// </summary>
        internal static string CoordinatorControllerTimeLine_StatusBarMessageGoingToInstantPlayback {
            get {
                return ResourceManager.GetString("CoordinatorControllerTimeLine_StatusBarMessageGoingToInstantPlayback", resourceCulture);
            }
        }
        
        internal static string CoordinatorControllerTimeLine_StatusBarMessageGoingToLiveMode {
            get {
                return ResourceManager.GetString("CoordinatorControllerTimeLine_StatusBarMessageGoingToLiveMode", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key uses StatusMessage where its neighbours use StatusBarMessage. The literal must
        /// match the table exactly, whatever the neighbouring pattern.
        /// </summary>
        internal static string CoordinatorControllerTimeLine_StatusMessageErrorGettingSnapshot {
            get {
                return ResourceManager.GetString("CoordinatorControllerTimeLine_StatusMessageErrorGettingSnapshot", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CoordinatorEmail_ keys return body and subject text only. No message is composed or
        /// sent in this class.
        /// </summary>
        internal static string CoordinatorEmail_EmailBodyAutoGeneratedMessage {
            get {
                return ResourceManager.GetString("CoordinatorEmail_EmailBodyAutoGeneratedMessage", resourceCulture);
            }
        }
        
        internal static string CoordinatorEmail_TestEmailSubject {
            get {
                return ResourceManager.GetString("CoordinatorEmail_TestEmailSubject", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CoordinatorLeases_ keys come in camera and device variants for the same operations.
        /// They are separate entries, and picking the variant happens wherever the property is
        /// read.
        /// </summary>
        internal static string CoordinatorLeases_StatusBarMessageErrorAddingLeaseCamera {
            get {
                return ResourceManager.GetString("CoordinatorLeases_StatusBarMessageErrorAddingLeaseCamera", resourceCulture);
            }
        }
        
        internal static string CoordinatorLeases_StatusBarMessageErrorAddingLeaseDevice {
            get {
                return ResourceManager.GetString("CoordinatorLeases_StatusBarMessageErrorAddingLeaseDevice", resourceCulture);
            }
        }
        
        /// <summary>
        /// DeletingAllLeaseDevice is its own key, not the single-device text repeated. A table can
        /// hold different wording for the two.
        /// </summary>
        internal static string CoordinatorLeases_StatusBarMessageErrorDeletingAllLeaseDevice {
            get {
                return ResourceManager.GetString("CoordinatorLeases_StatusBarMessageErrorDeletingAllLeaseDevice", resourceCulture);
            }
        }
        
        internal static string CoordinatorLeases_StatusBarMessageErrorDeletingLeaseCamera {
            get {
                return ResourceManager.GetString("CoordinatorLeases_StatusBarMessageErrorDeletingLeaseCamera", resourceCulture);
            }
        }
        
        internal static string CoordinatorLeases_StatusBarMessageErrorDeletingLeaseDevice {
            get {
                return ResourceManager.GetString("CoordinatorLeases_StatusBarMessageErrorDeletingLeaseDevice", resourceCulture);
            }
        }
        
        internal static string CoordinatorLeases_StatusBarMessageErrorGettingLeaseDevice {
            get {
                return ResourceManager.GetString("CoordinatorLeases_StatusBarMessageErrorGettingLeaseDevice", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CoordinatorLogin_ complexity messages are split into one key per level. Mapping a
        /// level to a key is not done here; each property returns only its own entry.
        /// </summary>
        internal static string CoordinatorLogin_InsufficientPasswordComplexityLevelHigh {
            get {
                return ResourceManager.GetString("CoordinatorLogin_InsufficientPasswordComplexityLevelHigh", resourceCulture);
            }
        }
        
        internal static string CoordinatorLogin_InsufficientPasswordComplexityLevelLow {
            get {
                return ResourceManager.GetString("CoordinatorLogin_InsufficientPasswordComplexityLevelLow", resourceCulture);
            }
        }
        
        internal static string CoordinatorLogin_InsufficientPasswordComplexityLevelMedium {
            get {
                return ResourceManager.GetString("CoordinatorLogin_InsufficientPasswordComplexityLevelMedium", resourceCulture);
            }
        }
        
        /// <summary>
        /// The username complexity keys exist here at High and Low; Medium appears only among the
        /// password keys. A read of a key absent from the table returns null rather than throwing.
        /// </summary>
        internal static string CoordinatorLogin_InsufficientUsernameComplexityLevelHigh {
            get {
                return ResourceManager.GetString("CoordinatorLogin_InsufficientUsernameComplexityLevelHigh", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key spells username in lowercase, while the High variant above uses Username. Both
        /// literals must stay exactly as the table spells them, because the lookup does not ignore
        /// case.
        /// </summary>
        internal static string CoordinatorLogin_InsufficientusernameComplexityLevelLow {
            get {
                return ResourceManager.GetString("CoordinatorLogin_InsufficientusernameComplexityLevelLow", resourceCulture);
            }
        }
        
        internal static string CoordinatorLogin_StatusBarMessageLoadingApplication {
            get {
                return ResourceManager.GetString("CoordinatorLogin_StatusBarMessageLoadingApplication", resourceCulture);
            }
        }
        
        /// <summary>
        /// CoordinatorLogin_StatusBarMessagePasswordRecycleException and
        /// UserDetails_MessageBoxPasswordRecycleExceptionBody are two entries. Their texts can
        /// differ per culture.
        /// </summary>
        internal static string CoordinatorLogin_StatusBarMessagePasswordRecycleException {
            get {
                return ResourceManager.GetString("CoordinatorLogin_StatusBarMessagePasswordRecycleException", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two CoordinatorMain_ keys are distinct from the FormHelp_ keys on related subjects.
        /// Each resolves on its own.
        /// </summary>
        internal static string CoordinatorMain_MessageBoxAcrobatReaderNotInstalledException {
            get {
                return ResourceManager.GetString("CoordinatorMain_MessageBoxAcrobatReaderNotInstalledException", resourceCulture);
            }
        }
        
        internal static string CoordinatorMain_MessageBoxLaunchHelpException {
            get {
                return ResourceManager.GetString("CoordinatorMain_MessageBoxLaunchHelpException", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CoordinatorNavigator_ run is short. The longer CoordinatorNavigatorCamera_,
        /// CoordinatorNavigatorDevice_ and similar prefixes sort after it because the underscore
        /// comes before letters.
        /// </summary>
        internal static string CoordinatorNavigator_Authentication {
            get {
                return ResourceManager.GetString("CoordinatorNavigator_Authentication", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigator_BackupNotes {
            get {
                return ResourceManager.GetString("CoordinatorNavigator_BackupNotes", resourceCulture);
            }
        }
        
        /// <summary>
        /// The NoInstance variants are separate keys, not suffixes appended at runtime. A caller
        /// chooses between BackupNotes and BackupNotesNoInstance by reading one property or the
        /// other.
        /// </summary>
        internal static string CoordinatorNavigator_BackupNotesNoInstance {
            get {
                return ResourceManager.GetString("CoordinatorNavigator_BackupNotesNoInstance", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigator_RestoreNotes {
            get {
                return ResourceManager.GetString("CoordinatorNavigator_RestoreNotes", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigator_RestoreNotesNoInstance {
            get {
                return ResourceManager.GetString("CoordinatorNavigator_RestoreNotesNoInstance", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CoordinatorNavigatorCamera_ keys mix message-box and status-bar entries.
        /// Alphabetical order, not usage, decides where each appears.
        /// </summary>
        internal static string CoordinatorNavigatorCamera_MessageBoxInvalidCameraNameBody {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorCamera_MessageBoxInvalidCameraNameBody", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorCamera_MessageBoxNoCameraConfigurationUiErrorBody {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorCamera_MessageBoxNoCameraConfigurationUiErrorBody", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorCamera_StatusBarMessageOpeningCamera {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorCamera_StatusBarMessageOpeningCamera", resourceCulture);
            }
        }
        
        /// <summary>
        /// OpeningCamera and OpeningCameraError are two entries. The error text is not formed by
        /// appending to the first.
        /// </summary>
        internal static string CoordinatorNavigatorCamera_StatusBarMessageOpeningCameraError {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorCamera_StatusBarMessageOpeningCameraError", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorCamera_StatusBarMessageRetrievingCameraConfiguration {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorCamera_StatusBarMessageRetrievingCameraConfiguration", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorCamera_StatusBarMessageSavingCameraConfiguration {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorCamera_StatusBarMessageSavingCameraConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        /// Both CoordinatorNavigatorCaption_ keys share a prefix that contains Caption, yet one
        /// ends in Text and the other in Caption. The full literal, not the prefix, decides which
        /// entry is returned.
        /// </summary>
        internal static string CoordinatorNavigatorCaption_MessageBoxSearchEndOfListReachedText {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorCaption_MessageBoxSearchEndOfListReachedText", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorCaption_MessageBoxSearchItemNotFoundCaption {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorCaption_MessageBoxSearchItemNotFoundCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CoordinatorNavigatorDevice_ run is long. Sorting places its FileDialog keys first,
        /// then the MessageBox keys, then the StatusBarMessage keys, and finally the StatusMessage
        /// keys.
        /// </summary>
        internal static string CoordinatorNavigatorDevice_FileDialogDownloadDeviceConfigurationCaption {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_FileDialogDownloadDeviceConfigurationCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_FileDialogExportAddressBookCaption {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_FileDialogExportAddressBookCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_FileDialogImportAddressBookCaption {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_FileDialogImportAddressBookCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_FileDialogOpenExportedVideoFileCaption {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_FileDialogOpenExportedVideoFileCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_FileDialogUploadDeviceConfigurationCaption {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_FileDialogUploadDeviceConfigurationCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_MessageBoxDeleteDevicePromptText {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_MessageBoxDeleteDevicePromptText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The device, folder, group and user blank-name messages each have their own key under
        /// their own prefix. Editing one leaves the rest untouched.
        /// </summary>
        internal static string CoordinatorNavigatorDevice_MessageBoxDeviceNameCantBeBlankText {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_MessageBoxDeviceNameCantBeBlankText", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_MessageBoxDeviceRestoreCaption {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_MessageBoxDeviceRestoreCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_MessageBoxDeviceRestoreWarning {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_MessageBoxDeviceRestoreWarning", resourceCulture);
            }
        }
        
        /// <summary>
        /// Similar texts live under three separate keys: this one,
        /// CoordinatorNavigatorDeviceConnect_MessageDeviceTitleAlreadyExists and
        /// FormDevicesImportAddressBookError_DeviceTitleAlreadyExists. A change to one entry
        /// reaches only its own property.
        /// </summary>
        internal static string CoordinatorNavigatorDevice_MessageBoxDeviceTitleAlreadyExistsText {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_MessageBoxDeviceTitleAlreadyExistsText", resourceCulture);
            }
        }
        
        /// <summary>
        /// One of five MessageBoxErrorCaption keys spread across different prefixes. None of them
        /// falls back to another or to Common_Error; fallback runs only across cultures for the
        /// same key.
        /// </summary>
        internal static string CoordinatorNavigatorDevice_MessageBoxErrorCaption {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_MessageBoxErrorCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_MessageBoxErrorWhileDeletingDeviceText {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_MessageBoxErrorWhileDeletingDeviceText", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_MessageBoxInvalidDeviceNameText {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_MessageBoxInvalidDeviceNameText", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_MessageBoxNoDeviceConfigurationUiErrorBody {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_MessageBoxNoDeviceConfigurationUiErrorBody", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_MessageBoxNoDiskAnalysisUiErrorBody {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_MessageBoxNoDiskAnalysisUiErrorBody", resourceCulture);
            }
        }
        
        /// <summary>
        /// Body and caption for the reboot notice are two lookups. The prompt pair just below uses
        /// different keys again, so the four texts are independent.
        /// </summary>
        internal static string CoordinatorNavigatorDevice_MessageBoxRebootingDeviceBody {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_MessageBoxRebootingDeviceBody", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_MessageBoxRebootingDeviceCaption {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_MessageBoxRebootingDeviceCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_MessageBoxRebootPromptCaption {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_MessageBoxRebootPromptCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_MessageBoxRebootPromptText {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_MessageBoxRebootPromptText", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_StatusBarMessageConfigurationDownloadedSuccessfully {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_StatusBarMessageConfigurationDownloadedSuccessfully", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_StatusBarMessageConfigurationUploadedSuccessfully {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_StatusBarMessageConfigurationUploadedSuccessfully", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_StatusBarMessageConnectionFailed {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_StatusBarMessageConnectionFailed", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_StatusBarMessageConnectionSucceeded {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_StatusBarMessageConnectionSucceeded", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_StatusBarMessageCouldntRetrieveConfiguration {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_StatusBarMessageCouldntRetrieveConfiguration", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_StatusBarMessageDeleteCamerasError {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_StatusBarMessageDeleteCamerasError", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_StatusBarMessageDeletingCameras {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_StatusBarMessageDeletingCameras", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_StatusBarMessageDownloadingDeviceConfiguration {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_StatusBarMessageDownloadingDeviceConfiguration", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_StatusBarMessageExportingAddressBook {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_StatusBarMessageExportingAddressBook", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_StatusBarMessageIpCamerasDeleted {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_StatusBarMessageIpCamerasDeleted", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_StatusBarMessageLoadingFileForPlayback {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_StatusBarMessageLoadingFileForPlayback", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key spells DiskAnlysis, while
        /// CoordinatorNavigatorDevice_MessageBoxNoDiskAnalysisUiErrorBody spells DiskAnalysis. Each
        /// literal must match its table entry exactly; changing the spelling in code alone would
        /// make the read return null.
        /// </summary>
        internal static string CoordinatorNavigatorDevice_StatusBarMessagePreparingDiskAnlysisDataForDisplay {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_StatusBarMessagePreparingDiskAnlysisDataForDisplay", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_StatusBarMessageRebootingDeviceError {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_StatusBarMessageRebootingDeviceError", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_StatusBarMessageRestoreDeviceError {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_StatusBarMessageRestoreDeviceError", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_StatusBarMessageRestoringDevice {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_StatusBarMessageRestoringDevice", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_StatusBarMessageRetrieveConfigurationError {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_StatusBarMessageRetrieveConfigurationError", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_StatusBarMessageRetrieveDiagnosticsError {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_StatusBarMessageRetrieveDiagnosticsError", resourceCulture);
            }
        }
        
        /// <summary>
        /// The same DiskAnlysis spelling appears here. Code and table must agree on it character
        /// for character.
        /// </summary>
        internal static string CoordinatorNavigatorDevice_StatusBarMessageRetrievingDiskAnlysisResults {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_StatusBarMessageRetrievingDiskAnlysisResults", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_StatusBarMessageSavingDeviceConfiguration {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_StatusBarMessageSavingDeviceConfiguration", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_StatusBarMessageTestingConnection {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_StatusBarMessageTestingConnection", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_StatusBarMessageUploadingDeviceConfiguration {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_StatusBarMessageUploadingDeviceConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        /// StatusMessage keys sort after all StatusBarMessage keys because comparison reaches the B
        /// of Bar first. Either form is just part of the literal key.
        /// </summary>
        internal static string CoordinatorNavigatorDevice_StatusMessageDeletingDevice {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_StatusMessageDeletingDevice", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_StatusMessageRequestHandled {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_StatusMessageRequestHandled", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevice_StatusMessageRetrievingDiagnostics {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevice_StatusMessageRetrievingDiagnostics", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CoordinatorNavigatorDeviceConnect_ keys sit between CoordinatorNavigatorDevice_ and
        /// CoordinatorNavigatorDevices_ in alphabetical order. All three prefixes are independent
        /// for lookup.
        /// </summary>
        internal static string CoordinatorNavigatorDeviceConnect_MessageBoxDeviceAlreadyExistsCaption {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDeviceConnect_MessageBoxDeviceAlreadyExistsCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDeviceConnect_MessageBoxDeviceAlreadyExistsText {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDeviceConnect_MessageBoxDeviceAlreadyExistsText", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDeviceConnect_MessageBoxPingFailedCaption {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDeviceConnect_MessageBoxPingFailedCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDeviceConnect_MessageBoxTestConnectionResultFail {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDeviceConnect_MessageBoxTestConnectionResultFail", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDeviceConnect_MessageBoxUnableToConnectCaption {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDeviceConnect_MessageBoxUnableToConnectCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDeviceConnect_MessageBoxUnableToConnectText {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDeviceConnect_MessageBoxUnableToConnectText", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next omit the word Box that neighbouring keys carry. The literal is the
        /// key, whatever its wording.
        /// </summary>
        internal static string CoordinatorNavigatorDeviceConnect_MessageDeviceAddressAlreadyExists {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDeviceConnect_MessageDeviceAddressAlreadyExists", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDeviceConnect_MessageDeviceTitleAlreadyExists {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDeviceConnect_MessageDeviceTitleAlreadyExists", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDeviceConnect_StatusBarMessageAddingDevice {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDeviceConnect_StatusBarMessageAddingDevice", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDeviceConnect_StatusBarMessageConnectedToDevice {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDeviceConnect_StatusBarMessageConnectedToDevice", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDeviceConnect_StatusBarMessageConnectingToDevice {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDeviceConnect_StatusBarMessageConnectingToDevice", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDeviceConnect_StatusBarMessageCouldntConnectToDevice {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDeviceConnect_StatusBarMessageCouldntConnectToDevice", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key spells Priviledge, and so does the folder variant below. Both literals must
        /// match the table exactly for the read to return text.
        /// </summary>
        internal static string CoordinatorNavigatorDeviceConnect_StatusBarMessageInsufficientPriviledgeToAddDevice {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDeviceConnect_StatusBarMessageInsufficientPriviledgeToAddDevice", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDeviceConnect_StatusBarMessageInsufficientPriviledgeToAddDeviceToFolder {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDeviceConnect_StatusBarMessageInsufficientPriviledgeToAddDeviceToFolder", resourceCulture);
            }
        }
        
        /// <summary>
        /// CoordinatorNavigatorDevices_ differs from CoordinatorNavigatorDevice_ by one letter. The
        /// groups do not share entries.
        /// </summary>
        internal static string CoordinatorNavigatorDevices_ErrorTitleExportCsvFile {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevices_ErrorTitleExportCsvFile", resourceCulture);
            }
        }
        
        /// <summary>
        /// If this text is assigned to a FileDialog.Filter, every culture's version has to keep the
        /// pipe-separated description|pattern layout, because the dialog throws ArgumentException
        /// on a malformed filter. The property itself returns the stored text without checking it.
        /// </summary>
        internal static string CoordinatorNavigatorDevices_ExportCsvFilter {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevices_ExportCsvFilter", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns text only. No I/O occurs in this class, so reading this property cannot itself
        /// raise an IOException.
        /// </summary>
        internal static string CoordinatorNavigatorDevices_ExportIoException {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevices_ExportIoException", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevices_MessageBoxUnableOpenVideoFileBody {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevices_MessageBoxUnableOpenVideoFileBody", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevices_MessageBoxUnableOpenVideoFileCaption {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevices_MessageBoxUnableOpenVideoFileCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorDevices_StatusBarMessageAddressBookImportFailed {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorDevices_StatusBarMessageAddressBookImportFailed", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CoordinatorNavigatorFolder_ keys follow the same caption/text split as the device
        /// group, but they are separate entries with their own translations.
        /// </summary>
        internal static string CoordinatorNavigatorFolder_MessageBoxDeleteFolderCaption {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorFolder_MessageBoxDeleteFolderCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorFolder_MessageBoxDeleteThisFolderText {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorFolder_MessageBoxDeleteThisFolderText", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorFolder_MessageBoxErrorCaption {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorFolder_MessageBoxErrorCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorFolder_MessageBoxFolderNameCantBeBlankText {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorFolder_MessageBoxFolderNameCantBeBlankText", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorFolder_MessageBoxFolderTitleAlreadyExistsText {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorFolder_MessageBoxFolderTitleAlreadyExistsText", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorFolder_MessageBoxInvalidFolderNameText {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorFolder_MessageBoxInvalidFolderNameText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned exactly as stored. No number or suffix is added to keep folder names apart.
        /// </summary>
        internal static string CoordinatorNavigatorFolder_NewDeviceFolder {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorFolder_NewDeviceFolder", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorFolder_StatusBarMessageDeleteFolderError {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorFolder_StatusBarMessageDeleteFolderError", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorFolder_StatusBarMessageDeletingFolder {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorFolder_StatusBarMessageDeletingFolder", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CoordinatorNavigatorGroup_ keys are a short run. Its retrieving-properties key uses
        /// StatusMessage, like the user group's key of the same suffix.
        /// </summary>
        internal static string CoordinatorNavigatorGroup_MessageBoxConfirmDelete {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorGroup_MessageBoxConfirmDelete", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorGroup_MessageBoxErrorCaption {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorGroup_MessageBoxErrorCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorGroup_MessageBoxGroupNameCantBeBlankText {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorGroup_MessageBoxGroupNameCantBeBlankText", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorGroup_StatusMessageRetrievingProperties {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorGroup_StatusMessageRetrievingProperties", resourceCulture);
            }
        }
        
        /// <summary>
        /// The only CoordinatorNavigatorServer_ key. It returns the stored text without touching
        /// any settings.
        /// </summary>
        internal static string CoordinatorNavigatorServer_StatusMessageSettingsSavedSuccessfully {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorServer_StatusMessageSettingsSavedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CoordinatorNavigatorUser_ keys include several length and uniqueness messages. Each
        /// message is a fixed key rather than a template filled with a number.
        /// </summary>
        internal static string CoordinatorNavigatorUser_MessageBoxConfirmDeactivateUserBody {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorUser_MessageBoxConfirmDeactivateUserBody", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorUser_MessageBoxConfirmDeactivateUserCaption {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorUser_MessageBoxConfirmDeactivateUserCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorUser_MessageBoxErrorCaption {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorUser_MessageBoxErrorCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorUser_MessageBoxInvalidUserNameErrorCaption {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorUser_MessageBoxInvalidUserNameErrorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 50 lives only in the key's name. Nothing in this class checks a length, so changing
        /// a limit elsewhere leaves both this key and its stored text untouched.
        /// </summary>
        internal static string CoordinatorNavigatorUser_MessageBoxNamesLimitedTo50CharactersErrorBody {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorUser_MessageBoxNamesLimitedTo50CharactersErrorBody", resourceCulture);
            }
        }
        
        /// <summary>
        /// MustBe12Characters and MustBe6Characters are two fixed keys. A limit of any other size
        /// has no key here, and each of these returns whatever its entry says.
        /// </summary>
        internal static string CoordinatorNavigatorUser_MessageBoxNamesMustBe12CharactersErrorBody {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorUser_MessageBoxNamesMustBe12CharactersErrorBody", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorUser_MessageBoxNamesMustBe6CharactersErrorBody {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorUser_MessageBoxNamesMustBe6CharactersErrorBody", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key spells UerName, and FormUserAdd_ErrorProviderUerNameIsNotUniqueException spells
        /// it the same way. Both must stay as the table spells them for the reads to succeed.
        /// </summary>
        internal static string CoordinatorNavigatorUser_MessageBoxUerNameIsNotUniqueExceptionBody {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorUser_MessageBoxUerNameIsNotUniqueExceptionBody", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorUser_MessageBoxUserNameCantBeBlankText {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorUser_MessageBoxUserNameCantBeBlankText", resourceCulture);
            }
        }
        
        internal static string CoordinatorNavigatorUser_StatusMessageRetrievingProperties {
            get {
                return ResourceManager.GetString("CoordinatorNavigatorUser_StatusMessageRetrievingProperties", resourceCulture);
            }
        }
        
        /// <summary>
        /// The only CoordinatorPermissions_ key. It is a separate entry from the
        /// PermissionForNodeType_ and PermissionsForNodeType_ exception texts further down.
        /// </summary>
        internal static string CoordinatorPermissions_ExceptionNodeCannotBeCheckedForPermissions {
            get {
                return ResourceManager.GetString("CoordinatorPermissions_ExceptionNodeCannotBeCheckedForPermissions", resourceCulture);
            }
        }
        
        /// <summary>
        /// This lone key uses the singular CoordinatorTask_ prefix, while the key with the matching
        /// Body suffix uses CoordinatorTasks_. Sorting therefore separates caption from body, with
        /// CoordinatorTasks_ExportDialogCaption between them.
        /// </summary>
        internal static string CoordinatorTask_MessageBoxCancelAllCollectorTasksCaption {
            get {
                return ResourceManager.GetString("CoordinatorTask_MessageBoxCancelAllCollectorTasksCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorTasks_ExportDialogCaption {
            get {
                return ResourceManager.GetString("CoordinatorTasks_ExportDialogCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorTasks_MessageBoxCancelAllCollectorTasksBody {
            get {
                return ResourceManager.GetString("CoordinatorTasks_MessageBoxCancelAllCollectorTasksBody", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns text only; no task list is inspected here.
        /// </summary>
        internal static string CoordinatorTasks_MessageBoxNoRemovableTasksBody {
            get {
                return ResourceManager.GetString("CoordinatorTasks_MessageBoxNoRemovableTasksBody", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CoordinatorViewer_ keys follow. Its MessageBoxErrorCaption is one of the five
        /// same-suffix keys and resolves independently of the others.
        /// </summary>
        internal static string CoordinatorViewer_MessageBoxClosingCamerasErrorCaption {
            get {
                return ResourceManager.GetString("CoordinatorViewer_MessageBoxClosingCamerasErrorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This body-and-caption pair is separate from
        /// CoordinatorCollector_MessageBoxRecordingWillStopBody and its caption. The texts can
        /// diverge per culture.
        /// </summary>
        internal static string CoordinatorViewer_MessageBoxClosingVideoTileWillStopLocalRecordingBody {
            get {
                return ResourceManager.GetString("CoordinatorViewer_MessageBoxClosingVideoTileWillStopLocalRecordingBody", resourceCulture);
            }
        }
        
        internal static string CoordinatorViewer_MessageBoxClosingVideoTileWillStopLocalRecordingCaption {
            get {
                return ResourceManager.GetString("CoordinatorViewer_MessageBoxClosingVideoTileWillStopLocalRecordingCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorViewer_MessageBoxErrorCaption {
            get {
                return ResourceManager.GetString("CoordinatorViewer_MessageBoxErrorCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorViewer_MessageBoxNoAvailableVideoTilesErrorBody {
            get {
                return ResourceManager.GetString("CoordinatorViewer_MessageBoxNoAvailableVideoTilesErrorBody", resourceCulture);
            }
        }
        
        internal static string CoordinatorViewer_MessageBoxNoPlaybackPermissionErrorBody {
            get {
                return ResourceManager.GetString("CoordinatorViewer_MessageBoxNoPlaybackPermissionErrorBody", resourceCulture);
            }
        }
        
        internal static string CoordinatorViewer_MessageBoxNoPlaybackPermissionErrorCaption {
            get {
                return ResourceManager.GetString("CoordinatorViewer_MessageBoxNoPlaybackPermissionErrorCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorViewer_MessageBoxShuttingViewerDownErrorCaption {
            get {
                return ResourceManager.GetString("CoordinatorViewer_MessageBoxShuttingViewerDownErrorCaption", resourceCulture);
            }
        }
        
        internal static string CoordinatorViewer_StatusBarMessageRetrievingVideo {
            get {
                return ResourceManager.GetString("CoordinatorViewer_StatusBarMessageRetrievingVideo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two CsvExporter_ keys are unrelated to
        /// FormDeviceDiagnosticsGrid_ButtonExportToCsvText and the CoordinatorNavigatorDevices_ CSV
        /// keys. Each is its own entry.
        /// </summary>
        internal static string CsvExporter_ExportCsvTitle {
            get {
                return ResourceManager.GetString("CsvExporter_ExportCsvTitle", resourceCulture);
            }
        }
        
        internal static string CsvExporter_MessageBoxMessageCsvFinished {
            get {
                return ResourceManager.GetString("CsvExporter_MessageBoxMessageCsvFinished", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DeviceCapabilities_ run is one of the longest. Its ListViewGroup keys sort ahead of
        /// its ListViewItem keys, and ListViewItemYes, ListViewItemNo, No and Supported are four
        /// distinct keys.
        /// </summary>
        internal static string DeviceCapabilities_Capability {
            get {
                return ResourceManager.GetString("DeviceCapabilities_Capability", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewGroupCameraControl {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewGroupCameraControl", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewGroupDeviceControl {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewGroupDeviceControl", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewGroupProperty {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewGroupProperty", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewGroupVideoControl {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewGroupVideoControl", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemCameraLoadPreset {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemCameraLoadPreset", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemCameraPan {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemCameraPan", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemCameraSavePreset {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemCameraSavePreset", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemCameraTilt {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemCameraTilt", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemDownloadVideo {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemDownloadVideo", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemDualStreamLive {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemDualStreamLive", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemDualStreamPlayback {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemDualStreamPlayback", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemEventSearch {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemEventSearch", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemFastForwardRecorded {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemFastForwardRecorded", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemFrameAdvanceRecorded {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemFrameAdvanceRecorded", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemFrameReverseRecorded {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemFrameReverseRecorded", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemGetDiskAnalysis {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemGetDiskAnalysis", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps DVR in capitals. Sorting ignores case and places it between
        /// GetDiskAnalysis and GetDVRDiagnostics, but the lookup itself does not ignore case.
        /// </summary>
        internal static string DeviceCapabilities_ListViewItemGetDVRConfiguration {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemGetDVRConfiguration", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemGetDVRDiagnostics {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemGetDVRDiagnostics", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemHighLowBandwidth {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemHighLowBandwidth", resourceCulture);
            }
        }
        
        /// <summary>
        /// DeviceCapabilities_ListViewItemNo and DeviceCapabilities_No, a few keys below, are
        /// different entries. Reading one never returns the other's text.
        /// </summary>
        internal static string DeviceCapabilities_ListViewItemNo {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemNo", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemPauseLive {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemPauseLive", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemPauseRecorded {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemPauseRecorded", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemPlaybackSpeedRecorded {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemPlaybackSpeedRecorded", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemPlayLive {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemPlayLive", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemPlayRecorded {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemPlayRecorded", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemPtzFocus {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemPtzFocus", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemPtzIris {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemPtzIris", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemPtzZoom {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemPtzZoom", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemRewindRecorded {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemRewindRecorded", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemSeek {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemSeek", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemSetDVRConfiguration {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemSetDVRConfiguration", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemStopLive {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemStopLive", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemStopRecorded {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemStopRecorded", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_ListViewItemYes {
            get {
                return ResourceManager.GetString("DeviceCapabilities_ListViewItemYes", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike its neighbours, this key has no ListViewItem or ListViewGroup segment. The
        /// literal is matched as written.
        /// </summary>
        internal static string DeviceCapabilities_LocalRecording {
            get {
                return ResourceManager.GetString("DeviceCapabilities_LocalRecording", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_No {
            get {
                return ResourceManager.GetString("DeviceCapabilities_No", resourceCulture);
            }
        }
        
        internal static string DeviceCapabilities_PropertySnapshot {
            get {
                return ResourceManager.GetString("DeviceCapabilities_PropertySnapshot", resourceCulture);
            }
        }
        
        /// <summary>
        /// DeviceCapabilities_Supported and DeviceIpCameras_Supported are two entries with
        /// independent translations.
        /// </summary>
        internal static string DeviceCapabilities_Supported {
            get {
                return ResourceManager.GetString("DeviceCapabilities_Supported", resourceCulture);
            }
        }
        
        /// <summary>
        /// The only DeviceConfiguration_ key. It returns stored text, and no configuration call
        /// happens here.
        /// </summary>
        internal static string DeviceConfiguration_SetConfigurationError {
            get {
                return ResourceManager.GetString("DeviceConfiguration_SetConfigurationError", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DeviceConnection_ keys duplicate some Common_ subjects, such as DeviceTitle and
        /// DeviceType, under their own prefix. Each pair holds two separate entries.
        /// </summary>
        internal static string DeviceConnection_ButtonTestConnection {
            get {
                return ResourceManager.GetString("DeviceConnection_ButtonTestConnection", resourceCulture);
            }
        }
        
        internal static string DeviceConnection_DeviceAddress {
            get {
                return ResourceManager.GetString("DeviceConnection_DeviceAddress", resourceCulture);
            }
        }
        
        internal static string DeviceConnection_DeviceTitle {
            get {
                return ResourceManager.GetString("DeviceConnection_DeviceTitle", resourceCulture);
            }
        }
        
        internal static string DeviceConnection_DeviceType {
            get {
                return ResourceManager.GetString("DeviceConnection_DeviceType", resourceCulture);
            }
        }
        
        internal static string DeviceConnection_EthernetPassword {
            get {
                return ResourceManager.GetString("DeviceConnection_EthernetPassword", resourceCulture);
            }
        }
        
        /// <summary>
        /// DeviceConnection_Port is separate from RepairDefaultSettingsDialog_LabelDevicePort and
        /// the FormServerNotifications_ port keys. No port number is parsed or checked here.
        /// </summary>
        internal static string DeviceConnection_Port {
            get {
                return ResourceManager.GetString("DeviceConnection_Port", resourceCulture);
            }
        }
        
        internal static string DeviceConnection_StreamingType {
            get {
                return ResourceManager.GetString("DeviceConnection_StreamingType", resourceCulture);
            }
        }
        
        /// <summary>
        /// Username here has a lowercase n, unlike Common_UserName and the LabelUserNameText keys.
        /// Each spelling reaches only its own entry.
        /// </summary>
        internal static string DeviceConnection_Username {
            get {
                return ResourceManager.GetString("DeviceConnection_Username", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DeviceDetails_ keys are mostly LabelDeviceDetails-prefixed, while Name and Street
        /// carry no Label segment. Every literal is matched whole.
        /// </summary>
        internal static string DeviceDetails_GroupBoxContactInfo {
            get {
                return ResourceManager.GetString("DeviceDetails_GroupBoxContactInfo", resourceCulture);
            }
        }
        
        internal static string DeviceDetails_LabelCameraCount {
            get {
                return ResourceManager.GetString("DeviceDetails_LabelCameraCount", resourceCulture);
            }
        }
        
        internal static string DeviceDetails_LabelDeviceDetailsCity {
            get {
                return ResourceManager.GetString("DeviceDetails_LabelDeviceDetailsCity", resourceCulture);
            }
        }
        
        internal static string DeviceDetails_LabelDeviceDetailsNotes {
            get {
                return ResourceManager.GetString("DeviceDetails_LabelDeviceDetailsNotes", resourceCulture);
            }
        }
        
        internal static string DeviceDetails_LabelDeviceDetailsRegion {
            get {
                return ResourceManager.GetString("DeviceDetails_LabelDeviceDetailsRegion", resourceCulture);
            }
        }
        
        internal static string DeviceDetails_LabelDeviceDetailsState {
            get {
                return ResourceManager.GetString("DeviceDetails_LabelDeviceDetailsState", resourceCulture);
            }
        }
        
        internal static string DeviceDetails_LabelDeviceDetailsZip {
            get {
                return ResourceManager.GetString("DeviceDetails_LabelDeviceDetailsZip", resourceCulture);
            }
        }
        
        /// <summary>
        /// DeviceDetails_LabelPhone and UserDetails_LabelPhone are two entries with the same suffix
        /// under different prefixes.
        /// </summary>
        internal static string DeviceDetails_LabelPhone {
            get {
                return ResourceManager.GetString("DeviceDetails_LabelPhone", resourceCulture);
            }
        }
        
        internal static string DeviceDetails_Name {
            get {
                return ResourceManager.GetString("DeviceDetails_Name", resourceCulture);
            }
        }
        
        internal static string DeviceDetails_Street {
            get {
                return ResourceManager.GetString("DeviceDetails_Street", resourceCulture);
            }
        }
        
        /// <summary>
        /// The only DeviceIpCameras_ key. It resolves independently of the
        /// DeviceCapabilities_Supported entry.
        /// </summary>
        internal static string DeviceIpCameras_Supported {
            get {
                return ResourceManager.GetString("DeviceIpCameras_Supported", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DeviceRestoreFactoryDefaults_, EffectivePermissionTree_ and Email_ keys that follow
        /// each have a prefix of their own. Alphabetical order is the only reason they sit
        /// together.
        /// </summary>
        internal static string DeviceRestoreFactoryDefaults_RepairSuccessful {
            get {
                return ResourceManager.GetString("DeviceRestoreFactoryDefaults_RepairSuccessful", resourceCulture);
            }
        }
        
        internal static string EffectivePermissionTree_ExceptionCannotChangeNodePermission {
            get {
                return ResourceManager.GetString("EffectivePermissionTree_ExceptionCannotChangeNodePermission", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns whatever text the table holds. This class neither builds nor checks any address.
        /// </summary>
        internal static string Email_NewUserActivationDownloadUrl {
            get {
                return ResourceManager.GetString("Email_NewUserActivationDownloadUrl", resourceCulture);
            }
        }
        
        /// <summary>
        /// Body and subject are separate lookups. A culture can translate the subject and leave the
        /// body neutral, or the reverse.
        /// </summary>
        internal static string Email_NewUserActivationMessageBody {
            get {
                return ResourceManager.GetString("Email_NewUserActivationMessageBody", resourceCulture);
            }
        }
        
        internal static string Email_NewUserActivationMessageSubject {
            get {
                return ResourceManager.GetString("Email_NewUserActivationMessageSubject", resourceCulture);
            }
        }
        
        internal static string FormCameraProperties_FormTitle {
            get {
                return ResourceManager.GetString("FormCameraProperties_FormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key's text is returned unchanged. No CPU reading or threshold comparison happens in
        /// this class.
        /// </summary>
        internal static string FormCpuThresholdExceeded_CpuThresholdExceeded {
            get {
                return ResourceManager.GetString("FormCpuThresholdExceeded_CpuThresholdExceeded", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FormDeviceConfigureBulk_ keys include a NoDeviceConfigurationUiErrorBody entry that
        /// is distinct from the identically suffixed CoordinatorNavigatorDevice_ key.
        /// </summary>
        internal static string FormDeviceConfigureBulk_BulkConfig {
            get {
                return ResourceManager.GetString("FormDeviceConfigureBulk_BulkConfig", resourceCulture);
            }
        }
        
        internal static string FormDeviceConfigureBulk_ConfigureNow {
            get {
                return ResourceManager.GetString("FormDeviceConfigureBulk_ConfigureNow", resourceCulture);
            }
        }
        
        internal static string FormDeviceConfigureBulk_GroupBoxSettingsCaption {
            get {
                return ResourceManager.GetString("FormDeviceConfigureBulk_GroupBoxSettingsCaption", resourceCulture);
            }
        }
        
        internal static string FormDeviceConfigureBulk_GroupBoxSourceCaption {
            get {
                return ResourceManager.GetString("FormDeviceConfigureBulk_GroupBoxSourceCaption", resourceCulture);
            }
        }
        
        internal static string FormDeviceConfigureBulk_MessageBoxNoDeviceConfigurationUiErrorBody {
            get {
                return ResourceManager.GetString("FormDeviceConfigureBulk_MessageBoxNoDeviceConfigurationUiErrorBody", resourceCulture);
            }
        }
        
        internal static string FormDeviceConfigureBulk_SelectTemplate {
            get {
                return ResourceManager.GetString("FormDeviceConfigureBulk_SelectTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        /// ConfigurationLoading and GettingConfiguration are two status texts under separate keys.
        /// Neither is derived from the other.
        /// </summary>
        internal static string FormDeviceConfigureBulk_StatusMessageConfigurationLoading {
            get {
                return ResourceManager.GetString("FormDeviceConfigureBulk_StatusMessageConfigurationLoading", resourceCulture);
            }
        }
        
        internal static string FormDeviceConfigureBulk_StatusMessageGettingConfiguration {
            get {
                return ResourceManager.GetString("FormDeviceConfigureBulk_StatusMessageGettingConfiguration", resourceCulture);
            }
        }
        
        internal static string FormDeviceConfigureBulk_UnableToLoadConfiguration {
            get {
                return ResourceManager.GetString("FormDeviceConfigureBulk_UnableToLoadConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FormDeviceDiagnosticsGrid_ run is the longest block. It holds CheckedListBox keys, a
        /// ColumnHeader key, two Label keys, a long ListColumn sequence and, last, Title, in
        /// alphabetical order.
        /// </summary>
        internal static string FormDeviceDiagnosticsGrid_ButtonExportToCsvText {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ButtonExportToCsvText", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_CheckedListBoxAlarms {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_CheckedListBoxAlarms", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_CheckedListBoxDiagnosticDiskAbnormal {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_CheckedListBoxDiagnosticDiskAbnormal", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_CheckedListBoxDiskFailed {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_CheckedListBoxDiskFailed", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_CheckedListBoxDiskNormal {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_CheckedListBoxDiskNormal", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 50C is only in the key's name. This class neither compares temperatures nor inserts
        /// a number into the text.
        /// </summary>
        internal static string FormDeviceDiagnosticsGrid_CheckedListBoxDiskTemperatureGreaterThan50C {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_CheckedListBoxDiskTemperatureGreaterThan50C", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_CheckedListBoxFanFailed {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_CheckedListBoxFanFailed", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_CheckedListBoxNoHardDisk {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_CheckedListBoxNoHardDisk", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_CheckedListBoxVideoLoss {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_CheckedListBoxVideoLoss", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ColumnHeaderDiagnosticDateTime {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ColumnHeaderDiagnosticDateTime", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_LabelFilters {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_LabelFilters", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_LabelSince {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_LabelSince", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnArchiveStatus {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnArchiveStatus", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnArchiveTimeLeft {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnArchiveTimeLeft", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnConnectedStatus {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnConnectedStatus", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnCpuCount {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnCpuCount", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnCurrentAlarmMap {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnCurrentAlarmMap", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnCurrentVideoLossMap {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnCurrentVideoLossMap", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnDeviceDateTime {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnDeviceDateTime", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnDiskCapacity {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnDiskCapacity", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnDiskHealth {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnDiskHealth", resourceCulture);
            }
        }
        
        /// <summary>
        /// Celsius and Fahrenheit headings are separate keys. No conversion happens here; turning
        /// 50 °C into 122 °F is arithmetic done wherever values are shown.
        /// </summary>
        internal static string FormDeviceDiagnosticsGrid_ListColumnDiskTemperatureCelsius {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnDiskTemperatureCelsius", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnDiskTemperatureFahrenheit {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnDiskTemperatureFahrenheit", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnEquipmentBuildTime {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnEquipmentBuildTime", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnEquipmentHardwareRevision {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnEquipmentHardwareRevision", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnEquipmentMemorySize {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnEquipmentMemorySize", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnEquipmentName {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnEquipmentName", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnFanStatus {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnFanStatus", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnGateway {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnGateway", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnHostName {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnHostName", resourceCulture);
            }
        }
        
        /// <summary>
        /// IPAddress is written in capitals inside the key. Sorting places it among the H and L
        /// keys regardless of case, but the match is exact.
        /// </summary>
        internal static string FormDeviceDiagnosticsGrid_ListColumnIPAddress {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnIPAddress", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnLastPolling {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnLastPolling", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Ld keys run from here through LdVolumeNames. Each is a plain heading entry; the
        /// letters are part of the literal key and nothing here interprets them.
        /// </summary>
        internal static string FormDeviceDiagnosticsGrid_ListColumnLdDeviceNames {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnLdDeviceNames", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnLdDiskNumbers {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnLdDiskNumbers", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnLdSerialNumbers {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnLdSerialNumbers", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnLdTotalSpaces {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnLdTotalSpaces", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnLdVolumeNames {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnLdVolumeNames", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnLogicalDiskCount {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnLogicalDiskCount", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnLogicalDiskFreeSpace {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnLogicalDiskFreeSpace", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnMacAddress {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnMacAddress", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnModelName {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnModelName", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnNicName {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnNicName", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnNicType {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnNicType", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnNoOfConnections {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnNoOfConnections", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnNoOfDaysStored {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnNoOfDaysStored", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Pd keys form a second run of heading entries. Like the Ld keys, the letters are part
        /// of the literal key.
        /// </summary>
        internal static string FormDeviceDiagnosticsGrid_ListColumnPdDiskSizes {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnPdDiskSizes", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnPdModelNames {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnPdModelNames", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnPdPartitionCounts {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnPdPartitionCounts", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnPhysicalDiskCount {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnPhysicalDiskCount", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnPowerOnDuration {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnPowerOnDuration", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnPowerSupplyCount {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnPowerSupplyCount", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnRecordEndTime {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnRecordEndTime", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnRecordingStatus {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnRecordingStatus", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnRecordStartTime {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnRecordStartTime", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnRecordTimeLeft {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnRecordTimeLeft", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnSerialNumber {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnSerialNumber", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnSubnetMask {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnSubnetMask", resourceCulture);
            }
        }
        
        /// <summary>
        /// SWVersion keeps its capitals in the key. A literal with different casing would not find
        /// the entry.
        /// </summary>
        internal static string FormDeviceDiagnosticsGrid_ListColumnSWVersion {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnSWVersion", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnSystemHealthOverall {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnSystemHealthOverall", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnSystemTemperatureCelsius {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnSystemTemperatureCelsius", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnSystemTemperatureFahrenheit {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnSystemTemperatureFahrenheit", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnVideoStoredInHours {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnVideoStoredInHours", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnosticsGrid_ListColumnVoltages {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_ListColumnVoltages", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title is the last FormDeviceDiagnosticsGrid_ key. It is a separate entry from the
        /// ListColumn headings and from FormDeviceProperties_FormTitle.
        /// </summary>
        internal static string FormDeviceDiagnosticsGrid_Title {
            get {
                return ResourceManager.GetString("FormDeviceDiagnosticsGrid_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FormDeviceProperties_ keys follow. IpAddressDuplicate is distinct from the
        /// DeviceAddressAlreadyExists keys under the Connect and import prefixes.
        /// </summary>
        internal static string FormDeviceProperties_Capabilities {
            get {
                return ResourceManager.GetString("FormDeviceProperties_Capabilities", resourceCulture);
            }
        }
        
        internal static string FormDeviceProperties_Connection {
            get {
                return ResourceManager.GetString("FormDeviceProperties_Connection", resourceCulture);
            }
        }
        
        internal static string FormDeviceProperties_FormTitle {
            get {
                return ResourceManager.GetString("FormDeviceProperties_FormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns text only. No address is parsed or validated by this class.
        /// </summary>
        internal static string FormDeviceProperties_InvalidDeviceAddress {
            get {
                return ResourceManager.GetString("FormDeviceProperties_InvalidDeviceAddress", resourceCulture);
            }
        }
        
        internal static string FormDeviceProperties_IpAddressDuplicate {
            get {
                return ResourceManager.GetString("FormDeviceProperties_IpAddressDuplicate", resourceCulture);
            }
        }
        
        internal static string FormDeviceProperties_IpCameras {
            get {
                return ResourceManager.GetString("FormDeviceProperties_IpCameras", resourceCulture);
            }
        }
        
        internal static string FormDeviceProperties_MissingDeviceTitle {
            get {
                return ResourceManager.GetString("FormDeviceProperties_MissingDeviceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// No String.Format is applied here, so whatever placeholders the stored text may contain
        /// come back unchanged for the caller to fill.
        /// </summary>
        internal static string FormDevicesImportAddressBookError_CompletedMessageFormat {
            get {
                return ResourceManager.GetString("FormDevicesImportAddressBookError_CompletedMessageFormat", resourceCulture);
            }
        }
        
        internal static string FormDevicesImportAddressBookError_ConnectionTypeNotSupported {
            get {
                return ResourceManager.GetString("FormDevicesImportAddressBookError_ConnectionTypeNotSupported", resourceCulture);
            }
        }
        
        internal static string FormDevicesImportAddressBookError_DeviceAddressAlreadyExists {
            get {
                return ResourceManager.GetString("FormDevicesImportAddressBookError_DeviceAddressAlreadyExists", resourceCulture);
            }
        }
        
        internal static string FormDevicesImportAddressBookError_DeviceTitleAlreadyExists {
            get {
                return ResourceManager.GetString("FormDevicesImportAddressBookError_DeviceTitleAlreadyExists", resourceCulture);
            }
        }
        
        internal static string FormDevicesImportAddressBookError_Error {
            get {
                return ResourceManager.GetString("FormDevicesImportAddressBookError_Error", resourceCulture);
            }
        }
        
        internal static string FormDevicesImportAddressBookError_ErrorWithNoSuccessfulImport {
            get {
                return ResourceManager.GetString("FormDevicesImportAddressBookError_ErrorWithNoSuccessfulImport", resourceCulture);
            }
        }
        
        internal static string FormDevicesImportAddressBookError_Export {
            get {
                return ResourceManager.GetString("FormDevicesImportAddressBookError_Export", resourceCulture);
            }
        }
        
        internal static string FormDevicesImportAddressBookError_FileToImport {
            get {
                return ResourceManager.GetString("FormDevicesImportAddressBookError_FileToImport", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key embeds a second prefix inside its name, so the literal contains two
        /// underscores. FormServerNotifications_LabelAlternateAddress is a different entry.
        /// </summary>
        internal static string FormDevicesImportAddressBookError_FormServerNotifications_LabelAlternateAddress {
            get {
                return ResourceManager.GetString("FormDevicesImportAddressBookError_FormServerNotifications_LabelAlternateAddress", resourceCulture);
            }
        }
        
        internal static string FormDevicesImportAddressBookError_FormTitle {
            get {
                return ResourceManager.GetString("FormDevicesImportAddressBookError_FormTitle", resourceCulture);
            }
        }
        
        internal static string FormDevicesImportAddressBookError_ImportFolderName {
            get {
                return ResourceManager.GetString("FormDevicesImportAddressBookError_ImportFolderName", resourceCulture);
            }
        }
        
        internal static string FormDevicesImportAddressBookError_Input {
            get {
                return ResourceManager.GetString("FormDevicesImportAddressBookError_Input", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each import error reason has its own key. The property returns fixed text and never the
        /// offending value.
        /// </summary>
        internal static string FormDevicesImportAddressBookError_InvalidCameraQty {
            get {
                return ResourceManager.GetString("FormDevicesImportAddressBookError_InvalidCameraQty", resourceCulture);
            }
        }
        
        internal static string FormDevicesImportAddressBookError_InvalidFolderIdFormat {
            get {
                return ResourceManager.GetString("FormDevicesImportAddressBookError_InvalidFolderIdFormat", resourceCulture);
            }
        }
        
        internal static string FormDevicesImportAddressBookError_InvalidIp {
            get {
                return ResourceManager.GetString("FormDevicesImportAddressBookError_InvalidIp", resourceCulture);
            }
        }
        
        internal static string FormDevicesImportAddressBookError_InvalidListenPort {
            get {
                return ResourceManager.GetString("FormDevicesImportAddressBookError_InvalidListenPort", resourceCulture);
            }
        }
        
        internal static string FormDevicesImportAddressBookError_IP {
            get {
                return ResourceManager.GetString("FormDevicesImportAddressBookError_IP", resourceCulture);
            }
        }
        
        internal static string FormDevicesImportAddressBookError_StartMessage {
            get {
                return ResourceManager.GetString("FormDevicesImportAddressBookError_StartMessage", resourceCulture);
            }
        }
        
        internal static string FormDevicesImportAddressBookError_SymNav_DeviceTypeNotSupported {
            get {
                return ResourceManager.GetString("FormDevicesImportAddressBookError_SymNav_DeviceTypeNotSupported", resourceCulture);
            }
        }
        
        internal static string FormDevicesImportAddressBookError_Type {
            get {
                return ResourceManager.GetString("FormDevicesImportAddressBookError_Type", resourceCulture);
            }
        }
        
        /// <summary>
        /// UnableToParse returns its entry alone. No parsing happens in this class.
        /// </summary>
        internal static string FormDevicesImportAddressBookError_UnableToParse {
            get {
                return ResourceManager.GetString("FormDevicesImportAddressBookError_UnableToParse", resourceCulture);
            }
        }
        
        internal static string FormDevicesImportAddressBookError_UnitType {
            get {
                return ResourceManager.GetString("FormDevicesImportAddressBookError_UnitType", resourceCulture);
            }
        }
        
        internal static string FormDevicesImportAddressBookError_WaveReader_DeviceTypeNotSupported {
            get {
                return ResourceManager.GetString("FormDevicesImportAddressBookError_WaveReader_DeviceTypeNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        /// FormGroupAdd_ and FormGroupProperties_ are separate prefixes. Their title texts are
        /// independent entries.
        /// </summary>
        internal static string FormGroupAdd_AddGroup {
            get {
                return ResourceManager.GetString("FormGroupAdd_AddGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the stored message. No group name is inspected here.
        /// </summary>
        internal static string FormGroupAdd_MissingGroupName {
            get {
                return ResourceManager.GetString("FormGroupAdd_MissingGroupName", resourceCulture);
            }
        }
        
        internal static string FormGroupProperties_FormTitle {
            get {
                return ResourceManager.GetString("FormGroupProperties_FormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FormHelp_ keys include an Eula title and an UnableToLaunchEula message, two separate
        /// entries. Nothing is launched or opened by this class.
        /// </summary>
        internal static string FormHelp_AcrobatReaderNotInstalled {
            get {
                return ResourceManager.GetString("FormHelp_AcrobatReaderNotInstalled", resourceCulture);
            }
        }
        
        internal static string FormHelp_Eula {
            get {
                return ResourceManager.GetString("FormHelp_Eula", resourceCulture);
            }
        }
        
        internal static string FormHelp_Help {
            get {
                return ResourceManager.GetString("FormHelp_Help", resourceCulture);
            }
        }
        
        internal static string FormHelp_LabelHelpInstructions {
            get {
                return ResourceManager.GetString("FormHelp_LabelHelpInstructions", resourceCulture);
            }
        }
        
        internal static string FormHelp_LinkLabelLaunchHelp {
            get {
                return ResourceManager.GetString("FormHelp_LinkLabelLaunchHelp", resourceCulture);
            }
        }
        
        /// <summary>
        /// Body and caption for the help-opening message are two keys. They can differ in language
        /// when only one is translated.
        /// </summary>
        internal static string FormHelp_MessageBoxUnableToOpenHelpBody {
            get {
                return ResourceManager.GetString("FormHelp_MessageBoxUnableToOpenHelpBody", resourceCulture);
            }
        }
        
        internal static string FormHelp_MessageBoxUnableToOpenHelpCaption {
            get {
                return ResourceManager.GetString("FormHelp_MessageBoxUnableToOpenHelpCaption", resourceCulture);
            }
        }
        
        internal static string FormHelp_UnableToLaunchEula {
            get {
                return ResourceManager.GetString("FormHelp_UnableToLaunchEula", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FormLeaseRequestee_, FormLeaseRequestor_ and FormLeaseRequestorRequestee_ prefixes
        /// sort in that order. Each prefix holds its own entries.
        /// </summary>
        internal static string FormLeaseRequestee_AutoAllow {
            get {
                return ResourceManager.GetString("FormLeaseRequestee_AutoAllow", resourceCulture);
            }
        }
        
        /// <summary>
        /// No timeout value is stored or applied here; the property yields text only.
        /// </summary>
        internal static string FormLeaseRequestee_AutoAllowTimeout {
            get {
                return ResourceManager.GetString("FormLeaseRequestee_AutoAllowTimeout", resourceCulture);
            }
        }
        
        internal static string FormLeaseRequestee_ButtonAllow {
            get {
                return ResourceManager.GetString("FormLeaseRequestee_ButtonAllow", resourceCulture);
            }
        }
        
        internal static string FormLeaseRequestee_ButtonDeny {
            get {
                return ResourceManager.GetString("FormLeaseRequestee_ButtonDeny", resourceCulture);
            }
        }
        
        internal static string FormLeaseRequestee_LabelInstruction {
            get {
                return ResourceManager.GetString("FormLeaseRequestee_LabelInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        /// Force and Request are two button texts under separate keys. Reading one does not affect
        /// the other.
        /// </summary>
        internal static string FormLeaseRequestor_ButtonForce {
            get {
                return ResourceManager.GetString("FormLeaseRequestor_ButtonForce", resourceCulture);
            }
        }
        
        internal static string FormLeaseRequestor_ButtonRequest {
            get {
                return ResourceManager.GetString("FormLeaseRequestor_ButtonRequest", resourceCulture);
            }
        }
        
        internal static string FormLeaseRequestor_LabelInstruction {
            get {
                return ResourceManager.GetString("FormLeaseRequestor_LabelInstruction", resourceCulture);
            }
        }
        
        internal static string FormLeaseRequestor_MissingMessageError {
            get {
                return ResourceManager.GetString("FormLeaseRequestor_MissingMessageError", resourceCulture);
            }
        }
        
        internal static string FormLeaseRequestor_UserDeniedRequest {
            get {
                return ResourceManager.GetString("FormLeaseRequestor_UserDeniedRequest", resourceCulture);
            }
        }
        
        /// <summary>
        /// The only key with the combined FormLeaseRequestorRequestee_ prefix. It resolves
        /// independently of either shorter prefix.
        /// </summary>
        internal static string FormLeaseRequestorRequestee_TitleConnectionManager {
            get {
                return ResourceManager.GetString("FormLeaseRequestorRequestee_TitleConnectionManager", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FormLogin_ keys follow. LoginError and LoginErrorXAttemptsRemaining are separate
        /// entries, and no attempt count is inserted by this property.
        /// </summary>
        internal static string FormLogin_ButtonForgot {
            get {
                return ResourceManager.GetString("FormLogin_ButtonForgot", resourceCulture);
            }
        }
        
        internal static string FormLogin_ButtonLogin {
            get {
                return ResourceManager.GetString("FormLogin_ButtonLogin", resourceCulture);
            }
        }
        
        internal static string FormLogin_ConnectionDetails {
            get {
                return ResourceManager.GetString("FormLogin_ConnectionDetails", resourceCulture);
            }
        }
        
        internal static string FormLogin_LoginError {
            get {
                return ResourceManager.GetString("FormLogin_LoginError", resourceCulture);
            }
        }
        
        internal static string FormLogin_LoginErrorXAttemptsRemaining {
            get {
                return ResourceManager.GetString("FormLogin_LoginErrorXAttemptsRemaining", resourceCulture);
            }
        }
        
        internal static string FormLogin_MissingPassword {
            get {
                return ResourceManager.GetString("FormLogin_MissingPassword", resourceCulture);
            }
        }
        
        internal static string FormLogin_MissingUsername {
            get {
                return ResourceManager.GetString("FormLogin_MissingUsername", resourceCulture);
            }
        }
        
        internal static string FormLogin_NoPermission {
            get {
                return ResourceManager.GetString("FormLogin_NoPermission", resourceCulture);
            }
        }
        
        internal static string FormLogin_SavingSettings {
            get {
                return ResourceManager.GetString("FormLogin_SavingSettings", resourceCulture);
            }
        }
        
        internal static string FormLogin_StatusBarMessageCheckingClientVersion {
            get {
                return ResourceManager.GetString("FormLogin_StatusBarMessageCheckingClientVersion", resourceCulture);
            }
        }
        
        internal static string FormLogin_StatusBarMessageCheckingCredentials {
            get {
                return ResourceManager.GetString("FormLogin_StatusBarMessageCheckingCredentials", resourceCulture);
            }
        }
        
        internal static string FormLogin_StatusBarMessageConnectingPleaseWait {
            get {
                return ResourceManager.GetString("FormLogin_StatusBarMessageConnectingPleaseWait", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns text only. No version comparison happens in this class.
        /// </summary>
        internal static string FormLogin_VersionIsOld {
            get {
                return ResourceManager.GetString("FormLogin_VersionIsOld", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FormLoginChangePassword_ keys hold their own ErrorProviderPasswordRequired entry,
        /// distinct from FormUserAdd_ErrorProviderPasswordRequired.
        /// </summary>
        internal static string FormLoginChangePassword_ChangePassword {
            get {
                return ResourceManager.GetString("FormLoginChangePassword_ChangePassword", resourceCulture);
            }
        }
        
        internal static string FormLoginChangePassword_ErrorProviderPasswordRequired {
            get {
                return ResourceManager.GetString("FormLoginChangePassword_ErrorProviderPasswordRequired", resourceCulture);
            }
        }
        
        /// <summary>
        /// FormLoginConnectionDetails_ErrorProviderInvalidServerUrl and
        /// FormServerProperties_ErrorProviderInvalidServerUrl are separate entries. Neither
        /// validates a URL here.
        /// </summary>
        internal static string FormLoginConnectionDetails_ErrorProviderInvalidServerUrl {
            get {
                return ResourceManager.GetString("FormLoginConnectionDetails_ErrorProviderInvalidServerUrl", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key starts its suffix with a lowercase label, as does
        /// FormServerProperties_labelServerUrl. Literal and table entry must agree on that case.
        /// </summary>
        internal static string FormLoginConnectionDetails_labelServerUrl {
            get {
                return ResourceManager.GetString("FormLoginConnectionDetails_labelServerUrl", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FormLoginUserChallenge_ run includes five question keys. They differ only in the
        /// trailing digit and are read one property at a time.
        /// </summary>
        internal static string FormLoginUserChallenge_ChallengeAnswer {
            get {
                return ResourceManager.GetString("FormLoginUserChallenge_ChallengeAnswer", resourceCulture);
            }
        }
        
        internal static string FormLoginUserChallenge_ChallengeQuestion {
            get {
                return ResourceManager.GetString("FormLoginUserChallenge_ChallengeQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID1 through ID5 are five fixed keys. Making a sixth question reachable through this
        /// class needs both a table entry and its own property.
        /// </summary>
        internal static string FormLoginUserChallenge_ChallengeQuestionID1 {
            get {
                return ResourceManager.GetString("FormLoginUserChallenge_ChallengeQuestionID1", resourceCulture);
            }
        }
        
        internal static string FormLoginUserChallenge_ChallengeQuestionID2 {
            get {
                return ResourceManager.GetString("FormLoginUserChallenge_ChallengeQuestionID2", resourceCulture);
            }
        }
        
        internal static string FormLoginUserChallenge_ChallengeQuestionID3 {
            get {
                return ResourceManager.GetString("FormLoginUserChallenge_ChallengeQuestionID3", resourceCulture);
            }
        }
        
        internal static string FormLoginUserChallenge_ChallengeQuestionID4 {
            get {
                return ResourceManager.GetString("FormLoginUserChallenge_ChallengeQuestionID4", resourceCulture);
            }
        }
        
        internal static string FormLoginUserChallenge_ChallengeQuestionID5 {
            get {
                return ResourceManager.GetString("FormLoginUserChallenge_ChallengeQuestionID5", resourceCulture);
            }
        }
        
        internal static string FormLoginUserChallenge_LabelUsernameText {
            get {
                return ResourceManager.GetString("FormLoginUserChallenge_LabelUsernameText", resourceCulture);
            }
        }
        
        internal static string FormLoginUserChallenge_TextBoxChallengeAnswerErrorProvider {
            get {
                return ResourceManager.GetString("FormLoginUserChallenge_TextBoxChallengeAnswerErrorProvider", resourceCulture);
            }
        }
        
        internal static string FormLoginUserChallenge_TextBoxUsernameErrorProvider {
            get {
                return ResourceManager.GetString("FormLoginUserChallenge_TextBoxUsernameErrorProvider", resourceCulture);
            }
        }
        
        internal static string FormLoginUserChallenge_UserAccountChallengeDialog {
            get {
                return ResourceManager.GetString("FormLoginUserChallenge_UserAccountChallengeDialog", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FormLoginUserCredentials_ error-provider keys parallel the FormLoginUserChallenge_
        /// ones, but they are separate entries with their own translations.
        /// </summary>
        internal static string FormLoginUserCredentials_TextBoxChallengeAnswerErrorProvider {
            get {
                return ResourceManager.GetString("FormLoginUserCredentials_TextBoxChallengeAnswerErrorProvider", resourceCulture);
            }
        }
        
        internal static string FormLoginUserCredentials_TextBoxConfirmPasswordErrorProvider {
            get {
                return ResourceManager.GetString("FormLoginUserCredentials_TextBoxConfirmPasswordErrorProvider", resourceCulture);
            }
        }
        
        internal static string FormLoginUserCredentials_TextBoxPasswordErrorProvider {
            get {
                return ResourceManager.GetString("FormLoginUserCredentials_TextBoxPasswordErrorProvider", resourceCulture);
            }
        }
        
        internal static string FormLoginUserCredentials_TextBoxUsernameErrorProvider {
            get {
                return ResourceManager.GetString("FormLoginUserCredentials_TextBoxUsernameErrorProvider", resourceCulture);
            }
        }
        
        /// <summary>
        /// The only FormMain_ key. It returns text and has no effect on the application's lifetime.
        /// </summary>
        internal static string FormMain_ClosingApplication {
            get {
                return ResourceManager.GetString("FormMain_ClosingApplication", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FormNotifier_ keys include CheckedListBoxItem, CsvExport, DataGridViewColumn and
        /// MessageBox groups. FormNotifier_Export and FormDevicesImportAddressBookError_Export are
        /// distinct entries.
        /// </summary>
        internal static string FormNotifier_CheckedListBoxItemDevicePoweredUp {
            get {
                return ResourceManager.GetString("FormNotifier_CheckedListBoxItemDevicePoweredUp", resourceCulture);
            }
        }
        
        internal static string FormNotifier_CheckedListBoxItemDiskFailed {
            get {
                return ResourceManager.GetString("FormNotifier_CheckedListBoxItemDiskFailed", resourceCulture);
            }
        }
        
        internal static string FormNotifier_CheckedListBoxItemUserLockedAtDevice {
            get {
                return ResourceManager.GetString("FormNotifier_CheckedListBoxItemUserLockedAtDevice", resourceCulture);
            }
        }
        
        internal static string FormNotifier_CheckedListBoxItemUserOther {
            get {
                return ResourceManager.GetString("FormNotifier_CheckedListBoxItemUserOther", resourceCulture);
            }
        }
        
        internal static string FormNotifier_CsvExportPortInputs {
            get {
                return ResourceManager.GetString("FormNotifier_CsvExportPortInputs", resourceCulture);
            }
        }
        
        internal static string FormNotifier_CsvExportPortOutputs {
            get {
                return ResourceManager.GetString("FormNotifier_CsvExportPortOutputs", resourceCulture);
            }
        }
        
        internal static string FormNotifier_DataGridViewColumnNotificationAcknowledge {
            get {
                return ResourceManager.GetString("FormNotifier_DataGridViewColumnNotificationAcknowledge", resourceCulture);
            }
        }
        
        /// <summary>
        /// AcknowledgeAll is its own key. It is not built by appending to
        /// FormNotifier_DataGridViewColumnNotificationAcknowledge.
        /// </summary>
        internal static string FormNotifier_DataGridViewColumnNotificationAcknowledgeAll {
            get {
                return ResourceManager.GetString("FormNotifier_DataGridViewColumnNotificationAcknowledgeAll", resourceCulture);
            }
        }
        
        internal static string FormNotifier_DataGridViewColumnNotificationAcknowledgedBy {
            get {
                return ResourceManager.GetString("FormNotifier_DataGridViewColumnNotificationAcknowledgedBy", resourceCulture);
            }
        }
        
        internal static string FormNotifier_DataGridViewColumnNotificationAlarmsTriggered {
            get {
                return ResourceManager.GetString("FormNotifier_DataGridViewColumnNotificationAlarmsTriggered", resourceCulture);
            }
        }
        
        internal static string FormNotifier_DataGridViewColumnNotificationCameraName {
            get {
                return ResourceManager.GetString("FormNotifier_DataGridViewColumnNotificationCameraName", resourceCulture);
            }
        }
        
        internal static string FormNotifier_DataGridViewColumnNotificationCode {
            get {
                return ResourceManager.GetString("FormNotifier_DataGridViewColumnNotificationCode", resourceCulture);
            }
        }
        
        internal static string FormNotifier_DataGridViewColumnNotificationDeviceName {
            get {
                return ResourceManager.GetString("FormNotifier_DataGridViewColumnNotificationDeviceName", resourceCulture);
            }
        }
        
        internal static string FormNotifier_DataGridViewColumnNotificationStartTime {
            get {
                return ResourceManager.GetString("FormNotifier_DataGridViewColumnNotificationStartTime", resourceCulture);
            }
        }
        
        internal static string FormNotifier_Export {
            get {
                return ResourceManager.GetString("FormNotifier_Export", resourceCulture);
            }
        }
        
        internal static string FormNotifier_FanFailed {
            get {
                return ResourceManager.GetString("FormNotifier_FanFailed", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key repeats the prefix as its suffix. The doubled form is the literal the table must
        /// hold.
        /// </summary>
        internal static string FormNotifier_FormNotifier {
            get {
                return ResourceManager.GetString("FormNotifier_FormNotifier", resourceCulture);
            }
        }
        
        internal static string FormNotifier_From {
            get {
                return ResourceManager.GetString("FormNotifier_From", resourceCulture);
            }
        }
        
        internal static string FormNotifier_LabelToText {
            get {
                return ResourceManager.GetString("FormNotifier_LabelToText", resourceCulture);
            }
        }
        
        internal static string FormNotifier_MessageBoxConfirmAcknowledgeAllBody {
            get {
                return ResourceManager.GetString("FormNotifier_MessageBoxConfirmAcknowledgeAllBody", resourceCulture);
            }
        }
        
        internal static string FormNotifier_MessageBoxConfirmAcknowledgeAllCaption {
            get {
                return ResourceManager.GetString("FormNotifier_MessageBoxConfirmAcknowledgeAllCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key spells Acknowlege. The literal must match the table exactly, independent of how
        /// neighbouring keys spell the word.
        /// </summary>
        internal static string FormNotifier_MessageBoxInsufficientPermissionsToAcknowlegeAllBody {
            get {
                return ResourceManager.GetString("FormNotifier_MessageBoxInsufficientPermissionsToAcknowlegeAllBody", resourceCulture);
            }
        }
        
        internal static string FormNotifier_MessageBoxInsufficientPrivilegesBody {
            get {
                return ResourceManager.GetString("FormNotifier_MessageBoxInsufficientPrivilegesBody", resourceCulture);
            }
        }
        
        internal static string FormNotifier_MessageBoxInsufficientPrivilegesCaption {
            get {
                return ResourceManager.GetString("FormNotifier_MessageBoxInsufficientPrivilegesCaption", resourceCulture);
            }
        }
        
        internal static string FormNotifier_MessageBoxVideoUnavailableBody {
            get {
                return ResourceManager.GetString("FormNotifier_MessageBoxVideoUnavailableBody", resourceCulture);
            }
        }
        
        /// <summary>
        /// Live and Stored are separate keys. Picking between them is done wherever the properties
        /// are read.
        /// </summary>
        internal static string FormNotifier_RadioButtonViewLive {
            get {
                return ResourceManager.GetString("FormNotifier_RadioButtonViewLive", resourceCulture);
            }
        }
        
        internal static string FormNotifier_RadioButtonViewStored {
            get {
                return ResourceManager.GetString("FormNotifier_RadioButtonViewStored", resourceCulture);
            }
        }
        
        internal static string FormNotifier_StatusBarMessageErrorPopulatingNotifications {
            get {
                return ResourceManager.GetString("FormNotifier_StatusBarMessageErrorPopulatingNotifications", resourceCulture);
            }
        }
        
        /// <summary>
        /// The only FormSearch_ key. The Search_ keys further down are a different prefix and
        /// different entries.
        /// </summary>
        internal static string FormSearch_FormSearch {
            get {
                return ResourceManager.GetString("FormSearch_FormSearch", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FormServerDatabaseBackup_ and FormServerDatabaseRestore_ prefixes are separate.
        /// Similar-looking labels under them do not share entries.
        /// </summary>
        internal static string FormServerDatabaseBackup_BackupDatabase {
            get {
                return ResourceManager.GetString("FormServerDatabaseBackup_BackupDatabase", resourceCulture);
            }
        }
        
        internal static string FormServerDatabaseBackup_ButtonNowBackup {
            get {
                return ResourceManager.GetString("FormServerDatabaseBackup_ButtonNowBackup", resourceCulture);
            }
        }
        
        internal static string FormServerDatabaseBackup_LabelDatabaseFilename {
            get {
                return ResourceManager.GetString("FormServerDatabaseBackup_LabelDatabaseFilename", resourceCulture);
            }
        }
        
        internal static string FormServerDatabaseRestore_ButtonNowRestore {
            get {
                return ResourceManager.GetString("FormServerDatabaseRestore_ButtonNowRestore", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns text only. No authentication setting is read or changed here.
        /// </summary>
        internal static string FormServerDatabaseRestore_CheckBoxDefaultAuthentication {
            get {
                return ResourceManager.GetString("FormServerDatabaseRestore_CheckBoxDefaultAuthentication", resourceCulture);
            }
        }
        
        internal static string FormServerDatabaseRestore_ErrorFieldRequired {
            get {
                return ResourceManager.GetString("FormServerDatabaseRestore_ErrorFieldRequired", resourceCulture);
            }
        }
        
        internal static string FormServerDatabaseRestore_FormServerDatabaseRestore {
            get {
                return ResourceManager.GetString("FormServerDatabaseRestore_FormServerDatabaseRestore", resourceCulture);
            }
        }
        
        internal static string FormServerDatabaseRestore_LabelDatabaseLocation {
            get {
                return ResourceManager.GetString("FormServerDatabaseRestore_LabelDatabaseLocation", resourceCulture);
            }
        }
        
        internal static string FormServerDatabaseRestore_LabelUserNameText {
            get {
                return ResourceManager.GetString("FormServerDatabaseRestore_LabelUserNameText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FormServerFirmwareUpload_ keys include three filter-related entries:
        /// FilterAllFilesString, FilterFirmware and FilterFirmwareString. Each is looked up on its
        /// own, and this class does not join them.
        /// </summary>
        internal static string FormServerFirmwareUpload_ButtonUploadNowText {
            get {
                return ResourceManager.GetString("FormServerFirmwareUpload_ButtonUploadNowText", resourceCulture);
            }
        }
        
        internal static string FormServerFirmwareUpload_ErrorProviderMissingDestinationDevice {
            get {
                return ResourceManager.GetString("FormServerFirmwareUpload_ErrorProviderMissingDestinationDevice", resourceCulture);
            }
        }
        
        internal static string FormServerFirmwareUpload_ErrorProviderMissingFirmware {
            get {
                return ResourceManager.GetString("FormServerFirmwareUpload_ErrorProviderMissingFirmware", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns fixed text. No path is examined here to decide whether it is a network share.
        /// </summary>
        internal static string FormServerFirmwareUpload_ErrorProviderNetworkShareNotSupported {
            get {
                return ResourceManager.GetString("FormServerFirmwareUpload_ErrorProviderNetworkShareNotSupported", resourceCulture);
            }
        }
        
        internal static string FormServerFirmwareUpload_FilterAllFilesString {
            get {
                return ResourceManager.GetString("FormServerFirmwareUpload_FilterAllFilesString", resourceCulture);
            }
        }
        
        internal static string FormServerFirmwareUpload_FilterFirmware {
            get {
                return ResourceManager.GetString("FormServerFirmwareUpload_FilterFirmware", resourceCulture);
            }
        }
        
        internal static string FormServerFirmwareUpload_FilterFirmwareString {
            get {
                return ResourceManager.GetString("FormServerFirmwareUpload_FilterFirmwareString", resourceCulture);
            }
        }
        
        internal static string FormServerFirmwareUpload_LabelInstructionsText {
            get {
                return ResourceManager.GetString("FormServerFirmwareUpload_LabelInstructionsText", resourceCulture);
            }
        }
        
        internal static string FormServerFirmwareUpload_OpenFileDialogTitleFirmwareUpload {
            get {
                return ResourceManager.GetString("FormServerFirmwareUpload_OpenFileDialogTitleFirmwareUpload", resourceCulture);
            }
        }
        
        internal static string FormServerFirmwareUpload_SourceGroupBoxCaption {
            get {
                return ResourceManager.GetString("FormServerFirmwareUpload_SourceGroupBoxCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FormServerHealthDiagnostics_ keys include a ButtonTestCaption entry. It is one of
        /// three with that suffix, next to FormServerNotifications_ and FormServerProperties_.
        /// </summary>
        internal static string FormServerHealthDiagnostics_AlternateEmail {
            get {
                return ResourceManager.GetString("FormServerHealthDiagnostics_AlternateEmail", resourceCulture);
            }
        }
        
        internal static string FormServerHealthDiagnostics_ButtonTestCaption {
            get {
                return ResourceManager.GetString("FormServerHealthDiagnostics_ButtonTestCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Days and Hours interval texts are two keys. No interval value is computed or stored
        /// in this class.
        /// </summary>
        internal static string FormServerHealthDiagnostics_ComboBoxDiagnosticIntervalEnumDays {
            get {
                return ResourceManager.GetString("FormServerHealthDiagnostics_ComboBoxDiagnosticIntervalEnumDays", resourceCulture);
            }
        }
        
        internal static string FormServerHealthDiagnostics_ComboBoxDiagnosticIntervalEnumHours {
            get {
                return ResourceManager.GetString("FormServerHealthDiagnostics_ComboBoxDiagnosticIntervalEnumHours", resourceCulture);
            }
        }
        
        internal static string FormServerHealthDiagnostics_HealthDiagnostics {
            get {
                return ResourceManager.GetString("FormServerHealthDiagnostics_HealthDiagnostics", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns text only. No email format check happens here.
        /// </summary>
        internal static string FormServerHealthDiagnostics_InvalidEmailFormat {
            get {
                return ResourceManager.GetString("FormServerHealthDiagnostics_InvalidEmailFormat", resourceCulture);
            }
        }
        
        internal static string FormServerHealthDiagnostics_LabelInterval {
            get {
                return ResourceManager.GetString("FormServerHealthDiagnostics_LabelInterval", resourceCulture);
            }
        }
        
        internal static string FormServerHealthDiagnostics_LabelPrimaryEmail {
            get {
                return ResourceManager.GetString("FormServerHealthDiagnostics_LabelPrimaryEmail", resourceCulture);
            }
        }
        
        internal static string FormServerHealthDiagnostics_LabelStartTimeOfDay {
            get {
                return ResourceManager.GetString("FormServerHealthDiagnostics_LabelStartTimeOfDay", resourceCulture);
            }
        }
        
        internal static string FormServerHealthDiagnostics_StatusBarMessageProblemSendingTestEmail {
            get {
                return ResourceManager.GetString("FormServerHealthDiagnostics_StatusBarMessageProblemSendingTestEmail", resourceCulture);
            }
        }
        
        /// <summary>
        /// StatusMessageSentTestEmail appears under three prefixes: here, FormServerNotifications_
        /// and FormServerProperties_. The three entries translate independently.
        /// </summary>
        internal static string FormServerHealthDiagnostics_StatusMessageSentTestEmail {
            get {
                return ResourceManager.GetString("FormServerHealthDiagnostics_StatusMessageSentTestEmail", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FormServerNotifications_ keys follow. DiskFailure here is a separate entry from
        /// FormNotifier_CheckedListBoxItemDiskFailed and
        /// FormDeviceDiagnosticsGrid_CheckedListBoxDiskFailed.
        /// </summary>
        internal static string FormServerNotifications_ButtonTestCaption {
            get {
                return ResourceManager.GetString("FormServerNotifications_ButtonTestCaption", resourceCulture);
            }
        }
        
        internal static string FormServerNotifications_CheckBoxVideoLossText {
            get {
                return ResourceManager.GetString("FormServerNotifications_CheckBoxVideoLossText", resourceCulture);
            }
        }
        
        internal static string FormServerNotifications_DiskFailure {
            get {
                return ResourceManager.GetString("FormServerNotifications_DiskFailure", resourceCulture);
            }
        }
        
        internal static string FormServerNotifications_DiskFull {
            get {
                return ResourceManager.GetString("FormServerNotifications_DiskFull", resourceCulture);
            }
        }
        
        internal static string FormServerNotifications_FormServerNotifications {
            get {
                return ResourceManager.GetString("FormServerNotifications_FormServerNotifications", resourceCulture);
            }
        }
        
        internal static string FormServerNotifications_LabelAlternateAddress {
            get {
                return ResourceManager.GetString("FormServerNotifications_LabelAlternateAddress", resourceCulture);
            }
        }
        
        internal static string FormServerNotifications_LabelDays {
            get {
                return ResourceManager.GetString("FormServerNotifications_LabelDays", resourceCulture);
            }
        }
        
        /// <summary>
        /// LabelEmailPort and LabelTcpPort are two keys, both distinct from
        /// FormServerProperties_LabelSmtpPort. No port value passes through here.
        /// </summary>
        internal static string FormServerNotifications_LabelEmailPort {
            get {
                return ResourceManager.GetString("FormServerNotifications_LabelEmailPort", resourceCulture);
            }
        }
        
        internal static string FormServerNotifications_LabelNotificationLifeSpan {
            get {
                return ResourceManager.GetString("FormServerNotifications_LabelNotificationLifeSpan", resourceCulture);
            }
        }
        
        internal static string FormServerNotifications_LabelPrimaryAddress {
            get {
                return ResourceManager.GetString("FormServerNotifications_LabelPrimaryAddress", resourceCulture);
            }
        }
        
        internal static string FormServerNotifications_LabelTcpPort {
            get {
                return ResourceManager.GetString("FormServerNotifications_LabelTcpPort", resourceCulture);
            }
        }
        
        internal static string FormServerNotifications_StatusMessageSentTestEmail {
            get {
                return ResourceManager.GetString("FormServerNotifications_StatusMessageSentTestEmail", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FormServerProperties_ keys follow. They include ErrorProviderInvalidSmtpServer and
        /// ErrorProviderInvalidServerUrl, separate entries that only supply text.
        /// </summary>
        internal static string FormServerProperties_ButtonLaunch {
            get {
                return ResourceManager.GetString("FormServerProperties_ButtonLaunch", resourceCulture);
            }
        }
        
        internal static string FormServerProperties_ButtonTestCaption {
            get {
                return ResourceManager.GetString("FormServerProperties_ButtonTestCaption", resourceCulture);
            }
        }
        
        internal static string FormServerProperties_ErrorProviderCustomHelpLinkBlank {
            get {
                return ResourceManager.GetString("FormServerProperties_ErrorProviderCustomHelpLinkBlank", resourceCulture);
            }
        }
        
        internal static string FormServerProperties_ErrorProviderCustomHelpTitleBlank {
            get {
                return ResourceManager.GetString("FormServerProperties_ErrorProviderCustomHelpTitleBlank", resourceCulture);
            }
        }
        
        internal static string FormServerProperties_ErrorProviderInvalidServerUrl {
            get {
                return ResourceManager.GetString("FormServerProperties_ErrorProviderInvalidServerUrl", resourceCulture);
            }
        }
        
        internal static string FormServerProperties_ErrorProviderInvalidSmtpServer {
            get {
                return ResourceManager.GetString("FormServerProperties_ErrorProviderInvalidSmtpServer", resourceCulture);
            }
        }
        
        internal static string FormServerProperties_FormTitle {
            get {
                return ResourceManager.GetString("FormServerProperties_FormTitle", resourceCulture);
            }
        }
        
        internal static string FormServerProperties_LabelAuthenticationComplexity {
            get {
                return ResourceManager.GetString("FormServerProperties_LabelAuthenticationComplexity", resourceCulture);
            }
        }
        
        internal static string FormServerProperties_LabelClientDownloadUrl {
            get {
                return ResourceManager.GetString("FormServerProperties_LabelClientDownloadUrl", resourceCulture);
            }
        }
        
        internal static string FormServerProperties_LabelCustomHelpLink {
            get {
                return ResourceManager.GetString("FormServerProperties_LabelCustomHelpLink", resourceCulture);
            }
        }
        
        internal static string FormServerProperties_LabelCustomHelpTitle {
            get {
                return ResourceManager.GetString("FormServerProperties_LabelCustomHelpTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// InstantReplay, InstantReplayMinutes and InstantReplaySeconds are three keys. No time
        /// arithmetic happens here; joining minutes and seconds is left to whoever reads them.
        /// </summary>
        internal static string FormServerProperties_LabelInstantReplay {
            get {
                return ResourceManager.GetString("FormServerProperties_LabelInstantReplay", resourceCulture);
            }
        }
        
        internal static string FormServerProperties_LabelInstantReplayMinutes {
            get {
                return ResourceManager.GetString("FormServerProperties_LabelInstantReplayMinutes", resourceCulture);
            }
        }
        
        internal static string FormServerProperties_LabelInstantReplaySeconds {
            get {
                return ResourceManager.GetString("FormServerProperties_LabelInstantReplaySeconds", resourceCulture);
            }
        }
        
        internal static string FormServerProperties_LabelOptionalField {
            get {
                return ResourceManager.GetString("FormServerProperties_LabelOptionalField", resourceCulture);
            }
        }
        
        internal static string FormServerProperties_LabelPermissionModel {
            get {
                return ResourceManager.GetString("FormServerProperties_LabelPermissionModel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lowercase label here matches the FormLoginConnectionDetails_ key's casing pattern,
        /// yet the two remain separate entries.
        /// </summary>
        internal static string FormServerProperties_labelServerUrl {
            get {
                return ResourceManager.GetString("FormServerProperties_labelServerUrl", resourceCulture);
            }
        }
        
        internal static string FormServerProperties_LabelSmtpPort {
            get {
                return ResourceManager.GetString("FormServerProperties_LabelSmtpPort", resourceCulture);
            }
        }
        
        internal static string FormServerProperties_LabelSmtpServer {
            get {
                return ResourceManager.GetString("FormServerProperties_LabelSmtpServer", resourceCulture);
            }
        }
        
        internal static string FormServerProperties_LabelSmtpUserNameText {
            get {
                return ResourceManager.GetString("FormServerProperties_LabelSmtpUserNameText", resourceCulture);
            }
        }
        
        internal static string FormServerProperties_LabelSsl {
            get {
                return ResourceManager.GetString("FormServerProperties_LabelSsl", resourceCulture);
            }
        }
        
        internal static string FormServerProperties_MessageBoxUnableToReachClientDownloadPage {
            get {
                return ResourceManager.GetString("FormServerProperties_MessageBoxUnableToReachClientDownloadPage", resourceCulture);
            }
        }
        
        internal static string FormServerProperties_StatusBarMessageCheckingAddress {
            get {
                return ResourceManager.GetString("FormServerProperties_StatusBarMessageCheckingAddress", resourceCulture);
            }
        }
        
        internal static string FormServerProperties_StatusMessageSentTestEmail {
            get {
                return ResourceManager.GetString("FormServerProperties_StatusMessageSentTestEmail", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FormServerScheduledTaskStartDate_ keys hold separate invalid-date and invalid-time
        /// messages. No date or time is checked here.
        /// </summary>
        internal static string FormServerScheduledTaskStartDate_CheckboxRemoveTaskOnCompleted {
            get {
                return ResourceManager.GetString("FormServerScheduledTaskStartDate_CheckboxRemoveTaskOnCompleted", resourceCulture);
            }
        }
        
        internal static string FormServerScheduledTaskStartDate_ErrorProviderInvalidDate {
            get {
                return ResourceManager.GetString("FormServerScheduledTaskStartDate_ErrorProviderInvalidDate", resourceCulture);
            }
        }
        
        internal static string FormServerScheduledTaskStartDate_ErrorProviderInvalidTime {
            get {
                return ResourceManager.GetString("FormServerScheduledTaskStartDate_ErrorProviderInvalidTime", resourceCulture);
            }
        }
        
        internal static string FormServerScheduledTaskStartDate_FormServerScheduledTaskStartDate {
            get {
                return ResourceManager.GetString("FormServerScheduledTaskStartDate_FormServerScheduledTaskStartDate", resourceCulture);
            }
        }
        
        internal static string FormServerScheduledTaskStartDate_LabelScheduleDate {
            get {
                return ResourceManager.GetString("FormServerScheduledTaskStartDate_LabelScheduleDate", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FormServiceStatus_ keys include On, Off, Start, Stop and Disable labels, followed by
        /// status-bar messages. Each is a standalone entry.
        /// </summary>
        internal static string FormServiceStatus_FormServiceStatus {
            get {
                return ResourceManager.GetString("FormServiceStatus_FormServiceStatus", resourceCulture);
            }
        }
        
        internal static string FormServiceStatus_LabelDiagnosticPolling {
            get {
                return ResourceManager.GetString("FormServiceStatus_LabelDiagnosticPolling", resourceCulture);
            }
        }
        
        internal static string FormServiceStatus_LabelDisable {
            get {
                return ResourceManager.GetString("FormServiceStatus_LabelDisable", resourceCulture);
            }
        }
        
        internal static string FormServiceStatus_LabelLocalScheduling {
            get {
                return ResourceManager.GetString("FormServiceStatus_LabelLocalScheduling", resourceCulture);
            }
        }
        
        internal static string FormServiceStatus_LabelNetworkTimeProtocol {
            get {
                return ResourceManager.GetString("FormServiceStatus_LabelNetworkTimeProtocol", resourceCulture);
            }
        }
        
        internal static string FormServiceStatus_LabelNotificationProcessor {
            get {
                return ResourceManager.GetString("FormServiceStatus_LabelNotificationProcessor", resourceCulture);
            }
        }
        
        internal static string FormServiceStatus_LabelOff {
            get {
                return ResourceManager.GetString("FormServiceStatus_LabelOff", resourceCulture);
            }
        }
        
        internal static string FormServiceStatus_LabelOn {
            get {
                return ResourceManager.GetString("FormServiceStatus_LabelOn", resourceCulture);
            }
        }
        
        internal static string FormServiceStatus_LabelStart {
            get {
                return ResourceManager.GetString("FormServiceStatus_LabelStart", resourceCulture);
            }
        }
        
        internal static string FormServiceStatus_LabelStop {
            get {
                return ResourceManager.GetString("FormServiceStatus_LabelStop", resourceCulture);
            }
        }
        
        internal static string FormServiceStatus_MessageBoxStartServicesCaption {
            get {
                return ResourceManager.GetString("FormServiceStatus_MessageBoxStartServicesCaption", resourceCulture);
            }
        }
        
        internal static string FormServiceStatus_MessageBoxUnableToStartServiceMessage {
            get {
                return ResourceManager.GetString("FormServiceStatus_MessageBoxUnableToStartServiceMessage", resourceCulture);
            }
        }
        
        internal static string FormServiceStatus_MessageBoxUnableToStopServiceMessage {
            get {
                return ResourceManager.GetString("FormServiceStatus_MessageBoxUnableToStopServiceMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns text only. No privilege check takes place in this class.
        /// </summary>
        internal static string FormServiceStatus_StatusBarMessageAdminRightsRequired {
            get {
                return ResourceManager.GetString("FormServiceStatus_StatusBarMessageAdminRightsRequired", resourceCulture);
            }
        }
        
        internal static string FormServiceStatus_StatusBarMessageDisabledService {
            get {
                return ResourceManager.GetString("FormServiceStatus_StatusBarMessageDisabledService", resourceCulture);
            }
        }
        
        internal static string FormServiceStatus_StatusBarMessageDisablingService {
            get {
                return ResourceManager.GetString("FormServiceStatus_StatusBarMessageDisablingService", resourceCulture);
            }
        }
        
        internal static string FormServiceStatus_StatusBarMessageFailedToStartService {
            get {
                return ResourceManager.GetString("FormServiceStatus_StatusBarMessageFailedToStartService", resourceCulture);
            }
        }
        
        internal static string FormServiceStatus_StatusBarMessageStartedService {
            get {
                return ResourceManager.GetString("FormServiceStatus_StatusBarMessageStartedService", resourceCulture);
            }
        }
        
        internal static string FormServiceStatus_StatusBarMessageStartingService {
            get {
                return ResourceManager.GetString("FormServiceStatus_StatusBarMessageStartingService", resourceCulture);
            }
        }
        
        internal static string FormServiceStatus_StatusBarMessageStoppedService {
            get {
                return ResourceManager.GetString("FormServiceStatus_StatusBarMessageStoppedService", resourceCulture);
            }
        }
        
        internal static string FormServiceStatus_StatusBarMessageStoppingService {
            get {
                return ResourceManager.GetString("FormServiceStatus_StatusBarMessageStoppingService", resourceCulture);
            }
        }
        
        internal static string FormServiceStatus_StatusBarMessageUnableToDisableService {
            get {
                return ResourceManager.GetString("FormServiceStatus_StatusBarMessageUnableToDisableService", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FormSettings_ keys return tooltip, label and tab text. No sound is played or
        /// previewed here.
        /// </summary>
        internal static string FormSettings_ButtonNotifierSoundPreviewToolTip {
            get {
                return ResourceManager.GetString("FormSettings_ButtonNotifierSoundPreviewToolTip", resourceCulture);
            }
        }
        
        internal static string FormSettings_LabelNotifierSound {
            get {
                return ResourceManager.GetString("FormSettings_LabelNotifierSound", resourceCulture);
            }
        }
        
        internal static string FormSettings_SettingsTabCaption {
            get {
                return ResourceManager.GetString("FormSettings_SettingsTabCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// FormTestEmail_LabelToText is a separate entry from FormNotifier_LabelToText, although
        /// the suffixes match.
        /// </summary>
        internal static string FormTestEmail_FormTitle {
            get {
                return ResourceManager.GetString("FormTestEmail_FormTitle", resourceCulture);
            }
        }
        
        internal static string FormTestEmail_LabelToText {
            get {
                return ResourceManager.GetString("FormTestEmail_LabelToText", resourceCulture);
            }
        }
        
        /// <summary>
        /// FormTimelineGotoDate_ uses a lowercase l in Timeline. Its GoToText key is distinct from
        /// TimelineControls_ToolTipGoToTime.
        /// </summary>
        internal static string FormTimelineGotoDate_Date {
            get {
                return ResourceManager.GetString("FormTimelineGotoDate_Date", resourceCulture);
            }
        }
        
        internal static string FormTimelineGotoDate_GoToText {
            get {
                return ResourceManager.GetString("FormTimelineGotoDate_GoToText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns fixed text. No time range is checked in this class.
        /// </summary>
        internal static string FormTimelineGotoDate_UnsupportedTime {
            get {
                return ResourceManager.GetString("FormTimelineGotoDate_UnsupportedTime", resourceCulture);
            }
        }
        
        /// <summary>
        /// FormTitle_ImportAddressBook is a separate entry from
        /// FormDevicesImportAddressBookError_FormTitle. The generic FormTitle_ prefix does not
        /// merge it with other title keys.
        /// </summary>
        internal static string FormTitle_ClientServerProperties {
            get {
                return ResourceManager.GetString("FormTitle_ClientServerProperties", resourceCulture);
            }
        }
        
        internal static string FormTitle_ImportAddressBook {
            get {
                return ResourceManager.GetString("FormTitle_ImportAddressBook", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FormUserAdd_ keys include ErrorProviderUerNameIsNotUniqueException, which shares its
        /// UerName spelling with a CoordinatorNavigatorUser_ key.
        /// </summary>
        internal static string FormUserAdd_AddUser {
            get {
                return ResourceManager.GetString("FormUserAdd_AddUser", resourceCulture);
            }
        }
        
        internal static string FormUserAdd_ErrorProviderMissingConfirmPassword {
            get {
                return ResourceManager.GetString("FormUserAdd_ErrorProviderMissingConfirmPassword", resourceCulture);
            }
        }
        
        internal static string FormUserAdd_ErrorProviderPasswordNotMatching {
            get {
                return ResourceManager.GetString("FormUserAdd_ErrorProviderPasswordNotMatching", resourceCulture);
            }
        }
        
        internal static string FormUserAdd_ErrorProviderPasswordRequired {
            get {
                return ResourceManager.GetString("FormUserAdd_ErrorProviderPasswordRequired", resourceCulture);
            }
        }
        
        internal static string FormUserAdd_ErrorProviderUerNameIsNotUniqueException {
            get {
                return ResourceManager.GetString("FormUserAdd_ErrorProviderUerNameIsNotUniqueException", resourceCulture);
            }
        }
        
        internal static string FormUserAdd_ErrorProviderUsernameRequired {
            get {
                return ResourceManager.GetString("FormUserAdd_ErrorProviderUsernameRequired", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns text only. No minimum length is stored or enforced by this class.
        /// </summary>
        internal static string FormUserAdd_ErrorProviderUsernameTooShort {
            get {
                return ResourceManager.GetString("FormUserAdd_ErrorProviderUsernameTooShort", resourceCulture);
            }
        }
        
        internal static string FormUserAdd_Header {
            get {
                return ResourceManager.GetString("FormUserAdd_Header", resourceCulture);
            }
        }
        
        internal static string FormUserAdd_InvalidUsername {
            get {
                return ResourceManager.GetString("FormUserAdd_InvalidUsername", resourceCulture);
            }
        }
        
        internal static string FormUserAdd_LabelConfirmPassword {
            get {
                return ResourceManager.GetString("FormUserAdd_LabelConfirmPassword", resourceCulture);
            }
        }
        
        internal static string FormUserAdd_LabelUserNameText {
            get {
                return ResourceManager.GetString("FormUserAdd_LabelUserNameText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the message text. No email is sent or attempted here.
        /// </summary>
        internal static string FormUserAdd_UnableToSendActivationEmail {
            get {
                return ResourceManager.GetString("FormUserAdd_UnableToSendActivationEmail", resourceCulture);
            }
        }
        
        /// <summary>
        /// FormUserList_Comments and UserDetails_Comments are separate entries with their own
        /// translations.
        /// </summary>
        internal static string FormUserList_Caption {
            get {
                return ResourceManager.GetString("FormUserList_Caption", resourceCulture);
            }
        }
        
        internal static string FormUserList_Comments {
            get {
                return ResourceManager.GetString("FormUserList_Comments", resourceCulture);
            }
        }
        
        internal static string FormUserList_DataGridViewTextBoxColumnPhoneExtension {
            get {
                return ResourceManager.GetString("FormUserList_DataGridViewTextBoxColumnPhoneExtension", resourceCulture);
            }
        }
        
        internal static string FormUserList_IsActive {
            get {
                return ResourceManager.GetString("FormUserList_IsActive", resourceCulture);
            }
        }
        
        internal static string FormUserList_UserNameDataGridViewTextBoxColumnHeaderText {
            get {
                return ResourceManager.GetString("FormUserList_UserNameDataGridViewTextBoxColumnHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has no underscore after FormUserList, unlike its neighbours. It is still
        /// matched verbatim, and sorting places it after
        /// FormUserList_UserNameDataGridViewTextBoxColumnHeaderText because the underscore sorts
        /// first.
        /// </summary>
        internal static string FormUserListDataGridViewTextBoxColumnPhone {
            get {
                return ResourceManager.GetString("FormUserListDataGridViewTextBoxColumnPhone", resourceCulture);
            }
        }
        
        internal static string FormUserProperties_FormTitle {
            get {
                return ResourceManager.GetString("FormUserProperties_FormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Add and Rename titles for custom views are separate keys. This class does not switch
        /// between them.
        /// </summary>
        internal static string FormViewAddCustom_AddCustomView {
            get {
                return ResourceManager.GetString("FormViewAddCustom_AddCustomView", resourceCulture);
            }
        }
        
        internal static string FormViewAddCustom_LabelTitleText {
            get {
                return ResourceManager.GetString("FormViewAddCustom_LabelTitleText", resourceCulture);
            }
        }
        
        internal static string FormViewAddCustom_RenameCustomView {
            get {
                return ResourceManager.GetString("FormViewAddCustom_RenameCustomView", resourceCulture);
            }
        }
        
        internal static string FormViewAddCustom_TextBoxTitleErrorProvider {
            get {
                return ResourceManager.GetString("FormViewAddCustom_TextBoxTitleErrorProvider", resourceCulture);
            }
        }
        
        /// <summary>
        /// The GroupDetails_ keys follow. The AddAll, AddSelected, RemoveAll and RemoveSelected
        /// texts are four independent entries.
        /// </summary>
        internal static string GroupDetails_ButtonAddAllText {
            get {
                return ResourceManager.GetString("GroupDetails_ButtonAddAllText", resourceCulture);
            }
        }
        
        internal static string GroupDetails_ButtonAddSelectedText {
            get {
                return ResourceManager.GetString("GroupDetails_ButtonAddSelectedText", resourceCulture);
            }
        }
        
        internal static string GroupDetails_ButtonRemoveAll {
            get {
                return ResourceManager.GetString("GroupDetails_ButtonRemoveAll", resourceCulture);
            }
        }
        
        internal static string GroupDetails_ButtonRemoveSelected {
            get {
                return ResourceManager.GetString("GroupDetails_ButtonRemoveSelected", resourceCulture);
            }
        }
        
        internal static string GroupDetails_ErrorProviderGroupNameIsNotUnique {
            get {
                return ResourceManager.GetString("GroupDetails_ErrorProviderGroupNameIsNotUnique", resourceCulture);
            }
        }
        
        internal static string GroupDetails_LabelConnectionPriority {
            get {
                return ResourceManager.GetString("GroupDetails_LabelConnectionPriority", resourceCulture);
            }
        }
        
        internal static string GroupDetails_LabelGroupMembersText {
            get {
                return ResourceManager.GetString("GroupDetails_LabelGroupMembersText", resourceCulture);
            }
        }
        
        internal static string GroupDetails_LabelGroupNameText {
            get {
                return ResourceManager.GetString("GroupDetails_LabelGroupNameText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key spells LabeUsersText. The literal must match the table exactly for the read to
        /// return text.
        /// </summary>
        internal static string GroupDetails_LabeUsersText {
            get {
                return ResourceManager.GetString("GroupDetails_LabeUsersText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The LocalSchedulingProcessor_ keys return a failure message and an in-progress message.
        /// They are separate from the ScheduledTask_ key further down.
        /// </summary>
        internal static string LocalSchedulingProcessor_ScheduledTaskFailed {
            get {
                return ResourceManager.GetString("LocalSchedulingProcessor_ScheduledTaskFailed", resourceCulture);
            }
        }
        
        internal static string LocalSchedulingProcessor_StatusBarMessageScheduledTaskInProgress {
            get {
                return ResourceManager.GetString("LocalSchedulingProcessor_StatusBarMessageScheduledTaskInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Navigator_ run mixes keys that end in ToolStripMenuItem with keys that contain
        /// ToolStripMenuItem after the prefix. Navigator_AddFolder and
        /// Navigator_ToolStripMenuItemAddFolder are therefore distinct entries.
        /// </summary>
        internal static string Navigator_AddDevice {
            get {
                return ResourceManager.GetString("Navigator_AddDevice", resourceCulture);
            }
        }
        
        internal static string Navigator_AddDeviceToolStripMenuItem {
            get {
                return ResourceManager.GetString("Navigator_AddDeviceToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Navigator_AddFolder {
            get {
                return ResourceManager.GetString("Navigator_AddFolder", resourceCulture);
            }
        }
        
        internal static string Navigator_AddGroupToolStripMenuItem {
            get {
                return ResourceManager.GetString("Navigator_AddGroupToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Navigator_AddIpCameras {
            get {
                return ResourceManager.GetString("Navigator_AddIpCameras", resourceCulture);
            }
        }
        
        internal static string Navigator_AddUserToolStripMenuItem {
            get {
                return ResourceManager.GetString("Navigator_AddUserToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Navigator_CameraToolStripMenuItemSearch {
            get {
                return ResourceManager.GetString("Navigator_CameraToolStripMenuItemSearch", resourceCulture);
            }
        }
        
        internal static string Navigator_ConfigureCameraToolStripMenuItem {
            get {
                return ResourceManager.GetString("Navigator_ConfigureCameraToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Navigator_ConfigureDevice {
            get {
                return ResourceManager.GetString("Navigator_ConfigureDevice", resourceCulture);
            }
        }
        
        internal static string Navigator_ConnectDeviceOfflineToolStripMenuItem {
            get {
                return ResourceManager.GetString("Navigator_ConnectDeviceOfflineToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Navigator_DeactivateUserToolStripMenuItem {
            get {
                return ResourceManager.GetString("Navigator_DeactivateUserToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Navigator_DeleteCameraToolStripMenuItem {
            get {
                return ResourceManager.GetString("Navigator_DeleteCameraToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Navigator_DeleteDevice {
            get {
                return ResourceManager.GetString("Navigator_DeleteDevice", resourceCulture);
            }
        }
        
        /// <summary>
        /// DeleteDevice and DeleteDeviceCaption are two keys. The caption is not derived from the
        /// first.
        /// </summary>
        internal static string Navigator_DeleteDeviceCaption {
            get {
                return ResourceManager.GetString("Navigator_DeleteDeviceCaption", resourceCulture);
            }
        }
        
        internal static string Navigator_DeleteGroupToolStripMenuItem {
            get {
                return ResourceManager.GetString("Navigator_DeleteGroupToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Navigator_DeleteIpCameras {
            get {
                return ResourceManager.GetString("Navigator_DeleteIpCameras", resourceCulture);
            }
        }
        
        internal static string Navigator_ExportAddressBookToolStripMenuItem {
            get {
                return ResourceManager.GetString("Navigator_ExportAddressBookToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Navigator_GroupProperties {
            get {
                return ResourceManager.GetString("Navigator_GroupProperties", resourceCulture);
            }
        }
        
        internal static string Navigator_ImportAddressBookToolStripMenuItem {
            get {
                return ResourceManager.GetString("Navigator_ImportAddressBookToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Navigator_IncludeDeactivatedUsersToolStripMenuItem {
            get {
                return ResourceManager.GetString("Navigator_IncludeDeactivatedUsersToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Navigator_LabelCaption {
            get {
                return ResourceManager.GetString("Navigator_LabelCaption", resourceCulture);
            }
        }
        
        internal static string Navigator_MessageBoxInvalidGroupNameBody {
            get {
                return ResourceManager.GetString("Navigator_MessageBoxInvalidGroupNameBody", resourceCulture);
            }
        }
        
        /// <summary>
        /// The prefix appears twice in this key. The doubled literal is exactly what the table must
        /// contain.
        /// </summary>
        internal static string Navigator_Navigator_RenameGroupToolStripMenuItem {
            get {
                return ResourceManager.GetString("Navigator_Navigator_RenameGroupToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Navigator_PresetSequences {
            get {
                return ResourceManager.GetString("Navigator_PresetSequences", resourceCulture);
            }
        }
        
        internal static string Navigator_Properties {
            get {
                return ResourceManager.GetString("Navigator_Properties", resourceCulture);
            }
        }
        
        internal static string Navigator_RebootDevice {
            get {
                return ResourceManager.GetString("Navigator_RebootDevice", resourceCulture);
            }
        }
        
        internal static string Navigator_RenameCameraToolStripMenuItem {
            get {
                return ResourceManager.GetString("Navigator_RenameCameraToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Navigator_RenameDevice {
            get {
                return ResourceManager.GetString("Navigator_RenameDevice", resourceCulture);
            }
        }
        
        internal static string Navigator_RenameUserToolStripMenuItem {
            get {
                return ResourceManager.GetString("Navigator_RenameUserToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Navigator_RestoreFactoryDefaults {
            get {
                return ResourceManager.GetString("Navigator_RestoreFactoryDefaults", resourceCulture);
            }
        }
        
        internal static string Navigator_ResynchingToDevice {
            get {
                return ResourceManager.GetString("Navigator_ResynchingToDevice", resourceCulture);
            }
        }
        
        /// <summary>
        /// RunDiagnostics and RunDiagnosticError are separate entries. Neither runs anything.
        /// </summary>
        internal static string Navigator_RunDiagnosticError {
            get {
                return ResourceManager.GetString("Navigator_RunDiagnosticError", resourceCulture);
            }
        }
        
        internal static string Navigator_RunDiagnostics {
            get {
                return ResourceManager.GetString("Navigator_RunDiagnostics", resourceCulture);
            }
        }
        
        internal static string Navigator_RunDiskAnalysis {
            get {
                return ResourceManager.GetString("Navigator_RunDiskAnalysis", resourceCulture);
            }
        }
        
        internal static string Navigator_RunHealthDiagnostics {
            get {
                return ResourceManager.GetString("Navigator_RunHealthDiagnostics", resourceCulture);
            }
        }
        
        internal static string Navigator_ToolStripMenuItemAddFolder {
            get {
                return ResourceManager.GetString("Navigator_ToolStripMenuItemAddFolder", resourceCulture);
            }
        }
        
        internal static string Navigator_ToolStripMenuItemDeactivateUser {
            get {
                return ResourceManager.GetString("Navigator_ToolStripMenuItemDeactivateUser", resourceCulture);
            }
        }
        
        internal static string Navigator_ToolStripMenuItemDeleteFolder {
            get {
                return ResourceManager.GetString("Navigator_ToolStripMenuItemDeleteFolder", resourceCulture);
            }
        }
        
        internal static string Navigator_ToolStripMenuItemRenameFolder {
            get {
                return ResourceManager.GetString("Navigator_ToolStripMenuItemRenameFolder", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four ServerTasks keys from here on each name a task and are independent entries.
        /// </summary>
        internal static string Navigator_ToolStripMenuItemServerTasksBulkConfiguration {
            get {
                return ResourceManager.GetString("Navigator_ToolStripMenuItemServerTasksBulkConfiguration", resourceCulture);
            }
        }
        
        internal static string Navigator_ToolStripMenuItemServerTasksBulkFirmwareUpload {
            get {
                return ResourceManager.GetString("Navigator_ToolStripMenuItemServerTasksBulkFirmwareUpload", resourceCulture);
            }
        }
        
        internal static string Navigator_ToolStripMenuItemServerTasksDatabaseBackup {
            get {
                return ResourceManager.GetString("Navigator_ToolStripMenuItemServerTasksDatabaseBackup", resourceCulture);
            }
        }
        
        internal static string Navigator_ToolStripMenuItemServerTasksDatabaseRestore {
            get {
                return ResourceManager.GetString("Navigator_ToolStripMenuItemServerTasksDatabaseRestore", resourceCulture);
            }
        }
        
        internal static string Navigator_ToolStripMenuItemShowUserList {
            get {
                return ResourceManager.GetString("Navigator_ToolStripMenuItemShowUserList", resourceCulture);
            }
        }
        
        internal static string Navigator_ToolStripMenuItemTasks {
            get {
                return ResourceManager.GetString("Navigator_ToolStripMenuItemTasks", resourceCulture);
            }
        }
        
        internal static string Navigator_UploadFirmware {
            get {
                return ResourceManager.GetString("Navigator_UploadFirmware", resourceCulture);
            }
        }
        
        internal static string Navigator_UserProperties {
            get {
                return ResourceManager.GetString("Navigator_UserProperties", resourceCulture);
            }
        }
        
        /// <summary>
        /// NavigatorDeleteIpCamera_ and NavigatorDeleteIpCameras_ differ by one letter. Their
        /// warning pairs are four separate entries.
        /// </summary>
        internal static string NavigatorDeleteIpCamera_MessageBoxWarningBody {
            get {
                return ResourceManager.GetString("NavigatorDeleteIpCamera_MessageBoxWarningBody", resourceCulture);
            }
        }
        
        internal static string NavigatorDeleteIpCamera_MessageBoxWarningCaption {
            get {
                return ResourceManager.GetString("NavigatorDeleteIpCamera_MessageBoxWarningCaption", resourceCulture);
            }
        }
        
        internal static string NavigatorDeleteIpCameras_MessageBoxWarningBody {
            get {
                return ResourceManager.GetString("NavigatorDeleteIpCameras_MessageBoxWarningBody", resourceCulture);
            }
        }
        
        internal static string NavigatorDeleteIpCameras_MessageBoxWarningCaption {
            get {
                return ResourceManager.GetString("NavigatorDeleteIpCameras_MessageBoxWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Network_, NotificationProcessor_ and NotifierPanel_ keys that follow each return
        /// fixed text. No network state or notification data passes through them.
        /// </summary>
        internal static string Network_NetworkSettingsChangedMsg {
            get {
                return ResourceManager.GetString("Network_NetworkSettingsChangedMsg", resourceCulture);
            }
        }
        
        internal static string NotificationProcessor_EmailBody {
            get {
                return ResourceManager.GetString("NotificationProcessor_EmailBody", resourceCulture);
            }
        }
        
        /// <summary>
        /// Subject and body are two lookups. Under a partial translation they can come back in
        /// different languages.
        /// </summary>
        internal static string NotificationProcessor_EmailSubject {
            get {
                return ResourceManager.GetString("NotificationProcessor_EmailSubject", resourceCulture);
            }
        }
        
        internal static string NotifierPanel_UnhandledColumn {
            get {
                return ResourceManager.GetString("NotifierPanel_UnhandledColumn", resourceCulture);
            }
        }
        
        /// <summary>
        /// The PermissionCodeEnum_ keys share one prefix. Each suffix is a fixed literal, including
        /// ManagerUsersPermissions and WatchVideoHBW, and must match the table as spelled.
        /// </summary>
        internal static string PermissionCodeEnum_AcknowledgeNotifications {
            get {
                return ResourceManager.GetString("PermissionCodeEnum_AcknowledgeNotifications", resourceCulture);
            }
        }
        
        internal static string PermissionCodeEnum_ConfigureServer {
            get {
                return ResourceManager.GetString("PermissionCodeEnum_ConfigureServer", resourceCulture);
            }
        }
        
        internal static string PermissionCodeEnum_ExportVideo {
            get {
                return ResourceManager.GetString("PermissionCodeEnum_ExportVideo", resourceCulture);
            }
        }
        
        internal static string PermissionCodeEnum_ManageDeviceFolders {
            get {
                return ResourceManager.GetString("PermissionCodeEnum_ManageDeviceFolders", resourceCulture);
            }
        }
        
        internal static string PermissionCodeEnum_ManageDevices {
            get {
                return ResourceManager.GetString("PermissionCodeEnum_ManageDevices", resourceCulture);
            }
        }
        
        internal static string PermissionCodeEnum_ManagerUsersPermissions {
            get {
                return ResourceManager.GetString("PermissionCodeEnum_ManagerUsersPermissions", resourceCulture);
            }
        }
        
        /// <summary>
        /// PermissionCodeEnum_None is an ordinary entry like the others. It returns text, not an
        /// empty value.
        /// </summary>
        internal static string PermissionCodeEnum_None {
            get {
                return ResourceManager.GetString("PermissionCodeEnum_None", resourceCulture);
            }
        }
        
        internal static string PermissionCodeEnum_PanTiltZoom {
            get {
                return ResourceManager.GetString("PermissionCodeEnum_PanTiltZoom", resourceCulture);
            }
        }
        
        internal static string PermissionCodeEnum_ViewDeviceDiagnostics {
            get {
                return ResourceManager.GetString("PermissionCodeEnum_ViewDeviceDiagnostics", resourceCulture);
            }
        }
        
        internal static string PermissionCodeEnum_ViewDiskAnalysis {
            get {
                return ResourceManager.GetString("PermissionCodeEnum_ViewDiskAnalysis", resourceCulture);
            }
        }
        
        internal static string PermissionCodeEnum_ViewNotifications {
            get {
                return ResourceManager.GetString("PermissionCodeEnum_ViewNotifications", resourceCulture);
            }
        }
        
        internal static string PermissionCodeEnum_WatchLiveVideo {
            get {
                return ResourceManager.GetString("PermissionCodeEnum_WatchLiveVideo", resourceCulture);
            }
        }
        
        internal static string PermissionCodeEnum_WatchPlaybackVideo {
            get {
                return ResourceManager.GetString("PermissionCodeEnum_WatchPlaybackVideo", resourceCulture);
            }
        }
        
        internal static string PermissionCodeEnum_WatchVideoHBW {
            get {
                return ResourceManager.GetString("PermissionCodeEnum_WatchVideoHBW", resourceCulture);
            }
        }
        
        /// <summary>
        /// PermissionForNodeType_ and PermissionsForNodeType_ differ by one letter. Sorting puts
        /// the PermissionList_, PermissionListControl_ and Permissions_ keys between them.
        /// </summary>
        internal static string PermissionForNodeType_ExceptionInvalidArguments {
            get {
                return ResourceManager.GetString("PermissionForNodeType_ExceptionInvalidArguments", resourceCulture);
            }
        }
        
        internal static string PermissionForNodeType_ExceptionInvalidPermission {
            get {
                return ResourceManager.GetString("PermissionForNodeType_ExceptionInvalidPermission", resourceCulture);
            }
        }
        
        internal static string PermissionList_ExceptionReadOnlyPermission {
            get {
                return ResourceManager.GetString("PermissionList_ExceptionReadOnlyPermission", resourceCulture);
            }
        }
        
        internal static string PermissionListControl_CheckboxGroupPermissionOverride {
            get {
                return ResourceManager.GetString("PermissionListControl_CheckboxGroupPermissionOverride", resourceCulture);
            }
        }
        
        internal static string Permissions_TargetFolderAccessDenied {
            get {
                return ResourceManager.GetString("Permissions_TargetFolderAccessDenied", resourceCulture);
            }
        }
        
        internal static string PermissionsForNodeType_ExceptionNodeTypeMismatch {
            get {
                return ResourceManager.GetString("PermissionsForNodeType_ExceptionNodeTypeMismatch", resourceCulture);
            }
        }
        
        internal static string PermissionsForNodeType_ExceptionUnhandledNodeType {
            get {
                return ResourceManager.GetString("PermissionsForNodeType_ExceptionUnhandledNodeType", resourceCulture);
            }
        }
        
        /// <summary>
        /// Advanced and Simple are two separate entries. Choosing a permission model is not done
        /// here.
        /// </summary>
        internal static string PermissionType_Advanced {
            get {
                return ResourceManager.GetString("PermissionType_Advanced", resourceCulture);
            }
        }
        
        internal static string PermissionType_Simple {
            get {
                return ResourceManager.GetString("PermissionType_Simple", resourceCulture);
            }
        }
        
        /// <summary>
        /// The PlaybackButton_ keys spell Tooltip with a lowercase t, while TimelineControls_ uses
        /// ToolTip. The lookup treats those spellings as different keys.
        /// </summary>
        internal static string PlaybackButton_TooltipLabelFastForward {
            get {
                return ResourceManager.GetString("PlaybackButton_TooltipLabelFastForward", resourceCulture);
            }
        }
        
        internal static string PlaybackButton_TooltipLabelFrameStepForward {
            get {
                return ResourceManager.GetString("PlaybackButton_TooltipLabelFrameStepForward", resourceCulture);
            }
        }
        
        internal static string PlaybackButton_TooltipLabelFrameStepReverse {
            get {
                return ResourceManager.GetString("PlaybackButton_TooltipLabelFrameStepReverse", resourceCulture);
            }
        }
        
        internal static string PlaybackButton_TooltipLabelPause {
            get {
                return ResourceManager.GetString("PlaybackButton_TooltipLabelPause", resourceCulture);
            }
        }
        
        internal static string PlaybackButton_TooltipLabelPlay {
            get {
                return ResourceManager.GetString("PlaybackButton_TooltipLabelPlay", resourceCulture);
            }
        }
        
        internal static string PlaybackButton_TooltipLabelRecord {
            get {
                return ResourceManager.GetString("PlaybackButton_TooltipLabelRecord", resourceCulture);
            }
        }
        
        internal static string PlaybackButton_TooltipLabelRewind {
            get {
                return ResourceManager.GetString("PlaybackButton_TooltipLabelRewind", resourceCulture);
            }
        }
        
        /// <summary>
        /// The PlaybackControls_ keys hold stream and bandwidth combo-box texts plus three labels.
        /// High and Low bandwidth are separate entries.
        /// </summary>
        internal static string PlaybackControls_ComboboxItemAlternateStream {
            get {
                return ResourceManager.GetString("PlaybackControls_ComboboxItemAlternateStream", resourceCulture);
            }
        }
        
        internal static string PlaybackControls_ComboboxItemBandwidthHigh {
            get {
                return ResourceManager.GetString("PlaybackControls_ComboboxItemBandwidthHigh", resourceCulture);
            }
        }
        
        internal static string PlaybackControls_ComboboxItemBandwidthLow {
            get {
                return ResourceManager.GetString("PlaybackControls_ComboboxItemBandwidthLow", resourceCulture);
            }
        }
        
        internal static string PlaybackControls_ComboboxItemPrimaryStream {
            get {
                return ResourceManager.GetString("PlaybackControls_ComboboxItemPrimaryStream", resourceCulture);
            }
        }
        
        internal static string PlaybackControls_LabelBandwidth {
            get {
                return ResourceManager.GetString("PlaybackControls_LabelBandwidth", resourceCulture);
            }
        }
        
        internal static string PlaybackControls_LabelSpeed {
            get {
                return ResourceManager.GetString("PlaybackControls_LabelSpeed", resourceCulture);
            }
        }
        
        internal static string PlaybackControls_LabelStream {
            get {
                return ResourceManager.GetString("PlaybackControls_LabelStream", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key in the next property spells Occured. Caption and body are separate lookups.
        /// </summary>
        internal static string Program_MessageBoxUnexpectedErrorCaption {
            get {
                return ResourceManager.GetString("Program_MessageBoxUnexpectedErrorCaption", resourceCulture);
            }
        }
        
        internal static string Program_MessageBoxUnexpectedErrorOccuredBody {
            get {
                return ResourceManager.GetString("Program_MessageBoxUnexpectedErrorOccuredBody", resourceCulture);
            }
        }
        
        /// <summary>
        /// The RepairDefaultSettingsDialog_ keys include four Invalid messages and five LabelDevice
        /// entries. No address, mask or server value is checked here.
        /// </summary>
        internal static string RepairDefaultSettingsDialog_ButtonAccept {
            get {
                return ResourceManager.GetString("RepairDefaultSettingsDialog_ButtonAccept", resourceCulture);
            }
        }
        
        internal static string RepairDefaultSettingsDialog_ButtonCancel {
            get {
                return ResourceManager.GetString("RepairDefaultSettingsDialog_ButtonCancel", resourceCulture);
            }
        }
        
        internal static string RepairDefaultSettingsDialog_FormTitle {
            get {
                return ResourceManager.GetString("RepairDefaultSettingsDialog_FormTitle", resourceCulture);
            }
        }
        
        internal static string RepairDefaultSettingsDialog_InvalidAddress {
            get {
                return ResourceManager.GetString("RepairDefaultSettingsDialog_InvalidAddress", resourceCulture);
            }
        }
        
        internal static string RepairDefaultSettingsDialog_InvalidGateway {
            get {
                return ResourceManager.GetString("RepairDefaultSettingsDialog_InvalidGateway", resourceCulture);
            }
        }
        
        internal static string RepairDefaultSettingsDialog_InvalidNTPServer {
            get {
                return ResourceManager.GetString("RepairDefaultSettingsDialog_InvalidNTPServer", resourceCulture);
            }
        }
        
        internal static string RepairDefaultSettingsDialog_InvalidSubnetMask {
            get {
                return ResourceManager.GetString("RepairDefaultSettingsDialog_InvalidSubnetMask", resourceCulture);
            }
        }
        
        internal static string RepairDefaultSettingsDialog_LabelDeviceAddress {
            get {
                return ResourceManager.GetString("RepairDefaultSettingsDialog_LabelDeviceAddress", resourceCulture);
            }
        }
        
        internal static string RepairDefaultSettingsDialog_LabelDeviceGateway {
            get {
                return ResourceManager.GetString("RepairDefaultSettingsDialog_LabelDeviceGateway", resourceCulture);
            }
        }
        
        internal static string RepairDefaultSettingsDialog_LabelDeviceNTPServer {
            get {
                return ResourceManager.GetString("RepairDefaultSettingsDialog_LabelDeviceNTPServer", resourceCulture);
            }
        }
        
        internal static string RepairDefaultSettingsDialog_LabelDevicePort {
            get {
                return ResourceManager.GetString("RepairDefaultSettingsDialog_LabelDevicePort", resourceCulture);
            }
        }
        
        internal static string RepairDefaultSettingsDialog_LabelDeviceSubnetMask {
            get {
                return ResourceManager.GetString("RepairDefaultSettingsDialog_LabelDeviceSubnetMask", resourceCulture);
            }
        }
        
        /// <summary>
        /// RepairDeviceDialog_ and RepairDeviceDialogOption_ are different prefixes. The Header key
        /// sorts after the Option keys because the underscore precedes letters.
        /// </summary>
        internal static string RepairDeviceDialog_Msg {
            get {
                return ResourceManager.GetString("RepairDeviceDialog_Msg", resourceCulture);
            }
        }
        
        internal static string RepairDeviceDialog_OptionLastKnownConfig {
            get {
                return ResourceManager.GetString("RepairDeviceDialog_OptionLastKnownConfig", resourceCulture);
            }
        }
        
        internal static string RepairDeviceDialog_OptionRestoreDefaults {
            get {
                return ResourceManager.GetString("RepairDeviceDialog_OptionRestoreDefaults", resourceCulture);
            }
        }
        
        internal static string RepairDeviceDialogOption_Header {
            get {
                return ResourceManager.GetString("RepairDeviceDialogOption_Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// The RepairDeviceSettingsDialog_ keys include MsgVOSDown entries. The letters in those
        /// keys are taken as written and need no interpretation to be looked up.
        /// </summary>
        internal static string RepairDeviceSettingsDialog_ConfirmDesc {
            get {
                return ResourceManager.GetString("RepairDeviceSettingsDialog_ConfirmDesc", resourceCulture);
            }
        }
        
        internal static string RepairDeviceSettingsDialog_ConfirmLabel {
            get {
                return ResourceManager.GetString("RepairDeviceSettingsDialog_ConfirmLabel", resourceCulture);
            }
        }
        
        internal static string RepairDeviceSettingsDialog_MsgRebootFailedCaption {
            get {
                return ResourceManager.GetString("RepairDeviceSettingsDialog_MsgRebootFailedCaption", resourceCulture);
            }
        }
        
        internal static string RepairDeviceSettingsDialog_MsgRebootFailedDesc {
            get {
                return ResourceManager.GetString("RepairDeviceSettingsDialog_MsgRebootFailedDesc", resourceCulture);
            }
        }
        
        internal static string RepairDeviceSettingsDialog_MsgVOSDownCaption {
            get {
                return ResourceManager.GetString("RepairDeviceSettingsDialog_MsgVOSDownCaption", resourceCulture);
            }
        }
        
        internal static string RepairDeviceSettingsDialog_MsgVOSDownDesc {
            get {
                return ResourceManager.GetString("RepairDeviceSettingsDialog_MsgVOSDownDesc", resourceCulture);
            }
        }
        
        /// <summary>
        /// The only ScheduledTask_ key. It returns a fixed reason text.
        /// </summary>
        internal static string ScheduledTask_FailureReasonDeviceNotFound {
            get {
                return ResourceManager.GetString("ScheduledTask_FailureReasonDeviceNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Search_ keys include column headings, validation messages and status-bar messages.
        /// Each is an independent entry.
        /// </summary>
        internal static string Search_ButtonSearch {
            get {
                return ResourceManager.GetString("Search_ButtonSearch", resourceCulture);
            }
        }
        
        internal static string Search_CheckBoxAndColumnHeaderText {
            get {
                return ResourceManager.GetString("Search_CheckBoxAndColumnHeaderText", resourceCulture);
            }
        }
        
        internal static string Search_ColumnEndTimeHeaderText {
            get {
                return ResourceManager.GetString("Search_ColumnEndTimeHeaderText", resourceCulture);
            }
        }
        
        internal static string Search_ColumnStartTimeHeaderText {
            get {
                return ResourceManager.GetString("Search_ColumnStartTimeHeaderText", resourceCulture);
            }
        }
        
        internal static string Search_ColumnType {
            get {
                return ResourceManager.GetString("Search_ColumnType", resourceCulture);
            }
        }
        
        internal static string Search_EndTime {
            get {
                return ResourceManager.GetString("Search_EndTime", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the message only. No start or end time is compared in this class.
        /// </summary>
        internal static string Search_EndTimeShouldBeGreaterStartTimeError {
            get {
                return ResourceManager.GetString("Search_EndTimeShouldBeGreaterStartTimeError", resourceCulture);
            }
        }
        
        internal static string Search_ErrorMissingSearchText {
            get {
                return ResourceManager.GetString("Search_ErrorMissingSearchText", resourceCulture);
            }
        }
        
        internal static string Search_Event {
            get {
                return ResourceManager.GetString("Search_Event", resourceCulture);
            }
        }
        
        internal static string Search_GroupBoxSearchBy {
            get {
                return ResourceManager.GetString("Search_GroupBoxSearchBy", resourceCulture);
            }
        }
        
        internal static string Search_MessageBoxCameraNotSelectedBody {
            get {
                return ResourceManager.GetString("Search_MessageBoxCameraNotSelectedBody", resourceCulture);
            }
        }
        
        internal static string Search_MessageBoxCameraNotSelectedCaption {
            get {
                return ResourceManager.GetString("Search_MessageBoxCameraNotSelectedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// RegionOfInterest, CameraNotSelected and SearchTypeNotSelected each have their own body
        /// and caption. That makes six separate lookups.
        /// </summary>
        internal static string Search_MessageBoxRegionOfInterestNotSelectedBody {
            get {
                return ResourceManager.GetString("Search_MessageBoxRegionOfInterestNotSelectedBody", resourceCulture);
            }
        }
        
        internal static string Search_MessageBoxRegionOfInterestNotSelectedCaption {
            get {
                return ResourceManager.GetString("Search_MessageBoxRegionOfInterestNotSelectedCaption", resourceCulture);
            }
        }
        
        internal static string Search_MessageBoxSearchTypeNotSelectedBody {
            get {
                return ResourceManager.GetString("Search_MessageBoxSearchTypeNotSelectedBody", resourceCulture);
            }
        }
        
        internal static string Search_MessageBoxSearchTypeNotSelectedCaption {
            get {
                return ResourceManager.GetString("Search_MessageBoxSearchTypeNotSelectedCaption", resourceCulture);
            }
        }
        
        internal static string Search_SelectDateTime {
            get {
                return ResourceManager.GetString("Search_SelectDateTime", resourceCulture);
            }
        }
        
        internal static string Search_StartTime {
            get {
                return ResourceManager.GetString("Search_StartTime", resourceCulture);
            }
        }
        
        internal static string Search_StatusBarMessageNoResults {
            get {
                return ResourceManager.GetString("Search_StatusBarMessageNoResults", resourceCulture);
            }
        }
        
        internal static string Search_StatusBarMessagePleaseWait {
            get {
                return ResourceManager.GetString("Search_StatusBarMessagePleaseWait", resourceCulture);
            }
        }
        
        internal static string Search_StatusBarMessageSearchCanceled {
            get {
                return ResourceManager.GetString("Search_StatusBarMessageSearchCanceled", resourceCulture);
            }
        }
        
        internal static string Search_StatusBarMessageSearchCompleted {
            get {
                return ResourceManager.GetString("Search_StatusBarMessageSearchCompleted", resourceCulture);
            }
        }
        
        internal static string Search_StatusBarMessageSearchFailed {
            get {
                return ResourceManager.GetString("Search_StatusBarMessageSearchFailed", resourceCulture);
            }
        }
        
        /// <summary>
        /// The StatusBar_ keys mix ToolTip and Tooltip casing, as in
        /// StatusBar_TooltipBitmapServices next to StatusBar_ToolTipBitmapOneUnacknowledgedItem.
        /// Each literal must match its entry exactly.
        /// </summary>
        internal static string StatusBar_ToolTipBitmapOneUnacknowledgedItem {
            get {
                return ResourceManager.GetString("StatusBar_ToolTipBitmapOneUnacknowledgedItem", resourceCulture);
            }
        }
        
        internal static string StatusBar_TooltipBitmapServices {
            get {
                return ResourceManager.GetString("StatusBar_TooltipBitmapServices", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key spells Unacknowleged, while the singular key above spells Unacknowledged. Both
        /// spellings must stay as the table holds them.
        /// </summary>
        internal static string StatusBar_ToolTipBitmapUnacknowlegedItems {
            get {
                return ResourceManager.GetString("StatusBar_ToolTipBitmapUnacknowlegedItems", resourceCulture);
            }
        }
        
        internal static string StatusBar_ToolTipLabelUsername {
            get {
                return ResourceManager.GetString("StatusBar_ToolTipLabelUsername", resourceCulture);
            }
        }
        
        internal static string StatusBar_ToolTipPictureBoxCpu {
            get {
                return ResourceManager.GetString("StatusBar_ToolTipPictureBoxCpu", resourceCulture);
            }
        }
        
        internal static string StatusBar_ToolTipPictureBoxHelp {
            get {
                return ResourceManager.GetString("StatusBar_ToolTipPictureBoxHelp", resourceCulture);
            }
        }
        
        internal static string StatusBar_ToolTipPictureBoxNetwork {
            get {
                return ResourceManager.GetString("StatusBar_ToolTipPictureBoxNetwork", resourceCulture);
            }
        }
        
        internal static string StatusBar_ToolTipPictureBoxNotifier {
            get {
                return ResourceManager.GetString("StatusBar_ToolTipPictureBoxNotifier", resourceCulture);
            }
        }
        
        internal static string StatusBar_ToolTipPictureBoxServices {
            get {
                return ResourceManager.GetString("StatusBar_ToolTipPictureBoxServices", resourceCulture);
            }
        }
        
        internal static string StatusBar_ToolTipPictureBoxSettings {
            get {
                return ResourceManager.GetString("StatusBar_ToolTipPictureBoxSettings", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TaskPanel_ keys hold separate singular and plural entries, such as Hour and Hours.
        /// No pluralization happens here, so choosing a form for a count such as 1 or 2 occurs
        /// wherever the properties are read.
        /// </summary>
        internal static string TaskPanel_Day {
            get {
                return ResourceManager.GetString("TaskPanel_Day", resourceCulture);
            }
        }
        
        /// <summary>
        /// FormatSecond and FormatSeconds come back unformatted. Any value is inserted by the
        /// caller, not by this property.
        /// </summary>
        internal static string TaskPanel_FormatSecond {
            get {
                return ResourceManager.GetString("TaskPanel_FormatSecond", resourceCulture);
            }
        }
        
        internal static string TaskPanel_FormatSeconds {
            get {
                return ResourceManager.GetString("TaskPanel_FormatSeconds", resourceCulture);
            }
        }
        
        internal static string TaskPanel_Hour {
            get {
                return ResourceManager.GetString("TaskPanel_Hour", resourceCulture);
            }
        }
        
        internal static string TaskPanel_Hours {
            get {
                return ResourceManager.GetString("TaskPanel_Hours", resourceCulture);
            }
        }
        
        internal static string TaskPanel_LabelTitle {
            get {
                return ResourceManager.GetString("TaskPanel_LabelTitle", resourceCulture);
            }
        }
        
        internal static string TaskPanel_Minute {
            get {
                return ResourceManager.GetString("TaskPanel_Minute", resourceCulture);
            }
        }
        
        internal static string TaskPanel_Minutes {
            get {
                return ResourceManager.GetString("TaskPanel_Minutes", resourceCulture);
            }
        }
        
        internal static string TaskPanel_ToolTipLabelRemoveAllTasks {
            get {
                return ResourceManager.GetString("TaskPanel_ToolTipLabelRemoveAllTasks", resourceCulture);
            }
        }
        
        /// <summary>
        /// Cancelled and CancelRequested are two entries with independent translations.
        /// </summary>
        internal static string TaskPanel_ToolTipTaskItemCancelled {
            get {
                return ResourceManager.GetString("TaskPanel_ToolTipTaskItemCancelled", resourceCulture);
            }
        }
        
        internal static string TaskPanel_ToolTipTaskItemCancelRequested {
            get {
                return ResourceManager.GetString("TaskPanel_ToolTipTaskItemCancelRequested", resourceCulture);
            }
        }
        
        internal static string TaskPanel_ToolTipTaskItemCompletedOn {
            get {
                return ResourceManager.GetString("TaskPanel_ToolTipTaskItemCompletedOn", resourceCulture);
            }
        }
        
        internal static string TaskPanel_ToolTipTaskItemRanOnMachine {
            get {
                return ResourceManager.GetString("TaskPanel_ToolTipTaskItemRanOnMachine", resourceCulture);
            }
        }
        
        internal static string TaskPanel_ToolTipTaskItemRunningOnMachine {
            get {
                return ResourceManager.GetString("TaskPanel_ToolTipTaskItemRunningOnMachine", resourceCulture);
            }
        }
        
        internal static string TaskPanel_ToolTipTaskItemTotalDuration {
            get {
                return ResourceManager.GetString("TaskPanel_ToolTipTaskItemTotalDuration", resourceCulture);
            }
        }
        
        internal static string TaskPanel_ToolTipTaskItemWaitingForAnotherTask {
            get {
                return ResourceManager.GetString("TaskPanel_ToolTipTaskItemWaitingForAnotherTask", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TimelineControls_ keys are mostly tooltips. TimelineControls_CheckBoxSelectAll and
        /// TimelineControls_ToolTipCheckBoxSelectAllVideoTiles are distinct entries.
        /// </summary>
        internal static string TimelineControls_CheckBoxSelectAll {
            get {
                return ResourceManager.GetString("TimelineControls_CheckBoxSelectAll", resourceCulture);
            }
        }
        
        internal static string TimelineControls_ToolTipButtonPtz {
            get {
                return ResourceManager.GetString("TimelineControls_ToolTipButtonPtz", resourceCulture);
            }
        }
        
        internal static string TimelineControls_ToolTipButtonSaveSnapshotInCollector {
            get {
                return ResourceManager.GetString("TimelineControls_ToolTipButtonSaveSnapshotInCollector", resourceCulture);
            }
        }
        
        internal static string TimelineControls_ToolTipButtonSaveVideoClipInCollector {
            get {
                return ResourceManager.GetString("TimelineControls_ToolTipButtonSaveVideoClipInCollector", resourceCulture);
            }
        }
        
        internal static string TimelineControls_ToolTipButtonSwitchToLiveMode {
            get {
                return ResourceManager.GetString("TimelineControls_ToolTipButtonSwitchToLiveMode", resourceCulture);
            }
        }
        
        internal static string TimelineControls_ToolTipButtonSwitchToPlaybackMode {
            get {
                return ResourceManager.GetString("TimelineControls_ToolTipButtonSwitchToPlaybackMode", resourceCulture);
            }
        }
        
        internal static string TimelineControls_ToolTipButtonZoomIn {
            get {
                return ResourceManager.GetString("TimelineControls_ToolTipButtonZoomIn", resourceCulture);
            }
        }
        
        internal static string TimelineControls_ToolTipButtonZoomOut {
            get {
                return ResourceManager.GetString("TimelineControls_ToolTipButtonZoomOut", resourceCulture);
            }
        }
        
        internal static string TimelineControls_ToolTipCenterTimeline {
            get {
                return ResourceManager.GetString("TimelineControls_ToolTipCenterTimeline", resourceCulture);
            }
        }
        
        internal static string TimelineControls_ToolTipCheckBoxSelectAllVideoTiles {
            get {
                return ResourceManager.GetString("TimelineControls_ToolTipCheckBoxSelectAllVideoTiles", resourceCulture);
            }
        }
        
        internal static string TimelineControls_ToolTipGoToTime {
            get {
                return ResourceManager.GetString("TimelineControls_ToolTipGoToTime", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TimelinePanel_ keys Live, Playback and Video are separate from the TimelineControls_
        /// switch-mode tooltips.
        /// </summary>
        internal static string TimelinePanel_Live {
            get {
                return ResourceManager.GetString("TimelinePanel_Live", resourceCulture);
            }
        }
        
        internal static string TimelinePanel_NoTimePeriodSelected {
            get {
                return ResourceManager.GetString("TimelinePanel_NoTimePeriodSelected", resourceCulture);
            }
        }
        
        internal static string TimelinePanel_Playback {
            get {
                return ResourceManager.GetString("TimelinePanel_Playback", resourceCulture);
            }
        }
        
        internal static string TimelinePanel_Video {
            get {
                return ResourceManager.GetString("TimelinePanel_Video", resourceCulture);
            }
        }
        
        /// <summary>
        /// The UserDetails_ keys include Active and Inactive as two entries, plus Invalid messages
        /// for email, first name and last name. No field is validated here.
        /// </summary>
        internal static string UserDetails_Active {
            get {
                return ResourceManager.GetString("UserDetails_Active", resourceCulture);
            }
        }
        
        internal static string UserDetails_Comments {
            get {
                return ResourceManager.GetString("UserDetails_Comments", resourceCulture);
            }
        }
        
        internal static string UserDetails_Email {
            get {
                return ResourceManager.GetString("UserDetails_Email", resourceCulture);
            }
        }
        
        internal static string UserDetails_FirstName {
            get {
                return ResourceManager.GetString("UserDetails_FirstName", resourceCulture);
            }
        }
        
        internal static string UserDetails_Inactive {
            get {
                return ResourceManager.GetString("UserDetails_Inactive", resourceCulture);
            }
        }
        
        internal static string UserDetails_InvalidEmail {
            get {
                return ResourceManager.GetString("UserDetails_InvalidEmail", resourceCulture);
            }
        }
        
        internal static string UserDetails_InvalidFirstName {
            get {
                return ResourceManager.GetString("UserDetails_InvalidFirstName", resourceCulture);
            }
        }
        
        internal static string UserDetails_InvalidLastName {
            get {
                return ResourceManager.GetString("UserDetails_InvalidLastName", resourceCulture);
            }
        }
        
        internal static string UserDetails_LabelPhone {
            get {
                return ResourceManager.GetString("UserDetails_LabelPhone", resourceCulture);
            }
        }
        
        internal static string UserDetails_LabelPhoneExt {
            get {
                return ResourceManager.GetString("UserDetails_LabelPhoneExt", resourceCulture);
            }
        }
        
        internal static string UserDetails_LabelUserNameText {
            get {
                return ResourceManager.GetString("UserDetails_LabelUserNameText", resourceCulture);
            }
        }
        
        internal static string UserDetails_LabelUserStatus {
            get {
                return ResourceManager.GetString("UserDetails_LabelUserStatus", resourceCulture);
            }
        }
        
        internal static string UserDetails_LastName {
            get {
                return ResourceManager.GetString("UserDetails_LastName", resourceCulture);
            }
        }
        
        internal static string UserDetails_MessageBoxPasswordRecycleExceptionBody {
            get {
                return ResourceManager.GetString("UserDetails_MessageBoxPasswordRecycleExceptionBody", resourceCulture);
            }
        }
        
        /// <summary>
        /// UnableToResetAccount, ResetAccount and ResetAccountSuccess are three independent keys.
        /// </summary>
        internal static string UserDetails_MessageBoxUnableToResetAccount {
            get {
                return ResourceManager.GetString("UserDetails_MessageBoxUnableToResetAccount", resourceCulture);
            }
        }
        
        internal static string UserDetails_ResetAccount {
            get {
                return ResourceManager.GetString("UserDetails_ResetAccount", resourceCulture);
            }
        }
        
        internal static string UserDetails_ResetAccountSuccess {
            get {
                return ResourceManager.GetString("UserDetails_ResetAccountSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        /// The UserPermissions_ and UserPermissionsEditor_ prefixes differ. Their entries are
        /// unrelated for lookup.
        /// </summary>
        internal static string UserPermissions_EffectivePriority {
            get {
                return ResourceManager.GetString("UserPermissions_EffectivePriority", resourceCulture);
            }
        }
        
        internal static string UserPermissionsEditor_ExceptionNoOverrideSupport {
            get {
                return ResourceManager.GetString("UserPermissionsEditor_ExceptionNoOverrideSupport", resourceCulture);
            }
        }
        
        internal static string UserPermissionsEditor_ExceptionUnexpected {
            get {
                return ResourceManager.GetString("UserPermissionsEditor_ExceptionUnexpected", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ViewerGridLayout_ keys include MaxCpuUsageLimit and MaxCpuUsageLimitReached as two
        /// entries. No usage is measured here.
        /// </summary>
        internal static string ViewerGridLayout_ClosingVideoTile {
            get {
                return ResourceManager.GetString("ViewerGridLayout_ClosingVideoTile", resourceCulture);
            }
        }
        
        internal static string ViewerGridLayout_MaxCpuUsageLimit {
            get {
                return ResourceManager.GetString("ViewerGridLayout_MaxCpuUsageLimit", resourceCulture);
            }
        }
        
        internal static string ViewerGridLayout_MaxCpuUsageLimitReached {
            get {
                return ResourceManager.GetString("ViewerGridLayout_MaxCpuUsageLimitReached", resourceCulture);
            }
        }
        
        internal static string ViewerGridLayout_MaxVideo {
            get {
                return ResourceManager.GetString("ViewerGridLayout_MaxVideo", resourceCulture);
            }
        }
        
        internal static string ViewerGridLayout_UnableToOpenVideoPlayer {
            get {
                return ResourceManager.GetString("ViewerGridLayout_UnableToOpenVideoPlayer", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ViewerPanel_ keys include grid layouts from 1x1 to 5x5. Each size is a fixed key, so
        /// a size beyond these needs its own entry and property.
        /// </summary>
        internal static string ViewerPanel_Caption {
            get {
                return ResourceManager.GetString("ViewerPanel_Caption", resourceCulture);
            }
        }
        
        internal static string ViewerPanel_LayoutModeNotFound {
            get {
                return ResourceManager.GetString("ViewerPanel_LayoutModeNotFound", resourceCulture);
            }
        }
        
        internal static string ViewerPanel_NotSupported {
            get {
                return ResourceManager.GetString("ViewerPanel_NotSupported", resourceCulture);
            }
        }
        
        internal static string ViewerPanel_ToggleSingleViewAndNormal {
            get {
                return ResourceManager.GetString("ViewerPanel_ToggleSingleViewAndNormal", resourceCulture);
            }
        }
        
        internal static string ViewerPanel_ToolStripMenuItemCustomLayout {
            get {
                return ResourceManager.GetString("ViewerPanel_ToolStripMenuItemCustomLayout", resourceCulture);
            }
        }
        
        /// <summary>
        /// Grid1x1 through Grid5x5 differ only in their digits. Each reads its own entry and
        /// nothing is computed from the numbers.
        /// </summary>
        internal static string ViewerPanel_ToolStripMenuItemGrid1x1 {
            get {
                return ResourceManager.GetString("ViewerPanel_ToolStripMenuItemGrid1x1", resourceCulture);
            }
        }
        
        internal static string ViewerPanel_ToolStripMenuItemGrid2x2 {
            get {
                return ResourceManager.GetString("ViewerPanel_ToolStripMenuItemGrid2x2", resourceCulture);
            }
        }
        
        internal static string ViewerPanel_ToolStripMenuItemGrid3x3 {
            get {
                return ResourceManager.GetString("ViewerPanel_ToolStripMenuItemGrid3x3", resourceCulture);
            }
        }
        
        internal static string ViewerPanel_ToolStripMenuItemGrid4x4 {
            get {
                return ResourceManager.GetString("ViewerPanel_ToolStripMenuItemGrid4x4", resourceCulture);
            }
        }
        
        internal static string ViewerPanel_ToolStripMenuItemGrid5x5 {
            get {
                return ResourceManager.GetString("ViewerPanel_ToolStripMenuItemGrid5x5", resourceCulture);
            }
        }
        
        internal static string ViewerPanel_ToolStripMenuItemSaveCustomView {
            get {
                return ResourceManager.GetString("ViewerPanel_ToolStripMenuItemSaveCustomView", resourceCulture);
            }
        }
        
        internal static string ViewerPanel_Tooltip {
            get {
                return ResourceManager.GetString("ViewerPanel_Tooltip", resourceCulture);
            }
        }
        
        internal static string ViewerPanel_TooltipToggleMaximizeViewAndNormal {
            get {
                return ResourceManager.GetString("ViewerPanel_TooltipToggleMaximizeViewAndNormal", resourceCulture);
            }
        }
        
        internal static string ViewerPanel_ViewCustomTileLayout {
            get {
                return ResourceManager.GetString("ViewerPanel_ViewCustomTileLayout", resourceCulture);
            }
        }
        
        internal static string ViewerPanel_ViewerText {
            get {
                return ResourceManager.GetString("ViewerPanel_ViewerText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ViewerPanelCustomView_ keys hold loading, loaded and error texts as separate
        /// entries.
        /// </summary>
        internal static string ViewerPanelCustomView_CustomView {
            get {
                return ResourceManager.GetString("ViewerPanelCustomView_CustomView", resourceCulture);
            }
        }
        
        internal static string ViewerPanelCustomView_ErrorText {
            get {
                return ResourceManager.GetString("ViewerPanelCustomView_ErrorText", resourceCulture);
            }
        }
        
        internal static string ViewerPanelCustomView_LoadedCustomView {
            get {
                return ResourceManager.GetString("ViewerPanelCustomView_LoadedCustomView", resourceCulture);
            }
        }
        
        internal static string ViewerPanelCustomView_LoadingCustomView {
            get {
                return ResourceManager.GetString("ViewerPanelCustomView_LoadingCustomView", resourceCulture);
            }
        }
        
        internal static string ViewerPanelCustomView_UnhandledCustomViewAction {
            get {
                return ResourceManager.GetString("ViewerPanelCustomView_UnhandledCustomViewAction", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ViewerPanelMenuHandlers_ keys include two not-unique messages under different keys,
        /// one for saving and one for renaming.
        /// </summary>
        internal static string ViewerPanelMenuHandlers_MessageBoxConfirmCloseAllBody {
            get {
                return ResourceManager.GetString("ViewerPanelMenuHandlers_MessageBoxConfirmCloseAllBody", resourceCulture);
            }
        }
        
        internal static string ViewerPanelMenuHandlers_MessageBoxConfirmRemoveBody {
            get {
                return ResourceManager.GetString("ViewerPanelMenuHandlers_MessageBoxConfirmRemoveBody", resourceCulture);
            }
        }
        
        internal static string ViewerPanelMenuHandlers_MessageBoxCustomViewCaption {
            get {
                return ResourceManager.GetString("ViewerPanelMenuHandlers_MessageBoxCustomViewCaption", resourceCulture);
            }
        }
        
        internal static string ViewerPanelMenuHandlers_MessageBoxViewIsNotUniqueBody {
            get {
                return ResourceManager.GetString("ViewerPanelMenuHandlers_MessageBoxViewIsNotUniqueBody", resourceCulture);
            }
        }
        
        internal static string ViewerPanelMenuHandlers_MessageBoxViewNotRenamedBecauseNotUniqueBody {
            get {
                return ResourceManager.GetString("ViewerPanelMenuHandlers_MessageBoxViewNotRenamedBecauseNotUniqueBody", resourceCulture);
            }
        }
        
        internal static string ViewerPanelMenuHandlers_StatusBarMessageCustomViewSaved {
            get {
                return ResourceManager.GetString("ViewerPanelMenuHandlers_StatusBarMessageCustomViewSaved", resourceCulture);
            }
        }
        
        internal static string ViewerPanelMenuHandlers_StatusBarMessageSaveCustomViewError {
            get {
                return ResourceManager.GetString("ViewerPanelMenuHandlers_StatusBarMessageSaveCustomViewError", resourceCulture);
            }
        }
        
        internal static string ViewerPanelMenuHandlers_StatusBarMessageSavingCustomView {
            get {
                return ResourceManager.GetString("ViewerPanelMenuHandlers_StatusBarMessageSavingCustomView", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last key in the class. Like every other property, it returns null if the table lacks
        /// the entry and the stored text otherwise.
        /// </summary>
        internal static string WindowsServiceBase_ExceptionWorkerNotDefined {
            get {
                return ResourceManager.GetString("WindowsServiceBase_ExceptionWorkerNotDefined", resourceCulture);
            }
        }
    }
}
