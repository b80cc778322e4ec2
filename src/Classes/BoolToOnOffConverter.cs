/*
 * A WPF binding converter that turns a bool into the localized on or off label from
 * LanguageManager; it works in one direction only.
 */
using System;

namespace AntiSpy.Classes
{
    public class BoolToOnOffConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // This is an unboxing cast. Null throws NullReferenceException, and a non-bool value
            // throws InvalidCastException.
            Boolean boolValue = (Boolean)value;
            if (boolValue)
                return LanguageManager.getValueFromKey("lang.on");
            else
                return LanguageManager.getValueFromKey("lang.off");
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
