/*
 * Builds the wizard's first page. It fills a language picker with eleven fixed locales,
 * preselecting the one equal to the app's current culture, and fills the intro and welcome text
 * from localized resources and branding metadata. It enables Next when the page is built and
 * disables Back each time the page loads. Choosing a language passes the locale code to the app's
 * culture preference loader and reloads the main frame window when the result differs from the
 * current culture. It then points LocalizeDictionary and both resource classes at the chosen
 * culture.
 */
namespace PanelUpgradeWizard.Views
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using CommonUtilities.Branding;
    using CommonUtilities.Data;
    using System.Globalization;
    using WPFLocalizeExtension.Engine;
    using CommonUtilities.Resources;
    using log4net;
    using PanelUpgradeWizard.Presenter;

    /// <summary>
    /// Interaction logic for IntroductionPage.xaml
    /// </summary>
    public partial class IntroductionPage : System.Windows.Controls.Page
    {
        /// <summary>
        /// Introduction Page Constructor
        /// </summary>
        public IntroductionPage()
        {
            // This must run before Initialize, because Initialize writes to the named controls
            // that the XAML creates here.
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Initialize
        /// </summary>
        private void Initialize()
        {
            //  Populate the Language ComboBox
            PopulateLanguageCombo();

            //  Set the Introduction Text.
            _introductionTextBlock.Text = string.Format(global::PanelUpgradeWizard.Resources.StringResources.Intro, "\n");

            //  Set the Welcome.
            BrandingMetaData md = PanelUpgradeWizardPresenter.LoadMetadataConfiguration();
            // The product name from the branding metadata is passed as the single format argument
            // of the localized Welcome string.
            _welcomeTextBox.Text = String.Format(global::PanelUpgradeWizard.Resources.StringResources.Welcome, md.ProductName);

            //  Enable the Next button
            MainFramePage.NextButtonIsEnabled = true;
        }

        /// <summary>
        /// Populate Language ComboBox
        /// </summary>
        private void PopulateLanguageCombo()
        {
            // The current culture is read once and compared against each locale code below.
            App app = App.GetApp;

            // Items are added in a fixed order, so their indices run from 0 for en-US to 10 for
            // fi-FI.
            LocaleItemData item = new LocaleItemData(global::PanelUpgradeWizard.Resources.StringResources.English, "en-US");
            int idx = _languageComboBox.Items.Add(item);
            // This is an exact ordinal string match, so "en-us" or a bare "en" selects nothing. A
            // null CurrentCulture would throw here.
            if (app.CurrentCulture.CompareTo("en-US") == 0)
            {
                // Setting SelectedIndex to the index just returned by Add selects this item. For
                // example, a current culture of "fr-FR" ends with index 3 selected.
                idx = _languageComboBox.SelectedIndex = idx;
            }

            // Each block that follows repeats the add-then-match pattern. At most one code can
            // equal the current culture, so at most one item gets selected.
            item = new LocaleItemData(global::PanelUpgradeWizard.Resources.StringResources.Spanish, "es-ES");
            idx = _languageComboBox.Items.Add(item);
            if (app.CurrentCulture.CompareTo("es-ES") == 0)
            {
                idx = _languageComboBox.SelectedIndex = idx;
            }

            item = new LocaleItemData(global::PanelUpgradeWizard.Resources.StringResources.Chinese, "zh-CN");
            idx = _languageComboBox.Items.Add(item);
            if (app.CurrentCulture.CompareTo("zh-CN") == 0)
            {
                idx = _languageComboBox.SelectedIndex = idx;
            }

            item = new LocaleItemData(global::PanelUpgradeWizard.Resources.StringResources.French, "fr-FR");
            idx = _languageComboBox.Items.Add(item);
            if (app.CurrentCulture.CompareTo("fr-FR") == 0)
            {
                idx = _languageComboBox.SelectedIndex = idx;
            }

            item = new LocaleItemData(global::PanelUpgradeWizard.Resources.StringResources.Dutch, "nl-NL");
            idx = _languageComboBox.Items.Add(item);
            if (app.CurrentCulture.CompareTo("nl-NL") == 0)
            {
                idx = _languageComboBox.SelectedIndex = idx;
            }

            item = new LocaleItemData(global::PanelUpgradeWizard.Resources.StringResources.PortugueseBr, "pt-BR");
            idx = _languageComboBox.Items.Add(item);
            if (app.CurrentCulture.CompareTo("pt-BR") == 0)
            {
                idx = _languageComboBox.SelectedIndex = idx;
            }

            item = new LocaleItemData(global::PanelUpgradeWizard.Resources.StringResources.German, "de-DE");
            idx = _languageComboBox.Items.Add(item);
            if (app.CurrentCulture.CompareTo("de-DE") == 0)
            {
                idx = _languageComboBox.SelectedIndex = idx;
            }

            item = new LocaleItemData(global::PanelUpgradeWizard.Resources.StringResources.Italian, "it-IT");
            idx = _languageComboBox.Items.Add(item);
            if (app.CurrentCulture.CompareTo("it-IT") == 0)
            {
                idx = _languageComboBox.SelectedIndex = idx;
            }

            item = new LocaleItemData(global::PanelUpgradeWizard.Resources.StringResources.Swedish, "sv-SE");
            idx = _languageComboBox.Items.Add(item);
            if (app.CurrentCulture.CompareTo("sv-SE") == 0)
            {
                idx = _languageComboBox.SelectedIndex = idx;
            }

            item = new LocaleItemData(global::PanelUpgradeWizard.Resources.StringResources.Turkish, "tr-TR");
            idx = _languageComboBox.Items.Add(item);
            if (app.CurrentCulture.CompareTo("tr-TR") == 0)
            {
                idx = _languageComboBox.SelectedIndex = idx;
            }

            item = new LocaleItemData(global::PanelUpgradeWizard.Resources.StringResources.Finnish, "fi-FI");
            idx = _languageComboBox.Items.Add(item);
            if (app.CurrentCulture.CompareTo("fi-FI") == 0)
            {
                // If the current culture matches none of the eleven codes, the picker is left with
                // no selection.
                idx = _languageComboBox.SelectedIndex = idx;
            }
        }
        #region Events
        /// <summary>
        /// Page is loaded.
        /// </summary>
        /// <param name="sender">Who is calling</param>
        /// <param name="e">Not used</param>
        private void OnPageLoaded(object sender, RoutedEventArgs e)
        {
            //Disable back button.
            MainFramePage.BackButtonIsEnabled = false;
        }

        /// <summary>
        /// Page is unloaded.
        /// </summary>
        /// <param name="sender">Who is calling</param>
        /// <param name="e">Not used</param>
        private void OnPageUnloaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Language changed.
		/// Note: Resources will be reset and loaded when the window is reloaded. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _languageComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The `as` cast yields null when the selection is cleared or the item is not a
            // LocaleItemData. In that case the handler does nothing.
            LocaleItemData item = _languageComboBox.SelectedItem as LocaleItemData;
            if (item != null)
            {
                App app = App.GetApp;
                string current = app.CurrentCulture;
                // The chosen locale code goes to the app, and its returned culture string decides
                // whether a reload is needed.
                string preferred = app.LoadCulturePreference(item.LocaleCode);
                // The window is reloaded only when the returned culture differs from the current
                // one. Choosing the already active language skips the reload.
                if (preferred.CompareTo(current) != 0)
                {
                    // The reload happens before the culture assignments below, which still run
                    // whether or not a reload took place.
                    MainFrameWindow.ReloadMainFrameWindow();
                }
                //Change the Application resources.
                LocalizeDictionary.Instance.Culture = CultureInfo.GetCultureInfo(item.LocaleCode);
                // The generated string resources are kept on the same culture as
                // LocalizeDictionary, so strings read in code, such as the Intro and Welcome text,
                // match the markup bindings.
                global::PanelUpgradeWizard.Resources.StringResources.Culture = LocalizeDictionary.Instance.Culture;
                // FlexUI gets the same culture, so every localization source agrees with the
                // chosen language.
                FlexUI.Culture = LocalizeDictionary.Instance.Culture;
            }            
        }        
        #endregion
 }
}
