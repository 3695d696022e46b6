/*
 * Plain holders for each model contract: every class only keeps the values given to it, and of the
 * docks only the root carries a list of dockables.
 */
using System.Collections.Generic;
using Dock.Model.Controls;
using Dock.Model.Core;

namespace AvaloniaParts.Sample;

// The library's caller implements the model contracts; these are the sample's own small classes
// (the tests use them too).
public class RootDock : IRootDock
{
    public string? Title { get; init; }
    public IList<IDockable>? VisibleDockables { get; init; }
}

public class Document : IDocumentContent
{
    public string? Title { get; init; }
    public object? Content { get; init; }
}

public class DocumentDock : IDocumentDock
{
    public string? Title { get; init; }
    /// <summary>
    /// This dock always reports null, so it has no visible dockables of its own.
    /// </summary>
    public IList<IDockable>? VisibleDockables => null;
    public object? DocumentTemplate { get; init; }
}

public class StackDock : IStackDock
{
    public string? Title { get; init; }
    public IList<IDockable>? VisibleDockables => null;
    /// <summary>
    /// Orientation and Spacing have setters, as the contract requires; the debug test edits Spacing
    /// through a text box and reads the new value here.
    /// </summary>
    public Orientation Orientation { get; set; }
    public double Spacing { get; set; }
}

public class Tool : ITool
{
    public string? Title { get; init; }
    public object? Content { get; init; }
}

public class GridDockSplitter : IGridDockSplitter
{
    public string? Title { get; init; }
    public GridResizeDirection ResizeDirection { get; init; }
}
