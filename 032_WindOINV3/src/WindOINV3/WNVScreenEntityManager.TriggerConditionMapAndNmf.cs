/*
 * Gathers screen-manager helpers for localized component type names, base-screen print lists,
 * trigger condition registration and NMF part file conversion. The trigger condition helpers
 * forward to TriggerConditionManager.Default and choose either its live RegTrigCondtnMap or its
 * TempRegTrigCondtnMap. The undo/redo pair walk a component tree depth-first: one method snapshots
 * settings into a list, and the other later consumes that list with a running index in the same
 * order. NMF import runs CheckAndConvertImportNMF, then ConvertNmfFile, which calls GetDBCTextSize
 * and GetFontSizeOrMagnification to move text between outline and DBC fonts for the current OI
 * type. The converted copy is written to the temp folder and read back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.CDC;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.FontManager;
using WindOINV3.FontManager.Fonts;
using WindOINV3.PictureManager;
using WindOINV3.Serialization;
using WindOINV3.TriggerConditionManager;
using static WindOINV3.TriggerConditionManager.RegCondtnOccuranceData;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        #region Private Fields

        /// <summary>
        /// Font type codes compared against TextCDC.FontType. The System type is left untouched by
        /// every conversion path below, and the Bold and BoldItalic types are sized by stroke
        /// rather than by magnification.
        /// </summary>
        private const byte FontTypeSystem = 16;
        private const byte FontTypeBold = 34;
        private const byte FontTypeBoldItalic = 66;
        private const byte FontTypeItalic = 73;

        #endregion

        #region Public Methods
        /// <summary>
        /// GetTypeName
        /// </summary>
        public string GetTypeName(string componentType)
        {
            // Stays empty when componentType matches no case, so unknown types come back as an
            // empty string. Matching is exact and case-sensitive: "line" yields empty, while
            // "LINE" yields the localized line name.
            string typeName = string.Empty;
            switch (componentType)
            {
                case "LINE":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_LINE_50");
                    break;
                case "POLYLINE":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_POLYLINE_50");
                    break;
                case "POLYGON":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_POLYGON_50");
                    break;
                case "ARC":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_ARC_50");
                    break;
                case "RECTANGLE":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_RECTANGLE_50");
                    break;
                case "CIRCLE":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_CIRCLE_50");
                    break;
                case "PIE":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_PIE_50");
                    break;
                case "TRIANGLE":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_TRIANGLE_50");
                    break;
                case "DIAMOND":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_DIAMOND_50");
                    break;
                case "PENTAGON":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_PENTAGON_50");
                    break;
                case "HEXAGON":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_HEXAGON_50");
                    break;
                case "OCTAGON":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_OCTAGON_50");
                    break;
                case "FILL":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_FILL_50");
                    break;
                case "PICTURECOMPONENT":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_PICTURE_50");
                    break;
                case "TEXTCOMPONENT":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_TEXTCOMPONENT_50");
                    break;
                case "BITBUTTON":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_BITBUTTON_50");
                    break;
                case "WORDBUTTON":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_WORDBUTTON_50");
                    break;
                case "GOTOSCREENBUTTON":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_GOTOSCREENBUTTON_50");
                    break;
                case "PRINTBUTTON":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_PRINTBUTTON_50");
                    break;
                case "KEYBUTTON":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_KEYBUTTON_50");
                    break;
                case "MULTIBUTTON":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_MULTIBUTTON_50");
                    break;
                case "POTENTIOMETER":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_POTENTIOMETER_50");
                    break;
                case "SELECTORSWITCH":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_SELECTORSWITCH_50");
                    break;
                case "PILOTLAMP":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_PILOTLAMP_50");
                    break;
                case "MULTISTATELAMP":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_MULTISTATELAMP_50");
                    break;
                case "NUMERICALINPUT":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_NUMERICALINPUT_50");
                    break;
                case "CHARACTERINPUT":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_CHARACTERINPUT_50");
                    break;
                case "PICTUREDISPLAY":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_PICTUREDISPLAY_50");
                    break;
                case "MESSAGEDISPLAY":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_MESSAGEDISPLAY_50");
                    break;
                case "MESSAGESWITCHINGDISPLAY":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_MESSAGESWITCHINGDISPLAY_50");
                    break;
                case "ALARMLISTDISPLAY":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_ALARMLISTDISPLAY_50");
                    break;
                case "ALARMLOGDISPLAY":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_ALARMLOGDISPLAY_50");
                    break;
                case "NUMERICALDISPLAY":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_NUMERICALDISPLAY_50");
                    break;
                case "CALENDAR":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_CALENDAR_50");
                    break;
                case "BARCHART":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_BARCHART_50");
                    break;
                case "LINECHART":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_LINECHART_50");
                    break;
                case "PIECHART":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_PIECHART_50");
                    break;
                case "METER":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_METER_50");
                    break;
                case "BITCOMMAND":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_BITCOMMAND_50");
                    break;
                case "WORDCOMMAND":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_WORDCOMMAND_50");
                    break;
                case "GOTOSCREENCOMMAND":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_GOTOSCREENCOMMAND_50");
                    break;
                case "PRINTCOMMAND":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_PRINTCOMMAND_50");
                    break;
                case "SCRIPTCOMMAND":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_SCRIPTCOMMAND_50");
                    break;
                case "MULTICOMMAND":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_MULTICOMMAND_50");
                    break;
                case "TIMER":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_TIMER_50");
                    break;
                case "VIDEODISPLAY":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_VIDEODISPLAY_50");
                    break;
                case "DATALOGDISPLAY":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_DATALOGDISPLAY_50");
                    break;
                case "QRCODEDISPLAY":
                    typeName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_QR_CODE_DISPLAY_50");
                    break;
            }
            return typeName;
        }

        /// <summary>
        /// Appends one entry per screen whose Type is exactly "Base Screen", in ScreenList order,
        /// to both lists. Screens of any other type are skipped.
        /// </summary>
        public void GetBaseScreenList(ref List<PrintScreenCDC> printScreenCDCList, List<PrintScreenCDC> printBaseScreenCDCList)
        {
            // A single scratch object is refilled for each base screen, and a new PrintScreenCDC
            // is built from it before adding. Each added entry is therefore its own object rather
            // than the scratch one.
            PrintScreenCDC printScreenCDC = new PrintScreenCDC();
            for (int i = 0; i < Default.ScreenList.Count; i++)
            {
                // Every ScreenList entry is cast to DrawScreen, so any other type in the list
                // would make the cast throw.
                IScreen screen = ((DrawScreen)Default.ScreenList[i]).GetComponent();
                if (screen.Type == "Base Screen")
                {
                    printScreenCDC.Number = screen.Number;
                    printScreenCDC.Title = screen.Title;
                    printScreenCDC.ScreenType = XMLResourceManager.Default.GetMLString("WNV_SCREENTYPE_BASE_SCREEN_50");
                    printScreenCDC.TypeForPrint = screen.Type;
                    // The same new instance goes into both lists, so a change made through one
                    // list is seen through the other.
                    PrintScreenCDC newprintScreenCDC = new PrintScreenCDC(printScreenCDC);
                    printScreenCDCList.Add(newprintScreenCDC);
                    printBaseScreenCDCList.Add(newprintScreenCDC);
                }
            }
        }

        /// <summary>
        /// Reads from the temporary map instead of the live RegTrigCondtnMap, so settings still
        /// being edited can be looked up before they are committed.
        /// </summary>
        public TriggerConditionSettingCDC GetTriggerConditionSettingCDCFromTempMap(TriggerConditionCDC triggerConditionCDC)
        {
            return TriggerConditionManager.TriggerConditionManager.Default.CommonGetTriggerConditionSettingCDC(triggerConditionCDC.DeviceORTriggerCondtnID, TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
        }

        /// <summary>
        /// Builds the condition script from the temporary map. isForDisplay is passed through
        /// unchanged to the shared script builder.
        /// </summary>
        public string GetTriggerConditionScriptForTempMap(ulong TriggerID, bool isForDisplay = true)
        {
            return TriggerConditionManager.TriggerConditionManager.Default.CommonGetTriggerConditionScript(TriggerID, isForDisplay, TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
        }

        /// <summary>
        /// Same as GetTriggerConditionScriptForTempMap but for the visible-condition script, also
        /// resolved against the temporary map.
        /// </summary>
        public string GetVisibleTriggerConditionScriptForTempMap(ulong TriggerID, bool isForDisplay = true)
        {
            return TriggerConditionManager.TriggerConditionManager.Default.CommonGetVisibleTriggerConditionScript(TriggerID, isForDisplay, TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
        }

        /// <summary>
        /// Replaces the contents of the TriggerConditionManager's RegTrigCondtnMap with the given map.
        /// </summary>
        /// <param name="regTrigCondtnMap"></param>
        public void ResetRegTrigCondtnMap(Dictionary<ulong, sRegCondtnOccuranceData> regTrigCondtnMap)
        {
            // Clearing first makes the result an exact copy of the given map rather than a merge.
            // Entries that are absent from the argument are gone afterwards.
            TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap.Clear();
            foreach (KeyValuePair<ulong, sRegCondtnOccuranceData> keyValue in regTrigCondtnMap)
            {
                ulong key = keyValue.Key;
                sRegCondtnOccuranceData value = keyValue.Value;
                // Keys from the source dictionary are unique, so Add cannot hit a duplicate after
                // the Clear.
                TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap.Add(key, value);
            }
        }

        /// <summary>
        /// Registers the triggercondtn to TempMap.
        /// </summary>
        /// <param name="objTriggerConditionCDC">The object trigger condition CDC.</param>
        /// <param name="objTriggerConditionSettingCDC">The object trigger condition setting CDC.</param>
        /// <param name="isDelete">if set to <c>true</c> [is delete].</param>
        public void RegisterTriggerCondtnToTempMap(TriggerConditionCDC objTriggerConditionCDC, TriggerConditionSettingCDC objTriggerConditionSettingCDC, bool isDelete = false)
        {
            // Writes the register, update or delete (isDelete) to TempRegTrigCondtnMap only,
            // leaving the live map unchanged.
            TriggerConditionManager.TriggerConditionManager.Default.CommonRegisterOrUpdateDeleteTriggerCondtn(objTriggerConditionCDC, objTriggerConditionSettingCDC, isDelete, TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
        }

        /// <summary>
        /// Sets the TriggerCondition setting CDC for undo redo.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <param name="triggerConditionSettingCDCList">The TriggerCondition setting CDC list.</param>
        /// <param name="isDeleteComponent">if set to <c>true</c> [is delete component].</param>
        public void SetTriggerConditionSettingsCDCForUndoRedo(IComponent component, ref List<TriggerConditionSettingCDC> triggerConditionSettingCDCList, bool isDeleteComponent = false)
        {
            // This placeholder is replaced by the clone whenever the component is a part with
            // data. For groups and other components, nothing is added to the list.
            TriggerConditionSettingCDC triggerConditionSettingCDC = new TriggerConditionSettingCDC();

            // Only part objects carrying partDataCDC own a trigger condition. partDataCDC is cast
            // to PartLabelCDC, and the same data is read again through a ShapeComponent cast to
            // get the ID.
            if (component is PartObjectComponent && ((PartObjectComponent)component).partDataCDC != null)
            {
                TriggerConditionCDC triggerConditionCDC = (((PartObjectComponent)component).partDataCDC as PartLabelCDC).TriggerConditionCDC;
                ulong tempTriggerID = ((ShapeComponent)component).partDataCDC.TriggerConditionCDC.DeviceORTriggerCondtnID;
                // Stores a clone rather than the registered setting object itself, so the snapshot
                // kept for undo/redo is a separate object from the one the manager holds.
                triggerConditionSettingCDC = (TriggerConditionSettingCDC)TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(tempTriggerID).Clone();
                triggerConditionSettingCDCList.Add(triggerConditionSettingCDC);
                // On delete, the condition is unregistered (third argument true) after its setting
                // has been snapshotted, so undo can re-register it from the list.
                if (isDeleteComponent)
                {
                    TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(triggerConditionCDC, triggerConditionSettingCDC, true);
                }
            }
            else if (component is GroupComponent)
            {
                // Recursion is depth-first in ComponentList order. This order must match
                // RegisterTrigerConditionForUndoRedo, which consumes the list by index.
                foreach (IComponent subComponent in ((GroupComponent)component).ComponentList)
                {
                    SetTriggerConditionSettingsCDCForUndoRedo(subComponent, ref triggerConditionSettingCDCList, isDeleteComponent);
                }
            }
        }

        /// <summary>
        /// Registers the triger condition for undo redo.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <param name="index">The index.</param>
        /// <param name="triggerConditionSettingCDCList">The TriggerCondition setting CDC list.</param>
        /// <param name="isEditShapeCommand">Is edit shape about Undo or redo.</param>
        public void RegisterTrigerConditionForUndoRedo(IComponent component, ref int index, ref List<TriggerConditionSettingCDC> triggerConditionSettingCDCList, bool isEditShapeCommand = false)
        {
            // Consumes triggerConditionSettingCDCList in the same depth-first order that
            // SetTriggerConditionSettingsCDCForUndoRedo filled it. Each part with data takes the
            // entry at index and advances index by one, so a different tree shape would pair
            // settings with the wrong components or run past the list.
            if (component is PartObjectComponent && ((PartObjectComponent)component).partDataCDC != null)
            {
                TriggerConditionCDC triggerConditionCDC = (((PartObjectComponent)component).partDataCDC as PartLabelCDC).TriggerConditionCDC;
                TriggerConditionSettingCDC triggerConditionSettingCDC = triggerConditionSettingCDCList[index];
                // For an edit-shape command, a snapshot with no input trigger, an input data type
                // of NONE or OUTER, a visible trigger equal to TYPE_NONE offset by
                // VISIBLETRIGGERCONDITIONS, and a visible data type of NONE or OUTER is registered
                // with the delete flag set.
                if (isEditShapeCommand && triggerConditionSettingCDC.InputTriggerType == eTriggerType.TYPE_NONE
                    && (triggerConditionSettingCDC.InputDataType == eDataType.DATATYPE_NONE || triggerConditionSettingCDC.InputDataType == eDataType.DATATYPE_OUTER)
                    && triggerConditionSettingCDC.VisibleTriggerType == eTriggerType.TYPE_NONE + (int)eConditionType.VISIBLETRIGGERCONDITIONS
                    && (triggerConditionSettingCDC.VisibleDataType == eDataType.DATATYPE_NONE || triggerConditionSettingCDC.VisibleDataType == eDataType.DATATYPE_OUTER))
                {
                    TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(triggerConditionCDC, triggerConditionSettingCDC, true);
                }
                else
                {
                    // Every other snapshot, and every snapshot when isEditShapeCommand is false,
                    // is registered normally.
                    TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(triggerConditionCDC, triggerConditionSettingCDC, false);
                }
                // Advanced only for part components with data, matching the one list entry added
                // per such part during the snapshot.
                index++;
            }
            else if (component is GroupComponent)
            {
                foreach (IComponent subComponent in ((GroupComponent)component).ComponentList)
                {
                    RegisterTrigerConditionForUndoRedo(subComponent, ref index, ref triggerConditionSettingCDCList, isEditShapeCommand);
                }
            }
        }

        /// <summary>
        /// Uns the register triger condition.
        /// </summary>
        /// <param name="component">The component.</param>
        public void UnRegisterTrigerCondition(IComponent component)
        {
            // Unregisters each part's condition, recursing through groups, without keeping any
            // snapshot.
            if (component is PartObjectComponent && ((PartObjectComponent)component).partDataCDC != null)
            {
                TriggerConditionCDC triggerConditionCDC = (((PartObjectComponent)component).partDataCDC as PartLabelCDC).TriggerConditionCDC;
                // The setting is fetched before the ID check, so the lookup also runs for ID 0.
                TriggerConditionSettingCDC triggerConditionSettingCDC = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(triggerConditionCDC.DeviceORTriggerCondtnID);
                // An ID of 0 is skipped, so parts whose condition has ID 0 are not passed to the
                // manager.
                if (triggerConditionCDC.DeviceORTriggerCondtnID != 0)
                {
                    TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(triggerConditionCDC, triggerConditionSettingCDC, true);
                }
            }
            else if (component is GroupComponent)
            {
                foreach (IComponent subComponent in ((GroupComponent)component).ComponentList)
                {
                    UnRegisterTrigerCondition(subComponent);
                }
            }
        }

        /// <summary>
        /// Loads an NMF file, adapts its components to the current OI type and saves the result to
        /// destPath. Returns true and writes the file only when at least one component survives the
        /// FILL filter. For example, a file holding only FILL components on a type without fill
        /// support returns false and saves nothing.
        /// </summary>
        public bool ConvertNmfFile(string sourcePath, string destPath, bool isNotZoomingInConvert = false, bool isPartLib = false, bool isNeedChangeDataPool = false)
        {
            bool converted = false;
            NMFDataFileSO nmfFile = new NMFDataFileSO(false);
            List<IComponent> nmfCompList = nmfFile.LoadNMFData(sourcePath, false);
            // Taken before any removal, so the single-component rule further down refers to the
            // file as loaded, not as filtered.
            int oldComListCount = nmfCompList.Count;
            // need convert
            for (int i = 0; i < nmfCompList.Count; i++)
            {
                // FILL components are dropped when the current OI type cannot draw fill.
                // Decrementing i after Remove makes the loop revisit the slot the next component
                // shifted into, so no component is skipped.
                if (!CurrentOITypeHelper.Instance.CurrentOIType.IsSupportFill() && nmfCompList[i].ComponentType == "FILL")
                {
                    nmfCompList.Remove(nmfCompList[i]);
                    i--;
                    continue;
                }
                // Any component that survives the filter marks the file as converted, even if
                // nothing in it changes.
                converted = true;
                if (nmfCompList[i].ComponentType == "TEXTCOMPONENT")
                {
                    TextComponent objTextComponent = nmfCompList[i] as TextComponent;
                    // Records whether the stored font is an outline font. This is compared with
                    // the current OI type to decide whether conversion is needed.
                    bool isOutLineFont = Helper.IsOutLineFont(objTextComponent.TextCDC.FontType);

                    eMagnification oldWidth = objTextComponent.TextCDC.WidthMagnification;
                    eMagnification oldHeight = objTextComponent.TextCDC.HeightMagnification;

                    // Starting values handed by ref to GetFontSizeOrMagnification. If that call
                    // leaves them unchanged, these defaults become the new FontSizeIndex.
                    int defaultOutlineFontSize = 16;
                    int defaultDBCFonrSize = 8;

                    // NV4 --- Windows
                    if (isOutLineFont != CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() && objTextComponent.TextCDC.FontType != FontTypeSystem)
                    {
                        // The old on-screen size is measured before FontType is replaced, because
                        // the measurement depends on the old type. FontSizeIndex is passed as both
                        // fontSize and oldOutlineSize.
                        var oldTextSize = this.GetDBCTextSize(objTextComponent.TextCDC.FontType, objTextComponent.TextCDC.WidthMagnification, objTextComponent.TextCDC.HeightMagnification, objTextComponent.TextCDC.FontSizeIndex, objTextComponent.TextCDC.FontSizeIndex, isOutLineFont);

                        // Change to Backward compatibility font
                        objTextComponent.TextCDC.FontType = Helper.GetFontTypeBetweenOIType(objTextComponent.TextCDC.FontType, !isOutLineFont);
                        // FontIndex is recomputed from the new FontType so the two stay
                        // consistent.
                        objTextComponent.TextCDC.FontIndex = Helper.GetFontIndexByFontType(objTextComponent.TextCDC.FontType);

                        int oldLineSpace = 0;
                        // Fits the new font to the old size and returns the outline size and line
                        // spacing, or the magnifications and stroke width, through the ref
                        // arguments.
                        Default.GetFontSizeOrMagnification(objTextComponent, oldTextSize, objTextComponent.TextCDC.FontType, 0f, ref defaultOutlineFontSize, ref oldLineSpace, ref oldWidth, ref oldHeight, ref defaultDBCFonrSize);
                        
                        // NV4 --> WNV
                        objTextComponent.TextCDC.FontSizeIndex = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() ? defaultOutlineFontSize : defaultDBCFonrSize;
                        objTextComponent.TextCDC.WidthMagnification = oldWidth;
                        objTextComponent.TextCDC.HeightMagnification = oldHeight;

                        if (!isOutLineFont && CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                        {
                            // Going from DBC to outline, line spacing is looked up by the new
                            // outline size. The lookup table must be filled for that size;
                            // CheckAndConvertImportNMF prepares it before converting.
                            objTextComponent.TextCDC.LineSpacing = WNV4OutlineFont.Default.LineSpaceDic[objTextComponent.TextCDC.FontSizeIndex];
                        }
                        else if (isOutLineFont && !CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                        {
                            // Going from outline to DBC, line spacing is reset to zero.
                            objTextComponent.TextCDC.LineSpacing = 0;
                        }

                        // A file holding a single text component without text area is sized to just cover its text
                        if (isNotZoomingInConvert && oldComListCount == 1 && objTextComponent.TextCDC.UseTextArea == eCheckState.E_UNCHECKED)
                        {
                            // Measures with a 1x1 bitmap's Graphics, since only text extents are
                            // needed.
                            bool returnWordBrowserMessage = false;
                            Graphics graphics = Graphics.FromImage(new Bitmap(1, 1));
                            Size textSize = Default.GetTextSize(graphics, objTextComponent.TextCDC, WNVManager.Default.MessageBrowserCDC,
                                                        objTextComponent.TextCDC.UseTextBrowser == eCheckState.E_CHECKED, objTextComponent.TextCDC.VerticalWriting == eCheckState.E_CHECKED,
                                                        ref returnWordBrowserMessage, isPartLib);
                            // The file's stored width and height become the measured text size,
                            // and the text end point is moved so the text box matches that size
                            // exactly.
                            nmfFile.WidthOfNMF = textSize.Width;
                            nmfFile.HeightOfNMF = textSize.Height;
                            objTextComponent.TextCDC.ptEnd = new Point(objTextComponent.TextCDC.ptStart.X + textSize.Width, objTextComponent.TextCDC.ptStart.Y + textSize.Height);
                            // When saving as part, the actual size is stored instead of the original part's size
                            if (isNeedChangeDataPool)
                            {
                                // Finds the picture pool entry loaded from this source path
                                // (exact, case-sensitive comparison) and stores the measured size
                                // plus one in each dimension. For example, text measured at 40x16
                                // gives a pool entry of 41x17. Nothing changes if no entry
                                // matches.
                                var objPart = PictureManager.PictureManager.Default.PictureDataPool.Values.Where(pictureCDC => string.Equals(pictureCDC.PictureFilePath, sourcePath)).FirstOrDefault();
                                if (objPart != null)
                                {
                                    objPart.Width = nmfFile.WidthOfNMF + 1;
                                    objPart.Height = nmfFile.HeightOfNMF + 1;
                                }
                            }
                        }
                    }
                }
            }
            if (converted)
            {
                // Saved with the file's width and height. These are the loaded values unless the
                // single-text-component rule replaced them.
                nmfFile.SaveNMFfile(nmfCompList, destPath, nmfFile.WidthOfNMF, nmfFile.HeightOfNMF, new Point(0, 0));
            }
            return converted;
        }

        /// <summary>
        /// Estimates how big the letter-sized area of the old font was, so the replacement font can
        /// be fitted to it. Combinations not covered below return an empty Size, including the
        /// System font, and the case where the old font is DBC and the current OI type is also DBC.
        /// </summary>
        public Size GetDBCTextSize(byte fontType, eMagnification oldWidth, eMagnification oldHeight, int fontSize, int oldOutlineSize, bool isOldSupportFreeFont)
        {
            Size oldTextSize = new Size();
            // NV4 --> Windows
            if (!isOldSupportFreeFont && CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                // Bold and BoldItalic DBC fonts are sized from the stroke value: width equals
                // fontSize and height is twice it. For example, 8 gives 8x16.
                if (fontType == FontTypeBold || fontType == FontTypeBoldItalic)
                {
                    oldTextSize.Width = fontSize;
                    oldTextSize.Height = 2 * fontSize;
                }
                else if (fontType != FontTypeSystem)
                {
                    // Other DBC fonts use magnification times 8 for width and times 16 for height,
                    // with magnification 0 counted as 0.5. For example, 0 gives 4x8, and 2 gives
                    // 16x32.
                    oldTextSize.Width = (int)(((int)oldWidth == 0 ? 0.5 : (int)oldWidth) * 8);
                    oldTextSize.Height = (int)(((int)oldHeight == 0 ? 0.5 : (int)oldHeight) * 16);
                }
            }
            else if (isOldSupportFreeFont && fontType != FontTypeSystem)
            {
                // An old outline font is measured by rendering "A" at the old outline size. Italic
                // is set only for the Italic font type.
                int fontIndex = Helper.GetFontIndexByFontType(fontType);
                bool italic = (fontType == FontTypeItalic);
                oldTextSize = WNV4OutlineFont.GetOutlineTextSize("A", oldOutlineSize, fontIndex, false, italic, 0);
            }
            return oldTextSize;
        }

        /// <summary>
        /// Converts a target size txtSize into new font settings and writes them back through the
        /// ref parameters. Only the values relevant to the current OI type's font kind are changed,
        /// and the System font type leaves every ref value as passed in.
        /// </summary>
        public void GetFontSizeOrMagnification(WindOINV3.Common.IComponent com, Size txtSize, byte fontType, float lineSpacingSizeRatio, ref int outlineSize, ref int lineSpacing, ref eMagnification width, ref eMagnification height, ref int fontWidth)
        {
            if (fontType != FontTypeSystem)
            {
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    int fontIndex = Helper.GetFontIndexByFontType(fontType);
                    // With outline fonts enabled, the returned tuple gives the outline size in
                    // Item1 and the line spacing in Item2. Both are computed from "A" in the given
                    // font, with italic applied only for the Italic type.
                    Tuple<int, int> size = Default.SatisfyOutlineFontSize(txtSize, "A", fontIndex, outlineSize, lineSpacingSizeRatio, com.ComponentType, fontType == FontTypeItalic);
                    outlineSize = size.Item1;
                    lineSpacing = size.Item2;
                }
                else
                {
                    if (fontType == FontTypeBold || fontType == FontTypeBoldItalic)
                    {
                        // Bold DBC fonts adjust only the stroke width, starting from the current
                        // fontWidth, and leave the magnifications untouched.
                        fontWidth = Default.SatisfyStrokeSize(txtSize, new Size(1, 1), fontWidth);
                    }
                    else
                    {
                        // Other DBC fonts derive width magnification from the target width against
                        // 8 and height magnification from the target height against 16. These
                        // mirror the multipliers GetDBCTextSize uses.
                        width = Default.SatisfyMagnification(txtSize.Width, 1, 8);
                        height = Default.SatisfyMagnification(txtSize.Height, 1, 16);
                    }
                }
            }
        }

        /// <summary>
        /// Asks the user to confirm, converts the NMF into a copy in the temp folder and reads the
        /// components back. isCancelOrInvalid is true when the user cancels, the conversion fails,
        /// or the read file's version is invalid. On cancel or conversion failure an empty list is
        /// returned.
        /// </summary>
        public List<IComponent> CheckAndConvertImportNMF(string nmfPath, out bool isCancelOrInvalid)
        {
            isCancelOrInvalid = false;
            List<IComponent> retval = new List<IComponent>();
            // The copy is named after the source file and placed in the user's temp folder, so
            // importing two files with the same name reuses one path.
            string copiedNMFpath = Path.GetTempPath() + Path.GetFileName(nmfPath);
            string msg = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
            if (MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_NV3_Invalid_NMF_CONFIRM_MSG_TEXT"), msg, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
            {
                isCancelOrInvalid = false;
            }
            else
            {
                isCancelOrInvalid = true;
            }

            if (!isCancelOrInvalid)
            {
                // Any earlier copy is deleted first, so the existence check after conversion
                // proves this run wrote the file.
                if (System.IO.File.Exists(copiedNMFpath))
                {
                    File.Delete(copiedNMFpath);
                }

                // Fills the line-spacing table that ConvertNmfFile reads when turning DBC text
                // into outline text.
                WNV4OutlineFont.Default.PrepareLineSpaceList();

                // isNotZoomingInConvert is true here, so a file holding a single text component
                // without a text area is resized to its text during conversion.
                if (this.ConvertNmfFile(nmfPath, copiedNMFpath, true) && System.IO.File.Exists(copiedNMFpath))
                {
                    retval = SerializationManager.Default.ReadNMFDataFile(copiedNMFpath, true);
                    // The invalid-version flag is read from the serialization manager after the
                    // read. The error is shown and the flag set, but retval keeps whatever the
                    // read returned.
                    if (SerializationManager.Default.NMFFileVersionInvalid)
                    {
                        string title = XMLResourceManager.Default.GetMLString("WNV_NV3_Invalid_NMF_Error_Msg_Title");
                        MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_VERSION_INVALID_NMF"), String.Empty), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        isCancelOrInvalid = true;
                    }
                }
                else
                {
                    // Reached when ConvertNmfFile returns false, for example because every
                    // component was a FILL removed on a type without fill support, or when the
                    // copy was not written.
                    string title = XMLResourceManager.Default.GetMLString("WNV_NV3_Invalid_NMF_Error_Msg_Title");
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_NV3_Invalid_NMF_Error_Msg_Text"), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    isCancelOrInvalid = true;
                }
            }
            return retval;
        }

        /// <summary>
        /// Checks the LineChart is Standard Only.
        /// </summary>
        /// <param name="compList">The comp list.</param>
        /// <param name="lineChartComp">The line chart comp.</param>
        /// <returns></returns>
        public bool CheckLineChartIsStandardOnly(List<IDrawComponent> compList, IComponent lineChartComp)
        {
            // Returns true only when the line chart sits in a group that also holds a KEYBUTTON
            // whose key code Helper.IsLineChartGroupKeyButton accepts. A chart found in no group
            // returns false.
            bool isStandardOnly = false;
            DrawGroupComponent parentGroupComponent = FindParentGroupByComponent(compList, lineChartComp);
            if (parentGroupComponent != null)
            {
                // Each KEYBUTTON is assumed to be a PartObjectComponent with KeyButtonCDC part
                // data. Any() stops at the first matching button.
                isStandardOnly = parentGroupComponent.DrawComponentList.Any<IDrawComponent>(obj => obj.GetComponent().ComponentType == "KEYBUTTON" && Helper.IsLineChartGroupKeyButton(((obj.GetComponent() as PartObjectComponent).partDataCDC as KeyButtonCDC).KeyCode));
            }
            return isStandardOnly;
        }
        #endregion
    }
}
