using System.ComponentModel;
using System.Drawing.Design;

namespace WindLDR.GlobalPropertySheetManager.Controls
{
    /// <summary>
    /// Editor of a property sheet row that is typed in directly: the grid's own text box edits it.
    /// </summary>
    public class TextBoxControl : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.None;
        }
    }
}
