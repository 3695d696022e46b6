using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Dock.Model.Controls;

namespace Dock.Avalonia.Controls.Diagnostics;

/// <summary>
/// Represents an UI for <see cref="IStackDock" /> debug view.
/// </summary>
public class StackDockDebugView : UserControl
{
    /// <summary>
    /// Initializes a new instance of the <see cref="StackDockDebugView"/> class.
    /// </summary>
    public StackDockDebugView()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        AvaloniaXamlLoader.Load(this);
    }

    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.0.0")]
    [ExcludeFromCodeCoverage]
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
