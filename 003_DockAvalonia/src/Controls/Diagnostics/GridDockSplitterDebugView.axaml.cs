using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Dock.Model.Controls;

namespace Dock.Avalonia.Controls.Diagnostics;

/// <summary>
/// Represents an UI for <see cref="IGridDockSplitter" /> debug view.
/// </summary>
public class GridDockSplitterDebugView : UserControl
{
    /// <summary>
    /// Initializes a new instance of the <see cref="GridDockSplitterDebugView"/> class.
    /// </summary>
    public GridDockSplitterDebugView()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        AvaloniaXamlLoader.Load(this);
    }
}
