/*
 * Exposes a string.Format result as a bindable dependency property: whenever StringFormat or Value
 * changes, the shared DataChanged callback recomputes Result from both, so XAML can bind to Result
 * instead of formatting the value itself.
 */
using System.Windows;

namespace CommonUtilities.General
{
    public class StringFormatProxy : FrameworkElement
    {
        /// <summary>
        /// The default "{0}" passes Value's string form through unchanged.
        /// </summary>
        public static readonly DependencyProperty StringFormatProperty =
            DependencyProperty.Register("StringFormat", typeof(string), typeof(StringFormatProxy),
            new PropertyMetadata("{0}", DataChanged));

        public string StringFormat
        {
            get { return (string)GetValue(StringFormatProperty); }
            set { SetValue(StringFormatProperty, value); }
        }

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(object), typeof(StringFormatProxy),
            new PropertyMetadata("{0}", DataChanged));

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        private static void DataChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            StringFormatProxy obj = sender as StringFormatProxy;
            // Result is rebuilt from the current pair each time; for example StringFormat "{0:N2}"
            // and Value 3.14159 give "3.14" in an English culture. A malformed format string makes
            // string.Format throw here.
            if (obj != null)
                obj.Result = string.Format(obj.StringFormat, obj.Value);
        }

        /// <summary>
        /// Registered without metadata, so Result has no callback, and a value set on it directly
        /// is replaced on the next StringFormat or Value change.
        /// </summary>
        public static readonly DependencyProperty ResultProperty =
          DependencyProperty.Register("Result", typeof(string), typeof(StringFormatProxy), null);

        public string Result
        {
            get { return (string)GetValue(ResultProperty); }
            set { SetValue(ResultProperty, value); }
        }

    }
}
