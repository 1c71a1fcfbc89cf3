using System;

namespace CommonUtilities.Data
{
    /**
	* Store Constants that are shared throughout the CL and WebserviceBroker
	* applications.
	*/
    public class Constants
    {
        /**
	    * Marshalling the webservice requests is best thought of as a narrowing process. As we move from
	    * the severe down to the informational just before the DEBUG_LEVEL it should be imperative that 
	    * the log entries are treated appropriately. Specifically CRITICAL events like architectural failures
	    * and erasures should have at least a data volume of the failure, a datetime stamp and the file that
	    * the error occurred int.
	    * 
	    * Anything that manipulates a file or a URI should be credited with a unique identifier.
	    */
        public const uint WEB_SERVICE_FAULT = 0x80131501;
        /// <summary>
        /// Negative so it never equals a real revision number.
        /// </summary>
        public const int MAX_REVISION = -1;
        public const int MINIMUM_WEBSERVICE_VERSION = 508;

        
        /**
	     * @remark Access Methods and DORM who-am-I constants...
	     */
        public const int ECARDONLYACCESS = 2;
        public const int EPINONLYACCESS = 3;
        public const int ECARDANDPINACCESS = 4;
        public const int ECARDORPINACCESS = 5;
        /**
	     * @remark Alarm input status...
	     */
        public const int ALARMINACTIVE = 0;
        public const int ALARMACTIVE = 1;


        /**
	     * @remark Board online status...
	     */
        public const int BOARDOFFLINE = 0;
        public const int BOARDONLINE = 1;


        /**
	     * @remark Door strike status constants.  UI uses these to set door status
	     * images to proper setting.
	     */
        public const int DOORSECURE = 0;
        /// <summary>
        /// DOORSECURE through DOORLOCKED use the same values 0 to 3 as the DOOR_STRIKE_ constants
        /// below.
        /// </summary>
        public const int DOORUNLOCKED = 1;
        public const int DOORFIRSTCARDIN = 2;
        public const int DOORLOCKED = 3;
        public const int DEFAULT_DOOR_CONTROLLER_SERIAL_NUMBER = 8888;
        public const string NGP = "NGP";
        public const string GOENTRY = "goEntry";
        public const string TRUPORTAL = "TruPortal";
        /**
	    * @remark Default login credential constants...
	    */
        public const String DefaultUsername = "admin";
        public const String DefaultPassword = "demo";
        /*
	    * @remark Bonjour constants...
	    */
        public const String HTTP_TCP = "_http._tcp";
        public const String DEVICE_ADDED = "Images\\IOBoardAdded.ico";
        public const String DEVICE_REMOVED = "Images\\IOControllerOffline.ico";
        public const String DEVICE_CONFIGURED = "Images\\IOController.ico";
        public const String DEVICE_PANEL_DEFAULT = "Images\\Controller.ico";
        public const String DEVICE_DOOR_DEFAULT = "Images\\Door.ico";
        public const String DEVICE_IO_CONTROLLER_DEFAULT = "Images\\IOController.ico";
        public const String DEVICE_ERROR = "Images\\Error.ico";
        public const String LINK_LOCAL_200 = "169.254.1.200";
        /*
	     * @remark CommServer door strike constants...
	     */
        public const int DOOR_STRIKE_NORMAL = 0;
        public const int DOOR_STRIKE_UNLOCKED = 1;
        public const int DOOR_STRIKE_FIRST_CARD_IN = 2;
        public const int DOOR_STRIKE_LOCKED = 3;
        public const int DOOR_STRIKE_LOCKED_OUT = 4;
        public const int MAX_INPUTS = 2;
        public const int EIGHT_OUTPUTS = 1;
        public const int MAX_NUMBER_OF_INPUTS = 16;
        public const int MAX_NUMBER_OF_OUTPUTS = 8;


        /** Input Status */
        public const int NOTACTIVE = 0;
        public const int ACTIVE = 1;
        public const int TAMPER = 2;
        public const int DISABLED = 3;


        /** Device Point Type */
        public const int NORMALLY_OPEN_UNSUPERVISED = 0;
        public const int NORMALLY_CLOSED_UNSUPERVISED = 1;
        public const int NORMALLY_OPEN_SUPERVISED = 2;
        public const int NORMALLY_CLOSED_SUPERVISED = 3;


        /** Device Types */
        public const int INPUT = 1;
        public const int OUTPUT = 2;
        public const int ACCESSPOINT = 4;
        public const int PANEL = 5;
        public const int CONTROLLER = 6;


        /*
         * Event types.
         */
        public enum EVENT_TYPES
        {
            /// <summary>
            /// Event codes are sent as these numeric values, so changing one breaks matching
            /// against incoming events.
            /// </summary>
            TAMPER_ALARM = 0x100B,
            TIME_LOST = 0x100C,
            TIME_CHANGED = 0x1080,
            BACKUP_BATTERY_CRITICAL = 0x3914,

            BACKUP_BATTERY_CUTOFF = 0x3915,
            NTP_TIME_SYNCED = 0x391C,
            NTP_TIME_SYNC_FAILED = 0x391D,
            SYSTEM_TROUBLE = 0x391E,
            SYSTEM_RESTORED = 0x391F,
            BACKUP_BATTERY_LOW = 0x3920,
            BACKUP_BATTERY_RESTORED = 0x3921,
            AC_POWER_FAILED = 0x3922,
            AC_POWER_RESTORED = 0x3923,
            DEVICE_FAILED = 0x3924,
            DEVICE_RESTORED = 0x3925,
            TAMPER_RESTORED = 0x3933,
            TIME_CHANGED_FROM = 0x3937,
            TIME_CHANGED_TO = 0x3938,
            BATTERY_NOT_DETECTED = 0x3939,
            EVENT_LOGIN = 0x393A,
            FUSE_TRIPPED = 0x393B,
            FUSE_RESTORED = 0x393C
        }


        /*
         * Device status.
         */
        public const int NOSTATUS = 0;
        public const int DOORUNLOCKEDSTATUS = 1;
        public const int DOORFORCEDALARMSTATUS = 2;
        public const int DOORHELDALARMSTATUS = 3;
        public const int PINSUPPRESSIONSTATUS = 4;
        public const int DOORLOCKEDSTATUS = 5;
        public const int EDOORSTATUS = 6;
        public const int READERSTATUS = 7;
        public const int COMPASSONLINESTATUS = 8;
        public const int DEVICEONLINESTATUS = 9;
        public const int TAMPERSTATUS = 10;
        public const int INPUTSTATUS = 11;
        public const int OUTPUTSTATUS = 12;
        public const int DOORCONTACTSTATUS = 13;
        public const int RTETAMPERSTATUS = 14;
        public const int DOORTAMPERSTATUS = 15;
        /*
	     * Supported locales for the system.
	     */
        public const String LCID_ENGLISH = "en-US";
        public const String LCID_FRENCH = "fr-FR";
        public const String LCID_SPANISH = "es-ES";
        public const String LCID_CHINESE = "zh-CN";
        public const String LCID_PORTUGUESE = "pt-PT";
        public const String LCID_PORTUGUESE_BR = "pt-BR";
        public const String LCID_DUTCH = "nl-NL";
        public const String LCID_GERMAN = "de-DE";
        public const String LCID_ITALIAN = "it-IT";
        public const String LCID_POLISH = "pl-PL";
        public const String LCID_SWEDISH = "sv-SE";
        public const String LCID_TURKISH = "tr-TR";
        public const String LCID_FINNISH = "fi-FI";

        public const String ES_ENGLISH = "Inglés";
        public const String ES_SPANISH = "Español";
        public const String ES_FRENCH = "Francés";
        public const String ES_DUTCH = "Holandés";
        public const String ES_PORTUGUESE = "Portugués";

        public const String FR_ENGLISH = "Anglais";
        public const String FR_SPANISH = "Espagnol";
        public const String FR_FRENCH = "Francais";
        public const String FR_DUTCH = "Hollandais";
        public const String NL_ENGLISH = "Engels";
        public const String NL_FRENCH = "Français";
        public const String NL_DUTCH = "Nederlands";
        public const String FR_PORTUGUESE = "Portugais";


        public const string PTBR_ENGLISH = "English";
        public const string PTBR_SPANISH = "Español";
        public const string PTBR_FRENCH = "Française";
        public const string PTBR_DUTCH = "Nederlands";
        public const string PTBR_PORTUGUESE = "Português";

        /// <summary>
        /// Five display names exist per language set below (English, Spanish, French, Dutch,
        /// Portuguese), which this count matches.
        /// </summary>
        public const int MAXLOCALES = 5;
        /**
         * The key for the system locale code. 
         */
        public const String SYSTEM_LANG_LOCALE_CODE = "sys_lang_locale_code";
        public const int PANEL_PORT = 3001;

        /*
         * Constant values for the controller Id and built-in door Id.
         * NGP and NGC only support a single controller panel and built-in door.
         * These values will need to be revisited if we our controller panels
         * can contain multiple door controllers and/or doors.
         */
        public const int CONTROLLER_ID = 1;
        public const int BUILTIN_DOOR_ID = 3;
        /*
         * Maximum person count.
         * 
         * It is used for both Badge import .csv file validation and error checking
         * when the user is configuring persons in the MR UI.
         */
        public const int MAX_PERSON_COUNT = 10000;
        /*
         * Each credential in the system must have a unique value. The mobile
         * credential is a 128bit number it will have a maximum value of
         * "340282366920938463463374607431768211455". This constant is used by 
         * Badge import to validate a card number in a card file.
         */
        public const String MAX_CREDENTIAL_VALUE = "340282366920938463463374607431768211455"; 
        /**
         * The metadata configuration file file name.
         */
        public const string METADATA_CONFIGURATION_FILE = "BrandConfiguration.xml";
        /**
          * The metadata application config.
          */
        public const string METADATA_APPLICATION_CONFIG = "Branding";
        /**
         * The branding configuration data error code
         */
        public const string BRANDING_CONFIGURATION_DATA_INVALID = "InvalidBrandingData";
        /**
         * The metadata file application 
         */
        public const string BRANDING_TAG = "Branding";

        /**
        * Branding error codes for file format, missing or permissions issues.
        */
        public enum BRANDING_ERRORS
        {
            FILE_NOT_FOUND = 1001,
            FILE_CORRUPT = 1002,
            BRANDING_CONFIGURATION_DATA_INVALID = 1003
        }

        /**
        * The valid brand types that are supported by mercury (for now)
        */
        public enum BRANDTYPE
        {
                NONE=0,
                TRUPORTAL=1,
                GOENTRY = 2,
        }

        /**
	    * Global enums for the WebserviceBroker and CommunicationLayer
	    * applications.
	    */
        public enum ERROR_MESSAGE_CODE
        {
            BONJOUR_NOT_INSTALLED = 1000,
            BONJOUR_NOT_RUNNING = 1001,
            CONNECTION_TIMEOUT = 1002
        }
        /**
         * Valid File permissions by job type
         */
        public enum PERMISSION
        {
            NONE = 0,
            READ = 1,
            MODIFY = 2,
            ADD = 4,
            CU = (MODIFY + ADD),
            DELETE = 8,
            EXECUTE = 16,
            CUD = (MODIFY + ADD + DELETE)
        }

        /**
        * The panel type we can filter based on.
        */
        public enum FILTER_BY_PANEL_TYPE
        {
            NONE = 0,
            TRUPORTAL = 1,
            NGP = 2,
            GOENTRY = 3

        }

        /// <summary>
        /// Members take implicit values from 0 in declaration order, so insert new ones only before
        /// MAX_PERMISSION_PROCTECTED to keep stored values stable.
        /// </summary>
        public enum PERMISSION_OBJECT
        {
            NONE,
            EVENTS,
            DOORS,
            PERSONS,
            IMPORT_PERSONS,
            ACCESS_LEVELS,
            SCHEDULES,
            HOLIDAYS,
            DEVICES,
            DATE_TIME,
            BACKUP_DATABASE,
            RESTORE_DATABASE,
            FIRMWARE_UPDATE,
            CARD_FORMATS,
            RESET_SETTINGS,
            CREDENTIALS,
            USER_ACCOUNT,
            VISITORS,
            FLOOR_GROUPS,
            READER_GROUPS,
            INPUT_OUTPUT,
            VIDEO,
            ROLES,
            AREAS,
            REPORTS,
            USER_DEFINED_FIELDS,
            DIAGNOSTICS,
            SECURITY,
            NETWORK_CONFIGURATION,
            SYSTEM_INFO,
            ANTI_PASSBACK,
            VIDEO_LAYOUTS,
            CAMERA_PTZ,
            PROTECTED_USER_DEFINED_FIELDS,
            MAX_PERMISSION_PROCTECTED,
        }

        public class ACS_ERROR_CODES
        {
            public const int INVALID_PASSWORD = 0x0000042B;
            /// <summary>
            /// ORing with zero leaves the value 0x43D unchanged.
            /// </summary>
            public const int PORT_IN_USE = (0x00000000 | 0x0000043D);
        }
    }
}
