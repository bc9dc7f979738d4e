using System.Windows.Forms;

namespace TCE.Controls
{
    /// <summary>
    /// The tag editor as a dialog shows it: a header and a device grid over the tag editor's
    /// editor documents. Creating one makes them the tag editor's editor views.
    /// </summary>
    public class TCEEditorContainer : UserControl
    {
        public TCEEditorContainer()
        {
            TCEHeaderEditor = new TCEHeader { Dock = DockStyle.Top };
            TCEMainEditor = new TCEMain(true) { Dock = DockStyle.Fill };
            Controls.Add(TCEMainEditor);
            Controls.Add(TCEHeaderEditor);
            TCEManager.Instance.TCEHdrEditor = TCEHeaderEditor;
            TCEManager.Instance.TCEMainEditor = TCEMainEditor;
        }

        public TCEHeader TCEHeaderEditor { get; private set; }

        public TCEMain TCEMainEditor { get; private set; }
    }
}
