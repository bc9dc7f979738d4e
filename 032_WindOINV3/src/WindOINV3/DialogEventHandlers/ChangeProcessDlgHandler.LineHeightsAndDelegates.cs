/*
 * Adjusts parts and text while a project's screens are converted for another OI type, and declares
 * the delegates and the static error list used by the rest of this handler. SetDisplayLineHeight
 * selects alarm log, alarm list and data log parts by their component type string. For each, it
 * either clamps a manually set height with CheckLineHeightOfList or replaces an automatic one with
 * the dot count from GetNumLineHeight. ConvertWindowsFontByComponent converts Windows fonts on
 * text components, part ON/OFF labels and multistate lamp states. ConvertTextCoordinate recentres
 * text boxes. ChangeEIPForOITypeChange clears the EtherNet/IP table when the current OI type lacks
 * it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;

using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using WindOINV3.Serialization484;
using WindOINV3.Drawing;
using WindOINV3.PictureManager;
using WindOINV3.TriggerConditionManager;

using CDC = WindOINV3.CDC;
using Size = System.Drawing.Size;
using WindOINV3.FontManager.Fonts;

namespace WindOINV3.DialogEventHandlers
{
    public partial class ChangeProcessDlgHandler
    {
        /// <summary>
        /// LineHeightOfListを再計算します。
        /// V2ではLineHeightOfListの値とScreenEntity情報のHeightをそのまま使用しているが、
        /// V3ではLineHeightOfListをドット数で持ち、
        /// ドットが標準画面の縦サイズの16の倍数でない場合一部見切れて表示されるため。
        /// </summary>
        /// <param name="com">対象行数を持つ部品</param>
        /// <param name="convertingScreen">変換中画面</param>
        private void SetDisplayLineHeight(IComponent com, IDrawScreen convertingScreen, int lineNo)
        {
            // The component must be a part whose shape carries partDataCDC, because the value is
            // dereferenced here without a null check.
            PartDataCDC partCDC = ((ShapeComponent)(com as PartObjectComponent))
                .partDataCDC;
            // Only these three component types are handled; any other type leaves the part data
            // unchanged.
            switch (com.ComponentType)
            {
                case "ALARMLOGDISPLAY":
                    {
                        // In manual mode the stored height is kept but limited against the
                        // converting screen's height. In auto mode it is rebuilt from the font
                        // size and lineNo. Any other mode changes nothing.
                        if (((AlarmLogDisplayCDC)partCDC).AdjustHeightManually == eLineHeight.MANUAL)
                        {
                            ((AlarmLogDisplayCDC)partCDC).LineHeightOfList = CheckLineHeightOfList(
                                ((ScreenPropertyComponent)convertingScreen.GetComponent()).Height,
                                ((AlarmLogDisplayCDC)partCDC).LineHeightOfList
                                );
                        }

                        //手動の場合は入力制限をし、自動の場合はlineheightのドット数を再計算する
                        if (((AlarmLogDisplayCDC)partCDC).AdjustHeightManually == eLineHeight.Auto)
                        {
                            ((AlarmLogDisplayCDC)partCDC).LineHeightOfList = GetNumLineHeight(partCDC, lineNo,
                                convertingScreen);
                        }
                        break;
                    }
                case "ALARMLISTDISPLAY":
                    {
                        if (((AlarmListDisplayCDC)partCDC).AdjustHeightManually == eLineHeight.MANUAL)
                        {
                            ((AlarmListDisplayCDC)partCDC).LineHeightOfList = CheckLineHeightOfList(
                                ((ScreenPropertyComponent)convertingScreen.GetComponent()).Height,
                                ((AlarmListDisplayCDC)partCDC).LineHeightOfList
                                );
                        }

                        //手動の場合は入力制限をし、自動の場合はlineheightのドット数を再計算する
                        if (((AlarmListDisplayCDC)partCDC).AdjustHeightManually == eLineHeight.Auto)
                        {
                            ((AlarmListDisplayCDC)partCDC).LineHeightOfList = GetNumLineHeight(partCDC, lineNo,
                                convertingScreen);
                        }
                        break;
                    }
                case "DATALOGDISPLAY":
                    {
                        // Data log parts keep their line height in DotsNumber rather than
                        // LineHeightOfList, but follow the same manual and auto rules.
                        if (((DataLogDisplayCDC)partCDC).AdjustHeightManually == eLineHeight.MANUAL)
                        {
                            ((DataLogDisplayCDC)partCDC).DotsNumber = CheckLineHeightOfList(
                                                                          ((ScreenPropertyComponent)convertingScreen.GetComponent()).Height,
                                                                          ((DataLogDisplayCDC)partCDC).DotsNumber
                                                                      );
                        }

                        if (((DataLogDisplayCDC)partCDC).AdjustHeightManually == eLineHeight.Auto)
                        {
                            ((DataLogDisplayCDC)partCDC).DotsNumber = GetNumLineHeight(partCDC, lineNo,
                                convertingScreen);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns the dot height of lineNo lines for the part's font. The line count is first
        /// limited to what the converting screen's height allows.
        /// </summary>
        private short GetNumLineHeight(PartDataCDC partCDC, int lineNo,
            IDrawScreen convertingScreen)
        {
            float fontHeight = 0;
            var isOutlineFontEnabled = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();
            // Outline fonts are measured from the rendered height of "A". Bitmap fonts use 16 dots
            // times the height magnification.
            if (isOutlineFontEnabled)
            {
                fontHeight = WNV4OutlineFont.GetOutlineTextSize('A'.ToString(), partCDC.OutlineFontSize,
                    CDC.Helper.GetFontIndexByFontType(partCDC.FontType), false, false, 0).Height;
            }
            else
            {
                // A magnification that truncates to 0 counts as half size, giving 8 dots. For
                // example, magnification 2 gives 32 dots per line.
                fontHeight = ((int)partCDC.HeightMagnification == 0 ? 0.5f : (int)partCDC.HeightMagnification) *
                             16f;
            }
            int maxNumOfLines = CDC.Helper.CalculateMaxNumOfLines(
                ((ScreenPropertyComponent)convertingScreen.GetComponent()).Height, fontHeight, isOutlineFontEnabled,
                partCDC.LineSpacing);

            // Lines are clamped to the range from 1 to maxNumOfLines. The upper clamp runs last,
            // so it wins if maxNumOfLines is below 1.
            lineNo = lineNo < 1 ? 1 : lineNo;
            lineNo = lineNo > maxNumOfLines ? maxNumOfLines : lineNo;

            // Line spacing is added only between outline font lines. For example, an outline
            // height of 20, 3 lines and spacing 4 give 3*20 + 2*4 = 68. A bitmap font with 32-dot
            // lines and 3 lines gives 96. The cast to short drops any fraction.
            return (short)(lineNo * fontHeight + (isOutlineFontEnabled ? (lineNo - 1) * partCDC.LineSpacing : 0));
        }

        /// <summary>
        /// コンポーネントのWindows Fontを変換する
        /// </summary>
        /// <param name="comp">対象となるコンポーネント</param>
        private void ConvertWindowsFontByComponent(IComponent comp)
        {
            // This placeholder instance is only replaced when the component is a part with part
            // data.
            PartObjectComponent partObjectComp = comp as PartObjectComponent;
            PartDataCDC partDataCdc = new PartDataCDC();
            // Text components have a single Windows font, converted together with their text and
            // writing direction.
            if (comp.ComponentType == "TEXTCOMPONENT")
            {
                TextComponent textComp = comp as TextComponent;
                this.ConvertWindowsFont(textComp.TextCDC.WinFontCDC, textComp.TextCDC.Text, false,
                    textComp.TextCDC.VerticalWriting);
            }
            else if (partObjectComp != null && ((ShapeComponent)partObjectComp).partDataCDC != null)
            {
                partDataCdc = ((ShapeComponent)(comp as PartObjectComponent)).partDataCDC;
                // Part data is cast to PartLabelCDC, so it must hold labels. The OFF and ON fonts
                // are converted separately, each with its own label text.
                this.ConvertWindowsFont(partDataCdc.WinFontOFFCDC, ((PartLabelCDC)partDataCdc).OFFLabel, false,
                    partDataCdc.VerticalWriting);
                this.ConvertWindowsFont(partDataCdc.WinFontONCDC, ((PartLabelCDC)partDataCdc).ONLabel, false,
                    partDataCdc.VerticalWriting);
                if (comp.ComponentType == "MULTISTATELAMP")
                {
                    var multistateLampCdc = partDataCdc as MultiStateLampCDC;
                    // Each multistate lamp state is converted in turn.
                    for (int i = 0; i < multistateLampCdc.StateDataArray.Count; i++)
                    {
                        var stateData = multistateLampCdc.StateDataArray[i];
                        // Character pitch and line spacing are read before the font size
                        // conversion. They are then converted from these saved values and set on
                        // the returned state.
                        var characterPitch = stateData.CharacterPitch;
                        var spaceBetweenLines = stateData.SpaceBetweenLines;
                        stateData = ConvertWindowsFontSizeForMultiLamp(stateData, false,
                            partDataCdc.VerticalWriting);
                        stateData.CharacterPitch = ConvertCharacterPitch(characterPitch);
                        stateData.SpaceBetweenLines = ConvertSpaceBetweenLines(spaceBetweenLines);
                        // The converted state is stored back at the same index, so the array holds
                        // the result.
                        multistateLampCdc.StateDataArray[i] = stateData;
                    }
                }
            }
        }

        /// <summary>
        /// コンポーネントのテキスト座標を変換する
        /// </summary>
        /// <param name="comp">対象となるコンポーネント</param>
        private void ConvertTextCoordinate(IComponent comp)
        {
            TextComponent textComp = comp as TextComponent;

            // The font name is compared with this resource string to detect the enlarged stroke
            // font, which needs a one-dot offset below.
            var enlargedString = XMLResourceManager.Default.GetMLString("WNV_FONT_STROKE_50");
            string fontName =
                GetFoneName(((ScreenEntityCDC)textComp.TextCDC).EntityType, textComp.TextCDC.FontIndex);

            bool isMultipleByte = false;
            // Without a text area, positioning is handed to the screen entity manager, and none of
            // the sizing below runs.
            if (textComp.TextCDC.UseTextArea == eCheckState.E_UNCHECKED)
            {
                ((WNVScreenEntityManager)WNVScreenEntityManager.Default)
                    .ConvertTextCoordinateUseTextAreaOFF(textComp);
                return;
            }

            System.Drawing.Point ptStart = new System.Drawing.Point(comp.StartPoint.X, comp.StartPoint.Y);
            System.Drawing.Point ptEnd = new System.Drawing.Point(comp.EndPoint.X, comp.EndPoint.Y);
            // Only ptEnd is passed by ref, so CheckMiniSize can move the end point but not the
            // start point.
            CheckMiniSize(ptStart, ref ptEnd, comp);
            comp.StartPoint = ptStart;
            textComp.TextCDC.ptStart = comp.StartPoint;
            comp.EndPoint = ptEnd;
            textComp.TextCDC.ptEnd = comp.EndPoint;

            // Absolute values keep width and height positive even when the end point lies above or
            // left of the start point.
            comp.Width = Math.Abs(comp.EndPoint.X - comp.StartPoint.X);
            comp.Height = Math.Abs(comp.EndPoint.Y - comp.StartPoint.Y);

            // Only horizontally centred text gets a new text point; other alignments keep their
            // stored PtTextPoint.
            if (textComp.TextCDC.TextAlignHorizontal == eTextAlign.E_ALIGN_CENTER)
            {
                // A 1x1 bitmap provides a Graphics object for measuring the text; nothing is
                // drawn.
                using (Bitmap bmp = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                Size size = ((WNVScreenEntityManager)WNVScreenEntityManager.Default).GetTextSize(
                    g,
                    textComp.TextCDC,
                    WNVManager.Default.MessageBrowserCDC,
                    textComp.TextCDC.UseTextBrowser == eCheckState.E_CHECKED,
                    textComp.TextCDC.VerticalWriting == eCheckState.E_CHECKED,
                    ref isMultipleByte,
                    false);
                // The text is centred with integer division. For example, a start X of 10, width
                // 100 and text width 40 give 10 + (50 - 20) = 40.
                int startX = comp.StartPoint.X + ((comp.Width / 2) - (size.Width / 2));
                int startY = comp.StartPoint.Y + ((comp.Height / 2) - (size.Height / 2));
                if (fontName == enlargedString)
                {
                    // The enlarged stroke font is shifted one dot left, and also one dot up when
                    // the box height is odd.
                    startX--;
                }

                if ((fontName == enlargedString) && ((comp.Height % 2) != 0))
                {
                    startY--;
                }

                textComp.TextCDC.PtTextPoint = new System.Drawing.Point(startX, startY);
                }
            }
        }

        private void ChangeEIPForOITypeChange(ProjectSettingCDC projectSettingCDC)
        {
            // When the current OI type has no EtherNet/IP support, the project's EIP settings are
            // replaced with an empty table.
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsEtherNetIPEnabled())
            {
                projectSettingCDC.EIPDataTable = new GartaVan.EIP.DataClasses.EtherNetIPDataTable();
            }
        }

        /// <summary>
        /// Delegate that lets a callee return minimum height and width through its ref parameters.
        /// </summary>
        public delegate void GetStartAndEndPointByMinimumSize(IComponent comp, ref int minHeightSize,
            ref int minWidthSize);

        /// <summary>
        /// Delegate for reporting a process name and its status.
        /// </summary>
        public delegate void OperateProcess(string process, string status);

        /// <summary>
        /// Delegate for reporting progress as a percentage.
        /// </summary>
        public delegate void OperateSetProcessBar(int percent);

        /// <summary>
        /// Delegate that fills or replaces an interface CDC through its ref parameter, based on a
        /// device file name.
        /// </summary>
        private delegate void SetDefaultInterfaceCDC(string devFileName, ref WindOINV3.CDC.InterfaceBaseCDC objInterfaceCDC);

        private delegate void ShowErrorMessage();

        /// <summary>
        /// A static list, so its errors are shared by every handler instance and persist until
        /// cleared.
        /// </summary>
        public static List<WindLDR.CommonInterfaces.IError> CharMessageLst = new List<WindLDR.CommonInterfaces.IError>();
    }
}
