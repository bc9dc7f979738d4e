/*
 * Manages the names, loading and cleanup of part libraries, where each library is a folder holding
 * a screen data file and companion files. The init methods scan the custom and sample library
 * folders, judge each folder's screen file version and leave out those that do not match the
 * running software. The load methods read a library's companion files and screen into the shared
 * library screen, and fill usedTextIDLst. The delete methods release the pictures, texts and
 * scripts a component uses before it is taken off that screen. AddTextMessageToLibrary copies
 * texts from the project into the library under new free IDs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using Enums = WindOINV3.Common.Enums;

namespace WindOINV3.Windows
{
    internal partial class PartLibraryManager : IDisposable
    {
        #region VersionControl

        /// <summary>
        /// Finds the first file in libPath whose extension matches the screen data extension,
        /// ignoring case, and compares its embedded version with the running software's version.
        /// nvVersionInLibFormat must be set first, which both init methods do. An empty folder
        /// returns IsInvalid with an empty name and skips the comparison. When the library is newer
        /// (IsBigger), the name is cleared so callers build a path to the folder itself, which
        /// File.Exists rejects.
        /// </summary>
        private Enums.WNVManagerConstants.VersionCompareResult GetAndJudgeLibO2FFileVersionByLibPath(
            string libPath,
            out String resultName)
        {
            resultName = string.Empty;
            var compareResult = Enums.WNVManagerConstants.VersionCompareResult.IsInvalid;
            DirectoryInfo libDir = new DirectoryInfo(libPath);
            FileInfo[] files = libDir.GetFiles();
            if (files.Length > 0)
            {
                foreach (var file in files)
                {
                    if ("." + ConfigurationDataBase.Default.ProjectData.QueryScreendataFileExtn().ToLower() == file.Extension.ToLower())
                    {
                        resultName = file.Name;
                        break;
                    }
                }
                int fileVersion = 0; int nV4Version = 0;
                // Only names longer than 12 characters are parsed; shorter or unmatched names
                // compare with both versions left at 0. For a longer name, characters 8 to 11 are
                // read as the library version, so a name with "0120" there gives 120.
                if (resultName.Length > 12) //Version string!
                {
                    fileVersion = int.Parse(resultName.Substring(8, 4));
                    nV4Version = int.Parse(nvVersionInLibFormat.Substring(0, 4));
                }
                compareResult = Helper.CompareVersionBetweenLibAndNV(fileVersion, nV4Version);
                if (compareResult == Enums.WNVManagerConstants.VersionCompareResult.IsBigger)
                {
                    resultName = string.Empty;
                }
            }
            return compareResult;
        }

        /// <summary>
        /// Deletes every screen data file in libPath, matched by extension without regard to case.
        /// The try spans the loop, so the first failure is logged and the remaining files stay in
        /// place.
        /// </summary>
        private void DeleteO2FFileByLibPath(string libPath)
        {
            try
            {
                DirectoryInfo libDir = new DirectoryInfo(libPath);
                FileInfo[] files = libDir.GetFiles();
                if (files.Length > 0)
                {
                    foreach (var file in files)
                    {
                        if ("." + ConfigurationDataBase.Default.ProjectData.QueryScreendataFileExtn().ToLower() == file.Extension.ToLower())
                        {
                            File.Delete(file.FullName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
            
        }
        /// <summary>
        /// Copies the named library into a new GUID-named folder under the system temp path and
        /// loads it from there, leaving the original folder untouched. Before the copy, the temp
        /// folder from the previous read-only load is deleted, so only one copy exists at a time.
        /// If the library folder does not exist, nothing is loaded or deleted and true is returned.
        /// success becomes false only when the screen serializer reports a failure.
        /// </summary>
        private Boolean LoadLibForReadOnlyMode(string libName)
        {
            Boolean success = true;
            string tempPath = Path.GetTempPath();
            String readOnlyGUID = Guid.NewGuid().ToString();
            String temporyFolder = tempPath + readOnlyGUID + Path.DirectorySeparatorChar + libName;
            string selPath = partLibraryPath + Path.DirectorySeparatorChar + libName;
            if (Directory.Exists(selPath))
            {
                if (temporyFolderForReadOnly != null)
                {
                    if (Directory.Exists(temporyFolderForReadOnly))
                    {
                        Directory.Delete(temporyFolderForReadOnly, true);
                    }
                }
                // The new folder is remembered before it is filled, so the next call can remove
                // it.
                temporyFolderForReadOnly = temporyFolder;
                Directory.CreateDirectory(temporyFolder);
                Helper.CopyFullPathToDest(selPath, temporyFolder);
                ScreenPropertyComponent anyScreen = new ScreenPropertyComponent();
                String fileName = string.Empty;
                var versionResult = GetAndJudgeLibO2FFileVersionByLibPath(temporyFolder, out fileName);
                anyScreen.FilePath = temporyFolder + Path.DirectorySeparatorChar + fileName;
                anyScreen.Type = "Base Screen";

                // The companion files are read from the copy before the screen is loaded. This
                // call gets a trailing separator, while the other two get the bare folder path.
                LoadCustomLibraryM2F_ByPathAndName(temporyFolder + Path.DirectorySeparatorChar, libName);
                LoadCustomLibraryS2F_ByPath(temporyFolder);
                LoadCustomLibraryB2F_ByPathAndName(temporyFolder, libName);

                // With no screen file, or a newer one whose name was cleared, an empty screen
                // titled with the library name is shown.
                if (File.Exists(anyScreen.FilePath))
                {
                    anyScreen = new BaseScreenSerializer(anyScreen, false) { IsPartLibrary = true }.LoadScreen(ref success);
                }
                else
                {
                    anyScreen.Title = libName;
                }
                // The text IDs are gathered again from all components, replacing the previous
                // library's list; AddTextMessageToLibrary later allocates new IDs against this
                // list.
                usedTextIDLst = new List<int>();
                foreach (var comp in anyScreen.ComponentList)
                {
                    usedTextIDLst = WNVScreenEntityManager.Default.GetUsingTextID(comp, usedTextIDLst);
                }
                customLibraryScreen.DrawObject.SetComponent(anyScreen);
                CustomLibScreen.DrawObject.Update(anyScreen.ComponentList);
                // Object names are applied after SetComponent, because they are read into the draw
                // object that now holds the loaded components.
                LoadCustomLibraryObjNameFile_ByPathAndScreen(temporyFolder, customLibraryScreen.DrawObject);
                customLibraryScreen.DrawObject.SelectedComponents.Clear();
            }
            return success;
        }

        /// <summary>
        /// Loads a library straight from its folder under libraryPath into the shared library
        /// screen. The steps match LoadLibForReadOnlyMode, with no temp copy. In the sample state,
        /// libName is a display name and is mapped to its folder name first, while the original
        /// display name titles an empty screen.
        /// </summary>
        private Boolean LoadLibFromLibraryFolder(string libName, String libraryPath)
        {
            String iconLabName = libName;
            if(CurrentLibState == PartLibState.SAMPLE)
            {
                libName = SampleFileName(libName);
            }
            Boolean success = true;
            ScreenPropertyComponent anyScreen = new ScreenPropertyComponent();
            string selPath = libraryPath + Path.DirectorySeparatorChar + libName;
            String fileName = string.Empty;
            var versionResult = GetAndJudgeLibO2FFileVersionByLibPath(selPath, out fileName);
            anyScreen.FilePath = selPath + Path.DirectorySeparatorChar + fileName;
            anyScreen.Type = "Base Screen";

            LoadCustomLibraryM2F(libName, libraryPath);
            LoadCustomLibraryS2F(libName, libraryPath);
            LoadCustomLibraryB2F(libName, libraryPath);

            if (File.Exists(anyScreen.FilePath))
            {
                anyScreen = new BaseScreenSerializer(anyScreen, false) { IsPartLibrary = true }.LoadScreen(ref success);
            }
            else
            {
                anyScreen.Title = iconLabName;
            }
            usedTextIDLst = new List<int>();
            foreach (var comp in anyScreen.ComponentList)
            {
                usedTextIDLst = WNVScreenEntityManager.Default.GetUsingTextID(comp, usedTextIDLst);
            }
            // GetUsingTextID adds IDs for each component in turn, so an ID used by several
            // components appears more than once until it is deduplicated here.
            usedTextIDLst = usedTextIDLst.Distinct().ToList();

            customLibraryScreen.DrawObject.SetComponent(anyScreen);
            CustomLibScreen.DrawObject.Update(anyScreen.ComponentList);
            LoadCustomLibraryObjNameFile(libName, customLibraryScreen.DrawObject, libraryPath);
            customLibraryScreen.DrawObject.SelectedComponents.Clear();
            return success;
        }

        #endregion

        #region Init & UnInit
        /// <summary>
        /// Builds customLibNameList from the subfolders of the "Library" folder in the ladder temp
        /// folder. On first run it creates that folder and the default library folder inside it. A
        /// folder whose version is not IsSame is added once to the global DisableLibraryList and
        /// then left out of the list. Any failure is logged, and customLibNameList keeps whatever
        /// it held if the failure comes before it is reassigned.
        /// </summary>
        private void InitCustomPartLibName()
        {
            try
            {
                partLibraryPath = WindLDR.Serialization.LadderSerialiser.TempFolderPath + Path.DirectorySeparatorChar + "Library";

                nvVersionInLibFormat = Helper.GetCurrentNV4VersionString(
                    ConfigurationDataBase.Default.ProjectData.QuerySoftwareVersion());
                if (!Directory.Exists(partLibraryPath))
                {
                    Directory.CreateDirectory(partLibraryPath);
                    Directory.CreateDirectory(partLibraryPath + Path.DirectorySeparatorChar + PartLibraryConstants.PART_LIB_DFAULT_NAME);
                }

                DirectoryInfo partLibInfo = new DirectoryInfo(partLibraryPath);
                if (partLibInfo != null)
                {
                    DirectoryInfo[] libDIRInfo = partLibInfo.GetDirectories();
                    customLibNameList = new List<string>();
                    String fileName = string.Empty;
                    foreach (var libInfo in libDIRInfo)
                    {
                        // Only IsSame keeps a library, so newer, older and invalid versions are
                        // all disabled.
                        if (GetAndJudgeLibO2FFileVersionByLibPath(libInfo.FullName, out fileName)
                            != Enums.WNVManagerConstants.VersionCompareResult.IsSame)
                        {
                            if (WindLDR.Globals.Functions.GlobalFunctions.DisableLibraryList == null)
                            {
                                WindLDR.Globals.Functions.GlobalFunctions.DisableLibraryList = new List<string>();
                            }
                            if (!WindLDR.Globals.Functions.GlobalFunctions.DisableLibraryList.Contains(libInfo.Name))
                            {
                                WindLDR.Globals.Functions.GlobalFunctions.DisableLibraryList.Add(libInfo.Name);
                            }
                        }
                        customLibNameList.Add(libInfo.Name);
                    }
                }
                // Removal runs over the whole global list, so names disabled by earlier calls are
                // also left out. The remaining names are then sorted by ordinal-independent
                // default string order.
                if (WindLDR.Globals.Functions.GlobalFunctions.DisableLibraryList != null
                    && WindLDR.Globals.Functions.GlobalFunctions.DisableLibraryList.Count > 0)
                {
                    foreach (var disableLibName in WindLDR.Globals.Functions.GlobalFunctions.DisableLibraryList)
                    {
                        customLibNameList.Remove(disableLibName);
                    }
                }
                customLibNameList.Sort();
            }
            catch (Exception Ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(Ex.Message, Ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Builds sampleLibNameList from the subfolders of the "Sample" folder, storing display
        /// names rather than folder names. Unlike the custom case, the folder is not created, so a
        /// missing folder throws on GetDirectories and is only logged. Folders whose version is not
        /// IsSame are added to the global DisableSampleLibraryList and removed after the scan.
        /// </summary>
        private void InitSamplePartLibName()
        {
            try
            {
                sampleLibraryPath = WindLDR.Serialization.LadderSerialiser.TempFolderPath + Path.DirectorySeparatorChar + "Sample";
                nvVersionInLibFormat = Helper.GetCurrentNV4VersionString(ConfigurationDataBase.Default.ProjectData.QuerySoftwareVersion());
                DirectoryInfo partLibInfo = new DirectoryInfo(sampleLibraryPath);
                if (partLibInfo != null)
                {
                    DirectoryInfo[] libDIRInfo = partLibInfo.GetDirectories();
                    sampleLibNameList = new List<string>();
                    String fileName = string.Empty;
                    foreach (var libInfo in libDIRInfo)
                    {
                        if (GetAndJudgeLibO2FFileVersionByLibPath(libInfo.FullName, out fileName)
                            != Enums.WNVManagerConstants.VersionCompareResult.IsSame)
                        {
                            if (WindLDR.Globals.Functions.GlobalFunctions.DisableSampleLibraryList == null)
                            {
                                WindLDR.Globals.Functions.GlobalFunctions.DisableSampleLibraryList = new List<string>();
                            }
                            if (!WindLDR.Globals.Functions.GlobalFunctions.DisableSampleLibraryList.Contains(libInfo.Name))
                            {
                                WindLDR.Globals.Functions.GlobalFunctions.DisableSampleLibraryList.Add(libInfo.Name);
                            }
                        }
                        // AddLibToSamplePartLib adds only the three known sample folders, so any
                        // other subfolder is silently skipped.
                        AddLibToSamplePartLib(libInfo.Name, sampleLibNameList);
                    }
                    // Moving the QR code entry to the end keeps it last, whatever order the
                    // folders were listed in.
                    if (sampleLibNameList.Exists(s => s == PartLibraryConstants.PART_LIB_SAMPLE_QRCODE_DISPLAY))
                    {
                        sampleLibNameList.Remove(PartLibraryConstants.PART_LIB_SAMPLE_QRCODE_DISPLAY);
                        sampleLibNameList.Add(PartLibraryConstants.PART_LIB_SAMPLE_QRCODE_DISPLAY);
                    }
                }
                if (WindLDR.Globals.Functions.GlobalFunctions.DisableSampleLibraryList != null
                    && WindLDR.Globals.Functions.GlobalFunctions.DisableSampleLibraryList.Count > 0)
                {
                    foreach (var disableLibName in WindLDR.Globals.Functions.GlobalFunctions.DisableSampleLibraryList)
                    {
                        // Disabled entries are folder names, so they go through the same mapping
                        // to remove the matching display name.
                        RemoveLibFromSamplePartLib(disableLibName, sampleLibNameList);
                    }
                }
            }
            catch (Exception Ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(Ex.Message, Ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Maps the first three entries of SAMPLE_LIBRARY_LIST to the selector switch, slider
        /// switch and QR code display names and adds the match to the list. Any other name adds
        /// nothing.
        /// </summary>
        private void AddLibToSamplePartLib(string libName, List<string> sampleLibNameList)
        {
            if(libName == PartLibraryConstants.SAMPLE_LIBRARY_LIST[0])
            {
                String iconDisplayName = PartLibraryConstants.PART_LIB_SAMPLE_SELECTOR_SWITCH;
                sampleLibNameList.Add(iconDisplayName);
            }
            else if(libName == PartLibraryConstants.SAMPLE_LIBRARY_LIST[1])
            {
                String iconDisplayName = PartLibraryConstants.PART_LIB_SAMPLE_SLIDER_SWITCH;
                sampleLibNameList.Add(iconDisplayName);
            }
            else if(libName == PartLibraryConstants.SAMPLE_LIBRARY_LIST[2])
            {
                String iconDisplayName = PartLibraryConstants.PART_LIB_SAMPLE_QRCODE_DISPLAY;
                sampleLibNameList.Add(iconDisplayName);
            }
        }

        /// <summary>
        /// Mirrors AddLibToSamplePartLib with the same mapping. It removes the display name, and a
        /// name with no mapping or no entry leaves the list unchanged.
        /// </summary>
        private void RemoveLibFromSamplePartLib(string libName, List<string> sampleLibNameList)
        {
            if (libName == PartLibraryConstants.SAMPLE_LIBRARY_LIST[0])
            {
                String iconDisplayName = PartLibraryConstants.PART_LIB_SAMPLE_SELECTOR_SWITCH;
                sampleLibNameList.Remove(iconDisplayName);
            }
            else if (libName == PartLibraryConstants.SAMPLE_LIBRARY_LIST[1])
            {
                String iconDisplayName = PartLibraryConstants.PART_LIB_SAMPLE_SLIDER_SWITCH;
                sampleLibNameList.Remove(iconDisplayName);
            }
            else if (libName == PartLibraryConstants.SAMPLE_LIBRARY_LIST[2])
            {
                String iconDisplayName = PartLibraryConstants.PART_LIB_SAMPLE_QRCODE_DISPLAY;
                sampleLibNameList.Remove(iconDisplayName);
            }
        }

        /// <summary>
        /// Releases the trigger condition, pictures, text IDs and script IDs the component uses,
        /// then removes it from the library screen. The resources are read from the component while
        /// it is still on the screen.
        /// </summary>
        private void DeleteObjectFromCustomLibScreen(IComponent deleteComponent)
        {
            WNVScreenEntityManager.Default.UnRegisterTrigerCondition(deleteComponent);
            DeletePictureWithComponent(deleteComponent);
            DeleteTextIDWithComponent(deleteComponent);
            DeleteScriptIDWithComponent(deleteComponent);
            ((ScreenPropertyComponent)customLibraryScreen.DrawObject.GetComponent()).DeleteComponent(deleteComponent);
        }

        /// <summary>
        /// Walks groups recursively and removes each picture ID the component uses from
        /// pictureDataPool, deleting its file through DeletePictureFileForLibrary. IDs absent from
        /// the pool are skipped.
        /// </summary>
        private void DeletePictureWithComponent(IComponent deleteComponent)
        {
            if (deleteComponent is GroupComponent)
            {
                foreach (var comp in (deleteComponent as GroupComponent).ComponentList)
                {
                    DeletePictureWithComponent(comp);
                }
            }
            else if (deleteComponent is PartObjectComponent)
            {
                PartDataCDC pdCDC = (deleteComponent as PartObjectComponent).partDataCDC;
                if (pdCDC is PictureDisplayCDC)
                {
                    foreach (var pictureID in (pdCDC as PictureDisplayCDC).SettingsPictureIDList)
                    {
                        // ID 0 is skipped for picture and QR code displays.
                        if (pictureID != 0 && pictureDataPool.Keys.Contains(pictureID))
                        {
                            pictureDataPool.Remove(pictureID);
                            DeletePictureFileForLibrary(pictureID);
                        }
                    }
                }
                else if (pdCDC is QRCodeDisplayCDC)
                {
                    var pictureID = (pdCDC as QRCodeDisplayCDC).IconImageID;
                    if (pictureID != 0 && pictureDataPool.Keys.Contains(pictureID))
                    {
                        pictureDataPool.Remove(pictureID);
                        DeletePictureFileForLibrary(pictureID);
                    }
                }
                else
                {
                    // Other parts own pictures only with the Irregular image type. A multi-state
                    // lamp releases the image of every state; any other part releases its ON and
                    // OFF images.
                    if (pdCDC.ImageType == eImageType.Irregular)
                    {
                        if (pdCDC is MultiStateLampCDC)
                        {
                            MultiStateLampCDC mslCDC = (MultiStateLampCDC)pdCDC;
                            for (int i = 0; i < mslCDC.StateDataArray.Count(); i++)
                            {
                                if (pictureDataPool.Keys.Contains(mslCDC.StateDataArray[i].ImageID))
                                {
                                    pictureDataPool.Remove(mslCDC.StateDataArray[i].ImageID);
									DeletePictureFileForLibrary(mslCDC.StateDataArray[i].ImageID);
                                }
                            }
                        }
                        else
                        {
                            if (pictureDataPool.Keys.Contains(pdCDC.ONImageID))
                            {
                                pictureDataPool.Remove(pdCDC.ONImageID);
                                DeletePictureFileForLibrary(pdCDC.ONImageID);
                            }
                            if (pictureDataPool.Keys.Contains(pdCDC.OFFImageID))
                            {
                                pictureDataPool.Remove(pdCDC.OFFImageID);
                                DeletePictureFileForLibrary(pdCDC.OFFImageID);
                            }
                        }
                    }
                }
            }
            else if (deleteComponent is PictureComponent)
            {
                PDBitmapCDC pbCDC = (deleteComponent as PictureComponent).PDBitmapCDC;
                // PictureID is narrowed to UInt16 to match the pool's keys.
                if (pictureDataPool.Keys.Contains((UInt16)pbCDC.PictureID))
                {
                    pictureDataPool.Remove((UInt16)pbCDC.PictureID);
                    DeletePictureFileForLibrary((UInt16)pbCDC.PictureID);
                }

            }
        }

        /// <summary>
        /// Looks up the picture only in the first picture library of the part library browser. When
        /// found, it deletes the file if present and drops the reference; an unknown ID does
        /// nothing.
        /// </summary>
        private void DeletePictureFileForLibrary(UInt16 pictureID)
        {
            int pictureIndex = partLibPicturBrowser.PictureLibCDCList[0].PictureReferneceCDCList.FindIndex(s => s.PictureID == pictureID);
            if (pictureIndex >= 0)
            {
                String pictureDelPath = partLibPicturBrowser.PictureLibCDCList[0].PictureReferneceCDCList[pictureIndex].PictureFilePath;
                if (File.Exists(pictureDelPath))
                {
                    File.Delete(pictureDelPath);
                }
                partLibPicturBrowser.PictureLibCDCList[0].PictureReferneceCDCList.RemoveAt(pictureIndex);
            }
        }

        /// <summary>
        /// Returns Invalid for a null node. Otherwise the node is expected to be registered in
        /// libTreeNodeList, whose entry supplies the type.
        /// </summary>
        private LibNodeType GetNavNodeType(DevComponents.AdvTree.Node node)
        {
            LibNodeType type = LibNodeType.Invalid;
            if (node != null)
            {
                type = libTreeNodeList.Find(s => s.navNode == node).nodeType;
            }
            return type;
        }

        /// <summary>
        /// Applies the ON or OFF image, chosen by isStateON, to each top-level component of the
        /// library screen, recursing into groups, then redraws once.
        /// </summary>
        public void RefreshCustomLibScreenWithOnOffState()
        {
            eImage OnOffButtonImage =
                isStateON ? eImage.E_ON_IMAGE : eImage.E_OFF_IMAGE;
            for (int i = 0; i < CustomLibScreen.DrawObject.Components.Count; i++)
            {
                var com = CustomLibScreen.DrawObject.Components[i].GetComponent();
                SetOnOffImageToPartObject(com, OnOffButtonImage);
            }
            CustomLibScreen.ReDrawActiveScreen();
        }

        /// <summary>
        /// Parts that support ON/OFF display get the requested image; all other parts are forced to
        /// OFF.
        /// </summary>
        public void SetOnOffImageToPartObject(IComponent com, eImage OnOffButtonImage)
        {

            if ((Data.DataObjects.Component)com is PartObjectComponent)
            {
                if (WNVScreenEntityManager.Default.IsSupportedForONOFFState(com as PartObjectComponent))
                {
                    (((PartObjectComponent)(Data.DataObjects.PartObjectComponent)com).partDataCDC).Image = OnOffButtonImage;
                }
                else
                {
                    (((PartObjectComponent)(Data.DataObjects.PartObjectComponent)com).partDataCDC).Image = eImage.E_OFF_IMAGE;
                }
            }
            else if ((Data.DataObjects.Component)com is GroupComponent)
            {
                // A group that directly contains a potentiometer or selector switch is left
                // unchanged as a whole, including its other members. Only direct children are
                // checked.
                if (((GroupComponent)(Data.DataObjects.ShapeComponents.GroupComponent)com).ComponentList.Where(comp => comp is PotentiometerComponent).Count() > 0
                    || ((GroupComponent)(Data.DataObjects.ShapeComponents.GroupComponent)com).ComponentList.Where(comp => comp is SelectorSwitchComponent).Count() > 0)
                {
                    return;
                }
                foreach (var comp in ((GroupComponent)(Data.DataObjects.ShapeComponents.GroupComponent)com).ComponentList)
                {
                    SetOnOffImageToPartObject(comp, OnOffButtonImage);
                }
            }
        }

        /// <summary>
        /// Text IDs are 1-based, while MessageRefDic keys are (group index, ID - 1), so each ID
        /// used by the component is removed from every group and from usedTextIDLst.
        /// </summary>
        private void DeleteTextIDWithComponent(IComponent useComp)
        {
            List<int> deleteTextIdLst = new List<int>();
            deleteTextIdLst = WNVScreenEntityManager.Default.GetUsingTextID(useComp, deleteTextIdLst);
            foreach (var jsTextID in deleteTextIdLst.ToList())
            {
                for (int groupIndex = 0; groupIndex < PartLibMessageBrowser.NumberOfTextGroups; groupIndex++)
                {
                    Tuple<int, int> indexTUp = Tuple.Create(groupIndex, jsTextID - 1);
                    PartLibMessageBrowser.MessageRefDic.Remove(indexTUp);
                }
                usedTextIDLst.Remove(jsTextID);
            }

            // Trailing empty groups are trimmed from the highest index down, stopping at the first
            // group that still has a message; group 0 is never removed. With 3 groups, where group
            // 2 is empty and group 1 is not, group 2 is removed and the count becomes 2.
            if (deleteTextIdLst.Count > 0)
            {
                for (int groupIndex = PartLibMessageBrowser.NumberOfTextGroups - 1;
                    groupIndex > 0; groupIndex--)
                {
                    if (PartLibMessageBrowser.MessageRefDic.Where(s => s.Key.Item1 == groupIndex).ToList().Count() == 0)
                    {
                        PartLibMessageBrowser.GroupNameDic.Remove(groupIndex);
                        PartLibMessageBrowser.NumberOfTextGroups--;
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Removes every script ID the component uses from PartLibScriptPool; IDs not in the pool
        /// are ignored.
        /// </summary>
        private void DeleteScriptIDWithComponent(IComponent useComp)
        {
            List<int> deleteScriptIdLst = new List<int>();
            deleteScriptIdLst = WNVScreenEntityManager.Default.GetUsingScriptId(useComp, deleteScriptIdLst);
            foreach (var jsId in deleteScriptIdLst.ToList())
            {
                if (PartLibScriptPool.ContainsKey(jsId))
                {
                    PartLibScriptPool.Remove(jsId);
                }
            }
        }

        /// <summary>
        /// Copies the project texts used by useComp into the library under free library IDs, then
        /// rewrites the component's IDs through RefreshTextIDForComponent using the old-to-new
        /// pairs. usedTextIDLst must hold the library's current IDs, as the load methods leave it.
        /// </summary>
        public void AddTextMessageToLibrary(List<int> textIdLst, IComponent useComp)
        {
            // The library first takes on any extra project text groups, with their names, so every
            // group index used in the copy loop exists in the library.
            if (WNVManager.Default.MessageBrowserCDC.NumberOfTextGroups > PartLibMessageBrowser.NumberOfTextGroups)
            {
                for (int groupIndex = PartLibMessageBrowser.NumberOfTextGroups;
                    groupIndex < WNVManager.Default.MessageBrowserCDC.NumberOfTextGroups; groupIndex++)
                {
                    if (!PartLibMessageBrowser.GroupNameDic.ContainsKey(groupIndex))
                    {
                        PartLibMessageBrowser.GroupNameDic.Add(groupIndex, WNVManager.Default.MessageBrowserCDC.GroupNameDic[groupIndex]);
                    }
                }
                PartLibMessageBrowser.NumberOfTextGroups = WNVManager.Default.MessageBrowserCDC.NumberOfTextGroups;
            }

            List<Tuple<int, int>> textIDConvertLst = new List<Tuple<int, int>>();
            var addTextIdLst = textIdLst.Distinct().ToList();

            usedTextIDLst.Sort();
            foreach (var jsTextID in addTextIdLst)
            {
                int avilibleTextID = GetAvilibleTextID(usedTextIDLst);
                textIDConvertLst.Add(Tuple.Create(jsTextID, avilibleTextID));
                // Inserting at index ID - 1 keeps the list sorted only when every smaller ID is
                // already present; for example, used {1,2,4} with new ID 3 becomes {1,2,3,4}.
                usedTextIDLst.Insert(avilibleTextID - 1, avilibleTextID);
                for (int groupIndex = 0; groupIndex < PartLibMessageBrowser.NumberOfTextGroups; groupIndex++)
                {
                    Tuple<int, int> oldIndex = Tuple.Create(groupIndex, jsTextID - 1);
                    Tuple<int, int> newIndex = Tuple.Create(groupIndex, avilibleTextID - 1);
                    // Each group's message is copied as a new MessageCDC; groups with no message
                    // for the old ID get no entry. Dictionary.Add throws if the new key already
                    // exists, so the chosen ID must be unused in every group.
                    if (WNVManager.Default.MessageBrowserCDC.MessageRefDic.ContainsKey(oldIndex))
                    {
                        PartLibMessageBrowser.MessageRefDic.Add(newIndex,
                            new MessageCDC(WNVManager.Default.MessageBrowserCDC.MessageRefDic[oldIndex]));
                    }
                }
            }
            // Components are updated only after all messages are copied, using the full list of
            // (old ID, new ID) pairs.
            RefreshTextIDForComponent(useComp, textIDConvertLst);
        }
        #endregion
    }
}
