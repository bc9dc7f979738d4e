// The ribbon group "Editing" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.Home
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class Editing : UserControl
    {
        public ButtonItem btnAppend;
        public ButtonItem btnAppendColumn;
        public ButtonItem btnAppendLadderLine;
        public ButtonItem btnAppendRung;
        public ButtonItem btnDecrementCoil;
        /// <summary>
        /// The only item in this group with a keyboard shortcut: Del is registered as its shortcut.
        /// </summary>
        public ButtonItem btnDelete;
        public ButtonItem btnDeleteColumn;
        public ButtonItem btnDeleteLadderLine;
        public ButtonItem btnDeleteRung;
        public ButtonItem btnDeleteSelection;
        public ButtonItem btnEditCoil;
        public ButtonItem btnEditRungComment;
        /// <summary>
        /// AutoCheckOnClick is set on it, so each click flips its Checked state; it is the one
        /// toggle button in this group.
        /// </summary>
        public ButtonItem btnEnableDisableRung;
        public ButtonItem btnIncrementCoil;
        public ButtonItem btnInsert;
        public ButtonItem btnInsertColumn;
        public ButtonItem btnInsertLadderLine;
        public ButtonItem btnInsertRung;
        public ButtonItem btnJoinRung;
        public ButtonItem btnSplitRung;
        public ButtonItem btnSwitchCoil;
        /// <summary>
        /// These three containers go onto the bar after the buttons and get no items here, so every
        /// button sits directly on the bar.
        /// </summary>
        public ItemContainer itemContainerDisableSplitJoin;
        public ItemContainer itemContainerIncreamentDecreament;
        public ItemContainer itemContainerInsertAppendDelete;
        public RibbonBar ribEditing;

        public Editing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The bar holds twenty-one buttons and three containers in AddRange order, starting at 600
        /// by 92.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAppend = new ButtonItem();
            this.btnAppendColumn = new ButtonItem();
            this.btnAppendLadderLine = new ButtonItem();
            this.btnAppendRung = new ButtonItem();
            this.btnDecrementCoil = new ButtonItem();
            this.btnDelete = new ButtonItem();
            this.btnDeleteColumn = new ButtonItem();
            this.btnDeleteLadderLine = new ButtonItem();
            this.btnDeleteRung = new ButtonItem();
            this.btnDeleteSelection = new ButtonItem();
            this.btnEditCoil = new ButtonItem();
            this.btnEditRungComment = new ButtonItem();
            this.btnEnableDisableRung = new ButtonItem();
            this.btnIncrementCoil = new ButtonItem();
            this.btnInsert = new ButtonItem();
            this.btnInsertColumn = new ButtonItem();
            this.btnInsertLadderLine = new ButtonItem();
            this.btnInsertRung = new ButtonItem();
            this.btnJoinRung = new ButtonItem();
            this.btnSplitRung = new ButtonItem();
            this.btnSwitchCoil = new ButtonItem();
            this.itemContainerDisableSplitJoin = new ItemContainer();
            this.itemContainerIncreamentDecreament = new ItemContainer();
            this.itemContainerInsertAppendDelete = new ItemContainer();
            this.ribEditing = new RibbonBar();
            this.SuspendLayout();
            this.btnAppend.Name = "btnAppend";
            this.btnAppend.Text = "Append";
            this.btnAppendColumn.Name = "btnAppendColumn";
            this.btnAppendColumn.Text = "Append Column";
            this.btnAppendLadderLine.Name = "btnAppendLadderLine";
            this.btnAppendLadderLine.Text = "Append Ladder Line";
            this.btnAppendRung.Name = "btnAppendRung";
            this.btnAppendRung.Text = "Append Rung";
            this.btnDecrementCoil.Name = "btnDecrementCoil";
            this.btnDecrementCoil.Text = "Decrement Coil";
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Shortcuts.Add(eShortcut.Del);
            this.btnDelete.Text = "Delete";
            this.btnDeleteColumn.Name = "btnDeleteColumn";
            this.btnDeleteColumn.Text = "Delete Column";
            this.btnDeleteLadderLine.Name = "btnDeleteLadderLine";
            this.btnDeleteLadderLine.Text = "Delete Ladder Line";
            this.btnDeleteRung.Name = "btnDeleteRung";
            this.btnDeleteRung.Text = "Delete Rung";
            this.btnDeleteSelection.Name = "btnDeleteSelection";
            this.btnDeleteSelection.Text = "Delete Selection";
            this.btnEditCoil.Name = "btnEditCoil";
            this.btnEditCoil.Text = "Edit Coil";
            this.btnEditRungComment.Name = "btnEditRungComment";
            this.btnEditRungComment.Text = "Edit Rung Comment";
            this.btnEnableDisableRung.AutoCheckOnClick = true;
            this.btnEnableDisableRung.Name = "btnEnableDisableRung";
            this.btnEnableDisableRung.Text = "Enable Disable Rung";
            this.btnIncrementCoil.Name = "btnIncrementCoil";
            this.btnIncrementCoil.Text = "Increment Coil";
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Text = "Insert";
            this.btnInsertColumn.Name = "btnInsertColumn";
            this.btnInsertColumn.Text = "Insert Column";
            this.btnInsertLadderLine.Name = "btnInsertLadderLine";
            this.btnInsertLadderLine.Text = "Insert Ladder Line";
            this.btnInsertRung.Name = "btnInsertRung";
            this.btnInsertRung.Text = "Insert Rung";
            this.btnJoinRung.Name = "btnJoinRung";
            this.btnJoinRung.Text = "Join Rung";
            this.btnSplitRung.Name = "btnSplitRung";
            this.btnSplitRung.Text = "Split Rung";
            this.btnSwitchCoil.Name = "btnSwitchCoil";
            this.btnSwitchCoil.Text = "Switch Coil";
            this.itemContainerDisableSplitJoin.Name = "itemContainerDisableSplitJoin";
            this.itemContainerIncreamentDecreament.Name = "itemContainerIncreamentDecreament";
            this.itemContainerInsertAppendDelete.Name = "itemContainerInsertAppendDelete";
            this.ribEditing.Items.AddRange(new BaseItem[] {
            this.btnAppend,
            this.btnAppendColumn,
            this.btnAppendLadderLine,
            this.btnAppendRung,
            this.btnDecrementCoil,
            this.btnDelete,
            this.btnDeleteColumn,
            this.btnDeleteLadderLine,
            this.btnDeleteRung,
            this.btnDeleteSelection,
            this.btnEditCoil,
            this.btnEditRungComment,
            this.btnEnableDisableRung,
            this.btnIncrementCoil,
            this.btnInsert,
            this.btnInsertColumn,
            this.btnInsertLadderLine,
            this.btnInsertRung,
            this.btnJoinRung,
            this.btnSplitRung,
            this.btnSwitchCoil,
            this.itemContainerDisableSplitJoin,
            this.itemContainerIncreamentDecreament,
            this.itemContainerInsertAppendDelete});
            this.ribEditing.Name = "ribEditing";
            this.ribEditing.Text = "Editing";
            this.ribEditing.Size = new System.Drawing.Size(600, 92);
            this.Controls.Add(this.ribEditing);
            this.Name = "Editing";
            this.ResumeLayout(false);
        }
    }
}
