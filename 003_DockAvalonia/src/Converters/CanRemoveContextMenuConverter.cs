/*
 * Resolves a dynamic resource key to an application-level FAMenuFlyout for a context-menu binding,
 * returning null when there is no such menu or it has no items. On the first conversion of each
 * menu it attaches handlers that keep the menu from showing when none of its FAMenuFlyoutItem
 * entries is visible. A weak table records which menus already have handlers, so repeated
 * conversions of the same shared menu do not stack them.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data.Converters;
using Avalonia.Markup.Xaml.MarkupExtensions;
using FluentAvalonia.UI.Controls;

namespace Dock.Avalonia.Converters
{
    /// <summary>
    /// Provides value converter for context menu.
    /// </summary>
    public class CanRemoveContextMenuConverter : IValueConverter
    {
        /// <summary>
        /// Gets common instance.
        /// </summary>
        public static readonly CanRemoveContextMenuConverter Instance = new CanRemoveContextMenuConverter();

        /// <summary>
        /// Keys are held weakly, so an entry lasts only while its menu is reachable; the stored
        /// value is just a marker.
        /// </summary>
        private static readonly ConditionalWeakTable<FAMenuFlyout, object> HookedMenus = new ConditionalWeakTable<FAMenuFlyout, object>();

        /// <inheritdoc/>
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            // Any other value, including null, falls through to the null result.
            if (value is DynamicResourceExtension dynamicResource)
            {
                if (Application.Current?.FindResource(dynamicResource.ResourceKey) is FAMenuFlyout faMenu)
                {
                    // An empty menu is not returned or hooked, so a later conversion after items
                    // are added will hook it then.
                    if (faMenu.Items.Count > 0)
                    {
                        // The handlers below are added once per menu, however often the binding converts.
                        if (!HookedMenus.TryAdd(faMenu, Instance))
                        {
                            return faMenu;
                        }

                        // Example: a separator plus one hidden item leaves canShow false, so
                        // opening is cancelled.
                        faMenu.Opening += (s, e) =>
                        {
                            if (e is CancelEventArgs ce)
                            {
                                var canShow = false;
                                // Only the menu's items decide; separators and other entries
                                // are passed over.
                                foreach (var faMenuItem in faMenu.Items.OfType<FAMenuFlyoutItem>())
                                {
                                    // One visible item is enough to turn canShow true.
                                    canShow |= faMenuItem.IsVisible;
                                }

                                if (!canShow)
                                {
                                    ce.Cancel = true;
                                }
                            }
                        };

                        faMenu.Opened += (s, e) =>
                        {
                        };

                        // The same visibility check runs on every IsOpen change, and the menu is
                        // hidden if no item is visible.
                        faMenu.PropertyChanged += (s, e) =>
                        {
                            if (e.Property.Name == nameof(faMenu.IsOpen))
                            {
                                var canShow = false;
                                foreach (var faMenuItem in faMenu.Items.OfType<FAMenuFlyoutItem>())
                                {
                                    canShow |= faMenuItem.IsVisible;
                                }

                                if (!canShow)
                                {
                                    faMenu.Hide();
                                }
                            }
                        };

                        return faMenu;
                    }
                }
            }

            return null;
        }

        /// <inheritdoc/>
        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            // Conversion is one-way only.
            throw new NotImplementedException();
        }
    }
}
