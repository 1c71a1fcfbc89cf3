using System.Windows;
using System.Windows.Controls;
using ImportExportWizard.Resources;

namespace ImportExportWizard.Views
{
    /// <summary>
    /// Interaction logic for IntroductionPage.xaml: the wizard's first page, which only explains the
    /// steps that follow.
    /// </summary>
    public partial class IntroductionPage : Page
    {
        public IntroductionPage()
        {
            InitializeComponent();
        }

        private void OnPageLoaded(object sender, RoutedEventArgs e)
        {
            _welcomeTextBlock.Text = StringResources.Welcome;
            _introductionTextBlock.Text = StringResources.Intro;
            MainFramePage.NextButtonIsEnabled = true;
        }
    }
}
