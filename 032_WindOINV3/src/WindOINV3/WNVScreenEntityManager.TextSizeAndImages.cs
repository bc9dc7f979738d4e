/*
 * Holds four groups of screen-editor work: deciding how a device address must change when its
 * properties differ between an old and a new document, reading and writing the state number shown
 * on the screens ribbon, registering image representations and pictures for components and nested
 * groups, and measuring the pixel size of text for bitmap, outline, stroke and Windows fonts.
 * Group handling walks ComponentList recursively and often clones a child's PartLabelCDC before
 * stamping an entity type or image id on it, so the live component data stays unchanged. Replacing
 * a component on the active screen unregisters the images of its whole top-level group, swaps the
 * child, then registers them again, so that the counts held by RepresentationManager and
 * PictureManager stay balanced.
 */
using Common;
using Common.Defines;
using Data.Core;
using System;
using System.Text;
using TCE;
using WindOINV3.Common;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects;
using System.Drawing;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.FontManager.Fonts;
using System.Text.RegularExpressions;
using WindOINV3.RepManager.RepresentationClasses;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindOINV3.Serialization;
using TCE.ICore;
using TCE.ICore.Interfaces;
using System.Linq;
using WINDLDR;
using WindOINV3.RepManager;


namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        #region Indicator Manager Methods
        /// <summary>
        /// Decides whether a device address written against oldDoc must change for newDoc. The
        /// property is looked up in the old document by address with the external part removed,
        /// then matched in the new document by ID rather than by key, so a renamed key still
        /// matches. No match, or a number outside every range of the new property, gives
        /// isNeedtoChange with an empty address. A changed symbol, a switch to read-only, or a
        /// changed count or digit gives isNeedtoChange with a rewritten address. Otherwise
        /// isNeedtoChange is false.
        /// </summary>
        private ConvertConstant.ConvertDeviceStruct SearchPropertyAndCompare(Document oldDoc, Document newDoc, string device)
        {
            ConvertConstant.ConvertDeviceStruct deviceStruct = new ConvertConstant.ConvertDeviceStruct();
            IDeviceProperty oldProperty = TCEManager.Instance.DocMgr.GetDeviceProperty(oldDoc, GetDeviceAddressWithoutExternal(device));
            IDeviceProperty newProperty = null;
            // A null oldProperty never matches, so newProperty stays null and the first branch
            // below is taken; the || short-circuit keeps oldProperty.Symbol from being read in
            // that case.
            foreach (string upDevice in newDoc.DeviceProperties.Keys)
            {
                if (oldProperty != null)
                {
                    if (newDoc.DeviceProperties[upDevice].ID == oldProperty.ID)
                    {
                        newProperty = newDoc.DeviceProperties[upDevice];
                        break;
                    }
                }
            }
            // The range check runs against the new property's limits but strips the old symbol,
            // because the address text still carries the old symbol at this point.
            if (newProperty == null || CheckIsNotAccordingAddressNumber(device, newProperty, oldProperty.Symbol))
            {
                deviceStruct.isNeedtoChange = true;
                deviceStruct.newDeviceAddress = string.Empty;
            }
            else if (oldProperty.Symbol != newProperty.Symbol || ((!oldProperty.IsReadOnly && newProperty.IsReadOnly)
                        || oldProperty.Count != newProperty.Count || oldProperty.Digit != newProperty.Digit))
            {
                deviceStruct.isNeedtoChange = true;
                deviceStruct.newDeviceAddress = device;
                if (oldProperty.Symbol != newProperty.Symbol)
                {
                    // String.Replace swaps every occurrence of the old symbol in the address, not
                    // just the leading one.
                    deviceStruct.newDeviceAddress = device.Replace(oldProperty.Symbol, newProperty.Symbol);
                }
                // The digit rewrite works on the address already carrying the new symbol, so both
                // changes combine in one result.
                if (oldProperty.Digit != newProperty.Digit)
                {
                    deviceStruct.newDeviceAddress = FormatNewDeviceByDigit((int)oldProperty.Digit, (int)newProperty.Digit, deviceStruct.newDeviceAddress);
                }
            }
            else
            {
                deviceStruct.isNeedtoChange = false;
            }
            return deviceStruct;
        }

        /// <summary>
        /// Rewrites the number part of a "TYPE NUMBER[.BIT]" address to a new digit width. Example
        /// with oldDigit 4 and newDigit 3: "D 0123.4" gives stringIndex 1, Substring(1, 3) is
        /// "123", and the result is "D 123.4". With newDigit 5 it pads to "D 00123.4". An address
        /// with no space is returned unchanged.
        /// </summary>
        private string FormatNewDeviceByDigit(int oldDigit, int newDigit, string device)
        {
            string newDevice = device;
            string typeDevice = string.Empty;
            string numberDevice = string.Empty;
            string bitDevice = string.Empty;
            // Only the first two space-separated pieces are used; any text after a second space is
            // dropped from the result.
            if (newDevice.Contains(' '))
            {
                typeDevice = newDevice.Split(' ')[0];
                numberDevice = newDevice.Split(' ')[1];
                if (numberDevice.Contains("."))
                {
                    // RemoveEmptyEntries means a trailing dot such as "0123." yields one entry, so
                    // no bit part is kept and the dot is not written back.
                    bitDevice = numberDevice.Split(new[] { "." }, System.StringSplitOptions.RemoveEmptyEntries).Count() > 1 ? numberDevice.Split(new[] { "." }, System.StringSplitOptions.RemoveEmptyEntries)[1] : string.Empty;
                    numberDevice = numberDevice.Split('.')[0];
                }
                string newnumberDevice = string.Empty;
                // Shrinking keeps the rightmost newDigit characters when the number is exactly
                // oldDigit long. Growing pads with zeros up to newDigit whatever oldDigit was, and
                // PadLeft leaves a number already that long unchanged.
                if (oldDigit > newDigit)
                {
                    int stringIndex = oldDigit - newDigit;
                    newnumberDevice = numberDevice.Substring(stringIndex, newDigit);
                }
                else newnumberDevice = numberDevice.PadLeft(newDigit, '0');

                newDevice = typeDevice + " " + newnumberDevice;
                if (!string.IsNullOrEmpty(bitDevice))
                {
                    newDevice = newDevice + "." + bitDevice;
                }

            }
            return newDevice;
        }

        /// <summary>
        /// Returns true when the address number falls outside all four Min/Max ranges of the
        /// property, or when the address has no digits at all; it returns false as soon as the
        /// number lies inside any one range. Example: with only Min1 0 and Max1 999 covering it,
        /// "D1200" parses to 1200, which is outside range 1, so the result depends on whether
        /// ranges 2 to 4 contain 1200.
        /// </summary>
        public bool CheckIsNotAccordingAddressNumber(string device, IDeviceProperty property, string symbol)
        {
            device = GetDeviceAddressWithoutExternal(device);
            // Removing the symbol first keeps digits that belong to the symbol itself from being
            // taken as the address number.
            device = device.Replace(symbol, string.Empty);
            bool isInRange = false;
            int value = 0;
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"\d+", RegexOptions.CultureInvariant);
            // Only the first run of digits is parsed; a bit suffix after a dot is ignored.
            // Convert.ToInt32 throws OverflowException for a digit run beyond the Int32 range.
            System.Text.RegularExpressions.Match match = regex.Match(device);
            if (match.Success)
            {
                value = System.Convert.ToInt32(match.Value);
                if (((value < property.Min1 || value > property.Max1) && (value < property.Min2 || value > property.Max2)
                     && (value < property.Min3 || value > property.Max3) && (value < property.Min4 || value > property.Max4)))
                {
                    isInRange = true;
                }
            }
            else isInRange = true;
            return isInRange;
        }
        #endregion

        /// <summary>
        /// Writes the value into the ribbon's state number text box; GetScreenStateNumber reads the
        /// same box back.
        /// </summary>
        public void ResetStateNumber(int value)
        {
            mainForm.NVRibbonScreens.TextBoxStateNumber.Text = value.ToString();
        }

        public int GetScreenStateNumber()
        {
            int value = 0;
            // TryParse leaves value at 0 when the box holds non-numeric or empty text, so callers
            // get 0 rather than an exception.
            int.TryParse(mainForm.NVRibbonScreens.TextBoxStateNumber.Text, out value);
            return value;
        }

        /// <summary>
        /// Registers bitmap image properties for a component or, recursively, for every part inside
        /// a group. Display-type groups and multi-state picture or import-window groups work on
        /// clones of each child's label data, so the adjustments made for registration never reach
        /// the component itself. Any other group is walked recursively, and its plain parts
        /// register their own label data directly, without cloning.
        /// </summary>
        public void RegisterRepresentationForComponent(IComponent component)
        {
            if (component is GroupComponent)
            {
                // Every child of these display groups is treated as a PartObjectComponent carrying
                // PartLabelCDC data.
                if (IsGroupComponent(component, Common.Enums.ComponentTypes.ALARMLISTDISPLAY) || IsGroupComponent(component, Common.Enums.ComponentTypes.ALARMLOGDISPLAY) ||
                    IsGroupComponent(component, Common.Enums.ComponentTypes.VIDEODISPLAY) || IsGroupComponent(component, Common.Enums.ComponentTypes.DATALOGDISPLAY) ||
                    IsGroupComponent(component, Common.Enums.ComponentTypes.LINECHART))
                {
                    foreach (IComponent groupComponent in (component as GroupComponent).ComponentList)
                    {
                        PartLabelCDC partLabelCDC = ((groupComponent as PartObjectComponent).partDataCDC as PartLabelCDC).Clone() as PartLabelCDC;
                        if (groupComponent.ComponentType == Common.Enums.ComponentTypes.ALARMLISTDISPLAY || groupComponent.ComponentType == Common.Enums.ComponentTypes.ALARMLOGDISPLAY ||
                            groupComponent.ComponentType == Common.Enums.ComponentTypes.VIDEODISPLAY || groupComponent.ComponentType == Common.Enums.ComponentTypes.DATALOGDISPLAY ||
                            groupComponent.ComponentType == Common.Enums.ComponentTypes.LINECHART)
                        {
                            // The representation lookup depends on the current part name, so it
                            // must be set from the entity type immediately before
                            // GetParticularRepresentation is called.
                            RepresentationManager.Default.SetPartCurrentName(partLabelCDC.EntityType);
                            Representation representation = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), (int)partLabelCDC.OFFImageID);
                            if (representation is ComplexRepresentation)
                            {
                                // For a complex representation, the image id registered is the
                                // flange representation's id rather than the stored OFF image id;
                                // this changes only the clone.
                                partLabelCDC.OFFImageID = (ushort)(representation as ComplexRepresentation).FlangeRepresentation.Id;
                            }

                            //Data Log is not Displaying as Required
                            if (groupComponent.ComponentType == Common.Enums.ComponentTypes.DATALOGDISPLAY)
                            {
                                // The settings update receives the original child, not the clone,
                                // so any change it makes does reach the component.
                                UpdateDisplayDataSettings(groupComponent);
                            }
                        }
                        // Only bitmap images are registered here; other image types in these
                        // groups are skipped.
                        if (partLabelCDC.ImageType == eImageType.Bitmap)
                        {
                            RegisterImageProperties(partLabelCDC);
                        }
                    }
                }
                else if (eEntityType.e_MultiStatePicture == (component as GroupComponent).partDataCDC.EntityType
                    || eEntityType.e_ImportWindowWithBorder == (component as GroupComponent).partDataCDC.EntityType)
                {
                    foreach (IComponent groupComponent in (component as GroupComponent).ComponentList)
                    {
                        PartLabelCDC partLabelCDC = ((groupComponent as PartObjectComponent).partDataCDC as PartLabelCDC).Clone() as PartLabelCDC;
                        (partLabelCDC as PartDataCDC).EntityType = (component as GroupComponent).partDataCDC.EntityType;
                        if (partLabelCDC.ImageType == eImageType.Bitmap)
                        {
                            RegisterImageProperties(partLabelCDC);
                        }
                    }
                }
                else
                {
                    foreach (IComponent groupComponent in (component as GroupComponent).ComponentList)
                    {
                        if (groupComponent is GroupComponent)
                        {
                            RegisterRepresentationForComponent(groupComponent);
                        }
                        else if (groupComponent is PartObjectComponent)
                        {
                            PartLabelCDC partLabelCDC = (groupComponent as PartObjectComponent).partDataCDC as PartLabelCDC;
                            if (partLabelCDC.ImageType == eImageType.Bitmap)
                            {
                                RegisterImageProperties(partLabelCDC);
                            }
                        }
                    }
                }
            }
            else if (component is PartObjectComponent)
            {
                if ((component as PartObjectComponent).partDataCDC.ImageType == eImageType.Bitmap)
                {
                    PartLabelCDC partLabelCDC = (component as PartObjectComponent).partDataCDC as PartLabelCDC;
                    RegisterImageProperties(partLabelCDC);
                }
            }
        }

        /// <summary>
        /// Applies image properties for every part of a group, following the same three branches as
        /// RegisterRepresentationForComponent, but through SetImageProperties and with no filter on
        /// image type. The component is treated as a GroupComponent in every branch.
        /// </summary>
        public void SetImagePropertiesForGroup(IComponent component)
        {
            if (IsGroupComponent(component, Common.Enums.ComponentTypes.ALARMLISTDISPLAY) || IsGroupComponent(component, Common.Enums.ComponentTypes.ALARMLOGDISPLAY) ||
                    IsGroupComponent(component, Common.Enums.ComponentTypes.VIDEODISPLAY) || IsGroupComponent(component, Common.Enums.ComponentTypes.DATALOGDISPLAY) ||
                    IsGroupComponent(component, Common.Enums.ComponentTypes.LINECHART))
            {
                foreach (IComponent groupComponent in (component as GroupComponent).ComponentList)
                {
                    PartLabelCDC partLabelCDC = ((groupComponent as PartObjectComponent).partDataCDC as PartLabelCDC).Clone() as PartLabelCDC;
                    if (groupComponent.ComponentType == Common.Enums.ComponentTypes.ALARMLISTDISPLAY || groupComponent.ComponentType == Common.Enums.ComponentTypes.ALARMLOGDISPLAY ||
                        groupComponent.ComponentType == Common.Enums.ComponentTypes.VIDEODISPLAY || groupComponent.ComponentType == Common.Enums.ComponentTypes.DATALOGDISPLAY ||
                        groupComponent.ComponentType == Common.Enums.ComponentTypes.LINECHART)
                    {
                        RepresentationManager.Default.SetPartCurrentName(partLabelCDC.EntityType);
                        Representation representation = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), (int)partLabelCDC.OFFImageID);
                        if (representation is ComplexRepresentation)
                        {
                            partLabelCDC.OFFImageID = (ushort)(representation as ComplexRepresentation).FlangeRepresentation.Id;
                        }
                    }
                    // A newly constructed PartLabelCDC is passed as the first argument and the
                    // adjusted clone as the second; SetImagePropertiesForComponent passes the
                    // screen's current data as that first argument.
                    Default.SetImageProperties(new PartLabelCDC(), partLabelCDC);
                }
            }
            else if (eEntityType.e_MultiStatePicture == (component as GroupComponent).partDataCDC.EntityType
                      || eEntityType.e_ImportWindowWithBorder == (component as GroupComponent).partDataCDC.EntityType)
            {
                foreach (IComponent groupComponent in (component as GroupComponent).ComponentList)
                {
                    PartLabelCDC partLabelCDC = ((groupComponent as PartObjectComponent).partDataCDC as PartLabelCDC).Clone() as PartLabelCDC;
                    (partLabelCDC as PartDataCDC).EntityType = (component as GroupComponent).partDataCDC.EntityType;
                    Default.SetImageProperties(new PartLabelCDC(), partLabelCDC);
                }
            }
            else
            {
                foreach (IComponent groupComponent in (component as GroupComponent).ComponentList)
                {
                    if (groupComponent is GroupComponent)
                    {
                        SetImagePropertiesForGroup(groupComponent);
                    }
                    else if (groupComponent is PartObjectComponent)
                    {
                        // Unlike the registration walk, plain parts here are also cloned before
                        // being passed on.
                        PartLabelCDC partLabelCDC = ((groupComponent as PartObjectComponent).partDataCDC as PartLabelCDC).Clone() as PartLabelCDC;
                        Default.SetImageProperties(new PartLabelCDC(), partLabelCDC);
                    }
                }
            }
        }
        #region Getting Exact Component size

        /// <summary>
        /// Gets Size of Textbox according to text content.
        /// </summary>
        public Size GetTextSize(Graphics graphics, TextCDC textCDC, MessageBrowserCDC messageBrowserCDC, bool isUseTextManager, bool isVerticalWriting, ref bool isWinfont, bool isPartLib = false)
        {
            // When the text manager is used and no message exists for the key, Default.GetTextSize
            // is not called and textSize stays 0 by 0 before the adjustment below.
            Size textSize = new Size();
            if (isUseTextManager)//FRS - 351-149: Change Message Browsers to Text Manager
            {
                int textID = (int)textCDC.TextID;
                // The key pairs the display text group with TextID minus one, so text ids are
                // one-based while message keys are zero-based; TextID 5 in group 2 looks up (2,
                // 4).
                if (messageBrowserCDC.MessageRefDic.ContainsKey(Tuple.Create<int, int>(messageBrowserCDC.DisplayTextGroupIndex, (textID - 1))))
                {
                    textSize = Default.GetTextSize(ref isWinfont, graphics, textCDC, messageBrowserCDC, isUseTextManager, isVerticalWriting, isPartLib);
                }
            }
            else
            {
                textSize = Default.GetTextSize(ref isWinfont, graphics, textCDC, messageBrowserCDC, isUseTextManager, isVerticalWriting, isPartLib);
            }
            // isWinfont is set through the ref call only on the Windows-font path; every other
            // font has one pixel removed from each side, so a bitmap measurement of 48 by 48 is
            // returned as 47 by 47.
            textSize.Width = (isWinfont) ? textSize.Width : (textSize.Width - 1);
            textSize.Height = (isWinfont) ? textSize.Height : (textSize.Height - 1);
            return textSize;
        }

        /// <summary>
        /// Gets Size of Textbox according to text content.
        /// </summary>
        private Size GetTextSize(ref bool isWinfont, Graphics graphics, TextCDC textCDC, MessageBrowserCDC messageBrowserCDC, bool isUseTextManager, bool isVerticalWriting, bool isPartLib = false)
        {
            int textID = (int)textCDC.TextID;
            int displayTextGroupIndex = messageBrowserCDC.DisplayTextGroupIndex;
            Size textSize = new Size(0, 0);
            int fontIndex = 0;
            string displayingText = string.Empty;
            string originalText = string.Empty;
            MessageCDC messageCDC = null;
            // The magnifications are cut to whole numbers before Helper.CheckAndGetMagnification
            // may adjust them.
            float xMagnification = (int)textCDC.WidthMagnification;
            float yMagnification = (int)textCDC.HeightMagnification;
            Helper.CheckAndGetMagnification(ref xMagnification, ref yMagnification);
            if (isUseTextManager)//FRS - 351-149: Change Message Browsers to Text Manager
            {
                Tuple<int, int> tupleIndex = Tuple.Create<int, int>(displayTextGroupIndex, (textID - 1));
                fontIndex = messageBrowserCDC.MessageRefDic[tupleIndex].FontIndex;
                originalText = messageBrowserCDC.MessageRefDic[tupleIndex].Message;
                // Font index 8 is not converted to vertical form here; that path receives
                // originalText and does its own handling in GetWinFontImageSize.
                displayingText = isVerticalWriting && fontIndex != 8 ? Helper.GetStringInVeticalWrittingFormat(Helper.GetLineArray(originalText)) : originalText;
                messageCDC = messageBrowserCDC.MessageRefDic[tupleIndex];
            }
            else
            {
                fontIndex = textCDC.FontIndex;
                // Outside the text manager, the vertical form is built for every font index, but
                // the Windows-font path still receives the unconverted textCDC.Text through
                // originalText.
                displayingText = isVerticalWriting ? Helper.GetStringInVeticalWrittingFormat(Helper.GetLineArray(textCDC.Text)) : textCDC.Text;
                originalText = textCDC.Text;
            }

            if (Helper.isBitMapFont(fontIndex))
            {
                // With outline fonts enabled for the current OI type, bitmap font indexes are
                // measured as outline text after unsupported characters are transformed for the
                // font's encoding; the encoding is requested with the toggle-button entity type.
                if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    Encoding encode = Helper.GetEncoding(fontIndex, eEntityType.e_ToggleButton);
                    displayingText = WNVHelperFunction.CheckAndTransformNotSupportCharacters(displayingText, fontIndex, encode);
                    textSize = FontManager.Fonts.WNV4OutlineFont.GetOutlineTextSize(displayingText, textCDC.FontSizeIndex, fontIndex, isVerticalWriting, false, textCDC.LineSpacing);
                }
                else
                {
                    CalculateBitmapText(displayingText, fontIndex, xMagnification, yMagnification, isVerticalWriting, ref textSize);
                }
            }
            else if (fontIndex == 9)
            {
                CalculateStrokeText(displayingText, textCDC.FontSizeIndex, ref textSize);
            }
            else if (fontIndex == 8)
            {
                isWinfont = true;
                // messageCDC is only set in the text manager branch, and CalculateWinfontText
                // reads it only when isUseTextManager is true.
                CalculateWinfontText(graphics, messageCDC, originalText, ref textSize, isVerticalWriting, textCDC, isUseTextManager, isPartLib);
            }
            return textSize;
        }

        /// <summary>
        /// Calculate size of bitmap text.
        /// </summary>
        private void CalculateBitmapText(string measuringText, int fontIndex, float xMagnification, float yMagnification, bool isVertical, ref Size textSize)
        {
            int bitmapTextSize = 0;
            string[] lines = Helper.GetLineArray(measuringText);

            foreach (string line in lines)
            {
                bitmapTextSize = 0;
                foreach (char letter in line)
                {
                    // Character widths are fetched with a factor of 1, so magnification is applied
                    // only once, at the end.
                    bitmapTextSize += Helper.GetTextBitmapFontWidth(letter.ToString(), isVertical, fontIndex, 1);
                }
                // The running maximum includes the width passed in by ref, which is 0 from
                // GetTextSize.
                textSize.Width = (textSize.Width < bitmapTextSize) ? bitmapTextSize : textSize.Width;
            }

            textSize.Height = 16 * lines.Length;
            // Math.Ceiling rounds up a fractional magnified size so that text is never cut off.
            textSize = new Size((int)(Math.Ceiling(textSize.Width * xMagnification)), (int)(Math.Ceiling(textSize.Height * yMagnification)));
        }

        /// <summary>
        /// Calculates size of stroke text.
        /// </summary>
        private void CalculateStrokeText(string measuringText, int fontSize, ref Size textSize)
        {
            int strokeTextSize = 0;
            string[] lines = Helper.GetLineArray(measuringText);
            foreach (string line in lines)
            {
                strokeTextSize = line.Length * fontSize;
                textSize.Width = (textSize.Width < strokeTextSize) ? strokeTextSize : textSize.Width;
            }
            textSize.Height = 2 * fontSize * lines.Length;
        }

        /// <summary>
        /// Calculates size of winfont text.
        /// </summary>
        private void CalculateWinfontText(Graphics graphics, MessageCDC messageCDC, string originText, ref Size textSize, bool isVerticalWriting, TextCDC textCDC, bool isUseTextManager, bool isPartLib = false)
        {
            WindowsFontCDC winFontCDC;
            if (isUseTextManager)
                winFontCDC = messageCDC.WinFontCDC;
            else
                winFontCDC = textCDC.WinFontCDC;
            textSize = GetWinFontImageSize(originText, winFontCDC, isVerticalWriting, isUseTextManager, graphics, isPartLib);
        }

        /// <summary>
        /// Returns image size for the WINFONT.
        /// </summary>     
        /// <returns>Size of the image.</returns>
        public Size GetWinFontImageSize(string text, WindowsFontCDC winfontcdc, bool isVerticalWriting, bool isUseTextManager, Graphics graphics, bool isPartLib = false)
        {
            Size resultbitmapSize = new Size();
            // Text-manager text is never converted to vertical form and is always measured with
            // the horizontal routine below.
            text = isVerticalWriting && !isUseTextManager ? Helper.GetStringInVeticalWrittingFormat(Helper.GetLineArray(text)) : text;

            // Lines are encoded with the font's code page before measuring, so the measured width
            // follows the bytes that would be drawn rather than the .NET string.
            Encoding encode = Helper.GetWindowsEncoding(winfontcdc.CodePage, isPartLib);

            string[] encodedTextArray = WNV3WindowsStrokeFont.GetEncodedLinesForWindows(Helper.GetLineArray(text), encode);

            IntPtr hFont = IntPtr.Zero;
            IntPtr hFontPre = IntPtr.Zero;
            Size textSize = new Size();
            WNV3WindowsStrokeFont.PrepareDrawWinfontText(
            graphics,
            winfontcdc.WinLogFont,
            Color.Black,
            ref hFont,
            ref hFontPre,
            false,
            default(Color));
            //Retrieve bounding rectangle for the given win font text
            if (isVerticalWriting && !isUseTextManager)
            {
                WNV3WindowsStrokeFont.GetAbsoluteRectangleForVerticalWriting(hFont, encodedTextArray, text, ref resultbitmapSize, ref textSize, (int)winfontcdc.CharacterPitch, (int)winfontcdc.SpaceBetweenLines);
            }
            else
            {
                WNV3WindowsStrokeFont.GetTextRectangleForHorizontalWriting(hFont, encodedTextArray, ref resultbitmapSize, ref textSize, (int)winfontcdc.CharacterPitch, (int)winfontcdc.SpaceBetweenLines);
            }
            WNV3WindowsStrokeFont.ReleaseWinfontObject(graphics, ref hFont, ref hFontPre);
            // The method returns the bitmap size filled by the measuring routine; the separate
            // textSize output is not used after this.
            return resultbitmapSize;
        }


        #endregion

        //OI4.2ScreenManager.dll - Unregister previous library component without loading the screen serialization
        private static void RegisterUnregisterImageFromGroup(IComponent state, eEntityType entityType, bool isRegister)//Added isRegister flag to avoid the multiple code for the same task
        {
            foreach (IComponent groupComponent in (state as GroupComponent).ComponentList)
            {
                // The label data is read before the child's type is checked, so every child is
                // treated as a ShapeComponent; for display-type children it must be PartLabelCDC
                // data.
                PartLabelCDC partLabelCDC = (groupComponent as ShapeComponent).partDataCDC as PartLabelCDC;
                if (groupComponent is GroupComponent)
                {
                    if ((groupComponent as GroupComponent).partDataCDC.EntityType == eEntityType.e_MultiStatePicture
                    || (groupComponent as GroupComponent).partDataCDC.EntityType == eEntityType.e_ImportWindowWithBorder)
                    {
                        entityType = (groupComponent as GroupComponent).partDataCDC.EntityType;
                    }
                    if (isRegister)
                    {
                        RegisterUnregisterImageFromGroup(groupComponent, entityType, true);
                    }
                    else
                    {
                        RegisterUnregisterImageFromGroup(groupComponent, entityType, false);
                    }
                }
                else if (groupComponent.ComponentType == Common.Enums.ComponentTypes.ALARMLOGDISPLAY || groupComponent.ComponentType == Common.Enums.ComponentTypes.ALARMLISTDISPLAY
                    || groupComponent.ComponentType == Common.Enums.ComponentTypes.VIDEODISPLAY || groupComponent.ComponentType == Common.Enums.ComponentTypes.DATALOGDISPLAY
                    || groupComponent.ComponentType == Common.Enums.ComponentTypes.LINECHART)
                {
                    RepresentationManager.Default.SetPartCurrentName(partLabelCDC.EntityType);
                    Representation representation = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), (int)partLabelCDC.OFFImageID);
                    if (representation is ComplexRepresentation)
                    {
                        if (partLabelCDC.ImageType == eImageType.Bitmap)
                        {
                            // Register and unregister use the same id and entity type, so calling
                            // the method with false and then true on an unchanged tree leaves the
                            // registrations where they started.
                            if (isRegister)
                                RepresentationManager.Default.RegisterRepresentation((ushort)(representation as ComplexRepresentation).FlangeRepresentation.Id, partLabelCDC.EntityType);
                            else
                                RepresentationManager.Default.UnregisterRepresentation((ushort)(representation as ComplexRepresentation).FlangeRepresentation.Id, partLabelCDC.EntityType);
                        }
                        else if (partLabelCDC.ImageType == eImageType.E_PICTURE_IMAGE)
                        {
                            if (isRegister)
                            {
                                PictureManager.PictureManager.Default.RegisterPicture(partLabelCDC, partLabelCDC.OFFImageID);
                                PictureManager.PictureManager.Default.RegisterPicture(partLabelCDC, partLabelCDC.ONImageID);
                            }
                            else
                            {
                                PictureManager.PictureManager.Default.UnRegisterPicture(partLabelCDC, partLabelCDC.OFFImageID);
                                PictureManager.PictureManager.Default.UnRegisterPicture(partLabelCDC, partLabelCDC.ONImageID);
                            }
                        }
                    }
                }
                else
                {
                    // Cloning before setting the inherited entity type keeps the component's own
                    // label data unchanged.
                    if (partLabelCDC != null && (entityType == eEntityType.e_MultiStatePicture || entityType == eEntityType.e_ImportWindowWithBorder))
                    {
                        partLabelCDC = partLabelCDC.Clone() as PartLabelCDC;
                        (partLabelCDC as PartDataCDC).EntityType = entityType;
                    }
                    if (isRegister)
                    {
                        Default.RegisterImageProperties(partLabelCDC);
                    }
                    else
                    {
                        Default.UnregisterImageProperties(partLabelCDC);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the group that directly holds the component with the given entity ID and component type.
        /// </summary>
        private IComponent GetParentComponentByChild(GroupComponent groupComponent, int entityID,string componentType)
        {
            int componentLength = groupComponent.ComponentList.Count;
            IComponent parentComponent=null;
            for (int oldindex = 0; oldindex < componentLength; oldindex++)
            {
                if (groupComponent.ComponentList[oldindex] is GroupComponent)
                {
                    parentComponent = GetParentComponentByChild((GroupComponent)groupComponent.ComponentList[oldindex], entityID, componentType);
                    if (parentComponent != null)
                        break;
                }
                else
                {
                    if (groupComponent.ComponentList[oldindex].EntityID == entityID && groupComponent.ComponentList[oldindex].ComponentType == componentType)
                    {
                        parentComponent = groupComponent;
                        break;
                    }
                }
            }
            return parentComponent;
        }

        //OI4.2ScreenManager.dll - Unregister previous library component without loading the screen serialization
        public void SetImagePropertiesForComponent(IComponent state)
        {
            GroupComponent parentComponent = null;
            IComponent screenComponnent = null;
            IComponent oldComponent = null;
            // Only the screen's top-level collection is iterated; deeper levels are reached
            // through GetParentComponentByChild.
            for (int componentIndex = 0; componentIndex < ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentsCollection.Count; componentIndex++)
            {
                if (((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentsCollection[componentIndex] is GroupComponent)
                {
                    parentComponent = (GroupComponent)((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentsCollection[componentIndex];
                    oldComponent = GetParentComponentByChild(parentComponent, state.EntityID, state.ComponentType);
                    if (oldComponent == null)
                        continue;

                    // screenComponnent holds the top-level group, while oldComponent holds the
                    // group that directly contains the match; the two are the same when the match
                    // sits at the first level of the group.
                    screenComponnent = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentsCollection[componentIndex];
                    break;//if component is got then no need to iterate remaining collection
                }
                else
                {

                    if (((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentsCollection[componentIndex].EntityID == state.EntityID && ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentsCollection[componentIndex].ComponentType == state.ComponentType)
                    {
                        screenComponnent = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentsCollection[componentIndex];
                        break;
                    }
                }
            }
            if (screenComponnent != null)
            {
                if (screenComponnent is GroupComponent)
                {
                    // Unregistering covers the whole top-level group before the swap and
                    // registering covers it after, so every image in the group is released once
                    // and counted again once, including those of the new child.
                    RegisterUnregisterImageFromGroup(screenComponnent, (screenComponnent as GroupComponent).partDataCDC.EntityType, false);
                    for (int index = 0; index < (oldComponent as GroupComponent).ComponentList.Count; index++)
                    {
                        if ((oldComponent as GroupComponent).ComponentList[index].EntityID == state.EntityID && (oldComponent as GroupComponent).ComponentList[index].ComponentType == state.ComponentType)
                        {
                            (oldComponent as GroupComponent).ComponentList[index] = (IComponent)state.Clone();
                            break;
                        }
                    }
                    RegisterUnregisterImageFromGroup(screenComponnent, (screenComponnent as GroupComponent).partDataCDC.EntityType, true);
                }
                else if (screenComponnent is PartObjectComponent)
                {
                    // Top-level parts pass the current data and the incoming data to
                    // SetImageProperties together.
                    Default.SetImageProperties((PartLabelCDC)(screenComponnent as PartObjectComponent).partDataCDC, (PartLabelCDC)(state as PartObjectComponent).partDataCDC);
                }
                else if (screenComponnent is PictureComponent)
                {
                    // The old picture id is unregistered before the new one is registered, so a
                    // picture whose id stays the same is briefly released and then counted again.
                    PictureManager.PictureManager.Default.UnRegisterPicture((screenComponnent as PictureComponent).PDBitmapCDC, (ushort)(screenComponnent as PictureComponent).PDBitmapCDC.PictureID);
                    PictureManager.PictureManager.Default.RegisterPicture((state as PictureComponent).PDBitmapCDC, (ushort)(state as PictureComponent).PDBitmapCDC.PictureID);
                }
            }
        }

    }
}
