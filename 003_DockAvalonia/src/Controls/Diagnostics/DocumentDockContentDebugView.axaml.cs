/*
 * A code-less user control whose children and layout all come from loading its companion XAML
 * markup.
 */
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Dock.Avalonia.Controls.Diagnostics;

public class DocumentDockContentDebugView : UserControl
{
    public DocumentDockContentDebugView()
    {
        InitializeComponent();
    }

    [SuppressMessage("ReSharper", "VirtualMemberCallInConstructor")]
    private void InitializeComponent()
    {
        AvaloniaXamlLoader.Load(this);
    }
}
