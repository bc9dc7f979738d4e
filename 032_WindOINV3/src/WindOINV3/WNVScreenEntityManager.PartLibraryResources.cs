/*
 * Supports moving parts between the part library and project screens. It sets the drag cursor and
 * drag flag while selected components are over the library, and it gathers the pictures, messages
 * and scripts that library components refer to. It also converts the fonts of library components
 * between outline and bitmap forms to match the current OI type. Every walker recurses into
 * GroupComponent children, so nested groups are handled to any depth. ShowChangeFontMessage and
 * IsNeedToChangeFont_LibToNV only detect a mismatch and ask the user, while
 * UpadteFontForComponents rewrites the font data.
 */
namespace WindOINV3
{
    #region using
    using WindOINV3;
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using WindOINV3.CDC;
    using WindOINV3.Common;
    using WindOINV3.Common.CDC.DataDisplayCDC;
    using WindOINV3.Data.DataObjects;
    using WindOINV3.Windows;
    using System.Drawing;
    using System.Windows.Forms;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.ResourceManagement;
    using WindOINV3.Common.MultiOIType;
    using DevComponents.DotNetBar;
    using WindOINV4.WindLDRManager;
    using WindOINV3.Data.DataObjects.ShapeComponents;

    #endregion
    /// <summary>
    /// ActiveScreen Panel info
    /// </summary>
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// IsABMicro800ControllerTagDevice
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        private bool IsABMicro800ControllerTagDevice(string device)
        {
            // The device string is split on ':' so that an optional host prefix can be read; for
            // example "2:D0000" gives ["2", "D0000"], while a string with no colon gives one
            // element and keeps the host number at 0.
            var hostArr = device.Split(":".ToCharArray());
            var hostNumber = 0;

            if (hostArr.Length >= 2)//host
            {
                var hostNumberString = hostArr[0].ToString().Trim();

                // The prefix is parsed only after ValidateHostNumber accepts it, so an invalid
                // prefix falls back to host number 0 instead of making int.Parse throw.
                if (TCE.TCEManager.Instance.ValidateHostNumber(hostNumberString))
                {
                    // Documents are indexed with an offset of one from the host number; in the
                    // example above, host "2" selects document index 3, and a device with no valid
                    // prefix selects index 0.
                    hostNumber = int.Parse(hostNumberString) + 1;
                }

            }
            // The list index is not range-checked here, so the host number must map to an existing
            // document or ToList()[hostNumber] throws.
            return TCE.TCEManager.Instance.DocMgr.Documents.ToList()[hostNumber].Value.PrgFile.IsABMicro800ControllerTag();
        }

        /// <summary>
        /// ShowMessageBox
        /// </summary>
        private bool ShowChangeFontMessage(List<IComponent> componentLst, MessageBrowserCDC messageBrowserCDC, bool messageForNMF)
        {
            // Defaults to true so that when no mismatch is found and messageForNMF is false, the
            // caller proceeds without a dialog.
            bool isNeedChange = true;
            bool isNeedToChangeFont = false;

            // Message fonts are checked first; messages whose FontIndex marks the BDF font type
            // are skipped, and the first message whose outline/bitmap kind differs from what the
            // current OI type supports ends the scan.
            foreach (KeyValuePair<Tuple<int, int>, MessageCDC> message in messageBrowserCDC.MessageRefDic)
            {
                if (
                    message.Value.FontIndex != (byte)MultiLineMessageFontType.BDFFontType &&
                    Helper.IsOutLineFont(message.Value.FontType) !=
                    CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    isNeedToChangeFont = true;
                    break;
                }
            }

            // Components are scanned only if no message already needs a change, and the loop stops
            // at the first component that does.
            if (isNeedToChangeFont == false)
            {
                foreach (IComponent component in componentLst)
                {
                    if (IsNeedToChangeFont_LibToNV(component))
                    {
                        isNeedToChangeFont = true;
                        break;
                    }
                }
            }

            // messageForNMF forces the confirmation even with no font mismatch; the result becomes
            // false only when the dialog is shown and the user does not press OK.
            if (isNeedToChangeFont || messageForNMF)
            {
                // The localized text is formatted with the system default font name as its single
                // argument.
                string messageString = String.Format(XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_REPLACE_FONT_TYPE_50"), SystemFonts.DefaultFont.Name);
                isNeedChange = (DialogResult.OK == MessageBox.Show(messageString, "WindO/I-NV4", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation));
            }
            return isNeedChange;
        }

        /// <summary>
        /// Checks whether the font of the component needs to change
        /// </summary>
        /// <param name="component">component</param>
        private bool IsNeedToChangeFont_LibToNV(IComponent component)
        {
            bool isNeedToChangeFont = false;

            // A group needs a change if any of its children does; the recursion stops at the first
            // child that reports true.
            if (component is GroupComponent)
            {
                foreach (IComponent cmp in (component as GroupComponent).ComponentList)
                {
                    isNeedToChangeFont = IsNeedToChangeFont_LibToNV(cmp);

                    if (isNeedToChangeFont)
                    {
                        break;
                    }
                }
            }
            else if (component is TextComponent)
            {
                TextCDC textCDC = (component as TextComponent).TextCDC;

                // A text component is checked only when it neither uses the QR code font nor takes
                // its text from the text browser; its outline/bitmap kind is then compared with
                // the current OI type.
                if (textCDC.FontType != (byte)BitmapFontType.QRCodeFont)
                {
                    if (textCDC.UseTextBrowser != eCheckState.E_CHECKED)
                    {
                        if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() != Helper.IsOutLineFont(textCDC.FontType))
                        {
                            isNeedToChangeFont = true;
                        }
                    }
                }
            }
            else if (component is PartObjectComponent)
            {
                PartDataCDC partDataCDC = (component as PartObjectComponent).partDataCDC;

                // Picture displays are never reported. Bar and line charts compare their own
                // FontType. Because this is an else-if chain, a bar or line chart whose chart font
                // already matches still falls through to the general test on partDataCDC.FontType.
                if (partDataCDC.EntityType != eEntityType.DataDisplay_PictureDisplay)
                {
                    if (partDataCDC.EntityType == eEntityType.DataDisplay_BarChart &&
                        Helper.IsOutLineFont((partDataCDC as BarChartCDC).FontType) != CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                    {
                        isNeedToChangeFont = true;
                    }
                    else if (partDataCDC.EntityType == eEntityType.DataDisplay_LineChart &&
                        Helper.IsOutLineFont((partDataCDC as WindOINV3.Common.CDC.LineChartCDC).FontType) != CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                    {
                        isNeedToChangeFont = true;
                    }
                    else if (partDataCDC.FontType != (byte)BitmapFontType.QRCodeFont && partDataCDC.UseTextBrowser != eCheckState.E_CHECKED && CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() != Helper.IsOutLineFont(partDataCDC.FontType))
                    {
                        isNeedToChangeFont = true;
                    }
                }
            }

            return isNeedToChangeFont;
        }

        /// <summary>
        /// Updatefont include parts
        /// </summary>
        /// <param name="component">component</param>
        private void UpadteFontForComponents(IComponent component)
        {
            // Children are converted before SetSelectionRectangle runs, so the group's selection
            // rectangle is recomputed from the children's converted sizes.
            if (component is GroupComponent)
            {
                foreach (IComponent cmp in (component as GroupComponent).ComponentList)
                {
                    UpadteFontForComponents(cmp);
                }

                (component as GroupComponent).SetSelectionRectangle();
            }
            else if (component is TextComponent)
            {
                TextComponent textComponent = component as TextComponent;
                // IsOutlineFont records the font kind before any conversion; the measuring,
                // converting and line-spacing steps below all branch on this original value.
                bool IsOutlineFont = Helper.IsOutLineFont(textComponent.TextCDC.FontType);
                
                if (IsOutlineFont != CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    // QR code fonts are left unchanged even when the OI type's font kind differs.
                    if (textComponent.TextCDC.FontType != (byte)BitmapFontType.QRCodeFont)
                    {
                        // The text size is measured with the old font before
                        // ConvertComponentFontInfo changes it, and
                        // ConvertComponentFontSizeWithoutWinfont then uses that size; swapping
                        // these two calls would measure the already-converted font.
                        Size textSize = GetComponentTextSize(component, IsOutlineFont);
                        ConvertComponentFontInfo(component, IsOutlineFont);
                        ConvertComponentFontSizeWithoutWinfont(component, textSize);                        
                        // A bitmap font converted to outline takes its line spacing from the WNV4
                        // outline font table, keyed by FontSizeIndex. An outline font converted to
                        // bitmap gets line spacing 0.
                        if ( !IsOutlineFont)
                        {
                            textComponent.TextCDC.LineSpacing = WindOINV3.FontManager.Fonts.WNV4OutlineFont.Default.LineSpaceDic[textComponent.TextCDC.FontSizeIndex];
                        }

                        else
                        {
                            textComponent.TextCDC.LineSpacing = 0;
                        }
                    }
                }
                // The text coordinate conversion runs for every text component, including QR code
                // text and text whose font needed no change.
                Default.ConvertTextCoordinateUseTextAreaOFF(textComponent);
            }
            else if (component is PartObjectComponent)
            {
                var partObject = component as PartObjectComponent;
                PartDataCDC partDataCDC = partObject.partDataCDC;

                // QR code fonts are skipped, and line charts are excluded here because the block
                // at the end of this method handles them separately.
                if (partDataCDC.FontType != (byte)BitmapFontType.QRCodeFont && partDataCDC.EntityType != eEntityType.DataDisplay_LineChart)
                {
                    bool IsOutlineFont = Helper.IsOutLineFont(partDataCDC.FontType);

                    byte fontType = 0;
                    int IntervalY = 0;
                    int OutlineFontSize = 0;
                    eMagnification HeightMagnification = eMagnification.Minus;

                    // For multi-state line, trend and scatter charts, the font type, line spacing,
                    // height magnification and outline size are captured before conversion.
                    // UpdataDisplayObjectLineData below therefore receives the pre-conversion
                    // values. For other part types these locals keep their defaults of 0 and Minus
                    // and are not used.
                    if (partDataCDC.EntityType == eEntityType.DataDisplay_Multi_State_LineChart || partDataCDC.EntityType == eEntityType.DataDisplay_TrendChart ||
                        partDataCDC.EntityType == eEntityType.DataDisplay_ScatterChart)
                    {
                        fontType = partDataCDC.FontType;
                        IntervalY = partDataCDC.LineSpacing;
                        HeightMagnification = partDataCDC.HeightMagnification;
                        OutlineFontSize = partDataCDC.OutlineFontSize;
                    }
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() != IsOutlineFont)
                    {
                        Size textSize = GetComponentTextSize(component, IsOutlineFont);
                        ConvertComponentFontInfo(component, IsOutlineFont);
                        ConvertComponentFontSizeWithoutWinfont(component, textSize);
                        // As with text, a converted bitmap font gets outline line spacing, but
                        // here the table key is OutlineFontSize rather than a size index; a
                        // converted outline font gets 0.
                        if (!IsOutlineFont)
                        {
                            partDataCDC.LineSpacing = WindOINV3.FontManager.Fonts.WNV4OutlineFont.Default.LineSpaceDic[partDataCDC.OutlineFontSize];
                        }

                        else
                        {
                            partDataCDC.LineSpacing = 0;
                        }
                    }

                    if (partDataCDC.EntityType == eEntityType.DataDisplay_Multi_State_LineChart || partDataCDC.EntityType == eEntityType.DataDisplay_TrendChart ||
                        partDataCDC.EntityType == eEntityType.DataDisplay_ScatterChart)
                    {
                        UpdataDisplayObjectLineData(component, fontType, IntervalY, HeightMagnification, OutlineFontSize);
                    }

                    // A bar chart's FontType is set to OutlineTypef50 or CJK32 according to the OI
                    // type whenever this block runs, even when the fonts already matched and no
                    // conversion happened above.
                    if (partDataCDC.EntityType == eEntityType.DataDisplay_BarChart)
                    {
                        (partDataCDC as BarChartCDC).FontType = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() ? (byte)eFontType.OutlineTypef50 : (byte)BitmapFontType.CJK32;
                    }
                }
                // A line chart is converted only on an outline/bitmap mismatch of its own
                // FontType. ConvertLineChartFontInfoAndSize runs before FontType is overwritten,
                // so it still sees the original font.
                if (partDataCDC.EntityType == eEntityType.DataDisplay_LineChart &&
                    Helper.IsOutLineFont((partDataCDC as Common.CDC.LineChartCDC).FontType) !=
                    CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    bool IsOutlineFont = Helper.IsOutLineFont((partDataCDC as Common.CDC.LineChartCDC).FontType);
                    ConvertLineChartFontInfoAndSize(component, IsOutlineFont);
                    (partDataCDC as Common.CDC.LineChartCDC).FontType = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() ?
                        (byte)eFontType.OutlineTypef50 : (byte)BitmapFontType.CJK32;
                }
            }
        }

        /// <summary>
        /// Sets the security of the parts to the default value
        /// </summary>
        public void SetSecurityToDefault(IComponent component)
        {
            // Only PartObjectComponents are changed, and groups are walked recursively; any other
            // component type, such as text or pictures, keeps its security settings.
            if (component is GroupComponent)
            {
                foreach (var item in (component as GroupComponent).ComponentList)
                {
                    SetSecurityToDefault(item);
                }
            }
            else if (component is PartObjectComponent)
            {
                var shapeComponent = component as PartObjectComponent;

                // Both the display and the input security fields are set to 65535.
                shapeComponent.partDataCDC.DisplaySecurity = 65535;
                shapeComponent.partDataCDC.InputSecurity = 65535;
            }
        }

        /// <summary>
        /// Get picture browser from part lib components
        /// </summary>
        private PictureBrowserCDC GetPictureBrowserFromPartLibComponents(List<IComponent> cmpList)
        {
            // The browser gets exactly one library, named "Pic_Lib". GetPictureBrowserFromPartLib
            // always writes to PictureLibCDCList[0], so this library must be added before the walk
            // starts.
            PictureBrowserCDC pictureBrowserCDC = new PictureBrowserCDC();

            PictureLibraryDataCDC pictureLibCDC = new PictureLibraryDataCDC();
            pictureLibCDC.LibraryName = "Pic_Lib";

            pictureLibCDC.PictureReferneceCDCList = new List<PictureReferneceCDC>();
            pictureBrowserCDC.PictureLibCDCList.Add(pictureLibCDC);
            //Get pic list from select parts
            foreach (IComponent componet in cmpList)
            {
                GetPictureBrowserFromPartLib(ref pictureBrowserCDC, componet);
            }

            return pictureBrowserCDC;
        }

        /// <summary>
        /// Get message browser from part lib components
        /// </summary>
        private MessageBrowserCDC GetMessageBrowserFromPartLibComponents(List<IComponent> cmpList)
        {
            // GetUsingTextID takes the running list and returns it, so IDs accumulate across all
            // components; duplicates are removed later with Distinct.
            List<int> messageIDReferenceList = new List<int>();

            //Get message ID list from select parts
            foreach (IComponent componet in cmpList)
            {
                messageIDReferenceList = GetUsingTextID(componet, messageIDReferenceList);
            }

            // The new browser is built from the part library's message browser. The loop below
            // then copies in only the entries whose keys match the collected text IDs.
            MessageBrowserCDC messageBrowserCDC = new MessageBrowserCDC(Windows.PartLibraryManager.Default.PartLibMessageBrowser, false);

            foreach (var messageID in messageIDReferenceList.Distinct().ToList())
            {
                // Helper.GetKeysByTextID maps one text ID to every matching (int, int) key in the
                // part library dictionary, so a single ID can bring in several message entries.
                foreach (var key in Helper.GetKeysByTextID(Windows.PartLibraryManager.Default.PartLibMessageBrowser.MessageRefDic.Keys.ToList(), messageID))
                {
                    // A key that is already present is overwritten rather than added again, so
                    // repeated keys never make Dictionary.Add throw.
                    if (messageBrowserCDC.MessageRefDic.ContainsKey(key))
                    {
                        messageBrowserCDC.MessageRefDic[key] =
                            Windows.PartLibraryManager.Default.PartLibMessageBrowser.MessageRefDic[key];
                    }
                    else
                    {
                        messageBrowserCDC.MessageRefDic.Add(
                            key,
                            Windows.PartLibraryManager.Default.PartLibMessageBrowser.MessageRefDic[key]);
                    }
                }
            }

            return messageBrowserCDC;
        }

        /// <summary>
        /// Get Script used script list from part lib components
        /// </summary>
        private SortedList<int,WindLDR.ScriptManager.Interfaces.IScript> GetScriptUsedListFromPartLibComponents(List<IComponent> cmpList)
        {
            List<int> scriptIDReferenceList = new List<int>();

            //Get script ID list from select parts
            foreach (IComponent componet in cmpList)
            {
                // Script IDs accumulate through GetUsingScriptId in the same way as the text IDs
                // in the message gatherer.
                scriptIDReferenceList = GetUsingScriptId(componet, scriptIDReferenceList);
            }

            SortedList<int, WindLDR.ScriptManager.Interfaces.IScript> uesdScriptList = new SortedList<int, WindLDR.ScriptManager.Interfaces.IScript>();
            // Distinct is required here because SortedList.Add throws on a duplicate key. IDs that
            // are missing from PartLibScriptPool are skipped without error.
            foreach (var scriptIndex in scriptIDReferenceList.Distinct().ToList())
            {
                WindLDR.ScriptManager.Interfaces.IScript script;
                if (Windows.PartLibraryManager.Default.PartLibScriptPool.TryGetValue(scriptIndex, out script))
                {
                    // The value stored in the result is the DeepClone of the pool entry, not the
                    // pool entry itself, and it is keyed by script ID in ascending order.
                    uesdScriptList.Add(scriptIndex, script.DeepClone());
                }
            }

            return uesdScriptList;
        }

        /// <summary>
        /// Collects the part library pictures used by the component
        /// </summary>
        private void GetPictureBrowserFromPartLib(ref PictureBrowserCDC browserCDC, IComponent component)
        {
            // Pictures are gathered recursively. Each picture is looked up in PictureDataPool by
            // its ID cast to ushort, and it is added to the first library only if no entry with
            // the same PictureName exists, so a picture shared by several parts appears once.
            if (component is GroupComponent)
            {
                GroupComponent group = component as GroupComponent;

                foreach (IComponent item in group.ComponentList)
                {
                    GetPictureBrowserFromPartLib(ref browserCDC, item);
                }
            }
            else if (component is PartObjectComponent)
            {
                PartObjectComponent objectCmp = component as PartObjectComponent;

                // Only parts whose ImageType is OnePicture use the multi-state or ON/OFF picture
                // paths. Picture displays and QR code displays are reached only when the ImageType
                // is something else.
                if (objectCmp.partDataCDC.ImageType == eImageType.OnePicture)
                {
                    if (objectCmp.partDataCDC is MultiStateLampCDC)
                    {
                        MultiStateLampCDC multiStateObejct = objectCmp.partDataCDC as MultiStateLampCDC;

                        if (multiStateObejct.ImageType == eImageType.OnePicture)
                        {
                            PictureCDC pictureCDC = new PictureCDC();

                            // Every state of a multi-state lamp is scanned; state image IDs that
                            // are not found in the pool are skipped.
                            for (int i = 0; i < multiStateObejct.StateDataArray.Count(); i++)
                            {
                                if (Windows.PartLibraryManager.Default.PictureDataPool.TryGetValue((ushort)multiStateObejct.StateDataArray[i].ImageID, out pictureCDC))
                                {
                                    PictureReferneceCDC picRef = new PictureReferneceCDC(pictureCDC);

                                    if ((from s in browserCDC.PictureLibCDCList[0].PictureReferneceCDCList where s.PictureName == picRef.PictureName select s).Count() == 0)
                                    {
                                        browserCDC.PictureLibCDCList[0].PictureReferneceCDCList.Add(picRef);
                                    }
                                }
                            }

                            // The return ends the walk for this lamp. It is only a leaf, so
                            // processing of the caller's other components continues.
                            return;
                        }                        
                    }
                    else
                    {
                        // These fresh instances are replaced by the out arguments of TryGetValue,
                        // which assigns them whether or not the lookup succeeds.
                        PictureCDC ON = new PictureCDC(); PictureCDC OFF = new PictureCDC();

                        // Parts that are not multi-state lamps are treated as PartImageCDC, and
                        // both their ON and OFF image IDs are looked up independently, so either
                        // picture can be present without the other.
                        if (Windows.PartLibraryManager.Default.PictureDataPool.TryGetValue(
                            (ushort)(objectCmp.partDataCDC as PartImageCDC).ONImageID, out ON))
                        {
                            PictureReferneceCDC onPicRef = new PictureReferneceCDC(ON);

                            if ((from s in browserCDC.PictureLibCDCList[0].PictureReferneceCDCList
                                 where s.PictureName == onPicRef.PictureName
                                 select s).Count() == 0)
                            {
                                browserCDC.PictureLibCDCList[0].PictureReferneceCDCList.Add(onPicRef);
                            }
                        }

                        if (Windows.PartLibraryManager.Default.PictureDataPool.TryGetValue(
                            (ushort)(objectCmp.partDataCDC as PartImageCDC).OFFImageID, out OFF))
                        {
                            PictureReferneceCDC offPicRef = new PictureReferneceCDC(OFF);

                            if ((from s in browserCDC.PictureLibCDCList[0].PictureReferneceCDCList
                                 where s.PictureName == offPicRef.PictureName
                                 select s).Count() == 0)
                            {
                                browserCDC.PictureLibCDCList[0].PictureReferneceCDCList.Add(offPicRef);
                            }
                        }
                    }                    
                }
                else if (objectCmp.partDataCDC is PictureDisplayCDC)
                {
                    PictureDisplayCDC pictureDisplayObj = objectCmp.partDataCDC as PictureDisplayCDC;

                    for (int i = 0; i < pictureDisplayObj.SettingsPictureIDList.Count(); i++)
                    {
                        PictureCDC pictureCDC = new PictureCDC();

                        // A picture ID of 0 is skipped before lookup, so empty slots in
                        // SettingsPictureIDList add nothing.
                        if (pictureDisplayObj.SettingsPictureIDList[i] != 0)
                        {
                            if (Windows.PartLibraryManager.Default.PictureDataPool.TryGetValue(
                                (ushort)pictureDisplayObj.SettingsPictureIDList[i], out pictureCDC))
                            {
                                PictureReferneceCDC picRef = new PictureReferneceCDC(pictureCDC);

                                if ((from s in browserCDC.PictureLibCDCList[0].PictureReferneceCDCList
                                     where s.PictureName == picRef.PictureName
                                     select s).Count() == 0)
                                {
                                    browserCDC.PictureLibCDCList[0].PictureReferneceCDCList.Add(picRef);
                                }
                            }
                        }
                    }
                }
                else if (objectCmp.partDataCDC is QRCodeDisplayCDC)
                {
                    QRCodeDisplayCDC qrCodeDisplayObj = objectCmp.partDataCDC as QRCodeDisplayCDC;
                    PictureCDC pictureCDC = new PictureCDC();

                    // A QR code display contributes only its icon picture, and an IconImageID of 0
                    // means no lookup is made.
                    if (qrCodeDisplayObj.IconImageID != 0)
                    {
                        if (Windows.PartLibraryManager.Default.PictureDataPool.TryGetValue(
                            (ushort)qrCodeDisplayObj.IconImageID, out pictureCDC))
                        {
                            PictureReferneceCDC picRef = new PictureReferneceCDC(pictureCDC);

                            if ((from s in browserCDC.PictureLibCDCList[0].PictureReferneceCDCList
                                 where s.PictureName == picRef.PictureName
                                 select s).Count() == 0)
                            {
                                browserCDC.PictureLibCDCList[0].PictureReferneceCDCList.Add(picRef);
                            }
                        }
                    }
                }
            }
            else if (component is PictureComponent)
            {
                PictureComponent pictureObject = component as PictureComponent;
                PictureCDC pictureCDC = new PictureCDC();

                // A plain picture component is looked up by PDBitmapCDC.PictureID without a zero
                // check, so an ID with no pool entry simply adds nothing.
                if (Windows.PartLibraryManager.Default.PictureDataPool.TryGetValue(
                    (ushort)pictureObject.PDBitmapCDC.PictureID, out pictureCDC))
                {
                    PictureReferneceCDC picRef = new PictureReferneceCDC(pictureCDC);

                    if ((from s in browserCDC.PictureLibCDCList[0].PictureReferneceCDCList
                         where s.PictureName == picRef.PictureName
                         select s).Count() == 0)
                    {
                        browserCDC.PictureLibCDCList[0].PictureReferneceCDCList.Add(picRef);
                    }
                }
            }
        }

        /// <summary>
        /// 變更PartLib右鍵游標
        /// </summary>
        private void CursorChange_NVToPartLib_OutOfNV()
        {
            try
            {
                // canCopy stays false unless the library is visible, in its current state, and
                // under the cursor, so in every other case the No cursor is shown.
                bool canCopy = false;
                if (PartLibraryManager.Default.IsPartLibraryVisible &&
                    PartLibraryManager.Default.CurrentLibState == PartLibState.CurrentState)
                {
                    // The library's screen rectangle is refreshed before the hit test, so a moved
                    // or resized library window is measured at its present location;
                    // Cursor.Position is in screen coordinates.
                    PartLibraryManager.Default.RefreshLibScreenRect();

                    if (PartLibraryManager.Default.LibScreenRect.Contains(Cursor.Position))
                    {
                        List<IComponent> selectedCmpList = new List<IComponent>();
                        // The selected items on the active screen are turned into components so
                        // that CanAddComponents_NVToLib can judge the whole selection at once.
                        for (int i = 0; i < WNVManager.Default.ActiveScreen.SelectedComponents.List.Count; i++)
                        {
                            selectedCmpList.Add(WNVManager.Default.ActiveScreen.SelectedComponents[i].GetComponent());
                        }
                        canCopy = CanAddComponents_NVToLib(selectedCmpList);
                    }
                }
                Cursor.Current = canCopy ? Helper.GetCopyCursor() : Cursors.No;
                // The drag flag on the active screen follows the cursor choice, so a later drop
                // can rely on the same decision.
                WNVManager.Default.ActiveScreen.IsCanDragFromProjectToPartLib = canCopy;
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed; if it occurs before the final
                // assignments, the cursor and the drag flag keep their previous values.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// 變更NV4右鍵游標
        /// </summary>
        private void CursorChange_NVToPartLibInNV()
        {
            try
            {
                bool canCopy = false;
                // Uses the same visibility, state and hit tests as the method above. The
                // difference is that outside the library rectangle, or while the library is hidden
                // or not in its current state, it shows the move cursor instead of No and clears
                // the drag flag.
                if (PartLibraryManager.Default.IsPartLibraryVisible &&
                    PartLibraryManager.Default.CurrentLibState == PartLibState.CurrentState)
                {
                    PartLibraryManager.Default.RefreshLibScreenRect();

                    if (PartLibraryManager.Default.LibScreenRect.Contains(Cursor.Position))
                    {
                        List<IComponent> selectedCmpList = new List<IComponent>();
                        for (int i = 0; i < WNVManager.Default.ActiveScreen.SelectedComponents.List.Count; i++)
                        {
                            selectedCmpList.Add(WNVManager.Default.ActiveScreen.SelectedComponents[i].GetComponent());
                        }
                        canCopy = CanAddComponents_NVToLib(selectedCmpList);

                        // Over the library, the copy cursor and a true drag flag are set only when
                        // CanAddComponents_NVToLib accepts every selected component as a set;
                        // otherwise the No cursor is shown.
                        Cursor.Current = canCopy ? Helper.GetCopyCursor() : Cursors.No;
                        WNVManager.Default.ActiveScreen.IsCanDragFromProjectToPartLib = canCopy;
                    }
                    else
                    {
                        // The move cursor here means the drag continues as an ordinary move within
                        // the screen, and the cleared flag stops the drop from being treated as a
                        // copy into the library.
                        Cursor.Current = Helper.GetMoveCursor();
                        WNVManager.Default.ActiveScreen.IsCanDragFromProjectToPartLib = false;
                    }
                }
                else
                {
                    Cursor.Current = Helper.GetMoveCursor();
                    WNVManager.Default.ActiveScreen.IsCanDragFromProjectToPartLib = false;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged in the same way as in the method above, without being rethrown
                // to the drag handling code.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
    }
}
