/*
 * Removes screens from the editor and releases the text IDs, pictures and representations they
 * hold. DeleteSelectedScreens asks the user to confirm each selected screen, passes the confirmed
 * ones to DeleteScreen, and then refreshes the counters. UnRegisterMessageAndPicture takes one
 * screen apart: it releases the popup's own text ID, deletes each component and releases its
 * images and text IDs through UnregisterImagesFromComponents,
 * UnregisterImageForPotentiometerAndSelectorSwitch and UnRegisterTextID, deletes the property
 * file, and removes the screen from ScreenList. DeleteScreenFromDockTab closes the screen's dock
 * tab and works out again which ribbon and home buttons are enabled, based on the tabs and screens
 * that remain.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using WindOINV3.Common;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing.Collections;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Drawing;
using WindOINV3.Serialization;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using TALVINIA.WNV.ExceptionManager;
using WindLDR.Globals.Enums;
using WindLDR;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.RepManager;
using WindOINV3.PictureManager;
using WindOINV3.CDC;
using WindOINV3.DialogEventHandlers;
using WindOINV3.Data;
using WindLDR.Globals.Functions;
using WindOINV3.Global;
using WindOINV3;
using WindOINV3.Common.CommonMemberClasses;
using WindLDR.Globals.ResourceManagement;
using System.Linq;
using WindOINV3.CDC;
using System.Windows.Forms;
namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// Closes the dock tab that shows the given screen, then sets the enabled state of the
        /// ribbon, status bar and home-screen buttons. This state depends on whether any tabs are
        /// still open, whether ScreenList is empty, and which screen types remain.
        /// </summary>
        public void DeleteScreenFromDockTab(int screennumber, string screentype)
        {
            bool bIsActiveScreenExists = false;
            bool bIsdublicateMenuFound = false;
            int iPrimaryActiveScreenInex = -1;
            // The undo and redo buttons are refreshed from the current stacks before any tab is
            // touched, so they reflect the state at the moment of deletion.
            MainForm.EnableDisableUndoRedoToolStripButton_WNV(UndoRedoManager.Default.IsUndoStack, MainForm.btnUndo);
            MainForm.EnableDisableUndoRedoToolStripButton_WNV(UndoRedoManager.Default.IsRedoStack, MainForm.btnRedo);
            // A tab matches when the first space-separated word of its text is the screen number,
            // its text ends with the localized type in brackets, and it is visible. For example,
            // screen 3 of type "Base Screen" matches a tab reading "3 …" that ends with " [" plus
            // the localized base-screen label plus "]".
            for (int i = 0; i < MainForm.wnvBar.Items.Count; i++)
            {
                if ((MainForm.wnvBar.Items.Count > 0) && (MainForm.wnvBar.Items[i].Text.Trim().Split(' ')[0] == screennumber.ToString()) && (MainForm.wnvBar.Items[i].Text.EndsWith(" [" + GetScreenTypeMultiLanguageString(screentype) + "]")) && (MainForm.wnvBar.Items[i].Visible))
                {
                    // Without screen reuse, the first matching tab is closed and the loop stops at
                    // once, so at most one tab is handled.
                    if (!GlobalFunctions.IsReuseScreen)
                    {
                        MainForm.wnvBar.CloseDockTab((DevComponents.DotNetBar.DockContainerItem)MainForm.wnvBar.Items[i]);
                        // The tab may already have left the collection after CloseDockTab, so the
                        // loop stops here rather than calling RemoveAt on an empty collection.
                        if (MainForm.wnvBar.Items.Count == 0)
                            break;
                        MainForm.wnvBar.Items.RemoveAt(i);
                        break;
                    }
                    else
                    {
                        // With screen reuse, the first matching tab is only recorded. A second
                        // match sets the duplicate flag, and only then is the recorded tab removed
                        // after the loop. A single match leaves the tab collection unchanged.
                        if (!bIsActiveScreenExists)
                        {
                            bIsActiveScreenExists = true;
                            iPrimaryActiveScreenInex = i;
                        }
                        else
                        {
                            // Trying to delete the duplicate screen
                            bIsdublicateMenuFound = true;
                        }
                    }
                }
            }
            // The saved index refers to the first match. That index is still valid here because
            // nothing has been removed from the collection during the reuse pass.
            if (bIsdublicateMenuFound && MainForm.wnvBar.Items.Count != 0)
            {
                MainForm.wnvBar.Items.RemoveAt(iPrimaryActiveScreenInex);
            }
            // When no tabs remain there is no active screen, so the screen-related ribbon
            // controls, the status bar controls and the overlay button are all disabled.
            if (MainForm.wnvBar.DockTabControl.Tabs.Count == 0)
            {
                WNVManager.Default.ActiveScreen = null;
                MainForm.NVRibbonScreens.ButtonON.Enabled = false;
                MainForm.NVRibbonScreens.ButtonReset.Enabled = false;
                MainForm.NVRibbonScreens.ComboBoxActiveUser.Enabled = false;
                MainForm.NVRibbonScreens.ButtonFocusOrder.Enabled = false;
                MainForm.NVRibbonScreens.lblActiveUser.Enabled = false;
                WNVManager.Default.SetStatusBarControlEnability(false);

                MainForm.NVShowHide.ButtonOverlayScreens.Enabled = false;
            }
            else
            {
                WNVManager.Default.SetStatusBarControlEnability(true);
            }
            // With no screens left in the project, nothing can be opened or deleted. The method
            // returns early so that the later type checks never run on an empty list.
            if (Default.ScreenList.Count == 0)
            {
                MainForm.NVHomeScreens.ButtonWNVOpenBaseScreen.Enabled = false;
                MainForm.NVHomeScreens.ButtonWNVOpenPopupScreen.Enabled = false;
                MainForm.nvHomeScreens.ButtonWNVDelete.Enabled = false;

                return;
            }
            else
            {
                MainForm.nvHomeScreens.ButtonWNVDelete.Enabled = true;
            }
            if (IsScreenTypeExist("Base Screen"))
            {
                MainForm.NVHomeScreens.ButtonWNVOpenBaseScreen.Enabled = true;
            }
            else
            {
                MainForm.NVHomeScreens.ButtonWNVOpenBaseScreen.Enabled = false;
            }
            // The popup and password-input open buttons start out disabled and are enabled again
            // only when a popup screen of the matching kind exists. This keeps their state from
            // depending on the previous deletion.
            MainForm.NVHomeScreens.ButtonWNVOpenPopupScreen.Enabled = false;
            MainForm.NVHomeScreens.ButtonWNVOpenPasswordInputScreen.Enabled = false;
            if (IsScreenTypeExist("Popup Screen"))
            {
                // The password-input button is considered only when customized password input
                // screens are in use. The normal-popup check below runs either way.
                if (CDC.Helper.IsUseCustomizePasswordInputScreen())
                {
                    if (Default.ScreenList.List.Any(screen => CDC.Helper.IsPasswordInputScreen(screen.GetComponent())))
                    {
                        MainForm.NVHomeScreens.ButtonWNVOpenPasswordInputScreen.Enabled = true;
                    }
                }
                if (Default.ScreenList.List.Any(screen => CDC.Helper.IsNormalPopupScreen(screen.GetComponent())))
                {
                    MainForm.NVHomeScreens.ButtonWNVOpenPopupScreen.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Each entry of screenList holds the screen number at index 0 and the screen type string
        /// at index 1. Any type other than "Base Screen" is labelled as a popup in the prompt. An
        /// empty list, or a single entry with fewer than two elements, deletes nothing and only
        /// refreshes the counters.
        /// </summary>
        public void DeleteSelectedScreens(List<ArrayList> screenList)
        {
            string screenTypelabel;
            string baseScreenTypeLabel = XMLResourceManager.Default.GetMLString("WNV_SCREENTYPE_BASE_SCREEN_50");
            string popupScreenTypeLabel = XMLResourceManager.Default.GetMLString("WNV_SCREENTYPE_POPUP_SCREEN_50");
            // A single selection gets a plain Yes/No message box. Only two or more selections get
            // the custom box with its extra choices.
            if (screenList.Count == 1 && screenList[0].Count > 1)
            {
                screenTypelabel = (screenList[0][1].ToString() == "Base Screen") ? baseScreenTypeLabel : popupScreenTypeLabel;
                if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DELETE_SCREEN_MESSAGE_50").Replace("{0}", screenTypelabel).Replace("{1}", screenList[0][0].ToString()), XMLResourceManager.Default.GetMLString("WNV_DELETE_SCREEN_MESSAGE_TITLE_50"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // The number is read back from its string form with Convert.ToInt32, so a
                    // non-numeric entry throws a FormatException before anything is deleted.
                    Default.DeleteScreen(Convert.ToInt32(screenList[0][0].ToString()), screenList[0][1].ToString());
                }
            }
            else if (screenList.Count > 1)
            {
                // Once the user picks the choice that returns OK, this flag stays set for the rest
                // of the loop, and the later screens are deleted through the else branch without
                // building another dialog.
                bool bYesToAllFlag = false;
                for (int i = 0; i < screenList.Count; i++)
                {
                    if (bYesToAllFlag == false)
                    {
                        screenTypelabel = (screenList[i][1].ToString() == "Base Screen") ? baseScreenTypeLabel : popupScreenTypeLabel;
                        CustomMessageBoxHandler messsageBoxHandler = new CustomMessageBoxHandler(XMLResourceManager.Default.GetMLString("WNV_DELETE_SCREEN_MESSAGE_TITLE_50"), XMLResourceManager.Default.GetMLString("WNV_DELETE_SCREEN_MESSAGE_50").Replace("{0}", screenTypelabel).Replace("{1}", screenList[i][0].ToString()), MessageBoxIcon.Exclamation);
                        // Yes deletes this screen, No skips it, Cancel stops without deleting the
                        // rest but still refreshes the counters, and OK deletes this screen and every
                        // later one without asking again.
                        switch (messsageBoxHandler.customMessageBox.ShowDialog())
                        {
                            // Any dialog result other than these four matches no case. That screen
                            // is then skipped and the loop moves on to the next one.
                            case DialogResult.Yes:
                                Default.DeleteScreen(Convert.ToInt32(screenList[i][0].ToString()), screenList[i][1].ToString());
                                bYesToAllFlag = false;
                                break;
                            case DialogResult.No:
                                bYesToAllFlag = false;
                                break;
                            case DialogResult.Cancel:
                                // Cancel returns straight away, so the counters must be refreshed
                                // here. Otherwise the refresh after the loop would be skipped.
                                Default.RefreshCounter();
                                return;
                            case DialogResult.OK:
                                Default.DeleteScreen(Convert.ToInt32(screenList[i][0].ToString()), screenList[i][1].ToString());
                                bYesToAllFlag = true;
                                break;
                        }
                    }
                    else
                    {
                        Default.DeleteScreen(Convert.ToInt32(screenList[i][0].ToString()), screenList[i][1].ToString());
                    }
                }
            }
            // The counters are refreshed once after all deletions, and also in the single-screen
            // and empty cases.
            Default.RefreshCounter();
        }
        /// <summary>
        /// Releases everything a screen has registered and then removes it. The screen must exist:
        /// the result of GetScreen is used without a null check. The steps run in order, and the
        /// screen is disposed last, after its file has been deleted and it has been removed from
        /// ScreenList.
        /// </summary>
        public void UnRegisterMessageAndPicture(int screennumber, string screentype)
        {
            DrawScreen screen = GetScreen(screennumber, screentype);
            screen.GetComponent().IsUserClosing = true;
            string propFilePath;
            // A popup screen that takes its title from the text manager holds one use of its own
            // TextID. That use is given back before the components are processed.
            if ((screentype == "Popup Screen") && screen.GetComponent().UseTextManager)
            {
                int textID = screen.GetComponent().TextID;
                UpdateTextIdUsedDictionary(0, textID, UsedIDCntFlg.Decrement);
            }
            screen.GetComponent().IsUserClosing = true;
            // PictureManager is pointed at this screen's number and type before the components are
            // unregistered.
            PictureManager.PictureManager.Default.ActiveScreenNumber = screen.GetComponent().Number;
            PictureManager.PictureManager.Default.ActiveScreenType = screen.GetComponent().Type;
            // Each component is handled in its own try block. A component that fails to delete or
            // unregister is logged, and the loop continues with the rest.
            foreach (IComponent component in (screen.GetComponent() as ScreenPropertyComponent).ComponentList)
            {
                try
                {
                    (screen.GetComponent() as ScreenPropertyComponent).DeleteComponent(component);
                    UnregisterImagesFromComponents(component);
                }
                catch (Exception ex)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                }
            }
            this.SetPopupFrameInvisible(screennumber, screentype);
            propFilePath = screen.GetComponent().FilePath;
            // The property file is deleted only if it exists, so a screen that was never saved
            // does not throw here.
            if (File.Exists(propFilePath))
            {
                File.Delete(propFilePath);
            }
            // The screen's index is looked up again by number and type just before removal.
            this.ScreenList.Remove(this.ScreenList.List[this.GetScreenIndex(screennumber, screentype)]);
            screen.Dispose();
        }

        /// <summary>
        /// Works out which resources a component holds from its concrete type and releases them,
        /// recursing into plain groups. For a part object, at most one of the text-ID branches
        /// runs, checked in the order shown.
        /// </summary>
        private void UnregisterImagesFromComponents(IComponent component)
        {
            if (component is GroupComponent)
            {
                // A potentiometer group releases only its representations. A selector switch group
                // also releases the text IDs of each child whose ComponentType is SELECTORSWITCH.
                if ((component as GroupComponent).SpecialGroupComponentType == "POTENTIOMETER")
                {
                    UnregisterImageForPotentiometerAndSelectorSwitch(component, eEntityType.E_POTENTIOMETER);
                }
                else if ((component as GroupComponent).SpecialGroupComponentType == "SELECTORSWITCH")
                {
                    UnregisterImageForPotentiometerAndSelectorSwitch(component, eEntityType.E_SELECTORSWITCH);
                    foreach (IComponent comp in (component as GroupComponent).ComponentList)
                    {
                        if (comp.ComponentType == "SELECTORSWITCH")
                        {
                            UnRegisterTextID(comp);
                        }
                    }
                }
                else if ((component as GroupComponent).SpecialGroupComponentType == "ALARMLOGDISPLAY"
                    || (component as GroupComponent).SpecialGroupComponentType == "ALARMLISTDISPLAY"
                    || (component as GroupComponent).SpecialGroupComponentType == "VIDEODISPLAY"
                    || (component as GroupComponent).SpecialGroupComponentType == "DATALOGDISPLAY"
                    || (component as GroupComponent).SpecialGroupComponentType == "LINECHART")
                {
                    // These display groups are released as a whole through
                    // RegisterUnregisterImageFromGroup, with the flag set to false. The entity
                    // type comes from the group's ScreenEntityCDC.
                    RegisterUnregisterImageFromGroup((component as GroupComponent), ((component as GroupComponent).partDataCDC as ScreenEntityCDC).EntityType, false);
                }
                else
                {
                    // Any other group is treated as a container, and each child is handled by the
                    // same method. Nested groups are therefore released at every depth.
                    foreach (IComponent comp in (component as GroupComponent).ComponentList)
                    {
                        UnregisterImagesFromComponents(comp);
                    }
                }
            }
            else if (component is PartObjectComponent)
            {
                // The image properties are always released first. Text IDs are then released only
                // if one of the conditions below holds.
                Default.UnregisterImageProperties((component as PartObjectComponent).partDataCDC as PartLabelCDC);
                // A checked UseTextBrowser takes priority. A numerical part with a unit, a bar
                // chart whose Y axis uses the text browser, or an alarm list that uses messages is
                // considered only when that flag is not checked.
                if ((component as PartObjectComponent).partDataCDC.UseTextBrowser == eCheckState.E_CHECKED)
                {
                    Default.UnRegisterTextID(component);
                }
                else if ((component.ComponentType == "NUMERICALINPUT") || (component.ComponentType == "NUMERICALDISPLAY"))
                {
                    if ((component as PartObjectComponent).partDataCDC.WithUnit == eCheckState.E_CHECKED)
                    {
                        Default.UnRegisterTextID(component);
                    }
                }
                else if ((component.ComponentType == "BARCHART") && ((component as PartObjectComponent).partDataCDC.YUseTextBrowser == eCheckState.E_CHECKED))
                {
                    Default.UnRegisterTextID(component);
                }
                else if ((component.ComponentType == "ALARMLISTDISPLAY") && ((((component as PartObjectComponent).partDataCDC) as AlarmListDisplayCDC).MessageSetting == eMessageSetting.Use))
                {
                    Default.UnRegisterTextID(component);
                }
            }
            else if (component is PictureComponent)
            {
                // The picture is unregistered by its PictureID, cast to ushort, with the final
                // argument set to false.
                PictureManager.PictureManager.Default.UnRegisterPicture(((PictureComponent)component).PDBitmapCDC, (ushort)((PictureComponent)component).PDBitmapCDC.PictureID, false);
            }
            else if (component is TextComponent)
            {
                // A text component gives back its TextID here whether or not its UseTextBrowser
                // flag is checked, unlike the TextComponent branch of UnRegisterTextID.
                UpdateTextIdUsedDictionary(0, (int)((TextComponent)component).TextCDC.TextID, UsedIDCntFlg.Decrement);
            }
        }
        /// <summary>
        /// Releases the flange and switch representations of a potentiometer or selector switch.
        /// The representation is found by the part's OFFImageID.
        /// </summary>
        public void UnregisterImageForPotentiometerAndSelectorSwitch(IComponent component, eEntityType speclGroupCompType)
        {
            Representation rep = null;
            // The current part name must be set from the entity type first, because the lookup on
            // the next line reads it back through GetPartCurrentName.
            RepresentationManager.Default.SetPartCurrentName(speclGroupCompType);
            rep = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), (((component as GroupComponent).partDataCDC as PartDataCDC) as PartImageCDC).OFFImageID);
            // Only a ComplexRepresentation owns a flange and switches. A missing or simple
            // representation releases nothing.
            if ((rep != null) && (rep is ComplexRepresentation))
            {
                if ((rep as ComplexRepresentation).FlangeRepresentation != null)
                {
                    RepresentationManager.Default.UnregisterRepresentation((ushort)(rep as ComplexRepresentation).FlangeRepresentation.Id, speclGroupCompType);
                }
                if ((rep as ComplexRepresentation).SwitchArray.Length != 0)
                {
                    // Each switch representation is unregistered by its Id, cast to ushort, under
                    // the same entity type as the part.
                    foreach (RMSwitch s in (rep as ComplexRepresentation).SwitchArray)
                    {
                        RepresentationManager.Default.UnregisterRepresentation((ushort)s.SwitchRepresentation.Id, speclGroupCompType);
                    }
                }
            }
        }
        /// <summary>
        /// Gives back one use of each text ID a component references, by decrementing the used-ID
        /// dictionary. For part objects the first matching part data type wins, so the order of the
        /// type checks matters if one of these types derives from another.
        /// </summary>
        public void UnRegisterTextID(IComponent component)
        {
            if (component is TextComponent)
            {
                TextCDC item = (component as TextComponent).TextCDC;
                // A text component holds a text ID only when it uses the text browser.
                if ((component as TextComponent).TextCDC.UseTextBrowser == eCheckState.E_CHECKED)
                {
                    int textID = Convert.ToInt32(item.TextID);
                    UpdateTextIdUsedDictionary(0, textID, UsedIDCntFlg.Decrement);
                }
            }
            else if (component is PartObjectComponent)
            {
                if ((component as PartObjectComponent).partDataCDC is MessageDisplayCDC)
                {
                    int textID = Convert.ToInt32(((component as PartObjectComponent).partDataCDC as MessageDisplayCDC).TextID);
                    UpdateTextIdUsedDictionary(0, textID, UsedIDCntFlg.Decrement);
                }
                else if ((component as PartObjectComponent).partDataCDC is AlarmListDisplayCDC)
                {
                    AlarmListDisplayCDC cdc = (AlarmListDisplayCDC)(component as PartObjectComponent).partDataCDC;
                    // Alarm list messages use consecutive text IDs starting at StartTextID, one
                    // per channel, counted across all blocks. For example, StartTextID 100 with
                    // blocks of 3 and 2 channels releases 100 through 104.
                    if (cdc.MessageSetting == eMessageSetting.Use)
                    {
                        int textID1 = cdc.StartTextID;
                        foreach (AlarmListDisplayCDC.ALARMBLOCKSETTINGS ch in cdc.AlarmBlockSetting)
                        {
                            foreach (AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT id in ch.objAlarmChannelList)
                            {
                                UpdateTextIdUsedDictionary(0, textID1++, UsedIDCntFlg.Decrement);
                            }
                        }
                    }
                }
                else if ((component as PartObjectComponent).partDataCDC is NumericalInputCDC)
                {
                    NumericalInputCDC objniCDC = ((component as PartObjectComponent).partDataCDC as NumericalInputCDC);
                    // The numerical input and display branches release UnitTextID without checking
                    // WithUnit. UnregisterImagesFromComponents checks that flag before calling
                    // this method.
                    int textID1 = Convert.ToInt32(((component as PartObjectComponent).partDataCDC as NumericalInputCDC).UnitTextID);
                    UpdateTextIdUsedDictionary(0, textID1, UsedIDCntFlg.Decrement);
                }
                else if ((component as PartObjectComponent).partDataCDC is NumericDisplayCDC)
                {
                    NumericDisplayCDC objndCDC = ((component as PartObjectComponent).partDataCDC as NumericDisplayCDC);
                    int textID1 = Convert.ToInt32(((component as PartObjectComponent).partDataCDC as NumericDisplayCDC).UnitTextID);
                    UpdateTextIdUsedDictionary(0, textID1, UsedIDCntFlg.Decrement);
                }
                else if ((component as PartObjectComponent).partDataCDC is SelectorSwitchCDC)
                {
                    int textID;
                    SelectorSwitchCDC objScCDC = ((SelectorSwitchCDC)(component as PartObjectComponent).partDataCDC);
                    int swno;
                    // The number of notches released is the numeric value of S3 for switch types
                    // at or above S3, and that of S2 otherwise. NotchList must hold at least that
                    // many entries.
                    if (objScCDC.SwitchType >= SelectorSwitchCDC.eSwichCount.S3)
                    {
                        swno = (int)SelectorSwitchCDC.eSwichCount.S3;
                    }
                    else
                    {
                        swno = (int)SelectorSwitchCDC.eSwichCount.S2;
                    }
                    // Notch text IDs are released only when the switch uses the text browser.
                    // Otherwise nothing is released for it.
                    if (objScCDC.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        for (int i = 0; i < swno; i++)
                        {
                            textID = Convert.ToInt32(objScCDC.NotchList[i].TextID);
                            UpdateTextIdUsedDictionary(0, textID, UsedIDCntFlg.Decrement);
                        }
                    }
                }
                else if ((component as PartObjectComponent).partDataCDC is AlarmLogDisplayCDC)
                {
                    AlarmLogDisplayCDC cdc = (AlarmLogDisplayCDC)(component as PartObjectComponent).partDataCDC;
                    if (cdc.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        int textID;
                        // Each alarm log item holds its own text ID. All of them are released, but
                        // only while UseTextBrowser is checked.
                        for (int i = 0; i < cdc.ItemDataStruct.Count; i++)
                        {
                            textID = Convert.ToInt32(cdc.ItemDataStruct[i].TextID);
                            UpdateTextIdUsedDictionary(0, textID, UsedIDCntFlg.Decrement);
                        }
                    }
                }
                else if ((component as PartObjectComponent).partDataCDC is BarChartCDC)
                {
                    int textID;
                    BarChartCDC objCDC = (BarChartCDC)(component as PartObjectComponent).partDataCDC;
                    // The X and Y scale text IDs are checked separately, so a bar chart can
                    // release none, one or both.
                    if (objCDC.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        textID = objCDC.AxisData.XScalePageStr.TextID;
                        UpdateTextIdUsedDictionary(0, textID, UsedIDCntFlg.Decrement);



                    }
                    if (objCDC.YUseTextBrowser == eCheckState.E_CHECKED)
                    {
                        textID = objCDC.AxisData.YScalePageStr.TextID;
                        UpdateTextIdUsedDictionary(0, textID, UsedIDCntFlg.Decrement);
                    }
                }
                else if ((component as PartObjectComponent).partDataCDC is WindOINV3.Common.CDC.LineChartCDC)
                {
                    int textID;
                    WindOINV3.Common.CDC.LineChartCDC cdc = (WindOINV3.Common.CDC.LineChartCDC)(component as PartObjectComponent).partDataCDC;
                    // The line chart X scale and each Y scale have their own text-manager flag, so
                    // every axis is checked on its own.
                    if (cdc.AxisData.XAxisData.XScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED)
                    {
                        textID = cdc.AxisData.XAxisData.XScalePageStr.TextID;
                        UpdateTextIdUsedDictionary(0, textID, UsedIDCntFlg.Decrement);
                    }
                    for (int no = 0; no < cdc.AxisData.YAxisData.LstYScaleData.Count; no++)
                    {
                        if (cdc.AxisData.YAxisData.LstYScaleData[no].YScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED)
                        {
                            textID = cdc.AxisData.YAxisData.LstYScaleData[no].YScalePageStr.TextID;
                            UpdateTextIdUsedDictionary(0, textID, UsedIDCntFlg.Decrement);
                        }
                    }
                }
                else if ((component as PartObjectComponent).partDataCDC is MultiStateLampCDC)
                {
                    int textID;
                    MultiStateLampCDC cdc = (MultiStateLampCDC)(component as PartObjectComponent).partDataCDC;
                    // Every state of a multi-state lamp holds a text ID, and all are released when
                    // the lamp uses the text browser.
                    if (cdc.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        for (int i = 0; i < cdc.StateDataArray.Count; i++)
                        {
                            textID = (int)cdc.StateDataArray[i].TextID;
                            UpdateTextIdUsedDictionary(0, textID, UsedIDCntFlg.Decrement);
                        }
                    }
                }
                else if ((component as PartObjectComponent).partDataCDC is MessageSwitchingDisplayCDC)
                {
                    MessageSwitchingDisplayCDC cdc = (MessageSwitchingDisplayCDC)(component as PartObjectComponent).partDataCDC;
                    // Message switching displays release every message's text ID, with no flag
                    // checked.
                    for (int i = 0; i < cdc.messagelist.Count; i++)
                    {
                        int textID = cdc.messagelist[i].textID;
                        UpdateTextIdUsedDictionary(0, textID, UsedIDCntFlg.Decrement);
                    }
                }
                else
                {
                    // Any other part data is read as a PartLabelCDC, and both its OFF and ON text
                    // IDs are released.
                    int textID = Convert.ToInt32(((component as PartObjectComponent).partDataCDC as PartLabelCDC).OFFTextID);
                    UpdateTextIdUsedDictionary(0, textID, UsedIDCntFlg.Decrement);
                    textID = Convert.ToInt32(((component as PartObjectComponent).partDataCDC as PartLabelCDC).ONTextID);
                    UpdateTextIdUsedDictionary(0, textID, UsedIDCntFlg.Decrement);
                }
            }
        }

    }
}
