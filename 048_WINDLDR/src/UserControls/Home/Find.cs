// The ribbon group "Find" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.Home
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class Find : UserControl
    {
        /// <summary>
        /// Public so code outside the control can attach handlers to each item directly.
        /// </summary>
        public ButtonItem btnFind;
        public ButtonItem btnFindInstruction;
        public ButtonItem btnFindMain;
        public ButtonItem btnGoto;
        public ButtonItem btnInvertNONC;
        public ButtonItem btnReplace;
        public ButtonItem btnReplaceMain;
        public ItemContainer itemContainerFind;
        public RibbonBar ribFind;

        /// <summary>
        /// The constructor builds every item, so each public field is non-null once it returns.
        /// </summary>
        public Find()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates every item, names it, then adds all eight to ribFind in array order; the bar is
        /// 480 wide, which is 60 per item.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnFind = new ButtonItem();
            this.btnFindInstruction = new ButtonItem();
            this.btnFindMain = new ButtonItem();
            this.btnGoto = new ButtonItem();
            this.btnInvertNONC = new ButtonItem();
            this.btnReplace = new ButtonItem();
            this.btnReplaceMain = new ButtonItem();
            this.itemContainerFind = new ItemContainer();
            this.ribFind = new RibbonBar();
            this.SuspendLayout();
            this.btnFind.Name = "btnFind";
            this.btnFind.Text = "Find";
            this.btnFindInstruction.Name = "btnFindInstruction";
            this.btnFindInstruction.Text = "Find Instruction";
            this.btnFindMain.Name = "btnFindMain";
            this.btnFindMain.Text = "Find Main";
            this.btnGoto.Name = "btnGoto";
            this.btnGoto.Text = "Goto";
            this.btnInvertNONC.Name = "btnInvertNONC";
            this.btnInvertNONC.Text = "Invert NONC";
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Text = "Replace";
            this.btnReplaceMain.Name = "btnReplaceMain";
            this.btnReplaceMain.Text = "Replace Main";
            this.itemContainerFind.Name = "itemContainerFind";
            this.ribFind.Items.AddRange(new BaseItem[] {
            this.btnFind,
            this.btnFindInstruction,
            this.btnFindMain,
            this.btnGoto,
            this.btnInvertNONC,
            this.btnReplace,
            this.btnReplaceMain,
            this.itemContainerFind});
            this.ribFind.Name = "ribFind";
            this.ribFind.Text = "Find";
            this.ribFind.Size = new System.Drawing.Size(480, 92);
            this.Controls.Add(this.ribFind);
            this.Name = "Find";
            this.ResumeLayout(false);
        }
    }
}
