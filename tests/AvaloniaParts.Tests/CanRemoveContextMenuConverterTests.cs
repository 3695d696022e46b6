using System;
using System.Globalization;
using System.Reflection;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Headless.XUnit;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Dock.Avalonia.Converters;
using FluentAvalonia.UI.Controls;
using Xunit;

namespace AvaloniaParts.Tests;

/// <summary>
/// Checks, in a headless app, that CanRemoveContextMenuConverter turns a DynamicResourceExtension
/// naming a menu flyout with entries into that same menu, and gives null for anything else. The
/// converted menu is expected to stay closed once none of its items is visible, and converting one
/// menu twice must leave a single Opening handler.
/// </summary>
public class CanRemoveContextMenuConverterTests
{
    /// <summary>
    /// Target type, parameter and culture stay fixed, so each test varies only the value.
    /// </summary>
    private static object? Convert(object value) =>
        CanRemoveContextMenuConverter.Instance.Convert(value, typeof(object), null, CultureInfo.InvariantCulture);

    [AvaloniaFact]
    public void Menu_with_entries_opens_only_while_one_of_its_items_is_visible()
    {
        var item = new FAMenuFlyoutItem { Text = "Close" };
        var menu = new FAMenuFlyout();
        menu.Items.Add(new FAMenuFlyoutSeparator());
        menu.Items.Add(item);
        // The menu is stored in application resources so the dynamic resource reference can find
        // it by key.
        Application.Current!.Resources["ConverterTestMenu"] = menu;
        var target = new Button();
        // Showing the window gives the button a visual root, so the flyout has somewhere to open.
        new Window { Content = target }.Show();

        Assert.Same(menu, Convert(new DynamicResourceExtension("ConverterTestMenu")));
        menu.ShowAt(target);
        Assert.True(menu.IsOpen);
        menu.Hide();
        // Hiding the only item leaves just the separator, and the test expects that to keep the
        // flyout closed.
        item.IsVisible = false;
        menu.ShowAt(target);
        Assert.False(menu.IsOpen);
    }

    [AvaloniaFact]
    public void Converting_the_same_menu_again_adds_no_more_handlers()
    {
        var menu = new FAMenuFlyout();
        menu.Items.Add(new FAMenuFlyoutItem { Text = "Close" });
        Application.Current!.Resources["ConverterTestSharedMenu"] = menu;
        var reference = new DynamicResourceExtension("ConverterTestSharedMenu");
        // The private backing field of the Opening event is read by reflection to count its
        // subscribers.
        var opening = typeof(PopupFlyoutBase).GetField(nameof(PopupFlyoutBase.Opening), BindingFlags.Instance | BindingFlags.NonPublic)!;

        Convert(reference);
        Convert(reference);

        // One entry in the invocation list means the second conversion did not subscribe again.
        Assert.Single(((Delegate)opening.GetValue(menu)!).GetInvocationList());
    }

    [AvaloniaFact]
    public void Anything_but_a_reference_to_a_menu_with_entries_gives_null()
    {
        Application.Current!.Resources["ConverterTestEmptyMenu"] = new FAMenuFlyout();

        // A plain string is not a resource reference, and the referenced menu has no entries, so
        // both give null.
        Assert.Null(Convert("ConverterTestEmptyMenu"));
        Assert.Null(Convert(new DynamicResourceExtension("ConverterTestEmptyMenu")));
    }
}
