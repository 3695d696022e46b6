/*
 * Defines a style collection whose styles come from its compiled XAML markup.
 */
using Avalonia.Markup.Xaml;

namespace Dock.Avalonia.Themes
{
    public class DefaultTheme : global::Avalonia.Styling.Styles
    {
        public DefaultTheme()
        {
            // Fills this instance with the styles declared in its XAML when constructed.
            global::Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
        }
    }
}
