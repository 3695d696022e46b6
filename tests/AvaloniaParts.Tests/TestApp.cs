using Avalonia;
using Avalonia.Headless;
using AvaloniaParts.Tests;
using FluentAvalonia.Styling;

[assembly: AvaloniaTestApplication(typeof(TestApp))]

namespace AvaloniaParts.Tests;

public class TestApp : Application
{
    public override void Initialize()
    {
        Styles.Add(new FluentAvaloniaTheme());
    }

    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<TestApp>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
}
