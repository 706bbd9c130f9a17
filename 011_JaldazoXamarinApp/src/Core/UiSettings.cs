/*
 * Holds a single UI flag, ProductPagesInMenuTab, with no logic of its own.
 */
namespace Jaldazo.XamarinApp.Core
{
    public class UiSettings
    {
        public bool ProductPagesInMenuTab { get; set; }
    }
}
