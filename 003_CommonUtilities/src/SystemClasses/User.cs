/*
 * Reads environment and entry-assembly metadata: special folder paths, the current Windows account
 * name, and fields of the entry assembly's full name and title. The methods are independent of one
 * another. Only the local application data lookup has a side effect, which is creating its folder.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Principal;

namespace CommonUtilities.SystemClasses {

    public class User {

        public string GetLoggedOnUserCommonApplicationDataPath() {

            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        }

        public static string GetLoggedOnUserPersonalFolderPath() {

            return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        public string GetCurrentLoggedOnUser() {

            String name = WindowsIdentity.GetCurrent().Name;

            string[] parts = name.Split(new char[] { '\\' });

            return parts.Length == 2 ? parts[1] : parts[0];
        }

        public static string GetVersionNumber() {

            string fullName = Assembly.GetEntryAssembly().FullName;
            string[] parts = fullName.Split(new Char[] { ',' });

            return parts[1];
        }

        public static string GetExecutableName() {

            string fullName = string.Empty;
            string[] parts = null;

            fullName = Assembly.GetEntryAssembly().FullName;
            parts = fullName.Split(new Char[] { ',' });

            // The first comma-separated field is the assembly's simple name, such as "App", with
            // no file extension.
            return parts[0];
        }

        public static string GetLoggedOnUserLocalApplicationDataPath() {

            object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
            AssemblyTitleAttribute titleAttribute = attributes[0] as AssemblyTitleAttribute;

            attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
            AssemblyCompanyAttribute companyAttribute = attributes[0] as AssemblyCompanyAttribute;

            // Builds LocalApplicationData\Company\Title, so the entry assembly must declare both
            // the company and the title attributes.
            string path = string.Format("{0}\\{1}\\{2}", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), companyAttribute.Company, titleAttribute.Title);

            // CreateDirectory makes any missing parent folders and does nothing if the path
            // already exists, so repeated calls just return the path.
            Directory.CreateDirectory(path);

            return path;
        }

        public static string GetExecutingAssemblyTitle() {

            object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
            AssemblyTitleAttribute titleAttribute = attributes[0] as AssemblyTitleAttribute;

            return titleAttribute.Title;
        }
    }
}
