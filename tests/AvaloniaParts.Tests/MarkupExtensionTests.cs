/*
 * Loads a test view from the assembly's resources and checks controls that the view fills through
 * markup extensions: loaded content, or null without a source, and a referenced element, or null
 * for an unknown name.
 */
using System;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Markup.Xaml;
using Xunit;

namespace AvaloniaParts.Tests;

public class MarkupExtensionTests
{
    private static Control LoadView() =>
        (Control)AvaloniaXamlLoader.Load(new Uri("avares://AvaloniaParts.Tests/MarkupExtensionView.axaml"));

    [AvaloniaFact]
    public void Load_loads_the_file_relative_to_the_parsed_file_and_gives_null_without_source()
    {
        var view = LoadView();

        var loaded = Assert.IsType<TextBlock>(view.FindControl<ContentControl>("Loaded")!.Content);
        Assert.Equal("loaded part", loaded.Text);
        Assert.Null(view.FindControl<ContentControl>("NoSource")!.Content);
    }

    [AvaloniaFact]
    public void Reference_returns_the_named_element_and_null_for_an_unknown_name()
    {
        var view = LoadView();

        // The tag must be the very TextBox instance the view names Box.
        Assert.Same(view.FindControl<TextBox>("Box"), Assert.IsType<TextBox>(view.FindControl<ContentControl>("Found")!.Tag));
        Assert.Null(view.FindControl<ContentControl>("NotFound")!.Tag);
    }
}
