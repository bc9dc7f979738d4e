// The ribbon group "Bookmark" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.Home
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class Bookmark : UserControl
    {
        /// <summary>
        /// Drop-down parent: the ten numbered jump buttons below are its sub-items, so they show in
        /// its menu and not on the bar.
        /// </summary>
        public ButtonItem btnJumpToBookmark;
        public ButtonItem btnJumpToBookmark0;
        public ButtonItem btnJumpToBookmark1;
        public ButtonItem btnJumpToBookmark2;
        public ButtonItem btnJumpToBookmark3;
        public ButtonItem btnJumpToBookmark4;
        public ButtonItem btnJumpToBookmark5;
        public ButtonItem btnJumpToBookmark6;
        public ButtonItem btnJumpToBookmark7;
        public ButtonItem btnJumpToBookmark8;
        public ButtonItem btnJumpToBookmark9;
        public ButtonItem btnNewBookmark;
        /// <summary>
        /// Drop-down parent for the ten numbered set buttons.
        /// </summary>
        public ButtonItem btnSetBookmark;
        public ButtonItem btnSetBookmark0;
        public ButtonItem btnSetBookmark1;
        public ButtonItem btnSetBookmark2;
        public ButtonItem btnSetBookmark3;
        public ButtonItem btnSetBookmark4;
        public ButtonItem btnSetBookmark5;
        public ButtonItem btnSetBookmark6;
        public ButtonItem btnSetBookmark7;
        public ButtonItem btnSetBookmark8;
        public ButtonItem btnSetBookmark9;
        public ItemContainer itemContainerBookmark;
        /// <summary>
        /// Holds only four direct items: the jump and set parents, the new-bookmark button and the
        /// container, which gets no items here.
        /// </summary>
        public RibbonBar ribBookmark;

        public Bookmark()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sub-items are attached before the parents go onto the bar; each parent's list runs 0 to
        /// 9 in AddRange order, so a button's menu position matches the digit in its name.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnJumpToBookmark = new ButtonItem();
            this.btnJumpToBookmark0 = new ButtonItem();
            this.btnJumpToBookmark1 = new ButtonItem();
            this.btnJumpToBookmark2 = new ButtonItem();
            this.btnJumpToBookmark3 = new ButtonItem();
            this.btnJumpToBookmark4 = new ButtonItem();
            this.btnJumpToBookmark5 = new ButtonItem();
            this.btnJumpToBookmark6 = new ButtonItem();
            this.btnJumpToBookmark7 = new ButtonItem();
            this.btnJumpToBookmark8 = new ButtonItem();
            this.btnJumpToBookmark9 = new ButtonItem();
            this.btnNewBookmark = new ButtonItem();
            this.btnSetBookmark = new ButtonItem();
            this.btnSetBookmark0 = new ButtonItem();
            this.btnSetBookmark1 = new ButtonItem();
            this.btnSetBookmark2 = new ButtonItem();
            this.btnSetBookmark3 = new ButtonItem();
            this.btnSetBookmark4 = new ButtonItem();
            this.btnSetBookmark5 = new ButtonItem();
            this.btnSetBookmark6 = new ButtonItem();
            this.btnSetBookmark7 = new ButtonItem();
            this.btnSetBookmark8 = new ButtonItem();
            this.btnSetBookmark9 = new ButtonItem();
            this.itemContainerBookmark = new ItemContainer();
            this.ribBookmark = new RibbonBar();
            this.SuspendLayout();
            this.btnJumpToBookmark.Name = "btnJumpToBookmark";
            this.btnJumpToBookmark.Text = "Jump To Bookmark";
            this.btnJumpToBookmark0.Name = "btnJumpToBookmark0";
            this.btnJumpToBookmark0.Text = "Jump To Bookmark 0";
            this.btnJumpToBookmark1.Name = "btnJumpToBookmark1";
            this.btnJumpToBookmark1.Text = "Jump To Bookmark 1";
            this.btnJumpToBookmark2.Name = "btnJumpToBookmark2";
            this.btnJumpToBookmark2.Text = "Jump To Bookmark 2";
            this.btnJumpToBookmark3.Name = "btnJumpToBookmark3";
            this.btnJumpToBookmark3.Text = "Jump To Bookmark 3";
            this.btnJumpToBookmark4.Name = "btnJumpToBookmark4";
            this.btnJumpToBookmark4.Text = "Jump To Bookmark 4";
            this.btnJumpToBookmark5.Name = "btnJumpToBookmark5";
            this.btnJumpToBookmark5.Text = "Jump To Bookmark 5";
            this.btnJumpToBookmark6.Name = "btnJumpToBookmark6";
            this.btnJumpToBookmark6.Text = "Jump To Bookmark 6";
            this.btnJumpToBookmark7.Name = "btnJumpToBookmark7";
            this.btnJumpToBookmark7.Text = "Jump To Bookmark 7";
            this.btnJumpToBookmark8.Name = "btnJumpToBookmark8";
            this.btnJumpToBookmark8.Text = "Jump To Bookmark 8";
            this.btnJumpToBookmark9.Name = "btnJumpToBookmark9";
            this.btnJumpToBookmark9.Text = "Jump To Bookmark 9";
            this.btnNewBookmark.Name = "btnNewBookmark";
            this.btnNewBookmark.Text = "New Bookmark";
            this.btnSetBookmark.Name = "btnSetBookmark";
            this.btnSetBookmark.Text = "Set Bookmark";
            this.btnSetBookmark0.Name = "btnSetBookmark0";
            this.btnSetBookmark0.Text = "Set Bookmark 0";
            this.btnSetBookmark1.Name = "btnSetBookmark1";
            this.btnSetBookmark1.Text = "Set Bookmark 1";
            this.btnSetBookmark2.Name = "btnSetBookmark2";
            this.btnSetBookmark2.Text = "Set Bookmark 2";
            this.btnSetBookmark3.Name = "btnSetBookmark3";
            this.btnSetBookmark3.Text = "Set Bookmark 3";
            this.btnSetBookmark4.Name = "btnSetBookmark4";
            this.btnSetBookmark4.Text = "Set Bookmark 4";
            this.btnSetBookmark5.Name = "btnSetBookmark5";
            this.btnSetBookmark5.Text = "Set Bookmark 5";
            this.btnSetBookmark6.Name = "btnSetBookmark6";
            this.btnSetBookmark6.Text = "Set Bookmark 6";
            this.btnSetBookmark7.Name = "btnSetBookmark7";
            this.btnSetBookmark7.Text = "Set Bookmark 7";
            this.btnSetBookmark8.Name = "btnSetBookmark8";
            this.btnSetBookmark8.Text = "Set Bookmark 8";
            this.btnSetBookmark9.Name = "btnSetBookmark9";
            this.btnSetBookmark9.Text = "Set Bookmark 9";
            this.itemContainerBookmark.Name = "itemContainerBookmark";
            this.btnJumpToBookmark.SubItems.AddRange(new BaseItem[] {
            this.btnJumpToBookmark0,
            this.btnJumpToBookmark1,
            this.btnJumpToBookmark2,
            this.btnJumpToBookmark3,
            this.btnJumpToBookmark4,
            this.btnJumpToBookmark5,
            this.btnJumpToBookmark6,
            this.btnJumpToBookmark7,
            this.btnJumpToBookmark8,
            this.btnJumpToBookmark9});
            this.btnSetBookmark.SubItems.AddRange(new BaseItem[] {
            this.btnSetBookmark0,
            this.btnSetBookmark1,
            this.btnSetBookmark2,
            this.btnSetBookmark3,
            this.btnSetBookmark4,
            this.btnSetBookmark5,
            this.btnSetBookmark6,
            this.btnSetBookmark7,
            this.btnSetBookmark8,
            this.btnSetBookmark9});
            this.ribBookmark.Items.AddRange(new BaseItem[] {
            this.btnJumpToBookmark,
            this.btnNewBookmark,
            this.btnSetBookmark,
            this.itemContainerBookmark});
            this.ribBookmark.Name = "ribBookmark";
            this.ribBookmark.Text = "Bookmark";
            this.ribBookmark.Size = new System.Drawing.Size(240, 92);
            this.Controls.Add(this.ribBookmark);
            this.Name = "Bookmark";
            this.ResumeLayout(false);
        }
    }
}
