using System;

namespace Avalonia.Controls.Recycling.Model
{
    /// <summary>
    /// Opaque monotonic version stamp for <see cref="IControlRecycling"/> cache validity.
    /// </summary>
    public readonly struct ControlRecyclingVersion
    {
        /// <summary>
        /// Creates a version for the given source identity and revision.
        /// </summary>
        public ControlRecyclingVersion(object source, long revision)
        {
            // A null source is rejected so every version always has an owner to compare against;
            // this throws ArgumentNullException rather than producing a stamp with no identity.
            Source = source ?? throw new ArgumentNullException(nameof(source));
            // The revision is stored as given; no ordering is enforced here.
            Revision = revision;
        }

        /// <summary>
        /// Gets the source / owner the version belongs to (typically the recycling instance).
        /// </summary>
        public object Source { get; }

        /// <summary>
        /// Gets the monotonically increasing revision counter. Greater than any previously observed value when the bound state changes.
        /// </summary>
        public long Revision { get; }
    }
}
