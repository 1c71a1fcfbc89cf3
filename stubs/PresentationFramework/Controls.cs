// Stand-ins of the WPF base classes (PresentationFramework) that CommonUtilities' own types derive from
// (StringFormatProxy, LocaleItemData), so that a scan of that assembly's types (BrandingConfiguration)
// loads under Mono in test runs. They draw nothing.
namespace System.Windows
{
    public class FrameworkElement
    {
    }
}

namespace System.Windows.Controls
{
    public class ComboBoxItem
    {
    }
}
