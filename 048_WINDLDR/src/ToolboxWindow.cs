namespace WINDLDR
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    using FBCommonInterfaces;

    using WindLDR.ConfigurationManagement;

    /// <summary>
    /// The instruction toolbox of the main form. It keeps the instructions (or, for a function
    /// block diagram, the function blocks) used last, newest first, at most ten.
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

        /// <summary>Shows the function blocks used last, as the ini file keeps them for function block diagrams.</summary>
        public void LoadFbdInstructionsInTreeView(bool keepRecentlyUsed)
        {
            if (!keepRecentlyUsed && mainForm != null)
            {
                SetRecentlyUsedInstructions(mainForm.UpdateRecentlyUsedFunctionBlocksFromIni());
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
                recentlyUsedNode.Nodes.Add(name);
            }
            recentlyUsedNode.Expand();
        }
    }
}
