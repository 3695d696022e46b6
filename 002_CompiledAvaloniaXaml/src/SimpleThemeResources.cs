/*
 * Fills Avalonia ResourceDictionary instances with theme resources, with one pair of public
 * methods per resource source: a Populate method that adds entries to a dictionary the caller
 * supplies, and a Build method that runs it on a new, empty dictionary. Every Populate method
 * shown follows the same sequence. BeginPopulate creates a XamlIlContext rooted at the dictionary
 * and tagged with the source URI, entries are added, and EndPopulate unwinds the parent stack and
 * completes the name scope. Most entries are registered as deferred: a static builder function
 * pointer is stored together with that context, so the value is produced later rather than during
 * population. Numeric doubles are added directly, and keys are either strings or control Type
 * objects.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml.XamlIl.Runtime;

namespace CompiledAvaloniaXaml
{
    public partial class SimpleThemeResources
    {
        /// <summary>
        /// Sets up the shared context that every Populate method needs before adding entries, and
        /// returns it so the same instance can be handed to each AddDeferred call and finally to
        /// EndPopulate. capacity is a size hint for the entries about to be added; non-positive
        /// values leave the dictionary's storage untouched.
        /// </summary>
        private static XamlIlContext.Context<ResourceDictionary> BeginPopulate(IServiceProvider serviceProvider, ResourceDictionary dictionary, object sourceLookup, string source, int capacity)
        {
            // The lookup object is wrapped in a one-element object array, and the source URI is
            // attached so the context identifies which resource file it belongs to.
            var context = new XamlIlContext.Context<ResourceDictionary>(serviceProvider, new object[] { sourceLookup }, source);
            // Both RootObject and IntermediateRoot point at the target dictionary, so the context
            // treats the dictionary itself as the top of the object tree being filled.
            context.RootObject = dictionary;
            context.IntermediateRoot = dictionary;
            // Pushing the dictionary as the current parent must be undone by the PopParent in
            // EndPopulate; the two calls keep the parent stack balanced.
            context.PushParent(dictionary);
            // The hint is added to the current Count, so pre-sizing also works for a dictionary
            // that already holds entries. For example, with 10 existing entries and a capacity of
            // 4, EnsureCapacity(14) is requested. A capacity of 0 skips the call entirely.
            if (capacity > 0)
            {
                dictionary.EnsureCapacity(dictionary.Count + capacity);
            }
            return context;
        }

        /// <summary>
        /// Must run after the last entry has been added, and it must receive the same context that
        /// BeginPopulate returned.
        /// </summary>
        private static void EndPopulate(XamlIlContext.Context<ResourceDictionary> context)
        {
            // Removes the dictionary pushed in BeginPopulate, restoring the parent stack to its
            // earlier depth.
            context.PopParent();
            // Completing the name scope marks that no more names will be registered for this
            // population pass, so it comes last.
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Declared unsafe because builder is a raw function pointer taking an IServiceProvider and
        /// returning the resource value. The context passed here is stored along with the pointer,
        /// so it must stay usable after EndPopulate has run.
        /// </summary>
        private static unsafe void AddDeferred(ResourceDictionary dictionary, object key, delegate*<IServiceProvider, object> builder, IServiceProvider context)
        {
            // The function pointer is cast to nint so the runtime helper can wrap it into a
            // deferred factory. The dictionary then stores that factory under the key instead of a
            // finished value.
            dictionary.AddDeferred(key, XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)builder, context));
        }

        /// <summary>
        /// Creates a new empty dictionary, fills it through PopulateDefaultResources, and returns
        /// it; the other Build methods below follow this same pattern with their own Populate
        /// method.
        /// </summary>
        public static ResourceDictionary BuildDefaultResources(IServiceProvider serviceProvider)
        {
            var dictionary = new ResourceDictionary();
            PopulateDefaultResources(serviceProvider, dictionary);
            return dictionary;
        }

        /// <summary>
        /// Adds four string-keyed entries, all deferred. The capacity hint of 4 matches that count
        /// exactly.
        /// </summary>
        public static unsafe void PopulateWindowChromeResources(IServiceProvider serviceProvider, ResourceDictionary dictionary)
        {
            // Each Populate method pairs its own loader singleton with the URI of its resource
            // source, and the context carries both.
            var context = BeginPopulate(serviceProvider, dictionary, WindowChromeResourcesLoader.Singleton, "avares://Dock.Avalonia.Themes.Simple/Controls/WindowChromeResources.axaml", 4);
            // All four entries use builders from the same closure type and share one context
            // instance.
            AddDeferred(dictionary, "DockWindowChromeBackgroundBrush", &XamlClosure_46.Build_1, context);
            AddDeferred(dictionary, "DockWindowChromeBorderBrush", &XamlClosure_46.Build_2, context);
            AddDeferred(dictionary, "DockWindowChromeTitleBarBackgroundBrush", &XamlClosure_46.Build_3, context);
            AddDeferred(dictionary, "DockWindowChromeForegroundBrush", &XamlClosure_46.Build_4, context);
            EndPopulate(context);
        }

        public static ResourceDictionary BuildWindowChromeResources(IServiceProvider serviceProvider)
        {
            var dictionary = new ResourceDictionary();
            PopulateWindowChromeResources(serviceProvider, dictionary);
            return dictionary;
        }

        /// <summary>
        /// Mixes two eager values with two deferred ones. The hint of 4 covers both kinds, since
        /// EnsureCapacity counts every entry regardless of how it is added.
        /// </summary>
        public static unsafe void PopulateWindowDrawnDecorations(IServiceProvider serviceProvider, ResourceDictionary dictionary)
        {
            var context = BeginPopulate(serviceProvider, dictionary, WindowDrawnDecorationsLoader.Singleton, "avares://Dock.Avalonia.Themes.Simple/Controls/WindowDrawnDecorations.axaml", 4);
            // The d suffix stores these as double rather than int, so consumers reading the
            // resource receive a double value.
            dictionary.Add("DockCaptionButtonWidth", 45d);
            dictionary.Add("DockCaptionButtonHeight", 30d);
            AddDeferred(dictionary, "DockDrawnCaptionButton", &XamlClosure_47.Build_1, context);
            // This entry is keyed by the Type object rather than a string, so code must look it up
            // by that type.
            AddDeferred(dictionary, typeof(global::Avalonia.Controls.Chrome.WindowDrawnDecorations), &XamlClosure_47.Build_3, context);
            EndPopulate(context);
        }

        public static ResourceDictionary BuildWindowDrawnDecorations(IServiceProvider serviceProvider)
        {
            var dictionary = new ResourceDictionary();
            PopulateWindowDrawnDecorations(serviceProvider, dictionary);
            return dictionary;
        }

        /// <summary>
        /// Registers six deferred entries: four string-keyed command entries, then two further
        /// string-keyed entries, matching the hint of 6.
        /// </summary>
        public static unsafe void PopulateScrollViewer(IServiceProvider serviceProvider, ResourceDictionary dictionary)
        {
            var context = BeginPopulate(serviceProvider, dictionary, ScrollViewerLoader.Singleton, "avares://Dock.Avalonia.Themes.Simple/Controls/ScrollViewer.axaml", 6);
            AddDeferred(dictionary, "ScrollViewerLineLeftCommand", &XamlClosure_34.Build_1, context);
            AddDeferred(dictionary, "ScrollViewerLineRightCommand", &XamlClosure_34.Build_2, context);
            AddDeferred(dictionary, "ScrollViewerLineUpCommand", &XamlClosure_34.Build_3, context);
            AddDeferred(dictionary, "ScrollViewerLineDownCommand", &XamlClosure_34.Build_4, context);
            AddDeferred(dictionary, "DockTabStripScrollViewerHorizontal", &XamlClosure_34.Build_5, context);
            AddDeferred(dictionary, "DockTabStripScrollViewerHorizontalOverlay", &XamlClosure_34.Build_7, context);
            EndPopulate(context);
        }

        public static ResourceDictionary BuildScrollViewer(IServiceProvider serviceProvider)
        {
            var dictionary = new ResourceDictionary();
            PopulateScrollViewer(serviceProvider, dictionary);
            return dictionary;
        }

        /// <summary>
        /// Adds a string-keyed entry and a Type-keyed entry, so the hint is 2.
        /// </summary>
        public static unsafe void PopulateDocumentTabStripItem(IServiceProvider serviceProvider, ResourceDictionary dictionary)
        {
            var context = BeginPopulate(serviceProvider, dictionary, DocumentTabStripItemLoader.Singleton, "avares://Dock.Avalonia.Themes.Simple/Controls/DocumentTabStripItem.axaml", 2);
            AddDeferred(dictionary, "DocumentTabStripItemContextMenu", &XamlClosure_17.Build_1, context);
            AddDeferred(dictionary, typeof(global::Dock.Avalonia.Controls.DocumentTabStripItem), &XamlClosure_17.Build_2, context);
            EndPopulate(context);
        }

        public static ResourceDictionary BuildDocumentTabStripItem(IServiceProvider serviceProvider)
        {
            var dictionary = new ResourceDictionary();
            PopulateDocumentTabStripItem(serviceProvider, dictionary);
            return dictionary;
        }

        /// <summary>
        /// Registers five deferred entries, four keyed by string and one by control type. The hint
        /// of 5 matches that count.
        /// </summary>
        public static unsafe void PopulateDocumentTabStrip(IServiceProvider serviceProvider, ResourceDictionary dictionary)
        {
            var context = BeginPopulate(serviceProvider, dictionary, DocumentTabStripLoader.Singleton, "avares://Dock.Avalonia.Themes.Simple/Controls/DocumentTabStrip.axaml", 5);
            AddDeferred(dictionary, "ButtonCreateDocument", &XamlClosure_16.Build_1, context);
            AddDeferred(dictionary, "DockDefaultDocumentCreateButtonTemplate", &XamlClosure_16.Build_2, context);
            AddDeferred(dictionary, "DocumentCloseButtonTheme", &XamlClosure_16.Build_4, context);
            AddDeferred(dictionary, "DockDefaultDocumentCloseTemplate", &XamlClosure_16.Build_5, context);
            AddDeferred(dictionary, typeof(global::Dock.Avalonia.Controls.DocumentTabStrip), &XamlClosure_16.Build_7, context);
            EndPopulate(context);
        }

        public static ResourceDictionary BuildDocumentTabStrip(IServiceProvider serviceProvider)
        {
            var dictionary = new ResourceDictionary();
            PopulateDocumentTabStrip(serviceProvider, dictionary);
            return dictionary;
        }

        /// <summary>
        /// Adds a single Type-keyed entry. Because the capacity argument is 0, BeginPopulate skips
        /// EnsureCapacity here; the other single-entry methods below do the same.
        /// </summary>
        public static unsafe void PopulateDockCommandBarHost(IServiceProvider serviceProvider, ResourceDictionary dictionary)
        {
            var context = BeginPopulate(serviceProvider, dictionary, DockCommandBarHostLoader.Singleton, "avares://Dock.Avalonia.Themes.Simple/Controls/DockCommandBarHost.axaml", 0);
            AddDeferred(dictionary, typeof(global::Dock.Avalonia.Controls.DockCommandBarHost), &XamlClosure_8.Build_1, context);
            EndPopulate(context);
        }

        public static ResourceDictionary BuildDockCommandBarHost(IServiceProvider serviceProvider)
        {
            var dictionary = new ResourceDictionary();
            PopulateDockCommandBarHost(serviceProvider, dictionary);
            return dictionary;
        }

        public static unsafe void PopulateDockSelectorOverlay(IServiceProvider serviceProvider, ResourceDictionary dictionary)
        {
            var context = BeginPopulate(serviceProvider, dictionary, DockSelectorOverlayLoader.Singleton, "avares://Dock.Avalonia.Themes.Simple/Controls/DockSelectorOverlay.axaml", 0);
            AddDeferred(dictionary, typeof(global::Dock.Avalonia.Controls.DockSelectorOverlay), &XamlClosure_11.Build_1, context);
            EndPopulate(context);
        }

        public static ResourceDictionary BuildDockSelectorOverlay(IServiceProvider serviceProvider)
        {
            var dictionary = new ResourceDictionary();
            PopulateDockSelectorOverlay(serviceProvider, dictionary);
            return dictionary;
        }

        /// <summary>
        /// Same two-entry shape as PopulateDocumentTabStripItem: one string-keyed deferred entry,
        /// then one keyed by the window control's type.
        /// </summary>
        public static unsafe void PopulateMdiDocumentWindow(IServiceProvider serviceProvider, ResourceDictionary dictionary)
        {
            var context = BeginPopulate(serviceProvider, dictionary, MdiDocumentWindowLoader.Singleton, "avares://Dock.Avalonia.Themes.Simple/Controls/MdiDocumentWindow.axaml", 2);
            AddDeferred(dictionary, "MdiDocumentWindowContextMenu", &XamlClosure_26.Build_1, context);
            AddDeferred(dictionary, typeof(global::Dock.Avalonia.Controls.MdiDocumentWindow), &XamlClosure_26.Build_2, context);
            EndPopulate(context);
        }

        public static ResourceDictionary BuildMdiDocumentWindow(IServiceProvider serviceProvider)
        {
            var dictionary = new ResourceDictionary();
            PopulateMdiDocumentWindow(serviceProvider, dictionary);
            return dictionary;
        }

        public static unsafe void PopulateMdiDocumentControl(IServiceProvider serviceProvider, ResourceDictionary dictionary)
        {
            var context = BeginPopulate(serviceProvider, dictionary, MdiDocumentControlLoader.Singleton, "avares://Dock.Avalonia.Themes.Simple/Controls/MdiDocumentControl.axaml", 0);
            AddDeferred(dictionary, typeof(global::Dock.Avalonia.Controls.MdiDocumentControl), &XamlClosure_25.Build_1, context);
            EndPopulate(context);
        }

        public static ResourceDictionary BuildMdiDocumentControl(IServiceProvider serviceProvider)
        {
            var dictionary = new ResourceDictionary();
            PopulateMdiDocumentControl(serviceProvider, dictionary);
            return dictionary;
        }

        /// <summary>
        /// Two eager doubles followed by two deferred entries, so four entries in total, matching
        /// the hint.
        /// </summary>
        public static unsafe void PopulateToolTabStripItem(IServiceProvider serviceProvider, ResourceDictionary dictionary)
        {
            var context = BeginPopulate(serviceProvider, dictionary, ToolTabStripItemLoader.Singleton, "avares://Dock.Avalonia.Themes.Simple/Controls/ToolTabStripItem.axaml", 4);
            // The literals 48d and 2d are stored as they are, at population time, with no builder
            // involved.
            dictionary.Add("TabStripItemMinHeight", 48d);
            dictionary.Add("TabStripItemPipeThickness", 2d);
            AddDeferred(dictionary, "ToolTabStripItemContextMenu", &XamlClosure_44.Build_1, context);
            AddDeferred(dictionary, typeof(global::Dock.Avalonia.Controls.ToolTabStripItem), &XamlClosure_44.Build_2, context);
            EndPopulate(context);
        }

        public static ResourceDictionary BuildToolTabStripItem(IServiceProvider serviceProvider)
        {
            var dictionary = new ResourceDictionary();
            PopulateToolTabStripItem(serviceProvider, dictionary);
            return dictionary;
        }

        public static unsafe void PopulateToolTabStrip(IServiceProvider serviceProvider, ResourceDictionary dictionary)
        {
            var context = BeginPopulate(serviceProvider, dictionary, ToolTabStripLoader.Singleton, "avares://Dock.Avalonia.Themes.Simple/Controls/ToolTabStrip.axaml", 0);
            AddDeferred(dictionary, typeof(global::Dock.Avalonia.Controls.ToolTabStrip), &XamlClosure_43.Build_1, context);
            EndPopulate(context);
        }

        public static ResourceDictionary BuildToolTabStrip(IServiceProvider serviceProvider)
        {
            var dictionary = new ResourceDictionary();
            PopulateToolTabStrip(serviceProvider, dictionary);
            return dictionary;
        }

        /// <summary>
        /// Like the other single-entry methods, the hint is 0 and the only entry is keyed by the
        /// control type.
        /// </summary>
        public static unsafe void PopulateDockTarget(IServiceProvider serviceProvider, ResourceDictionary dictionary)
        {
            var context = BeginPopulate(serviceProvider, dictionary, DockTargetLoader.Singleton, "avares://Dock.Avalonia.Themes.Simple/Controls/DockTarget.axaml", 0);
            AddDeferred(dictionary, typeof(global::Dock.Avalonia.Controls.DockTarget), &XamlClosure_12.Build_1, context);
            EndPopulate(context);
        }

        public static ResourceDictionary BuildDockTarget(IServiceProvider serviceProvider)
        {
            var dictionary = new ResourceDictionary();
            PopulateDockTarget(serviceProvider, dictionary);
            return dictionary;
        }

        public static unsafe void PopulateGlobalDockTarget(IServiceProvider serviceProvider, ResourceDictionary dictionary)
        {
            var context = BeginPopulate(serviceProvider, dictionary, GlobalDockTargetLoader.Singleton, "avares://Dock.Avalonia.Themes.Simple/Controls/GlobalDockTarget.axaml", 0);
            AddDeferred(dictionary, typeof(global::Dock.Avalonia.Controls.GlobalDockTarget), &XamlClosure_20.Build_1, context);
            EndPopulate(context);
        }

        public static ResourceDictionary BuildGlobalDockTarget(IServiceProvider serviceProvider)
        {
            var dictionary = new ResourceDictionary();
            PopulateGlobalDockTarget(serviceProvider, dictionary);
            return dictionary;
        }

        /// <summary>
        /// Adds three deferred entries, two string-keyed and one keyed by the control type, with a
        /// matching hint of 3.
        /// </summary>
        public static unsafe void PopulateDocumentControl(IServiceProvider serviceProvider, ResourceDictionary dictionary)
        {
            var context = BeginPopulate(serviceProvider, dictionary, DocumentControlLoader.Singleton, "avares://Dock.Avalonia.Themes.Simple/Controls/DocumentControl.axaml", 3);
            AddDeferred(dictionary, "DockDocumentControlSingleContentTemplate", &XamlClosure_14.Build_1, context);
            AddDeferred(dictionary, "DockDocumentControlCachedContentTemplate", &XamlClosure_14.Build_3, context);
            // Registered last, after the two string-keyed entries. It shares the same context, and
            // EndPopulate runs immediately afterward.
            AddDeferred(dictionary, typeof(global::Dock.Avalonia.Controls.DocumentControl), &XamlClosure_14.Build_7, context);
            EndPopulate(context);
        }

        public static ResourceDictionary BuildDocumentControl(IServiceProvider serviceProvider)
        {
            var dictionary = new ResourceDictionary();
            PopulateDocumentControl(serviceProvider, dictionary);
            return dictionary;
        }
    }
}
