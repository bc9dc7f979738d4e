namespace WINDLDR
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    using FBCommonInterfaces;

    using FBConfigurationManagement;

    using FBD.CommonEnumerations;

    using WindLDR.ConfigurationManagement;

    /// <summary>
    /// The instruction toolbox of the main form. It keeps the instructions (or, for a function
    /// block diagram, the function blocks) used last, newest first, at most ten; for a function
    /// block diagram it lists the function blocks of the controller, dragged from it onto the page.
    /// </summary>
    public class ToolboxWindow : UserControl
    {
        private const int MaximumRecentlyUsed = 10;

        private readonly TreeView instructionTree = new TreeView();
        private readonly TreeNode recentlyUsedNode = new TreeNode("Recently Used");
        private readonly List<string> recentlyUsed = new List<string>();

        private MainForm mainForm;

        public ToolboxWindow()
        {
            instructionTree.Dock = DockStyle.Fill;
            instructionTree.Nodes.Add(recentlyUsedNode);
            instructionTree.ItemDrag += new ItemDragEventHandler(InstructionTree_ItemDrag);
            Controls.Add(instructionTree);
        }

        /// <summary>The ladder diagram the toolbox inserts into.</summary>
        public int LadderDiagramID { get; set; }

        /// <summary>The names used last, newest first.</summary>
        public List<string> RecentlyUsedInstructions
        {
            get { return new List<string>(recentlyUsed); }
        }

        internal void Prepare(MainForm mainForm)
        {
            this.mainForm = mainForm;
        }

        /// <summary>Lists the given names (as read from the ini file) as the recently used ones; empty names are skipped.</summary>
        public void SetRecentlyUsedInstructions(List<string> instructionNames)
        {
            recentlyUsed.Clear();
            foreach (string name in instructionNames)
            {
                if (!string.IsNullOrEmpty(name) && !recentlyUsed.Contains(name) && recentlyUsed.Count < MaximumRecentlyUsed)
                {
                    recentlyUsed.Add(name);
                }
            }
            ShowRecentlyUsed();
        }

        public void UpdateRecentlyUsedInstructions(InstructionListInstruction instruction)
        {
            if (instruction != null)
            {
                AddRecentlyUsed(instruction.InstructionName);
            }
        }

        public void UpdateRecentlyUsedFunctionBlock(IFunctionBlockInfo functionBlock)
        {
            if (functionBlock != null)
            {
                AddRecentlyUsed(functionBlock.FunctionBlockName);
            }
        }

        /// <summary>
        /// Lists the function blocks the current controller supports under their categories, and
        /// the function blocks used last, as the ini file keeps them for function block diagrams.
        /// </summary>
        public void LoadFbdInstructionsInTreeView(bool keepRecentlyUsed)
        {
            instructionTree.Nodes.Clear();
            instructionTree.Nodes.Add(recentlyUsedNode);
            FBConfigurationDataHandler.Instance.CreateInstructionList();
            foreach (IFunctionBlockInfo functionBlock in FBConfigurationDataHandler.Instance.ListFBInfo)
            {
                // A plug and its socket are made as a pair by a wire's Divide; one dropped alone has no source to draw from.
                if (functionBlock.FunctionBlockType == FBType.PLUG || functionBlock.FunctionBlockType == FBType.SOCKET)
                {
                    continue;
                }
                TreeNode category = instructionTree.Nodes[functionBlock.MainCategory] ?? instructionTree.Nodes.Add(functionBlock.MainCategory, functionBlock.MainCategory);
                category.Nodes.Add(functionBlock.FunctionBlockName, functionBlock.FunctionBlockName).Tag = functionBlock;
            }
            if (!keepRecentlyUsed && mainForm != null)
            {
                SetRecentlyUsedInstructions(mainForm.UpdateRecentlyUsedFunctionBlocksFromIni());
            }
        }

        /// <summary>A function block's node dragged hands its block information on to the page it is dropped on.</summary>
        private void InstructionTree_ItemDrag(object sender, ItemDragEventArgs e)
        {
            IFunctionBlockInfo functionBlock = ((TreeNode)e.Item).Tag as IFunctionBlockInfo;
            if (functionBlock != null)
            {
                instructionTree.DoDragDrop(functionBlock, DragDropEffects.Copy);
            }
        }

        private void AddRecentlyUsed(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            recentlyUsed.Remove(name);
            recentlyUsed.Insert(0, name);
            if (recentlyUsed.Count > MaximumRecentlyUsed)
            {
                recentlyUsed.RemoveAt(MaximumRecentlyUsed);
            }
            ShowRecentlyUsed();
        }

        private void ShowRecentlyUsed()
        {
            recentlyUsedNode.Nodes.Clear();
            foreach (string name in recentlyUsed)
            {
                // A function block's node carries its block information, as under its category, so it can be dragged.
                TreeNode[] blockNodes = instructionTree.Nodes.Find(name, true);
                recentlyUsedNode.Nodes.Add(name).Tag = blockNodes.Length > 0 ? blockNodes[0].Tag : null;
            }
            recentlyUsedNode.Expand();
        }
    }
}
