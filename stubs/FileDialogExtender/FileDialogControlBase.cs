// Stand-in for the outside file-dialog extender library (a user control shown inside the standard
// open/save dialog), which no registry serves: only the members that 052's picture import calls,
// written from those calls. The library hooks the native dialog to embed the control; this
// stand-in shows the standard dialog first and then the control, with OK and Cancel, in a small
// window of its own. It stands in the global namespace, as its caller names it without a using.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Tells the control the file name(s) now chosen in the dialog: one name as it is, several each
/// in quotes, as the dialog's file name box shows them.
/// </summary>
public delegate void FileNameChangedEventHandler(IWin32Window sender, string filePath);

/// <summary>
/// A user control shown with a file dialog; derived controls add their own options.
/// </summary>
public class FileDialogControlBase : UserControl
{
    /// <summary>
    /// The file dialog's title.
    /// </summary>
    public string FileDlgCaption { get; set; }

    public event FileNameChangedEventHandler EventFileNameChanged;

    internal void RaiseFileNameChanged(IWin32Window sender, string filePath)
    {
        EventFileNameChanged?.Invoke(sender, filePath);
    }
}

public static class FileDialogControlExtensions
{
    /// <summary>
    /// Shows the file dialog with the control's caption as its title; once files are chosen the
    /// control is told their names and shown for its options. OK only when both are confirmed.
    /// </summary>
    public static DialogResult ShowDialog(this FileDialog fileDialog, FileDialogControlBase control, IWin32Window owner)
    {
        if (control == null)
        {
            return fileDialog.ShowDialog(owner);
        }
        if (!string.IsNullOrEmpty(control.FileDlgCaption))
        {
            fileDialog.Title = control.FileDlgCaption;
        }
        if (fileDialog.ShowDialog(owner) != DialogResult.OK)
        {
            return DialogResult.Cancel;
        }
        string[] names = fileDialog.FileNames.Select(System.IO.Path.GetFileName).ToArray();
        control.RaiseFileNameChanged(owner, names.Length == 1 ? names[0] : string.Join(" ", names.Select(name => "\"" + name + "\"")));
        using (Form host = new Form())
        {
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            control.Location = new Point(0, 0);
            ok.Location = new Point(Math.Max(control.Width - 172, 4), control.Height + 8);
            cancel.Location = new Point(ok.Right + 6, control.Height + 8);
            host.Text = fileDialog.Title;
            host.FormBorderStyle = FormBorderStyle.FixedDialog;
            host.MaximizeBox = false;
            host.MinimizeBox = false;
            host.ShowInTaskbar = false;
            host.StartPosition = FormStartPosition.CenterParent;
            host.ClientSize = new Size(Math.Max(control.Width, cancel.Right + 8), cancel.Bottom + 8);
            host.AcceptButton = ok;
            host.CancelButton = cancel;
            host.Controls.Add(control);
            host.Controls.Add(ok);
            host.Controls.Add(cancel);
            DialogResult result = host.ShowDialog(owner);
            host.Controls.Remove(control);
            return result;
        }
    }
}
