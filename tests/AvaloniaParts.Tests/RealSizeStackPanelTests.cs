/*
 * Lays out RealSizeStackPanel in a headless window and checks pane bounds: panes with a RealSize
 * keep it, fixed panes take their minimum, free panes share the rest, and surplus or shortfall
 * goes to the non-fixed panes. The last test drives the splitter with simulated mouse input. Every
 * expected position leaves 4 pixels for each splitter.
 */
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Layout;
using Dock.Avalonia.Controls;
using Xunit;

namespace AvaloniaParts.Tests;

public class RealSizeStackPanelTests
{
    /// <summary>
    /// The window width sets the panel's width, and the height of 100 makes every pane 100 tall.
    /// </summary>
    private static Window Show(RealSizeStackPanel panel, double width)
    {
        var window = new Window { Content = panel, Width = width, Height = 100 };
        window.Show();
        return window;
    }

    [AvaloniaFact]
    public void Sized_panes_keep_their_size_fixed_ones_get_their_minimum_and_free_ones_share_the_rest()
    {
        Border sized = new(), fixedPane = new(), free1 = new(), free2 = new();
        RealSizeStackPanelSplitter.SetRealSize(sized, 200);
        RealSizeStackPanelSplitter.SetIsFixed(fixedPane, true);
        RealSizeStackPanelSplitter.SetMinimumRealWidth(fixedPane, 100);
        var panel = new RealSizeStackPanel { Orientation = Orientation.Horizontal };
        panel.Children.AddRange([sized, new RealSizeStackPanelSplitter(), fixedPane, new RealSizeStackPanelSplitter(),
            free1, new RealSizeStackPanelSplitter(), free2]);

        Show(panel, 1000);

        // 1000 less three splitters of 4: 200 + 100 + 344 + 344.
        Assert.Equal(new Rect(0, 0, 200, 100), sized.Bounds);
        // The fixed pane has no RealSize, so it takes its minimum width of 100 and starts after
        // the first splitter, at 200 + 4 = 204.
        Assert.Equal(new Rect(204, 0, 100, 100), fixedPane.Bounds);
        // The first free pane starts at 200 + 4 + 100 + 4 = 308.
        Assert.Equal(new Rect(308, 0, 344, 100), free1.Bounds);
        Assert.Equal(new Rect(656, 0, 344, 100), free2.Bounds);
    }

    [AvaloniaFact]
    public void Surplus_and_shortfall_are_spread_over_the_non_fixed_panes()
    {
        Border fixedPane = new(), first = new(), second = new();
        RealSizeStackPanelSplitter.SetRealSize(fixedPane, 100);
        RealSizeStackPanelSplitter.SetIsFixed(fixedPane, true);
        RealSizeStackPanelSplitter.SetRealSize(first, 200);
        RealSizeStackPanelSplitter.SetRealSize(second, 300);
        var panel = new RealSizeStackPanel { Orientation = Orientation.Horizontal };
        panel.Children.AddRange([fixedPane, new RealSizeStackPanelSplitter(), first, new RealSizeStackPanelSplitter(), second]);

        // 808 less two splitters leaves 800; the fixed pane keeps 100, and the 700 left exceeds
        // the 500 asked for by 200, which is split evenly, so 200 and 300 grow to 300 and 400.
        Show(panel, 808);
        Assert.Equal([100, 300, 400], new[] { fixedPane, first, second }.Select(p => p.Bounds.Width));

        // At 608 only 500 is left beside the fixed pane, so 100 is taken from each of 300 and 400,
        // giving back 200 and 300.
        panel.Width = 608;
        panel.UpdateLayout();
        Assert.Equal([100, 200, 300], new[] { fixedPane, first, second }.Select(p => p.Bounds.Width));
    }

    [AvaloniaFact]
    public void Dragging_the_splitter_moves_size_to_the_target_and_stops_at_the_minimum()
    {
        Border target = new(), next = new();
        var panel = new RealSizeStackPanel { Orientation = Orientation.Horizontal };
        // The minimum is attached to the panel rather than to a pane; the drags below expect it to
        // stop either pane at 100.
        RealSizeStackPanelSplitter.SetMinimumRealWidth(panel, 100);
        panel.Children.AddRange([target, new RealSizeStackPanelSplitter(), next]);
        var window = Show(panel, 800);
        // With no RealSize, 800 less the splitter is 796, split into 398 and 398, so the splitter
        // covers 398 to 402.
        Assert.Equal(398, target.Bounds.Width);
        Assert.Equal(new Rect(402, 0, 398, 100), next.Bounds);

        // Pressing at x 400 grabs the splitter; moving 100 to the right grows the target by 100
        // and shrinks the next pane by 100, to 298.
        window.MouseDown(new Point(400, 50), MouseButton.Left);
        window.MouseMove(new Point(500, 50));
        panel.UpdateLayout();
        Assert.Equal(498, target.Bounds.Width);
        Assert.Equal(new Rect(502, 0, 298, 100), next.Bounds);

        // Moving to 900 would push the next pane below zero, so it stops at its minimum of 100 and
        // the target gets 800 - 4 - 100 = 696.
        window.MouseMove(new Point(900, 50));
        window.MouseUp(new Point(900, 50), MouseButton.Left);
        panel.UpdateLayout();
        Assert.Equal(696, target.Bounds.Width);
        Assert.Equal(new Rect(700, 0, 100, 100), next.Bounds);

        // The splitter now covers 696 to 700; dragging it to x 0 stops the target at 100, and the
        // next pane takes the remaining 696.
        window.MouseDown(new Point(698, 50), MouseButton.Left);
        window.MouseMove(new Point(0, 50));
        window.MouseUp(new Point(0, 50), MouseButton.Left);
        panel.UpdateLayout();
        Assert.Equal(100, target.Bounds.Width);
        Assert.Equal(new Rect(104, 0, 696, 100), next.Bounds);
    }
}
