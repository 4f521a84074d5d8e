// Stand-in for the DMSkin library's Metro MetroContextMenu: the player's right-click menu, a
// plain ContextMenuStrip that adds itself to the form's component container.

using System.ComponentModel;
using System.Windows.Forms;

namespace DMSkin.Metro.Controls
{
    /// <summary>
    /// A context menu owned by a component container, so it is disposed with its form.
    /// </summary>
    public class MetroContextMenu : ContextMenuStrip
    {
        public MetroContextMenu(IContainer container)
        {
            // Added here rather than through ContextMenuStrip(IContainer), which under Mono
            // leaves the menu out of the container.
            if (container != null)
            {
                container.Add(this);
            }
        }
    }
}
