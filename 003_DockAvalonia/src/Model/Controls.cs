using Dock.Model.Core;

namespace Dock.Model.Controls;

/// <summary>
/// Contract of the root dock.
/// </summary>
public interface IRootDock : IDock
{
}

/// <summary>
/// Contract of a document with content.
/// </summary>
public interface IDocumentContent : IDockable
{
    /// <summary>
    /// Gets the document's content.
    /// </summary>
    object? Content { get; }
}

/// <summary>
/// Contract of a dock that creates documents.
/// </summary>
public interface IDocumentDock : IDock
{
    /// <summary>
    /// Gets the template of new documents.
    /// </summary>
    object? DocumentTemplate { get; }
}

/// <summary>
/// Contract of a dock that stacks its dockables.
/// </summary>
public interface IStackDock : IDock
{
    /// <summary>
    /// Gets or sets the stacking orientation.
    /// </summary>
    Orientation Orientation { get; set; }

    /// <summary>
    /// Gets or sets the space between dockables.
    /// </summary>
    double Spacing { get; set; }
}

/// <summary>
/// Contract of a tool with content.
/// </summary>
public interface ITool : IDockable
{
    /// <summary>
    /// Gets the tool's content.
    /// </summary>
    object? Content { get; }
}

/// <summary>
/// Contract of a splitter between grid dock cells.
/// </summary>
public interface IGridDockSplitter : IDockable
{
    /// <summary>
    /// Gets the direction the splitter resizes in.
    /// </summary>
    GridResizeDirection ResizeDirection { get; }
}
