// The ribbon group "Program" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.Home
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class Program : UserControl
    {
        public ButtonItem btnCompareProgram;
        public ButtonItem btnConvertLadder;
        public ButtonItem btnDownloadProgram;
        /// <summary>
        /// Its Name string matches the field spelling, so a lookup by name must use
        /// itemContainerProrgam exactly.
        /// </summary>
        public ItemContainer itemContainerProrgam;
        public RibbonBar ribProgram;

        public Program()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Four top-level items at 60 pixels each give the bar its width of 240, and the container
        /// holds nothing when it is added.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCompareProgram = new ButtonItem();
            this.btnConvertLadder = new ButtonItem();
            this.btnDownloadProgram = new ButtonItem();
            this.itemContainerProrgam = new ItemContainer();
            this.ribProgram = new RibbonBar();
            this.SuspendLayout();
            this.btnCompareProgram.Name = "btnCompareProgram";
            this.btnCompareProgram.Text = "Compare Program";
            this.btnConvertLadder.Name = "btnConvertLadder";
            this.btnConvertLadder.Text = "Convert Ladder";
            this.btnDownloadProgram.Name = "btnDownloadProgram";
            this.btnDownloadProgram.Text = "Download Program";
            this.itemContainerProrgam.Name = "itemContainerProrgam";
            this.ribProgram.Items.AddRange(new BaseItem[] {
            this.btnCompareProgram,
            this.btnConvertLadder,
            this.btnDownloadProgram,
            this.itemContainerProrgam});
            this.ribProgram.Name = "ribProgram";
            this.ribProgram.Text = "Program";
            this.ribProgram.Size = new System.Drawing.Size(240, 92);
            this.Controls.Add(this.ribProgram);
            this.Name = "Program";
            this.ResumeLayout(false);
        }
    }
}
