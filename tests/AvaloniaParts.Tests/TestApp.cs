using Avalonia;
using Avalonia.Headless;
using AvaloniaParts.Tests;

[assembly: AvaloniaTestApplication(typeof(TestApp))]

namespace AvaloniaParts.Tests;

public class TestApp : Application
{
    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<TestApp>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
}
