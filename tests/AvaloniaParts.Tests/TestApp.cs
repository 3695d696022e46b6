/*
 * Headless test application that the assembly attribute registers for every Avalonia test; it adds
 * the FluentAvalonia theme and the splitter style from the Dock.Avalonia assembly, so styled
 * controls are used in the tests.
 */
using System;
using Avalonia;
using Avalonia.Headless;
using Avalonia.Markup.Xaml.Styling;
using AvaloniaParts.Tests;
using FluentAvalonia.Styling;

[assembly: AvaloniaTestApplication(typeof(TestApp))]

namespace AvaloniaParts.Tests;

public class TestApp : Application
{
    public override void Initialize()
    {
        Styles.Add(new FluentAvaloniaTheme());
        Styles.Add(new StyleInclude((Uri?)null) { Source = new Uri("avares://Dock.Avalonia/Controls/RealSizeStackPanelSplitter.axaml") });
    }

    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<TestApp>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
}
