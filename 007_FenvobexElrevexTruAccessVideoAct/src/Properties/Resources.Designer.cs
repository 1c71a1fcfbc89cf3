namespace Fenvobex.Elrevex.TruAccess.VideoActivexControl.Properties
{
    internal partial class Resources
    {
        internal static string CAMERA_ERROR
        {
            get
            {
                return ResourceManager.GetString("CAMERA_ERROR", resourceCulture);
            }
        }

        internal static string ERROR_CODE_90001
        {
            get
            {
                return ResourceManager.GetString("ERROR_CODE_90001", resourceCulture);
            }
        }

        internal static string ERROR_CODE_90002
        {
            get
            {
                return ResourceManager.GetString("ERROR_CODE_90002", resourceCulture);
            }
        }

        internal static string ERROR_CODE_90003
        {
            get
            {
                return ResourceManager.GetString("ERROR_CODE_90003", resourceCulture);
            }
        }

        internal static string ERROR_CODE_90004
        {
            get
            {
                return ResourceManager.GetString("ERROR_CODE_90004", resourceCulture);
            }
        }

        internal static string ERROR_CODE_90005
        {
            get
            {
                return ResourceManager.GetString("ERROR_CODE_90005", resourceCulture);
            }
        }

        internal static string ERROR_ON_CONNECTION
        {
            get
            {
                return ResourceManager.GetString("ERROR_ON_CONNECTION", resourceCulture);
            }
        }

        internal static string EXPORT_LIVE_PLAYBACK_DWND
        {
            get
            {
                return ResourceManager.GetString("EXPORT_LIVE_PLAYBACK_DWND", resourceCulture);
            }
        }

        internal static string EXPORT_LIVE_VIDEO_DWND
        {
            get
            {
                return ResourceManager.GetString("EXPORT_LIVE_VIDEO_DWND", resourceCulture);
            }
        }

        internal static string EXPORT_PLAYBACK_CANCEL_DWND
        {
            get
            {
                return ResourceManager.GetString("EXPORT_PLAYBACK_CANCEL_DWND", resourceCulture);
            }
        }

        internal static string EXPORT_PLAYBACK_DATETIME_DWND
        {
            get
            {
                return ResourceManager.GetString("EXPORT_PLAYBACK_DATETIME_DWND", resourceCulture);
            }
        }

        internal static string EXPORT_PLAYBACK_OK_DWND
        {
            get
            {
                return ResourceManager.GetString("EXPORT_PLAYBACK_OK_DWND", resourceCulture);
            }
        }

        internal static string EXPORT_PLAYBACK_SELECT_DWND
        {
            get
            {
                return ResourceManager.GetString("EXPORT_PLAYBACK_SELECT_DWND", resourceCulture);
            }
        }

        internal static string EXPORT_PLAYBACK_TRACKBAR_HOUR_DWND
        {
            get
            {
                return ResourceManager.GetString("EXPORT_PLAYBACK_TRACKBAR_HOUR_DWND", resourceCulture);
            }
        }

        internal static string EXPORT_PLAYBACK_TRACKBAR_HOURS_DWND
        {
            get
            {
                return ResourceManager.GetString("EXPORT_PLAYBACK_TRACKBAR_HOURS_DWND", resourceCulture);
            }
        }

        internal static string EXPORT_PLAYBACK_TRACKBAR_MINUTE_DWND
        {
            get
            {
                return ResourceManager.GetString("EXPORT_PLAYBACK_TRACKBAR_MINUTE_DWND", resourceCulture);
            }
        }

        internal static string EXPORT_PLAYBACK_TRACKBAR_MINUTES_DWND
        {
            get
            {
                return ResourceManager.GetString("EXPORT_PLAYBACK_TRACKBAR_MINUTES_DWND", resourceCulture);
            }
        }

        internal static string EXPORT_PLAYBACK_TRACKBAR_SECONDS_DWND
        {
            get
            {
                return ResourceManager.GetString("EXPORT_PLAYBACK_TRACKBAR_SECONDS_DWND", resourceCulture);
            }
        }

        internal static string EXPORT_PLAYBACK_VIDEO_DWND
        {
            get
            {
                return ResourceManager.GetString("EXPORT_PLAYBACK_VIDEO_DWND", resourceCulture);
            }
        }

        internal static string EXPORT_VIDEO_CLIP_DWND_SUCCESS
        {
            get
            {
                return ResourceManager.GetString("EXPORT_VIDEO_CLIP_DWND_SUCCESS", resourceCulture);
            }
        }

        internal static string EXPORT_VIDEO_ERROR_MSG
        {
            get
            {
                return ResourceManager.GetString("EXPORT_VIDEO_ERROR_MSG", resourceCulture);
            }
        }

        internal static string EXPORTED_AT
        {
            get
            {
                return ResourceManager.GetString("EXPORTED_AT", resourceCulture);
            }
        }

        internal static string FROM_DATE
        {
            get
            {
                return ResourceManager.GetString("FROM_DATE", resourceCulture);
            }
        }

        internal static string GENERAL_ERROR
        {
            get
            {
                return ResourceManager.GetString("GENERAL_ERROR", resourceCulture);
            }
        }

        internal static string INVALID_PARAMETERS
        {
            get
            {
                return ResourceManager.GetString("INVALID_PARAMETERS", resourceCulture);
            }
        }

        internal static string LOCAL_DATETIME_FORMAT
        {
            get
            {
                return ResourceManager.GetString("LOCAL_DATETIME_FORMAT", resourceCulture);
            }
        }

        internal static string NEW_CONNECTION
        {
            get
            {
                return ResourceManager.GetString("NEW_CONNECTION", resourceCulture);
            }
        }

        internal static string NO_ACTIVE_VIDEO
        {
            get
            {
                return ResourceManager.GetString("NO_ACTIVE_VIDEO", resourceCulture);
            }
        }

        internal static string NO_EXPORT_DEVICE_NOT_SUPPORT
        {
            get
            {
                return ResourceManager.GetString("NO_EXPORT_DEVICE_NOT_SUPPORT", resourceCulture);
            }
        }

        internal static string NO_EXPORT_VIDEO__OPEN
        {
            get
            {
                return ResourceManager.GetString("NO_EXPORT_VIDEO _OPEN", resourceCulture);
            }
        }

        internal static string REQUEST_VIDEO
        {
            get
            {
                return ResourceManager.GetString("REQUEST_VIDEO", resourceCulture);
            }
        }

        internal static string TO_DATE
        {
            get
            {
                return ResourceManager.GetString("TO_DATE", resourceCulture);
            }
        }

        internal static string TRY_RECONNECT
        {
            get
            {
                return ResourceManager.GetString("TRY_RECONNECT", resourceCulture);
            }
        }

    }
}
