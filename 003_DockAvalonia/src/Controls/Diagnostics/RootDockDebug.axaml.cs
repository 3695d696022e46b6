using System.ComponentModel;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Markup.Xaml;
using Dock.Avalonia.Converters;
using Dock.Model.Controls;

namespace Dock.Avalonia.Controls.Diagnostics;

public partial class RootDockDebug : UserControl, INotifyPropertyChanged
{
    public RootDockDebug()
    {
        InitializeComponent();
        this.FindControl<ListBox>("Dockables")!.ItemTemplate = DebugTemplates.TitleTemplate;
        // SplitterTemplate matches any item, so it is applied to splitters only.
        this.FindControl<ContentControl>("Details")!.DataTemplates.Add(
            new FuncDataTemplate<IGridDockSplitter>((splitter, _) => DebugTemplates.SplitterTemplate.Build(splitter)));
    }

    private void InitializeComponent()
    {
        AvaloniaXamlLoader.Load(this);
    }

    /// <summary>
    /// Templates used by the debug view.
    /// </summary>
    private static class DebugTemplates
    {
        /// <summary>
        /// Template showing the title or type name of the item.
        /// </summary>
        public static readonly IDataTemplate TitleTemplate =
            new FuncDataTemplate<object>((_, _) => CreateTitleTextBlock());

        /// <summary>
        /// Template showing the grid splitter debug view.
        /// </summary>
        public static readonly IDataTemplate SplitterTemplate =
            new FuncDataTemplate<object>((_, _) => CreateSplitterDebugView());

        /// <summary>
        /// Creates a text block bound to the item's title or type name.
        /// </summary>
        public static Control CreateTitleTextBlock()
        {
            // The binding has no Path, so it binds to the whole DataContext of the text block; the
            // converter receives the item itself and picks its title, or its type name when there
            // is none. Both templates ignore the item and build a fresh control each time, leaving
            // the data context to supply the values.
            return new TextBlock
            {
                [!TextBlock.TextProperty] = new Binding
                {
                    Converter = TitleOrTypeNameConverter.Instance
                }
            };
        }

        /// <summary>
        /// Creates the grid splitter debug view.
        /// </summary>
        public static Control CreateSplitterDebugView()
        {
            // Each call returns a new view, since one control instance can have only one parent.
            return new GridDockSplitterDebugView();
        }
    }
}
