// Stand-in of WPFLocalizeExtension.Engine.LocalizeDictionary: the shared instance and the culture
// that localized markup is shown in.
using System.Globalization;
using System.Threading;

namespace WPFLocalizeExtension.Engine
{
    public class LocalizeDictionary
    {
        private static readonly LocalizeDictionary _instance = new LocalizeDictionary();

        public static LocalizeDictionary Instance
        {
            get { return _instance; }
        }

        private LocalizeDictionary()
        {
            Culture = Thread.CurrentThread.CurrentUICulture;
        }

        public CultureInfo Culture { get; set; }
    }
}
