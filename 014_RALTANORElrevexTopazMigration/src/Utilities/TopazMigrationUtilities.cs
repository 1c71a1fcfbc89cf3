/*
 * Shares log-level numbers and helpers for reformatting a date string and emptying a folder.
 */
using System.IO;

namespace RALTANOR.Elrevex.TopazMigration.Utilities
{
    class TopazMigrationUtilities
    {
        public const short INFO_LOGLEVEL = 0;
        public const short DEBUG_LOGLEVEL = 1;
        public const short WARN_LOGLEVEL = 2;
        public const short ERROR_LOGLEVEL = 3;

        public static string FormatDate(string date)
        {
            if (string.IsNullOrEmpty(date))
            {
                return "";
            }

            // Inserts slashes after the 2nd and 4th original characters; for example, "12312020"
            // becomes "12/31/2020". Strings shorter than four characters make Insert throw
            // ArgumentOutOfRangeException.
            return date.Insert(2, "/").Insert(5, "/");
        }

        /// <summary>
        /// Deletes the files directly in dir, then each subfolder recursively; dir itself remains.
        /// </summary>
        public static void DeleteIntermediateFiles(string dir)
        {
            DeleteFiles(dir);
            DeleteDirectories(dir);
        }

        private static void DeleteFiles(string dir)
        {
            string[] files = Directory.GetFiles(dir);
            foreach (string file in files)
            {
                File.Delete(file);
            }
        }

        private static void DeleteDirectories(string dir)
        {
            string[] subDirs = Directory.GetDirectories(dir);
            foreach (string subDir in subDirs)
            {
                Directory.Delete(subDir, true);
            }
        }
    }
}
