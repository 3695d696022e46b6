namespace Avalonia.Controls.Recycling.Model
{
    /// <summary>
    /// Defines the interface for object that provides <see cref="IControlRecycling"/> ids.
    /// </summary>
    public interface IControlRecyclingIdProvider
    {
        /// <summary>
        /// Gets the recycling id.
        /// </summary>
        /// <returns>The Avalonia control recycling id.</returns>
        string GetControlRecyclingId();
    }
}
