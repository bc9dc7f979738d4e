/*
 * Resolves text-browser message IDs into display strings, popup-screen sizes and picture
 * references for the components of a screen that is being built, pasted, reused or brought in from
 * a part library. SetDataForTextAndPicMgr walks a component list, looks up each enabled text ID in
 * the message browser's display-text group, copies popup screen grid sizes into input and
 * goto-screen components, and recurses into some groups. SetPictureManagerData checks the pictures
 * those components use, asks the user about each picture name that GetPictureNameList collects,
 * imports or renames pictures, and remaps component picture IDs from old to new. It shares state
 * with the rest of the partial class through fields such as oldNewPictureIdDic,
 * handledPictureIdDic, comAndPicNameDic and the yes-to-all and cancel flags, which keep their
 * values between calls. GetChangedPicCDC and GetBitmapForReuseAndPaste support the per-picture
 * dialog steps.
 */
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.Common;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing;
using WindOINV3.PictureManager.Handlers;
using WindOINV3.PictureManager;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// Set the Display Text and Picture in TextManager and PictureManager for the components
        /// </summary>
        /// <param name="componentList">contains the list of components</param>
        private void SetDataForTextAndPicMgr(List<IComponent> componentList)
        {
            // Every lookup below uses the message browser's DisplayTextGroupIndex and subtracts
            // one from the stored ID, because the stored text IDs are one-based while
            // GetMessageString takes a zero-based index: a TextID of 5 reads entry 4. The checks
            // are separate ifs, not else-ifs, so one component can match more than one block. The
            // list itself is not changed here; only the CDC objects it references are updated.
            foreach (IComponent comp in componentList)
            {
                #region Text Component
                // Text components take the resolved string only when the text-browser option is
                // checked; otherwise their own Text is left as entered.
                if (comp is WindOINV3.Data.DataObjects.ShapeComponents.TextComponent && (comp as WindOINV3.Data.DataObjects.ShapeComponents.TextComponent).TextCDC.UseTextBrowser == eCheckState.E_CHECKED)
                {
                    (comp as WindOINV3.Data.DataObjects.ShapeComponents.TextComponent).TextCDC.Text =
                        WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex,
                        (int)(comp as WindOINV3.Data.DataObjects.ShapeComponents.TextComponent).TextCDC.TextID - 1);
                }
                #endregion

                #region PartObjectComponent
                // Part objects whose label data uses the text browser get both labels resolved:
                // the OFF label from OFFTextID and the ON label from ONTextID.
                if (comp is PartObjectComponent && (((comp as PartObjectComponent).partDataCDC as PartLabelCDC).UseTextBrowser == eCheckState.E_CHECKED))
                {
                    ((comp as PartObjectComponent).partDataCDC as PartLabelCDC).OFFLabel =
                      WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex,
                      (int)((comp as PartObjectComponent).partDataCDC as PartLabelCDC).OFFTextID - 1);

                    ((comp as PartObjectComponent).partDataCDC as PartLabelCDC).ONLabel =
                      WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex,
                      (int)((comp as PartObjectComponent).partDataCDC as PartLabelCDC).ONTextID - 1);
                }
                #endregion

                #region NUMERICALDISPLAY Component
                // The component kinds below are told apart by the ComponentType string, and each
                // block casts partDataCDC to the CDC type that matches that string.
                if (comp.ComponentType == "NUMERICALDISPLAY")
                {
                    Common.CDC.DataDisplayCDC.NumericDisplayCDC numericDisplayCDC = (comp as PartObjectComponent).partDataCDC as
                        Common.CDC.DataDisplayCDC.NumericDisplayCDC;

                    // The unit text comes from the message browser only when a unit is shown;
                    // without a unit, TextMessage keeps its previous value.
                    if (numericDisplayCDC.WithUnit == eCheckState.E_CHECKED)
                    {
                        string unitString = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (int)numericDisplayCDC.UnitTextID - 1);
                        numericDisplayCDC.TextMessage = unitString;
                    }
                }
                #endregion

                #region NUMERICALINPUT Component

                if (comp.ComponentType == "NUMERICALINPUT")
                {
                    NumericalInputCDC numericalInputCDC = (comp as PartObjectComponent).partDataCDC as
                        NumericalInputCDC;
                    if (numericalInputCDC.WithUnit == eCheckState.E_CHECKED)
                    {
                        string unitString = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (int)numericalInputCDC.UnitTextID - 1);
                        numericalInputCDC.TextMessage = unitString;
                    }

                    // When the keypad is set to appear on the current screen, the popup screen
                    // referenced by ScreenNo supplies its grid rectangle width and height. If
                    // GetScreen finds no such screen, the stored popup size is left unchanged.
                    if (numericalInputCDC.StNumericalCharacterInputFormatPageStruct.eLocationType == eKeyPadLocationType.INPUTTOCURRENTSCREEN)
                    {
                        DrawScreen drawScreen = GetScreen(numericalInputCDC.ScreenNo, "Popup Screen");
                        if (drawScreen != null)
                        {
                            numericalInputCDC.PopUpScreenWidth = drawScreen.DrawSite.GridRect.Width;
                            numericalInputCDC.PopUpScreenHeight = drawScreen.DrawSite.GridRect.Height;
                        }
                    }
                }
                #endregion

                #region CHARACTER INPUT Component
                if (comp.ComponentType == "CHARACTERINPUT")
                {
                    CharacterInputCDC characterInputCDC = (comp as PartObjectComponent).partDataCDC as
                        CharacterInputCDC;

                    // This follows the same popup-size rule as numerical input: the size is copied
                    // from the popup screen's grid rectangle only when that screen exists.
                    if (characterInputCDC.StNumericalCharacterInputFormatPageStruct.eLocationType == eKeyPadLocationType.INPUTTOCURRENTSCREEN)
                    {
                        DrawScreen drawScreen = GetScreen(characterInputCDC.ScreenNo, "Popup Screen");
                        if (drawScreen != null)
                        {
                            characterInputCDC.PopUpScreenWidth = drawScreen.DrawSite.GridRect.Width;
                            characterInputCDC.PopUpScreenHeight = drawScreen.DrawSite.GridRect.Height;
                        }
                    }
                }
                #endregion
                #region BARCHART Component
                if (comp.ComponentType == "BARCHART")
                {
                    BarChartCDC barChartCDC = (comp as PartObjectComponent).partDataCDC as
                        BarChartCDC;

                    // The X and Y axis captions are switched separately: UseTextBrowser governs
                    // the X scale and YUseTextBrowser governs the Y scale. Either can be resolved
                    // while the other keeps its typed text.
                    if (barChartCDC.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        barChartCDC.AxisData.XScalePageStr.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex,
                              (int)barChartCDC.AxisData.XScalePageStr.TextID - 1);
                    }

                    if (barChartCDC.YUseTextBrowser == eCheckState.E_CHECKED)
                    {
                        barChartCDC.AxisData.YScalePageStr.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex,
                              (int)barChartCDC.AxisData.YScalePageStr.TextID - 1);
                    }
                }
                #endregion

                #region LINECHART Component
                if (comp.ComponentType == "LINECHART")
                {
                    Common.CDC.LineChartCDC lineChartCDC = (comp as PartObjectComponent).partDataCDC as
                        Common.CDC.LineChartCDC;

                    // Line charts carry one X scale and a list of Y scales. Each scale has its own
                    // UseTextManagerForLineChart flag, and every Y scale in LstYScaleData is
                    // checked on its own.
                    if (lineChartCDC.AxisData.XAxisData.XScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED)
                    {
                        lineChartCDC.AxisData.XAxisData.XScalePageStr.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex,
                              (int)lineChartCDC.AxisData.XAxisData.XScalePageStr.TextID - 1);
                    }

                    foreach (Common.CDC.Y_SCALE_DATA_STRUCT lstYAxisData in lineChartCDC.AxisData.YAxisData.LstYScaleData)
                    {
                        if (lstYAxisData.YScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED)
                        {
                            lstYAxisData.YScalePageStr.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex,
                              (int)lstYAxisData.YScalePageStr.TextID - 1);
                        }
                    }
                }
                #endregion

                #region MESSAGESWITCHINGDISPLAY Component
                if (comp.ComponentType == "MESSAGESWITCHINGDISPLAY")
                {
                    Common.CDC.DataDisplayCDC.MessageSwitchingDisplayCDC messageSwitchingDisplayCDC = (comp as PartObjectComponent).partDataCDC as
                        Common.CDC.DataDisplayCDC.MessageSwitchingDisplayCDC;

                    // Only the first entry of messagelist is used here. With the text browser on,
                    // the resolved string goes to both DisplayMessage and OFFLabel. With it off,
                    // DisplayMessage takes the entry's own message and OFFLabel is not touched. A
                    // null or empty list leaves both as they were.
                    if (messageSwitchingDisplayCDC.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        if (messageSwitchingDisplayCDC.messagelist != null && messageSwitchingDisplayCDC.messagelist.Count > 0)
                        {
                            Common.CDC.DataDisplayCDC.MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT messageListStruct =
                            messageSwitchingDisplayCDC.messagelist[0];
                            if (!string.IsNullOrEmpty(messageListStruct.textID.ToString()))
                            {
                                string messageString = WNVManager.Default.MessageBrowserCDC.GetMessageString(
                                    WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (int)messageSwitchingDisplayCDC.messagelist[0].textID - 1);
                                messageSwitchingDisplayCDC.DisplayMessage = messageString;
                                messageSwitchingDisplayCDC.OFFLabel = messageString;
                            }
                        }
                    }
                    else
                    {
                        // The first entry's message is converted with ToString, and an empty
                        // result keeps the current DisplayMessage.
                        if (messageSwitchingDisplayCDC.messagelist != null && messageSwitchingDisplayCDC.messagelist.Count > 0 &&
                            !string.IsNullOrEmpty(messageSwitchingDisplayCDC.messagelist[0].message.ToString()))
                        {
                            messageSwitchingDisplayCDC.DisplayMessage = messageSwitchingDisplayCDC.messagelist[0].message.ToString();
                        }
                    }
                }
                #endregion

                #region MESSAGEDISPLAY Component
                if (comp.ComponentType == "MESSAGEDISPLAY")
                {
                    Common.CDC.DataDisplayCDC.MessageDisplayCDC messageDisplayCDC = (comp as PartObjectComponent).partDataCDC as
                        Common.CDC.DataDisplayCDC.MessageDisplayCDC;

                    // A message display holds a single message ID; the resolved text replaces
                    // TextMessage only when the text browser is on.
                    if (messageDisplayCDC.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        messageDisplayCDC.TextMessage = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex,
                            (int)messageDisplayCDC.TextID - 1);
                    }
                }
                #endregion

                #region GotoScreenButtonCDC
                if (comp.ComponentType == "GOTOSCREENBUTTON" || comp.ComponentType == "GOTOSCREENCOMMAND")
                {
                    GotoScreenButtonCDC gotoScreenButtonCDC = (comp as PartObjectComponent).partDataCDC as
                        GotoScreenButtonCDC;

                    // Only the open-popup command needs a size; other screen commands leave
                    // PopUpScreenWidth and PopUpScreenHeight as stored.
                    if (gotoScreenButtonCDC.ScreenCommand == eScreenCommand.E_OPEN_POPUP_SCREEN)
                    {
                        DrawScreen drawScreen = GetScreen(gotoScreenButtonCDC.ScreenNo, "Popup Screen");
                        if (drawScreen != null)
                        {
                            gotoScreenButtonCDC.PopUpScreenWidth = drawScreen.DrawSite.GridRect.Width;
                            gotoScreenButtonCDC.PopUpScreenHeight = drawScreen.DrawSite.GridRect.Height;
                        }
                    }
                }
                #endregion
                #region MultiStateLampCDC
                if (comp.ComponentType == "MULTISTATELAMP")
                {
                    MultiStateLampCDC multiStateLampCDC = (comp as PartObjectComponent).partDataCDC as
                        MultiStateLampCDC;
                    string messageString = string.Empty;

                    // Each state entry is read into a local, its TextString is set, and the local
                    // is written back to index i, so the update reaches StateDataArray even if the
                    // element type is a value type. With the text browser off, the entry simply
                    // keeps its own TextString.
                    for (int i = 0; i < multiStateLampCDC.StateDataArray.Count; i++)
                    {
                        MultiStateLampCDC.STATEDATA_STRUCT StateDataStructCDC = multiStateLampCDC.StateDataArray[i];

                        if (multiStateLampCDC.UseTextBrowser == eCheckState.E_CHECKED)
                        {
                            messageString = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex,
                            (int)multiStateLampCDC.StateDataArray[i].TextID - 1);
                        }
                        else
                        {
                            messageString = StateDataStructCDC.TextString;
                        }
                        StateDataStructCDC.TextString = messageString;
                        multiStateLampCDC.StateDataArray[i] = StateDataStructCDC;
                    }
                    // Outside copy-paste, the OFF text ID and label follow state entry 1, the
                    // second entry, which needs StateDataArray to hold at least two entries.
                    // During copy-paste the pasted OFF values are kept.
                    if (!GlobalFunctions.IsCopyPaste)
                    {
                        multiStateLampCDC.OFFTextID = multiStateLampCDC.StateDataArray[1].TextID;
                        multiStateLampCDC.OFFLabel = multiStateLampCDC.StateDataArray[1].TextString;
                    }
                }
                #endregion
                // Groups are recursed into only for the listed entity types, NONE included. A
                // group of any other type is skipped, so the text IDs of its children are not
                // resolved by this call.
                if (comp is GroupComponent)
                {
                    GroupComponent groupComponent = comp as GroupComponent;
                    eEntityType groupEntityTyp = groupComponent.partDataCDC.EntityType;
                    switch (groupEntityTyp)
                    {
                        case eEntityType.NONE:
                        case eEntityType.BUTTON:
                        case eEntityType.LAMP:
                        case eEntityType.E_NUMERICALDISPLAY:
                        case eEntityType.E_NUMERICINPUT:
                        case eEntityType.E_MESSAGEDISPLAY:
                        case eEntityType.E_MULTISTATE_LAMP:
                            SetDataForTextAndPicMgr(groupComponent.ComponentList);
                            break;
                        default:
                            break;
                    }
                }

            }
        }

        /// <summary>
        /// This method for setting textmanager and picturemanager import
        /// </summary>
        private bool SetPictureManagerData(List<IComponent> componentList,string title,string  errorMsg,bool isCopyPaste = false, WindOINV3.CDC.PictureBrowserCDC pictureBrowserCDCFromCopyInst = null,bool isFromPartLib = false)
        {
            // Stays true unless the user picks Cancel. It is also the result when none of the
            // import conditions below applies.
            bool isContinueSave = true;

            List<string> importPictureCheckingList = new List<string>();
            // importedPictureList is a field that is reset on each call. handledPictureIdDic,
            // oldNewPictureIdDic and the yes-to-all and cancel flags are not reset here, so
            // earlier answers carry into this call.
            importedPictureList = new List<string>();
            List<WindOINV3.CDC.PictureCDC> checkedPictureCDCList = new List<WindOINV3.CDC.PictureCDC>();
            // For a paste, the copied instance's picture browser becomes the reuse source, and a
            // fresh ReuseScreenAndCopyPastePictureDataPool is created before SetPictureData fills
            // it. IsReuseScreen is raised only around that call and lowered afterwards.
            // GetChangedPicCDC later searches this pool by name for the old picture IDs. When
            // isCopyPaste is true, pictureBrowserCDCFromCopyInst must not be null, because its
            // IsReuseScreen is set right away.
            if (isCopyPaste)
            {
                PictureManager.PictureManager.Default.ReuseScreenPictureBrowserCDC = pictureBrowserCDCFromCopyInst;
                PictureManager.PictureManager.Default.ReuseScreenPictureBrowserCDC.IsReuseScreen = true;
                PictureManager.PictureManager.Default.ReuseScreenAndCopyPastePictureDataPool = new SortedDictionary<int, WindOINV3.CDC.PictureCDC>();
                PictureManager.PictureManager.Default.SetPictureData(ref pictureBrowserCDCFromCopyInst);
                PictureManager.PictureManager.Default.ReuseScreenPictureBrowserCDC.IsReuseScreen = false;
            }
            // This dictionary is built separately from PictureDataPool, so pictures imported into
            // the pool during this call do not change the snapshot handed to GetPictureNameList.
            Dictionary<int, WindOINV3.CDC.PictureCDC> currentScreenPictureDataPoolCDC =
                new Dictionary<int, WindOINV3.CDC.PictureCDC>(PictureManager.PictureManager.Default.PictureDataPool);
            bool isPasteToAnotherProject = false;
            // Components record the ID of the process that created them. If the first component
            // came from a different process, the paste counts as coming from another project,
            // which needs the picture import below. Only the first component is checked, an empty
            // list counts as same-process, and the cast expects that first item to be a
            // WindOINV3.Data.DataObjects.Component.
            if (componentList.Count > 0 && (componentList[0] as WindOINV3.Data.DataObjects.Component).ProcessID != System.Diagnostics.Process.GetCurrentProcess().Id)
            {
                isPasteToAnotherProject = true;
            }

            // Picture import runs for screen reuse, for a paste from another process, or for
            // part-library input. A paste within the same process skips it and returns true.
            if ((GlobalFunctions.IsReuseScreen || (isCopyPaste && isPasteToAnotherProject))||isFromPartLib)
            {
                comAndPicNameDic = new Dictionary<IComponent, List<string>>();
                // GetPictureNameList fills importPictureCheckingList with the names to ask about
                // and checkedPictureCDCList with pictures that are later imported through
                // DirectImportPicture without a dialog. comAndPicNameDic, reset just above, is
                // read below to find the components that use a given picture name.
                GetPictureNameList(componentList, ref importPictureCheckingList, currentScreenPictureDataPoolCDC
                    , ref oldNewPictureIdDic, ref checkedPictureCDCList,pictureBrowserCDCFromCopyInst);

                ConfirmationDialogBoxResult dialogResult;
                ConfirmationMessageBoxHandler
                    picAlertBox = new ConfirmationMessageBoxHandler(XMLResourceManager.Default.GetMLString(title), false, true);
                foreach (string picName in importPictureCheckingList)
                {
                    ushort oldPictureID = 0;
                    ushort newPictureID = 0;

                    // Once Yes to All or Cancel has been chosen, in this call or an earlier one,
                    // the dialog is skipped and that answer is reused for every remaining name.
                    // handledPictureIdDic.Add throws if the name is already recorded, so each name
                    // can be handled only once while the dictionary holds it.
                    if (isYesToAllClickedForPicture || isCancelClickedForPicture)
                    {
                        dialogResult = isYesToAllClickedForPicture ?
                            ConfirmationDialogBoxResult.YesToAll : ConfirmationDialogBoxResult.Cancel;
                        handledPictureIdDic.Add(picName, dialogResult);
                    }
                    else
                    {
                        string message = string.Format(XMLResourceManager.Default.GetMLString(errorMsg), picName);
                        // The message is built from the errorMsg resource string with the picture
                        // name as its first placeholder. The box is created once before the loop
                        // with the title resource and reused for each name.
                        picAlertBox.ShowConformationDialog(message);
                        dialogResult = picAlertBox.Result;
                        handledPictureIdDic.Add(picName, dialogResult);
                    }
                    if (dialogResult == ConfirmationDialogBoxResult.Yes || dialogResult == ConfirmationDialogBoxResult.YesToAll)
                    {
                        WindOINV3.CDC.PictureCDC changedPicCDC;
                        // For example, if the reuse pool holds "Logo" under key 12 and the current
                        // pool holds "Logo" with ID 30, oldPictureID becomes 12 and newPictureID
                        // becomes 30. The mapping 12 → 30 is then recorded, so components later
                        // point at 30. Only the first mapping for an old ID is kept.
                        GetChangedPicCDC(picName, out changedPicCDC, ref oldPictureID, ref newPictureID);
                        PictureManager.PictureManager.Default.ImportFromDiskFile(changedPicCDC, true, true, true);
                        if (!oldNewPictureIdDic.Keys.Contains(oldPictureID))
                        {
                            oldNewPictureIdDic.Add(oldPictureID, newPictureID);
                        }
                        // Setting this flag makes the later names, and later calls while the field
                        // stays set, take YesToAll without asking.
                        if (dialogResult == ConfirmationDialogBoxResult.YesToAll)
                        {
                            isYesToAllClickedForPicture = true;
                        }
                    }
                    else if (dialogResult == ConfirmationDialogBoxResult.SaveAs)
                    {
                        // Save As keeps the pasted picture under a new name. The naming dialog
                        // shows a preview taken from the picture file, and for .NMF files a second
                        // preview built with calculateTextArea set is passed as well.
                        // CurrentNMFFilePath is set to the picture's path before the dialog opens.
                        WindOINV3.CDC.PictureCDC changedPicCDC = new WindOINV3.CDC.PictureCDC();
                        GetChangedPicCDC(picName, out changedPicCDC, ref oldPictureID, ref newPictureID);
                        PictureManagerDlgHandler pictureSaveAsHandler = new PictureManagerDlgHandler(PictureManager.PictureManager.Default.PictureBrowserCDC);
                        PictureManager.PictureManager.Default.CurrentNMFFilePath = changedPicCDC.PictureFilePath;
                        if (System.IO.Path.GetExtension(changedPicCDC.PictureFilePath).ToUpperInvariant() == (".NMF"))
                        {
                            pictureSaveAsHandler.InitPictureNameSettingDailog(GetBitmapForReuseAndPaste(changedPicCDC.PictureFilePath), true,
                                System.IO.Path.GetFileNameWithoutExtension(changedPicCDC.PictureFilePath), true, GetBitmapForReuseAndPaste(changedPicCDC.PictureFilePath, true));
                        }
                        else
                        {
                            pictureSaveAsHandler.InitPictureNameSettingDailog(GetBitmapForReuseAndPaste(changedPicCDC.PictureFilePath), true,
                                System.IO.Path.GetFileNameWithoutExtension(changedPicCDC.PictureFilePath), false, null);
                        }

                        // Cancelling the naming dialog drops every component from componentList
                        // whose picture names in comAndPicNameDic include this one. Because
                        // componentList is the caller's list, those components are gone after
                        // return. Removals are collected first and applied afterwards, since a
                        // List cannot be changed while foreach runs over it. No mapping is
                        // recorded, and the loop moves to the next name.
                        if (pictureSaveAsHandler.GetDialogResult() == DialogResult.Cancel)
                        {

                            List<IComponent> removeComponentlist = new List<IComponent>();
                            foreach (IComponent com in componentList)
                            {
                                List<string> picList = null;
                                if (comAndPicNameDic.TryGetValue(com, out picList))
                                {
                                    if (picList.Contains(picName))
                                    {
                                        removeComponentlist.Add(com);
                                    }
                                }
                            }
                            foreach (IComponent removeCom in removeComponentlist)
                            {
                                componentList.Remove(removeCom);

                            }
                            continue;
                        }
                        // The new ID is found by matching the name chosen in the dialog against
                        // PictureDataPool. If nothing matches, newPictureID keeps the value
                        // GetChangedPicCDC set.
                        foreach (WindOINV3.CDC.PictureCDC picCDC in PictureManager.PictureManager.Default.PictureDataPool.Values)
                        {
                            if (pictureSaveAsHandler.CurrentPictureName == picCDC.PictureName)
                            {
                                newPictureID = picCDC.PictureID;
                                break;
                            }
                        }
                        if (!oldNewPictureIdDic.Keys.Contains(oldPictureID))
                        {
                            oldNewPictureIdDic.Add(oldPictureID, newPictureID);
                        }
                    }
                    else if (dialogResult == ConfirmationDialogBoxResult.Cancel)
                    {
                        // Cancel stops all further prompts and returns false to the caller. It
                        // also sets the flag, so later names and later calls answer Cancel without
                        // a dialog.
                        isContinueSave = false;
                        isCancelClickedForPicture = true;
                        break;
                    }
                }

                // For screen reuse, the pictures that need no prompt are still imported and IDs
                // remapped even after Cancel. For paste and part-library input this happens only
                // when no Cancel occurred.
                if (isContinueSave || GlobalFunctions.IsReuseScreen)
                {
                    for (int i = 0; i < checkedPictureCDCList.Count; i++)
                    {
                        WindOINV3.CDC.PictureCDC picCDC = checkedPictureCDCList[i];
                        DirectImportPicture(picCDC, ref oldNewPictureIdDic);
                        // Each directly imported picture is recorded as Yes; as above, Add throws
                        // if that name was already handled.
                        handledPictureIdDic.Add(picCDC.PictureName, ConfirmationDialogBoxResult.Yes);
                    }
                    // The components left in componentList, minus any removed above, are switched
                    // from old to new picture IDs using the full mapping.
                    RegisterNewPictureIDForComponents(oldNewPictureIdDic, componentList);
                }

            }
            return isContinueSave;
        }

        /// <summary>
        /// Get the image bitmape based on the immage file path
        /// </summary>
        /// <param name="pictureFilePath">pictureFilePath</param>
        /// <returns>Bitmap</returns>
        private Bitmap GetBitmapForReuseAndPaste(string pictureFilePath, bool calculateTextArea = false)
        {
            long errorCode = 0;
            Bitmap bitmap = null;
            // The outer catch logs any exception and returns whatever bitmap was assigned before
            // it, which is null unless an earlier step set one.
            try
            {
                if (System.IO.File.Exists(pictureFilePath))
                {
                    // The extension is upper-cased with the invariant culture, so ".nmf" and
                    // ".NMF" both take the NMF path. calculateTextArea is passed only to that
                    // path.
                    if (System.IO.Path.GetExtension(pictureFilePath).ToUpperInvariant() == (".NMF"))
                    {
                        bitmap = GetBitmapFromNMFfile(pictureFilePath, calculateTextArea);
                    }
                    else
                    {
                        // If a non-NMF image throws while loading, the method falls back to
                        // Helper.ProcessInvalidPicture instead of reaching the outer catch.
                        try
                        {
                            bitmap = Helper.ProcessOccupiedPicture(pictureFilePath);
                        }
                        catch
                        {
                            bitmap = Helper.ProcessInvalidPicture(out errorCode);
                        }
                    }
                }
                else
                {
                    // A missing file gets the same fallback as an unreadable one.
                    bitmap = Helper.ProcessInvalidPicture(out errorCode);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            return bitmap;
        }

        /// <summary>
        /// get the changed picture CDC
        /// </summary>
        /// <param name="picName">picName</param>
        /// <param name="changedPicCDC">changedPicCDC</param>
        /// <param name="oldID">oldID</param>
        /// <param name="newID">newID</param>
        private void GetChangedPicCDC(string picName, out WindOINV3.CDC.PictureCDC changedPicCDC, ref ushort oldID, ref ushort newID)
        {
            // changedPicCDC starts as an empty PictureCDC, so the out parameter is set even when
            // no name matches. In that case oldID and newID keep the caller's values, which are 0
            // in SetPictureManagerData.
            changedPicCDC = new WindOINV3.CDC.PictureCDC();

            foreach (KeyValuePair<int, WindOINV3.CDC.PictureCDC> copyPicInList in PictureManager.PictureManager.Default.ReuseScreenAndCopyPastePictureDataPool)
            {

                // string.Equals is an ordinal, case-sensitive comparison here, and the first match
                // in enumeration order wins. The int key is narrowed to ushort, the ID type the
                // caller passes in.
                if (string.Equals(copyPicInList.Value.PictureName, picName))
                {
                    oldID = (ushort)copyPicInList.Key;
                    changedPicCDC = new WindOINV3.CDC.PictureCDC(copyPicInList.Value);
                    break;
                }
            }
            // The new ID comes from the current PictureDataPool, matched by exact name with ==,
            // which is also ordinal.
            foreach (WindOINV3.CDC.PictureCDC picCDC in PictureManager.PictureManager.Default.PictureDataPool.Values)
            {
                if (picCDC.PictureName == picName)
                {
                    newID = picCDC.PictureID;
                    break;
                }
            }
            // The returned CDC carries the new ID, or the caller's newID if the current pool has
            // no picture of that name.
            changedPicCDC.PictureID = newID;
        }


    }
}
