using System;
using System.Globalization;
using Avalonia.Data.Converters;
using Dock.Model.Core;

namespace Dock.Avalonia.Converters
{
    /// <summary>
    /// Converts an item to its title, or to its type name when it has no title.
    /// </summary>
    public class TitleOrTypeNameConverter : IValueConverter
    {
        /// <summary>
        /// Gets common instance.
        /// </summary>
        public static readonly TitleOrTypeNameConverter Instance = new TitleOrTypeNameConverter();

        /// <inheritdoc/>
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            return value is IDockable { Title: { Length: > 0 } title } ? title : value?.GetType().Name;
        }

        /// <inheritdoc/>
        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
