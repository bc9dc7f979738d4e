/*
 * Tracks which running editor processes have which projects open, using one shared text file in
 * the temporary folder with three sections, OPENPROJECTS, PROJECTUSERS and RECOVERYPROJECTS, each
 * keyed by process id. AddCurrentProcessAndProjectInOpenProjList prunes ids of processes that are
 * no longer running and records the current one. CheckIfProjectIsAlreadyOpen and
 * CheckRecoveryProjectOpenedForWNV4 read the same file to find a project held by another process
 * and to filter recovery candidates. JudgeOpenProject decides whether an unpacked project is
 * converted for the current software version or loaded directly, then acts on the load result. The
 * remaining methods refresh message-browser text on components after undo or redo, resolve numeric
 * byte order, warn about video sizes, fill communication settings, read an embedded package out of
 * a download file, and maintain protocol paths and lists.
 */
#region using
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using WINDLDR;
using WindLDR.Serialization;
using WindLDR.Globals.ResourceManagement;
using System.Windows.Forms;
using System.Diagnostics;
using DevComponents.AdvTree;
using System.Globalization;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CommonMemberClasses;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ConfigurationManager;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DeviceCommunication;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using WindOINV4.TagManager;
using System.Security;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Common.HelperClasses;
#endregion using

namespace WindOINV3
{
    public partial class WNVManager
    {
        #region Project Save

        /// <summary>
        /// Checks if the current WinOI devenv local machine project is open(In process).
        /// </summary>
        /// <param name="reuseProjectName">Project name to opened.</param>
        /// <param name="userName">Gets the user name which opened the project.</param>
        /// <returns>Returns an indication of whether the current project is already open or not.</returns>
        public bool CheckIfProjectIsAlreadyOpen(string reuseProjectName,out string userName)
        {
            // The list file is parsed as an INI file whose sections map process id strings to
            // values.
            IniFile profile = new IniFile();

            // Every method here builds this same path, so all processes on the machine share one
            // list under the serialiser's temporary folder.
            string openProjectListFilePath = LadderSerialiser.TempFolderPath + "\\OpenProjectsList.txt";

            string projectFullPathName = reuseProjectName;

            profile.Name = openProjectListFilePath;

            bool result = false;

            userName = string.Empty;

            // Only the WNV4 variant keeps the list; otherwise the method returns false with an
            // empty userName.
            if (Default.IsWNV4)
            {
                if (File.Exists(openProjectListFilePath))
                {
                    profile.Read();
                }
                else
                {
                    // A missing file is created empty, and an OPENPROJECTS section is added only
                    // in memory, so the lookup below finds no entries and the result stays false;
                    // nothing is written back here.
                    File.Create(openProjectListFilePath).Close();
                    Section section = new Section("OPENPROJECTS");
                    profile.Sections.Add("OPENPROJECTS", section);
                }
                if (profile.Sections.ContainsKey("OPENPROJECTS") && !string.IsNullOrEmpty(reuseProjectName))
                {
                    // Both the normal executable and its Visual Studio hosting process (.vshost)
                    // are searched, because either one may have registered a project.
                    Process[] localWinOIProcesses = Process.GetProcessesByName("WINDOI-NV4");
                    Process[] localWinOIDebugProcesses = Process.GetProcessesByName("WINDOI-NV4.vshost");
                    foreach (Process proc in localWinOIProcesses) //Check the process project name equal new project name
                    {
                        int currentProcId = Process.GetCurrentProcess().Id;
                        if (profile.Sections["OPENPROJECTS"].KeyValueItem.ContainsKey(proc.Id.ToString()))
                        {
                            // The match is exact string equality on the stored path, and the
                            // current process is skipped, so a project this instance has open
                            // itself does not count as held by another instance.
                            if (profile.Sections["OPENPROJECTS"].KeyValueItem[proc.Id.ToString()] == projectFullPathName && proc.Id != currentProcId)
                            {

                                // The user name is looked up under the id of the process that
                                // holds the project. If "PROJECTUSERS" is absent, the
                                // indexer throws.
                                if (profile.Sections["PROJECTUSERS"].KeyValueItem.ContainsKey(proc.Id.ToString()))
                                {
                                    profile.Sections["PROJECTUSERS"].KeyValueItem.TryGetValue(proc.Id.ToString(), out userName);
                                }
                                result = true;
                                break;
                            }

                        }
                    }
                    // The hosting-process list is searched only if no normal process matched.
                    if (!result)
                    {
                        foreach (Process proc in localWinOIDebugProcesses)
                        {
                            int currentProcId = Process.GetCurrentProcess().Id;
                            if (profile.Sections["OPENPROJECTS"].KeyValueItem.ContainsKey(proc.Id.ToString()))
                            {
                                if (profile.Sections["OPENPROJECTS"].KeyValueItem[proc.Id.ToString()] == projectFullPathName && proc.Id != Process.GetCurrentProcess().Id)
                                {
                                    if (profile.Sections["PROJECTUSERS"].KeyValueItem.ContainsKey(proc.Id.ToString()))
                                    {
                                        profile.Sections["PROJECTUSERS"].KeyValueItem.TryGetValue(proc.Id.ToString(), out userName);
                                    }
                                    result = true;
                                    break;
                                }
                            }
                        }
                    }

                }
            }
            return result;
        }

        /// <summary>
        /// query recovery project list for WNV4 , only display closed project
        /// </summary>
        public void CheckRecoveryProjectOpenedForWNV4(ArrayList projectNames)
        {
            IniFile profile = new IniFile();
            string openProjectListFilePath = LadderSerialiser.TempFolderPath + "\\OpenProjectsList.txt";
            profile.Name = openProjectListFilePath;

            string projectFullPathName = Default.currentProjectSavePath;
            Section recoveryWinOiProject = null;
            Section openedWinOIProject = null;

            // Either section may be missing, and the matching step that needs it is then skipped
            // for every entry.
            profile.Read();
            if (profile.Sections.ContainsKey("OPENPROJECTS"))
            {
                openedWinOIProject = profile.Sections["OPENPROJECTS"];
            }
            if (profile.Sections.ContainsKey("RECOVERYPROJECTS"))
            {
                recoveryWinOiProject = profile.Sections["RECOVERYPROJECTS"];
            }

            // index advances only when the current entry is kept, because RemoveAt shifts the
            // following entries down into the same slot. For ["a.znv", "b.znv"] with a.znv open,
            // a.znv is removed at index 0 and b.znv is then tested at index 0.
            int index = 0;
            while (index < projectNames.Count)
            {
                bool bNeedDelete = true;
                if (null != openedWinOIProject)
                {
                    foreach (string token in openedWinOIProject.KeyValueItem.Values)
                    {
                        // Open projects are matched by file name only, so a project with the same
                        // name in a different folder also counts as open and is removed.
                        if (string.Equals(Path.GetFileName(token).ToString(), Path.GetFileName(projectNames[index].ToString())))
                        {
                            projectNames.RemoveAt(index);
                            bNeedDelete = false;
                            break;
                        }
                    }
                }

                if (bNeedDelete)
                {
                    // Recovery entries are compared as whole values against the bare file name of
                    // the candidate, not against its full path.
                    if ((null != recoveryWinOiProject) && recoveryWinOiProject.KeyValueItem.ContainsValue(Path.GetFileName(projectNames[index].ToString())))
                    {
                        projectNames.RemoveAt(index); 
                        bNeedDelete = false;
                    }
                }

                if (bNeedDelete)
                {
                    index++;
                }

            }
            // The profile is only read here, never written, so the shared file is left unchanged.
            profile.Dispose();
        }

        private void DeleteUnusedPairForProjectList(IniFile openProjectsListProfile, Process[] localWinOIProcesses, Process[] localWinOIDebugProcesses, string sectionKey)
        {
            // Stale keys are collected first and removed after the loop, so KeyValueItem is not
            // changed while its Keys are being enumerated.
            if (openProjectsListProfile.Sections.ContainsKey(sectionKey))
            {
                List<string> deleteKeysList = new List<string>();
                foreach (string key in openProjectsListProfile.Sections[sectionKey].KeyValueItem.Keys)
                {
                    // isExist stays true only when no running process, normal or hosting, has this
                    // key as its id, and such keys are removed.
                    bool isExist = true;
                    foreach (Process process in localWinOIProcesses)
                    {
                        if (string.Equals(process.Id.ToString(), key))
                        {
                            isExist = false;
                            break;
                        }
                    }

                    if (isExist)
                    {
                        foreach (Process process in localWinOIDebugProcesses)
                        {
                            if (string.Equals(process.Id.ToString(), key))
                            {
                                isExist = false;
                                break;
                            }
                        }
                    }

                    if (isExist)
                    {
                        deleteKeysList.Add(key);
                    }
                }

                foreach (string key in deleteKeysList)
                {
                    if (openProjectsListProfile.Sections[sectionKey].KeyValueItem.ContainsKey(key))
                    {
                        openProjectsListProfile.Sections[sectionKey].KeyValueItem.Remove(key);
                    }
                }
            }
            else
            {
                // A missing section is created empty so that UpdateOpenProjectList, which indexes
                // the section directly, finds it afterwards.
                Section section = new Section(sectionKey);
                openProjectsListProfile.Sections.Add(sectionKey, section);
            }
        }

        /// <summary>
        /// Opens the specified project file.
        /// </summary>
        /// <param name="strFileName">Name of the file.</param>
        /// <param name="isToRefeshQat">Indicates whether needs to refresh qat(limitations of old scr version)</param>
        public void JudgeOpenProject(string strFileName, bool isToRefeshQat = true)
        {
            bool bIsNeedToConvert = false;
            // The project has already been unpacked into the temporary folder; its name and
            // version are read from there, not from strFileName.
            string nv4ProjectFolderPath = Default.TemporaryFolderPath;
            //Obtain settings from db
            string projectExtension = ConfigurationDataBase.Default.ProjectData.QueryProjectdataFileExtn();
            string currentProjectName = Default.GetCorrectProjectName(nv4ProjectFolderPath);//According to project folder path and project handler
            //Get working project version 
            string versionOfCurrentProj = Default.ReadVersionForNV4(nv4ProjectFolderPath, currentProjectName);
            // These two serializer settings stay in force for the whole load or conversion and are
            // cleared at the end of the method.
            SerializationManager.Default.OpenProjectVersion = versionOfCurrentProj;
            SerializationManager.Default.IsConvertForHeadsize = true;
            //Retrieve database software version
            string softwareVersion = ConfigurationDataBase.Default.ProjectData.QuerySoftwareVersion();
            // The project file path joins the temporary folder, the project name and the extension
            // from the configuration database.
            string projFilePath = nv4ProjectFolderPath + Path.DirectorySeparatorChar + currentProjectName + "." + projectExtension;
            Default.OldProjectName = currentProjectName;
            // When this file is absent, neither check runs, so IsProjectOpenable keeps the value
            // it had before this call and no conversion is attempted.
            if (File.Exists(projFilePath))
            {
                CheckNotSupportedOITypeProject(nv4ProjectFolderPath, currentProjectName);
                if (Default.IsProjectOpenable)
                {
                    // ProcessAfterCompareVersion compares the project version with the software
                    // version; a true result sends the project through conversion instead of a
                    // plain load.
                    bIsNeedToConvert = Default.ProcessAfterCompareVersion(versionOfCurrentProj, softwareVersion);
                }
            }

            if (bIsNeedToConvert)
            {
                // The bar items and dock tabs are cleared before either path builds the new
                // project's UI.
                mainForm.wnvBar.Items.Clear();
                mainForm.wnvBar.DockTabControl.Tabs.Clear();
                MainController.Instance.DecompressWNV4ProjectAndConvert(strFileName, versionOfCurrentProj, nv4ProjectFolderPath, isToRefeshQat:isToRefeshQat);
                Default.IsProjectSaved = false;
            }
            else
            {
                // The save path is set before loading, so the load and any later open-list
                // registration see the file being opened.
                Default.CurrentProjectSavePath = strFileName;
                if (Default.IsProjectOpenable)
                {                    
                    mainForm.wnvBar.Items.Clear();
                    mainForm.wnvBar.DockTabControl.Tabs.Clear();                 
                    Default.IsProjectSaved = false;
                    // LoadProject's result decides the cleanup: a cancel clears the modify flags
                    // and closes the project, an invalid file shows an error and releases the
                    // path, and success leaves the project open.
                    switch(Default.LoadProject(mainForm, false, isToRefeshQat,true))
                    {
                        case OpenProjectResult.Canceled:
                            isNewProject = false;
                            ResetModifyFlags(false);
                            mainForm.CloseProject(CloseReason.UserClosing, true, false);                            
                            break;
                        case OpenProjectResult.Ivalid:                            
                            MessageBox.Show(mainForm,strFileName + "\n" + XMLResourceManager.Default.GetMLString("WNV_INVALIDPRJFILE_50"), XMLResourceManager.Default.GetMLString("WNV_RIBBON_OPEN_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            MainController.CloseProject(strFileName);
                            // Clearing the save path and then registering again records this
                            // process in the open list with an empty path, which releases the
                            // project for other instances.
                            Default.CurrentProjectSavePath = string.Empty;
                            Default.AddCurrentProcessAndProjectInOpenProjList();                            
                            break;
                        case OpenProjectResult.Success:
                            break;
                    }  
                }
                else
                {
                    // A project refused by CheckNotSupportedOITypeProject is closed and released
                    // in the same way as an invalid one.
                    MainController.CloseProject(strFileName);
                    Default.CurrentProjectSavePath = string.Empty;
                    Default.AddCurrentProcessAndProjectInOpenProjList();                                     
                }
            }
            //WNV version by default
            SerializationManager.Default.OpenProjectVersion = string.Empty; 
            SerializationManager.Default.IsConvertForHeadsize = false;
        }

        /// <summary>
        /// Check the version and get oi type, and check if it is an recent project under win oi.
        /// </summary>
        /// <param name="nv4ProjectFolderPath"></param>
        /// <param name="projectName"></param>
        private void CheckNotSupportedOITypeProject(string nv4ProjectFolderPath, string projectName)
        {
            // Openable is reset to true first, so the project is refused only when the OI type
            // check below rejects it; with an empty folder path or an unreadable type it stays
            // openable.
            Default.IsProjectOpenable = true;
            eOIType oitype = eOIType.E_INVALID_HG;
            string version = string.Empty;
            bool isWinOI = false;

            if (!string.IsNullOrEmpty(nv4ProjectFolderPath))
            {
                if (new ProjectSO().GetProjectOITypeAndVersion(nv4ProjectFolderPath, projectName, ref oitype, ref version, ref isWinOI))
                {
                    //Judge if is recent project under 
                    string typeString = string.Empty;
                    // The enum is mapped to its type name string, which is then looked up in the
                    // database list of OI types.
                    ConfigurationDataBase.Default.QueryOITypeStringFromEnum(oitype, ref typeString);
                    // A type is refused when any entry with that name has Item3 false; a name that
                    // is not in the list is allowed.
                    if (ConfigurationDataBase.Default.ProjectData.QueryAllOITypesNames().Any(t =>(t.Item1 == typeString) && (!t.Item3)))
                    {
                        Default.IsProjectOpenable = false;
                        MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_ZNV_FILE_NOT_SUPPORT_VERSION_50"), Path.GetFileName(Default.CurrentProjectFileName)), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                        Default.IsProjectOpenable = false;
                        Default.IsNeedToSaveAllScreenAgain = false;
                    }
                }
            }
        }

        /// <summary>
        /// Registers the current process in the shared list, all under its process id: the save
        /// path under OPENPROJECTS, the machine name under PROJECTUSERS and the backup file name
        /// under RECOVERYPROJECTS.
        /// </summary>
        public void AddCurrentProcessAndProjectInOpenProjList()
        {
            IniFile profile = new IniFile();
            string openProjectListFilePath = LadderSerialiser.TempFolderPath + "\\OpenProjectsList.txt";

            profile.Name = openProjectListFilePath;

            string projectPath = Default.CurrentProjectSavePath;

            if (Default.IsWNV4)
            {
                Process[] localWinOIProcesses = Process.GetProcessesByName("WINDOI-NV4");
                Process[] localWinOIDebugProcesses = Process.GetProcessesByName("WINDOI-NV4.vshost");
                List<string> openProjList = new List<string>();
                string newProcessId = Process.GetCurrentProcess().Id.ToString();
                if (File.Exists(openProjectListFilePath))
                {
                    profile.Read();
                    // Entries of processes that are no longer running are pruned from all three
                    // sections before the current entries are written, so ids of closed instances
                    // do not keep projects marked as open; each call also makes sure its section
                    // exists for the updates that follow.
                    DeleteUnusedPairForProjectList(profile, localWinOIProcesses, localWinOIDebugProcesses, "OPENPROJECTS");
                    DeleteUnusedPairForProjectList(profile, localWinOIProcesses, localWinOIDebugProcesses, "PROJECTUSERS");
                    DeleteUnusedPairForProjectList(profile, localWinOIProcesses, localWinOIDebugProcesses, "RECOVERYPROJECTS");
                    // An existing entry for this process id is replaced, so opening another
                    // project in the same instance moves its registration to the new path.
                    UpdateOpenProjectList(profile, "OPENPROJECTS", newProcessId, projectPath);
                    UpdateOpenProjectList(profile, "PROJECTUSERS", newProcessId, Environment.MachineName);
                    UpdateOpenProjectList(profile, "RECOVERYPROJECTS", newProcessId, MainController.Instance.BackupFileName);
                }
                else
                {
                    // For a new file, the recovery value starts as an empty string rather than the
                    // backup file name.
                    Section section = new Section("OPENPROJECTS");
                    profile.Sections.Add("OPENPROJECTS", section);
                    profile.Sections["OPENPROJECTS"].KeyValueItem.Add(newProcessId, projectPath);

                    section = new Section("PROJECTUSERS");
                    profile.Sections.Add("PROJECTUSERS", section);
                    profile.Sections["PROJECTUSERS"].KeyValueItem.Add(newProcessId, Environment.MachineName);

                    section = new Section("RECOVERYPROJECTS");
                    profile.Sections.Add("RECOVERYPROJECTS", section);
                    profile.Sections["RECOVERYPROJECTS"].KeyValueItem.Add(newProcessId, string.Empty);

                    // The empty file is created so the path exists, and the three in-memory
                    // sections are saved by Write below.
                    File.Create(openProjectListFilePath).Close();
                }
                // Write is the only place in these methods where the list is saved; the readers
                // above never persist their changes.
                profile.Write();
                profile.Dispose();
            }
        }

        /// <summary>
        /// Adds a key to a section or overwrites it; the section must already exist because the
        /// indexer is used without a check, which is why DeleteUnusedPairForProjectList creates
        /// missing sections first.
        /// </summary>
        private void UpdateOpenProjectList(IniFile openProjectsListProfile, string sectionKey, string key, string value)
        {
            if (!openProjectsListProfile.Sections[sectionKey].KeyValueItem.ContainsKey(key))
            {
                openProjectsListProfile.Sections[sectionKey].KeyValueItem.Add(key, value);
            }
            else //delete old pair and add new pair for compilization.
            {
                openProjectsListProfile.Sections[sectionKey].KeyValueItem.Remove(key);
                openProjectsListProfile.Sections[sectionKey].KeyValueItem.Add(key, value);
            }
        }
        #endregion Project Save
            /// <summary>
            /// display text of language for undo/redo
            /// </summary>
            /// <param name="component">current undo or redo item</param>
        public void DisplayTextForUndoRedo(IComponent component)
        {
            // Each case that uses partLabelCDC replaces this instance with the component's own
            // data object.
            PartLabelCDC partLabelCDC = new PartLabelCDC();
            // Only text that comes from the message browser is refreshed: each checked flag causes
            // the label to be looked up again by its stored text ID, and component types not
            // listed are left untouched.
            switch (component.ComponentType)
            {
                case ".ShapeComponent":
                case "PILOTLAMP":
                case "BITBUTTON":
                case "KEYBUTTON":
                case "WORDBUTTON":
                case "GOTOSCREENBUTTON":
                case "PRINTBUTTON":
                case "MULTIBUTTON":
                case "MULTISTATELAMP":
                    // Each text ID is passed minus one, so an ON text ID of 5 reads index 4 of the
                    // display text group.
                    partLabelCDC = (PartLabelCDC)((ShapeComponent)component).partDataCDC;
                    if (partLabelCDC.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        (((ShapeComponent)component).partDataCDC as WindOINV3.CDC.PartLabelCDC).OFFLabel = MessageBrowserCDC.GetMessageString(MessageBrowserCDC.DisplayTextGroupIndex,
                           (int)(((ShapeComponent)component).partDataCDC as WindOINV3.CDC.PartLabelCDC).OFFTextID - 1);
                        (((ShapeComponent)component).partDataCDC as WindOINV3.CDC.PartLabelCDC).ONLabel = MessageBrowserCDC.GetMessageString(MessageBrowserCDC.DisplayTextGroupIndex, (int)(((ShapeComponent)component).partDataCDC as WindOINV3.CDC.PartLabelCDC).ONTextID - 1);
                    }
                    break;
                // Numeric input and numeric display refresh only their unit text, and only when a
                // unit is shown.
                case "NUMERICALINPUT":
                    partLabelCDC = ((WindOINV3.CDC.NumericalInputCDC)((ShapeComponent)component).partDataCDC);
                    if (partLabelCDC.WithUnit == eCheckState.E_CHECKED)
                    {
                        (partLabelCDC as WindOINV3.CDC.NumericalInputCDC).TextMessage = MessageBrowserCDC.GetMessageString(MessageBrowserCDC.DisplayTextGroupIndex,
                            (int)(partLabelCDC as WindOINV3.CDC.NumericalInputCDC).UnitTextID - 1);
                    }
                    break;
                case "NUMERICALDISPLAY":
                    partLabelCDC = ((WindOINV3.Common.CDC.DataDisplayCDC.NumericDisplayCDC)((ShapeComponent)component).partDataCDC);
                    if (partLabelCDC.WithUnit == eCheckState.E_CHECKED)
                    {
                        (partLabelCDC as WindOINV3.Common.CDC.DataDisplayCDC.NumericDisplayCDC).TextMessage = MessageBrowserCDC.GetMessageString(MessageBrowserCDC.DisplayTextGroupIndex,
                            (int)(partLabelCDC as WindOINV3.Common.CDC.DataDisplayCDC.NumericDisplayCDC).UnitTextID - 1);
                    }
                    break;
                case "MESSAGEDISPLAY":
                    partLabelCDC = ((WindOINV3.Common.CDC.DataDisplayCDC.MessageDisplayCDC)((ShapeComponent)component).partDataCDC);
                    if (partLabelCDC.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        (partLabelCDC as WindOINV3.Common.CDC.DataDisplayCDC
                            .MessageDisplayCDC).TextMessage = MessageBrowserCDC.GetMessageString(MessageBrowserCDC.DisplayTextGroupIndex, (partLabelCDC as WindOINV3.Common.CDC.DataDisplayCDC.MessageDisplayCDC).TextID - 1);
                    }
                    break;
                case "MESSAGESWITCHINGDISPLAY":
                    partLabelCDC = ((WindOINV3.Common.CDC.DataDisplayCDC.MessageSwitchingDisplayCDC)((ShapeComponent)component).partDataCDC);
                    if (partLabelCDC.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        // Only the first entry of the message list feeds the labels; with a null
                        // or empty list the labels are left as they are.
                        int pos;
                        if ((partLabelCDC as WindOINV3.Common.CDC.DataDisplayCDC.MessageSwitchingDisplayCDC).messagelist != null && (partLabelCDC as WindOINV3.Common.CDC.DataDisplayCDC.MessageSwitchingDisplayCDC).messagelist.Count > 0)
                        {
                            pos = (partLabelCDC as WindOINV3.Common.CDC.DataDisplayCDC.MessageSwitchingDisplayCDC).messagelist[0].textID;
                            (partLabelCDC as WindOINV3.Common.CDC.DataDisplayCDC.MessageSwitchingDisplayCDC).DisplayMessage = MessageBrowserCDC.GetMessageString(MessageBrowserCDC.DisplayTextGroupIndex, pos - 1);
                            partLabelCDC.OFFLabel = MessageBrowserCDC.GetMessageString(MessageBrowserCDC.DisplayTextGroupIndex, pos - 1);
                        }
                    }
                    else
                    {
                        // Without the text browser, the first entry's literal message becomes the
                        // OFF label.
                        if (((partLabelCDC as WindOINV3.Common.CDC.DataDisplayCDC.MessageSwitchingDisplayCDC).messagelist != null) && ((partLabelCDC as WindOINV3.Common.CDC.DataDisplayCDC.MessageSwitchingDisplayCDC).messagelist.Count > 0))
                        {
                            string dispTxt = (partLabelCDC as WindOINV3.Common.CDC.DataDisplayCDC.MessageSwitchingDisplayCDC).messagelist[0].message;
                            partLabelCDC.OFFLabel = dispTxt;
                        }
                    }
                    break;
                case "GROUP":
                    // Groups recurse into their members, so nested groups are refreshed at every
                    // depth.
                    foreach (WindOINV3.Common.IComponent subGroupPartObj in ((GroupComponent)component).ComponentList)
                    {
                        DisplayTextForUndoRedo(subGroupPartObj);
                    }
                    break;
                // The X and Y axis titles have separate text-browser flags and are refreshed
                // independently.
                case "BARCHART":
                    partLabelCDC = ((WindOINV3.CDC.BarChartCDC)((ShapeComponent)component).partDataCDC);
                    if (partLabelCDC.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        (partLabelCDC as BarChartCDC).AxisData.XScalePageStr.Text = MessageBrowserCDC.GetMessageString(MessageBrowserCDC.DisplayTextGroupIndex, (partLabelCDC as BarChartCDC).AxisData.XScalePageStr.TextID - 1);
                    }
                    if (partLabelCDC.YUseTextBrowser == eCheckState.E_CHECKED)
                    {
                        (partLabelCDC as BarChartCDC).AxisData.YScalePageStr.Text = MessageBrowserCDC.GetMessageString(MessageBrowserCDC.DisplayTextGroupIndex, (partLabelCDC as BarChartCDC).AxisData.YScalePageStr.TextID - 1);
                    }
                    break;
                case "LINECHART":
                    partLabelCDC = ((WindOINV3.Common.CDC.LineChartCDC)((ShapeComponent)component).partDataCDC);
                    // The X axis title needs both the text-manager flag and the show-label flag;
                    // each Y scale is checked the same way, with the two flags tested in the other
                    // order.
                    if ((partLabelCDC as WindOINV3.Common.CDC.LineChartCDC).AxisData.XAxisData.XScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED)
                    {
                        if ((partLabelCDC as WindOINV3.Common.CDC.LineChartCDC).AxisData.XAxisData.XScalePageStr.ShowLableCheck == eCheckState.E_CHECKED)
                        {
                            (partLabelCDC as WindOINV3.Common.CDC.LineChartCDC).AxisData.XAxisData.XScalePageStr.Text = MessageBrowserCDC.GetMessageString(MessageBrowserCDC.DisplayTextGroupIndex, (partLabelCDC as WindOINV3.Common.CDC.LineChartCDC).AxisData.XAxisData.XScalePageStr.TextID - 1);
                        }
                    }
                    foreach (var yScaleData in (partLabelCDC as WindOINV3.Common.CDC.LineChartCDC).AxisData.YAxisData.LstYScaleData)
                    {
                        if (yScaleData.YScalePageStr.ShowLableCheck == eCheckState.E_CHECKED)
                        {
                            if (yScaleData.YScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED)
                            {
                                yScaleData.YScalePageStr.Text = MessageBrowserCDC.GetMessageString(Default.MessageBrowserCDC.DisplayTextGroupIndex, yScaleData.YScalePageStr.TextID - 1);
                            }
                        }
                    }
                    break;
                case "TEXTCOMPONENT":
                    if (((TextComponent)component).TextCDC.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        ((TextComponent)component).TextCDC.Text = Default.MessageBrowserCDC.GetMessageString(MessageBrowserCDC.DisplayTextGroupIndex, (int)((TextComponent)component).TextCDC.TextID - 1);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns Big when the configuration database has no endian entry for the protocol;
        /// otherwise only the first entry, trimmed, is converted by Helper together with
        /// isInnerDevice.
        /// </summary>
        public WindOINV3.CDC.eStorageMethodOfNumericData GetStorageMethodOfNumericData(string protocol, bool isInnerDevice)
        {
            eStorageMethodOfNumericData retVal = eStorageMethodOfNumericData.Big;
            string[] driverEndianResult = ConfigurationDataBase.Default.OItypeData.QueryDriverEndianString(protocol);
            if (driverEndianResult.Length == 0)
            {
                return retVal;
            }

            retVal = WindOINV3.CDC.Helper.GetStorageMethodOfNumericData(driverEndianResult[0].Trim(), isInnerDevice);

            return retVal;
        }        
        /// <summary>
        /// Determines whether the specified file is downloaded CSV file.
        /// </summary>
        /// <param name="fileName">Name of the root file.</param>
        /// <param name="recipeCSVFileNameList">List of recipe names.</param>
        /// <returns>
        ///   <c>true</c> if the specified file is downloaded CSV file; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsDownloadF2f(string fileName, List<string> recipeCSVFileNameList)
        {
            // An empty list always yields false; otherwise the folder and extension are dropped
            // and List.Contains compares case-sensitively, so "D:\out\Recipe1.csv" matches
            // "Recipe1" but not "recipe1".
            bool retVal = false;
            if (recipeCSVFileNameList.Count == 0)
            {
                retVal = false;
            }
            else
            {
                string fileNameOnly = Path.GetFileNameWithoutExtension(fileName);
                retVal = (recipeCSVFileNameList.Contains(fileNameOnly));
            }
            return retVal;
        }

        public void ShowHideNode(NodeCollection nodes, string nodeText, bool availableFlag)
        {
            // Only the first node with matching text in this collection is changed; child nodes
            // are not searched.
            foreach (Node deletedNode in nodes) 
            {
                if (deletedNode.Text == nodeText)
                {
                    deletedNode.Visible = availableFlag;
                    break;
                }
            }
        }

        /// <summary>
        /// Determines whether we will show player warning for video input when run plr.
        /// </summary>
        /// <returns></returns>
        public bool IsSizeWarningByVideoInput(WindOINV3.CDC.VideoDisplayCDC cdc)
        {
            bool isShowWarning = false;
            string iniContent = ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "DontShowVideoDisplaySizeWarning", "0");
            // No warning is shown when the stored preference is anything other than "0"; it
            // applies only to looping video input when the current OI type reports
            // IsDualChannelAndAVIMovie.
            if (cdc != null && iniContent == "0" && CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie() && (cdc.PlayMode == PlayMode.Loop) 
                && cdc.DisplayInput == DisplayInput.VIDEO_INPUT)
            {
                // Bounds include both end points, so ptStart.X 0 and ptEnd.X 359 give a width of
                // 360, which is below 368 and triggers the warning.
                int boundWidth = cdc.ptEnd.X - cdc.ptStart.X + 1;
                int boundHeight = cdc.ptEnd.Y - cdc.ptStart.Y + 1;
                // Any other video input leaves the result false.
                if (Default.MultimediaCDC.VInput == VideoInput.NTSC)
                {                    
                    isShowWarning = boundWidth < 368 || boundHeight < 240;
                }
                else if (Default.MultimediaCDC.VInput == VideoInput.PAL)
                {
                    isShowWarning = boundWidth < 368 || boundHeight < 288;
                }
            }

            return isShowWarning;
        }        

        public void SetCommunicationInfo(CommunicationCDC cdc)
        {
            // The first argument is true unless the OI type is Linux series and the device manager
            // reports the project as open; the saved port name is passed along as well.
            cdc.m_sPortName = Helper.GetCommunicationPortName(!CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() || DeviceCommunicationManager.Default.isProjectClosed ? 
                true : false, ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Port Name", string.Empty));
            cdc.m_byPortType = Helper.GetCommunicationPortType(cdc.m_sPortName);
            cdc.m_sProjectName = Default.ProjectName;

            string communicateWithStr = ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Communicate With", "0");
            // Any stored value other than "0" selects MULTI_VARIABLE.
            cdc.m_eMultiDrop = (communicateWithStr.Equals("0")) ? CDC.e_MultiDrop.e_SingleDrop : CDC.e_MultiDrop.MULTI_VARIABLE;
        }

        public Stream ExtractZNVDataFromZNX(string projectName)
        {
            // The download file is opened read-only and closed when the using block ends.
            using (BinaryReaderEx br = new BinaryReaderEx(new System.IO.FileStream(projectName, System.IO.FileMode.Open, FileAccess.Read)))
            {
                //Skip the fixed header part(28bytes). Currently the downloading zip file only has three parts, two mime files and an OS_package file.
                //The first part is mimedesktop file. The second part is mimemain file. For this two parts, we will assume that the length is not changed.
                int sectionLength = 28;

                //Then goto the third part, which is the os_update.tar.xz.
                int fileNameLength = 20 + Helper.Get4nAlignedTextLength("os_update.tar.xz", null);
                int fileLengthLength = 4;
                // The third part's entry begins after the 28-byte header; its name field takes 20
                // bytes plus the aligned length of the name, and 4 more bytes are skipped, so with
                // an aligned name length of L the reader seeks to 52 + L.
                int dataOffset = sectionLength + fileNameLength + fileLengthLength;
                // After this seek, the next two Int32 values are the package offset, stored
                // relative to the end of the 28-byte header, and its length; a stored offset of
                // 100 puts the package at byte 128.
                br.Seek(dataOffset);//Jump to the file's data offset

                //Get the data offset and length.
                int dataStartPosition = br.ReadInt32() + sectionLength;
                //When get the length of the package, we have to handle the same situation that the length is only got once to prevent read twice automatically.
                int lengthOfPackage = br.ReadInt32();

                //Seek to the offset and read data by length.
                br.Seek(dataStartPosition);
                // The package bytes are copied into a memory stream before the file is closed, so
                // the returned stream does not depend on the file.
                return new MemoryStream(br.ReadBytes(lengthOfPackage));
            }
        }

        public bool IsZNVFile(string path)
        {
            // The extension check ignores case, so "proj.znv" counts; only the end of the path is
            // examined, not whether the file exists.
            return path.EndsWith(".ZNV", true, CultureInfo.CurrentCulture);            
        }

        public bool IsZNXFile(string path)
        {
            return path.EndsWith(".ZNX", true, CultureInfo.CurrentCulture);
        }

        public string MakeDefaultProtocolFilePath(string protocolName)
        {
            string defaultProtocolFilePath = string.Empty;
            // Returns an empty string when the temporary folder does not exist.
            if (Directory.Exists(Default.TemporaryFolderPath))
            {
                // The protocol root is two levels above the temporary folder, so C:\A\B\Temp gives
                // C:\A.
                string rootFolderPath = Directory.GetParent(Default.TemporaryFolderPath).Parent.FullName;
                // Quotes are stripped from the database path, and "UserComm" is appended with no
                // separator in between, so the database value supplies any separator itself before
                // the protocol name and the .usr extension are added.
                string protocolFileRoot = rootFolderPath + Path.DirectorySeparatorChar +
                    ConfigurationDataBase.Default.ProjectData.QueryUserCommunicationDirectoryPath().Replace("\"", string.Empty) + "UserComm"
            + Path.DirectorySeparatorChar + protocolName + ".usr";
                defaultProtocolFilePath = protocolFileRoot;
            }
            return defaultProtocolFilePath;
        }

        /// <summary>
        /// Refresh WNVManager.ProtocolList from display and engineering mode screen dialog.
        /// If it does not exist in the list yet, it is added.
        /// </summary>
        /// <param name="protocolCDC"></param>
        public void SaveWNVManagerProtocolList(ProtocolCDC protocolCDC)
        {
            // Protocols are matched by exact, case-sensitive name; the first match is replaced
            // with the given object, and otherwise the object is appended.
            int index = Default.ProtocolList.FindIndex(p => p.ProtocolName == protocolCDC.ProtocolName);
            if (index >= 0)
            {
                Default.ProtocolList[index] = protocolCDC;
            }
            else
            {
                Default.ProtocolList.Add(protocolCDC);
            }
        }

        public bool IsVariableDeviceSelected(CommandSettingCDC commandSettingCDC)
        {
            bool isVariableDeviceSelected = false;
            int flagNumber = commandSettingCDC.arrDataSettingCDC.Count();
            for (int i = 0; i < flagNumber; i++)
            {
                DataSettingBaseCDC dataSettingBaseCDC = commandSettingCDC.arrDataSettingCDC[i];
                // The loop stops at the first variable-device setting whose CheckVariable is
                // checked; false means no variable-device setting is present or none of them is
                // checked.
                if (eDataSettingType.E_DATA_SETTING_TYPE_VARIABLE_DEVICE == dataSettingBaseCDC.DataSettingType)
                {
                    DataSettingVariableDeviceCDC cdc = new DataSettingVariableDeviceCDC(dataSettingBaseCDC as DataSettingVariableDeviceCDC);
                    if (eCheckState.E_CHECKED == cdc.CheckVariable)
                    {
                        isVariableDeviceSelected = true;
                        break;
                    }
                }
            }
            return isVariableDeviceSelected;
        }
        
    }
}
