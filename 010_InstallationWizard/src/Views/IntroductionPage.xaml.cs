using System.Windows;
using System.Windows.Controls;
using InstallationWizard.Resources;

namespace InstallationWizard.Views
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
            _introductionTextBlock.Text = StringResources.Introduction1;
            _introductionTitleTextBlock.Text = StringResources.IntroductionTitle;

            // Coming back from discovery, Next must be usable again.
            MainFramePage.NextButtonIsEnabled = true;
        }
    }
}
