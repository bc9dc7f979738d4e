namespace WindOINV3.Controls
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using WindLDR.Globals.Functions;
    using WINDLDR.NV3UserControls.Online;

    /// <summary>
    /// The project comparison window: the open project (saved first) is compared with a project
    /// file the user picks, file by file over both projects' working folders, and each file that
    /// only one of them holds or that differs is listed ("- " only the open project, "+ " only the
    /// picked one, "* " differs). Re-verify compares with the same file again.
    /// </summary>
    public class WNVCompareProjects : UserControl
    {
        public static Func<bool> saveProject;
        public static EventHandler openProject;
        public static Action showComparisonResult;
        public static Action<string, string> decompressProject;

        public static string TemporaryFolderPathForWNV;
        public static string TemporaryFolderPathForLDR;
        public static string ProjectName;
        public static string ProjectFullPath;

        /// <summary>
        /// Stays set when the user leaves the open dialog without picking a project.
        /// </summary>
        public static bool CancelFlag;

        public NVProjects NvProjects { get; set; }

        private TreeView treeResult;

        public WNVCompareProjects()
        {
            this.treeResult = new TreeView();
            this.treeResult.Dock = DockStyle.Fill;
            this.treeResult.Name = "treeResult";
            this.Controls.Add(this.treeResult);
            this.Name = "WNVCompareProjects";
        }

        public void ClearNode()
        {
            this.treeResult.Nodes.Clear();
        }

        public void ToDoCompareProjects()
        {
            GlobalFunctions.IsCompareProject = true;
            CancelFlag = true;
            try
            {
                if (!saveProject())
                {
                    return;
                }
                openProject(this, EventArgs.Empty);
            }
            finally
            {
                GlobalFunctions.IsCompareProject = false;
            }
            if (!CancelFlag)
            {
                CompareProjects();
            }
        }

        public void ToDoRecompareProjects()
        {
            if (string.IsNullOrEmpty(ProjectFullPath) || !File.Exists(ProjectFullPath))
            {
                return;
            }
            GlobalFunctions.IsCompareProject = true;
            try
            {
                if (!saveProject())
                {
                    return;
                }
            }
            finally
            {
                GlobalFunctions.IsCompareProject = false;
            }
            decompressProject(ProjectFullPath, TemporaryFolderPathForLDR);
            CompareProjects();
        }

        /// <summary>
        /// Both working folders hold a project as its file unpacks: the folder above the WNV3
        /// (and LDR) folder; for a ladder project the ladder's working folder and the folder
        /// the picked project was unpacked into (TemporaryFolderPathForLDR).
        /// </summary>
        private void CompareProjects()
        {
            string currentFolder = WNVManager.Default.IsWNV4 ? Directory.GetParent(WNVManager.Default.TemporaryFolderPath).FullName : GlobalFunctions.ProjectTemporaryFolderPath;
            string otherFolder = WNVManager.Default.IsWNV4 ? Directory.GetParent(TemporaryFolderPathForLDR).FullName : TemporaryFolderPathForLDR;
            Dictionary<string, string> currentFiles = GetFiles(currentFolder);
            Dictionary<string, string> otherFiles = GetFiles(otherFolder);

            ClearNode();
            TreeNode root = this.treeResult.Nodes.Add(ProjectName);
            foreach (string name in currentFiles.Keys.Union(otherFiles.Keys).OrderBy(key => key, StringComparer.OrdinalIgnoreCase))
            {
                if (!otherFiles.ContainsKey(name))
                {
                    root.Nodes.Add("- " + name);
                }
                else if (!currentFiles.ContainsKey(name))
                {
                    root.Nodes.Add("+ " + name);
                }
                else if (!File.ReadAllBytes(currentFiles[name]).SequenceEqual(File.ReadAllBytes(otherFiles[name])))
                {
                    root.Nodes.Add("* " + name);
                }
            }
            root.Expand();

            if (NvProjects != null)
            {
                NvProjects.ButtonReverify.Enabled = true;
            }
            showComparisonResult();
        }

        /// <summary>
        /// The folder's files by their path below it.
        /// </summary>
        private static Dictionary<string, string> GetFiles(string folder)
        {
            Dictionary<string, string> files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
            {
                files[file.Substring(folder.Length).TrimStart(Path.DirectorySeparatorChar)] = file;
            }
            return files;
        }
    }
}
