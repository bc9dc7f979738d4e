using System.Windows.Forms;

namespace WindOINV3
{
    /// <summary>
    /// Context menu of the screen editor and the text manager (its items and key handling are set
    /// by the code that opens it).
    /// </summary>
    public class AdvanceContextMenu : ContextMenuStrip
    {
    }
}
