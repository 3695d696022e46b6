using System;
using Avalonia.Markup.Xaml;

namespace Avalonia.MarkupExtension
{
    /// <summary>
    /// Markup extension that loads an Axaml file relative to the current file.
    /// </summary>
    public class LoadExtension
    {
        /// <summary>
        /// Creates a new <see cref="LoadExtension"/> instance.
        /// </summary>
        public LoadExtension()
        {
        }

        /// <summary>
        /// Creates a new <see cref="LoadExtension"/> instance with a specified source URI.
        /// </summary>
        public LoadExtension(Uri source)
        {
            Source = source;
        }

        /// <summary>
        /// Gets or sets an URI of an Axaml file to load.
        /// </summary>
        [Metadata.ConstructorArgument("source")]
        public Uri? Source { get; set; }

        /// <summary>
        /// Loads and returns the Axaml file.
        /// </summary>
        public object? ProvideValue(IServiceProvider serviceProvider)
        {
            // The URI context supplies the base URI of the file being parsed, so a relative Source
            // resolves against that file's location rather than the application.
            var uriContext = serviceProvider.GetService(typeof(IUriContext)) as IUriContext;
            if (uriContext != null && Source != null)
            {
                var uri = uriContext.BaseUri;
                return AvaloniaXamlLoader.Load(Source, uri);
            }

            // Without a URI context or a Source, nothing is loaded and the property receives null
            // instead of an exception being thrown.
            return null;
        }
    }
}
