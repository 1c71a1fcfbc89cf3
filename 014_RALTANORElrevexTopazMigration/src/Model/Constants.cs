/*
 * Holds the fixed names of the backup layout, the data and output files, buffer lengths passed to
 * the native calls, and user messages shared across the program.
 */
namespace RALTANOR.Elrevex.TopazMigration.Model
{
    class Constants
    {
        public const string DATABASE_DIR = "DMS1";
        /// <summary>
        /// Ends in a backslash. It is used both as a path segment under the backup folder and as
        /// the prefix removed from stored photo file names.
        /// </summary>
        public const string PHOTOS_DIR = @"BADGER\PHOTOS\";
        public const string OUTPUT_FOLDER_PHOTOS_DIR = "photos";
        public const string CSV_FILENAME = "TopazRecords.csv";
        public const string ACCESSGRPS_CSV_FILENAME = "TopazAccessGroups.csv";
        public const string IMPORT_EXPORT_TEMPLATE_FILENAME = "topazMigration.tmpl";
        public const string CARDRCD_FILENAME = "cardemp.dt";
        public const string ACCESSGRPS_FILENAME = "acsgrps.dt";
        public const string SYSCFG_FILENAME = "syscfg.dt";

        public const string MUTEX_NAME = "TopazDataExport";

        public const int NAMELEN = 32;
        public const int SSNLEN = 11;
        public const int PHONELN = 12;
        public const int TITLELEN = 16;
        public const int LICLEN = 10;
        public const int ORGLEN = 8;
        public const int STATELN = 2;
        public const int MAXFILENAMELEN = 40;
        /// <summary>
        /// Used as the capacity of the buffer that receives access group names from the native
        /// call.
        /// </summary>
        public const int ACSGRPNAMELEN = 52;
        /// <summary>
        /// The name buffer is created with one more character than this.
        /// </summary>
        public const int UDFNMLEN = 12;

        public const string GET_NUM_RECORDS_ERROR = "Error while getting number of records in CARDEMP File";

        public const string SINGLE_APPLICATION_INSTANCE_MESSAGE = "Another instance is already running.";
        public const string APPLICATION_CLOSE_MESSAGE = "TopazMigration Application is closed by User";
        public const string MIGRATION_PROCESS_COMPLETE_MESSAGE = "Topaz Migration Complete";
        public const string MIGRATION_PROCESS_START_MESSAGE = "Topaz Migration Started";
        public const string MIGRATION_PROCESS_CANCELLED = "Topaz Migration Cancelled";
    }

}
