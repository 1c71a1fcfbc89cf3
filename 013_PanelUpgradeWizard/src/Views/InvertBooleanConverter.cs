/*
 * Negates a bool in both binding directions, so a view can bind to the opposite of a bool and
 * write the negation back.
 */
using System;
using System.Windows.Data;

// ReSharper disable CheckNamespace
namespace PanelUpgradeWizard.Views
{
	[ValueConversion(typeof(bool), typeof(bool))]
	public class InvertBooleanConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Unboxing cast: a null value throws NullReferenceException and a non-bool value
			// throws InvalidCastException.
			bool val = ((bool)value);
			return (!val);
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			bool val = ((bool)value);
			return (!val);
		}
	}
}
