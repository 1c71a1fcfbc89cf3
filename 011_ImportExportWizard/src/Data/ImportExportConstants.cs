using System;

namespace ImportExportWizard.Data
{
    /// <summary>
    /// Class that contains constants used between modules.
    /// </summary>
    public class ImportExportConstants
    {
        #region Generic field names

        /// <summary>
        /// Field name for first name.
        /// </summary>
        public const string FIRSTNAME = "[Person].[firstname]";

        /// <summary>
        /// Field name for middle name.
        /// </summary>
        public const string MIDDLENAME = "[Person].[middlename]";

        /// <summary>
        /// Field name for last name.
        /// </summary>
        public const string LASTNAME = "[Person].[lastname]";

        /// <summary>
        /// Format for userdefined field name.
        /// </summary>
        public const string USERDEFINED_FORMAT = "[Person].[userdefined]={0}";
        #endregion Generic field names
        #region Credential field names

        /// <summary>
        /// Field name for CredentialId.
        /// </summary>
        public const string CREDENTIALID = "[Card].[cardNumber]";

        /// <summary>
        /// Field name for issue level.
        /// </summary>
        public const string ISSUECODE = "[Card].[cardIssueLevel]";

        /// <summary>
        /// Field name for active from.
        /// </summary>
        public const string ACTIVE_FROM = "[Credential].[activeFrom]";

        /// <summary>
        /// Field name for active to.
        /// </summary>
        public const string ACTIVE_TO = "[Credential].[activeTo]";

        /// <summary>
        /// Field name for APB_EXEMPT.
        /// </summary>
        public const string APB_EXEMPT = "[Credential].[apbExempt]";

        /// <summary>
        /// Field name for USE_EXTENDED_TIMES.
        /// </summary>
        public const string USE_EXTENDED_TIMES = "[Card].[extendAccess]";

        /// <summary>
        /// Field name for ACCESS_LEVELS.
        /// </summary>
        public const string ACCESS_LEVELS = "[AccessGroup].[name]";

        /// <summary>
        /// Field name for PERSON_PHOTO.
        /// </summary>
        public const string PERSON_PHOTO = "[Person].[picture]";

        /// <summary>
        /// Field name for EMPTY_FIELD.
        /// </summary>
        public const string EMPTY_FIELD = "[]";
        #endregion Credential field names

        #region Query object constants

        /// <summary>
        /// DATASET Name for Person module
        /// </summary>
        public const string PERSON_DATASET = "[Person]";

        /// <summary>
        /// DATASET Name for Card module
        /// </summary>
        public const string CARD_DATASET = "[Card]";

        /// <summary>
        /// Keyword in columns string indicating the column is a user defined column
        /// </summary>
        public const string USERDEFINED = "[userdefined]";

        /// <summary>
        /// Keyword in columns string indicating the column is for pin for the card
        /// </summary>
        public const string PIN = "[Card].[pin]";

        /// <summary>
        /// Keyword for a separator
        /// </summary>
        public const string SEPARATOR = "[Seperator]";
        #endregion Query object constants
        #region Event constants
        /// <summary>
        /// Keyword for a device
        /// </summary>
        public const string EVENT_DEVICE = "[Event].[deviceid]";
        /// <summary>
        /// Keyword for person
        /// </summary>
        public const string EVENT_PERSON = "[Event].[person]";
        /// <summary>
        /// Keyword for the datetime
        /// </summary>
        public const string EVENT_DATETIME = "[Event].[timestamp]";
        /// <summary>
        /// Keyword for Event Details
        /// </summary>
        public const string EVENT_DETAILS = "[Event].[deviceaddress]";
        /// <summary>
        /// Keyword for Event Description
        /// </summary>
        public const string EVENT_DESCRIPTION = "[Event].[description]";
        /// <summary>
        /// Keyword for Event ID
        /// </summary>
        public const string EVENT_ID = "[Event].[id]";
        /// <summary>
        /// Keyword for Event TypeA
        /// </summary>
        public const string EVENT_TYPE = "[Event].[eventType]";
        #endregion Event constants
        #region DATASET Names
        /// <summary>
        /// Page size data set retrievals
        /// </summary>
        public const int PAGESIZE = 100;

        /// <summary>
        /// 64 bit Page size for data set retrievals
        /// </summary>
        public const int PAGESIZE64 = 64;

        /// <summary>
        /// Id for an administrator.
        /// </summary>
        public const int ADMIN_ROLE = 1;

        /// <summary>
        /// Access Group Data Set
        /// </summary>
        public const string ACCESS_GROUP = "AccessGroup";

        /// <summary>
        /// Card DataSet
        /// </summary>
        public const string CARD = "Card";

        /// <summary>
        /// Person DataSet Name
        /// </summary>
        public const string PERSON = "Person";

        /// <summary>
        /// Credential Dataset Name
        /// </summary>
        public const string CREDENTIAL = "Credential";

        /// <summary>
        /// Event Dataset Name
        /// </summary>
        public const string EVENT = "Event";

        /// <summary>
        /// Comma delimiter char
        /// </summary>
        public const char COMMA_DELIMETER = ',';

        /// <summary>
        /// Import/Export Data Name constants.
        /// </summary>
        public const string EVENT_DATA = "EventData";

        /// <summary>
        /// PersonAndCard table.
        /// </summary>
        public const string PERSON_CARD_DATA = "PersonAndCard";

        /// <summary>
        /// Export action name for new Person/Card import from wizard.
        /// </summary>
        public const string IMPORT_PERSON_CARD_DATA = "InsertOrUpdate_PersonAndCard";

        /// <summary>
        /// The export action name for Person/Card.
        /// </summary>
        public const string EXPORT_PERSON_CARD_DATA = "Export_PersonAndCard";

        /// <summary>
        /// The export action name for Event Data.
        /// </summary>
        public const string EXPORT_EVENT_DATA = "Export_Events";

        /// <summary>
        /// Import/Export action name for Delete PersonAndCard.
        /// </summary>
        public const string DELETE_PERSON_CARD = "Delete_PersonAndCard";

        /// <summary>
        /// Delete action to remove persons from databases.
        /// </summary>
        public const string DELETE_PERSONNEL = "Delete_Personnel";

        /// <summary>
        /// Delete action to remove cards from databaes.
        /// </summary>
        public const string DELETE_CARDS = "Delete_Cards";

        /// <summary>
        /// Comma delimiter type.
        /// </summary>
        public const string COMMA = "Comma";

        /// <summary>
        /// Semi-colon delimiter type.
        /// </summary>
        public const string SEMI_COLON = "SemiColon";

        /// <summary>
        /// maximum columns for a file.
        /// </summary>
        public const int MAX_COLUMNS = 100;

        /// <summary>
        /// maximum string length for string fields.
        /// </summary>
        public const int MAX_STANDARD_STRING_LENGTH = 64;

        /// <summary>
        /// maximum string length for long string fields.
        /// </summary>
        public const int MAX_LONG_STRING_LENGTH = 128;

        #endregion DATASET Names
        #region Views

        /// <summary>
        /// introduction view
        /// </summary>
        public const int INTRODUCTION_VIEW = 0;

        /// <summary>
        /// login view
        /// </summary>
        public const int LOGIN_VIEW = 1;

        /// <summary>
        /// operation view
        /// </summary>
        public const int OPERATION_VIEW = 2;

        /// <summary>
        /// view for import
        /// </summary>
        public const int IMPORT_VIEW = 3;

        /// <summary>
        /// view for export
        /// </summary>
        public const int EXPORT_VIEW = 4;

        /// <summary>
        /// progress view
        /// </summary>
        public const int PROGRESS_VIEW = 5;

        /// <summary>
        /// report view
        /// </summary>
        public const int REPORT_VIEW = 6;

        /// <summary>
        /// finish view
        /// </summary>
        public const int FINISH_VIEW = 7;
        #endregion Views

        #region XAML Page constants

        /// <summary>
        /// Assembly file for the login page in the wizard.
        /// </summary>
        public const string LOGIN_XAML_PAGE = @"LoginPage.xaml";

        /// <summary>
        /// Module URI name for the introduction page in the wizard.
        /// </summary>
        public const string INTRODUCTION_VIEW_URI = @"Views\IntroductionPage.xaml";

        /// <summary>
        /// Module URI name for the login page in the wizard.
        /// </summary>
        public const string LOGIN_VIEW_URI = @"Views\LoginPage.xaml";

        /// <summary>
        /// Module URI name for the operation page in the wizard.
        /// </summary>
        public const string OPERATION_VIEW_URI = @"Views\OperationPage.xaml";

        /// <summary>
        /// Module URI name for the export page in the wizard.
        /// </summary>
        public const string EXPORT_VIEW_URI = @"Views\ExportPage.xaml";

        /// <summary>
        /// Module URI name for the import page in the wizard.
        /// </summary>
        public const string IMPORT_VIEW_URI = @"Views\ImportPage.xaml";

        /// <summary>
        /// Module URI name for the progress page in the wizard.
        /// </summary>
        public const string PROGRESS_VIEW_URI = @"Views\ProgressPage.xaml";

        /// <summary>
        /// Module URI name for the report page in the wizard.
        /// </summary>
        public const string REPORT_VIEW_URI = @"Views\ReportPage.xaml";
        /// <summary>
        /// Module URI name for the mainframe page in the wizard.
        /// </summary>
        public const string MAINFRAME_VIEW_URI = @"Views\MainFramePage.xaml";
        #endregion XAML Page constants

        #region Constraining constants

        /// <summary>
        /// Field count of Personnel without user defined
        /// </summary>
        public const int PERSON_FIELD_COUNT_WITHOUT_USERDEFINED = 3;

        /// <summary>
        /// Field count of Personnel and Card without user defined
        /// </summary>
        public const int PERSON_CARD_FIELD_COUNT_WITHOUT_USERDEFINED = 9;

        /// <summary>
        /// Maximum field count for Personnel and Cards.
        /// </summary>
        public const int PERSON_CARD_MAX_FIELD_COUNT = 19;
        #endregion Constraining constants

        #region Enum Values
        /// <summary>
        /// Member names spell the action-name constants exactly (InsertOrUpdate_PersonAndCard
        /// matches IMPORT_PERSON_CARD_DATA, and so on), so ToString() yields the same text.
        /// Renaming a member breaks that match. DELETE_PERSON_CARD has no member. Values run from 0
        /// to 4 in declaration order.
        /// </summary>
        public enum DATASET
        {
            Export_PersonAndCard,
            Export_Events,
            InsertOrUpdate_PersonAndCard,
            Delete_Personnel,
            Delete_Cards
        };

		/// <summary>
		/// Values are implicit, running from UNKNOWN = 0 to PERSON_MIDDLENAME = 10, so
		/// default(FIELDTYPE) is UNKNOWN. Inserting a member shifts every later number, so add new
		/// members at the end wherever the numbers are stored or compared.
		/// </summary>
		public enum FIELDTYPE
		{
			UNKNOWN,
			PERSON_FIRSTNAME,
			CREDENTIAL_ID,
			USER_DEFINED,
			ISSUE_CODE,
			PIN,
			EXT_STRIKE_HELD,
			EXT_APB_EXEMPT,
			ACTIVE_FROM_TO,
			PERSON_LASTNAME,
			PERSON_MIDDLENAME
		};

        /// <summary>
        /// Single-bit values meant to be combined with |; test one with (mask &amp; READ) != 0.
        /// There is no [Flags] attribute, so ToString() on a combined value such as READ | MODIFY
        /// prints 3 rather than member names.
        /// </summary>
        public enum PERMISSION
        {
            /// <summary>
            /// (mask &amp; NONE) is always zero, so check for no access with mask == NONE.
            /// </summary>
            NONE = 0,       // [] Grants no access whatsoever to the object.
            READ = 1,       // [C] Client can ‘see’ the object and its ‘properties’.
            MODIFY = 2,       // [U] Client can change the properties’ values of an existing object.
            ADD = 4,       // [C] Client can create a new instance of that object type.
            DELETE = 8,       // [D] Client can delete an existing instance of that object type.
            EXECUTE = 16,       // [E] Client can issue actions on the object.
            /// <summary>
            /// The sum of every bit: 1 + 2 + 4 + 8 + 16 = 31. Adding a bit worth 32 would need All
            /// raised to 63.
            /// </summary>
            All = 31
        }

        /// <summary>
        /// These are plain sequential numbers, not bits: NONE = 0, EVENTS = 1, DOORS = 2, and so
        /// on. Combining them with | gives another member; EVENTS | DOORS equals 3, which is
        /// PERSONS. Inserting a member anywhere but just before the last one renumbers everything
        /// after it.
        /// </summary>
        public enum PERMISSION_OBJECT
        {
            NONE = 0,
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
            AREA_READER,
            /// <summary>
            /// As the last member its value is 34, one above AREA_READER. Any member inserted
            /// before it raises it by one.
            /// </summary>
            MAX_PERMISSION_PROCTECTED
        }
        #endregion
    }
}
