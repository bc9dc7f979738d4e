/*
 * Keeps the web page editor branch of the project tree in step with the PLC type, the function
 * area settings and the files on disk, and handles the context menus of that branch and of several
 * other project tree nodes. UpdateWebPageEditor shows or hides the branch and creates four
 * category nodes for images, videos, switches and lamps. It then scans the saved page folder and
 * its video, image, lamp and switch subfolders. Each file is routed by its parent folder name
 * through AddNodeToWebPageEditorNode to UpdatePageFileNode or UpdateWebPageResourceNode, which add
 * a leaf only when no node of that file name exists, so a rescan adds no duplicates.
 * DeleteNodeFromWebPageEditorNode uses the same routing to remove leaves, and the click and popup
 * handlers pass the selected node's Tag or a folder path to MainController or set menu items from
 * the editor mode or folder contents.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using WindLDR.Globals.IconReader;
using System.IO;
using System.Resources;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.AdvTree;

using WLRNV4Dialog = GartaVan;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.CommunicationManager;
using WindLDR.PLCCommunication;
using WindLDR.CommonInterfaces.RungManagement;

using WindLDR.Globals.ResourceManagement;

namespace WINDLDR
{
    /// <summary>
    /// Class that holds all the UI info for the project window, in partial format.
    /// </summary>
    public partial class ProjectWindow : UserControl
    {
        /// <summary>
        /// Called from main controller upon a new or opened project, as the web editor node must be properly enabled or disabled per type of CPU.
        /// </summary>
        public void UpdateWebPageEditor()
        {
            // Nothing can be updated when the web page editor node has not been created, because
            // every later step reads or changes that node or its children.
            if (webPageEditorNode == null)
                return;

            // The branch is shown only for PLC types that support the web page editor. On other
            // types it is only hidden, and any children it already has stay in place.
            if(GlobalFunctions.IsPLCSupportsWebPageEditor(GlobalFunctions.PLCType))
            {
                webPageEditorNode.Visible = true;
                webPageEditorNode.Enabled = true;

                // All four flags default to true. When no main program is loaded, the disable test
                // below is therefore false and the branch is still populated from disk.
                bool isSupportedWebFeatures = true;
                bool isSupportedCPUFeatures = true;
                bool supportedWebFeaturesCPU = true;
                bool unsupportedWebFeaturesCPU = true;

                // The first pair of flags comes from the web page editor and web server settings.
                // The second pair comes from their CPU counterparts, all read from the main
                // program's function area settings.
                ILadder plc = m_MainForm.ScreenManager.GetMainProgram();

                if(plc != null)
                {
                    isSupportedWebFeatures = plc.GetPlc().GetFunctionAreaSettings().IsWebPageEditorUsed();
                    supportedWebFeaturesCPU = plc.GetPlc().GetFunctionAreaSettings().IsEnableWebServer();
                    isSupportedCPUFeatures = plc.GetPlc().GetFunctionAreaSettings().IsWebPageEditorUsedCPU();
                    unsupportedWebFeaturesCPU = plc.GetPlc().GetFunctionAreaSettings().IsEnableWebServerCPU();
                }

                // Diable Node if it does not support Web Features entirely
                if ((isSupportedWebFeatures && supportedWebFeaturesCPU) == false && (isSupportedCPUFeatures && unsupportedWebFeaturesCPU) == false)
                {
                    // Reached only when neither pair is fully true. For example, editor used true
                    // with web server false, and CPU editor used false with CPU web server true,
                    // makes both pairs false. All children are removed and the method returns
                    // before the category nodes or the file scan, while the branch itself stays
                    // visible and enabled.
                    UnregisterWebPageEditorNode();
                    return;
                }

                //Default Imported Files Nodes
                string imageNodeName = xmlResourceManager.GetMLString("PROJECTWINDOW_WEB_PAGE_EDITOR_IMAGE_0");
                string videoNodeName = xmlResourceManager.GetMLString("PROJECTWINDOW_WEB_PAGE_EDITOR_VIDEO_0");
                string switchNodeName = xmlResourceManager.GetMLString("PROJECTWINDOW_WEB_PAGE_EDITOR_SWITCH_0");
                string lampNodeName = xmlResourceManager.GetMLString("PROJECTWINDOW_WEB_PAGE_EDITOR_LAMP_0");

                // Each category node gets its localized string as both Name and Text, so a Find by
                // that name both checks for an existing node and later locates the category again.
                // The search is recursive, so a deeper node with the same name also counts as
                // existing and suppresses the category.
                if (webPageEditorNode.Nodes.Find(imageNodeName, true).Length == 0)
                {
                    DevComponents.AdvTree.Node node = CreateNewNode();
                    node.Text = node.Name = imageNodeName;
                    // The context menu links this category to its import, delete all and symbol
                    // factory handlers further down.
                    node.ContextMenu = contextMenuOnImage;
                    webPageEditorNode.Nodes.Add(node);
                }

                // Same pattern for the video category. Only nodes that are missing are created, so
                // repeated calls after opening or creating projects keep a single node per
                // category.
                if (webPageEditorNode.Nodes.Find(videoNodeName, true).Length == 0)
                {
                    DevComponents.AdvTree.Node node = CreateNewNode();
                    node.Text = node.Name = videoNodeName;
                    node.ContextMenu = contextMenuOnVideo;
                    webPageEditorNode.Nodes.Add(node);
                }

                if (webPageEditorNode.Nodes.Find(switchNodeName, true).Length == 0)
                {
                    DevComponents.AdvTree.Node node = CreateNewNode();
                    node.Text = node.Name = switchNodeName;
                    node.ContextMenu = contextMenuOnSwitch;
                    webPageEditorNode.Nodes.Add(node);
                }

                if (webPageEditorNode.Nodes.Find(lampNodeName, true).Length == 0)
                {
                    DevComponents.AdvTree.Node node = CreateNewNode();
                    node.Text = node.Name = lampNodeName;
                    node.ContextMenu = contextMenuOnLamp;
                    webPageEditorNode.Nodes.Add(node);
                }

                //fetch all page and update the node
                string pageFolder = MainController.Instance.GetSavedFolderForPageFile();
                // Every file directly in the page folder is passed on, but UpdatePageFileNode
                // keeps only .page files. Subfolders are not walked here; they are scanned
                // separately below.
                if (pageFolder != string.Empty && Directory.Exists(pageFolder))
                {
                    DirectoryInfo info = new DirectoryInfo(pageFolder);
                    foreach (FileInfo fileInfo in info.GetFiles())
                    {
                        // This call bypasses AddNodeToWebPageEditorNode, so no parent folder name
                        // check applies to these page files.
                        UpdatePageFileNode(fileInfo.FullName);
                    }
                }

                // The subfolder name is appended without a separator. The result names a subfolder
                // of the page folder only when GetSavedFolderForPageFile returns a path that
                // already ends with a separator.
                string videoFolder = MainController.Instance.GetSavedFolderForPageFile() + "video";
                if (videoFolder != string.Empty && Directory.Exists(videoFolder))
                {
                    DirectoryInfo info = new DirectoryInfo(videoFolder);
                    foreach (FileInfo fileInfo in info.GetFiles())
                    {
                        // AddNodeToWebPageEditorNode routes by the parent folder name, so each
                        // file found here ends up under the video category node.
                        AddNodeToWebPageEditorNode(fileInfo.FullName);
                    }
                }

                string imageFolder = MainController.Instance.GetSavedFolderForPageFile() + "image";
                if (imageFolder != string.Empty && Directory.Exists(imageFolder))
                {
                    DirectoryInfo info = new DirectoryInfo(imageFolder);
                    foreach (FileInfo fileInfo in info.GetFiles())
                    {
                        // Files in the image subfolder land under the image category node, each
                        // one only once because of the duplicate check in
                        // UpdateWebPageResourceNode.
                        AddNodeToWebPageEditorNode(fileInfo.FullName);
                    }
                }

                string lampFolder = MainController.Instance.GetSavedFolderForPageFile() + "lamp";
                if (lampFolder != string.Empty && Directory.Exists(lampFolder))
                {
                    DirectoryInfo info = new DirectoryInfo(lampFolder);
                    foreach (FileInfo fileInfo in info.GetFiles())
                    {
                        // Files in the lamp subfolder land under the lamp category node by the
                        // same parent folder routing.
                        AddNodeToWebPageEditorNode(fileInfo.FullName);
                    }
                }

                string switchFolder = MainController.Instance.GetSavedFolderForPageFile() + "switch";
                if (switchFolder != string.Empty && Directory.Exists(switchFolder))
                {
                    DirectoryInfo info = new DirectoryInfo(switchFolder);
                    foreach (FileInfo fileInfo in info.GetFiles())
                    {
                        // Files in the switch subfolder land under the switch category node by the
                        // same parent folder routing.
                        AddNodeToWebPageEditorNode(fileInfo.FullName);
                    }
                }
            }    
            else
            {
                // Only Visible is changed here. Enabled and any existing children keep their state
                // until a supported PLC type is selected again.
                webPageEditorNode.Visible = false;
            }
        }

        /// <summary>
        /// Called from multiple methods to Add a resource node to a proper resource folder
        /// </summary>
        /// <param name="file">resource full path</param>
        public void AddNodeToWebPageEditorNode(string file)
        {
            // Routing depends only on the name of the file's immediate parent folder, compared
            // case-sensitively. Files in any other folder, and non-.page files in a folder named
            // setting, are ignored without any error.
            DirectoryInfo parentInfo = Directory.GetParent(file);
            if(parentInfo.Name.Equals("video"))
            {
                string updatedNode = xmlResourceManager.GetMLString("PROJECTWINDOW_WEB_PAGE_EDITOR_VIDEO_0");
                // The localized category name is passed so UpdateWebPageResourceNode can find the
                // matching direct child of the web page editor node by Name.
                UpdateWebPageResourceNode(file, updatedNode);
            }
            else if(parentInfo.Name.Equals("image"))
            {
                string updatedNode = xmlResourceManager.GetMLString("PROJECTWINDOW_WEB_PAGE_EDITOR_IMAGE_0");
                UpdateWebPageResourceNode(file, updatedNode);
            }
            else if (parentInfo.Name.Equals("lamp"))
            {
                string updatedNode = xmlResourceManager.GetMLString("PROJECTWINDOW_WEB_PAGE_EDITOR_LAMP_0");
                UpdateWebPageResourceNode(file, updatedNode);
            }
            else if (parentInfo.Name.Equals("switch"))
            {
                string updatedNode = xmlResourceManager.GetMLString("PROJECTWINDOW_WEB_PAGE_EDITOR_SWITCH_0");
                UpdateWebPageResourceNode(file, updatedNode);
            }
            else if(parentInfo.Name.Equals("setting") && Path.GetExtension(file) == ".page")
            {
                // Page files are accepted through this path only from a folder named setting.
                // UpdateWebPageEditor, by contrast, adds page files from the saved page folder
                // directly.
                UpdatePageFileNode(file);
            }
        }

        /// <summary>
        /// Called from UpdateWebPageEditor() to delete all nodes associated with the web page editor machine
        /// </summary>
        private void UnregisterWebPageEditorNode()
        {
            // Remove all children of the custom web page editor Node
            for (int i = webPageEditorNode.Nodes.Count - 1; i >= 0; i--)
            {
                // Children are removed from the last index down, so each removal never shifts an
                // index that has yet to be visited. The web page editor node itself is kept.
                webPageEditorNode.Nodes[i].Remove();
            }
        }

        /// <summary>
        /// Deletes the selected node from webPageEditorNode.
        /// </summary>
        /// <param name="file"></param>
        public void DeleteNodeFromWebPageEditorNode(string file)
        {

            // The same parent folder routing as AddNodeToWebPageEditorNode picks the node under
            // which the file's leaf is searched.
            DirectoryInfo parentInfo = Directory.GetParent(file);

            // Leaves are named by file name only, without a path, so that name is what is searched
            // for.
            string selectedNode = Path.GetFileName(file);

            DevComponents.AdvTree.Node reference = null;
            if (parentInfo.Name.Equals("video"))
            {
                // The category is found by its localized name. When it is missing, reference stays
                // null and nothing is removed.
                if (webPageEditorNode.Nodes.Find(xmlResourceManager.GetMLString("PROJECTWINDOW_WEB_PAGE_EDITOR_VIDEO_0"), true).Length != 0)
                {
                    reference = webPageEditorNode.Nodes.Find(xmlResourceManager.GetMLString("PROJECTWINDOW_WEB_PAGE_EDITOR_VIDEO_0"), true)[0];
                }
            }
            else if (parentInfo.Name.Equals("image"))
            {
                if (webPageEditorNode.Nodes.Find(xmlResourceManager.GetMLString("PROJECTWINDOW_WEB_PAGE_EDITOR_IMAGE_0"), true).Length != 0)
                {
                    reference = webPageEditorNode.Nodes.Find(xmlResourceManager.GetMLString("PROJECTWINDOW_WEB_PAGE_EDITOR_IMAGE_0"), true)[0];
                }
            }
            else if (parentInfo.Name.Equals("lamp"))
            {
                if (webPageEditorNode.Nodes.Find(xmlResourceManager.GetMLString("PROJECTWINDOW_WEB_PAGE_EDITOR_LAMP_0"), true).Length != 0)
                {
                    reference = webPageEditorNode.Nodes.Find(xmlResourceManager.GetMLString("PROJECTWINDOW_WEB_PAGE_EDITOR_LAMP_0"), true)[0];
                }
            }
            else if (parentInfo.Name.Equals("switch"))
            {
                if (webPageEditorNode.Nodes.Find(xmlResourceManager.GetMLString("PROJECTWINDOW_WEB_PAGE_EDITOR_SWITCH_0"), true).Length != 0)
                {
                    reference = webPageEditorNode.Nodes.Find(xmlResourceManager.GetMLString("PROJECTWINDOW_WEB_PAGE_EDITOR_SWITCH_0"), true)[0];
                }
            }
            else if (parentInfo.Name.Equals("setting") && Path.GetExtension(file) == ".page")
            {
                // Page file leaves sit directly under the web page editor node, so that node
                // itself becomes the search root.
                reference = webPageEditorNode;
            }


            if (reference != null)
            {
                // The search is recursive and can return several nodes. For a page file it also
                // matches any same-named resource leaf in a category, and every match is removed.
                DevComponents.AdvTree.Node[] nodeArray = reference.Nodes.Find(selectedNode, true);
                // Matches are removed last to first, although each node is removed from its own
                // parent, so the array itself never changes.
                for(int i = nodeArray.Length - 1; i >= 0; i--)
                {
                    nodeArray[i].Remove();
                }
            }
        }

        /// <summary>
        /// Called from AddNodeToWebPageEditorNode when adding node under webPageEditorNode
        /// </summary>
        /// <param name="file">Resource full path</param>
        private void UpdatePageFileNode(string file)
        {
            // Non-page files return at once. This lets UpdateWebPageEditor pass every file of the
            // page folder without filtering it first.
            if (Path.GetExtension(file) != ".page")
                return;

            string fileName = Path.GetFileName(file);
            // The node is built before the duplicate check. When a node of that name already
            // exists, this node and its double-click subscription are simply discarded.
            DevComponents.AdvTree.Node pageNode = CreateNewNode();
            pageNode.Name = pageNode.Text = fileName;
            // Tag keeps the full path. EditPageFile_Click and DeleteSelectedFile_Click read it
            // back from the tree's selected node.
            pageNode.Tag = file;
            pageNode.Image = m_imageList.Images["File"];
            pageNode.ContextMenu = contextMenuPageFile;
            // The double-click handler ignores its sender and reads the path from the tree's
            // selected node instead.
            pageNode.NodeDoubleClick += EditPageFile_Click;

            // The duplicate check is recursive over the whole branch. A resource file of the same
            // name in any category therefore also prevents the page node from being added.
            if(webPageEditorNode.Nodes.Find(fileName, true).Length == 0)
            {
                webPageEditorNode.Nodes.Add(pageNode);
            }
        }

        /// <summary>
        /// Called from AddNodeToWebPageEditorNode when adding node under a resource node
        /// </summary>
        /// <param name="file">Resource full path</param>
        /// <param name="updatedNode">Type of resource it is being added to</param>
        private void UpdateWebPageResourceNode(string file, string updatedNode)
        {
            // As with page nodes, the leaf is built before the duplicate check and is discarded
            // when a node of that file name already exists.
            DevComponents.AdvTree.Node newResourceNode = CreateNewNode();
            newResourceNode.Name = newResourceNode.Text = Path.GetFileName(file);
            // The full path is kept in Tag for DeleteSelectedFile_Click and for
            // DeleteNodeFromWebPageEditorNode's callers.
            newResourceNode.Tag = file;

            // The icon is requested for the file name alone, which Name holds, and is copied into
            // a bitmap. The using block disposes the Icon once the copy exists.
            using (Icon icon = IconReader.GetFileIcon(newResourceNode.Name, IconReader.IconSize.Small, false))
                newResourceNode.Image = icon.ToBitmap();

            // Files that MainController reports as system resource files get a separate context
            // menu from imported files. EnableDisableDeleteAll applies the same test to decide on
            // Delete All.
            if (MainController.Instance.IsWebPageEditorSystemResourceFile(file))
            {
                newResourceNode.ContextMenu = contextMenuWebPagerEditorSystemFiles;
            }
            else
            {
                newResourceNode.ContextMenu = contextMenuResouceFiles;
            }
            newResourceNode.NodeDoubleClick += ViewFile_Click;
            // Only direct children are compared against the category name. The leaf is added to
            // the first matching category that has no node of that file name; when none qualifies,
            // the leaf is dropped.
            for (int i = 0; i < webPageEditorNode.Nodes.Count; i++)
            {
                if (webPageEditorNode.Nodes[i].Name == updatedNode)
                {
                    string fileName = Path.GetFileName(file);
                    DevComponents.AdvTree.Node[] matchingNodes = webPageEditorNode.Nodes[i].Nodes.Find(fileName, true);
                    if (matchingNodes == null || matchingNodes.Length == 0)
                    {
                        webPageEditorNode.Nodes[i].Nodes.Add(newResourceNode);
                        return;
                    }
                }
            }
        }

        #region ContextMenus
        
        /// <summary>
        /// To launch the webpageEditor without a pre-selected project.
        /// </summary>
        private void NewOnWebPageEditor_Click(object sender, EventArgs e)
        {
            // An empty path starts the editor with no page. EditPageFile_Click passes the selected
            // page's full path instead.
            MainController.Instance.LaunchWebPageEditor(string.Empty);
        }

        /// <summary>
        /// To Delete all webpage editor pages, files and (imported) resource files
        /// </summary>
        private void DeleteAllOnWebPageEditor_Click(object sender, EventArgs e)
        {
            string message = xmlResourceManager.GetMLString("QUESTION_MSG_ALL_WEB_DELETE_0", "All web pages created with the web page editor and imported images and videos will be deleted. OK to continue?");
            string title = xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
            // Only the OK button deletes. Cancel, or closing the box, leaves every file in place.
            if(MessageBox.Show(message, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning).Equals(DialogResult.OK))
            {
                MainController.Instance.DeleteAllWebPageEditorFiles();
            }
        }
		
        private void HelpWebPageEditor_Click(object sender, EventArgs e)
        {
            GlobalFunctions.ShowHelp(this, HelpFileType.User_MMI, 902);
        }

        private void ImportFilesOnImage_Click(object sender, EventArgs e)
        {
            // The selected node's Tag object is passed unchanged, together with the subfolder name
            // that selects where the imported image goes.
            MainController.Instance.ImportImageFile(trvProjectWindow.SelectedNode.Tag, "image");
        }

        private void DeleteAllOnImage_Click(object sender, EventArgs e)
        {
            string message = xmlResourceManager.GetMLString("CUSTOM_HTML_DELETE_ALL", "All files from '{0}' will be deleted. OK to continue?");
            string title = xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
            // The localized category name fills the {0} placeholder of the prompt, so the message
            // names the folder about to be emptied.
            string fName = xmlResourceManager.GetMLString("PROJECTWINDOW_WEB_PAGE_EDITOR_IMAGE_0", "image");
            if (MessageBox.Show(string.Format(message, fName), title, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning).Equals(DialogResult.OK))
            {
                // Same path rule as UpdateWebPageEditor: the subfolder name is appended directly
                // to the saved page folder.
                string pathToDelete = MainController.Instance.GetSavedFolderForPageFile() + "image";
                MainController.Instance.DeleteWebPageEditorFiles(pathToDelete);
            }
        }


        private void ImportFilesOnSwitch_Click(object sender, EventArgs e)
        {
            // Switch images use the same image import as the image category, only with the switch
            // subfolder name.
            MainController.Instance.ImportImageFile(trvProjectWindow.SelectedNode.Tag, "switch");
        }

        private void DeleteAllOnSwitch_Click(object sender, EventArgs e)
        {
            string message = xmlResourceManager.GetMLString("CUSTOM_HTML_DELETE_ALL", "All files from '{0}' will be deleted. OK to continue?");
            string title = xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
            string fName = xmlResourceManager.GetMLString("PROJECTWINDOW_WEB_PAGE_EDITOR_SWITCH_0", "switch");

            if (MessageBox.Show(string.Format(message, fName), title, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning).Equals(DialogResult.OK))
            {
                string pathToDelete = MainController.Instance.GetSavedFolderForPageFile() + "switch";
                MainController.Instance.DeleteWebPageEditorFiles(pathToDelete);
            }
        }


        private void ImportFilesOnLamp_Click(object sender, EventArgs e)
        {
            // Lamp images use the same image import as the image category, only with the lamp
            // subfolder name.
            MainController.Instance.ImportImageFile(trvProjectWindow.SelectedNode.Tag, "lamp");
        }

        private void DeleteAllOnLamp_Click(object sender, EventArgs e)
        {
            string message = xmlResourceManager.GetMLString("CUSTOM_HTML_DELETE_ALL", "All files from '{0}' will be deleted. OK to continue?");
            string title = xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
            string fName = xmlResourceManager.GetMLString("PROJECTWINDOW_WEB_PAGE_EDITOR_LAMP_0", "lamp");

            if (MessageBox.Show(string.Format(message, fName), title, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning).Equals(DialogResult.OK))
            {
                string pathToDelete = MainController.Instance.GetSavedFolderForPageFile() + "lamp";
                MainController.Instance.DeleteWebPageEditorFiles(pathToDelete);
            }
        }


        private void ImportFilesOnVideo_Click(object sender, EventArgs e)
        {
            // Video import takes only the Tag object; unlike the image, switch and lamp imports,
            // no subfolder name is passed.
            MainController.Instance.ImportVideoFile(trvProjectWindow.SelectedNode.Tag);
        }

        private void DeleteAllOnVideo_Click(object sender, EventArgs e)
        {
            string message = xmlResourceManager.GetMLString("CUSTOM_HTML_DELETE_ALL", "All files from '{0}' will be deleted. OK to continue?");
            string title = xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
            string fName = xmlResourceManager.GetMLString("PROJECTWINDOW_WEB_PAGE_EDITOR_VIDEO_0", "video");

            if(MessageBox.Show(string.Format(message, fName), title, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning).Equals(DialogResult.OK))
            {
                string pathToDelete = MainController.Instance.GetSavedFolderForPageFile() + "video";
                MainController.Instance.DeleteWebPageEditorFiles(pathToDelete);
            }
        }

        private void SymbolFactoryOnImage_Click(object sender, EventArgs e)
        {
            // The image subfolder is the save folder for symbols made in the symbol factory. The
            // switch and lamp handlers below differ only in the subfolder name, and the video
            // category has no such handler.
            string symbolSaveFolder = MainController.Instance.GetSavedFolderForPageFile() + "image";
            MainController.Instance.LaunchSymbolFactory(symbolSaveFolder);
        }

        private void SymbolFactoryOnSwitch_Click(object sender, EventArgs e)
        {
            string symbolSaveFolder = MainController.Instance.GetSavedFolderForPageFile() + "switch";
            MainController.Instance.LaunchSymbolFactory(symbolSaveFolder);
        }

        private void SymbolFactoryOnLamp_Click(object sender, EventArgs e)
        {
            string symbolSaveFolder = MainController.Instance.GetSavedFolderForPageFile() + "lamp";
            MainController.Instance.LaunchSymbolFactory(symbolSaveFolder);
        }

        private void EditPageFile_Click(object sender, EventArgs e)
        {
            // The cast expects the selected node's Tag to be a string path, as UpdatePageFileNode
            // sets for page nodes. A non-string Tag makes the cast throw.
            string tag = (string)trvProjectWindow.SelectedNode.Tag;
            MainController.Instance.LaunchWebPageEditor(tag);
        }

        private void DeleteSelectedFile_Click(object sender, EventArgs e)
        {
            // Serves both page and resource leaves, because both store their full path in Tag.
            string selectedFile = (string)trvProjectWindow.SelectedNode.Tag;
            MainController.Instance.DeleteSelectedFile(selectedFile);
        }

        private void ContextMenuWebPageEditor_PopupOpen(object sender, EventArgs e)
        {
            ILadder plc = m_MainForm.ScreenManager.GetMainProgram();
            // The null test comes first, so the settings are not read when no main program is
            // loaded. The settings pair test is the same one UpdateWebPageEditor uses.
            if (plc == null || (plc.GetPlc().GetFunctionAreaSettings().IsWebPageEditorUsed() && plc.GetPlc().GetFunctionAreaSettings().IsEnableWebServer()) ||
                (plc.GetPlc().GetFunctionAreaSettings().IsWebPageEditorUsedCPU() && plc.GetPlc().GetFunctionAreaSettings().IsEnableWebServerCPU()))
            {
                string pathToDelete = MainController.Instance.GetSavedFolderForPageFile();
                // Only files directly in the page folder are checked, not its subfolders. Delete
                // All therefore stays disabled when only images, videos, lamps or switches exist.
                EnableDisableDeleteAll(deleteAllOnWebPageEditor, pathToDelete);
            }
            else
            {
                // When both setting pairs are not fully true, Delete All is disabled regardless of
                // the files on disk.
                deleteAllOnWebPageEditor.Enabled = false;
            }
        }

        private void ContextMenuOnImage_PopupOpen(object sender, EventArgs e)
        {
            string pathToDelete = MainController.Instance.GetSavedFolderForPageFile() + "image";
            // Each category popup enables its own Delete All item from the files in that
            // category's subfolder, using the same appended path rule.
            EnableDisableDeleteAll(DeleteAllOnImage, pathToDelete);
        }

        private void ContextMenuOnVideo_PopupOpen(object sender, EventArgs e)
        {
            string pathToDelete = MainController.Instance.GetSavedFolderForPageFile() + "video";
            EnableDisableDeleteAll(DeleteAllOnVideo, pathToDelete);
        }
       
        private void ContextMenuOnLamp_PopupOpen(object sender, EventArgs e)
        {
            string pathToDelete = MainController.Instance.GetSavedFolderForPageFile() + "lamp";
            // The lamp popup controls DeleteAllFilesOnLamp, unlike the other category popups,
            // whose items are named DeleteAllOn plus the category name.
            EnableDisableDeleteAll(DeleteAllFilesOnLamp, pathToDelete);
        }
        private void ContextMenuOnSwitch_PopupOpen(object sender, EventArgs e)
        {
            string pathToDelete = MainController.Instance.GetSavedFolderForPageFile() + "switch";
            EnableDisableDeleteAll(DeleteAllOnSwitch, pathToDelete);
        }

        /// <summary>
        /// Called from context menu popup events for Delete ALL buttons for Image, Video, Switch, Lamps. 
        /// Currently, user cannot delete files that come with the webpage editor.
        /// </summary>
        /// <param name="item">the btnItem to set enabled or desabled, relating to the targetFolder</param>
        /// <param name="targetFolder">Path to the directory holding the files</param>
        private void EnableDisableDeleteAll(DevComponents.DotNetBar.ButtonItem item, string targetFolder)
        {
            DirectoryInfo pathToDelete = new DirectoryInfo(targetFolder);
            // The item starts disabled and is enabled at the first file that is not a system
            // resource file. A missing folder, an empty one, or one holding only system files
            // leaves it disabled.
            item.Enabled = false;
            if (pathToDelete.Exists)
            {
                foreach (FileInfo file in pathToDelete.GetFiles())
                {
                    if (!MainController.Instance.IsWebPageEditorSystemResourceFile(file.FullName))
                    {
                        item.Enabled = true;
                        // Returning at the first such file avoids checking the rest of the folder
                        // once the answer is known.
                        return;
                    }
                }
            }
        }

        #endregion
        private void ContextMenuCustomMonitror_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // Creating a custom monitor is disabled in offline edit mode and allowed in every
            // other editor mode.
            if (m_MainForm.EditorMode == EnumEditorMode.OfflineEdit)
            {
                NewCustommonitorDialog.Enabled = false;
            }
            else
            {
                NewCustommonitorDialog.Enabled = true;
            }

            // Custom Monitor node under the project window root node
            if (trvProjectWindow.Nodes[0].Nodes[2].Nodes.Count == 0) // no item
            {
                // The custom monitor node is found by position, as the third child of the first
                // root node, not by name. Delete all and export are enabled only when that node
                // has children.
                CustomMonitorDeleteAll.Enabled = false;
                CustomMonitorExport.Enabled = false;
            }
            else
            {
                CustomMonitorDeleteAll.Enabled = true;
                CustomMonitorExport.Enabled = true;
            }
        }
        private void CustomMonitorSubItem_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            if (m_MainForm.EditorMode == EnumEditorMode.OfflineEdit)
            {
                // Opening a custom monitor item follows the same rule: disabled offline, enabled
                // in every other mode.
                CMSIOpen.Enabled = false;
            }
            else
            {
                CMSIOpen.Enabled = true;
            }
        }

        private void ContextMenuDeviceData_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            if (m_MainForm.EditorMode == EnumEditorMode.OfflineEdit)
            {
                // Device data commands follow the opposite rule to custom monitors: they are
                // enabled only in offline edit mode.
                DeviceDataOpenDeviceDataList.Enabled = true;
                DeviceDataNewDeviceData.Enabled = true;
            }
            else
            {
                DeviceDataOpenDeviceDataList.Enabled = false;
                DeviceDataNewDeviceData.Enabled = false;
            }
        }
        private void SubDeviceData_PopupOpen(object sender, PopupOpenEventArgs e)
        {

            if (m_MainForm.EditorMode == EnumEditorMode.OfflineEdit)
            {
                // Editing a device data item, reading and writing PLC data, and export are all
                // enabled together only in offline edit mode.
                SDDEdit.Enabled = true;
                SSDWritePLCData.Enabled = true;
                SDDReadPLCData.Enabled = true;
                SDDExport.Enabled = true;
            }
            else
            {
                SDDEdit.Enabled = false;
                SSDWritePLCData.Enabled = false;
                SDDReadPLCData.Enabled = false;
                SDDExport.Enabled = false;
            }

        }
        private void contextMenuMainProgram_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // The flag is true only in OfflineEdit or Online_Edit_NoPLC mode. Import from the main
            // program's menu is blocked in every other mode.
            bool bIsPLCCommunicating = m_MainForm.EditorMode == EnumEditorMode.OfflineEdit || m_MainForm.EditorMode == EnumEditorMode.Online_Edit_NoPLC;

            // Offline edit mode or connected online edit mode.
            ProgMainImport.Enabled = bIsPLCCommunicating;
        }
        private void ContextMenuProgram_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // Same mode rule as the main program menu, applied to the programs node's import item.
            bool bIsPLCCommunicating = m_MainForm.EditorMode == EnumEditorMode.OfflineEdit || m_MainForm.EditorMode == EnumEditorMode.Online_Edit_NoPLC;

            // Offline edit mode or connected online edit mode.
            ProgramImport.Enabled = bIsPLCCommunicating;
        }
        private void ProgramSubroutine_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // New, delete all and import for subroutines share the same mode rule and are enabled
            // or disabled together.
            bool bIsPLCCommunicating = m_MainForm.EditorMode == EnumEditorMode.OfflineEdit || m_MainForm.EditorMode == EnumEditorMode.Online_Edit_NoPLC;

            // Offline edit mode or connected online edit mode.
            ProgSubNew.Enabled = bIsPLCCommunicating;
            ProgSubDeleteAll.Enabled = bIsPLCCommunicating;
            ProgSubImport.Enabled = bIsPLCCommunicating;
        }

        #region Custom HTML Context Menu Event Handlers
        
        private void UWPImportFiles_Click(object sender, EventArgs e)
        {
            // The custom HTML handlers pass the selected node's Tag unchanged to MainController,
            // so each acts on whatever node the menu was opened on.
            MainController.Instance.ImportCustomHTMLFile(trvProjectWindow.SelectedNode.Tag);
        }

        private void UWPImportFolder_Click(object sender, EventArgs e)
        {
            MainController.Instance.ImportCustomHTMLFolder(trvProjectWindow.SelectedNode.Tag);
        }

        private void UWPNewFolder_Click(object sender, EventArgs e)
        {
            string modifiedFolder = MainController.Instance.CreateNewFolderInCustomHTML(trvProjectWindow.SelectedNode.Tag, false);
            // The path returned for the created folder is handed to SelectNode.
            SelectNode(modifiedFolder);
        }

        private void UWPExport_Click(object sender, EventArgs e)
        {
            // Export does not depend on the selected node.
            MainController.Instance.ExportUserHtmlFolder();
        }

        private void UWPDeleteAll_Click(object sender, EventArgs e)
        {
            // No confirmation is shown here before delete all is requested, unlike the web page
            // editor delete all handlers above.
            MainController.Instance.DeleteAllCustomHTMLFiles(trvProjectWindow.SelectedNode.Tag);
        }

        private void UWPHelp_Click(object sender, EventArgs e)
        {
            GlobalFunctions.ShowHelp(this, HelpFileType.System, 853);
        }

        private void cmnuCustomHTMLFiles_Click(object sender, EventArgs e)
        {
        }
        
      
        #endregion
        /// <summary>
        /// Enables the bookmark commands for bookmark items
        /// and disables them for the main bookmarks node.
        /// </summary>
        private void CMBookmark_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // Check if this is main bookmark node or bookmarks tokens
            if (trvProjectWindow.SelectedNode.Name.Equals(Names.BookmarksNode))
            {
                // The main Bookmarks node itself gets none of these commands, while each bookmark
                // under it gets all three. Example: right-clicking the Bookmarks node disables
                // reset, jump to and rename.
                BookmarkReset.Enabled = false;
                BookmarkJumpTo.Enabled = false;
                BookmarkRename.Enabled = false;

            }
            else
            {
                BookmarkReset.Enabled = true;
                BookmarkJumpTo.Enabled = true;
                BookmarkRename.Enabled = true;
            }
        }
        private void hmiFunctionOpen_click(object sender, EventArgs e)
        {
            // Only asks MainController to bring its NV4 window to the foreground; nothing in the
            // tree is changed.
            MainController.Instance.SetForegroundNV4Window();
        }

        /// <summary>
        /// Class holding const names of nodes
        /// </summary>
        private static class Names
        {
            /// <summary>
            /// These values are compared with tree node Name values, as CMBookmark_PopupOpen does
            /// with BookmarksNode. Some constants share a value, such as MainProgramNode and
            /// MainProgram, and UserDefinedMacro and UserDefinedMacroNode.
            /// </summary>
            public const string CustomMonitorsNode = "Custom Monitor";
            public const string OperandDataNode = "Operand Data";
            public const string FunctionAreaSettings = "FunctionAreaSettings";
            public const string TagEditor = "TagEditor";
            public const string RemoteHostList = "RemoteHostList";
            public const string EmailAddressBook = "EmailAddressBook";
            public const string EmailEditor = "EmailEditor";


            public const string ExpansionModule = "ExpansionModule";
            public const string CartridgesConfiguration = "CartridgesConfiguration";
            public const string TextManager = "TextManager16";
            public const string HMIModule = "HMIModule";
            public const string RunStopControl = "RunStopControl";
            public const string MemoryBackup = "MemoryBackup";
            public const string InputConfiguration = "InputConfiguration";
            public const string CommunicationPorts = "CommunicationPorts";
            public const string KeyMatrix = "KeyMatrix";
            public const string CartridgesModules = "CartridgesModules";
            public const string LCDSettings = "LCDSettings";
            public const string DeviceSettings = "DeviceSettings";
            public const string ProgramProtection = "ProgramProtection";
            public const string SelfDiagnostic = "SelfDiagnostic";
            public const string CalendarClock = "CalendarClock";
            public const string NetworkSettings = "NetworkSettings";
            public const string EmailSettings = "EmailSettings";

			public const string Management = "Management";
            public const string Connections = "Connections";
            public const string WebServer = "WebServer";
            public const string ExpansionDataRegister = "ExpansionDataRegister";
            public const string EthernetPort1 = "EthernetPort1";
            public const string EthernetPort2 = "EthernetPort2";
            public const string AccessCtrlSettings = "AccessControlSettings";

            public const string ProgramsNode = "Programs";
            public const string MainProgramNode = "MainProgram";
            public const string SubroutineNode = "Subroutines";
            public const string BookmarksNode = "Bookmarks";
            public const string CustomHTMLNode = "Custom HTML";
            /// <summary>
            /// Its value differs from the constant's name, as does TextManager's, so tree lookups
            /// must use the value and not the name.
            /// </summary>
            public const string WebPageEditorNode = "WebPageEditor16";

            public const string menuSeparatorBookmark = "BookmarkSeparator";
            public const string ClosedFolder = "ClosedFolder";
            public const string CustomMonitor16 = "CustomMonitor16";
            public const string Subroutine_New = "Subroutine_New";
            public const string MainProgram = "MainProgram";
            public const string Subroutine = "Subroutine";
            public const string Subroutine_Modified = "Subroutine_Modified";
            public const string Subroutine_Protected = "Subroutine_Protected";
            public const string Web16 = "Web16";
            public const string RemoteHost16 = "RemoteHost16";
            public const string RecipeNode = "Recipe";
            public const string File = "File";
            public const string FTPServerManager = "FTPServerManager";
            public const string HMIfunction = "HMIfunction";
            public const string E_mail16 = "E_mail16";

            public const string FBDNode = "FunctioalBlockNode";
            public const string ScriptManager = "Script Manager";
            public const string CircuitDiagramNode = "Circuit Diagrams";
            public const string MainDiagramNode = "Main Diagram";
            public const string SubcircuitNode = "Sub Circuits";
            public const string UserDefinedMacro = "User-defined Macro";
            public const string UserDefinedMacroNode = "User-defined Macro";
            public const string UserDefinedMacro_Modified = "UserDefinedMacro_Modified";
            public const string UserDefinedMacro_Protected = "UserDefinedMacro_Protected";
            public const string UserDefinedMacro_New = "UserDefinedMacro_New";
        }
    }
}
