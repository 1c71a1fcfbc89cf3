/*
 * Declares the managed entry points into two native libraries: HalSvrDriver.dll for connections,
 * events, configuration, gap maps, PTZ, thumbnails, outputs and statistics, and VideoRenderer.dll
 * for decoding, rendering, recording and file playback of RTP video. Most driver calls return an
 * int status and report their outcome either through a marshaled callback delegate or through a
 * ref out-parameter, depending on the Boolean useCallback flag they take. The two managed helpers,
 * CallGetConfig2 and CallChangePassword, pass a null delegate with useCallback false and treat a
 * negative return as failure. Renderer calls all take the IntPtr handle type that
 * CreateVideoRenderer returns.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Elrevex {
    public static class SvrInterop {
        /// <summary>
        /// A bare file name with no directory, so the loader resolves it through the platform's
        /// normal DLL search order, such as the application folder, on the first call to any import
        /// below.
        /// </summary>
        private const string SVR_DLL_LOCATION = (@"HalSvrDriver.dll");

        #region DelegateDeclarations

        // Connect
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void ConnectionStatusCallbackDelegate(string status);

        // Events
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void EventStatusCallbackDelegate(string status);

        /// <summary>
        /// Shared by GetHistoricalEvents and SearchHistoricalEvents. Each invocation carries one
        /// chunk of event text together with an int status. When the native side keeps this
        /// function pointer past the call, the caller must keep the delegate instance referenced;
        /// otherwise the garbage collector can reclaim it while native code still holds the
        /// pointer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void HistoricalEventCallbackCallbackDelegate(string eventData, int status);

        // Capabilities
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void CapabilitiesStatusCallbackDelegate(string status, int channelId);

        // Config
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void ConfigStatusCallbackDelegate(string status, int channelId);

        /// <summary>
        /// Used by SetConfigInfo to report the outcome of a configuration write. The channel id
        /// comes back alongside the status text, so one handler can serve several channels.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void ConfigUpdateCallbackDelegate(string status, int channelId);

        // Gapmap
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void GapMapStatusCallbackDelegate(string data, uint count,int status);

        // PtzCaps
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void LnvrPtzCapsCallbackDelegate(string status, uint size);

        //Thumbnails
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void GetThumbnailBmpDelCallbackDelegate(IntPtr imageList, int status);

        /// <summary>
        /// Used by GetThumbnailBitmap. imageBuffer is native memory and imageSize is the number of
        /// bytes to read from it. To keep the image, copy it into a managed array, for example with
        /// Marshal.Copy(imageBuffer, bytes, 0, imageSize).
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void GetThumbnailDelCallbackDelegate(int channelId, int imageSize, IntPtr imageBuffer, string snapshotTime);

        /// <summary>
        /// Used by GetThumbnail, which writes the image to a path; the callback receives only
        /// status text, not image bytes.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
         public delegate void GetThumbnailFileDelCallbackDelegate(string status);

        //AddRemove
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void AddChannelDelCallbackDelegate(int channelId);

        /// <summary>
        /// Status callback for ActivateOutput. The single string parameter carries the whole
        /// result.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void ActivateOutputStatusCallbackDelegate(string activateoutputdStatus);

        /// <summary>
        /// Status callback for DeactivateOutput, with the same shape as the activate callback.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void DeactivateOutputStatusCallbackDelegate(string deactivateoutputdStatus);

        // Changepswd
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void ChangePasswordStatusCallbackDelegate(string status);

        //Statistics
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void StatisticsStatusCallbackDelegate(string statData, uint count);

        //GetDevice Status Information
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void GetDeviceStatusInfoDelegate(string statuData);

        #endregion #regionDelegateDeclarations

        #region structures

        /// <summary>
        /// With Pack = 8 on a 64-bit process, ChannelId sits at offset 0, four padding bytes
        /// follow, and the FrameTime pointer sits at offset 8, giving 16 bytes in total. In a
        /// 32-bit process the offsets are 0 and 4 and the size is 8. The native declaration has to
        /// match these offsets.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct LnvrThumbnailRequest {
            public int ChannelId;

            /// <summary>
            /// Marshaled as a pointer to a null-terminated ANSI copy of the string, not as inline
            /// characters.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string FrameTime;

            /// <summary>
            /// A struct constructor must assign every field before it returns, so both values are
            /// set here.
            /// </summary>
            public LnvrThumbnailRequest(int chnlId, string frameTime) {
                ChannelId = chnlId;
                FrameTime = frameTime;
            }
        }

        /// <summary>
        /// With Pack = 8 on 64-bit, the fields fall at offsets 0 (ImageSize), 8 (ImageBuffer), 16
        /// (ExportProgress), 20 (CameraNumber) and 24 (FrameTime), for 32 bytes in total. On 32-bit
        /// they fall at 0, 4, 8, 12 and 16, for 20 bytes, because the 2-byte CameraNumber is padded
        /// out to the next pointer boundary. FrameTime carries no MarshalAs attribute, so it uses
        /// the default string marshaling of a sequential struct, a pointer to an ANSI string.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct ExportSnapshotInfo {
            public uint ImageSize;
            public IntPtr ImageBuffer;
            public int ExportProgress;
            public Int16 CameraNumber;
            public string FrameTime;
        }

        /// <summary>
        /// SnapShot is a raw pointer paired with SnapshotsCount. Nothing here ties it to a managed
        /// array, so reading it means walking native memory by hand. On 64-bit the layout is 0, 8
        /// and 16, for 24 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct ExportSnapshotsInfoList {
            public int SnapshotsCount;
            public IntPtr SnapShot;
            public int ChannelId;
        }

        /// <summary>
        /// Passed by value to the first GetThumbnailsInRange overload. The native side receives
        /// only a pointer and a count, so requestCount must describe exactly what the caller placed
        /// at thumbnailRequest. This struct neither allocates nor frees that memory; the caller
        /// does both.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct LnvrThumbnailRequestList {
            public IntPtr thumbnailRequest;
            public int requestCount;
        }

        /// <summary>
        /// EndTime is declared before StartTime, so any code that reads this layout by position
        /// sees the end time first.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct SegmentData {
            public int ChannelId;
            public DateTime EndTime;
            public DateTime StartTime;
        }

        /// <summary>
        /// AlarmType is an enum field and marshals as its underlying integer type, so its size
        /// follows SvrNotificationType's base type.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct EventData {
            public SvrNotificationType AlarmType;
            public int ChannelId;
            public DateTime EventTime;
        }
        #endregion structures

        #region DLLMethods

        // LnvrInstance
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr InitializeLnvrInstance();
        /// <summary>
        /// Returns an int status like the other driver calls. Calls that take the destroyed pointer
        /// should not be made after this returns.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int DestroyLnvrInstance(IntPtr lnvrWrapperInstance);

        // Connect
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Connect(
                                         IntPtr connectionPointer,
                                         string ipAddress,
                                         string domain,
                                         string szUsername,
                                         string szPassword,
                                         ConnectionStatusCallbackDelegate connectStatus
                                        );
        /// <summary>
        /// Takes the same connection pointer that Connect was given.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Disconnect(IntPtr connectionPointer);

        // Events
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int SubScribeEvents(
                                                IntPtr connectionPointer,
                                                int channelId,
                                                UInt16 eventFlags,
                                                UInt16 thumbFlags,
                                                EventStatusCallbackDelegate eventStatus
                                                );
        /// <summary>
        /// Ends the live event delivery started for a channel. After this, the delegate passed to
        /// SubScribeEvents or GetFilteredLiveEvents is no longer expected to be driven for that
        /// channel.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int CancelEventsLive(IntPtr connectionPointer, int channelId);

        /// <summary>
        /// eventTypes is marshaled as a pointer to its first element, and a C pointer carries no
        /// length. eventTypeCount must therefore equal the number of entries to read. For example,
        /// a 3-element array sent with a count of 5 would make native code read past the data.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetFilteredLiveEvents(
                                                        IntPtr connectionPointer,
                                                        int channelId,
                                                        uint[] eventTypes,
                                                        int eventTypeCount,
                                                        uint eventClassMask, //eventClassMask
                                                        uint eventClasses,
                                                        EventStatusCallbackDelegate eventStatus);

        /// <summary>
        /// The start and end times travel as ANSI strings, so the string format is fixed by the
        /// native side, not by any managed type. Results arrive in pieces through the
        /// historical-event callback.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetHistoricalEvents(
                                                     IntPtr connectionPointer,
                                                     int channelId,
                                                     string startTime,
                                                     string endTime,
                                                     HistoricalEventCallbackCallbackDelegate eventData
                                                    );

        /// <summary>
        /// Searches across several channels in one request. count must match the length of the
        /// channelId array, for the same reason as eventTypeCount above.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int SearchHistoricalEvents(
                                                          IntPtr connectionPointer,
                                                          int[] channelId,
                                                          int count,
                                                          string startTime,
                                                          string endTime,
                                                          HistoricalEventCallbackCallbackDelegate eventData
                                                       );

        /// <summary>
        /// Takes only the connection pointer, so it cancels the search running on that connection
        /// rather than one for a particular channel.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int CancelEventsSearch(IntPtr connectionPointer);


        // Capabilities
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetCapabilities(
                                                 IntPtr connectionPointer,
                                                 string cameraType,
                                                 int channelId,
                                                 CapabilitiesStatusCallbackDelegate capsStatus,
                                                 ref IntPtr capabilitiesData,
                                                 Boolean useCallback
                                                );

        // Configuration
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetConfig(
                                           IntPtr connectionPointer,
                                           int channelId,
                                           ConfigStatusCallbackDelegate configStatus,
                                           ref IntPtr configData,
                                           Boolean useCallback
                                          );

        /// <summary>
        /// Same signature as GetConfig. When useCallback is false, the result comes back through
        /// configData as a native string pointer, which CallGetConfig2 relies on.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetConfig2(
                                           IntPtr connectionPointer,
                                           int channelId,
                                           ConfigStatusCallbackDelegate configStatus,
                                           ref IntPtr configData,
                                           Boolean useCallback
                                          );

        /// <summary>
        /// Runs GetConfig2 in its no-callback mode and turns the returned native buffer into a
        /// managed string. It returns null when the call reports failure or hands back no buffer. A
        /// return value of 0 counts as success, because only negative values are rejected.
        /// </summary>
        public static string CallGetConfig2(
                                           IntPtr connectionPointer,
                                           int channelId
                                          ) {
            // Starts at zero so the check that follows can tell whether native code actually wrote
            // a pointer.
            IntPtr resultBuffer = IntPtr.Zero;
            int result = GetConfig2(
                                               connectionPointer,
                                               channelId,
                                               null,
                                               ref resultBuffer,
                                               false
                                              );

            // A negative status means failure. The buffer is not inspected or freed on this path.
            if (result < 0) {
                return null;
            }

            // Covers a non-negative status that still produced no data. PtrToStringAnsi would
            // return null for a zero pointer anyway, but the FreeCoTaskMem call below is skipped
            // as well.
            if (resultBuffer == IntPtr.Zero) {
                return null;
            }

            // Reads single-byte characters up to the first null byte and copies them into a new
            // managed string. This has to happen before the buffer is freed.
            var returnString = Marshal.PtrToStringAnsi(resultBuffer);
            // Freeing with FreeCoTaskMem assumes the native side allocated this buffer from the
            // COM task allocator. The string was already copied out on the previous line, so
            // releasing the buffer here does not affect the value returned.
            Marshal.FreeCoTaskMem(resultBuffer);
            resultBuffer = IntPtr.Zero;

            return returnString;
        }
        /// <summary>
        /// xmlConfig is marshaled as an ANSI string. The Boolean parameters throughout these
        /// imports use default marshaling, which is a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int SetConfigInfo(
                                               IntPtr connectionPointer,
                                               int channelId,
                                               string xmlConfig,
                                               ConfigUpdateCallbackDelegate configUpdateStatus,
                                               Boolean userCallback
                                              );

        //Gapmap
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetGapMap(
                                           IntPtr driverInstance,
                                           int channelID,
                                           string startTime,
                                           string stopTime,
                                           int flags,
                                           GapMapStatusCallbackDelegate gapMapStatus
                                          );

        /// <summary>
        /// The multi-channel form of GetGapMap. channelCount must equal the channelIDs length.
        /// Results arrive through the same callback type, with a count and a status.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetGapMaps(
                                            IntPtr driverInstance,
                                            int[] channelIDs,
                                            int channelCount,
                                            string startTime,
                                            string stopTime,
                                            int flags,
                                            GapMapStatusCallbackDelegate gapMapStatus
                                           );

        //PTZ
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int IsPTZSupported(IntPtr driverInstance, int channelID, [MarshalAs(UnmanagedType.LPStr)] ref String ar);

        /// <summary>
        /// Reports PTZ capabilities through the size-carrying callback when useCallback is true.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int IsPTZSupportedOnCamera(IntPtr driverInstance, int cameraId, LnvrPtzCapsCallbackDelegate capsStatus, Boolean useCallback);

        /// <summary>
        /// U1 marshals access as a single byte. Because it is passed by ref, native code can write
        /// the result back into the caller's variable.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GotoPreset(IntPtr driverInstance, int channelID, int preset, [MarshalAs(UnmanagedType.U1)] ref Boolean access);

        /// <summary>
        /// All five axes are passed by ref as 4-byte floats, so a single call can fill pan, tilt,
        /// zoom, focus and iris at once. Each variable must be definitely assigned before the call,
        /// because C# requires that for ref arguments.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetPosition(IntPtr driverInstance, int channelId, [MarshalAs(UnmanagedType.R4)] ref float pan,
                                                [MarshalAs(UnmanagedType.R4)] ref float tilt, [MarshalAs(UnmanagedType.R4)] ref float zoom,
                                                [MarshalAs(UnmanagedType.R4)] ref float focus, [MarshalAs(UnmanagedType.R4)] ref float iris);

        //Thumbnails
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetThumbnailBitmap(
                                                    IntPtr driverInstance,
                                                    int channelId,
                                                    string startTime,
                                                    GetThumbnailDelCallbackDelegate thumbnail
                                                   );

        /// <summary>
        /// Unlike GetThumbnailBitmap, this variant takes a file path and reports only status text,
        /// through the file callback.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetThumbnail(
                                              IntPtr driverInstance,
                                              int channelId,
                                              string path,
                                              string startTime,
                                              GetThumbnailFileDelCallbackDelegate thumbnailFile,
                                              Boolean useCallback
                                             );

        /// <summary>
        /// Overload that takes an explicit request list. The struct is copied by value into the
        /// call, and each result batch arrives as an IntPtr image list with a status.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetThumbnailsInRange(
            IntPtr driverInstance,
            LnvrThumbnailRequestList lnvrRequests,
            GetThumbnailBmpDelCallbackDelegate thumbnail
        );

        /// <summary>
        /// Overload that takes one channel and a time window. intervel sets the spacing between
        /// thumbnails within that window.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetThumbnailsInRange(
                                                      IntPtr driverInstance,
                                                      int channelId,
                                                      String startTime,
                                                      String endTime,
                                                      int intervel,
                                                      GetThumbnailBmpDelCallbackDelegate thumbnail
                                                     );

        /// <summary>
        /// Takes only the driver instance, so it cancels outstanding thumbnail requests on that
        /// instance, not per channel.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int CancelGetThumbnails(IntPtr driverInstance);

        //AddRemove (Enterprise Only)
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int AddChannel(
                                            IntPtr driverInstance,
                                            string xmlConfig,
                                            string ipAddress,
                                            AddChannelDelCallbackDelegate addChnlDel,
                                            Boolean useCallback
                                           );

        /// <summary>
        /// There is no delegate parameter, so useCallback is the only control over how completion
        /// is signalled.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int RemoveChannel(
                                              IntPtr driverInstance,
                                              int channelId,
                                              Boolean useCallback
                                             );

        /// <summary>
        /// duration is a plain int. Its unit is set by the native side; durationMs on
        /// ActivateOutput is the only parameter in this file that names its unit.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int StartEventRecording(
                                                    IntPtr driverInstance,
                                                    int channelID,
                                                    int duration,
                                                    Boolean useCallback
                                                   );

        /// <summary>
        /// Stops the recording that StartEventRecording began on the same channel.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int StopEventRecording(
                                                    IntPtr driverInstance,
                                                    int channelId,
                                                    Boolean useCallback
                                                   );

        /// <summary>
        /// durationMs gives how long the output stays active. Status is reported through the
        /// delegate when useCallback is true.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int ActivateOutput(
                                               IntPtr driverInstance,
                                               int channelID,
                                               int outputID,
                                               int durationMs,
                                               ActivateOutputStatusCallbackDelegate outputStatus,
                                               Boolean useCallback
                                              );

        /// <summary>
        /// Has no duration parameter; it ends an activation immediately.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int DeactivateOutput(
                                                  IntPtr driverInstance,
                                                  int channelID,
                                                  int outputID,
                                                  DeactivateOutputStatusCallbackDelegate outputStatus,
                                                  Boolean useCallback
                                                 );

        /// <summary>
        /// The start and stop times mark the span to lock, passed as ANSI strings in the same way
        /// as the event queries.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int LockEvent(
                                           IntPtr driverInstance,
                                           int channelID,
                                           string startTime,
                                           string stopTime,
                                           Boolean useCallback
                                          );

        /// <summary>
        /// Takes the same time-range arguments as LockEvent, so unlocking refers to a span by the
        /// same two strings.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int UnlockEvent(
                                             IntPtr driverInstance,
                                             int channelID,
                                             string startTime,
                                             string stopTime,
                                             Boolean useCallback
                                            );

        /// <summary>
        /// All three credential strings are marshaled as ANSI copies for the duration of the call.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int ChangePassword(
                                                IntPtr driverInstance,
                                                int channelID,
                                                string username,
                                                string oldPassword,
                                                string newPassword,
                                                ChangePasswordStatusCallbackDelegate status,
                                                Boolean useCallback
                                               );

        /// <summary>
        /// Synchronous wrapper around ChangePassword. It returns true for any non-negative status
        /// and false for a negative one, so 0 gives true and -1 gives false. No status text is
        /// available on this path.
        /// </summary>
        public static Boolean CallChangePassword(
                                        IntPtr connectionPointer,
                                        int channelId,
                                        string userName,
                                        string oldPassword,
                                        string newPassword
                                        )
        {
            // The null delegate together with useCallback false means the outcome is known only
            // from the returned int.
            int result = ChangePassword(
                                        connectionPointer,
                                        channelId,
                                        userName,
                                        oldPassword,
                                        newPassword,
                                        null,
                                        false
                                       );

            // Equivalent to result >= 0.
            return result > -1;
        }


        /// <summary>
        /// In callback mode, results arrive as a data string together with an entry count.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetStatistics(
                                                    IntPtr driverInstance,
                                                    int channelID,
                                                    StatisticsStatusCallbackDelegate statData,
                                                    Boolean useCallback
                                                    );

        /// <summary>
        /// accessAllowed uses default Boolean marshaling, a 4-byte value, whereas GotoPreset
        /// marshals its flag as one byte. The native declaration has to match whichever form each
        /// import uses.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Move(
                                      IntPtr driverInstance,
                                      int channelId,
                                      int pan,
                                      int tilt,
                                      int zoom,
                                      int focus,
                                      int iris,
                                      int userID,
                                      int priority,
                                      int timeoutSecs,
                                      ref Boolean accessAllowed
                                     );

        /// <summary>
        /// Follows the same pattern as GetConfig2: with useCallback false, the data comes back as a
        /// native pointer in statusInformation.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetDeviceStatusInfo(
                                                        IntPtr driverInstance,
                                                        int channelId,
                                                        GetDeviceStatusInfoDelegate statusInfoCalbback,
                                                        ref IntPtr statusInformation,
                                                        Boolean useCallback
                                                    );

        /// <summary>
        /// Returns nothing, so whether a release succeeded cannot be observed from managed code.
        /// </summary>
        [DllImport(SVR_DLL_LOCATION, CallingConvention = CallingConvention.Cdecl)]
        public static extern void ReleaseBuffer(IntPtr pointerReference);
        #endregion DLLMethods

        #region modifiedNonElrevex

        /// <summary>
        /// A class with sequential layout, so it marshals by reference. CallInit takes the table
        /// only as an IntPtr, so it has to be copied to unmanaged memory first, for example with
        /// Marshal.StructureToPtr.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class DynamicPayloadTypes
        {
            /// <summary>
            /// SizeConst fixes the marshaled length at 32 slots. If the array is replaced with one
            /// of a different length, marshaling fails with an ArgumentException.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=32)]
            public string[] EncodingName=new string[32];

            /// <summary>
            /// Parallel to EncodingName: index i in both arrays describes the same entry.
            /// PayloadTypeCount says how many of the 32 slots are in use.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=32)]
            public int[] PayloadType = new int[32];

            public int PayloadTypeCount; //number of entries in the table
       }

        /// <summary>
        /// Two fixed 4-byte fields, so the marshaled form is exactly 8 bytes. The arrays are not
        /// allocated here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class RtpPacketHeader
        {
            /// <summary>
            /// Bytes are copied in array order, with no byte-order conversion applied.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] VersionInfo;

            /// <summary>
            /// Kept as raw bytes, so any network byte order from RTP is preserved as received.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Timestamp;
        }

        /// <summary>
        /// The renderer imports give no CallingConvention, so they use the platform default, which
        /// is stdcall on 32-bit Windows, unlike the Cdecl driver imports. On 64-bit Windows there
        /// is a single convention. channelNumber is passed by value when the renderer is created.
        /// </summary>
        [DllImport("VideoRenderer.dll")]
        public static extern IntPtr CreateVideoRenderer(int channelNumber);

        /// <summary>
        /// Takes the handle that CreateVideoRenderer returned. The handle should not be passed to
        /// any renderer call after this.
        /// </summary>
        [DllImport("VideoRenderer.dll")]
        public static extern void DisposeVideoRenderer(IntPtr pAudioVideoRenderer);
        /// <summary>
        /// Takes two window handles, one as the drawing surface and one for events, plus the
        /// payload table pointer. The caller must free the unmanaged copy of that table, because
        /// this signature shows no ownership transfer.
        /// </summary>
        [DllImport("VideoRenderer.dll")]
        public static extern void CallInit(IntPtr pAudioVideoRenderer,VideoRendererDeviceType deviceType,IntPtr pDynamicPayloadTypes,IntPtr hWndDrawingSurface,IntPtr hWndEventHandler);

        /// <summary>
        /// rtpPacketData is a raw pointer and rtpPacketLength is its byte count. A managed buffer
        /// must be pinned or copied to native memory for the duration of the call.
        /// </summary>
        [DllImport("VideoRenderer.dll")]
         public static extern int CallProcessRtpPacket(IntPtr pAudioVideoRenderer,IntPtr rtpPacketData,int rtpPacketLength,RtpPacketType packetType,Boolean playAudio);
        /// <summary>
        /// Each of these controls takes only the renderer handle and returns an int status.
        /// </summary>
        [DllImport("VideoRenderer.dll")]
        public static extern int CallPaint(IntPtr pAudioVideoRenderer);
        [DllImport("VideoRenderer.dll")]
        public static extern int CallPlay(IntPtr pAudioVideoRenderer);
        [DllImport("VideoRenderer.dll")]
        public static extern int CallStop(IntPtr pAudioVideoRenderer);
        [DllImport("VideoRenderer.dll")]
        public static extern int CallPause(IntPtr pAudioVideoRenderer);
        [DllImport("VideoRenderer.dll")]
        public static extern int CallResume(IntPtr pAudioVideoRenderer);
        /// <summary>
        /// framesPerSecond is an int here, but a float in the fast-forward variant below, which
        /// allows fractional rates.
        /// </summary>
        [DllImport("VideoRenderer.dll")]
        public static extern void CallSetPlaybackSpeed(IntPtr pAudioVideoRenderer, int framesPerSecond);
        [DllImport("VideoRenderer.dll")]
        public static extern void CallSetPlaybackSpeedFastForward(IntPtr pAudioVideoRenderer, float framesPerSecond);
        /// <summary>
        /// The file name is passed as a raw pointer plus a length rather than as a string. The
        /// caller allocates that memory, chooses its encoding and frees it after the call.
        /// </summary>
        [DllImport("VideoRenderer.dll")]
         public static extern int CallRecordingStart(IntPtr pAudioVideoRenderer, IntPtr filename, int filenameLength);
        [DllImport("VideoRenderer.dll")]
        public static extern int CallRecordingStop(IntPtr pAudioVideoRenderer);

        /// <summary>
        /// Uses the same raw file-name convention as CallRecordingStart, adding a float frame rate
        /// for the exported file.
        /// </summary>
        [DllImport("VideoRenderer.dll")]
        public static extern int CallExportStart(IntPtr pAudioVideoRenderer, IntPtr filename, int filenameLength,float framesPerSecond);
        [DllImport("VideoRenderer.dll")]
        public static extern int CallExportStop(IntPtr pAudioVideoRenderer);

        // This function extends CallPlay() to support playing a file.
        [DllImport("VideoRenderer.dll")]
        public static extern void CallFilePlay(IntPtr pAudioVideoRenderer,IntPtr filename, int filenameLength);

        // This call ends all the playback from CallFilePlay() and stops the file reader thread.
        [DllImport("VideoRenderer.dll")]
        public static extern void CallFileClose(IntPtr pAudioVideoRenderer);

        // Audio is disabled by default. Call this to pay the audio of file playback.
        [DllImport("VideoRenderer.dll")]
        public static extern void CallFileEnableAudio(IntPtr pAudioVideoRenderer, Boolean playAudio);

        // Pauses the playback, no frames will be grabbed from the file. The first Unpause will restart the playback.
        [DllImport("VideoRenderer.dll")]
        public static extern void CallFilePause(IntPtr pAudioVideoRenderer);
        /// <summary>
        /// Pairs with CallFilePause. Per the note above, the first unpause restarts playback.
        /// </summary>
        [DllImport("VideoRenderer.dll")]
        public static extern void CallFileUnpause(IntPtr pAudioVideoRenderer);

        // Seek the playback to skipSeconds from the current file frame position.
        // Does not update timestamp module.
        [DllImport("VideoRenderer.dll")]
        public static extern void CallFileSeek(IntPtr pAudioVideoRenderer,int seekSeconds);

        // Rewind is a non-linear playback at some frame playback rate.  Call play after Rewind to stop the rewind and go to normal playback.
        [DllImport("VideoRenderer.dll")]
        public static extern void CallFileRewind(IntPtr pAudioVideoRenderer, int speed);

        // Fastforward is a non-linear playback at some frame playback speed. Call play after fastforward to stop the fastforward and go to normal playback.
        [DllImport("VideoRenderer.dll")]
        public static extern void CallFileFastForward(IntPtr pAudioVideoRenderer,int speed);
        /// <summary>
        /// Steps playback back by a single frame, with no count parameter.
        /// </summary>
        [DllImport("VideoRenderer.dll")]
        public static extern void CallFileFramePrevious(IntPtr pAudioVideoRenderer);
        /// <summary>
        /// The forward counterpart of CallFileFramePrevious.
        /// </summary>
        [DllImport("VideoRenderer.dll")]
        public static extern void CallFileFrameNext(IntPtr pAudioVideoRenderer);
        /// <summary>
        /// Returns whole seconds as an int, so sub-second position is not available from this call.
        /// </summary>
        [DllImport("VideoRenderer.dll")]
        public static extern int CallFileGetElapsedSeconds(IntPtr pAudioVideoRenderer);
        /// <summary>
        /// These four calls return 16-bit values, the width of RTP sequence numbers, which wrap
        /// from 65535 to 0.
        /// </summary>
        [DllImport("VideoRenderer.dll")]
        public static extern UInt16 CallGetVideoSequenceNumberCycle(IntPtr pAudioVideoRenderer);
        [DllImport("VideoRenderer.dll")]
        public static extern UInt16 CallGetVideoLastSequenceNumber(IntPtr pAudioVideoRenderer);
        [DllImport("VideoRenderer.dll")]
        public static extern UInt16 CallGetAudioSequenceNumberCycle(IntPtr pAudioVideoRenderer);
        [DllImport("VideoRenderer.dll")]
        public static extern UInt16 CallGetAudioLastSequenceNumber(IntPtr pAudioVideoRenderer);

        /// <summary>
        /// The caller supplies the packet buffer and its length. The int return is the only result
        /// the managed side receives.
        /// </summary>
        [DllImport("VideoRenderer.dll")]
        public static extern int CallGetSnapshotJpeg(IntPtr pAudioVideoRenderer, IntPtr packet, int packetLength);

        /// <summary>
        /// Returns an int rather than a bool, so callers have to interpret the value themselves.
        /// </summary>
        [DllImport("VideoRenderer.dll")]
        public static extern int CallIsDXVAEnabled(IntPtr pAudioVideoRenderer);
        /// <summary>
        /// Takes a rectangle as left, top, width and height. The coordinate space is defined by the
        /// native renderer.
        /// </summary>
        [DllImport("VideoRenderer.dll")]
        public static extern void CallDigitalZoom(IntPtr pAudioVideoRenderer, int left, int top, int width, int height);
        /// <summary>
        /// Orientation is an enum and marshals as its underlying integer.
        /// </summary>
        [DllImport("VideoRenderer.dll")]
        public static extern void CallRotateVideo(IntPtr pAudioVideoRenderer, Orientation rotationMode); 
        [DllImport("VideoRenderer.dll")]
        public static extern void CallFrameNext(IntPtr pAudioVideoRenderer);

        /// <summary>
        /// Times are returned as unsigned 32-bit values, so the largest value that can be
        /// represented is 4294967295.
        /// </summary>
        [DllImport("VideoRenderer.dll")]
        public static extern uint CallVideoGetTime(IntPtr pAudioVideoRenderer);
        [DllImport("VideoRenderer.dll")]
        public static extern uint CallLastQueuedFrameGetTime(IntPtr pAudioVideoRenderer);

        /// <summary>
        /// sdp is marshaled as an ANSI string, and length is passed separately because the native
        /// side receives only a pointer.
        /// </summary>
        [DllImport("VideoRenderer.dll")]
        public static extern void CallSetRtspSdp(IntPtr pAudioVideoRenderer, String sdp, int length);


        #endregion
    }
}
