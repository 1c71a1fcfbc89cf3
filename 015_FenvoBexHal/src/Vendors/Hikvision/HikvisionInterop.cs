/*
 * Declares the managed side of several native libraries (a network device SDK, a player and
 * decoder, a stream analyser, a single-thread decoder and an archiver client) plus a few GDI blit
 * calls, together with the constants and callback signatures they use. Everything is static and
 * holds no state: an import that opens something returns an int handle, and the caller passes that
 * handle to later calls on the same object and finally to the matching stop, close or free call.
 * Structured data crosses as IntPtr buffers that callers allocate and marshal themselves. Two
 * helpers do real work: the GetTimeEx functions unpack a packed uint timestamp, and ReadStruct
 * fills a struct from the device work-state call.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    #region vb2cs Converted Statements
    /// <summary>
    /// Static class with no fields beyond constants, so any thread may call it, and thread rules
    /// come only from the native libraries. Any delegate handed to a native registration call has
    /// to stay referenced by the caller, for example in a field, for as long as native code may
    /// call it back. The marshaller keeps a delegate alive only during the registering call itself,
    /// and the garbage collector cannot see the pointer that native code keeps.
    /// </summary>
    public static class HikvisionInterop
    {
        /// <summary>
        /// Bare file names, so the Windows loader looks up each DLL with its normal search order,
        /// starting with the application folder. Loading happens when the first import that names
        /// the file is called, so a missing or mismatched DLL surfaces then as DllNotFoundException
        /// or EntryPointNotFoundException, not at startup.
        /// </summary>
        private const string TRUVNETSDK_DLL_LOCATION = "TruVNetSDK.dll";
        /// <summary>
        /// Library behind every PlayM4_ import below: local decoding, display, seeking, snapshots
        /// and fisheye correction, all addressed by an int port number.
        /// </summary>
        private const string PLAYERCTRL_DLL_LOCATION = "PlayCtrl.dll";
        /// <summary>
        /// Library behind the HIKANA_ imports, which work on an int handle from
        /// HIKANA_CreateStreamEx.
        /// </summary>
        private const string ANALYZEDATA_DLL_LOCATION = "AnalyzeData.dll";
        /// <summary>
        /// Library behind the STD_ imports; STD_CreateHandle hands back the decoderHandle that the
        /// other STD_ calls take.
        /// </summary>
        private const string SINGLETHREADDECODE_DLL_LOCATION = "SingleThreadDecode.dll";
        /// <summary>
        /// Library behind the ARCHIVER_ imports, which take the int connection id returned by
        /// ARCHIVER_Connect.
        /// </summary>
        private const string ARCHIVER_DLL_LOCATION = "ArchiverSDK.dll";

        /// <summary>
        /// Fixed counts and lengths. Wherever a marshalled struct uses one of these as a SizeConst
        /// array length, it has to match the native layout exactly, because a wrong count shifts
        /// every field after it.
        /// </summary>
        public const int VCA_MAX_POLYGON_POINT_NUM = 10;
        public const int DESC_LEN = 16;
        /// <summary>
        /// Several lengths come in pairs, such as DESC_LEN and DESC_LEN_32, or MAX_TIMESEGMENT and
        /// MAX_TIMESEGMENT_V30. Pick the one that matches the struct version in use, because the
        /// two are not interchangeable.
        /// </summary>
        public const int DESC_LEN_32 = 32;
        public const int MAX_NAMELEN = 16;
        public const int NAME_LEN = 32;
        public const int PASSWORD_LEN = 16;
        public const int PHONENUMBER_LEN = 32;
        public const int MAX_RIGHT = 32;
        public const int MAX_PRESET = 128;
        public const int MAX_TIMESEGMENT = 4;
        public const int MAX_TIMESEGMENT_V30 = 8;
        public const int MAX_DAYS = 7;
        public const int MAX_DAYS_WITHHOLIDAY = 8;
        public const int PTZ_PROTOCOL_NUM = 200;
        public const int MAX_PRESET_V30 = 256;
        public const int MAX_ANALOG_ALARMOUT = 32;
        public const int MAX_ALARMOUT = 4;
        public const int MAX_IP_ALARMOUT = 64;
        /// <summary>
        /// Equals MAX_ANALOG_ALARMOUT plus MAX_IP_ALARMOUT (32 + 64 = 96). All three are separate
        /// literals, so editing one part does not update the total.
        /// </summary>
        public const int MAX_ALARMOUT_V30 = 96;
        public const int MAX_IP_ALARMOUT_V40 = 4096;
        /// <summary>
        /// Equals MAX_IP_ALARMOUT_V40 plus MAX_ANALOG_ALARMOUT (4096 + 32 = 4128), written as a
        /// literal rather than derived.
        /// </summary>
        public const int MAX_ALARMOUT_V40 = 4128;
        public const int MAX_ANALOG_ALARMIN = 32;
        public const int MAX_ALARMIN = 16;
        public const int MAX_IP_ALARMIN = 128;
        /// <summary>
        /// Equals MAX_ANALOG_ALARMIN plus MAX_IP_ALARMIN (32 + 128 = 160). This is the same
        /// literal-sum pattern as the alarm outputs, so keep the parts and the total in step by
        /// hand.
        /// </summary>
        public const int MAX_ALARMIN_V30 = 160;
        public const int MAX_IP_ALARMIN_V40 = 4096;
        /// <summary>
        /// 4096 IP inputs plus 32 analog inputs gives 4128, matching MAX_IP_ALARMIN_V40 plus
        /// MAX_ANALOG_ALARMIN.
        /// </summary>
        public const int MAX_ALARMIN_V40 = 4128;
        public const int MAX_EXCEPTIONNUM = 16;
        public const int MAX_EXCEPTIONNUM_V30 = 32;
        public const int MAX_ANALOG_CHANNUM = 32;
        public const int MAX_IP_DEVICE = 32;
    public const int MAX_IP_CHANNEL = 32;
    public const int MAX_CHANNUM = 16;
    /// <summary>
    /// Equals MAX_ANALOG_CHANNUM plus MAX_IP_CHANNEL (32 + 32 = 64). The V40 limit below is a
    /// separate literal and not derived from these.
    /// </summary>
    public const int MAX_CHANNUM_V30 = 64;
    public const int MAX_CHANNUM_V40 = 512;
    public const int MAX_IP_DEVICE_V40 = 64;
    public const int MAX_MACADDR_LEN = 6;
    public const int MAX_ETHERNET = 2;
    public const int MAX_DOMAIN_NAME = 64;
    public const int MAX_EMAIL_PWD_LEN = 32;
    public const int MAX_EMAIL_ADDR_LEN = 48;
    public const int MAX_DDNS_NUMS = 10;
    public const int MAX_NFS_DISK = 8;
    public const int MAX_PATHNAME_LEN = 128;
    public const int MAX_NETWORK_CARD = 4;
    public const int MAX_BOND_NUM = 2;
    public const int LOG_INFO_LEN = 11840;
    public const int MAX_AUDIO_V30 = 2;
    public const int MAX_LINK = 6;
    public const int MAX_LINK_V30 = 128;
    public const int MAX_DISKNUM_V30 = 33;
    public const int MAX_DISKNUM = 16;
    public const int MAX_DISKNUM_V10 = 8;
    public const int MAX_HD_GROUP = 16;
    public const int MAX_PIC_EVENT_NUM = 32;
    public const int MAX_ALARMIN_CAPTURE = 16;
    public const int MAX_SDCARD_NUM = 16;
    public const int IPC_PROTOCOL_NUM = 50;
    public const int MAX_VIDEOOUT = 2;
    public const int MAX_HOLIDAY_NUM = 32;
    public const int IPC_MAX_PORT_NUM = 32;
    public const int IPCSOFTWARE_VERSION_LEN = 48;
    public const int MAX_SADP_NUM = 256;
    public const int MAX_IPCAM_MODEL_LEN = 48;
    public const int SEARCH_EVENT_INFO_LEN = 300;
    public const int MAX_RULE_NUM = 8;
    public const int MAX_TARGET_NUM = 30;
    public const int MAX_SHELTERNUM = 4;
    public const int MAX_FACE_PIC_NUM = 30;
    public const int MAX_MULTI_AREA_NUM = 24;
    public const int MAX_TIMESEGMENT_2 = 2;
    public const int TVR10 = 6;
    public const int TVR40 = 22;
    public const int TVR60 = 90;
    public const int TVN20 = 95;
    public const int MAX_DEVICE_NUM = 50;

    public const int MAX_PLAY_NUM = 512;

    /// <summary>
    /// Two bands of plain int codes, 1 to 4 and 11 to 18. They are separate from the uint that
    /// NET_DVR_GetLastError returns and the int that PlayM4_GetLastError returns, and nothing in
    /// this class converts between them.
    /// </summary>
    public const int ERROR_PLAYBACK = 1;
    public const int ERROR_ALLOC_SOURCE = 2;
    public const int ERROR_FRAME_ANALYZE = 3;
    public const int ERROR_INPUT_PARA = 4;

    /// <summary>
    /// Second band, starting at 11, so a code can be sorted into its band with a single comparison
    /// against this value.
    /// </summary>
    public const int ERROR_NET_CONNECT_FAIL = 11;
    public const int ERROR_USER_OR_PASSWORD = 12;
    public const int ERROR_ALREADY_CONNECTED = 13;
    public const int ERROR_INVALID_INPUT = 14;
    public const int ERROR_NOT_INIT = 15;
    public const int ERROR_OVER_MAX_CONNECT = 16;
    public const int ERROR_INVALID_ID = 17;
    public const int ERROR_NOT_CONNECT = 18;

    public const int BUF_VIDEO_SRC = 1;
    public const int BUF_VIDEO_RENDER = 3;

    public const int VIDEO_I_FRAME = 1;

    public const int MAX_STRINGNUM = 4;
    public const int MAX_STRINGNUM_V30 = 8;
    /// <summary>
    /// Signed so that it compares directly with the int handles returned by the login, play, find
    /// and connect imports. If it is cast unchecked to the uint handle parameters of
    /// NET_DVR_GetPlayBackPlayerIndex or NET_DVR_GetRealPlayerIndex, it becomes 4294967295.
    /// </summary>
    public const int INVALID_HANDLE = -1;
    /// <summary>
    /// Playback position (percent) at which a recorded file has been played to its end.
    /// </summary>
    public const int PLAYBACK_FOR_RECORDED_MEDIA_RECORDED_FILE_END = 100;

    public const int IPCM_FACTORY_SELFDEF = 128;

    /// <summary>
    /// Fixed byte counts kept as literals. Nothing here computes them with Marshal.SizeOf or checks
    /// them, so any code that pairs one with a struct must keep the two in step by hand whenever a
    /// layout changes.
    /// </summary>
    public const int CompressionConfigExtendedSize = 36;
    public const int CompressionConfig_V30Size = 116;
    public const int RecordConfigSize = 268;
    public const int RecordConfigSize_V30 = 576;
    public const int PictureConfigSize = 892;
    public const int NET_DVR_PICCFG_V30_SIZE = 7896;
    public const int NET_DVR_DECODERCFG_V30_SIZE = 784;

    public const int NET_DVR_SHOWSTRING_V30_SIZE = 420;

    public const int NET_DVR_EMAILCFG_V30_SIZE = 644;

    public const int NET_DVR_DDNSCFG_V30_SIZE = 1900;

    public const int NET_DVR_NTPCFG_SIZE = 80;
    public const int DecoderConfigSize = 400;
    public const int SerialConfigSize = 152;
    public const int PtzConfigSize = 400;
    public const int NotificationConfigSize = 132;
    public const int MAX_ABILITYTYPE_NUM = 12;
    public const int MAX_NODE_NUM = 256;
    public const int MAX_ABILITYTYPE_NUM_V30 = 64;
    public const int MAX_AUDIO_FILE_NUM = 16;
    public const int SUPPORT_PD_NUM = 16;
    public const int SUPPORT_ARRAY_NUM = 8;
    public const int SUPPORT_VD_NUM = 128;
    /// <summary>
    /// Declared uint rather than int, so it can be passed to uint parameters such as the nType of
    /// PlayM4_GetKeyFramePos and PlayM4_GetNextKeyFramePos without a cast.
    /// </summary>
    public const uint BY_FRAMETIME = 2;
    public const int STREAM_HEADER_LEN = 40;
    public const int STREAM_HEADER2_LEN = 840;
    /// <summary>
    /// 327680 bytes is 320 × 1024.
    /// </summary>
    public const int BUFFER_SIZE = 327680;
        public const int MAX_VIDEOOUT_V30 = 4;
        public const int MAX_VGA_V30 = 4;
        public const int MAX_MATRIXOUT = 16; //Max matrix output num
        public const int MAX_PREVIEW_MODE = 8; //Number of previews in each output screen
        public const int MAX_WINDOW_V30 = 32; //Max number of image enhancement regions

        /// <summary>
        /// The members carry the standard Win32 GDI raster-operation codes. BitBlt below takes its
        /// Rop argument as a plain int, so pass a member with an explicit cast, for example
        /// (int)TernaryRasterOperations.SRCCOPY.
        /// </summary>
        public enum TernaryRasterOperations : int
        {
            SRCCOPY = 0x00CC0020,
            SRCPAINT = 0x00EE0086,
            SRCAND = 0x008800C6,
            SRCINVERT = 0x00660046,
            SRCERASE = 0x00440328,
            NOTSRCCOPY = 0x00330008,
            NOTSRCERASE = 0x001100A6,
            MERGECOPY = 0x00C000CA,
            MERGEPAINT = 0x00BB0226,
            PATCOPY = 0x00F00021,
            PATPAINT = 0x00FB0A09,
            PATINVERT = 0x005A0049,
            DSTINVERT = 0x00550009,
            BLACKNESS = 0x00000042,
            WHITENESS = 0x00FF0062
        };

        /// <summary>
        /// Signature for PlayM4_SetRunTimeInfoCallBack. port tells the handler which player port is
        /// reporting, and pUser returns whatever IntPtr was given at registration, so one handler
        /// can serve several ports.
        /// </summary>
        public delegate void RunTimeInfoCallback(int port, IntPtr pstRunTimeInfo, IntPtr pUser);

        /// <summary>
        /// The top six bits hold the year as an offset from 2000. A uint shifted right by 26 keeps
        /// only those bits, so no mask is needed and the result runs from 2000 to 2063; for
        /// example, 23 in those bits gives 2023.
        /// </summary>
        public static int GetTimeExYear(uint time)
        {
            //Right shift after converting unsigned
            //Convert to int
            return (int)((time >> 26) + 2000);
        }

        /// <summary>
        /// Bits 22 to 25 hold the month, and &amp; 15 keeps four bits. For example, time = 5
        /// &lt;&lt; 22 = 20971520 gives 5. Nothing rejects 0 or 13 to 15, and the DateTime
        /// constructor throws on such a month, so validate before building one.
        /// </summary>
        public static int GetTimeExMonth(uint time)
        {
            return (int)((time >> 22) & 15);
        }

        /// <summary>
        /// Bits 17 to 21 hold the day, and &amp; 31 gives 0 to 31. For example, 17 &lt;&lt; 17 =
        /// 2228224 gives 17. Days invalid for the month are returned as they are.
        /// </summary>
        public static int GetTimeExDay(uint time)
        {
            return (int)((time >> 17) & 31);
        }

        /// <summary>
        /// Bits 12 to 16 hold the hour. The five-bit mask allows up to 31 although hours stop at
        /// 23. For example, 13 &lt;&lt; 12 = 53248 gives 13.
        /// </summary>
        public static int GetTimeExHour(uint time)
        {
            return (int)((time >> 12) & 31);
        }

        /// <summary>
        /// Bits 6 to 11 hold the minute, masked with 63. For example, 2910 is 45 &lt;&lt; 6 plus
        /// 30, so this returns 45 and GetTimeExSecond returns 30.
        /// </summary>
        public static int GetTimeExMinute(uint time)
        {
            return (int)((time >> 6) & 63);
        }

        /// <summary>
        /// The low six bits hold the second, so 0 to 63 can come back, while real seconds stop at
        /// 59.
        /// </summary>
        public static int GetTimeExSecond(uint time)
        {
            return (int)(time & 63);
        }

        //Callbacks
        [System.Runtime.InteropServices.DllImport(TRUVNETSDK_DLL_LOCATION, EntryPoint = "NET_DVR_SetExceptionCallBack_V30")]
        public static extern int NET_DVR_SetExceptionCallBack_V30(uint message, IntPtr handle, ExceptionCallback exceptionCallback, IntPtr user);

        // static delegates are used instead of pointers
        public delegate void Callback(int command, IntPtr alarmer, IntPtr alarmInfo, uint bufferLen, IntPtr user);


        /// <summary>
        /// Registered with PlayM4_SetDisplayCallBack. It has no user-data argument, so the handler
        /// can tell players apart only by port. buffer and size describe the frame that width,
        /// height and type qualify.
        /// </summary>
        public delegate void DisplayCallback(int port, IntPtr buffer, int size, int width, int height, uint stamp, int type, int reserved);

        // static delegates are used instead of pointers
        public delegate void PosTextCallback(int port, IntPtr pstData, IntPtr user);


        // static delegates are used instead of pointers
        public delegate void DecoderCallBack(int port,
            IntPtr buffer,
            int size,
            IntPtr frameInfoBuffer,
            int reserved1,
            int reserved2);


        /// <summary>
        /// Signature registered through NET_DVR_SetExceptionCallBack_V30. userId and handle let the
        /// handler match a report to the login id or the play or listen handle it holds. Keep the
        /// delegate referenced while registered.
        /// </summary>
        public delegate void ExceptionCallback(uint type, int userId, int handle, IntPtr user);


        /// <summary>
        /// Archiver metadata handler, registered by ARCHIVER_Connect. pData is marshalled from a
        /// native ANSI char pointer into a new managed string that ends at the first zero byte,
        /// whatever size says. correlationId is the same kind of id that ARCHIVER_RequestFrame
        /// takes.
        /// </summary>
        public delegate void METADATACALLBACK(int correlationId,
            string pData,
            int size,
            IntPtr pUser);


        /// <summary>
        /// ref byte gives the handler only a reference to the first of size bytes. Reaching the
        /// rest needs unsafe code or MemoryMarshal over that reference, or passing it straight to
        /// PlayM4_ConvertToJpeg or PlayM4_ConvertToJpegFile, whose pBuf is also ref byte and which
        /// take width and height in the same order.
        /// </summary>
        public delegate void FRAMEDATACALLBACK(int correlationId,
            string source,
            string time,
            int width,
            int height,
            ref byte pData,
            int size,
            IntPtr pUser);


        /// <summary>
        /// Archiver error handler. message arrives as a managed copy of an ANSI string, and
        /// correlationId pairs the error with the request that carried the same id in
        /// ARCHIVER_RequestFrame.
        /// </summary>
        public delegate void ERRORCALLBACK(int correlationId,
            int errorCode,
            string message,
            IntPtr pUser);


        /// <summary>
        /// Signature for PlayM4_FEC_SetCallBack. Unlike most delegates here, the user pointer comes
        /// first. hDC is an IntPtr, the same type the GDI imports at the end of the class take for
        /// device contexts.
        /// </summary>
        public delegate void FisheyeCallback(IntPtr user, uint nSubPort, uint nCBType, IntPtr hDC, uint nWidth, uint nHeight);

        /// <summary>
        /// Registered with PlayM4_SetFileRefCallBack. Its user value is an int, matching the int
        /// user argument of that registration call.
        /// </summary>
        public delegate void FileRefCallBack(int port, int user);

        /// <summary>
        /// Shared by NET_DVR_RealPlay_V30, NET_DVR_RealPlay_V40, NET_DVR_SetPlayDataCallBack and
        /// NET_DVR_SetRealDataCallBack. To handle the bytes in managed code, copy bufferLen bytes
        /// out with Marshal.Copy; bufferLen is a uint and must be cast to that call's int length.
        /// </summary>
        public delegate void RealDataCallback(int handle, uint alarmer, IntPtr buffer, uint bufferLen, IntPtr user);

        /// <summary>
        /// Registered with NET_DVR_SetSyncDownloadCallBack. lpSyncDownloadStatus is a raw pointer
        /// that the handler must marshal itself.
        /// </summary>
        public delegate void SyncDownloadCallBack(int lPlayHandle, IntPtr lpSyncDownloadStatus, int dwUser);

        /// <summary>
        /// Progress handler for NET_DVR_CombineVedioFile. byProgress is a byte, so it can carry at
        /// most 255.
        /// </summary>
        public delegate void ProgressCallback(byte byProgress, int dwUser);

        /// <summary>
        /// nUser is a uint here, while PlayM4_SetCheckWatermarkCallBack takes its nUser as an int,
        /// so a caller passing a value through has to cast between the two.
        /// </summary>
        public delegate void WaterMarkCallback(int nPort, IntPtr pWatermarkInfo, uint nUser);

        /// <summary>
        /// Used by the second NET_DVR_StartRemoteConfig overload. Taking the delegate type there
        /// lets the marshaller build the function pointer, but the caller still has to keep the
        /// delegate referenced until NET_DVR_StopRemoteConfig.
        /// </summary>
        public delegate void MetadataDownloadCallback(uint dwType, IntPtr ptrBuffer, uint dwBufLen, IntPtr ptrUserData);

        /// <summary>
        /// Registered with PlayM4_SetPrivateDataCallBack. pstData points to native data the handler
        /// marshals itself, and dwUser echoes the IntPtr given at registration.
        /// </summary>
        public delegate void PrivateDataCallback(int port, IntPtr pstData, IntPtr dwUser);

        // ArchiverSDK.dll

        [DllImport(ARCHIVER_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern void ARCHIVER_Init();

        /// <summary>
        /// Counterpart to ARCHIVER_Init, declared just above. Both return void, so failures are not
        /// reported through these two calls.
        /// </summary>
        [DllImport(ARCHIVER_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern void ARCHIVER_Cleanup();

        /// <summary>
        /// Opens an archiver connection and returns the int id that the other ARCHIVER_ calls take
        /// as iConnectID. The three delegates have to stay referenced until ARCHIVER_DisConnect.
        /// pDeviceType and pErrorCode are ref, so the caller must initialise them first and reads
        /// them afterwards. The strings go out as ANSI.
        /// </summary>
        [DllImport(ARCHIVER_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int ARCHIVER_Connect(string archiverURL,
            string name,
            string password,
            METADATACALLBACK onFrameMetadata,
            FRAMEDATACALLBACK onFrameData,
            ERRORCALLBACK onFrameError,
            IntPtr pUser,
            ref uint pDeviceType,
            ref uint pErrorCode);

        /// <summary>
        /// Closes the connection opened by ARCHIVER_Connect. pErrorCode is ref, as in Connect, so
        /// the caller supplies a variable and reads it after a false return.
        /// </summary>
        [DllImport(ARCHIVER_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ARCHIVER_DisConnect(int iConnectID, ref uint pErrorCode);

        /// <summary>
        /// Asks for frames on an open connection. The caller chooses correlationId and can match it
        /// against the correlationId in the three archiver callbacks; span is a uint and source and
        /// time go out as ANSI strings.
        /// </summary>
        [DllImport(ARCHIVER_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ARCHIVER_RequestFrame(int iConnectID,
            int correlationId,
            string source,
            string time,
            uint span);

        /// <summary>
        /// Stops the request that was made with the same connection id and correlationId.
        /// </summary>
        [DllImport(ARCHIVER_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ARCHIVER_StopFrame(int iConnectID,
             int correlationId);

        /// <summary>
        /// Drops every outstanding request on the connection without closing it, so no per-request
        /// ids are needed.
        /// </summary>
        [DllImport(ARCHIVER_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ARCHIVER_ClearFrameRequests(int iConnectID);


        // TruVNet-SDK.DLL (U/C)
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_Init();
        /// <summary>
        /// bool returns on these imports are marshalled from a four-byte Win32 BOOL by default, so
        /// any non-zero native value reads as true.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_Cleanup();
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_IsSupport();
        /// <summary>
        /// Both timeout setters take a value in milliseconds and a retry count as uints.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_SetRecvTimeOut(uint timeoutMilliSec, uint tryTimes);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_SetConnectTime(uint timeoutMilliSec, uint tryTimes);
        /// <summary>
        /// Strings are marshalled as ANSI, the DllImport default. deviceInfo is a caller-owned
        /// unmanaged buffer, for example from Marshal.AllocHGlobal, that must be large enough for
        /// the struct it receives and is freed by the caller. The returned int is the userId that
        /// most of the other device imports take.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_Login(string ipAddress,
            int port,
            string userName,
            string password,
            IntPtr deviceInfo);
        /// <summary>
        /// Same shape as NET_DVR_Login, but deviceInfo_V30 must point to a buffer for the V30
        /// device-info struct, which is a different size, so the two buffers are not
        /// interchangeable.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_Login_V30(string ipAddress,
            int port,
            string userName,
            string password,
            IntPtr deviceInfo_V30);
        /// <summary>
        /// Takes the userId returned by a login call; handles opened under that login are separate
        /// objects with their own stop and close calls.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_Logout(int userId);
        /// <summary>
        /// Returns the liveHandle that NET_DVR_StopRealPlay, the sound calls, the capture calls and
        /// the handle-based PTZ calls take.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_RealPlay(int userId,
            IntPtr clientInfo);
        /// <summary>
        /// The callback and userData are delivered to a RealDataCallback. blocked is marshalled as
        /// a four-byte BOOL.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_RealPlay_V30(int userID,
             IntPtr clientInfo,
             RealDataCallback callback,
             IntPtr userData,
             bool blocked);
        /// <summary>
        /// V40 form: previewInfo replaces clientInfo and there is no blocked flag. Like the V30
        /// form, it returns a live handle.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_RealPlay_V40(int userID,
            IntPtr previewInfo,
            RealDataCallback callback,
            IntPtr userData);
        /// <summary>
        /// Closes a live handle from one of the RealPlay calls. Stop any recording started with
        /// NET_DVR_SaveRealData on the same handle as well.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_StopRealPlay(int liveHandle);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_StopPlayBack(int playbackHandle);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_RebootDVR(int userId);
        /// <summary>
        /// startTime and stopTime are pointers to time structs that the caller marshals. The
        /// returned int is the playbackHandle that NET_DVR_PlayBackControl, NET_DVR_RefreshPlay and
        /// NET_DVR_StopPlayBack take.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_PlayBackByTime(int userId,
            int channel,
            IntPtr startTime,
            IntPtr stopTime,
            IntPtr windowHandle);
        /// <summary>
        /// V40 form: one pVodPara buffer replaces the channel, time and window arguments of
        /// NET_DVR_PlayBackByTime.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_PlayBackByTime_V40(int userId,
            IntPtr pVodPara);
        /// <summary>
        /// Unlike the forward V40 call, this one takes the window handle as a separate argument,
        /// placed before pVodPara; swapping the two IntPtrs still compiles.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_PlayBackReverseByTime_V40(int userId,
            IntPtr windowHandle,
             IntPtr pVodPara);
        /// <summary>
        /// inValue is a uint and outValue a caller-owned pointer. Which of them is read or written
        /// depends on the playbackControl command.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_PlayBackControl(int playbackHandle,
             int playbackControl,
             uint inValue,
            IntPtr outValue);
        /// <summary>
        /// V40 form of the control call. Buffer lengths are ints here, where
        /// NET_DVR_PlayBackControl passes a single uint value.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_PlayBackControl_V40(int playbackHandle,
             int playbackControl,
             IntPtr inBuffer,
             int inBufferLen,
             IntPtr outBuffer,
             int outBufferLen);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_RefreshPlay(int playbackHandle);
        /// <summary>
        /// fileName goes out as an ANSI string, so characters outside the system code page do not
        /// survive the conversion.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_CapturePicture(int liveHandle,
             string fileName);
        /// <summary>
        /// Writes the JPEG to the named file. jpegPara is a caller-marshalled pointer.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_CaptureJPEGPicture(int userID,
            int channel,
             IntPtr jpegPara,
             string picFileName);
        /// <summary>
        /// Memory form: the caller passes a byte[] and its capacity in picSize, and sizeReturned
        /// reports how many bytes were filled. A byte array is blittable and pinned during the
        /// call, so the native writes land in it.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_CaptureJPEGPicture_NEW(int userID,
            int channel,
             IntPtr jpegPara,
             byte[] jpegPicBuffer,
             int picSize,
             out int sizeReturned);
        /// <summary>
        /// Registers a RealDataCallback on a playback handle. The user value is an int, unlike the
        /// IntPtr user of the V30 and V40 live-play registrations.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_SetPlayDataCallBack(int playbackHandle,
            RealDataCallback callback,
            int user);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_SetAudioMode(uint audioMode);
        /// <summary>
        /// NET_DVR_CloseSound takes no handle, while NET_DVR_CloseSoundShare takes the same
        /// liveHandle as NET_DVR_OpenSoundShare, so close each with its matching call.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_OpenSound(int liveHandle);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_OpenSoundShare(int liveHandle);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_CloseSound();
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_CloseSoundShare(int liveHandle);
        /// <summary>
        /// Returns the fileHandle that NET_DVR_GetDownloadPos and NET_DVR_StopGetFile take.
        /// startTime and endTime are marshalled time-struct pointers.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_GetFileByTime(int userId,
            int channel,
            IntPtr startTime,
            IntPtr endTime,
             string fileName);
        /// <summary>
        /// V40 form: the target file name comes before the condition buffer, the reverse of the
        /// older argument order.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_GetFileByTime_V40(int userId,
            string savedfileName,
            IntPtr pPlayCond);
        /// <summary>
        /// Polled with the handle from a GetFileByTime call.
        /// PLAYBACK_FOR_RECORDED_MEDIA_RECORDED_FILE_END names the position 100.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_GetDownloadPos(int fileHandle);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_StopGetFile(int fileHandle);
        /// <summary>
        /// Reads metadata from a local file, so it needs no userId. pStruMetaDataExtra points to a
        /// caller buffer.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetExtraMetaDataFromFile(string fileName,
            IntPtr pStruMetaDataExtra);
        /// <summary>
        /// Starts writing the live stream of liveHandle to a file. It is paired with
        /// NET_DVR_StopSaveRealData on the same handle.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_SaveRealData(int liveHandle,
            string fileName);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_StopSaveRealData(int liveHandle);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetPTZProtocol(int userId,
            IntPtr ptzConfig);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetPTZCtrl(int liveHandle);
        /// <summary>
        /// Controls PTZ through a live handle. startStopCommand chooses between starting and
        /// stopping the movement given by ptzCommand, so each start needs a matching stop call.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_PTZControl(int liveHandle,
            int ptzCommand,
            int startStopCommand);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_PTZControlWithSpeed(int liveHandle,
             int ptzCommand,
            int startStopCommand,
             int speed);
        /// <summary>
        /// Addresses the camera by login and channel rather than by live handle, the same split as
        /// NET_DVR_PTZPreset and NET_DVR_PTZPreset_Other.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_PTZControlWithSpeed_Other(int userId,
            int channel,
             int ptzCommand,
             int startStopCommand,
             int speed);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_PTZTrack(int liveHandle,
            int ptzCruiseCommand);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetDVRWorkState(int userId,
            IntPtr workState);
        /// <summary>
        /// The only native call ReadStruct makes, so this is the import whose buffer layout
        /// ReadStruct's T has to match.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetDVRWorkState_V30(int userId,
            IntPtr workState);

        /// <summary>
        /// Fills a T from NET_DVR_GetDVRWorkState_V30 for the given login id, whatever T is. It
        /// allocates a pinned byte array of Marshal.SizeOf(T) bytes, lets the native call write
        /// into it, then marshals the bytes into a new T. T must be a marshalable type whose size
        /// covers everything the call writes, because only that many bytes are allocated.
        /// </summary>
        public static T ReadStruct<T>(int connectionIndex)
        {

            // Pinning is needed because native code writes through the raw address; an unpinned
            // array could move during a collection while the call runs.
            GCHandle pStruct = GCHandle.Alloc(new byte[Marshal.SizeOf(typeof(T))], GCHandleType.Pinned); // pinned, not movable

            try
            {
                // A failed call logs the SDK error text and throws, so the caller never receives
                // a struct built from a buffer the SDK did not fill.
                if (!NET_DVR_GetDVRWorkState_V30(connectionIndex, pStruct.AddrOfPinnedObject()))
                {
                    string errorMessage = HikvisionDriver.GetErrorMessage();
                    // The message goes to the console before the throw, so it is printed even if a
                    // caller catches and ignores the exception.
                    Console.WriteLine(errorMessage);
                    throw new InvalidOperationException(errorMessage);
                }
                // PtrToStructure copies the bytes into a new managed T, and the return value is
                // computed before the finally block runs, so the result never refers to the freed
                // buffer.
                return (T)Marshal.PtrToStructure(pStruct.AddrOfPinnedObject(), typeof(T));
            }
            finally
            {
                // Runs on both the success and the throwing path. Without it the array would stay
                // pinned and never be collected.
                pStruct.Free();
            }


        }

        /// <summary>
        /// osdTime is a caller buffer that receives the on-screen time of the playback handle.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetPlayBackOsdTime(int playbackHandle,
             IntPtr osdTime);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_PTZPreset(int liveHandle,
             int ptzPresetCommand,
             int presetIndex);
        /// <summary>
        /// Channel-addressed counterpart of NET_DVR_PTZPreset, taking the userId and channel in
        /// place of a live handle.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_PTZPreset_Other(int userId,
             int channel,
             int ptzPresetCommand,
             int presetIndex);
        /// <summary>
        /// Returns a uint, whereas PlayM4_GetLastError returns an int and takes a port, so each
        /// library's errors are read through its own call.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern uint NET_DVR_GetLastError();
        /// <summary>
        /// The returned int is the upgradeHandle for NET_DVR_GetUpgradeState,
        /// NET_DVR_GetUpgradeProgress and NET_DVR_CloseUpgradeHandle.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_Upgrade(int userId,
             string fileName);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_GetUpgradeState(int upgradeHandle);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_GetUpgradeProgress(int upgradeHandle);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_CloseUpgradeHandle(int upgradeHandle);
        /// <summary>
        /// Starts recording a channel; NET_DVR_StopDVRRecord with the same userId and channel ends
        /// it.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_StartDVRRecord(int userId,
             int channel,
             int recordType);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_StopDVRRecord(int userId,
             int channel);
        /// <summary>
        /// The caller allocates outBufferSize bytes at outBuffer, and bytesReturned reports how
        /// many were written. command picks the struct and channel picks the target, so the buffer
        /// size must match the struct for that command.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto)]
        public static extern bool NET_DVR_GetDVRConfig(int userId,
             uint command,
             int channel,
             IntPtr outBuffer,
             uint outBufferSize,
             out uint bytesReturned);
        /// <summary>
        /// The returned int is the listenHandle for NET_DVR_StopListen_V30. The Callback delegate
        /// must stay referenced until listening stops.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_StartListen_V30(string ipAddress,
             int port,
             HikvisionInterop.Callback dataCallBack,
             IntPtr pUserData);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_StopListen_V30(int listenHandle);
        /// <summary>
        /// Uses the same Callback type as NET_DVR_StartListen_V30, so one handler method can serve
        /// both paths.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_SetDVRMessageCallBack_V30(
            HikvisionInterop.Callback callBack,
        IntPtr user);

        /// <summary>
        /// Mirror of NET_DVR_GetDVRConfig: the caller fills inBuffer with inBufferSize bytes of the
        /// struct that command expects. There is no bytes-returned output.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_SetDVRConfig(int userId,
            uint command,
             int channel,
             IntPtr inBuffer,
             uint inBufferSize);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_SetScaleCFG(int userId,
            uint scale);
        /// <summary>
        /// scale is an out uint, so the caller does not need to initialise it.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetScaleCFG(int userId,
            out uint scale);
        /// <summary>
        /// The returned int is the fileHandle that NET_DVR_FindNextFile and NET_DVR_FindClose take.
        /// The caller calls FindNextFile repeatedly, reading its int status, and then closes the
        /// handle.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_FindFile(int userId,
            int channel,
            uint command,
            IntPtr startTime,
            IntPtr stopTime);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_FindNextFile(int fileHandle,
                 IntPtr FileData);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_FindClose(int fileHandle);
        /// <summary>
        /// V30 search: one FindData buffer replaces the separate channel, command and time
        /// arguments. Its results come from NET_DVR_FindNextFile_V30 and it is closed with
        /// NET_DVR_FindClose_V30.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_FindFile_V30(int userId,
                 IntPtr FindData);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_FindNextFile_V30(int fileHandle,
             IntPtr FileData);
        /// <summary>
        /// Event search. Results come from NET_DVR_FindNextEvent through a caller buffer.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_FindFileByEvent(int userId,
             IntPtr FindEventData);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_FindNextEvent(int fileHandle,
            IntPtr FileEventData);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_FindClose_V30(int fileHandle);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_FindFile_V40(int userId,
            IntPtr FindCondV40);
        /// <summary>
        /// Log search. The returned handle goes to NET_DVR_FindNextLog. startTime and endTime are
        /// marshalled time-struct pointers.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_FindDVRLog(int userId,
             int selectMode,
             uint majorType,
             uint minorType,
             IntPtr startTime,
             IntPtr endTime);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_FindNextLog(int logHandle,
            IntPtr LogData);
        /// <summary>
        /// V30 log search with an extra bOnlySmart flag. It is paired with NET_DVR_FindNextLog_V30
        /// and NET_DVR_FindLogClose_V30, which returns bool where the file close calls return int.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_FindDVRLog_V30(int userId,
            int selectMode,
            uint majorType,
            uint minorType,
            IntPtr startTime,
            IntPtr endTime,
             bool bOnlySmart);
        /// <summary>
        /// The returned int is the lDownloadHandle for NET_DVR_GetDownloadState and the handle for
        /// NET_DVR_StopDownload. The caller supplies dwInBufferSize bytes at lpInBuffer.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_StartDownload(int lUserID,
            uint dwDownloadType,
            IntPtr lpInBuffer,
            uint dwInBufferSize,
             string sFileName);
        /// <summary>
        /// pProgress is out, so the caller does not need to initialise it. The int return is a
        /// separate state value.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_GetDownloadState(int lDownloadHandle,
            out int pProgress);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_StopDownload(int lHandle);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_FindNextLog_V30(int logHandle,
            IntPtr LogData);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_FindLogClose_V30(int logHandle);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_SetRealDataCallBack(int handle,
            RealDataCallback callback,
            int user);
        /// <summary>
        /// With no EntryPoint given, the runtime binds by this exact method name, so the spelling
        /// must stay as it is. The same holds for NET_DVR_CombineVedioFile and PlayM4_SetSycGroup.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_RigisterDrawFun(int handle,
            DrawFunctionDelegate callback,
            int user);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_RigisterPlayBackDrawFun(int handle,
            DrawFunctionDelegate callback,
            int user);
        /// <summary>
        /// callback is a raw IntPtr. The caller obtains it with
        /// Marshal.GetFunctionPointerForDelegate and must keep the source delegate referenced until
        /// NET_DVR_StopVoiceCom.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_StartVoiceCom_V30(int userId,
            uint voiceChannel,
             bool needCBNoEncData,
             IntPtr callback,
             IntPtr user);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_StopVoiceCom(int voiceHandle);
        /// <summary>
        /// Also takes a raw callback pointer, under the same keep-alive rule as
        /// NET_DVR_StartVoiceCom_V30. It is paired with NET_DVR_ClientAudioStop.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_ClientAudioStart_V30(IntPtr callback,
        IntPtr user);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_ClientGetframeformat(int userId,
            IntPtr frameFormat);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_ClientSetframeformat(int userId,
             IntPtr frameFormat);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_AddDVR_V30(int userId,
             uint audioChannel);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_ClientAudioStop();
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetConfigFile(int userId,
             string filename);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_SetConfigFile(int userId,
             string filename);
        /// <summary>
        /// This and NET_DVR_GetRealPlayerIndex take the handle as a uint, while the play calls
        /// return int, so the caller casts; the returned int is a player port.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_GetPlayBackPlayerIndex(uint playHandle);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_GetRealPlayerIndex(uint liveHandle);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetIPCProtoList(int userId,
             IntPtr protoList);
        /// <summary>
        /// The caller provides both buffers with int lengths. abilityType picks what is asked for
        /// and therefore how the output is laid out.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetDeviceAbility(int userId,
             int abilityType,
             IntPtr inBuffer,
             int inLength,
             IntPtr outBuffer,
             int outLength);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_RestoreConfig(int userId);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_RestoreConfig_V30(int userId,
             int type);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_LockFileByName(int userId,
             string filename);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_UnlockFileByName(int userId,
             string filename);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetCompressionPara(int userId,
            int channel,
             IntPtr lpcompressionPara);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_SetCompressionPara(int userId,
            int channel,
             IntPtr lpcompressionPara);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetTextInCFG(int userId,
            IntPtr lpStruInput,
             IntPtr lpStruOutput);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_SetTextInCFG(int userId,
            IntPtr lpStruInput,
             IntPtr lpStruTICfg);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_FocusOnePush(int userId,
             int channel);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_ResetLens(int userId,
             int channel);
        /// <summary>
        /// sourceRect points to a caller-marshalled rectangle, and enable turns display region
        /// regionNumber on or off. The playback variant below has the same shape.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_RealplaySetDisplayRegion(int liveHandle,
             uint regionNumber,
             IntPtr sourceRect,
             IntPtr hDestWnd,
             bool enable);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_PlayBackSetDisplayRegion(int playbackHandle,
             uint regionNumber,
             IntPtr sourceRect,
             IntPtr hDestWnd,
             bool enable);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetSadpInfoList(int userId,
             IntPtr lpSadpInfoList);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_UpdateSadpInfo(int userId,
             IntPtr lpSadpVerify,
             IntPtr lpSadpInfo);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_PlayBackEnableIVS(int playbackHandle,
             int enable);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_RealplayEnableIVS(int liveHandle,
             int enable);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_FindFileByText(int userId,
             IntPtr pFindCond);
        /// <summary>
        /// The returned lTestHandle goes to NET_DVR_GetRemoteTestProgress and
        /// NET_DVR_StopRemoteTest.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_StartRemoteTest(int userId,
             int dwCommand);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_StopRemoteTest(int lTestHandle);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetRemoteTestProgress(int lTestHandle,
             IntPtr pState);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetUpnpNatState(int lUserID,
             IntPtr pState);
        /// <summary>
        /// The returned lFileHandle goes to NET_DVR_GetUploadFileState and NET_DVR_StopUploadFile.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_StartUploadFile(int lUserID,
             IntPtr pStruUploadParam);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_GetUploadFileState(int lFileHandle);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_StopUploadFile(int lFileHandle);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetDiskList(int lUserID,
             IntPtr lpDiskList);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_RemoteControl(int lUserID,
             uint dwCommand,
             IntPtr lpInBuffer,
             uint dwInBufferSize);
        /// <summary>
        /// Raw-pointer overload. Passing IntPtr.Zero for cbStateCallback registers no callback; the
        /// returned handle goes to NET_DVR_GetNextRemoteConfig and NET_DVR_StopRemoteConfig.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_StartRemoteConfig(int lUserID,
             uint dwCommand,
             IntPtr lpInBuffer,
             uint dwInBufferLen,
             IntPtr cbStateCallback,
             IntPtr pUserData);
        /// <summary>
        /// Same native entry point, typed with MetadataDownloadCallback. C# picks this overload
        /// when a delegate is passed and the one above for an IntPtr.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_StartRemoteConfig(int lUserID,
            uint dwCommand,
             IntPtr lpInBuffer,
             uint dwInBufferLen,
             MetadataDownloadCallback cbStateCallback,
             IntPtr pUserData);
        /// <summary>
        /// Copies the next result into the caller's buffer of dwOutBuffSize bytes. The int return
        /// is a status for the handle from NET_DVR_StartRemoteConfig.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_GetNextRemoteConfig(int lHandle,
             IntPtr lpOutBuff,
             uint dwOutBuffSize);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_StopRemoteConfig(int lHandle);
        /// <summary>
        /// The returned handle goes to NET_DVR_FastConfigProcess and NET_DVR_CloseFastConfig.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_RaidFastConfig(int lUserID,
             string sName);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_FastConfigProcess(int lHandle,
            IntPtr pState);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_CloseFastConfig(int lHandle);
        /// <summary>
        /// The array and virtual-disk calls from here on take the login id and either a numeric
        /// slot or id, or a pointer to a caller-marshalled parameter struct.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetArraySpaceAlloc(int lUserID,
             uint dwSlot,
             IntPtr lpOutBuf);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_DelArray(int lUserID,
             uint dwID);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_CreateArray(int lUserID,
            IntPtr lpArrayParam);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_MigrateArray(int lUserID,
             IntPtr lpArrayParam);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_RebuildArray(int lUserID,
             IntPtr lpArrayParam);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_CreateVD(int lUserID,
             IntPtr lpVDParam);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_DelVD(int lUserID,
             uint dwID);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_RepairVD(int lUserID,
             uint dwID);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_SetSpareDisk(int lUserID,
             IntPtr lpSpareDisk);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetPDList(int lUserID,
             IntPtr lpPDList);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetArrayList(int lUserID,
             IntPtr lpArrayList);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetVDList(int lUserID,
             IntPtr lpVDList);
        /// <summary>
        /// The returned lExpandHandle goes to NET_DVR_GetExpandProgress and
        /// NET_DVR_CloseExpandHandle.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_ExpandDisk(int lUserID,
             uint dwVDSLot);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetExpandProgress(int lExpandHandle,
             IntPtr pState);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_CloseExpandHandle(int lExpandHandle);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_SetRtspConfig(int lUserID,
             uint dwCommand,
             IntPtr lpInBuffer,
             uint dwInBufferSize);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetRtspConfig(int lUserID,
             uint dwCommand,
             IntPtr lpOutBuffer,
             uint dwOutBufferSize);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetAlarmOut_V30(int lUserID,
            IntPtr lpAlarmOutState);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_SetAlarmOut(int lUserID,
             int lAlarmOutPort,
             int lAlarmOutStatic);
        /// <summary>
        /// The returned lFindHandle goes to NET_DVR_FindNextAlarmMessage and
        /// NET_DVR_FindAlarmMessageClose.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_FindAlarmMessage(int lUserID,
             int dwMessageNum);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_FindNextAlarmMessage(int lFindHandle,
             IntPtr lpAlarmMsg);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_FindAlarmMessageClose(int lFindHandle);
        /// <summary>
        /// dvrName and serialNumber are passed as raw bytes with explicit lengths rather than as
        /// strings. outHostIp must be sized by the caller because it is filled in place, and
        /// outPort is in/out, so initialise it.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetDVRIPByResolveSvr_EX(string hostAddress,
             int port,
             byte[] dvrName,
             int dvrNameLen,
             byte[] serialNumber,
             int serialNumberLen,
             [In, Out] byte[] outHostIp,
             [In, Out] ref int outPort);
        /// <summary>
        /// The returned alarm handle goes to NET_DVR_CloseAlarmChan_V30.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_SetupAlarmChan_V30(int lUserId);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_CloseAlarmChan_V30(int lAlarmHandle);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_SetSyncDownloadCallBack(int lPlayHandle, SyncDownloadCallBack fSyncDownloadCB, int dwUser);
        /// <summary>
        /// The paths go out as ANSI strings. ProgressCallback must stay referenced while the
        /// combine runs.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_CombineVedioFile(string targetPath, string SrcPath1, string SrcPath2, int dwMaxSize, bool ignoreSequence, ProgressCallback fProgressCB, int dwUser);
        /// <summary>
        /// Batch form: dwCount items are described by lpInBuffer, and lpStatusList receives a
        /// status per item, so size it for dwCount entries. The setter below has the same shape.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetDeviceConfig(int lUserID,
             uint dwCommand,
             uint dwCount,
             IntPtr lpInBuffer,
             uint dwInBufferSize,
             IntPtr lpStatusList,
             IntPtr lpOutBuffer,
             uint dwOutBufferSize);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_SetDeviceConfig(int lUserID,
             uint dwCommand,
             uint dwCount,
             IntPtr lpInBuffer,
             uint dwInBufferSize,
             IntPtr lpStatusList,
             IntPtr lpInParamBuffer,
             uint dwInParamBufferSize);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetDialParam(int lUserID,
             IntPtr lpDialRequest,
             IntPtr lpDialParam);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_SetDialParam(int lUserID,
             IntPtr lpDialRequest,
             IntPtr lpDialParam);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetMobileDevStatus(int lUserID,
             int dwStatusType,
             IntPtr lpstruMobileDevStatus);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetWifiParam(int lUserID,
             IntPtr lpConfig);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_SetWifiParam(int lUserID,
             IntPtr lpConfig);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetWifiApParam(int lUserID,
             IntPtr lpConfig);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_SetWifiApParam(int lUserID,
             IntPtr lpConfig);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_GetWifiClientStatus(int lUserID,
             IntPtr lpConfig);
        /// <summary>
        /// Takes a playback handle. The player-side grouping call is PlayM4_SetSycGroup, which
        /// takes a port.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_SetSyncGroup(int lPlayHandle,
             int dwGroupIndex);
        /// <summary>
        /// The returned lSearchHandle goes to NET_DVR_SearchNextInfo and NET_DVR_StopSearch.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_SmartSearch(int lUserID,
             IntPtr lpSmartSearchParam);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int NET_DVR_SearchNextInfo(int lSearchHandle,
             IntPtr lpSmartSearchRet);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_StopSearch(int lSearchHandle);
        /// <summary>
        /// Two overloads for one entry point: the first flag is a bool, marshalled as a four-byte
        /// BOOL, or an int, so either form sends the same 32-bit value.
        /// </summary>
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_SetLogToFile(bool bLogEnable, string strLogDir, bool bAutoDel);
        [DllImport(TRUVNETSDK_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool NET_DVR_SetLogToFile(int bLogEnable, string strLogDir, bool bAutoDel);
        // PlayCtrl.dll
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_SetTextCallBack(int playPort, PosTextCallback posTextCallback, IntPtr user);
        /// <summary>
        /// pBuf is ref byte, so a caller passes ref array[0], or the ref byte received in
        /// FRAMEDATACALLBACK. nSize must not exceed the bytes that follow that reference.
        /// </summary>
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_ConvertToJpegFile(ref byte pBuf,
            int nSize,
            int nWidth,
            int nHeight,
            int nType,
             string sFileName);
        /// <summary>
        /// Writes into the caller's pJpeg array of nJpegSize bytes and reports the length used
        /// through the ref int pJpegSize, which must be initialised before the call.
        /// </summary>
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_ConvertToJpeg(ref byte pBuf,
            int nSize,
            int nWidth,
            int nHeight,
            int nType,
             byte[] pJpeg,
             int nJpegSize,
             ref int pJpegSize);
        /// <summary>
        /// Takes the port whose last error is wanted, unlike the device SDK's NET_DVR_GetLastError.
        /// </summary>
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int PlayM4_GetLastError(int port);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_OpenFile(int playPort,
             string fileName);
        /// <summary>
        /// hWnd is the window to render into, passed as an IntPtr.
        /// </summary>
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_Play(int playPort,
            IntPtr hWnd);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_ReversePlay(int playPort);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_SetSycGroup(int playPort,
             int groupIndex);

        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_Stop(int playPort);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_Slow(int playPort);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_CloseFile(int playPort);
        /// <summary>
        /// key goes out as an ANSI string with its length given separately in keyLength. The
        /// STD_SetSecretKey import has the same shape.
        /// </summary>
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_SetSecretKey(int playPort,
             int keyType,
             string key,
             int keyLength);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_SetDisplayRegion(int playPort,
             uint regionNumber,
             IntPtr sourceRect,
             IntPtr hDestWnd,
             bool enable);
        /// <summary>
        /// Fills playPort through a ref int, so the caller initialises the variable.
        /// PlayM4_FreePort releases the port.
        /// </summary>
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_GetPort(ref int playPort);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_FreePort(int playPort);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_Fast(int playPort);
        /// <summary>
        /// pause is a uint flag rather than a bool.
        /// </summary>
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_Pause(int playPort,
             uint pause);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_OneByOne(int playPort);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_OneByOneBack(int playPort);

        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern uint PlayM4_GetPlayedTime(int playPort);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern uint PlayM4_GetFileTime(int playPort);
        /// <summary>
        /// Two overloads share this entry point, taking a uint or an int time; both pass 32 bits.
        /// The int overload is declared further down.
        /// </summary>
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_SetPlayedTimeEx(int playPort, uint relativetime);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern uint PlayM4_GetPlayedTimeEx(int playPort);
        /// <summary>
        /// relativePos is a float fraction of the file, the same scale that PlayM4_GetPlayPos
        /// returns.
        /// </summary>
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_SetPlayPos(int playPort,
             float relativePos);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_SetPlayedTimeEx(int playPort,
             int time);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_SetPlayedGlobalTimeEx(int playPort,
             IntPtr seekTimePtr);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern float PlayM4_GetPlayPos(int playPort);
        /// <summary>
        /// All three outputs are out uint, so they need no initialisation.
        /// </summary>
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_GetFileTimeEx(int playPort, out uint start, out uint stop, out uint rev);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern uint PlayM4_GetCurrentFrameRate(int playPort);

        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_GetPictureSize(int playPort, out int width, out int height);
        /// <summary>
        /// Takes the frame as an IntPtr, the form DecoderCallBack's buffer arrives in, whereas the
        /// JPEG converters take ref byte.
        /// </summary>
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_ConvertToBmpFile(IntPtr buffer,
           int size,
             int width,
             int height,
             int type,
             string fileName);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_SetDisplayCallBack(int port,
           DisplayCallback callback);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_SetDecCallBack(int port,
             DecoderCallBack callback);
        /// <summary>
        /// Like PlayM4_SetDecCallBack, but with a uint user value that DecoderCallBack itself does
        /// not receive.
        /// </summary>
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_SetDecCallBackMend(int port,
             DecoderCallBack callback,
             uint user);
        /// <summary>
        /// Feeds size bytes from buffer into a stream opened with PlayM4_OpenStream on the same
        /// port.
        /// </summary>
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_InputData(int port,
            IntPtr buffer,
             int size);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern uint PlayM4_GetSpecialData(int port);
        /// <summary>
        /// buffer and size give the initial data, and bufferPoolSize is a uint. The port is then
        /// fed with PlayM4_InputData and closed with PlayM4_CloseStream.
        /// </summary>
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_OpenStream(int port,
            IntPtr buffer,
             int size,
             uint bufferPoolSize);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_CloseStream(int port);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_PlaySound(int port);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_StopSound();
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_PlaySoundShare(int port);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_StopSoundShare(int port);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_EnableIVS(int playPort,
             int enable);
        /// <summary>
        /// Fills the caller's bmpBuffer of bufsize bytes and reports the size used through the out
        /// int bmpSize.
        /// </summary>
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_GetBMP(int playPort,
            byte[] bmpBuffer,
             int bufsize,
             out int bmpSize);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_RefreshPlay(int playPort);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_SkipErrorData(int playPort,
            bool bSkip);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_SetStreamOpenMode(int playPort,
             int nMode);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int PlayM4_GetSourceBufferRemain(int playPort);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_ResetSourceBuffer(int nPort);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_ResetBuffer(int nPort,
             int nMode);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_ThrowBFrameNum(int nPort,
             int nNum);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_SetPrivateDataCallBack(int playPort,
            PrivateDataCallback privateDataCB,
             IntPtr user);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_SetCheckWatermarkCallBack(int nPort,
            WaterMarkCallback watermarkCB,
             int nUser);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_SetFileRefCallBack(int playPort,
            FileRefCallBack callback,
            int user);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int PlayM4_GetVideoTrackCnt(int nPort);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_SetVideoTrack(int nPort,
             int nTrackIndex);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int PlayM4_GetAudioTrackCnt(int nPort);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_SetAudioTrack(int nPort,
             int nTrackIndex);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_RefreshPlayEx(int nPort,
             int nRegionNum);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_SetDecodeFrameType(int nPort,
             int nFrameType);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_SetKeyFrameDecodeLevel(int nPort,
             int dwLevel);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_SetDisplayBuf(int playPort,
             uint nNum);
        /// <summary>
        /// pFramePos is a caller buffer. nType takes a uint such as BY_FRAMETIME and nValue gives
        /// the position in that unit.
        /// </summary>
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_GetKeyFramePos(int playPort,
            uint nValue,
             uint nType,
             IntPtr pFramePos);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_GetNextKeyFramePos(int playPort,
             uint nValue,
             uint nType,
             IntPtr pFramePos);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_GetSystemTime(int nPort,
            IntPtr pstSystemTime);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_RenderPrivateData(int playPort,
             int nType,
             bool render);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_RenderPrivateDataEx(int playPort,
             int nType,
             int nSubType,
             bool render);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_FEC_Enable(int nPort);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_FEC_Disable(int nPort);
        /// <summary>
        /// Returns the new sub-port through ref uint nSubPort. The two enum arguments marshal as
        /// their underlying integers. The sub-port is released with PlayM4_FEC_DelPort.
        /// </summary>
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_FEC_GetPort(int nPort,
            ref uint nSubPort,
             FECPLACETYPE emPlaceType,
             FECCORRECTTYPE emCorrectType);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_FEC_DelPort(int nPort,
             uint nSubPort);
        /// <summary>
        /// The setter takes a raw IntPtr, while PlayM4_FEC_GetParam below takes a ref struct, so
        /// the setter's caller marshals the struct into memory first.
        /// </summary>
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_FEC_SetParam(int nPort,
             uint nSubPort,
            IntPtr pFisheyeParam);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_FEC_GetParam(int nPort,
             uint nSubPort,
            ref FISHEYEPARAM fisheyeParam);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_FEC_SetWnd(int nPort,
             uint nSubPort,
            IntPtr hWnd);
        /// <summary>
        /// Registers a FisheyeCallback for one sub-port. The delegate must stay referenced until
        /// the sub-port is deleted.
        /// </summary>
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_FEC_SetCallBack(int nPort,
             uint nSubPort,
            FisheyeCallback cbFunc,
            IntPtr pUser);
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_MotionFlow(int nPort,
             int dwAdjustType);
        /// <summary>
        /// Registers a RunTimeInfoCallback. user is passed back unchanged as pUser.
        /// </summary>
        [DllImport(PLAYERCTRL_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PlayM4_SetRunTimeInfoCallBack(int playPort,
             RunTimeInfoCallback runTimeInfoCB,
             IntPtr user);


        // AnalyzeData.dll
        [DllImport(ANALYZEDATA_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int HIKANA_CreateStreamEx(uint size,
             IntPtr buffer);
        /// <summary>
        /// Reads one parsed packet from the HIKANA_CreateStreamEx handle into the caller's packet
        /// buffer.
        /// </summary>
        [DllImport(ANALYZEDATA_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int HIKANA_GetOnePacketEx(int handle,
            IntPtr packet);
        /// <summary>
        /// Pushes size bytes into the analyser. It is usually called between HIKANA_GetOnePacketEx
        /// reads until no packet remains.
        /// </summary>
        [DllImport(ANALYZEDATA_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool HIKANA_InputData(int handle,
             IntPtr packet,
             uint size);
        [DllImport(ANALYZEDATA_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern bool HIKANA_Destroy(int handle);

        [DllImport(ANALYZEDATA_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int HIKANA_SetCutParam(int handle,
                 IntPtr pstCut);
        /// <summary>
        /// Builds an index list on the handle. HIKANA_ReleaseIndexList frees it, separately from
        /// HIKANA_Destroy.
        /// </summary>
        [DllImport(ANALYZEDATA_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int HIKANA_CreateIndexList(int handle);
        [DllImport(ANALYZEDATA_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int HIKANA_AddDataToList(int handle,
             IntPtr pstCutInfoCallBack);
        /// <summary>
        /// Reports through ref int size how many bytes the index for nChanNo needs, so a buffer of
        /// that size can be allocated for HIKANA_CopyFileIndexToBuffer.
        /// </summary>
        [DllImport(ANALYZEDATA_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int HIKANA_GetTotalNodeSize(int handle,
             uint nChanNo,
             ref int size);
        [DllImport(ANALYZEDATA_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int HIKANA_CopyFileIndexToBuffer(int handle,
            IntPtr pBuffer,
             uint dwSize,
             uint nChanNo);
        [DllImport(ANALYZEDATA_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int HIKANA_ReleaseIndexList(int handle);

        // SingleThreadDecode.dll
        [DllImport(SINGLETHREADDECODE_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int STD_CreateHandle(IntPtr fileHdrBuffer,
             uint fileHdrSize,
             uint bufferSize,
             ref int decoderHandle);
        /// <summary>
        /// The decoderHandle here is the one returned through STD_CreateHandle's ref parameter, not
        /// its int return value.
        /// </summary>
        [DllImport(SINGLETHREADDECODE_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int STD_SetSecretKey(int decoderHandle,
             int keyType,
             string key,
             int keyLength);
        [DllImport(SINGLETHREADDECODE_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int STD_SetSkipAudio(int decoderHandle,
             int skip);
        [DllImport(SINGLETHREADDECODE_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int STD_SetSkipVideo(int decoderHandle,
             int skip);
        /// <summary>
        /// Pushes bufferSize bytes, and STD_GetOneFrame then pulls decoded frames into the caller's
        /// frameInfo buffer. STD_DestroyHandle ends the handle.
        /// </summary>
        [DllImport(SINGLETHREADDECODE_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int STD_InputData(int decoderHandle,
             IntPtr buffer,
             uint bufferSize);
        [DllImport(SINGLETHREADDECODE_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int STD_GetOneFrame(int decoderHandle,
             IntPtr frameInfo);
        [DllImport(SINGLETHREADDECODE_DLL_LOCATION, CallingConvention = CallingConvention.StdCall)]
        public static extern int STD_DestroyHandle(int decoderHandle);

        // Gdi32.dll
        [DllImport("gdi32", CallingConvention = CallingConvention.StdCall)]
        public static extern int BitBlt(IntPtr hDestDC,
            int X,
            int Y,
            int nWidth,
            int nHeight,
            IntPtr hSrcDC,
            int SrcX,
            int SrcY,
            int Rop);
        /// <summary>
        /// Standard GDI off-screen drawing order: CreateCompatibleDC, CreateCompatibleBitmap,
        /// SelectObject, then BitBlt or TransparentBlt. Afterwards, select the old object back and
        /// call DeleteObject and DeleteDC.
        /// </summary>
        [DllImport("gdi32", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hDC,
             int width,
             int height);
        /// <summary>
        /// The returned IntPtr is the previously selected object. Keep it so it can be selected
        /// back before the new bitmap is deleted.
        /// </summary>
        [DllImport("gdi32", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr SelectObject(IntPtr hDC,
            IntPtr hObject);
        [DllImport("gdi32", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr CreateCompatibleDC(IntPtr hDC);
        [DllImport("gdi32", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr DeleteObject(IntPtr dcObject);
        [DllImport("gdi32", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr DeleteDC(IntPtr hDC);

        /// <summary>
        /// crTransparent is a COLORREF passed as an int. Pixels of that colour in the source are
        /// left out of the copy.
        /// </summary>
        [DllImport("Msimg32.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool TransparentBlt(IntPtr hdcDest, int nXOriginDest, int nYOriginDest, int nWidthDest, int hHeightDest, IntPtr hdcSrc, int nXOriginSrc, int nYOriginSrc, int nWidthSrc, int nHeightSrc, int crTransparent);
    }

    #endregion
}
