/*
 * Combo box entry that shows a language name as its content and carries the matching locale code,
 * set through the public constructor or the LocaleCode property.
 */
using System.Windows;
using System.Windows.Controls;


namespace CommonUtilities.Data
{
    public class LocaleItemData : ComboBoxItem
    {
        private string _localeCode;

        private LocaleItemData()
        {
           
        }

        public LocaleItemData(string displayName, string localeCode)
        {
            this.Content = displayName;
            _localeCode = localeCode;
        }

        public string LocaleCode
        {
          get { return this._localeCode; }
            set { this._localeCode = value; }
        }
    }
}
