/*
 * Shows RootDockDebug bound to a root dock with one dockable of each sample kind, and checks that
 * its list names each by title, or by type name when it has none. Selecting an entry must show the
 * matching debug view with the dockable's values in text boxes, and editing the stack dock's
 * spacing box must change the model.
 */
using System.Linq;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using Avalonia.VisualTree;
using AvaloniaParts.Sample;
using Dock.Avalonia.Controls.Diagnostics;
using Xunit;

namespace AvaloniaParts.Tests;

public class RootDockDebugTests
{
    [AvaloniaFact]
    public void Lists_dockables_by_title_or_type_name_and_shows_the_selected_ones_view()
    {
        var stack = new StackDock { Orientation = Dock.Model.Core.Orientation.Vertical, Spacing = 2 };
        var root = new RootDock
        {
            VisibleDockables =
            [
                new Document { Title = "Readme", Content = "text" },
                stack,
                new DocumentDock { DocumentTemplate = "template" },
                new Tool { Content = "tool" },
                new GridDockSplitter { ResizeDirection = Dock.Model.Core.GridResizeDirection.Rows },
            ]
        };
        var debug = new RootDockDebug { DataContext = root };
        new Window { Content = debug, Width = 600, Height = 400 }.Show();
        var list = debug.FindControl<ListBox>("Dockables")!;
        var details = debug.FindControl<ContentControl>("Details")!;

        // Only the document has a title, so the other entries, the Tool among them, show their
        // class names.
        Assert.Equal(
            ["Readme", "StackDock", "DocumentDock", "Tool", "GridDockSplitter"],
            list.GetRealizedContainers().Select(c => c.FindDescendantOfType<TextBlock>()!.Text));

        // Changing the selection swaps the details view; RunJobs lets the dispatcher finish
        // pending work before the text boxes are collected.
        TextBox[] Select(int index)
        {
            list.SelectedIndex = index;
            Dispatcher.UIThread.RunJobs();
            return details.GetVisualDescendants().OfType<TextBox>().ToArray();
        }

        Assert.Equal("text", Select(0).Single().Text);
        Assert.IsType<DocumentContentDebugView>(details.Presenter!.Child);
        var stackBoxes = Select(1);
        Assert.IsType<StackDockDebugView>(details.Presenter!.Child);
        Assert.Equal(["Vertical", "2"], stackBoxes.Select(b => b.Text));
        // Typing 12 into the spacing box must change the model's Spacing from 2 to 12.
        stackBoxes[1].Text = "12";
        Assert.Equal(12, stack.Spacing);
        Assert.Equal("template", Select(2).Single().Text);
        Assert.IsType<DocumentDockContentDebugView>(details.Presenter!.Child);
        Assert.Equal("tool", Select(3).Single().Text);
        Assert.IsType<ToolContentDebugView>(details.Presenter!.Child);
        // The splitter view shows the resize direction as its enum name.
        Assert.Equal("Rows", Select(4).Single().Text);
        Assert.IsType<GridDockSplitterDebugView>(details.Presenter!.Child);
    }
}
