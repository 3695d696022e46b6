using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.Templates;
using Dock.Model.Controls;

#nullable disable

namespace Dock.Avalonia.Internal
{
    /// <summary>
    /// Converts injected document or tool content to document or tool template controls.
    /// </summary>
    internal sealed partial class DockDataTemplates : DataTemplates
    {
        public DockDataTemplates()
        {
            // Loading the markup fills this collection with its templates; without this call,
            // enumerating it yields nothing.
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            global::Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
        }
    }
}
