namespace WindOINV3.DialogManager
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Modal form that keeps the editor from taking input while the ladder program starts; the
    /// editor shows it with ShowDialog and closes it when the program reports that it is ready.
    /// It has no border and no buttons, so the user cannot close it.
    /// </summary>
    public class BlockForm : Form
    {
        public BlockForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Size = new Size(1, 1);
            this.Opacity = 0;
        }
    }
}
