/*
 * Declares managed entry points for two native libraries: EfIpTools.dll, which finds devices on
 * the network and reports them through three callbacks, and SdkShell.dll, which opens and drives a
 * source for live view, playback, search, archive, snapshots, logs and table reads.
 * SdkShellInitialSource writes a device handle through its ref parameter, and most SdkShell calls
 * take that handle as their first argument. SdkShellCreateVideoWindow writes a render handle in
 * the same way, and the snapshot and remove-window calls take that handle. None of these methods
 * has a managed body, so each returns whatever the native side returns.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    public static class Mv3PlusInterop
    {
        /// <summary>
        /// Invoked when discovery loses a device; with no UnmanagedFunctionPointer attribute, it
        /// marshals with the platform default calling convention, StdCall on Windows.
        /// </summary>
        public delegate void DeviceOfflineCallbackDelegate(System.IntPtr iFaceIP, uint ulUid);


        /// <summary>
        /// Invoked for each newly found device; sIP, sMac, sDeviceName and tsVehicleId arrive as
        /// raw IntPtr values, so the handler reads them itself, for example with
        /// Marshal.PtrToStringAnsi.
        /// </summary>
        public delegate void DeviceOnlineCallbackDelegate(System.IntPtr iFaceIP, uint ulUid, DiscoveredDeviceMode dmMode, DiscoveredIPType itType, System.IntPtr sIP, System.IntPtr sMac, System.IntPtr sDeviceName, uint ulPort, System.IntPtr tsVehicleId);


        /// <summary>
        /// Carries only ulUid, the same kind of ID that DevDvrGetDeviceHealth takes.
        /// </summary>
        public delegate void DeviceHealthCallbackDelegate(uint ulUid);

        /// <summary>
        /// Metadata callback registered per device handle through SdkShellSetMetadataCallback;
        /// StdCall is set explicitly, and pMetadata arrives by reference as a raw pointer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int DeviceMetadataCallbackDelegate(IntPtr hInstance,
                                               IntPtr hDevice,
                                               int iMetaType,
                                               ref IntPtr pMetadata);

        /// <summary>
        /// Status callback used by both SdkShellSetStatusCallback and SdkShellSetDetectUSB; iType
        /// is a plain int and pData is a raw pointer passed by reference, so the handler interprets
        /// both itself.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int DeviceStatusCallbackDelegate(IntPtr hInstance,
                                               IntPtr hDevice,
                                               int iType,
                                               ref IntPtr pData);

        /// <summary>
        /// Starts discovery with three callbacks. The marshaller keeps these delegates alive only
        /// for the duration of this call, so the caller must hold them in fields for as long as
        /// native code may invoke them, or a collected delegate's thunk can crash the process. The
        /// bool result marshals as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("EfIpTools.dll", CallingConvention = CallingConvention.Cdecl)]
        static public extern bool DevDvrFindStart(DeviceOnlineCallbackDelegate cbfAddNewDevice,
            DeviceOfflineCallbackDelegate cbfRemoveDevice,
            DeviceHealthCallbackDelegate cbfDeviceStatus);

        /// <summary>
        /// Takes no arguments, so it acts on the discovery that DevDvrFindStart began.
        /// </summary>
        [DllImport("EfIpTools.dll", CallingConvention = CallingConvention.Cdecl)]
        extern static public void DevDvrFindStop();

        /// <summary>
        /// pDs points at caller-allocated memory for the health data; no size is passed, so the
        /// buffer must already be large enough.
        /// </summary>
        [DllImport("EfIpTools.dll", CallingConvention = CallingConvention.Cdecl)]
        extern static public bool DevDvrGetDeviceHealth(
            uint ulUid,
            System.IntPtr pDs);
        // DvrShell export functions
        #region Mv3Plus DynaColor Core Funtions
        //--------------------------------------------------------------------
        // DvrShell export functions
        //--------------------------------------------------------------------

        const string MVSDK_DLL_LOCATION = "SdkShell.dll";//c# : dllimport,  vb : alias
        const string MVDISCOVER_DLL_LOCATION = "EfIpTools.dll";

        /// <summary>
        /// Every SdkShell import here omits CallingConvention and CharSet. They therefore use the
        /// platform default convention (StdCall on 32-bit Windows, unlike the Cdecl EfIpTools
        /// imports) and marshal string parameters as ANSI.
        /// </summary>
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint = "SdkShellInitial")]
        public extern static int SdkShellInitial(int nMaxCh);

        /// <summary>
        /// Writes the new source handle through hDevice; most calls below take that handle, up to
        /// SdkShellCloseSource and SdkShellReleaseSource. The two enums pass as their uint values,
        /// e.g. the Dvr model as 0x0410.
        /// </summary>
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint = "SdkShellInitialSource")]
        public extern static int SdkShellInitialSource(ref IntPtr hDevice, MobileDeviceType dwDeviceType, MobileModelType dwModal, uint dwVersion);

        /// <summary>
        /// stOpenParam is an untyped pointer, so the caller marshals its parameter struct into
        /// unmanaged memory before the call, for example with Marshal.StructureToPtr; dwViewMode
        /// passes a ViewType code such as 1 for LiveView.
        /// </summary>
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint = "SdkShellOpenSource")]
        public extern static int SdkShellOpenSource(IntPtr hDevice, IntPtr stOpenParam, ViewType dwViewMode, int lParameter1);

        /// <summary>
        /// Writes a render handle through phRender for channel nCh and window hWnd;
        /// SdkShellSnapshot and SdkShellRemoveVideoWindow take that render handle. Because nCh is a
        /// byte, it cannot exceed 255 on the managed side.
        /// </summary>
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint = "SdkShellCreateVideoWindow")]
        public extern static int SdkShellCreateVideoWindow(
            ref IntPtr phRender, // HRENDER*
            IntPtr hDevice, // HDEVICE
            byte nCh,        // u16 but should not go over 64
            IntPtr hWnd);

        /// <summary>
        /// The four map words and dwStreamCtrl pass as raw uint values; speed passes as the Speed
        /// enum's int value, so Speed4x sends 4 and Speed0x sends 0.
        /// </summary>
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint = "SdkShellSetStreamInfo")]
        public extern static int SdkShellSetStreamInfo(IntPtr hDevice, uint dwVideoMap, uint dwAudioMap, uint dwMetaMap, 
            uint dwDualMap, uint dwStreamCtrl, Speed speed);

        [DllImport(MVSDK_DLL_LOCATION, EntryPoint = "SdkShellSetAudioCH")]
        public extern static int SdkShellSetAudioCH(IntPtr hLeftDevice, int lLeftCH, IntPtr hRightDevice, int lRightCH);

        [DllImport(MVSDK_DLL_LOCATION, EntryPoint = "SdkShellSetAudioVolume")]
        public extern static int SdkShellSetAudioVolume(int lLeftVolume, int lRightVolume);

        /// <summary>
        /// Takes the render handle from SdkShellCreateVideoWindow, not the device handle; pFileName
        /// marshals as an ANSI string.
        /// </summary>
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint = "SdkShellSnapshot")]
        public extern static int SdkShellSnapshot(IntPtr phRender, string pFileName);

        /// <summary>
        /// Writes the image into the caller's jpgPtr buffer and returns its byte count in jpgLength
        /// and a time in uPicTime. No buffer size is passed, so jpgPtr must already have enough
        /// space; copy the data out with Marshal.Copy using jpgLength.
        /// </summary>
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint = "SdkShellRemoteSnapShot")]
        public extern static int SdkShellRemoteSnapShot(
            IntPtr hDevice,
            uint uSnapShotCH,
            uint dwStreamCtrl,
            IntPtr jpgPtr,
            out int jpgLength,
            out uint uPicTime
            );

        /// <summary>
        /// dwVideoMap and dwStreamCtrl pass as raw uint values.
        /// </summary>
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint = "SdkShellContinueSnapShot_Start")]
        public extern static int SdkShellContinueSnapShot_Start(
            IntPtr hDevice,		// HDEVICE, u32 but should not go over 64
            uint dwVideoMap,	// u32
            uint dwStreamCtrl	// = jpg size
            );

        [DllImport(MVSDK_DLL_LOCATION, EntryPoint = "SdkShellCloseSource")]
        public extern static int SdkShellCloseSource(IntPtr hDevice, MobileModelType dwModal);

        [DllImport(MVSDK_DLL_LOCATION, EntryPoint = "SdkShellReleaseSource")]
        public extern static int SdkShellReleaseSource(IntPtr hDevice);

        /// <summary>
        /// Library-wide counterpart of SdkShellInitial; it takes no handle.
        /// </summary>
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint = "SdkShellRelease")]
        public extern static int SdkShellRelease();

        //--------------------------------------------------
        // Mv3Plus Redownload Dll
        //--------------------------------------------------
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint = "SdkShellUpdateWindow")]
        public extern static int SdkShellUpdateWindow(int isForceUpdate);

        // ======================================
        // Connection ex functions
        // ======================================
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint = "SdkShellSetPlayTime")]
        public extern static int SdkShellSetPlayTime(IntPtr hDevice, UInt32 dwPlayMode, Int32 lPlayTime,
                             UInt32 uiFragID);

        /// <summary>
        /// Takes only a model code and no device handle, so it is not tied to an opened source.
        /// </summary>
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint = "SdkShellScanHDD")]
        public extern static int SdkShellScanHDD(MobileModelType dwModal);

        /// <summary>
        /// lResultType is passed by reference, and pResult is caller-supplied memory with no size
        /// argument, so the buffer must be sized in advance.
        /// </summary>
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint = "SdkShellGetDeviceInfo")]
        public extern static int SdkShellGetDeviceInfo(IntPtr hDevice, ref System.IntPtr lResultType, IntPtr pResult);

        /// <summary>
        /// Takes the render handle written by SdkShellCreateVideoWindow.
        /// </summary>
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint = "SdkShellRemoveVideoWindow")]
        public extern static int SdkShellRemoveVideoWindow(IntPtr phRender);

        // Archive function

        [DllImport(MVSDK_DLL_LOCATION, EntryPoint="SdkShellArchive")]
        public extern static int SdkShellArchive(
            IntPtr hDevice,
            uint dwChannelMap,
            uint dwAudioTag,
            Int32 lStartTime,
            Int32 lEndTime,
            string pFileName,
            uint dwMaxFileSize,
            uint lBlockID,
            bool bPartialArchive);

        /// <summary>
        /// Takes only the handle, so it acts on the archive running for that source.
        /// </summary>
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint="SdkShellCancelArchive")]
        public extern static int SdkShellCancelArchive(IntPtr hDevice);


        //SearchEvent
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint="SdkShellSearchEventList")]
        public extern static int SdkShellSearchEventList(
            IntPtr hDevice,
            uint dwChannelMap,
            Int32 lStartTime,
            Int32 lEndTime,
            uint dwEventType,
            MetaSearchParam meta_search);

        /// <summary>
        /// Its count bounds the indexes passed to the two item readers below.
        /// </summary>
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint="SdkShellGetSearchEventCount")]
        public extern static int SdkShellGetSearchEventCount(IntPtr hDevice);

        /// <summary>
        /// Reads one item per call into pResult; the bool result marshals as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint="SdkShellGetSearchEventItemLegacy")]
        public extern static bool SdkShellGetSearchEventItemLegacy(IntPtr hDevice, int nIndex, ref System.IntPtr lResultType, IntPtr pResult);

        /// <summary>
        /// Reads a range of items into pResult and reports how many through lItemCount; no size is
        /// passed with pResult, so it must hold the whole range.
        /// </summary>
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint="SdkShellGetSearchEventItem")]
        public extern static int SdkShellGetSearchEventItem(IntPtr hDevice, 
            int nStartIndex,
            int nEndIndex,            
            out int lItemCount, ref System.IntPtr lResultType, IntPtr pResult );

        //SearchEvent 정지
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint="SdkShellStopSearchEvent")]
        public extern static int SdkShellStopSearchEvent(IntPtr hDevice);

        /// <summary>
        /// Registers deviceStatusCallback for one handle. Keep the delegate referenced in a field
        /// while the handle is open, because the marshaller keeps it alive only during this call.
        /// </summary>
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint="SdkShellSetStatusCallback")]
        public extern static int SdkShellSetStatusCallback(IntPtr hDevice, IntPtr hParant, DeviceStatusCallbackDelegate deviceStatusCallback);

        /// <summary>
        /// The same keep-alive rule applies to deviceMetadataCallback.
        /// </summary>
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint = "SdkShellSetMetadataCallback")]
        public extern static int SdkShellSetMetadataCallback(IntPtr hDevice, IntPtr hParant, DeviceMetadataCallbackDelegate deviceMetadataCallback);

        /// <summary>
        /// Registers a status delegate without any device handle; the same keep-alive rule applies.
        /// </summary>
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint="SdkShellSetDetectUSB")]
        public extern static int SdkShellSetDetectUSB(IntPtr hParant, DeviceStatusCallbackDelegate deviceStatusCallback);

        ///////////////////////////////////////////////
        //Add:20141117 - forV3Plus - LiveRecording
        ////////////////////////////////////////////
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint="SdkShellStartLiveRec")]
        public extern static int SdkShellStartLiveRec(IntPtr hDevice, Int32 dwChannelMap, string pFileName);

        [DllImport(MVSDK_DLL_LOCATION, EntryPoint="SdkShellStopLiveRec")]
        public extern static int SdkShellStopLiveRec(IntPtr hDevice); 
        // Add 20141221
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint="SdkShellGetHttpRequestXML")]
        public extern static int SdkShellGetHttpRequestXML(IntPtr hDevice, string p_cpMethod, string p_cpRequestCGI, IntPtr p_cpXml);

        /// <summary>
        /// pFileName marshals as ANSI; the time bounds here are unsigned, unlike the Int32 bounds
        /// of the archive and search calls.
        /// </summary>
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint="SdkShellGetSystemLogFile")]
        public extern static int SdkShellGetSystemLogFile(IntPtr hDevice, 
            string pFileName, uint uiStartTime, uint uiEndTime, short sLogType);

        /// <summary>
        /// Takes the same arguments as SdkShellGetSystemLogFile plus TimeFormat and DateFormat
        /// codes as plain ints.
        /// </summary>
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint="SdkShellGetLogFromHDD")]
        public extern static int SdkShellGetLogFromHDD(IntPtr hDevice, string pFileName, uint uStartTime, uint uEndTime, short sLogType, int TimeFormat, int DateFormat);

        ///////////////////////////////////////////////
        // Add:20141216 - forV3Plus - DeviceInfo related functions
        ////////////////////////////////////////////
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint="SdkShellFileTrans")]
        public extern static int SdkShellFileTrans(IntPtr hDevice, string pInputFile, Int32 lInputType,
            string pOutputFile, Int32 lOutputType, Int32 lChannel, 
            Int32 lStartTime, Int32 lEndTime, 
            uint uiPicLimit, 
           IntPtr hWnd);

        /// <summary>
        /// Takes the same kind of input and output type codes as SdkShellFileTrans.
        /// </summary>
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint="SdkShellCancelTrans")]
        public extern static int SdkShellCancelTrans(IntPtr hDevice, Int32 lInputType, Int32 lOutputType);

        
        //SdkShellGetTableInfo
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint="SdkShellGetTableInfo")]
        public extern static int SdkShellGetTableInfo(IntPtr hDevice, Int32 lType, out Int32 lCount, IntPtr pResult);

        /// <summary>
        /// The bool argument marshals as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport(MVSDK_DLL_LOCATION, EntryPoint="SdkShellWaterMarkCBEnable")]
        public extern static int SdkShellWaterMarkCBEnable(IntPtr hDevice, bool bWaterMarkCBEnable);

        #endregion		
    }
}
