/*
 * Binds managed code through P/Invoke to functions exported by the native HDFileSDK.dll. The
 * functions cover searches for recordings, logs, used-record info and events, playback and
 * download of streams by file or by time, and position, pause and stop control. Each search
 * follows a start call, repeated next calls and a close call, and the start call's int handle is
 * passed to the other two. Stream and download calls hand the library a delegate that it calls
 * back with data. No managed state is kept: every member is a constant, an enum, an external
 * import or a delegate type.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
  using System;
  using System.Runtime.InteropServices;

 /// <summary>
 /// HikvisionMvHardDriveLibrary iterop class.
 /// </summary>
  public static class HikvisionMvHardDriveInterop
  {
    #region Constants and Fields
    /// <summary>
    /// HDFile Interop Dll Relative Path
    /// </summary>
    private const string HDFile_DLL_LOCATION = "HDFileSDK.dll";

    /// <summary>
    /// Public const values are copied into each calling assembly at compile time, so callers only
    /// see a changed value after they are rebuilt.
    /// </summary>
    public const int IW_ESSID_MAX_SIZE = 32;
    public const int WIFI_WEP_MAX_KEY_COUNT = 4;
    public const int WIFI_WEP_MAX_KEY_LENGTH = 33;
    public const int WIFI_WPA_PSK_MAX_KEY_LENGTH = 63;
    public const int WIFI_WPA_PSK_MIN_KEY_LENGTH = 8;
    public const int WIFI_MAX_AP_COUNT = 20;
    public const int WIFI_PARAM_NUM = 5;
    public const int AUDIO_NAME = 32;
    public const int MV_ACCE_ALARM_TYPE_NUM = 4;
    public const int SENSOR_IN_NUMBER = 8;
    public const int MAX_PHONE_NUM = 32;
    public const int DIALPASSWD_LEN = 32;
    public const int MAX_MAC_FILTER_NUM = 50;
    public const int MACADDR_LEN = 6;

    /// <summary>
    /// These three codes are 1, 2 and 100 rather than a contiguous range, so code matching them
    /// must compare exact values.
    /// </summary>
    public const int HD_FILE_SYSHEAD = 1;
    public const int HD_FILE_STREAMDATA = 2;
    public const int HD_FILE_GETSTREAM_FINISH = 100;

    public const int STREAME_REALTIME = 0;
    public const int STREAME_FILE = 1;

    /// <summary>
    /// stream type
    /// </summary>
    public const int BUFFER_VIDEO_SRC = 1;
    /// <summary>
    /// With BUFFER_VIDEO_SRC, the buffer kinds run from 1 through 7 and have no 0 value.
    /// </summary>
    public const int BUFFER_AUDIO_SRC = 2;
    public const int BUFFER_VIDEO_RENDER = 3;
    public const int BUFFER_AUDIO_RENDER = 4;
    public const int BUFFER_VIDEO_DECODED = 5;
    public const int BUFFER_AUDIO_DECODED = 6;
    public const int BUFFER_DISPLAY_NODE = 7;

    #endregion

    /// <summary>
    /// Members take implicit values counting from 0. HD_FILE_SUCCESS is 0,
    /// HD_FILE_ERROR_NO_MORE_FILES is 10 and HD_FILE_OPEN_LOG_FILE_ERROR is 19. Inserting or
    /// reordering a member shifts every later value and changes what a cast from a library int
    /// means.
    /// </summary>
    public enum HDFileErrorCode
    {
      HD_FILE_SUCCESS,
      HD_FILE_PARA_INVALID,
      HD_FILE_ORDER_ERROR,
      HD_FILE_ALLOC_MEMORY_ERROR,
      HD_FILE_OPEN_FILE_ERROR,
      HD_FILE_CREATE_OBJ_ERROR,
      HD_FILE_CHECK_FILE_ERROR,
      HD_FILE_OVERMAXSUPPORTNUM,
      HD_FILE_READFILE_ERROR,
      HD_FILE_GETFILEINFO_ERROR,
      HD_FILE_ERROR_NO_MORE_FILES,
      HD_FILE_CANNTSETPOS,
      HD_FILE_STREAMSIZEERROR,
      HD_FILE_STREAMHEADERROR,
      HD_FILE_DIRERROR,
      HD_FILE_NO_SUPPORT_VERSION,
      HD_FILE_NO_LOG,
      HD_FILE_GETSTREAM_ERROR,
      HD_FILE_NO_SUPPORT_OPERATION,
      HD_FILE_OPEN_LOG_FILE_ERROR,
    };
    #region find file

    /// <summary>
    /// Every import names its EntryPoint explicitly, so renaming a C# method does not change which
    /// export it binds. string arguments marshal as ANSI character pointers by default. The caller
    /// must allocate, fill and free the unmanaged blocks behind the IntPtr time arguments.
    /// </summary>
    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_FindFile")]
    public static extern int HD_FILE_FindFile(string strDir, int nChannel, int nType, IntPtr pStartTime, IntPtr pStopTime);

    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_FindNextFile")]
    public static extern int HD_FILE_FindNextFile(int lFindHandle, IntPtr lpFindData);

    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_FindClose")]
    public static extern int HD_FILE_FindClose(int lFindHandle);

    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_FindLog")]
    public static extern int HD_FILE_FindLog(string strDir, byte cSelType, int dwMajorType, int dwMinorType, IntPtr pStartTime, IntPtr pStopTime);
    /// <summary>
    /// A string[] marshals as a pointer to an array of ANSI string pointers, and no element count
    /// travels with it.
    /// </summary>
    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_FindLogMulti")]
    public static extern int HD_FILE_FindLogMulti(string[] strDir, byte cSelType, int dwMajorType, int dwMinorType, IntPtr pStartTime, IntPtr pStopTime);
    /// <summary>
    /// This call and HD_FILE_FindLogCloseMulti take no handle, so any search state they act on is
    /// kept inside the native library rather than passed from managed code.
    /// </summary>
    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_SaveLogMultiCSV")]
    public static extern int HD_FILE_SaveLogMultiCSV(string strCsvFilePath);
    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_FindLogCloseMulti")]
    public static extern int HD_FILE_FindLogCloseMulti();


    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_FindNextLog")]
    public static extern int HD_FILE_FindNextLog(int lLogHandle, IntPtr lpLogData);

    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_FindLogClose")]
    public static extern int HD_FILE_FindLogClose(int lLogHandle);
    #endregion
    #region play file


    /// <summary>
    /// The file name is an IntPtr, not a string, so the caller chooses its encoding and frees the
    /// unmanaged copy. The delegate must stay referenced from managed code while the library may
    /// still call it; otherwise the garbage collector can reclaim it.
    /// </summary>
    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_GetStreamByFile")]
    public static extern int HD_FILE_GetStreamByFile(IntPtr chFileName, uint dwStreamSize,
      uint dwStartPos, StreamCallback fGetStreamCallBack, uint dwUser);

    //年月日时分秒
    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_GetStreamByTime")]
    public static extern int HD_FILE_GetStreamByTime(string[] pDir, IntPtr pStartTime, IntPtr pStopTime,
      int nChannel, uint dwStreamSize, StreamCallback fGetStreamCallBack, uint dwUser);
    /// <summary>
    /// Unlike HD_FILE_GetStreamByTime above, this call takes no stream size argument.
    /// </summary>
    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_GetMultiStreamByTime")]
    public static extern int HD_FILE_GetMultiStreamByTime(string[] pDir, IntPtr pStartTime, IntPtr pStopTime,
      int nChannel, StreamCallback fGetStreamCallBack, uint dwUser);
    /// <summary>
    /// The pause argument is a raw uint, not a bool, so the library receives exactly the number the
    /// caller passes.
    /// </summary>
    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_PauseGetMultiStream")]
    public static extern int HD_FILE_PauseGetMultiStream(int lGetStreamHandle, uint pause);


    /// <summary>
    /// posTimePtr points to a caller-owned unmanaged block that must stay valid for the whole call.
    /// </summary>
    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_SetMultiStreamPosByTime")]
    public static extern int HD_FILE_SetMultiStreamPosByTime(int lGetStreamHandle, IntPtr posTimePtr);

    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_GetMultiStreamReverseByTime")]
    public static extern int HD_FILE_GetMultiStreamReverseByTime(string[] pDir, IntPtr pStartTime, IntPtr pStopTime,
      int nChannel, StreamCallback fGetStreamCallBack, uint dwUser);

    /// <summary>
    /// 引入PLAYBACK_COND回放条件,其中包括buffer数据组包个数的上限（默认:2000,最小为0）PackageSizeUpLimit
    /// 以及SInt64起止时间
    /// </summary>
    /// <param name="pDir"></param>
    /// <param name="dwDirCnt"></param>
    /// <param name="struPlaybackCond"></param>
    /// <param name="fGetStreamCallBack"></param>
    /// <param name="dwUser"></param>
    /// <returns></returns>
    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_GetMultiStreamReverseByTime_EX")]
    public static extern int HD_FILE_GetMultiStreamReverseByTime_EX(string[] pDir, uint dwDirCnt, PLAYBACK_COND struPlaybackCond, StreamCallback fGetStreamCallBack, uint dwUser);


    /// <summary>
    /// 引入PLAYBACK_COND回放条件,其中包括buffer数据组包个数的上限（默认:2000,最小为0）PackageSizeUpLimit
    /// 以及SInt64起止时间
    /// </summary>
    /// <param name="pDir"></param>
    /// <param name="dwDirCnt"></param>
    /// <param name="struPlaybackCond"></param>
    /// <param name="fGetStreamCallBack"></param>
    /// <param name="dwUser"></param>
    /// <returns></returns>
    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_GetMultiStreamByTime_EX")]
    public static extern int HD_FILE_GetMultiStreamByTime_EX(string[] pDir, uint dwDirCnt, PLAYBACK_COND struPlaybackCond, StreamCallback fGetStreamCallBack, uint dwUser);

    /// <summary>
    /// The download condition is passed as a raw pointer, so the caller alone sets its layout and
    /// lifetime.
    /// </summary>
    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_DownloadMultiStreamByTime")]
    public static extern int HD_FILE_DownloadMultiStreamByTime(string[] pDirList, IntPtr ptrDownLoadCond);

    /// <summary>
    /// 定义PLAYBACK_DOWNLOAD_COND回放条件,其中包括buffer数据组包个数的上限（默认:2000,最小为0）PackageSizeUpLimit
    /// 以及SInt64起止时间
    /// </summary>
    /// <param name="pDirList"></param>
    /// <param name="DirCount"></param>
    /// <param name="ptrDownLoadCond"></param>
    /// <returns></returns>
    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_DownloadMultiStreamByTime_EX")]
    public static extern int HD_FILE_DownloadMultiStreamByTime_EX(string[] pDirList, uint DirCount, IntPtr ptrDownLoadCond);

    /// <summary>
    /// dwUser is an int here but a uint in the stream calls. Keep the delegate referenced for as
    /// long as the library may call it.
    /// </summary>
    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_SetMultiDownloadCallBack")]
    public static extern int HD_FILE_SetMultiDownloadCallBack(int lPlayHandle, HD_FILE_SyncDownloadCallBack fSyncDownloadCB, int dwUser);

    /// <summary>
    /// The bool return marshals by default as a 4-byte Win32 BOOL, so any nonzero result reads as
    /// true.
    /// </summary>
    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_StartDownloadStreamByTime")]
    public static extern bool HD_FILE_StartDownloadStreamByTime(int lDownloadHandle);      //开始下载

    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_SetPosByTime")]
    public static extern int HD_FILE_SetPosByTime(int lGetStreamHandle, IntPtr posTime);

    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_Stop")]
    public static extern int HD_FILE_Stop(int lGetStreamHandle);

    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_StopGetMultiStream")]
    public static extern int HD_FILE_StopGetMultiStream(int lGetStreamHandle);


    /// <summary>
    /// None of the imports set SetLastError, so Marshal.GetLastWin32Error does not report their
    /// failures. This call is the library's own error query, and its int can be cast to
    /// HDFileErrorCode.
    /// </summary>
    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_GetLastError")]

    public static extern int HD_FILE_GetLastError();


    /// <summary>
    /// The new delegate must stay referenced for as long as the library may call it through this
    /// handle.
    /// </summary>
    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_SetGetStreamCallBack")]

    public static extern int HD_FILE_SetGetStreamCallBack(int lGetStreamHandle, StreamCallback fGetStreamCallBack);


    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_GetPos")]

    public static extern int HD_FILE_GetPos(int lGetStreamHandle);

    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_GetMultiPos")]

    public static extern int HD_FILE_GetMultiPos(int lGetStreamHandle);

    /// <summary>
    /// 设置文件播放的位置
    /// </summary>
    /// <param name="lGetStreamHandle"></param>
    /// <param name="nPos">0~100</param>
    /// <returns></returns>
    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_SetPos")]

    public static extern int HD_FILE_SetPos(int lGetStreamHandle, int nPos);


    /// <summary>
    /// Like HD_FILE_GetStreamByFile, this call takes the file name as an IntPtr, so the caller owns
    /// the marshaled copy.
    /// </summary>
    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_CheckIndex")]

    public static extern int HD_FILE_CheckIndex(IntPtr chFileName);

    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_GetStreamPause")]

    public static extern int HD_FILE_GetStreamPause(int lGetStreamHandle, int bPause);

    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_GetSDKVersion")]

    public static extern uint HD_FILE_GetSDKVersion();


    #endregion

    #region 客户端录像查询

    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_FindUsedRec")]

    public static extern int HD_FILE_FindUsedRec(string pDir, IntPtr pHeader, IntPtr pStartTime, IntPtr pStopTime);

    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_FindNextUsedRecInfo")]
    public static extern int HD_FILE_FindNextUsedRecInfo(int lFindHandle, string pDir, IntPtr pUsedInfo);
    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_FindUsedRecClose")]
    public static extern int HD_FILE_FindUsedRecClose(int lFindHandle);

    #endregion

    #region Event
    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_FindEvent")]
    public static extern int HD_FILE_FindEvent(string strDir, IntPtr lpFindData);

    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_FindNextEvent")]
    public static extern int HD_FILE_FindNextEvent(int lFindHandle, IntPtr lpFindData);
    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_FindEventClose")]
    public static extern int HD_FILE_FindEventClose(int lHandle);
    #endregion

    #region +== 2017-02-16 新增 ==+

    /// <summary>
    /// The bool result is marshaled as a 4-byte BOOL, so any nonzero value means true.
    /// </summary>
    [DllImport(HDFile_DLL_LOCATION, EntryPoint = "HD_FILE_CheckDirIsValid")]
    public static extern bool HD_FILE_CheckDirIsValid(string strDir);

    #endregion

    #region Delegate

    /// <summary>
    /// Native code calls this with the stream handle, a data type code, a buffer pointer and size,
    /// and a user value. Any instance passed to the library must outlive every native call to it.
    /// </summary>
    public delegate void StreamCallback(int lGetStreamHandle, uint dwDataType,
      IntPtr pBuffer, int dwBufSize, uint dwUser);


    /// <summary>
    /// The same lifetime rule applies as for StreamCallback. Here dwUser is an int.
    /// </summary>
    public delegate void HD_FILE_SyncDownloadCallBack(int lPlayHandle, IntPtr lpSyncDownloadStatus, int dwUser);

    #endregion

  }

}
