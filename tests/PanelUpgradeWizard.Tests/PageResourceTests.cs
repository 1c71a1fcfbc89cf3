using System.Collections;
using System.Linq;
using System.Resources;
using PanelUpgradeWizard.Presenter;
using Xunit;

namespace PanelUpgradeWizard.Tests
{
    /// <summary>
    /// The compiled pages stand in the assembly's g.resources under the names the wizard opens them by.
    /// </summary>
    public class PageResourceTests
    {
        [Fact]
        public void PagesAreCompiledUnderTheNamesTheWizardOpens()
        {
            string[] uris =
            {
                "Views/MainFrameWindow.xaml",   // App.xaml: StartupUri
                "Views/MainFramePage.xaml",     // MainFrameWindow.xaml: frame Source, beside it
                "Views/IntroductionPage.xaml",  // MainFramePage.xaml: frame Source, beside it
                // MainFramePage.cs: NavigateToURI
                @"Views\LoginPage.xaml", @"Views\SourceFilePage.xaml", @"Views\BackupPage.xaml",
                @"Views\UpgradePanelPage.xaml", @"Views\RestorePage.xaml", @"Views\UpgradeResultsPage.xaml"
            };

            using (ResourceReader reader = new ResourceReader(
                typeof(PanelUpgradeWizardPresenter).Assembly.GetManifestResourceStream("PanelUpgradeWizard.g.resources")))
            {
                string[] names = reader.Cast<DictionaryEntry>().Select(e => (string)e.Key).ToArray();
                foreach (string uri in uris)
                {
                    Assert.Contains(uri.Replace('\\', '/').Replace(".xaml", ".baml").ToLowerInvariant(), names);
                }
            }
        }
    }
}
