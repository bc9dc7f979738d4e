// The ribbon group "Show Hide" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.View
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class ShowHide : UserControl
    {
        public CheckBoxItem cbxAllocationNo;
        public CheckBoxItem cbxMnemonics;
        public CheckBoxItem cbxTagName;
        public ItemContainer itemContainerShowHide;
        public RibbonBar ribShowHide;

        public ShowHide()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.cbxAllocationNo = new CheckBoxItem();
            this.cbxMnemonics = new CheckBoxItem();
            this.cbxTagName = new CheckBoxItem();
            this.itemContainerShowHide = new ItemContainer();
            this.ribShowHide = new RibbonBar();
            this.SuspendLayout();
            this.cbxAllocationNo.Name = "cbxAllocationNo";
            this.cbxAllocationNo.Text = "Allocation No";
            this.cbxMnemonics.Name = "cbxMnemonics";
            this.cbxMnemonics.Text = "Mnemonics";
            this.cbxTagName.Name = "cbxTagName";
            this.cbxTagName.Text = "Tag Name";
            this.itemContainerShowHide.Name = "itemContainerShowHide";
            this.ribShowHide.Items.AddRange(new BaseItem[] {
            this.cbxAllocationNo,
            this.cbxMnemonics,
            this.cbxTagName,
            this.itemContainerShowHide});
            this.ribShowHide.Name = "ribShowHide";
            this.ribShowHide.Text = "Show Hide";
            this.ribShowHide.Size = new System.Drawing.Size(240, 92);
            this.Controls.Add(this.ribShowHide);
            this.Name = "ShowHide";
            this.ResumeLayout(false);
        }
    }
}
