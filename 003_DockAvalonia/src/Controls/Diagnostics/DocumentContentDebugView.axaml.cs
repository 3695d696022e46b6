/*
 * A user control with no logic of its own; its whole visual content is built from its XAML markup.
 */
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Dock.Avalonia.Controls.Diagnostics;

public class DocumentContentDebugView : UserControl
{
    public DocumentContentDebugView()
    {
        // Loading the markup here means its controls exist as soon as construction ends.
        InitializeComponent();
    }

    [SuppressMessage("ReSharper", "VirtualMemberCallInConstructor")]
    private void InitializeComponent()
    {
        AvaloniaXamlLoader.Load(this);
    }
}
