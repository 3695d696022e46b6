/*
 * Entry point that runs App on the detected platform under a classic desktop lifetime.
 */
using System;
using Avalonia;

namespace AvaloniaParts.Sample;

internal static class Program
{
    [STAThread]
    public static void Main(string[] args) =>
        AppBuilder.Configure<App>().UsePlatformDetect().StartWithClassicDesktopLifetime(args);
}
