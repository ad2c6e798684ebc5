/*
 * Converts between a nullable line and column pair and comma-separated text, in both directions.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Editor.Views.GoToNavigation
{
    internal sealed class LineAndColumnMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var line = (int?) values[0];
            var column = (int?) values[1];
            // Without a line the text is empty, even when a column is set.
            if (!line.HasValue)
            {
                return string.Empty;
            }

            var result = line.Value.ToString(culture);
            if (column.HasValue)
            {
                result += "," + column.Value.ToString(culture);
            }

            return result;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            var result = new object[2];
            var stringValue = ((string) value).Split(',');

            result[0] = int.TryParse(stringValue[0], out var temp) ? (int?) temp : null;
            if (stringValue.Length == 2)
            {
                result[1] = int.TryParse(stringValue[1], out temp) ? (int?) temp : null;
            }

            return result;
        }
    }
}
