namespace Avalonia.Controls.Recycling.Model
{
    /// <summary>
    /// Defines the interface for provider of revision stamp for given <see cref="IControlRecycling"/> cache.
    /// </summary>
    /// <remarks>
    /// On each version change given control recycling object is invalidated using <see cref="IControlRecycling.Clear"/>.
    /// </remarks>
    public interface IControlRecyclingVersionProvider
    {
        /// <summary>
        /// Gets the revision stamp for the cache validity check.
        /// Adjusted each time the cached recycling data (like a column template) changes.
        /// </summary>
        /// <returns>The revision stamp wrapping source/owner and a monotonic revision counter.</returns>
        ControlRecyclingVersion GetControlRecyclingVersion();
    }
}
