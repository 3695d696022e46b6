/*
 * Wraps each XAML-loaded dock data template in a FuncDataTemplate matching the same data type,
 * yielding them lazily as enumerated.
 */
using System.Collections.Generic;
using Avalonia.Collections;
using Avalonia.Controls.Templates;

namespace Dock.Avalonia.Internal
{
    internal static class DockDataTemplateHelper
    {
        public static IEnumerable<IDataTemplate> CreateDefaultDataTemplates()
        {
            foreach (global::Avalonia.Markup.Xaml.Templates.DataTemplate template in new DockDataTemplates())
            {
                // Each iteration captures its own template, so every wrapper builds with its
                // matching entry.
                yield return new FuncDataTemplate(template.DataType, (data, _) => template.Build(data));
            }
        }
    }
}
