using System;
using Avalonia.Controls;

namespace Avalonia.MarkupExtension
{
    /// <summary>
    /// Markup extension that retrieves a named element in the current file.
    /// </summary>
    public class ReferenceExtension
    {
        /// <summary>
        /// Creates a new <see cref="ReferenceExtension"/> instance.
        /// </summary>
        public ReferenceExtension()
        {
        }

        /// <summary>
        /// Creates a new <see cref="ReferenceExtension"/> instance with a specified <paramref name="name"/>.
        /// </summary>
        public ReferenceExtension(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Gets or sets an name of an element in the current file to retrieve.
        /// </summary>
        [Metadata.ConstructorArgument("name")]
        public string? Name { get; set; }

        /// <summary>
        /// Returns the named element in the current file.
        /// </summary>
        public object? ProvideValue(IServiceProvider serviceProvider)
        {
            // The name scope is the one for the file being parsed, so only elements named in that
            // file can be found here.
            var nameScope = serviceProvider.GetService(typeof(INameScope)) as INameScope;
            if (nameScope != null && Name != null)
            {
                // Find may return null when no element has this name in the scope.
                return nameScope.Find(Name);
            }

            // Without a name scope or a Name, the property receives null rather than failing.
            return null;
        }
    }
}
