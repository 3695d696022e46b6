namespace Avalonia.Controls.Recycling.Model
{
    /// <summary>
    /// Defines the interface for reusing generated controls.
    /// </summary>
    /// <remarks>Implementations of this interface can be pooled (By utilizing <see cref="IControlRecyclingVersionProvider"/>).</remarks>
    public interface IControlRecycling
    {
        /// <summary>
        /// Gets or sets a value used to determine if the id of data should be used as a key when using it to find existing controls.
        /// The id is provided by data implementing the <see cref="IControlRecyclingIdProvider"/> interface; otherwise the data itself is used as the key.
        /// </summary>
        public bool TryToUseIdAsKey { get; set; }

        /// <summary>
        /// Tries to retrieve control associated to given (data) key.
        /// </summary>
        /// <param name="data">Key to search for control.</param>
        /// <param name="control">The associated control for the given key.</param>
        /// <returns>Was the correct control found for the given key.</returns>
        bool TryGetValue(object data, out object? control);

        /// <summary>
        /// Adds control associated to given (data) key.
        /// </summary>
        /// <param name="data">Key to search for control.</param>
        /// <param name="control">The associated control for the given key.</param>
        void Add(object data, object control);

        /// <summary>
        /// Checks if data matches existing control or builds new one if there isn't any.
        /// </summary>
        /// <param name="data">Source data.</param>
        /// <param name="existing">The existing control (if any).</param>
        /// <param name="parent">The parent control.</param>
        /// <returns>The control instance for use as a child of the parent.</returns>
        object Build(object? data, object? existing, object? parent);

        /// <summary>
        /// Clears all pooled and active controls.
        /// </summary>
        void Clear();
    }
}
