/*
 * Opens the sample window and hands its Debug control a root dock holding one dockable of each
 * model kind, so each debug view can be seen.
 */
using Avalonia.Controls;

namespace AvaloniaParts.Sample;

public partial class MainWindow : Window
{
    public MainWindow()
    {
        // InitializeComponent must run first, because it loads the XAML and sets the Debug field
        // used on the next line.
        InitializeComponent();
        Debug.DataContext = new RootDock
        {
            VisibleDockables =
            [
                new Document { Title = "Readme.md", Content = "# Avalonia parts" },
                new DocumentDock { DocumentTemplate = "New document" },
                new StackDock { Orientation = Dock.Model.Core.Orientation.Horizontal, Spacing = 4 },
                new Tool { Title = "Output", Content = "Build succeeded" },
                new GridDockSplitter { ResizeDirection = Dock.Model.Core.GridResizeDirection.Columns },
            ]
        };
    }
}
