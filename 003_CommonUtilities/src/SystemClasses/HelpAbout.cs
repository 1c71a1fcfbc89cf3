/*
 * Adds an "About..." entry to a window's system menu and shows a message box when that entry is
 * chosen. Call HookupHelpAboutHandler with the handle of a window that already exists, because it
 * edits that window's menu and attaches WndProc to its HwndSource. When the dialog opens, the
 * static AppVersion and WebServiceVersion format strings are filled from the entry assembly's
 * version and title.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using CommonUtilities.Branding;
using CommonUtilities.Properties;

namespace CommonUtilities.SystemClasses {

    public class HelpAbout {

        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll")]
        private static extern bool InsertMenu(IntPtr hMenu, int wPosition, int wFlags, int wIDNewItem, string lpNewItem);

        public const int WM_SYSCOMMAND = 0x112;
        public const int MF_SEPARATOR = 0x800;
        public const int MF_BYPOSITION = 0x400;
        public const int MF_STRING = 0x0;

        private static string _appVersion;
        private static string _webServiceVersion;
        private static string _about;

        public static void HookupHelpAboutHandler(IntPtr handle) {

            // Passing false for bRevert returns the window's current system menu for editing
            // instead of resetting it.
            IntPtr hMenu = GetSystemMenu(handle, false);
            // Positions are zero-based, so the separator and the item follow the fifth existing
            // entry; 1000 is the command id that WndProc matches.
            InsertMenu(hMenu, 5, MF_SEPARATOR | MF_BYPOSITION, 0, string.Empty);
            InsertMenu(hMenu, 6, MF_BYPOSITION, 1000, "About...");

            HwndSource source = HwndSource.FromHwnd(handle);
            // From here on, the hook receives every message sent to this window.
            source.AddHook(WndProc);

        }

        public static string AppVersion { get => _appVersion; set => _appVersion = value; }
        public static string WebServiceVersion { get => _webServiceVersion; set => _webServiceVersion = value; }
        public static string About { get => _about; set => _about = value; }

        private static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled) {

            string appVersionInfo = string.Empty;
            string webServiceVersionInfo = string.Empty;
            string appTitle = string.Empty;
            Version builtVersion;
            object[] attributes;

            // This runs on every message, so the resource value replaces anything assigned to
            // WebServiceVersion before it is used as a format string.
            WebServiceVersion = Properties.Resources.WebServiceVersion;

            if (msg == WM_SYSCOMMAND) {

                int nId = wParam.ToInt32();

                if (nId == 1000) {

                    //Get App BuiltVersion
                    builtVersion = Assembly.GetEntryAssembly().GetName().Version;
                    attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(true);

                    // AppVersion must be a format string with a {0} slot, which receives the
                    // entry assembly's version.
                    appVersionInfo = string.Format(_appVersion, builtVersion);

                    attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);

                    // The title must look like "Name (Label 2.1)". Splitting on "(" leaves "Label
                    // 2.1)", splitting on a space leaves "2.1)", and splitting on ")" leaves "2.1"
                    // for the format slot. Any other shape makes an index go out of range.
                    if (attributes[0] is AssemblyTitleAttribute titleAttribute) {
                        string[] titleParts = titleAttribute.Title.Split(new char[] { '(' });
                        titleParts = titleParts[1].Split(new char[] { ' ' });
                        titleParts = titleParts[1].Split(new char[] { ')' });
                        webServiceVersionInfo = string.Format(_webServiceVersion, titleParts[0]);
                    }

                    attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);

                    if (attributes[0] is AssemblyProductAttribute productAttribute) {
                        appTitle = productAttribute.Product;
                    }

                    BrandingMetaData branddata = BrandingConfiguration.GetBranding;
                    appTitle = string.Format("{0} {1}", branddata.BrandName, "TODO:Fix Title");

                    MessageBox.Show(string.Format("{0}\n{1}\n", appVersionInfo, webServiceVersionInfo), $"{appTitle}");
                    // Marking the message handled keeps the default window procedure from
                    // processing this command as well.
                    handled = true;
                }
            }

            return IntPtr.Zero;
        }
    }
}
