using System.Collections.Generic;

namespace Dock.Model.Core;

/// <summary>
/// Orientation of a dock's content.
/// </summary>
public enum Orientation
{
    Horizontal,
    Vertical
}

/// <summary>
/// Direction in which a grid splitter resizes.
/// </summary>
public enum GridResizeDirection
{
    Auto,
    Columns,
    Rows
}

/// <summary>
/// Contract of a dockable item; the library's caller implements it.
/// </summary>
public interface IDockable
{
    /// <summary>
    /// Gets the title shown for the dockable.
    /// </summary>
    string? Title { get; }
}

/// <summary>
/// Contract of a dock that holds dockables.
/// </summary>
public interface IDock : IDockable
{
    /// <summary>
    /// Gets the dockables that are shown.
    /// </summary>
    IList<IDockable>? VisibleDockables { get; }
}
