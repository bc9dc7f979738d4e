namespace WINDLDR
{
    using System.Windows.Forms;

    using DevComponents.DotNetBar;

    /// <summary>
    /// The dock window that holds the cross reference list; MainController puts the list form
    /// into its Controls.
    /// </summary>
    public class CrossReferenceWindow : UserControl
    {
        private MainForm mainForm;

        /// <summary>The diagram whose operands the list shows.</summary>
        public int DiagramID { get; set; }

        /// <summary>True while the window's bar is docked to the main form, false while it floats.</summary>
        public bool IsCRWContainerDocked
        {
            get
            {
                Bar bar = Parent as Bar;
                return bar == null || bar.Docked;
            }
        }

        internal void Prepare(MainForm mainForm)
        {
            this.mainForm = mainForm;
        }
    }
}
