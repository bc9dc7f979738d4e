/*
 * Refits the text of screen components to their new bounds after a resize, and also holds a helper
 * that steps device addresses through a list property. A resize event goes to OnComponentResized,
 * then AutoResizeText, then AutoResizeTextForComponent, which recurses into groups and sends text
 * components and known part types to their own handlers by type string. Each handler picks one
 * strategy from the text-browser flag and the font index: Windows font fitting, stroke size,
 * outline font size with scaled line spacing, or bitmap magnification. The measuring helpers find
 * the widest line in encoded bytes and the most lines, then choose the largest magnification that
 * fits. Results are written back into the component's CDC object, and the active screen from
 * WNVManager.Default is marked as unsaved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.TriggerConditionManager;
using WindOINV4.CommonDialog;
using static WindOINV3.CDC.WindowsDesignDefinition;
using System.Data;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Common.MultiOIType;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// Reads a list property through reflection and runs IncrementDeviceAddressForStruct on
        /// each element in order. The result is inverted: an element call that returns true stops
        /// the loop, skips the write-back and makes this method return false. A null or empty list
        /// returns true and the property is left alone. When every element call returns false, the
        /// list is assigned back to the property and the method returns true.
        /// </summary>
        private bool IncrementDeviceAddressForStructList(PropertyInfo devicePropertyInfo, object partObject)
        {
            bool result = true;
            //列挙型リストを増分
            System.Collections.IList IPropListVal = (devicePropertyInfo.GetValue(partObject, null)) as System
                .Collections.IList;
            if (IPropListVal != null && IPropListVal.Count > 0)
            {
                //リストの値を増分
                bool wReturn = false;
                for (int i = 0; i < IPropListVal.Count; i++)
                {
                    object wUseObject = IPropListVal[i];
                    wReturn = IncrementDeviceAddressForStruct(ref wUseObject);
                    if (wReturn)
                    {
                        break;
                    }

                    // This line is reached only when the call returned false, so the index of the
                    // element that stopped the loop is never overwritten.
                    IPropListVal[i] = wUseObject;
                }

                //増分されたリストの値を戻す
                if (wReturn)
                {
                    result = false;
                }
                else
                {
                    // The same list instance is set back through the setter, so a property that
                    // acts on assignment sees the updated elements.
                    devicePropertyInfo.SetValue(partObject, IPropListVal, null);
                }
            }

            return result;

        }

        #region Auto re-size for new windows design

        /// <summary>
        /// Resize event handler. It ignores senders that are not DrawComponent and does nothing
        /// while the text auto-resizing option is off.
        /// </summary>
        private void OnComponentResized(object sender, System.EventArgs e)
        {
            DrawComponent component = sender as DrawComponent;

            if (component != null)
            {
                if (CDC.WindOINV4OptionsCDC.Instance.EnableTextAutoResizing)
                {
                    AutoResizeText(component);
                }
                
            }

        }

        /// <summary>
        /// Auto resize the text in the object if the erea size is changed
        /// </summary>
        /// <param name="component"></param>
        private void AutoResizeText(DrawComponent component)
        {
            // The option is checked again here because this method does not depend on being called
            // from the event handler. After fitting, the active screen component is flagged as
            // modified and not internally saved, so the change counts as unsaved work.
            if (CDC.WindOINV4OptionsCDC.Instance.EnableTextAutoResizing == true && component != null)
            {
                AutoResizeTextForComponent(component);

                ((Data.DataObjects.Screen.ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsModified = true;
                ((Data.DataObjects.Screen.ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsScreenInternallySaved = false;
            }
        }

        /// <summary>
        /// Check and resize all text 
        /// </summary>
        /// <param name="component"></param>
        private void AutoResizeTextForComponent(DrawComponent component)
        {

            // A group has no text of its own. Its children are fitted one by one, and because this
            // method calls itself, nested groups are handled at any depth.
            if (component is DrawGroupComponent)
            {
                DrawGroupComponent group = (DrawGroupComponent)component;
                foreach (DrawComponent childComponent in group.DrawComponentList)
                {
                    AutoResizeTextForComponent(childComponent);
                }
            }
            else
            {


                // The component type string selects the fitting routine. Types not listed, such as
                // shapes, fall to default and are left unchanged.
                switch (component.GetComponent().ComponentType)
                {
                    case "TEXTCOMPONENT":
                        {
                            // The as cast yields null when the object is not a DrawDrawingText,
                            // and the callee then does nothing.
                            AutoResizeTextForText(component as DrawDrawingText);

                            break;
                        }
                    case "BITBUTTON":
                    case "KEYBUTTON":
                    case "PILOTLAMP":
                    case "WORDBUTTON":
                    case "GOTOSCREENBUTTON":
                    case "NUMERICALDISPLAY":
                    case "PRINTBUTTON":
                    case "MULTIBUTTON":
                    case "MULTISTATELAMP":
                    case "NUMERICALINPUT":
                    case "CHARACTERINPUT":
                    case "MESSAGEDISPLAY":
                    case "CALENDAR":
                    case "MESSAGESWITCHINGDISPLAY":
                        {
                            AutoResizeTextForPartObjects(component as DrawPartObject);
                            break;
                        }
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Auto resize text for text object
        /// </summary>
        /// <param name="component"></param>
        private void AutoResizeTextForText(DrawDrawingText component)
        {
            if (component != null)
            {
                // The text settings come from the TextComponent behind the drawing object, and
                // every result below is written into this TextCDC.
                CDC.TextCDC textCDC = ((component.GetComponent() as Data.DataObjects.ShapeComponents.TextComponent).TextCDC);

                //Select Area
                System.Drawing.Size boundaryArea = GetBoundaryArea(component.SelectionRect, component.GetComponent().ComponentType);
                //Fonts
                System.Drawing.Size bitmapHGFontOriginalSize = new System.Drawing.Size(8, 16);

                // The vertical-writing flag is read once here and passed on, so both paths measure
                // the text the same way.
                bool isVerticalWriting = (textCDC.VerticalWriting == eCheckState.E_CHECKED);

                // Only text that uses a text area is fitted. Text without one keeps its size, and
                // the screen's saved flag is not touched.
                if (textCDC.UseTextArea == eCheckState.E_CHECKED)
                {
                    if (textCDC.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        AutoResizeTextForTextUseTextBrowser(component, textCDC, boundaryArea, bitmapHGFontOriginalSize, isVerticalWriting);
                    }

                    else
                    {
                        AutoResizeTextForTextNotUseTextBrowser(component, textCDC, boundaryArea, bitmapHGFontOriginalSize, isVerticalWriting);
                    }

                    // The screen is marked unsaved in either branch, even when the fitting routine
                    // leaves every value as it was.
                    WNVManager.Default.ActiveScreen.GetComponent().IsScreenSaved = false;
                }
            }

        }


        /// <summary>
        /// Fits inline text with one of four strategies chosen by font index: a Windows font, a
        /// Japanese or TC stroke size, an outline font size when the current OI type enables
        /// outline fonts, or otherwise bitmap width and height magnification. Null or empty text
        /// changes nothing.
        /// </summary>
        private void AutoResizeTextForTextNotUseTextBrowser(DrawDrawingText component, WindOINV3.CDC.TextCDC textCDC, System.Drawing.Size boundaryArea, System.Drawing.Size bitmapHGFontOriginalSize, bool isVerticalWriting)
        {

            string text = textCDC.Text;
            if (!(string.IsNullOrEmpty(text)))
            {
                if (isVerticalWriting)
                {
                    // For vertical text, the lines are first converted into vertical layout so
                    // that the measurements below match the way the text is drawn. Both CRLF and
                    // LF count as line breaks.
                    text = Helper.GetStringInVeticalWrittingFormat(text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None));
                }

                if (textCDC.FontIndex == (int)eTextCDC.FontIndex.Windows)
                {
                    // The Windows font path replaces the whole WinFontCDC with the one that
                    // SatisfyWindowsFontSize returns for the area.
                    textCDC.WinFontCDC = SatisfyWindowsFontSize(boundaryArea, text, textCDC.WinFontCDC, isVerticalWriting);
                }
                else if (textCDC.FontIndex == (int)eTextCDC.FontIndex.Japanese || textCDC.FontIndex == (int)eTextCDC.FontIndex.TC)
                {
                    // The widest line is counted in bytes of the encoding for the font's language.
                    // A width of zero means nothing was measured, and the existing FontSizeIndex
                    // is then kept.
                    System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(textCDC.FontIndex));
                    System.Drawing.Size biggestCountAndLine = new System.Drawing.Size(0, 0);
                    GetLongestLineByteCount(text, encoding, ref biggestCountAndLine);
                    if (biggestCountAndLine.Width != 0)
                    {
                        textCDC.FontSizeIndex = SatisfyStrokeSize(boundaryArea, biggestCountAndLine, textCDC.FontSizeIndex);
                    }
                }
                else if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    int oldValue = textCDC.FontSizeIndex;
                    // Line spacing is kept in proportion to font size. For example, LineSpacing 4
                    // with FontSizeIndex 16 gives a ratio of 0.25, and SatisfyOutlineFontSize
                    // returns a new size together with a spacing scaled by that ratio.
                    float lineSpacingSizeRatio = (float)textCDC.LineSpacing / (float)textCDC.FontSizeIndex;

                    Tuple<int, int> outlineAndLineSpacingValues = SatisfyOutlineFontSize(boundaryArea, text, textCDC.FontIndex, textCDC.FontSizeIndex, lineSpacingSizeRatio,
                        "TEXTCOMPONENT", false);
                    textCDC.FontSizeIndex = outlineAndLineSpacingValues.Item1;
                    // Line spacing is replaced only when the size actually changed, so an
                    // unchanged size keeps the user's exact spacing rather than a recomputed,
                    // rounded one.
                    if (oldValue != textCDC.FontSizeIndex)
                    {
                        textCDC.LineSpacing = outlineAndLineSpacingValues.Item2;
                    }
                }
                else
                {
                    // This is the bitmap fallback. Each magnification is chosen separately: the
                    // width axis uses the widest line's byte count on an 8-wide cell, and the
                    // height axis uses the line count on a 16-high cell.
                    System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(textCDC.FontIndex));
                    System.Drawing.Size biggestCountAndLine = new System.Drawing.Size(0, 0);
                    GetLongestLineByteCount(text, encoding, ref biggestCountAndLine);
                    if (biggestCountAndLine.Width != 0)
                    {
                        // Example: an area 100 wide with a 5-byte line gives 40 per unit of
                        // magnification. The factor 2 needs 80 and the factor 3 needs 120, so
                        // factor 2 is chosen.
                        textCDC.WidthMagnification = SatisfyMagnification(boundaryArea.Width, biggestCountAndLine.Width, 8);
                    }

                    if (biggestCountAndLine.Height != 0)
                    {
                        // A height of zero means there were no lines, so the height magnification
                        // stays as it was.
                        textCDC.HeightMagnification = SatisfyMagnification(boundaryArea.Height, biggestCountAndLine.Height, 16);
                    }
                }
            }
        }

        /// <summary>
        /// Resize text if text is used to Textbrowser
        /// </summary>
        /// <param name="component"></param>
        /// <param name="textCDC"></param>
        /// <param name="boundaryArea"></param>
        /// <param name="bitmapHGFontOriginalSize"></param>
        /// <param name="isVerticalWriting"></param>
        private void AutoResizeTextForTextUseTextBrowser(DrawDrawingText component, TextCDC textCDC, Size boundaryArea, Size bitmapHGFontOriginalSize, bool isVerticalWriting)
        {
            // Fits text that comes from the text manager. The magnifications start at Id8, and the
            // outline size and spacing start from the current settings. SatisfyTextManagerText
            // updates all four by ref, and they are copied back only when it returns true.
            eMagnification wWidthMagnification = eMagnification.Id8;
            eMagnification wHeightMagnification = eMagnification.Id8;
            int wOutlineFontSize = textCDC.FontSizeIndex;
            int wLineSpacing = textCDC.LineSpacing;

            if (SatisfyTextManagerText(component, boundaryArea, bitmapHGFontOriginalSize, (int)textCDC.TextID, isVerticalWriting, textCDC.TextStyle,
                ref wWidthMagnification, ref wHeightMagnification, ref wOutlineFontSize, ref wLineSpacing))
            {

                textCDC.WidthMagnification = wWidthMagnification;
                textCDC.HeightMagnification = wHeightMagnification;
                textCDC.FontSizeIndex = wOutlineFontSize;
                textCDC.LineSpacing = wLineSpacing;

            }



        }


        /// <summary>
        /// Resize text for part objects
        /// </summary>
        /// <param name="component"></param>
        private void AutoResizeTextForPartObjects(DrawPartObject component)
        {
            if (component != null)
            {

                // All part types reached here are read through PartLabelCDC for the shared label
                // settings, such as text browser use, vertical writing and font.
                PartLabelCDC partObjectCDC = (((component.GetComponent() as Data.DataObjects.PartObjectComponent).partDataCDC) as PartLabelCDC);
                //Select Area
                var rectangle = component.SelectionRect;
                string componentType = component.GetComponent().ComponentType;
                // Resize Actbox in DSP
                if (componentType == "NUMERICALINPUT" || componentType == "CHARACTERINPUT" || componentType == "MESSAGEDISPLAY" ||
                    componentType == "MESSAGESWITCHINGDISPLAY" || componentType == "NUMERICALDISPLAY" || componentType == "CALENDAR")
                {
                    // For input and display parts, the text is drawn in the act box inside the
                    // selection rectangle. GetActBoxRectangle narrows the rectangle by ref so the
                    // text is fitted to that box.
                    DrawPartObject.GetActBoxRectangle(partObjectCDC, component.SelectionRect, ref rectangle);
                }
                System.Drawing.Size boundaryArea = GetBoundaryArea(rectangle, componentType);
                // The base bitmap cell is 8 by 16, except that some numerical, calendar and
                // character-input settings widen it to 16.
                System.Drawing.Size bitmapHGFontOriginalSize = GetOriginalSize(partObjectCDC, componentType);  //Origianl Font size
                bool isVerticalWriting = (partObjectCDC.VerticalWriting == eCheckState.E_CHECKED);

                // Numerical display and input parts always take the measured path, even when the
                // text browser flag is checked.
                if (partObjectCDC.UseTextBrowser == eCheckState.E_CHECKED && componentType != "NUMERICALDISPLAY" &&
                    componentType != "NUMERICALINPUT")
                {
                    AutoResizeTextForPartObjectsUseTextBrowser(component, partObjectCDC, boundaryArea, bitmapHGFontOriginalSize, isVerticalWriting);

                }
                else
                {
                    AutoResizeTextForPartObjectsNotUseTextBrowser(component, partObjectCDC, boundaryArea, bitmapHGFontOriginalSize, isVerticalWriting);
                }

                // Unlike the text component path, every non-null part object marks the screen
                // unsaved, whichever branch ran.
                WNVManager.Default.ActiveScreen.GetComponent().IsScreenSaved = false;
            }
        }

        /// <summary>
        /// Auto Resize parts already sum the text
        /// </summary>
        /// <param name="component"></param>
        /// <param name="partObjectCDC"></param>
        /// <param name="boundaryArea"></param>
        /// <param name="isVerticalWriting"></param>
        private void AutoResizeTextForPartObjectsNotUseTextBrowser(DrawPartObject component, PartLabelCDC partObjectCDC, System.Drawing.Size boundaryArea, System.Drawing.Size bitmapHGFontOriginalSize, bool isVerticalWriting)
        {
            // The font index comes from the drawing object rather than straight from the CDC, and
            // it selects the fitting strategy below.
            int fontIndex = component.GetFontIndex(partObjectCDC);

            if (fontIndex == (int)eTextCDC.FontIndex.Windows)
            {
                // Multi-state lamps carry one text per state, so their Windows font fitting is
                // done by a separate routine from the one used for buttons.
                if (string.Equals(component.GetComponent().ComponentType, "MULTISTATELAMP"))
                {
                    SatisfyWindowsFontSizeForMultiStateLamp(partObjectCDC, isVerticalWriting, component, boundaryArea);
                }
                else
                {
                    SatisfyWindowsFontSizeForButtons(partObjectCDC, isVerticalWriting, component, boundaryArea);
                }

            }
            else if (fontIndex == (int)eTextCDC.FontIndex.Japanese || fontIndex == (int)eTextCDC.FontIndex.TC)
            {
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    int wOutlineFontSize = partObjectCDC.OutlineFontSize;
                    // As for text components, the ratio of spacing to size is kept, and spacing is
                    // rewritten only when the size changes.
                    float lineSpacingSizeRatio = (float)partObjectCDC.LineSpacing / (float)partObjectCDC.OutlineFontSize;
                    Tuple<int, int> outlineAndLineSpacingValues = GetBiggestOutlineSizeFromComponent(component, boundaryArea, lineSpacingSizeRatio, true);
                    partObjectCDC.OutlineFontSize = outlineAndLineSpacingValues.Item1;
                    if (wOutlineFontSize != partObjectCDC.OutlineFontSize)
                    {
                        partObjectCDC.LineSpacing = outlineAndLineSpacingValues.Item2;
                    }
                }
                else
                {
                    System.Drawing.Size biggestCountAndLine = GetBiggestTextByteCountAndLineFromComponent(component);
                    if (biggestCountAndLine.Width != 0)
                    {
                        // A PartCommonDataCDC keeps its stroke size in FontWidth instead of
                        // FontSizeIndex. The current value is read from that field and the fitted
                        // value is written back to it, cast to byte.
                        int dValue = (partObjectCDC is PartCommonDataCDC) ? (partObjectCDC as PartCommonDataCDC).FontWidth : partObjectCDC.FontSizeIndex;
                        int fValue = SatisfyStrokeSize(boundaryArea, biggestCountAndLine, dValue);
                        if (partObjectCDC is PartCommonDataCDC)
                        {
                            (partObjectCDC as PartCommonDataCDC).FontWidth = (byte)fValue;
                        }
                        else
                        {
                            partObjectCDC.FontSizeIndex = fValue;
                        }
                    }
                }
            }
            else if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                int wOutlineFontSize = partObjectCDC.OutlineFontSize;
                float lineSpacingSizeRatio = (float)partObjectCDC.LineSpacing / (float)partObjectCDC.OutlineFontSize;
                Tuple<int, int> outlineAndLineSpacingValues = GetBiggestOutlineSizeFromComponent(component, boundaryArea, lineSpacingSizeRatio, false);
                partObjectCDC.OutlineFontSize = outlineAndLineSpacingValues.Item1;
                if (wOutlineFontSize != partObjectCDC.OutlineFontSize)
                {
                    partObjectCDC.LineSpacing = outlineAndLineSpacingValues.Item2;
                }
            }
            else
            {
                // The bitmap magnifications use the part's own base cell from GetOriginalSize. A
                // 16-wide cell therefore reaches a given width at about half the factor an 8-wide
                // cell would need.
                System.Drawing.Size biggestCountAndLine = GetBiggestTextByteCountAndLineFromComponent(component);
                if (biggestCountAndLine.Width != 0)
                {
                    partObjectCDC.WidthMagnification = SatisfyMagnification(boundaryArea.Width, biggestCountAndLine.Width, bitmapHGFontOriginalSize.Width);
                }

                if (biggestCountAndLine.Height != 0)
                {
                    partObjectCDC.HeightMagnification = SatisfyMagnification(boundaryArea.Height, biggestCountAndLine.Height, bitmapHGFontOriginalSize.Height);
                }
            }
        }

        /// <summary>
        /// Scales a font size by a spacing ratio, rounds up and clamps the result to the range -127
        /// to 127. For example, 30 × 0.33 = 9.9 rounds up to 10, and 600 × 0.5 = 300 is clamped to
        /// 127.
        /// </summary>
        private int CalculateLineSpacingValue(int fontSize, float lineSpacingSizeRatio)
        {
            int result = Convert.ToInt32(Math.Ceiling((fontSize * lineSpacingSizeRatio)));
            if (result > 127)
            {
                result = 127;
            }
            else if (result < -127)
            {
                result = -127;
            }
            return result;
        }

        private void AutoResizeTextForPartObjectsUseTextBrowser(DrawPartObject component, PartLabelCDC partObjectCDC, Size boundaryArea, Size bitmapHGFontOriginalSize, bool isVerticalWriting)
        {
            // When the part yields no text IDs, nothing is changed.
            List<int> textsIDs = GetTextManagerTextIdsFromComponent(component);

            if (textsIDs.Count > 0)
            {
                List<int> correctTexts = new List<int>();
                eMagnification wWidthMagnification = eMagnification.Id8;
                eMagnification wHeightMagnification = eMagnification.Id8;
                int wOutlineFontSize = partObjectCDC.OutlineFontSize;
                int wLineSpacing = partObjectCDC.LineSpacing;
                // The four ref values are shared across every call, so each later text starts from
                // the result of the earlier ones, and the final values suit all of the part's
                // texts together. Later calls pass an extra true argument that the first call does
                // not.
                bool hasChange = SatisfyTextManagerText(component, boundaryArea, bitmapHGFontOriginalSize, textsIDs[0], isVerticalWriting, partObjectCDC.TextStyle,
                    ref wWidthMagnification, ref wHeightMagnification, ref wOutlineFontSize, ref wLineSpacing);

                correctTexts.Add(textsIDs[0]);
                for (int i = 1; i < textsIDs.Count; i++)
                {
                    // Repeated IDs, such as the same text for ON and OFF, are evaluated only once.
                    if (!correctTexts.Contains(textsIDs[i]))
                    {
                        if (SatisfyTextManagerText(component, boundaryArea, bitmapHGFontOriginalSize, textsIDs[i], isVerticalWriting, partObjectCDC.TextStyle,
                            ref wWidthMagnification, ref wHeightMagnification, ref wOutlineFontSize, ref wLineSpacing, true))
                        {
                            hasChange = true;
                        }
                        correctTexts.Add(textsIDs[i]);
                    }
                }
                // A true result from any single text is enough to write all four values, so
                // magnification, outline size and spacing are updated together.
                if (hasChange)
                {
                    partObjectCDC.WidthMagnification = wWidthMagnification;
                    partObjectCDC.HeightMagnification = wHeightMagnification;
                    partObjectCDC.OutlineFontSize = wOutlineFontSize;
                    partObjectCDC.LineSpacing = wLineSpacing;
                }


            }
        }


        /// <summary>
        /// Returns the room available for text inside the rectangle. A text component uses the full
        /// rectangle, buttons and lamps lose 4 on each axis, and input and display parts lose 2 on
        /// each axis; these deductions are marked as border support. For example, a 100×40 button
        /// gives 96×36. An unknown type gives 0×0.
        /// </summary>
        private Size GetBoundaryArea(Rectangle componentRectangle, string componentType)
        {
            Size area = new Size();
            switch (componentType)
            {
                case "TEXTCOMPONENT":
                    area.Width = componentRectangle.Width;
                    area.Height = componentRectangle.Height;
                    break;
                case "BITBUTTON":
                case "KEYBUTTON":
                case "PILOTLAMP":
                case "WORDBUTTON":
                case "GOTOSCREENBUTTON":
                case "PRINTBUTTON":
                case "MULTIBUTTON":
                case "MULTISTATELAMP":
                    area.Width = componentRectangle.Width - 4;  //support border 
                    area.Height = componentRectangle.Height - 4;
                    break;
                case "NUMERICALDISPLAY":
                case "NUMERICALINPUT":
                case "CHARACTERINPUT":
                case "MESSAGEDISPLAY":
                case "MESSAGESWITCHINGDISPLAY":
                case "CALENDAR":
                    area.Width = componentRectangle.Width - 2;  //support border
                    area.Height = componentRectangle.Height - 2;
                    break;
                default:
                    break;
            }

            return area;
        }

        private Size GetOriginalSize(PartLabelCDC partLabelCDC, string componentType)
        {
            // The default base cell is 8 wide and 16 high, the same as the bitmap base used for
            // text components.
            Size bitmapHGFontOriginalSize = new Size(8, 16); //Origianl Font size

            switch (componentType)
            {
                case "NUMERICALINPUT":
                case "NUMERICALDISPLAY":
                case "CALENDAR":
                    // Numerical and calendar parts with the Ascii font at the 8×16 bitmap level
                    // get a 16-wide cell.
                    if (partLabelCDC.FontIndex == (int)eTextCDC.FontIndex.Ascii && partLabelCDC.FontSizeIndex == (int)eFontSizeLevel.Form_8dot_16dot_Bitmap)
                    {
                        bitmapHGFontOriginalSize.Width = 16;
                    }
                    break;
                case "CHARACTERINPUT":
                    // Character input uses a 16-wide cell at the 8×16 bitmap level for any
                    // FontIndex other than 5.
                    if (partLabelCDC.FontIndex != 5 && partLabelCDC.FontSizeIndex == (int)eFontSizeLevel.Form_8dot_16dot_Bitmap)
                    {
                        bitmapHGFontOriginalSize.Width = 16;
                    }
                    break;
                default:
                    break;
            }



            return bitmapHGFontOriginalSize;
        }



        /// <summary>
        /// Get Component for text managercomponent
        /// </summary>
        /// <param name="component"></param>
        /// <returns></returns>
        private List<int> GetTextManagerTextIdsFromComponent(DrawPartObject component)
        {
            // Collects every text-manager ID a part can show. Buttons always add the OFF ID and
            // then the ON ID, a multi-state lamp adds one per state, a message display adds one,
            // and a switching display adds one per message. Other types give an empty list.
            // Duplicates are kept here and are removed by the caller.
            List<int> textsIDs = new List<int>();

            switch (component.GetComponent().ComponentType)
            {
                case "BITBUTTON":
                case "KEYBUTTON":
                case "PILOTLAMP":
                case "WORDBUTTON":
                case "GOTOSCREENBUTTON":
                case "PRINTBUTTON":
                case "MULTIBUTTON":
                    PartLabelCDC partLabelCDC = (((component.GetComponent() as Data.DataObjects.PartObjectComponent).partDataCDC) as PartLabelCDC);
                    textsIDs.Add((int)partLabelCDC.OFFTextID);
                    textsIDs.Add((int)partLabelCDC.ONTextID);
                    break;
                case "MULTISTATELAMP":
                    MultiStateLampCDC multiStateLampCDC = (((component.GetComponent() as Data.DataObjects.PartObjectComponent).partDataCDC) as MultiStateLampCDC);
                    if (multiStateLampCDC.StateDataArray != null && multiStateLampCDC.StateDataArray.Count > 0)
                    {
                        for (int i = 0; i < multiStateLampCDC.StateDataArray.Count; i++)
                        {
                            textsIDs.Add((int)multiStateLampCDC.StateDataArray[i].TextID);
                        }
                    }
                    break;
                case "MESSAGEDISPLAY":
                    var messageDisplayCDC = (((component.GetComponent() as Data.DataObjects.PartObjectComponent).partDataCDC) as MessageDisplayCDC);
                    textsIDs.Add(messageDisplayCDC.TextID);
                    break;
                case "MESSAGESWITCHINGDISPLAY":
                    var messageSwitchingDisplayCDC = (((component.GetComponent() as Data.DataObjects.PartObjectComponent).partDataCDC) as MessageSwitchingDisplayCDC);
                    if (messageSwitchingDisplayCDC.messagelist != null && messageSwitchingDisplayCDC.messagelist.Count > 0)
                    {
                        for (int i = 0; i < messageSwitchingDisplayCDC.messagelist.Count; i++)
                        {
                            textsIDs.Add((int)messageSwitchingDisplayCDC.messagelist[i].textID);
                        }
                    }
                    break;
                default:
                    break;
            }



            return textsIDs;
        }

        private Size GetBiggestTextByteCountAndLineFromComponent(DrawPartObject component)
        {
            // Returns the largest byte width and line count over every text the part can show, so
            // the fitted size suits the longest of them.
            Size biggestCountAndLine = new Size(0, 0);
            PartLabelCDC partLabelCDC = (((component.GetComponent() as Data.DataObjects.PartObjectComponent).partDataCDC) as PartLabelCDC);

            System.Text.Encoding encoding;
            switch (component.GetComponent().ComponentType)
            {
                case "BITBUTTON":
                case "KEYBUTTON":
                case "PILOTLAMP":
                case "WORDBUTTON":
                case "GOTOSCREENBUTTON":
                case "PRINTBUTTON":
                case "MULTIBUTTON":
                    encoding = System.Text.Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(partLabelCDC.FontIndex));
                    GetLongestLineByteCount(partLabelCDC.OFFLabel, encoding, ref biggestCountAndLine);
                    // The ON label counts only when labels are set by state and it has text;
                    // otherwise only the OFF label is shown.
                    if ((partLabelCDC.SetByState == eCheckState.E_CHECKED) && (!string.IsNullOrEmpty(partLabelCDC.ONLabel)))
                    {
                        GetLongestLineByteCount(partLabelCDC.ONLabel, encoding, ref biggestCountAndLine);
                    }
                    break;
                case "MULTISTATELAMP":
                    MultiStateLampCDC multiStateLampCDC = (((component.GetComponent() as Data.DataObjects.PartObjectComponent).partDataCDC) as MultiStateLampCDC);
                    if (multiStateLampCDC.StateDataArray != null && multiStateLampCDC.StateDataArray.Count > 0)
                    {
                        encoding = System.Text.Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(multiStateLampCDC.FontIndex));
                        // The first state is measured even when its text is empty, which adds
                        // nothing. Later states are measured only when they have text.
                        MultiStateLampCDC.STATEDATA_STRUCT testAA = multiStateLampCDC.StateDataArray[0];
                        GetLongestLineByteCount(testAA.TextString, encoding, ref biggestCountAndLine);
                        for (int i = 1; i < multiStateLampCDC.StateDataArray.Count; i++)
                        {
                            if (!string.IsNullOrEmpty(multiStateLampCDC.StateDataArray[i].TextString))
                            {
                                testAA = multiStateLampCDC.StateDataArray[i];
                                GetLongestLineByteCount(testAA.TextString, encoding, ref biggestCountAndLine);
                            }
                        }
                    }
                    break;
                case "NUMERICALINPUT":
                    var numericalinputCDC = (((component.GetComponent() as Data.DataObjects.PartObjectComponent).partDataCDC) as NumericalInputCDC);
                    string displayText = component.GetDisplayTextForNumericalInput(numericalinputCDC);
                    // The formatted value and the part's TextMessage are joined and measured as
                    // one string, so a line break in the message adds lines to the count.
                    displayText += numericalinputCDC.TextMessage;
                    encoding = System.Text.Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(component.GetFontIndex(numericalinputCDC)));
                    GetLongestLineByteCount(displayText, encoding, ref biggestCountAndLine);
                    break;
                case "CHARACTERINPUT":
                    encoding = System.Text.Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(component.GetFontIndex(partLabelCDC)));
                    GetLongestLineByteCount(component.GetCharacterInputDisplayText(partLabelCDC), encoding, ref biggestCountAndLine);
                    break;
                case "CALENDAR":
                    var calendarPart = component as DrawCalendar;
                    var calendarPartCDC = (((component.GetComponent() as Data.DataObjects.PartObjectComponent).partDataCDC) as CalendarCDC);
                    encoding = System.Text.Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(component.GetFontIndex(calendarPartCDC)));
                    // The calendar measures the time string it would currently show, as produced
                    // by the DrawCalendar object.
                    GetLongestLineByteCount(calendarPart.GetShownTime(calendarPartCDC), encoding, ref biggestCountAndLine);
                    break;
                case "NUMERICALDISPLAY":
                    var numericalDisplayCDC = (((component.GetComponent() as Data.DataObjects.PartObjectComponent).partDataCDC) as NumericDisplayCDC);
                    displayText = component.GetDisplayTextForNumericalDisplay(numericalDisplayCDC);
                    displayText += numericalDisplayCDC.TextMessage;
                    encoding = System.Text.Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(component.GetFontIndex(numericalDisplayCDC)));
                    GetLongestLineByteCount(displayText, encoding, ref biggestCountAndLine);
                    break;
                case "MESSAGEDISPLAY":
                    var messageDisplayCDC = (((component.GetComponent() as Data.DataObjects.PartObjectComponent).partDataCDC) as MessageDisplayCDC);
                    encoding = System.Text.Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(component.GetFontIndex(messageDisplayCDC)));
                    GetLongestLineByteCount(messageDisplayCDC.TextMessage, encoding, ref biggestCountAndLine);

                    break;
                case "MESSAGESWITCHINGDISPLAY":
                    var messageSwitchingDisplayCDC = (((component.GetComponent() as Data.DataObjects.PartObjectComponent).partDataCDC) as MessageSwitchingDisplayCDC);
                    if (messageSwitchingDisplayCDC.messagelist != null && messageSwitchingDisplayCDC.messagelist.Count > 0)
                    {
                        encoding = System.Text.Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(component.GetFontIndex(messageSwitchingDisplayCDC)));
                        GetLongestLineByteCount(messageSwitchingDisplayCDC.messagelist[0].message, encoding, ref biggestCountAndLine);
                        for (int i = 1; i < messageSwitchingDisplayCDC.messagelist.Count; i++)
                        {
                            if (!string.IsNullOrEmpty(messageSwitchingDisplayCDC.messagelist[i].message))
                            {
                                GetLongestLineByteCount(messageSwitchingDisplayCDC.messagelist[i].message, encoding, ref biggestCountAndLine);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }

            // For vertical writing, the byte width and the line count trade places, because lines
            // run top to bottom. For example, 6 bytes by 2 lines becomes 2 by 6.
            if (partLabelCDC.VerticalWriting == eCheckState.E_CHECKED)
            {
                biggestCountAndLine = new Size(biggestCountAndLine.Height, biggestCountAndLine.Width);
            }

            return biggestCountAndLine;
        }

        /// <summary>
        /// Measures one string and raises size only upward: width to its widest line in encoded
        /// bytes, and height to its line count. This lets repeated calls build the maximum over
        /// several strings. Null or empty input leaves size unchanged.
        /// </summary>
        private void GetLongestLineByteCount(string str, System.Text.Encoding enc, ref Size size)
        {
            int lines = 0;
            int count = 0;

            if (!string.IsNullOrEmpty(str))
            {
                // CRLF is turned into LF first, so splitting on LF leaves no stray CR to add a
                // byte. For example, "AB\r\nCDEF" in a single-byte encoding gives a width of 4 and
                // 2 lines.
                str = str.Replace("\r\n", "\n");
                string[] aa = str.Split('\n');
                lines = aa.Length;
                int cLineByte = 0;
                for (int i = 0; i < aa.Length; i++)
                {
                    // Counting bytes in the font's encoding means a character encoded with two
                    // bytes takes two units of the base cell width.
                    cLineByte = enc.GetByteCount(aa[i]);
                    if (count < cLineByte)
                        count = cLineByte;
                }
            }

            if (count > size.Width)
            {
                size.Width = count;
            }
            if (lines > size.Height)
            {
                size.Height = lines;
            }
        }

        /// <summary>
        /// Finds the largest factor in the table (0.5 and 1 to 8) whose need, count × cell ×
        /// factor, is no more than the area. It scans down from 8. When the area reaches 8× the
        /// unit, index 8 is chosen. Otherwise the first i with factor[i-1] ≤ area &lt; factor[i]
        /// gives index i-1. An area below the 1× need ends at index 0.
        /// </summary>
        private eMagnification SatisfyMagnification(int boundaryArea, int biggestCount, int originalSize)
        {
            int index = 0;
            float[] magnificationArray = new float[] { .5f, 1, 2, 3, 4, 5, 6, 7, 8 };
            for (int i = magnificationArray.Count() - 1; i >= 1; i--)
            {
                if (i == magnificationArray.Count() - 1 && boundaryArea >= (biggestCount * originalSize * magnificationArray[i]))
                {
                    index = i;
                    break;
                }

                // Example: count 5 and cell 8 give a unit of 40, and an area of 100 passes at i =
                // 3 because 80 ≤ 100 < 120, so index 2, the factor 2, is chosen.
                if (boundaryArea >= (biggestCount * originalSize * magnificationArray[i - 1]) && boundaryArea < (biggestCount * originalSize * magnificationArray[i]))
                {
                    index = i - 1;
                    break;
                }
            }

            // The table index, not the factor itself, is passed to GetMagnificationEnum to get the
            // stored value.
            return GetMagnificationEnum(index);
        }


        #endregion
    }
}
