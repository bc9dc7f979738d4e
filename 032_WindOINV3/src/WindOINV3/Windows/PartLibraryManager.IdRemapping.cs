/*
 * Copies the scripts and pictures that a component tree uses into the part library, then rewrites
 * the IDs inside the tree so they point at the library copies. Text IDs are rewritten the same way
 * from an old-to-new list the caller supplies. Each kind of ID follows the same path: build (old,
 * new) pairs, then walk the tree, descending through GroupComponent.ComponentList and rewriting
 * matching fields on the leaves. Scripts get the lowest unused key in partLibScriptPool. Pictures
 * are renamed against the names in pictureDataPool, saved under the library's LIB folder and keyed
 * by the number in their new name. All pairs are built before a refresh runs, and each script or
 * text lookup takes the first matching pair and throws if there is none.
 */
using WindLDR.ScriptManager.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Serialization;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindLDR.Globals.Functions;
using WindOINV3.Common.CDC;

namespace WindOINV3.Windows
{
    internal partial class PartLibraryManager : IDisposable
    {
        /// <summary>
        /// Walks the tree and replaces each text ID it reaches with Item2 of the first pair in
        /// replaceLst whose Item1 equals it. Every ID reached must appear as an Item1; otherwise
        /// Where finds nothing, ToArray gives an empty array and [0] throws
        /// IndexOutOfRangeException. Example: with pairs (5, 12) and (8, 3), a text component
        /// holding 5 ends up holding 12.
        /// </summary>
        private void RefreshTextIDForComponent(IComponent com, List<Tuple<int, int>> replaceLst)
        {
            if (com is GroupComponent)
            {
                GroupComponent groupComponent = (GroupComponent)com;
                // Only the group kinds listed below are handled; any other EntityType falls out of
                // the switch and its children keep their IDs.
                switch (groupComponent.partDataCDC.EntityType)
                {
                    case eEntityType.E_SELECTORSWITCH:
                        // The switch's data is read from the first child as a SelectorSwitchCDC;
                        // in this case the group's children are not visited by the recursion.
                        SelectorSwitchCDC partDataCdc = ((ShapeComponent)(PartObjectComponent)groupComponent.ComponentList[0]).partDataCDC as SelectorSwitchCDC;
                        if (partDataCdc.UseTextBrowser == eCheckState.E_CHECKED)
                        {
                            // Switch types from eSW3PST upward have three notches and lower ones
                            // have two, so only the first two or three NotchList entries are
                            // remapped.
                            int notchCount = partDataCdc.SwitchType >= SelectorSwitchCDC.eSW3PST ? 3 : 2;
                            for (int index = 0; index < notchCount; ++index)
                            {
                                // The notch is changed in a local and then stored back at the same
                                // index, so the list ends up holding the rewritten ID.
                                SelectorSwitchCDC.NotchStruct notch = partDataCdc.NotchList[index];
                                notch.IsTextIDUpdated = false;
                                // TextID is narrowed to int for the comparison, and the new ID is
                                // widened back to ulong on the next line.
                                int newTextId = Enumerable.ToArray<Tuple<int, int>>(Enumerable.Where<Tuple<int, int>>(replaceLst, (t => t.Item1 == (int)notch.TextID)))[0].Item2;
                                notch.TextID = (ulong)newTextId;
                                partDataCdc.NotchList[index] = notch;
                            }
                            break;
                        }
                        break;
                    // These groups carry no text of their own, so the call recurses into each
                    // child.
                    case eEntityType.NONE:
                    case eEntityType.SelectorSwitchPB:
                    case eEntityType.SelectorSwitchST:
                    case eEntityType.SelectorSwitchCircle:
                    case eEntityType.SelectorSwitch3State:
                    case eEntityType.SelectorSwitch4State:
                        foreach (IComponent com1 in groupComponent.ComponentList)
                            this.RefreshTextIDForComponent(com1, replaceLst);
                        break;
                }
            }
            else if (com is PartObjectComponent)
            {
                PartObjectComponent partObjectComponent = (PartObjectComponent)com;
                // Chart, numeric and alarm-list types are matched before the general
                // UseTextBrowser branch, so their own flags decide the remap, whatever
                // UseTextBrowser says.
                if (partObjectComponent.ComponentType == "BARCHART")
                {
                    BarChartCDC partDataCdc = ((ShapeComponent)partObjectComponent).partDataCDC as BarChartCDC;
                    // Each axis label is remapped only when both its show-label flag and its
                    // axis's text-browser flag are checked; the X and Y labels are decided
                    // independently.
                    if (partDataCdc.AxisData.XScalePageStr.ShowLableCheck == eCheckState.E_CHECKED && partDataCdc.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        partDataCdc.AxisData.XScalePageStr.IsTextIDUpdated = false;
                        int newTextId = Enumerable.ToArray<Tuple<int, int>>(Enumerable.Where<Tuple<int, int>>(replaceLst, (t => t.Item1 == partDataCdc.AxisData.XScalePageStr.TextID)))[0].Item2;
                        partDataCdc.AxisData.XScalePageStr.TextID = newTextId;
                    }
                    if (partDataCdc.AxisData.YScalePageStr.ShowLableCheck == eCheckState.E_CHECKED && partDataCdc.YUseTextBrowser == eCheckState.E_CHECKED)
                    {
                        partDataCdc.AxisData.YScalePageStr.IsTextIDUpdated = false;
                        int newTextId = Enumerable.ToArray<Tuple<int, int>>(Enumerable.Where<Tuple<int, int>>(replaceLst, (t => t.Item1 == partDataCdc.AxisData.YScalePageStr.TextID)))[0].Item2;
                        partDataCdc.AxisData.YScalePageStr.TextID = newTextId;
                    }
                }
                else if (partObjectComponent.ComponentType == "LINECHART")
                {
                    LineChartCDC partDataCdc = ((ShapeComponent)partObjectComponent).partDataCDC as LineChartCDC;
                    // The X label follows its own UseTextManagerForLineChart flag, and each Y
                    // scale in LstYScaleData is checked against its own flag below.
                    if (partDataCdc.AxisData.XAxisData.XScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED)
                    {
                        partDataCdc.AxisData.XAxisData.XScalePageStr.IsTextIDUpdated = false;
                        int newTextId = Enumerable.ToArray<Tuple<int, int>>(Enumerable.Where<Tuple<int, int>>(replaceLst, (t => t.Item1 == partDataCdc.AxisData.XAxisData.XScalePageStr.TextID)))[0].Item2;
                        partDataCdc.AxisData.XAxisData.XScalePageStr.TextID = newTextId;
                    }
                    foreach (Y_SCALE_DATA_STRUCT yScaleData in partDataCdc.AxisData.YAxisData.LstYScaleData)
                    {
                        Y_SCALE_DATA_STRUCT scaleInfo = yScaleData;
                        if (scaleInfo.YScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED)
                        {
                            scaleInfo.YScalePageStr.IsTextIDUpdated = false;
                            int newTextId = Enumerable.ToArray<Tuple<int, int>>(Enumerable.Where<Tuple<int, int>>(replaceLst, (t => t.Item1 == scaleInfo.YScalePageStr.TextID)))[0].Item2;
                            scaleInfo.YScalePageStr.TextID = newTextId;
                        }
                    }
                }
                else if (partObjectComponent.ComponentType == "NUMERICALDISPLAY" && ((ShapeComponent)partObjectComponent).partDataCDC.WithUnit == eCheckState.E_CHECKED)
                {
                    // The unit text is remapped only when WithUnit is checked; the base CDC is
                    // re-cast to NumericDisplayCDC for both the read and the write.
                    int newTextId = Enumerable.ToArray<Tuple<int, int>>(Enumerable.Where<Tuple<int, int>>(replaceLst, (t => t.Item1 == (int)(((ShapeComponent)partObjectComponent).partDataCDC as NumericDisplayCDC).UnitTextID)))[0].Item2;
                    (((ShapeComponent)partObjectComponent).partDataCDC as NumericDisplayCDC).UnitTextID = (ulong)newTextId;
                }
                else if (partObjectComponent.ComponentType == "NUMERICALINPUT" && ((ShapeComponent)partObjectComponent).partDataCDC.WithUnit == eCheckState.E_CHECKED)
                {
                    // Same as the display case, applied to the input's unit text.
                    int newTextId = Enumerable.ToArray<Tuple<int, int>>(Enumerable.Where<Tuple<int, int>>(replaceLst, (t => t.Item1 == (int)(((ShapeComponent)partObjectComponent).partDataCDC as NumericalInputCDC).UnitTextID)))[0].Item2;
                    (((ShapeComponent)partObjectComponent).partDataCDC as NumericalInputCDC).UnitTextID = (ulong)newTextId;
                }
                else if (partObjectComponent.ComponentType == "ALARMLISTDISPLAY")
                {
                    AlarmListDisplayCDC partDataCdc = ((ShapeComponent)partObjectComponent).partDataCDC as AlarmListDisplayCDC;
                    // Text IDs are rewritten only when messages come from a message table. In that
                    // case StartTextID and every channel's textID, including zeros, must each have
                    // a pair.
                    if (partDataCdc.MessageSetting == eMessageSetting.MT_MESSAGE_TABLE)
                    {
                        int startTextId = Enumerable.ToArray<Tuple<int, int>>(Enumerable.Where<Tuple<int, int>>(replaceLst, (t => t.Item1 == (int)partDataCdc.StartTextID)))[0].Item2;
                        // The new ID is narrowed to short to fit StartTextID.
                        partDataCdc.StartTextID = (short)startTextId;
                        foreach (AlarmListDisplayCDC.ALARMBLOCKSETTINGS alarmBlockSetting in partDataCdc.AlarmBlockSetting)
                        {
                            for (int index = 0; index < alarmBlockSetting.objAlarmChannelList.Count; ++index)
                            {
                                AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT alarmChannelDataStruct = alarmBlockSetting.objAlarmChannelList[index];
                                int newTextId = Enumerable.ToArray<Tuple<int, int>>(Enumerable.Where<Tuple<int, int>>(replaceLst, (t => t.Item1 == alarmChannelDataStruct.textID)))[0].Item2;
                                alarmChannelDataStruct.textID = newTextId;
                                alarmBlockSetting.objAlarmChannelList[index] = alarmChannelDataStruct;
                            }
                        }
                    }
                }
                else if (((ShapeComponent)partObjectComponent).partDataCDC.UseTextBrowser == eCheckState.E_CHECKED)
                {
                    // Components reaching here have UseTextBrowser checked, and ComponentType
                    // decides where their IDs are stored.
                    if (partObjectComponent.ComponentType == "MESSAGESWITCHINGDISPLAY")
                    {
                        MessageSwitchingDisplayCDC partDataCdc = ((ShapeComponent)partObjectComponent).partDataCDC as MessageSwitchingDisplayCDC;
                        for (int index = 0; index < partDataCdc.messagelist.Count; ++index)
                        {
                            // Entries whose textID is 0 are skipped and stay 0, so they need no
                            // pair; the new ID is narrowed to ushort.
                            if (partDataCdc.messagelist[index].textID != 0)
                            {
                                MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT messagelist = partDataCdc.messagelist[index];
                                int newTextId = Enumerable.ToArray<Tuple<int, int>>(Enumerable.Where<Tuple<int, int>>(replaceLst, (t => t.Item1 == (int)messagelist.textID)))[0].Item2;
                                messagelist.textID = (ushort)newTextId;
                                partDataCdc.messagelist[index] = messagelist;
                            }
                        }
                    }
                    else if (partObjectComponent.ComponentType == "MULTISTATELAMP")
                    {
                        MultiStateLampCDC partDataCdc = ((ShapeComponent)partObjectComponent).partDataCDC as MultiStateLampCDC;
                        for (int index = 0; index < partDataCdc.StateDataArray.Count; ++index)
                        {
                            // As with messages, states whose TextID is 0 are left alone.
                            if (partDataCdc.StateDataArray[index].TextID != 0U)
                            {
                                MultiStateLampCDC.STATEDATA_STRUCT stateDataStruct = partDataCdc.StateDataArray[index];
                                stateDataStruct.IsTextIDUpdated = false;
                                int newTextId = Enumerable.ToArray<Tuple<int, int>>(Enumerable.Where<Tuple<int, int>>(replaceLst, (t => t.Item1 == (int)stateDataStruct.TextID)))[0].Item2;
                                stateDataStruct.TextID = (ulong)newTextId;
                                partDataCdc.StateDataArray[index] = stateDataStruct;
                            }
                            // Once the second state has been processed, OFFTextID is copied from
                            // it and so follows the remapped value; if state 1 went from 4 to 9,
                            // OFFTextID becomes 9.
                            if (index == 1)
                                partDataCdc.OFFTextID = partDataCdc.StateDataArray[index].TextID;
                        }
                    }
                    else if (partObjectComponent.ComponentType == "MESSAGEDISPLAY")
                    {
                        MessageDisplayCDC partDataCdc = ((ShapeComponent)partObjectComponent).partDataCDC as MessageDisplayCDC;
                        int newTextId = Enumerable.ToArray<Tuple<int, int>>(Enumerable.Where<Tuple<int, int>>(replaceLst, (t => t.Item1 == partDataCdc.TextID)))[0].Item2;
                        partDataCdc.TextID = newTextId;
                    }
                    else if (partObjectComponent.ComponentType == "ALARMLOGDISPLAY")
                    {
                        AlarmLogDisplayCDC partDataCdc = ((ShapeComponent)partObjectComponent).partDataCDC as AlarmLogDisplayCDC;
                        for (int iRow = 0; iRow < partDataCdc.ItemDataStruct.Count; ++iRow)
                        {
                            AlarmLogDisplayCDC.ITEMDATA itemDatum = partDataCdc.ItemDataStruct[iRow];
                            // Every row is remapped with no zero check, so each row's TextID needs
                            // a pair.
                            int newTextId = Enumerable.ToArray<Tuple<int, int>>(Enumerable.Where<Tuple<int, int>>(replaceLst, (t => t.Item1 == partDataCdc.ItemDataStruct[iRow].TextID)))[0].Item2;
                            itemDatum.TextID = newTextId;
                            partDataCdc.ItemDataStruct[iRow] = itemDatum;
                        }
                    }
                    else
                    {
                        (((ShapeComponent)partObjectComponent).partDataCDC as PartLabelCDC).IsOFFTextIDUpdate = false;
                        (((ShapeComponent)partObjectComponent).partDataCDC as PartLabelCDC).IsONTextIDUpdate = false;
                        // Any other type with UseTextBrowser checked is treated as a PartLabelCDC,
                        // and both its OFF and ON texts are remapped. Both IDs must be in
                        // replaceLst, and a CDC that is not a PartLabelCDC makes the as-cast null
                        // and throws.
                        int newOffTextId = Enumerable.ToArray<Tuple<int, int>>(Enumerable.Where<Tuple<int, int>>(replaceLst, (t => t.Item1 == (int)(((ShapeComponent)partObjectComponent).partDataCDC as PartLabelCDC).OFFTextID)))[0].Item2;
                        (((ShapeComponent)partObjectComponent).partDataCDC as PartLabelCDC).OFFTextID = (ulong)newOffTextId;
                        int newOnTextId = Enumerable.ToArray<Tuple<int, int>>(Enumerable.Where<Tuple<int, int>>(replaceLst, (t => t.Item1 == (int)(((ShapeComponent)partObjectComponent).partDataCDC as PartLabelCDC).ONTextID)))[0].Item2;
                        (((ShapeComponent)partObjectComponent).partDataCDC as PartLabelCDC).ONTextID = (ulong)newOnTextId;
                    }
                }
            }
            else if (com is TextComponent)
            {
                TextComponent textComponent = (TextComponent)com;
                // Free text is remapped only when it draws from the text browser.
                if (textComponent.TextCDC.UseTextBrowser == eCheckState.E_CHECKED)
                {
                    int newTextId = Enumerable.ToArray<Tuple<int, int>>(Enumerable.Where<Tuple<int, int>>(replaceLst, (t => t.Item1 == (int)textComponent.TextCDC.TextID)))[0].Item2;
                    textComponent.TextCDC.TextID = (ulong)newTextId;
                }
            }
        }

        /// <summary>
        /// For each script ID, the project script in WNVManager.Default.ScriptListWNV is
        /// deep-cloned into the library pool under a fresh ID and the pair (old, new) is recorded.
        /// The tree is refreshed only after every copy exists. Example: pool keys {1, 2, 4} and
        /// scriptLst [7, 9] give 7 → 3 and then 9 → 5.
        /// </summary>
        public void AddScripToLibrary(List<int> scriptLst, IComponent componts)
        {
            List<Tuple<int, int>> replaceIdLst = new List<Tuple<int, int>>();
            foreach (int script in scriptLst)
            {
                // The clone is added to the pool before the next iteration, so the next search
                // sees this ID as taken and each script gets its own ID. A script ID listed twice
                // is copied twice, and later lookups use its first pair.
                int availibleScriptId = this.GetAvilibleScriptID(this.partLibScriptPool);
                replaceIdLst.Add(Tuple.Create<int, int>(script, availibleScriptId));
                this.partLibScriptPool.Add(availibleScriptId, WNVManager.Default.ScriptListWNV[script].DeepClone());
                // The clone's own ScriptId is set to match the key it is stored under.
                this.PartLibScriptPool[availibleScriptId].ScriptId = availibleScriptId;
            }
            this.RefreshScriptIDForComponent(componts, replaceIdLst);
        }

        /// <summary>
        /// Returns the smallest key from 1 upward that scriptPool lacks, scanning one key at a
        /// time; keys {1, 2, 4} give 3 and an empty pool gives 1.
        /// </summary>
        private int GetAvilibleScriptID(SortedList<int, IScript> scriptPool)
        {
            int scriptId;
            for (scriptId = 1; scriptPool.ContainsKey(scriptId); ++scriptId)
                ;
            return scriptId;
        }

        /// <summary>
        /// Rewrites script references through the tree. Leaves that are neither groups nor
        /// PartObjectComponents are ignored, and a ScriptID of 0 means no script and is left as 0.
        /// </summary>
        private void RefreshScriptIDForComponent(IComponent com, List<Tuple<int, int>> replaceIdLst)
        {
            if (com is GroupComponent)
            {
                foreach (IComponent com1 in (com as GroupComponent).ComponentList)
                    this.RefreshScriptIDForComponent(com1, replaceIdLst);
            }
            else
            {
                if (!(com is PartObjectComponent))
                    return;
                PartObjectComponent partObjectComponent = (PartObjectComponent)com;
                // Multi-function and switch buttons hold one ScriptID per command in
                // LstCommandType, so each command is remapped; other parts have a single ScriptID
                // on their CDC.
                if (((ScreenEntityCDC)((ShapeComponent)partObjectComponent).partDataCDC).EntityType == eEntityType.E_MULTIFUNCTION_BUTTON || ((ScreenEntityCDC)((ShapeComponent)partObjectComponent).partDataCDC).EntityType == eEntityType.SwitchButton)
                {
                    if (((MultiFunctionButtonCDC)(object)((ShapeComponent)partObjectComponent).partDataCDC).LstCommandType.Count <= 0)
                        return;
                    foreach (PartDataCDC partDataCdc in ((MultiFunctionButtonCDC)(object)((ShapeComponent)partObjectComponent).partDataCDC).LstCommandType)
                    {
                        // Distinct drops only identical pairs. If one old ID has several pairs,
                        // [0] takes the first; if it has none, the index throws.
                        if (partDataCdc.ScriptID != 0U)
                            partDataCdc.ScriptID = (ulong)Enumerable.ToArray<Tuple<int, int>>(Enumerable.Distinct<Tuple<int, int>>(Enumerable.Where<Tuple<int, int>>((IEnumerable<Tuple<int, int>>)replaceIdLst, (t => t.Item1 == (int)partDataCdc.ScriptID))))[0].Item2;
                    }
                }
                else
                {
                    if (((ShapeComponent)partObjectComponent).partDataCDC.ScriptID == 0U)
                        return;
                    ((ShapeComponent)partObjectComponent).partDataCDC.ScriptID = (ulong)Enumerable.ToArray<Tuple<int, int>>(Enumerable.Distinct<Tuple<int, int>>(Enumerable.Where<Tuple<int, int>>((IEnumerable<Tuple<int, int>>)replaceIdLst, (t => t.Item1 == (int)((ShapeComponent)partObjectComponent).partDataCDC.ScriptID))))[0].Item2;
                }
            }
        }

        /// <summary>
        /// Returns the smallest positive ID missing from textIdLst, which must be sorted ascending
        /// with no duplicates and no values below 1. Count is tested first because Max throws on an
        /// empty list, and an empty list gives 1. If Count equals the largest value there are no
        /// gaps, so [1, 2, 3] gives 4. Otherwise the scan returns the first 1-based position whose
        /// value differs from it, so [1, 2, 4] gives 3.
        /// </summary>
        private int GetAvilibleTextID(List<int> textIdLst)
        {
            int textId = 0;
            if (textIdLst.Count == 0)
                textId = 1;
            else if (textIdLst.Count == Enumerable.Max((IEnumerable<int>)textIdLst))
            {
                textId = textIdLst.Count + 1;
            }
            else
            {
                for (int index = 1; index <= 32000; ++index)
                {
                    if (textIdLst[index - 1] != index)
                    {
                        textId = index;
                        break;
                    }
                }
            }
            return textId;
        }

        /// <summary>
        /// Copies each distinct picture the component uses into the library, then repoints the
        /// component at the copies. IDs that PictureManager cannot find are skipped and get no
        /// entry in newPicWithOldID.
        /// </summary>
        public void AddPictureToLibrary(List<uint> pictureIdLst, IComponent useComp)
        {
            // Names already in the library pool are collected so new names avoid them. The list is
            // passed by ref and grows with each picture, so pictures added in the same call also
            // avoid each other's names.
            List<string> existNameList = new List<string>();
            foreach (KeyValuePair<int, PictureCDC> keyValuePair in this.pictureDataPool)
                existNameList.Add(keyValuePair.Value.PictureName);
            Dictionary<ushort, PictureCDC> newPicWithOldID = new Dictionary<ushort, PictureCDC>();
            // Distinct keeps a source picture from being copied twice; the foreach narrows each
            // uint ID to ushort.
            foreach (ushort pictureId in pictureIdLst.Distinct<uint>().ToList<uint>())
            {
                PictureCDC sourcePicture = new PictureCDC();
                if (PictureManager.PictureManager.Default.TryGetPicture(pictureId, out sourcePicture))
                {
                    PictureCDC libraryPicture = new PictureCDC(sourcePicture);
                    ushort oldPictureId = sourcePicture.PictureID;
                    // libraryPicture is a separate object built from sourcePicture. Renaming, saving
                    // and re-IDing it changes only the library entry. The old ID is captured
                    // first, because AddNewPicIntoPicturePoolAndBrowser overwrites PictureID.
                    this.RenameLibraryPicture(ref libraryPicture, ref existNameList);
                    this.SavePictureFileForLibrary(libraryPicture);
                    this.AddNewPicIntoPicturePoolAndBrowser(libraryPicture);
                    newPicWithOldID.Add(oldPictureId, libraryPicture);
                }
            }
            // The map runs from each project picture's ID to its library copy, whose PictureID is
            // now the number taken from its new name.
            this.RefreshPictureIDForComponent(useComp, newPicWithOldID);
        }

        private void RefreshPictureIDForComponent(IComponent useComp, Dictionary<ushort, PictureCDC> newPicWithOldID)
        {
            // Groups are walked recursively, and every non-group leaf, of whatever kind, goes to
            // ChangeComponentPictureIDToNew.
            if (useComp is GroupComponent)
            {
                foreach (IComponent com in (useComp as GroupComponent).ComponentList)
                    this.RefreshPictureIDForComponent(com, newPicWithOldID);
            }
            else
                this.ChangeComponentPictureIDToNew(useComp, newPicWithOldID);
        }

        /// <summary>
        /// Asks Helper.GetAvailableSortName for a "Picture" name given the names already taken, and
        /// tags the picture with library name Pic_Lib. Adding the name to existNameList keeps later
        /// calls from reusing it.
        /// </summary>
        private void RenameLibraryPicture(ref PictureCDC picCDC, ref List<string> existNameList)
        {
            string availableSortName = Helper.GetAvailableSortName("Picture", existNameList);
            picCDC.PictureName = availableSortName;
            picCDC.LibraryName = "Pic_Lib";
            existNameList.Add(availableSortName);
        }

        private void SavePictureFileForLibrary(PictureCDC pictureCDC)
        {
            // Library files go in partLibraryPath/currentLibName/LIB and are named after the new
            // picture name plus the source file's extension; the folder is created on first use.
            string currentPath = this.partLibraryPath + Path.DirectorySeparatorChar.ToString() + this.currentLibName + Path.DirectorySeparatorChar.ToString() + "LIB";
            string newFilePath = currentPath + Path.DirectorySeparatorChar.ToString() + pictureCDC.PictureName + Path.GetExtension(pictureCDC.PictureFilePath);
            if (!Directory.Exists(currentPath))
                Directory.CreateDirectory(currentPath);
            // && binds tighter than ||, so the file is copied as is when it is not NMF, or when
            // IsUseWindows1252InsteadOfANSI is off and IsUseWindows1258InsteadOfVietnameseUTF8 is
            // on. In every other case the NMF is loaded and saved again. A file already at the
            // target path is overwritten.
            if (pictureCDC.PictureFileType != ePictureFileType.E_NMF || !GlobalFunctions.IsUseWindows1252InsteadOfANSI && GlobalFunctions.IsUseWindows1258InsteadOfVietnameseUTF8)
            {
                File.Copy(pictureCDC.PictureFilePath, newFilePath, true);
            }
            else
            {
                NMFDataFileSO nmfDataFileSo = new NMFDataFileSO(false);
                List<IComponent> lstComponts = nmfDataFileSo.LoadNMFData(pictureCDC.PictureFilePath, false);
                // IsPartLibrary is set after loading and before saving, so the save runs with the
                // flag on.
                nmfDataFileSo.IsPartLibrary = true;
                nmfDataFileSo.SaveNMFfile(lstComponts, newFilePath, nmfDataFileSo.WidthOfNMF, nmfDataFileSo.HeightOfNMF, new Point(0, 0), false);
            }
            // From here on the picture points at its library file, not the project's.
            pictureCDC.PictureFilePath = newFilePath;
        }

        private void AddNewPicIntoPicturePoolAndBrowser(PictureCDC picCDC)
        {
            // The ID is the digits after the "Picture" prefix of the name RenameLibraryPicture
            // gave, so "Picture12" yields 12. ushort.Parse throws if that suffix is not a whole
            // number from 0 to 65535.
            ushort newPictureId = ushort.Parse(picCDC.PictureName.Substring("Picture".Length));
            picCDC.PictureID = newPictureId;
            this.pictureDataPool.Add((int)picCDC.PictureID, picCDC);
            PictureReferneceCDC pictureReferneceCdc = new PictureReferneceCDC(picCDC);
            // A reference is added to the first library in the part library's picture browser, so
            // the picture shows there as well as in the pool.
            this.partLibPicturBrowser.PictureLibCDCList[0].PictureReferneceCDCList.Add(pictureReferneceCdc);
        }
    }
}
