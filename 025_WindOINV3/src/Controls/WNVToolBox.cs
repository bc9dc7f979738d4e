/*
 * Builds the editor's tool tree from a fixed table and sends the chosen tool's shape name to every
 * open screen. The constructor creates only an empty tree, so InitWNVToolBox must run before the
 * tree has any items. Each tool node's Tag holds its shape name, and group nodes leave Tag null;
 * the selection handler relies on that difference. ClearCurrentTool removes the highlight without
 * sending anything to the screens.
 */
namespace WindOINV3.Controls
{
    using System.Windows.Forms;
    using WindLDR.Globals.ResourceManagement;
    using WindOINV3.CDC;
    using WindOINV3.Common.MultiOIType;
    using WindOINV3.Drawing.Interfaces;

    /// <summary>
    /// The toolbox of the screen editor: the drawing tools and parts in their groups (select,
    /// drawings, buttons, lamps, data displays, charts, commands), each item named by its
    /// ToolBoxStringConstants key. Choosing an item gives every screen that tool, by the same
    /// shape name the ribbon's drawing buttons set (the select item gives no tool). The parts the
    /// panel type does not have are left out, as in the part library: no selector switch or
    /// potentiometer on a Linux series panel, no video display without multimedia.
    /// </summary>
    public class WNVToolBox : UserControl
    {
        /// <summary>
        /// Each row is a group key followed by pairs of item key and shape name, so every row must
        /// have an odd length. A key without its shape would make group[i + 1] throw
        /// IndexOutOfRangeException when the tree is built.
        /// </summary>
        private static readonly string[][] Groups = new string[][]
        {
            new[] { ToolBoxStringConstants.SELECT_PARENT,
                ToolBoxStringConstants.SELECT_CHILDS_SELECT, string.Empty },
            new[] { ToolBoxStringConstants.DRAWINGS_PARENT,
                ToolBoxStringConstants.DRAWINGS_CHILDS_LINE, "LINE",
                ToolBoxStringConstants.DRAWINGS_CHILDS_POLYLINE, "POLYLINE",
                ToolBoxStringConstants.DRAWINGS_CHILDS_POLYGON, "POLYGON",
                ToolBoxStringConstants.DRAWINGS_CHILDS_RECTANGLE, "RECTANGLE",
                ToolBoxStringConstants.DRAWINGS_CHILDS_CIRCLE_ELLIPSE, "CIRCLE",
                ToolBoxStringConstants.DRAWINGS_CHILDS_ARC, "ARC",
                ToolBoxStringConstants.DRAWINGS_CHILDS_PIE, "PIE",
                ToolBoxStringConstants.DRAWINGS_CHILDS_EQUILATERAL_TRIANGLE, "TRIANGLE",
                ToolBoxStringConstants.DRAWINGS_CHILDS_EQUILATERAL_DIAMOND, "DIAMOND",
                ToolBoxStringConstants.DRAWINGS_CHILDS_EQUILATERAL_PENTAGON, "PENTAGON",
                ToolBoxStringConstants.DRAWINGS_CHILDS_EQUILATERAL_HAXAGON, "HEXAGON",
                ToolBoxStringConstants.DRAWINGS_CHILDS_EQUILATERAL_OCTAGON, "OCTAGON",
                ToolBoxStringConstants.DRAWINGS_CHILDS_FILL, "FILL",
                ToolBoxStringConstants.DRAWINGS_CHILDS_PICTURE, "PICTURECOMPONENT",
                ToolBoxStringConstants.DRAWINGS_CHILDS_TEXT, "TEXTCOMPONENT" },
            new[] { ToolBoxStringConstants.BUTTONS_PARENT,
                ToolBoxStringConstants.BUTTONS_CHILDS_BIT_BUTTON, "BITBUTTON",
                ToolBoxStringConstants.BUTTONS_CHILDS_WORD_BUTTON, "WORDBUTTON",
                ToolBoxStringConstants.BUTTONS_CHILDS_GOTO_SCREEN_BUTTON, "GOTOSCREENBUTTON",
                ToolBoxStringConstants.BUTTONS_CHILDS_PRINT_BUTTON, "PRINTBUTTON",
                ToolBoxStringConstants.BUTTONS_CHILDS_KEY_BUTTON, "KEYBUTTON",
                ToolBoxStringConstants.BUTTONS_CHILDS_MULTI_BUTTON, "MULTIBUTTON",
                ToolBoxStringConstants.BUTTONS_CHILDS_KEYPAD, "KEYPAD",
                ToolBoxStringConstants.BUTTONS_CHILDS_SELECTOR_SWITCH, "SELECTORSWITCH",
                ToolBoxStringConstants.BUTTONS_CHILDS_POTENTIOMETER, "POTENTIOMETER" },
            new[] { ToolBoxStringConstants.LAMPS_PARENT,
                ToolBoxStringConstants.LAMPS_CHILDS_PILOT_LAMP, "PILOTLAMP",
                ToolBoxStringConstants.LAMPS_CHILDS_MULTI_STATE_LAMP, "MULTISTATELAMP" },
            new[] { ToolBoxStringConstants.DATA_DISPLAYS_PARENT,
                ToolBoxStringConstants.DATA_DISPLAYS_CHILDS_NUMERICAL_INPUT, "NUMERICALINPUT",
                ToolBoxStringConstants.DATA_DISPLAYS_CHILDS_CHARACTER_INPUT, "CHARACTERINPUT",
                ToolBoxStringConstants.DATA_DISPLAYS_CHILDS_PICTURE_DISPLAY, "PICTUREDISPLAY",
                ToolBoxStringConstants.DATA_DISPLAYS_CHILDS_VIDEO_DISPLAY, "VIDEODISPLAY",
                ToolBoxStringConstants.DATA_DISPLAYS_CHILDS_MESSAGE_DISPLAY, "MESSAGEDISPLAY",
                ToolBoxStringConstants.DATA_DISPLAYS_CHILDS_MESSAGE_SWITCHING_DISPLAY, "MESSAGESWITCHINGDISPLAY",
                ToolBoxStringConstants.DATA_DISPLAYS_CHILDS_ALARM_LIST_DISPLAY, "ALARMLISTDISPLAY",
                ToolBoxStringConstants.DATA_DISPLAYS_CHILDS_ALARM_LOG_DISPLAY, "ALARMLOGDISPLAY",
                ToolBoxStringConstants.DATA_DISPLAYS_CHILDS_NUMERICAL_DISPLAY, "NUMERICALDISPLAY",
                ToolBoxStringConstants.DATA_DISPLAYS_CHILDS_CALENDAR, "CALENDAR",
                ToolBoxStringConstants.DATA_DISPLAYS_CHILDS_DATALOGDISPLAY, "DATALOGDISPLAY",
                ToolBoxStringConstants.DATA_DISPLAYS_CHILDS_QRCODEDISPLAY, "QRCODEDISPLAY" },
            new[] { ToolBoxStringConstants.CHARTS_PARENT,
                ToolBoxStringConstants.CHARTS_CHILDS_BAR_CHART, "BARCHART",
                ToolBoxStringConstants.CHARTS_CHILDS_LINE_CHART, "LINECHART",
                ToolBoxStringConstants.CHARTS_CHILDS_PIE_CHART, "PIECHART",
                ToolBoxStringConstants.CHARTS_CHILDS_METER, "METER" },
            new[] { ToolBoxStringConstants.COMMANDS_PARENT,
                ToolBoxStringConstants.COMMANDS_CHILDS_BIT_WRITE_COMMAND, "BITCOMMAND",
                ToolBoxStringConstants.COMMANDS_CHILDS_WORD_WRITE_COMMAND, "WORDCOMMAND",
                ToolBoxStringConstants.COMMANDS_CHILDS_GOTO_SCREEN_COMMAND, "GOTOSCREENCOMMAND",
                ToolBoxStringConstants.COMMANDS_CHILDS_PRINT_COMMAND, "PRINTCOMMAND",
                ToolBoxStringConstants.COMMANDS_CHILDS_SCRIPT_COMMAND, "SCRIPTCOMMAND",
                ToolBoxStringConstants.COMMANDS_CHILDS_MULTI_COMMAND, "MULTICOMMAND",
                ToolBoxStringConstants.COMMANDS_CHILDS_TIMER, "TIMER" },
        };

        /// <summary>
        /// Public, so other code can reach the tree directly; the handler is wired to this instance
        /// in the constructor.
        /// </summary>
        public TreeView treeToolBox;

        /// <summary>
        /// Builds the control only; no nodes exist until InitWNVToolBox is called.
        /// </summary>
        public WNVToolBox()
        {
            this.treeToolBox = new TreeView();
            this.treeToolBox.Name = "treeToolBox";
            this.treeToolBox.Dock = DockStyle.Fill;
            // Keeps the chosen tool highlighted after focus moves away from the tree, for example
            // to a drawing screen.
            this.treeToolBox.HideSelection = false;
            this.treeToolBox.AfterSelect += this.TreeToolBox_AfterSelect;
            this.Controls.Add(this.treeToolBox);
            this.Name = "WNVToolBox";
        }

        /// <summary>
        /// Lists the groups and the tools the current panel type has.
        /// </summary>
        public void InitWNVToolBox()
        {
            // The panel type is read once per call, so the list reflects the type at that moment
            // and needs rebuilding after the type changes.
            HGHelper oiType = CurrentOITypeHelper.Instance.CurrentOIType;
            // Suppresses repainting while every node is rebuilt; it is paired with the EndUpdate
            // call after ExpandAll.
            this.treeToolBox.BeginUpdate();
            // Clearing first lets the method be called again without duplicating the groups.
            this.treeToolBox.Nodes.Clear();
            foreach (string[] group in Groups)
            {
                // The resource key is the node key and its localized text is the label, so labels
                // follow the language at build time.
                TreeNode groupNode = this.treeToolBox.Nodes.Add(group[0], XMLResourceManager.Default.GetMLString(group[0]));
                // Steps over item/shape pairs. The lamps row has length 5, so i takes the values 1
                // and 3 and reads shapes at indexes 2 and 4.
                for (int i = 1; i < group.Length; i += 2)
                {
                    string shape = group[i + 1];
                    // On a Linux series panel without multimedia, the buttons group loses two
                    // items and data displays loses one. A group node is still added even if every
                    // child were filtered out.
                    if ((oiType.IsLinuxSeries() && (shape == "SELECTORSWITCH" || shape == "POTENTIOMETER"))
                        || (!oiType.IsMultimediaEnable() && shape == "VIDEODISPLAY"))
                    {
                        continue;
                    }
                    TreeNode toolNode = groupNode.Nodes.Add(group[i], XMLResourceManager.Default.GetMLString(group[i]));
                    // Only tool nodes get a Tag. The select item stores an empty string, which is
                    // not null.
                    toolNode.Tag = shape;
                }
            }
            this.treeToolBox.ExpandAll();
            this.treeToolBox.EndUpdate();
        }

        /// <summary>
        /// Takes the toolbox's choice away (a ribbon tool was chosen instead).
        /// </summary>
        public void ClearCurrentTool()
        {
            // Detaching the handler ensures that changing SelectedNode here cannot send a shape to
            // the screens.
            this.treeToolBox.AfterSelect -= this.TreeToolBox_AfterSelect;
            this.treeToolBox.SelectedNode = null;
            this.treeToolBox.AfterSelect += this.TreeToolBox_AfterSelect;
        }

        private void TreeToolBox_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Group nodes yield null and are ignored. The select item yields an empty string and
            // is still sent to the screens.
            string shape = e.Node.Tag as string;
            if (shape == null)
            {
                return;
            }
            // Every screen in the list gets the same shape, so the chosen tool stays in effect
            // when the user moves between screens.
            foreach (IDrawScreen screen in WNVScreenEntityManager.Default.ScreenList.List)
            {
                screen.SelectedShapeButton = shape;
            }
        }
    }
}
