/*
 * Lays out the search window in code. A top strip holds the text ID box, three scope check boxes,
 * the search button and a hidden count label, and sits above a read-only grid with four fixed
 * columns. The columns and the menu items for showing or hiding them are made in the same order,
 * so each menu item matches the column at the same position. No events are wired here.
 */
namespace WindOINV3.Controls
{
    using System.Windows.Forms;

    /// <summary>
    /// The search window of the work space: a text ID to look for, where to look (objects, screen
    /// titles, system), and the result grid whose columns the header's context menu shows or
    /// hides. SearchWindowManager fills the grid and handles the events.
    /// </summary>
    public class WNVSearchWindow : UserControl
    {
        public NumericUpDown inputTextID;
        public CheckBox chkObject;
        public CheckBox chkScreenTitle;
        public CheckBox chkSystem;
        public Button btnSearch;
        public Label lblSearchCount;
        public DataGridView searchResultGrid;
        public DataGridViewTextBoxColumn ColumnLocation;
        public DataGridViewTextBoxColumn ColumnObject;
        public DataGridViewTextBoxColumn ColumnName;
        public DataGridViewTextBoxColumn ColumnSettings;
        public ContextMenuStrip contextMenuForColumnDisplay;
        public ToolStripMenuItem locationToolStripMenuItem;
        public ToolStripMenuItem objectToolStripMenuItem;
        public ToolStripMenuItem nameToolStripMenuItem;
        public ToolStripMenuItem settingsToolStripMenuItem;

        public WNVSearchWindow()
        {
            // Minimum is set before Value, so Value 1 is already in range when it is assigned; a
            // typed 70000 is clamped to 65535 when the box validates.
            this.inputTextID = new NumericUpDown() { Minimum = 1, Maximum = 65535, Value = 1, Width = 80 };
            this.chkObject = new CheckBox() { Text = "Object", Checked = true, AutoSize = true };
            this.chkScreenTitle = new CheckBox() { Text = "Screen Title", Checked = true, AutoSize = true };
            this.chkSystem = new CheckBox() { Text = "System", Checked = true, AutoSize = true };
            this.btnSearch = new Button() { Text = "Search", AutoSize = true };
            // The count label starts hidden, so it takes no room in the flow strip until it is
            // shown.
            this.lblSearchCount = new Label() { AutoSize = true, Visible = false };

            // AutoSize lets the docked strip grow in height to fit its controls, which wrap onto
            // more rows when the window is too narrow for one.
            FlowLayoutPanel panelCondition = new FlowLayoutPanel() { Dock = DockStyle.Top, AutoSize = true };
            panelCondition.Controls.AddRange(new Control[] { this.inputTextID, this.chkObject, this.chkScreenTitle, this.chkSystem, this.btnSearch, this.lblSearchCount });

            this.ColumnLocation = NewColumn("location", "Location");
            this.ColumnObject = NewColumn("objectType", "Object");
            this.ColumnName = NewColumn("name", "Name");
            this.ColumnSettings = NewColumn("settings", "Settings");

            this.locationToolStripMenuItem = NewMenuItem("Location");
            this.objectToolStripMenuItem = NewMenuItem("Object");
            this.nameToolStripMenuItem = NewMenuItem("Name");
            this.settingsToolStripMenuItem = NewMenuItem("Settings");
            this.contextMenuForColumnDisplay = new ContextMenuStrip();
            this.contextMenuForColumnDisplay.Items.AddRange(new ToolStripItem[] { this.locationToolStripMenuItem, this.objectToolStripMenuItem, this.nameToolStripMenuItem, this.settingsToolStripMenuItem });

            // With AutoGenerateColumns off, bound data shows only in the four columns added below;
            // the grid is read-only, selects one full row at a time and uses the column menu as
            // its context menu strip.
            this.searchResultGrid = new DataGridView()
            {
                Dock = DockStyle.Fill,
                Name = "searchResultGrid",
                AutoGenerateColumns = false,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                MultiSelect = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                ContextMenuStrip = this.contextMenuForColumnDisplay,
            };
            this.searchResultGrid.Columns.AddRange(new DataGridViewColumn[] { this.ColumnLocation, this.ColumnObject, this.ColumnName, this.ColumnSettings });

            // The fill grid is added before the top strip because docking runs in reverse z-order:
            // the strip takes the top and the grid fills the rest.
            this.Controls.Add(this.searchResultGrid);
            this.Controls.Add(panelCondition);
            this.Name = "WNVSearchWindow";
        }

        /// <summary>
        /// Name equals the data property name, so a column can be looked up by the same key it
        /// binds to, for example Columns["objectType"].
        /// </summary>
        private static DataGridViewTextBoxColumn NewColumn(string dataPropertyName, string headerText)
        {
            return new DataGridViewTextBoxColumn() { DataPropertyName = dataPropertyName, HeaderText = headerText, Name = dataPropertyName };
        }

        /// <summary>
        /// Items start checked because all four columns start visible; CheckOnClick flips the check
        /// on each click.
        /// </summary>
        private static ToolStripMenuItem NewMenuItem(string text)
        {
            return new ToolStripMenuItem(text) { CheckOnClick = true, Checked = true };
        }
    }
}
