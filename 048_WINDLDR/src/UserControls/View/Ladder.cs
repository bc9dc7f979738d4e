// The ribbon group "Ladder" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.View
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using DevComponents.Editors;

    public partial class Ladder : UserControl
    {
        /// <summary>
        /// Hosts nudCommentLines in the ribbon, as lineWidthControlContainer and
        /// noOfColumnsControlContainer host the other two inputs.
        /// </summary>
        public ControlContainerItem commentLinesControlContainer;
        public ItemContainer itemContainer21;
        public ItemContainer itemContainerCommentLines;
        public ItemContainer itemContainerLineWidth;
        public ItemContainer itemContainerNoOfColumns;
        public ButtonItem lblCommentLines;
        public ButtonItem lblLineWidth;
        public ButtonItem lblNoOfColumns;
        public ControlContainerItem lineWidthControlContainer;
        public ControlContainerItem noOfColumnsControlContainer;
        public IntegerInput nudCommentLines;
        public IntegerInput nudLineWidth;
        /// <summary>
        /// Unlike the two IntegerInput fields, this input is of the program's own NumericUpDown
        /// type.
        /// </summary>
        public WindLDR.UserControls.NumericUpDown nudNoOfColumns;
        public RibbonBar ribLadder;

        public Ladder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The three inputs reach the ribbon only as the Control of their ControlContainerItem and
        /// are never added to Controls themselves; all ten items go flat into ribLadder and the
        /// four ItemContainers stay empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.commentLinesControlContainer = new ControlContainerItem();
            this.itemContainer21 = new ItemContainer();
            this.itemContainerCommentLines = new ItemContainer();
            this.itemContainerLineWidth = new ItemContainer();
            this.itemContainerNoOfColumns = new ItemContainer();
            this.lblCommentLines = new ButtonItem();
            this.lblLineWidth = new ButtonItem();
            this.lblNoOfColumns = new ButtonItem();
            this.lineWidthControlContainer = new ControlContainerItem();
            this.noOfColumnsControlContainer = new ControlContainerItem();
            this.nudCommentLines = new IntegerInput();
            this.nudLineWidth = new IntegerInput();
            this.nudNoOfColumns = new WindLDR.UserControls.NumericUpDown();
            this.ribLadder = new RibbonBar();
            this.SuspendLayout();
            this.commentLinesControlContainer.Name = "commentLinesControlContainer";
            this.commentLinesControlContainer.Control = this.nudCommentLines;
            this.itemContainer21.Name = "itemContainer21";
            this.itemContainerCommentLines.Name = "itemContainerCommentLines";
            this.itemContainerLineWidth.Name = "itemContainerLineWidth";
            this.itemContainerNoOfColumns.Name = "itemContainerNoOfColumns";
            this.lblCommentLines.Name = "lblCommentLines";
            this.lblCommentLines.Text = "Comment Lines";
            this.lblLineWidth.Name = "lblLineWidth";
            this.lblLineWidth.Text = "Line Width";
            this.lblNoOfColumns.Name = "lblNoOfColumns";
            this.lblNoOfColumns.Text = "No Of Columns";
            this.lineWidthControlContainer.Name = "lineWidthControlContainer";
            this.lineWidthControlContainer.Control = this.nudLineWidth;
            this.noOfColumnsControlContainer.Name = "noOfColumnsControlContainer";
            this.noOfColumnsControlContainer.Control = this.nudNoOfColumns;
            this.nudCommentLines.Name = "nudCommentLines";
            this.nudLineWidth.Name = "nudLineWidth";
            this.nudNoOfColumns.Name = "nudNoOfColumns";
            this.ribLadder.Items.AddRange(new BaseItem[] {
            this.commentLinesControlContainer,
            this.itemContainer21,
            this.itemContainerCommentLines,
            this.itemContainerLineWidth,
            this.itemContainerNoOfColumns,
            this.lblCommentLines,
            this.lblLineWidth,
            this.lblNoOfColumns,
            this.lineWidthControlContainer,
            this.noOfColumnsControlContainer});
            this.ribLadder.Name = "ribLadder";
            this.ribLadder.Text = "Ladder";
            this.ribLadder.Size = new System.Drawing.Size(600, 92);
            this.Controls.Add(this.ribLadder);
            this.Name = "Ladder";
            this.ResumeLayout(false);
        }
    }
}
