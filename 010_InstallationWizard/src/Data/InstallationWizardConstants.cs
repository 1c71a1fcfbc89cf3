/*
 * Holds the wizard's fixed values: relative XAML page paths and integer page indices, with nothing
 * in this file linking a path to an index.
 */
namespace InstallationWizard.Data
{
    class InstallationWizardConstants
    {
        /// <summary>
        /// Verbatim strings keep the single backslashes as path separators.
        /// </summary>
        public const string LOGIN_VIEW_URI = @"Views\LoginPage.xaml";
        public const string INTRODUCTION_VIEW_URI = @"Views\IntroductionPage.xaml";
        public const string NETWORK_CONFIGURATION_VIEW_URI = @"Views\NetworkConfigurationPage.xaml";
        public const string DATE_TIME_VIEW_URI = @"Views\DateTimePage.xaml";
        public const string PANEL_DISCOVERY_VIEW_URI = @"Views\DiscoveryPage.xaml";
        public const string PRECONFIGURATION_VIEW_URI = @"Views\PreConfigurationView.xaml";
        /// <summary>
        /// Indices run 0 to 6 without gaps or duplicates.
        /// </summary>
        public const int INTRODUCTION_VIEW = 0;
        public const int PANEL_DISCOVERY_VIEW = 1;
        public const int LOGIN_VIEW = 2;
        public const int DATE_TIME_VIEW = 3;
        public const int NETWORK_CONFIGURATION_VIEW = 4;
        public const int CONFIGURATION_GUIDE_VIEW = 5;
        public const int FINISH_VIEW = 6;
    }
}
