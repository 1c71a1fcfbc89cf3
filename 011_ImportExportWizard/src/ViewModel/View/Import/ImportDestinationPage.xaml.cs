/*
 * Code-behind for an import wizard page; its constructor only loads the layout defined in XAML.
 */
using System.Windows.Controls;

namespace ImportExportWizard.ViewModel.View.Import
{
    /// <summary>
    /// Interaction logic for ImportDestinationPage.xaml
    /// </summary>
    public partial class ImportDestinationPage : UserControl
    {
        public ImportDestinationPage()
        {
            InitializeComponent();
        }
    }
}
