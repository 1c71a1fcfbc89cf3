using System;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    // Log File Search Results
    public enum LogFileSearchStatus
    {
        /// <summary>
        /// Search status codes start at 1000 and are matched against the native search result, so
        /// they must not be renumbered.
        /// </summary>
        NET_DVR_FILE_SUCCESS    = 1000,     //Get list successly.
        NET_DVR_FILE_NOFIND     = 1001,     //No log file was found.
        /// <summary>
        /// While this is returned the search is still running and the caller keeps polling; only
        /// NOMOREFILE or an error ends it.
        /// </summary>
        NET_DVR_ISFINDING       = 1002,     //It is in progress to find log files.
        NET_DVR_NOMOREFILE      = 1003,     //No further log file to be found. Searching is finished.
        NET_DVR_FILE_EXCEPTION  = 1004,     //Exception. Failed to find log file.
    }

    // Log File Major Type
    public enum LogFileMajorType
    {
        /// <summary>
        /// The XmlEnum names are the serialized form, so renaming one breaks reading previously
        /// saved settings even if the member name is unchanged.
        /// </summary>
        [XmlEnum("All")]        All         = 0x0,
        [XmlEnum("Alarm")]      Alarm       = 0x1,
        [XmlEnum("Abnormal")]   Abnormal    = 0x2,
        [XmlEnum("Operation")]  Operation   = 0x3,
        [XmlEnum("Information")] Information = 0x4,
    }

    // Log File Minor Type. (For Major Type: Alarm)
    public enum LogFileMinorTypeAlarm
    {
        /// <summary>
        /// Every minor type enum uses 0 as "All", which matches any minor type within its major
        /// type.
        /// </summary>
        [XmlEnum("All")]                        MINOR_ALL               = 0x0,
        /// <summary>
        /// Alarm minor types run from 0x1 to 0x8 and only apply when the major type is Alarm.
        /// </summary>
        [XmlEnum("Input alarm")]                MINOR_ALARM_IN          = 0x1,      //Alarm input.
        [XmlEnum("Output alarm")]               MINOR_ALARM_OUT         = 0x2,      //Alarm output.
        [XmlEnum("Start motion detection alarm")] MINOR_MOTDET_START    = 0x3,      //Start motion detection.
        [XmlEnum("Stop motion detection alarm")] MINOR_MOTDET_STOP      = 0x4,      //Stop motion detection.
        [XmlEnum("Start tampering alarm")]      MINOR_HIDE_ALARM_START  = 0x5,      //Start tampering.
        [XmlEnum("Stop tampering alarm")]       MINOR_HIDE_ALARM_STOP   = 0x6,      //Stop tampering.
        [XmlEnum("Start intelligent alarm")]    MINOR_VCA_ALARM_START   = 0x7,      //Start smart detection.
        [XmlEnum("Stop intelligent alarm")]     MINOR_VCA_ALARM_STOP    = 0x8,      //Stop smart detection.
    }

    // Log File Minor Type. (For Major Type: 'Abnormal')
    public enum LogFileMinorTypeAbnormal
    {
        /// <summary>
        /// Abnormal minor types use their own range from 0x20, separate from the alarm range, so
        /// one number means one event only within its major type.
        /// </summary>
        [XmlEnum("All")]                        MINOR_ALL                       = 0x0,
        [XmlEnum("RAID Error")]                 MINOR_RAID_ERROR                = 0x20,     //Raid error
        [XmlEnum("Video loss")]                 MINOR_VI_LOST                   = 0x21,     //Video lost
        [XmlEnum("Illegal access")]             MINOR_ILLEGAL_ACCESS            = 0x22,     //Illegal login.
        [XmlEnum("Hard disk full")]             MINOR_HD_FULL                   = 0x23,     //HDD is full
        [XmlEnum("Hard disk error")]            MINOR_HD_ERROR                  = 0x24,     //HDD error.
        [XmlEnum("MODEM off-line")]             MINOR_DCD_LOST                  = 0x25,     //MODEM offline.
        [XmlEnum("IP conflict")]                MINOR_IP_CONFLICT               = 0x26,     //IP resource conflicts.
        [XmlEnum("Network not connected")]      MINOR_NET_BROKEN                = 0x27,     //Failed to connect network resource.
        [XmlEnum("Recoding error")]             MINOR_REC_ERROR                 = 0x28,     //Record failed.
        [XmlEnum("IP camera connection failed")]  MINOR_IPC_NO_LINK             = 0x29,     //IP camera is off line.
        [XmlEnum("Video input failed")]         MINOR_VI_EXCEPTION              = 0x2a,     //Video input abnormal.
        [XmlEnum("IP conflict with IP camera")] MINOR_IPC_IP_CONFLICT           = 0x2b,     //IP resource conflicts with IP camera.
        /// <summary>
        /// There is no member for 0x2c, and 0x30 is also skipped below, so a raw value in these
        /// gaps will not map to a named member.
        /// </summary>
        [XmlEnum("Snapshot error")]             MINOR_PIC_REC_ERROR             = 0x2d,     //Snap shot error.
        [XmlEnum("Video format error")]         MINOR_VI_MISMATCH               = 0x2e,     //Analog input and system standard mismatch.
        [XmlEnum("Video resolution mismatch")]  MINOR_RESOLUTION_MISMATCH       = 0x2f,     //Digital input and front-end resolution standard mismatch.
        [XmlEnum("Fan abnormal")]               MINOR_FANABNORMAL               = 0x31,     //FAN is out of order.
        [XmlEnum("Fan resume normal")]          MINOR_FANRESUME                 = 0x32,     //FAN restores to be normal.
        [XmlEnum("Abnormal reboot")]            MINOR_SUBSYSTEM_ABNORMALREBOOT  = 0x33,     //Subsystem rebooted abnormally.
        [XmlEnum("Abnormal start buzzer")]      MINOR_MATRIX_STARTBUZZER        = 0x34,     //Errors occurred by starting buzzer.
        [XmlEnum("Abnormal network")]           MINOR_NET_ABNORMAL              = 0x35,     //Network is abnormal.
        [XmlEnum("Abnormal memory")]            MINOR_MEM_ABNORMAL              = 0x36,     //memory is abnormal.
        [XmlEnum("Abnormal file")]              MINOR_FILE_ABNORMAL             = 0x37,     //File is abnormal.
        [XmlEnum("Spare work device exception")] MINOR_SPARE_WORK_DEVICE        = 0x38,     //Backup exception. Backup device goes into working state.
        [XmlEnum("ANR record exception")]       MINOR_ANR_RECORD                = 0x39,     //ANR recording is abnormal.
        //Other types.
        [XmlEnum("Hardware changed")]           MINOR_HARDWARE_CHANGE           = 0xB1,     //Hardware changed.
        /// <summary>
        /// These values overlap the Information range; 0xB1 here and 0xb1 in
        /// LogFileMinorTypeInformation name different events, so the major type must be checked
        /// before the minor value is read.
        /// </summary>
        [XmlEnum("System time changed")]        MINOR_SYSTIME_TIME_CHANGE       = 0xB2,     //System time changed.
        [XmlEnum("Send e-mail failed")]         MINOR_SEND_EMAIL_FAILURE        = 0xB3,     //Send Email failed.
        [XmlEnum("NTP failed")]                 MINOR_NTP_FAILURE               = 0xB4,     //NTP failed.
        [XmlEnum("Auto backup failed")]         MINOR_AUTO_BANCKUP_FAILURE      = 0xB5,     //Auto backup failed.
    }

    // Log File Minor Type. (For Major Type: 'Information')
    public enum LogFileMinorTypeInformation
    {
        [XmlEnum("All")]                            MINOR_ALL                       = 0x0,
        /// <summary>
        /// Information minor types start at 0xa1. Values 0xa9, 0xaa and 0xb2 have no member.
        /// </summary>
        [XmlEnum("HDD information")]                MINOR_HDD_INFO                  = 0xa1,     //Hard disk information.
        [XmlEnum("S.M.A.R.T information")]          MINOR_SMART_INFO                = 0xa2,     //SMART information.
        [XmlEnum("Start recording")]                MINOR_REC_START                 = 0xa3,     //Start recording.
        [XmlEnum("Stop recording")]                 MINOR_REC_STOP                  = 0xa4,     //Stop recording.
        [XmlEnum("Record overdue")]                 MINOR_REC_OVERDUE               = 0xa5,     //Expired log files deleted.
        [XmlEnum("Connect to front-end device")]    MINOR_LINK_START                = 0xa6,     //Connect to front-end device.
        [XmlEnum("Disconnect front-end device")]    MINOR_LINK_STOP                 = 0xa7,     //Disconnect with front-end device.
        [XmlEnum("Network disk information")]       MINOR_NET_DISK_INFO             = 0xa8,     //Network disk information.
        /// <summary>
        /// Start and stop pairs, such as 0xab and 0xac, share one range, so a log viewer can match
        /// a start with its stop by value.
        /// </summary>
        [XmlEnum("Spare Start Backup")]             MINOR_SPARE_START_BACKUP        = 0xab,     //Begin backup. A small backup disk is required, and recording can not be triggered in backup mode.
        [XmlEnum("Spare Stop Backup")]              MINOR_SPARE_STOP_BACKUP         = 0xac,     //Finish backup. The backup device goes into a working status.
        [XmlEnum("Spare Work Device Information")]  MINOR_SPARE_CLIENT_INFO         = 0xad,     //Working status information.
        [XmlEnum("ANR Record Start")]               MINOR_ANR_RECORD_START          = 0xae,     //Start recording.
        [XmlEnum("ANR Record Stop")]                MINOR_ANR_RECORD_END            = 0xaf,     //Recording is finished.
        [XmlEnum("IP camera time add")]             MINOR_ANR_IPC_TIME_ADD          = 0xb0,     //ANR IP camera time added.
        [XmlEnum("IP camera time delete")]          MINOR_ANR_IPC_TIME_DELETE       = 0xb1,     //ANR IP camera time deleted.
        [XmlEnum("Start capture picture")]          MINOR_PIC_REC_START             = 0xb3,     //Start capturing.
        [XmlEnum("Stop capture picture")]           MINOR_PIC_REC_STOP              = 0xb4,     //Capturing is finished.
        [XmlEnum("Delete old picture")]             MINOR_PIC_REC_OVERDUE           = 0xb5,     //Expired pictures deleted.
    }

    // Log File Minor Type. (For Major Type: 'Operation')
    public enum LogFileMinorTypeOperation
    {
        /// <summary>
        /// Operation minor types hold both local actions, from 0x41, and remote actions, from 0x70,
        /// in one enum.
        /// </summary>
        [XmlEnum("All")]                            MINOR_ALL                       = 0x0,
        // Local operation.
        [XmlEnum("Start DVR")]                      MINOR_START_DVR                 = 0x41,               //Start DVR.
        [XmlEnum("Close DVR")]                      MINOR_STOP_DVR                  = 0x42,               //Close DVR.
        [XmlEnum("Stop abnormal")]                  MINOR_STOP_ABNORMAL             = 0x43,               //Stop abnormally.
        [XmlEnum("Reboot DVR (local)")]             MINOR_REBOOT_DVR                = 0x44,               //Reboot device.
        /// <summary>
        /// 0x45 to 0x4f and 0x6d to 0x6f have no member.
        /// </summary>
        [XmlEnum("Login (local)")]                  MINOR_LOCAL_LOGIN               = 0x50,               //Local log in.
        [XmlEnum("Logout (local)")]                 MINOR_LOCAL_LOGOUT              = 0x51,               //Local login out.
        [XmlEnum("Local configuration")]            MINOR_LOCAL_CFG_PARM            = 0x52,               //Local configuration.
        [XmlEnum("Playback or download (local)")]   MINOR_LOCAL_PLAYBYFILE          = 0x53,               //Local playback or file downloading.
        [XmlEnum("Playback or download by time (local)")]   MINOR_LOCAL_PLAYBYTIME  = 0x54,               //Playback or file downloaded by time.
        [XmlEnum("Start recoding (local)")]         MINOR_LOCAL_START_REC           = 0x55,               //Start recording.
        [XmlEnum("Stop recoding (local)")]          MINOR_LOCAL_STOP_REC            = 0x56,               //Stop recording.
        [XmlEnum("Local PTZ control")]              MINOR_LOCAL_PTZCTRL             = 0x57,               //Local PTZ control.
        [XmlEnum("Local preview")]                  MINOR_LOCAL_PREVIEW             = 0x58,               //Local preview.
        [XmlEnum("Modify time (local)")]            MINOR_LOCAL_MODIFY_TIME         = 0x59,               //Change time locally.
        [XmlEnum("Upgrade (local)")]                MINOR_LOCAL_UPGRADE             = 0x5a,               //Local upgrade.
        [XmlEnum("Backup (local)")]                 MINOR_LOCAL_RECFILE_OUTPUT      = 0x5b,               //Export record files locally.
        [XmlEnum("HDD format (local)")]             MINOR_LOCAL_FORMAT_HDD          = 0x5c,               //Local disk initialization.
        [XmlEnum("Export configuration (local)")]   MINOR_LOCAL_CFGFILE_OUTPUT      = 0x5d,               //Export local configuration.
        [XmlEnum("Import configuration (local)")]   MINOR_LOCAL_CFGFILE_INPUT       = 0x5e,               //Import local configuration.
        [XmlEnum("Backup file (local)")]            MINOR_LOCAL_COPYFILE            = 0x5f,               //Backup file locally.
        [XmlEnum("Lockup file (local)")]            MINOR_LOCAL_LOCKFILE            = 0x60,               //Local file lock.
        [XmlEnum("Unlock file (local)")]            MINOR_LOCAL_UNLOCKFILE          = 0x61,               //Local file unlock.
        [XmlEnum("Clear/Trigger alarm (local)")]    MINOR_LOCAL_DVR_ALARM           = 0x62,               //Local alarm clear/trigger alarm.
        /// <summary>
        /// Although the vendor comment says "add/del", deletion has its own value, 0x64; this
        /// member covers only adding.
        /// </summary>
        [XmlEnum("Add IP camera (local)")]          MINOR_IPC_ADD                   = 0x63,               //Local add/del IP camera.
        [XmlEnum("Delete IP camera (local)")]       MINOR_IPC_DEL                   = 0x64,               //Local del IP camera.
        [XmlEnum("Set IP camera (local)")]          MINOR_IPC_SET                   = 0x65,               //Local set IP camera.
        [XmlEnum("Start backup locally")]           MINOR_LOCAL_START_BACKUP        = 0x66,               //Start backup locally.
        [XmlEnum("Stop backup locally")]            MINOR_LOCAL_STOP_BACKUP         = 0x67,               //Stop backup locally.
        [XmlEnum("Local start time of backup")]     MINOR_LOCAL_COPYFILE_START_TIME = 0x68,               //Local start time of backup.
        [XmlEnum("Local end time of backup")]       MINOR_LOCAL_COPYFILE_END_TIME   = 0x69,               //Local end time of backup.
        [XmlEnum("Add network disk locally")]       MINOR_LOCAL_ADD_NAS             = 0x6a,               //Local add network disk.
        [XmlEnum("Delete network disk locally")]    MINOR_LOCAL_DEL_NAS             = 0x6b,               //Local del network disk.
        [XmlEnum("Set NAS locally")]                MINOR_LOCAL_SET_NAS             = 0x6c,               //Local set network disk.
        // Remote operation.
        [XmlEnum("Login (remote)")]                 MINOR_REMOTE_LOGIN              = 0x70,               //Remote login.
        [XmlEnum("Logout (remote)")]                MINOR_REMOTE_LOGOUT             = 0x71,               //Remote logout.
        [XmlEnum("Start record (remote)")]          MINOR_REMOTE_START_REC          = 0x72,               //Start record remotely.
        [XmlEnum("Stop record (remote)")]           MINOR_REMOTE_STOP_REC           = 0x73,               //Stop remotely recording.
        [XmlEnum("Start transparent channel")]      MINOR_START_TRANS_CHAN          = 0x74,               //Start transparent channel.
        [XmlEnum("Stop transparent channel")]       MINOR_STOP_TRANS_CHAN           = 0x75,               //Stop transparent channel.
        [XmlEnum("Get parameter remotely")]         MINOR_REMOTE_GET_PARM           = 0x76,               //Get remote parameters.
        [XmlEnum("Remote configuration")]           MINOR_REMOTE_CFG_PARM           = 0x77,               //Remote configuration.
        [XmlEnum("Get status remotely")]            MINOR_REMOTE_GET_STATUS         = 0x78,               //Get remote status.
        [XmlEnum("On guard (remote)")]              MINOR_REMOTE_ARM                = 0x79,               //Remote On guard.
        [XmlEnum("Disarm remotely")]                MINOR_REMOTE_DISARM             = 0x7a,               //Remote disarm.
        [XmlEnum("Reboot remotely")]                MINOR_REMOTE_REBOOT             = 0x7b,               //Remote reboot.
        [XmlEnum("Start voice talk")]               MINOR_START_VT                  = 0x7c,               //Start Talk.
        [XmlEnum("Stop voice talk")]                MINOR_STOP_VT                   = 0x7d,               //Stop Talk.
        [XmlEnum("Upgrade remotely")]               MINOR_REMOTE_UPGRADE            = 0x7e,               //Remote Upgrade.
        [XmlEnum("Playback by file name remotely")] MINOR_REMOTE_PLAYBYFILE         = 0x7f,               //Remote playback by file name.
        [XmlEnum("Playback by time remotely")]      MINOR_REMOTE_PLAYBYTIME         = 0x80,               //Remote playback by time.
        [XmlEnum("Remote PTZ control")]             MINOR_REMOTE_PTZCTRL            = 0x81,               //Remote PTZ control.
        [XmlEnum("Format hard disk remotely")]      MINOR_REMOTE_FORMAT_HDD         = 0x82,               //Remote initialize disk.
        [XmlEnum("Shut down remotely")]             MINOR_REMOTE_STOP               = 0x83,               //Remote shut down.
        [XmlEnum("Lockup file remotely")]           MINOR_REMOTE_LOCKFILE           = 0x84,               //Remote file lock.
        [XmlEnum("Unlock file remotely")]           MINOR_REMOTE_UNLOCKFILE         = 0x85,               //Remote file unlock.
        [XmlEnum("Export configuration remotely")]  MINOR_REMOTE_CFGFILE_OUTPUT     = 0x86,               //Export configuration file remotely.
        /// <summary>
        /// The member name keeps the spelling INTPUT; renaming it changes the code that refers to
        /// it.
        /// </summary>
        [XmlEnum("Import configuration remotely")]  MINOR_REMOTE_CFGFILE_INTPUT     = 0x87,               //Import configuration file remotely.
        [XmlEnum("Backup recording files remotely")] MINOR_REMOTE_RECFILE_OUTPUT    = 0x88,               //Export record files remotely.
        [XmlEnum("Trigger/clear alarm remotely")]   MINOR_REMOTE_DVR_ALARM          = 0x89,               //Remote alarmer.
        [XmlEnum("Add IP camera remotely")]         MINOR_REMOTE_IPC_ADD            = 0x8a,               //Remote add/del.
        [XmlEnum("Delete IP camera remotely")]      MINOR_REMOTE_IPC_DEL            = 0x8b,               //Remote del.
        [XmlEnum("Set IP camera remotely")]         MINOR_REMOTE_IPC_SET            = 0x8c,               //Remote set IP camera.
        [XmlEnum("Restart VCA library")]            MINOR_REBOOT_VCA_LIB            = 0x8d,               //Remote restart VCA.
        [XmlEnum("Add NAS remotely")]               MINOR_REMOTE_ADD_NAS            = 0x8e,               //Remote add network disk.
        [XmlEnum("Delete NAS remotely")]            MINOR_REMOTE_DEL_NAS            = 0x8f,               //Remote del NAS.
        [XmlEnum("Set NAS remotely")]               MINOR_REMOTE_SET_NAS            = 0x90,               //Remote set NAS.
    }

    // Search Mode
    public enum LogFileSearchMode
    {
        /// <summary>
        /// The values act as two flags: 0x01 filters by type, 0x02 filters by time, and 0x03
        /// applies both.
        /// </summary>
        [XmlEnum("All")]        All         = 0x00,
        [XmlEnum("Type")]       ByType      = 0x01,
        [XmlEnum("Date")]       ByTime      = 0x02,
        [XmlEnum("Date & Type")] ByTimeAndType  = 0x03
    }

    // Log File Download
    public enum LogFileDownload
    {
        /// <summary>
        /// File kinds for a download request. The log file kind is 0x63, set well apart from the
        /// others, which run from 0x00 to 0x05.
        /// </summary>
        NET_SDK_DOWNLOAD_CERT                       = 0x00,
        NET_SDK_DOWNLOAD_IPC_CFG_FILE               = 0x01,
        NET_SDK_DOWNLOAD_BASELINE_SCENE_PIC         = 0x02,
        NET_SDK_DOWNLOAD_VQD_ALARM_PIC              = 0x03,
        NET_SDK_DOWNLOAD_CONFIGURATION_FILE         = 0x04,
        NET_SDK_DOWNLOAD_SCENE_CONFIGURATION_FILE   = 0x05,
        NET_SDK_DOWNLOAD_LOG_FILE                   = 0x63,
    }

    // Log File Download Status
    public enum LogFileDownLoadStatus
    {
        /// <summary>
        /// Only SUCCESS means the file is complete; PROCESSING means the caller should keep
        /// polling.
        /// </summary>
        NET_SDK_DOWNLOAD_STATUS_SUCCESS         = 0x01,         //Download the log file successfully.
        NET_SDK_DOWNLOAD_STATUS_PROCESSING      = 0x02,         //Is in progress to download log file.
        NET_SDK_DOWNLOAD_STATUS_FAILED          = 0x03,         //Failed to download log file.
        NET_SDK_DOWNLOAD_STATUS_UNKOWN_ERROR    = 0x04,         //Exception occurred.
        /// <summary>
        /// 0x99 stands outside the 0x01 to 0x04 sequence, so a range check on the status would miss
        /// it.
        /// </summary>
        NET_SDK_DOWNLOAD_HAVE_NO_STORE_DEV      = 0x99,         //No backup found.
    }
}
