/*
 * Copies the active screen's selected objects into a custom part library and adjusts part data as
 * it moves between screen and library. PartLib_ComponantTextForTextID fills text-list-backed
 * captions from the message browser, descending into groups, and reports whether any text-list ID
 * was used. ContextMenu_AddObjectsToPartLib either hands the copy to the already open library, or
 * opens the named library in a separate manager. In that second case it checks limits with
 * CheckObjectCanAddToLib_ByObjAndTextIDNumber, then clones, repositions, adds and saves the
 * objects. The remaining methods clear settings the current OI type does not support, and
 * recompute line heights of log and alarm displays through GetLineHeightDotsForDisplayObject and
 * GetFontHeightForDisplayObject.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// Writes each text-list-backed caption of one component, and through recursion of every
        /// member of nested groups, from the message browser's current display text group. Text IDs
        /// are one-based, so each lookup passes the ID minus 1; for example TextID 5 reads entry 4.
        /// The incoming flag is passed through and only ever set to true, never reset, so callers
        /// can fold a whole tree into one result.
        /// </summary>
        private static bool PartLib_ComponantTextForTextID(bool hasUsingTextManager, IComponent com)
        {
            if (com is PartObjectComponent)
            {
                PartObjectComponent po = (PartObjectComponent)com;
                // Null unless the part is a message switching display; it is checked for null
                // before its message list is read.
                MessageSwitchingDisplayCDC messageSwitchCDC = po.partDataCDC as MessageSwitchingDisplayCDC;
                // Labels, the first switching message and message display text are refreshed only
                // when the part's own text-browser option is checked.
                if (po.partDataCDC.UseTextBrowser == eCheckState.E_CHECKED)
                {
                    (po.partDataCDC as PartLabelCDC).OFFLabel = Windows.PartLibraryManager.Default.PartLibMessageBrowser.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (int)((po.partDataCDC as PartLabelCDC).OFFTextID - 1));
                    (po.partDataCDC as PartLabelCDC).ONLabel = Windows.PartLibraryManager.Default.PartLibMessageBrowser.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (int)((po.partDataCDC as PartLabelCDC).ONTextID - 1));
                    // Only the first entry of the message list supplies the displayed message; an
                    // empty list leaves DisplayMessage as it was.
                    if (messageSwitchCDC != null && messageSwitchCDC.messagelist.Count > 0)
                    {
                        (po.partDataCDC as MessageSwitchingDisplayCDC).DisplayMessage = Windows.PartLibraryManager.Default.PartLibMessageBrowser.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, messageSwitchCDC.messagelist[0].textID - 1);
                    }
                    if (po.partDataCDC is MessageDisplayCDC)
                    {
                        MessageDisplayCDC messageCDC = po.partDataCDC as MessageDisplayCDC;
                        messageCDC.TextMessage = Windows.PartLibraryManager.Default.PartLibMessageBrowser.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, messageCDC.TextID - 1);
                    }
                    hasUsingTextManager = true;
                }
                // The alarm list caption depends on MessageSetting rather than UseTextBrowser,
                // fills only OFFLabel from StartTextID, and leaves the flag unchanged.
                if (po.partDataCDC is AlarmListDisplayCDC)
                {
                    AlarmListDisplayCDC alarmListCDC = po.partDataCDC as AlarmListDisplayCDC;
                    if (alarmListCDC.MessageSetting == eMessageSetting.TextBrowser)
                    {
                        (po.partDataCDC as PartLabelCDC).OFFLabel = Windows.PartLibraryManager.Default.PartLibMessageBrowser.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, alarmListCDC.StartTextID - 1);
                    }
                }

                // Unit captions are filled only for numeric input and numeric display parts, and
                // both of these set the flag; any other entity type with WithUnit checked is left
                // unchanged.
                if (po.partDataCDC.WithUnit == eCheckState.E_CHECKED)
                {
                    switch (po.partDataCDC.EntityType)
                    {
                        case eEntityType.E_NUMERICINPUT:
                            (po.partDataCDC as NumericalInputCDC).TextMessage = Windows.PartLibraryManager.Default.PartLibMessageBrowser.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (int)((po.partDataCDC as NumericalInputCDC).UnitTextID - 1));
                            hasUsingTextManager = true;
                            break;
                        case eEntityType.E_NUMERICALDISPLAY:
                            (po.partDataCDC as NumericDisplayCDC).TextMessage = Windows.PartLibraryManager.Default.PartLibMessageBrowser.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (int)((po.partDataCDC as NumericDisplayCDC).UnitTextID - 1));
                            hasUsingTextManager = true;
                            break;
                    }
                }
                // Chart axis labels are refreshed per axis, each needing its label shown and its
                // own text option checked; these updates do not touch the flag.
                if (po.partDataCDC.EntityType == eEntityType.E_BARCHART)
                {
                    BarChartCDC cdc = (BarChartCDC)po.partDataCDC;
                    // The bar chart X label uses UseTextBrowser while the Y label uses the
                    // separate YUseTextBrowser option.
                    if (cdc.AxisData.XScalePageStr.ShowLableCheck == eCheckState.E_CHECKED && cdc.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        cdc.AxisData.XScalePageStr.Text = Windows.PartLibraryManager.Default.PartLibMessageBrowser.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, cdc.AxisData.XScalePageStr.TextID - 1);
                    }
                    if (cdc.AxisData.YScalePageStr.ShowLableCheck == eCheckState.E_CHECKED && cdc.YUseTextBrowser == eCheckState.E_CHECKED)
                    {
                        cdc.AxisData.YScalePageStr.Text = Windows.PartLibraryManager.Default.PartLibMessageBrowser.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, cdc.AxisData.YScalePageStr.TextID - 1);
                    }
                }
                else if (po.partDataCDC.EntityType == eEntityType.E_LINECHART)
                {
                    LineChartCDC cdc = (LineChartCDC)po.partDataCDC;
                    if (cdc.AxisData.XAxisData.XScalePageStr.ShowLableCheck == eCheckState.E_CHECKED && cdc.AxisData.XAxisData.XScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED)
                    {
                        cdc.AxisData.XAxisData.XScalePageStr.Text = Windows.PartLibraryManager.Default.PartLibMessageBrowser.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, cdc.AxisData.XAxisData.XScalePageStr.TextID - 1);
                    }
                    // A line chart can carry several Y scales, and each one is checked and filled
                    // on its own.
                    foreach (var item in cdc.AxisData.YAxisData.LstYScaleData)
                    {
                        if (item.YScalePageStr.ShowLableCheck == eCheckState.E_CHECKED && item.YScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED)
                        {
                            item.YScalePageStr.Text = Windows.PartLibraryManager.Default.PartLibMessageBrowser.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, item.YScalePageStr.TextID - 1);
                        }
                    }
                }
            }

            // Group members are visited in order with the running flag threaded through, so one
            // text-using member anywhere in the tree makes the result true.
            if (com is GroupComponent)
            {
                foreach (IComponent item in (com as GroupComponent).ComponentList)
                {
                    hasUsingTextManager = PartLib_ComponantTextForTextID(hasUsingTextManager, item);
                }
            }

            if (com is TextComponent)
            {
                TextComponent textComp = (TextComponent)com;

                if (textComp.TextCDC.UseTextBrowser == eCheckState.E_CHECKED)
                {
                    textComp.TextCDC.Text = Windows.PartLibraryManager.Default.PartLibMessageBrowser.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (int)(textComp.TextCDC.TextID - 1));
                    hasUsingTextManager = true;
                }
            }

            // The flag is true when this object or any object inside a group used the text list,
            // either directly or through its unit caption.
            return hasUsingTextManager;
        }
        /// <summary>
        /// Handles the context menu command that adds the active screen's selected objects to the
        /// named part library. Any exception is written to the error log and not rethrown, so a
        /// failure part-way through ends the command without the final save.
        /// </summary>
        private void ContextMenu_AddObjectsToPartLib(string libName)
        {
            try
            {
                // When the target library is already open, the copy goes through the same routine
                // the mouse-up path uses, given the origin point, instead of opening a second
                // manager.
                if (Windows.PartLibraryManager.Default.CurrentLibState == PartLibState.opened && Windows.PartLibraryManager.Default.CurrentLibName == libName)
                {
                    Windows.PartLibraryManager.Default.CustomLibScreen.PointToScreen(new Point(0, 0));
                    OnMouseUp_NVScreenCopyToPartLib(new Point(0, 0), true);
                }
                else
                {
                    // Otherwise a separate manager is created for the named library and disposed
                    // when the block ends; nothing is added if opening fails or the limit check
                    // rejects the selection.
                    using (Windows.PartLibraryManager libManager = new Windows.PartLibraryManager(libName))
                    {
                        if (libManager.OpenCustomLibraryWhenContextMenu(libName))
                        {
                            if (CheckObjectCanAddToLib_ByObjAndTextIDNumber(libManager))
                            {
                                IComponent comp = null;
                                List<int> usingScriptId, usingTextID;
                                List<uint> usingPictureId;

                                #region 添加触发条件
                                List<IComponent> comLst = new List<IComponent>();
                                // Entity IDs in the library's drawing are updated before the
                                // selection is cloned and its trigger conditions are registered.
                                UpdateEntityIDForPartLib(libManager.CustomLibScreen.DrawObject);
                                for (int i = 0; i < WNVManager.Default.ActiveScreen.SelectedComponents.List.Count; i++)
                                {
                                    // Each selected object is cloned so the later moves and
                                    // property changes act on the copies rather than on the
                                    // objects still on the screen.
                                    comp = (WNVManager.Default.ActiveScreen.SelectedComponents.List[i].GetComponent() as ICloneable).Clone() as IComponent;
                                    comLst.Add(comp);
                                }

                                // Trigger conditions and tags are processed on the whole clone
                                // list at once, before any clone is placed in the library.
                                RegisterTriggerConditionAsNew_NVToLib(comLst);
                                ReplaceDRAVEVIOAndABTag_NVToLib(comLst);
                                #endregion

                                for (int i = 0; i < comLst.Count; i++)
                                {
                                    comp = comLst[i];

                                    // Script, text and picture IDs are gathered per clone before
                                    // its position and properties change, and each list is sent to
                                    // the library only when it is non-empty.
                                    usingScriptId = new List<int>();
                                    usingScriptId = GetUsingScriptId(comp, usingScriptId);

                                    usingTextID = new List<int>();
                                    usingTextID = GetUsingTextID(comp, usingTextID);

                                    usingPictureId = new List<uint>();
                                    usingPictureId = GetUsingPictureId(comp, usingPictureId);

                                    //对象要添加的位置修改
                                    UpdateComponentLocationToOtherScreen(ref comp, new Point(20 * i, 20 * i), comp.StartPoint);
                                    //更新对象位置为picture位置
                                    UpdateComponentLocationBackToScreen(ref comp, new Size(2048, 1520));

                                    UpdatePropertiesForPartObjectToLibrary(comp, libManager.CustomLibScreen.DrawObject);

                                    SetPartLibObjectFirstSaveFlag(comp);
                                    // The loop index is passed with the clone so the library can
                                    // rename each added object.
                                    libManager.AddComponentToCurrentLibAndRename(comp, i);

                                    if (usingPictureId.Count > 0)
                                    {
                                        libManager.AddPictureToLibrary(usingPictureId, comp);
                                    }

                                    if (usingTextID.Count > 0)
                                    {
                                        libManager.AddTextMessageToLibrary(usingTextID, comp);
                                    }

                                    if (usingScriptId.Count > 0)
                                    {
                                        libManager.AddScripToLibrary(usingScriptId, comp);
                                    }
                                }

                                // After all clones are added, the library drawing is rebuilt from
                                // the screen property component's list and repainted on a graphics
                                // object disposed at the end of the scope; the library is then
                                // saved once for the whole batch.
                                ScreenPropertyComponent spComponent = libManager.CustomLibScreen.DrawObject.GetComponent() as ScreenPropertyComponent;
                                libManager.CustomLibScreen.DrawObject.Update(spComponent.ComponentList);
                                using Graphics libGraphics = libManager.CustomLibScreen.CreateGraphics();
                                libManager.CustomLibScreen.DrawObject.Components.Paint(libGraphics);

                                libManager.SaveCurrentCustomPartLib();
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new(err.Message, err.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }
        /// <summary>
        /// 検証対象のライブラリオブジェクト数＋検証対象ＯＩのオブジェクト数＞１２８の場合
        //【不可】オブジェクトの数が限界に達しました。
        //検証対象のライブラリのTextID毎の登録数＋検証対象ＯＩのTextID登録数＞３２０００の場合
        //TEXT[ x ]テキスト登録数が限界に達しました。
        /// </summary>
        /// <param name="libManager"></param>
        /// <returns></returns>
        private bool CheckObjectCanAddToLib_ByObjAndTextIDNumber(Windows.PartLibraryManager libManager)
        {
            // Reads the selection without cloning, since it only counts objects and text IDs. The
            // object limit is tested first, so only one message box appears even if both limits
            // are exceeded, and either failure returns false.
            bool check = true;
            List<int> usingTextID = new();
            List<IComponent> selectedComponents = new();

            for (int i = 0; i < WNVManager.Default.ActiveScreen.SelectedComponents.List.Count; i++)
            {
                IComponent comp = WNVManager.Default.ActiveScreen.SelectedComponents.List[i].GetComponent();
                selectedComponents.Add(comp);
                GetUsingTextID(comp, usingTextID);
            }

            // For example a library with 120 objects and a selection counted as 9 gives 129, which
            // is over 128 and rejected; a total of exactly 128 is allowed.
            var objCount = libManager.GetCurrentLibTotalOBJNumber() + libManager.GetScreenComponetsCount(selectedComponents);
            // The text count adds the IDs collected from the selection to the library's used ID
            // list; for example 31990 plus 11 gives 32001, which is rejected.
            var usedTextIDCount = usingTextID.Count + libManager.UsedTextIDLst.Count;
            if (objCount > 128)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_OBJECTS_OVER128_ERR_50"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                check = false;
            }
            else if (usedTextIDCount > 32000)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_TEXTID_OVER32000_ERR_50"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                check = false;
            }
            return check;
        }

        /// <summary>
        /// V3.0.0でサポートされない機能を0に設定する
        /// </summary>
        /// <param name="comp"></param>
        private void UpdateNotSupportCDCDataToDefault_LibToNV(IComponent comp)
        {
            // Groups themselves are not changed; the recursion reaches every leaf component inside
            // them.
            if (comp is GroupComponent)
            {
                GroupComponent groupComp = comp as GroupComponent;
                foreach (IComponent item in groupComp.ComponentList)
                {
                    UpdateNotSupportCDCDataToDefault_LibToNV(item);
                }
            }
            else
            {
                switch (comp.ComponentType)
                {
                    // When the current OI type lacks dual channel and AVI support, the full-screen
                    // device option is cleared, the channel is set to 0 and the device name is
                    // emptied; with support the component is left untouched.
                    case "VIDEODISPLAY":
                        if (!WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie())
                        {
                            VideoDisplayComponent currentComp = comp as VideoDisplayComponent;
                            VideoDisplayCDC cdc = (VideoDisplayCDC)currentComp.partDataCDC;
                            cdc.FullScreenDeviceCheck = eCheckState.E_UNCHECKED;
                            cdc.SelectedChannel = 0;
                            cdc.FullScreenDevice = string.Empty;
                            return;
                        }
                        break;
                    case "PRINTBUTTON":
                    case "PRINTCOMMAND":
                        // Print output falls back to external memory only when Printer is selected
                        // and the current OI type cannot print; any other output choice is kept.
                        if (((comp as PartObjectComponent).partDataCDC as PrintButtonCDC).PrintOutputTo == PrintDevice.Printer && !WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsPrintEnable())
                        {
                            ((comp as PartObjectComponent).partDataCDC as PrintButtonCDC).PrintOutputTo = PrintDevice.ExternalMemory;
                        }
                        break;
                    case "MULTIBUTTON":
                    case "MULTICOMMAND":
                        {
                            // Only commands of full-screen print or window print type in a
                            // multi-function button are checked, and each gets the same printer
                            // fallback as a single print button.
                            var selectPrintCommand = ((comp as PartObjectComponent).partDataCDC as MultiFunctionButtonCDC)
                            .LstCommandType.Where(s => s.EntityType == eEntityType.FullScreenPrint || s.EntityType == eEntityType.WindowPrint).ToList()
                            .Select(x => x as PrintButtonCDC);
                            foreach (var item in selectPrintCommand)
                            {
                                if (item.PrintOutputTo == PrintDevice.Printer && !WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsPrintEnable())
                                {
                                    item.PrintOutputTo = PrintDevice.ExternalMemory;
                                }
                            }
                            break;
                        }


                }
            }
        }
        /// <summary>
        /// 表示器系コンポーネントの最大行表示数と行間隔を再計算する
        /// </summary>
        /// <param name="oldFonttype"></param>
        /// <param name="oldLineSpacing"></param>
        /// <param name="comp"></param>
        private void UpdataDisplayObjectLineData(IComponent comp, byte oldFonttype, int oldLineSpacing, eMagnification oldHeightMagnification, int oldOutLineFontSize)
        {
            // Recalculates display lines after a font or spacing change, with the old values
            // passed in and the new ones read from the part data. Only data log, alarm log and
            // alarm list displays are handled, and errors are written to the error log.
            try
            {
                if (comp is DataLogDisplayComponent)
                {
                    DataLogDisplayComponent target = comp as DataLogDisplayComponent;
                    DataLogDisplayCDC cdc = (target as ShapeComponent).partDataCDC as DataLogDisplayCDC;
                    // A non-outline font passes 16 as the font size used in the line height
                    // calculation.
                    var outlineFontSize = WindOINV3.CDC.Helper.IsOutLineFont(cdc.FontType) ? cdc.OutlineFontSize : 16;

                    //通过サンプリング
                    if (cdc.UseSampling == eCheckState.E_CHECKED)
                    {
                        // A sampling width is computed only when sampling is on and the format is
                        // anything other than date TYPE_5 combined with HH_MM_SS time; every other
                        // case stores a width of 0.
                        if (cdc.SamplingDateType != eDateType.TYPE_5 || cdc.SamplingTimeData != eTime.E_TIME_HH_MM_SS)
                        {
                            string downloadTimeUserCh = string.Empty;
                            // ChannelNo is one-based, so channel 1 reads array element 0.
                            var channelDataCDC = WNVManager.Default.ChannelDataSettingsCDC.ChannelDataArray[cdc.ChannelNo - 1];
                            cdc.SamplingWidth = WindOINV3.CDC.Helper.GetSamplingDefaultWidth(channelDataCDC, WindOINV3.CDC.Helper.GlobalMessageBrowserCDC, cdc.SamplingTimeData, cdc.SamplingDateType, ref downloadTimeUserCh, cdc.FontIndex, true);
                        }
                        else
                        {
                            cdc.SamplingWidth = 0;
                        }
                    }
                    else
                    {
                        cdc.SamplingWidth = 0;
                    }

                    // Automatic adjustment keeps the old number of visible lines at the new font
                    // height. Manual height is only clamped to 3 dots less than the active screen
                    // height; for example a screen height of 480 gives 477, so 500 becomes 477 and
                    // 200 stays 200.
                    if (cdc.AdjustHeightManually == eLineHeight.AdjustAutomatically)//高さ自動調整
                    {
                        // Whether the old font was an outline font is taken from the old font
                        // type, while the new font's outline choice is made inside
                        // GetLineHeightDotsForDisplayObject.
                        cdc.DotsNumber = GetLineHeightDotsForDisplayObject(oldHeightMagnification, cdc.HeightMagnification, cdc.DotsNumber, cdc.FontIndex, outlineFontSize, oldOutLineFontSize, cdc.LineSpacing, oldLineSpacing, WindOINV3.CDC.Helper.IsOutLineFont(oldFonttype));
                    }
                    else
                    {
                        Int32 screenDefaultHeightDots = WNVManager.Default.ActiveScreen.GetComponent().Height - 3;
                        cdc.DotsNumber = (short)(cdc.DotsNumber > screenDefaultHeightDots ? screenDefaultHeightDots : cdc.DotsNumber);
                    }
                }
                else if (comp is AlarmLogDisplayComponent)
                {
                    AlarmLogDisplayComponent target = comp as AlarmLogDisplayComponent;
                    AlarmLogDisplayCDC cdc = (target as ShapeComponent).partDataCDC as AlarmLogDisplayCDC;
                    var outlineFontSize = WindOINV3.CDC.Helper.IsOutLineFont(cdc.FontType) ? cdc.OutlineFontSize : 16;
                    if (cdc.AdjustHeightManually == eLineHeight.AdjustAutomatically)//高さ自動調整
                    {
                        cdc.LineHeightOfList = GetLineHeightDotsForDisplayObject(oldHeightMagnification, cdc.HeightMagnification, cdc.LineHeightOfList, cdc.FontIndex, outlineFontSize, oldOutLineFontSize, cdc.LineSpacing, oldLineSpacing, WindOINV3.CDC.Helper.IsOutLineFont(oldFonttype));
                    }
                    else
                    {
                        Int32 screenDefaultHeightDots = WNVManager.Default.ActiveScreen.GetComponent().Height - 3;
                        cdc.LineHeightOfList = (short)(cdc.LineHeightOfList > screenDefaultHeightDots ? screenDefaultHeightDots : cdc.LineHeightOfList);
                    }
                }
                else if (comp is AlarmListDisplayComponent)
                {
                    AlarmListDisplayComponent target = comp as AlarmListDisplayComponent;
                    AlarmListDisplayCDC cdc = (target as ShapeComponent).partDataCDC as AlarmListDisplayCDC;
                    var outlineFontSize = WindOINV3.CDC.Helper.IsOutLineFont(cdc.FontType) ? cdc.OutlineFontSize : 16;
                    if (cdc.AdjustHeightManually == eLineHeight.AdjustAutomatically)//高さ自動調整
                    {
                        cdc.LineHeightOfList = GetLineHeightDotsForDisplayObject(oldHeightMagnification, cdc.HeightMagnification, cdc.LineHeightOfList, cdc.FontIndex, outlineFontSize, oldOutLineFontSize, cdc.LineSpacing, oldLineSpacing, WindOINV3.CDC.Helper.IsOutLineFont(oldFonttype));
                    }
                    else
                    {
                        Int32 screenDefaultHeightDots = WNVManager.Default.ActiveScreen.GetComponent().Height - 3;
                        cdc.LineHeightOfList = (short)(cdc.LineHeightOfList > screenDefaultHeightDots ? screenDefaultHeightDots : cdc.LineHeightOfList);
                    }
                }
            }
            catch (Exception err)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new(err.Message, err.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// 表示器系コンポーネントの最大行表示数を再取得する
        /// </summary>
        /// <param name="oldHeightMag"></param>
        /// <param name="newHeightMag"></param>
        /// <param name="oldHeightDots"></param>
        /// <param name="fontIndex"></param>
        /// <param name="newOutLineFontSize"></param>
        /// <param name="oldfFontsize"></param>
        /// <param name="newlineSpacing"></param>
        /// <param name="oldLineSpacing"></param>
        /// <returns></returns>
        private Int16 GetLineHeightDotsForDisplayObject(eMagnification oldHeightMag, eMagnification newHeightMag,
                                                        Int16 oldHeightDots, Int32 fontIndex, Int32 newOutLineFontSize, Int32 oldOutLineFontSize,
                                                        Int32 newlineSpacing, Int32 oldLineSpacing, bool isOldOutLineFont)
        {
            // The new font counts as an outline font whenever the current OI type enables outline
            // fonts, regardless of the component's own font type.
            bool isOutLineFont = WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();
            //dot = show line*line spacing + （show line-1）* outline font height
            int oldShowLineCout = ((int)oldHeightDots + oldLineSpacing) / ((int)oldLineSpacing + GetFontHeightForDisplayObject(oldHeightMag, oldOutLineFontSize, fontIndex, isOldOutLineFont, oldLineSpacing));

            var newFontHeight = GetFontHeightForDisplayObject(newHeightMag, newOutLineFontSize, fontIndex, isOutLineFont, newlineSpacing);
            // The largest line count that fits the active screen height comes from the helper and
            // is turned back into dots with the same formula.
            var newMaxLine = WindOINV3.CDC.Helper.CalculateMaxNumOfLines(WNVManager.Default.ActiveScreen.GetComponent().Height, newFontHeight, isOutLineFont, newlineSpacing);
            var newMaxDot = (newMaxLine * newFontHeight + (newMaxLine - 1) * newlineSpacing);

            //calc dot = oldRow*newFontHeight + （oldRow-1）*lineSpacing
            var newDot = newFontHeight * oldShowLineCout + (oldShowLineCout - 1) * newlineSpacing;
            return (Int16)(newDot > newMaxDot ? newMaxDot : newDot);
        }

        /// <summary>
        /// An outline font's height is the measured height of the letter A at the given size and
        /// spacing. Otherwise it is 16 dots times the magnification, where an enum value of 0 means
        /// half height (8 dots) and any other value is its integer, so 2 gives 32; the result is
        /// truncated to Int16.
        /// </summary>
        private Int16 GetFontHeightForDisplayObject(eMagnification heightMagnification, Int32 outlineFontSize, Int32 fontIndex, bool isOutLineFont, Int32 lineSpacing)
        {
            Int16 fontHeight = 0;
            if (isOutLineFont)
            {
                fontHeight = (Int16)WindOINV3.FontManager.Fonts.WNV4OutlineFont.GetOutlineTextSize("A", outlineFontSize, fontIndex, false, false, lineSpacing).Height;
            }
            else
            {
                float magnification = heightMagnification == 0 ? 0.5f : (int)heightMagnification;
                fontHeight = (Int16)(16f * magnification);
            }
            return fontHeight;
        }
    }
}
