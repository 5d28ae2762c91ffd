/*
 * Flips a bound boolean in both directions; a null value fails when unboxed, and any non-boolean
 * value throws an invalid cast.
 */
using System;
using Xamarin.Forms;
using Newtonsoft.Json;
using System.Globalization;

namespace Norratia.Forms
{ 
	public class NegateBooleanConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return !(bool)value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return !(bool)value;
		}


	}


}
