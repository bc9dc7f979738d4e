/*
 * Renders a screen into a PNG print capture and builds the printed object list and other printable
 * text for the print output. SaveScreenCapture temporarily clears the selection, hides the grid
 * and forces ON or OFF images on the screen and its overlays through the shared onOFFStack field.
 * It then paints into a 90 dpi bitmap, rescales it to a size derived in millimetres, saves it and
 * restores every changed setting. GetObjectList and AddGroupForObjectList recurse through
 * component and group lists and share a ref counter that numbers each row. The remaining helpers
 * turn resource keys, flags, IP values, device ranges, tag trees and payload types into printable
 * strings or rows.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.PictureManager;
using WindOINV4.TagManager;
using GartaVan;
using Common;
using Common.Defines;
using Common.Multilang;
using Data.Core;
using Document = Data.Core.Document;
using WindOINV3.GlobalLibrary;
using System.Linq;
using GartaVan.MQTT.DataClasses;
using WNVGlobalHelper = WindOINV3.GlobalLibrary.WNVGlobalHelper;

namespace WindOINV3
{
    public partial class PrintManager
    {
        /// <summary>
        /// Saves the Preview Screen Capture.
        /// </summary>
        /// <param name="printScreen">The print screen.</param>
        /// <param name="screen">The screen.</param>
        /// <param name="screenIndex">Index of the screen.</param>
        public void SaveScreenCapture(Common.CDC.PrintScreenCDC printScreen, Drawing.DrawScreen screen, int screenIndex)
        {
            WNVScreenEntityManager.Default.UpdateScreenComponents(screen);
            // Collects the indices of selected components while deselecting them, so the finally
            // block can reselect exactly these components after the capture.
            var indexTemp = new List<int>();
            for (int i = 0; i < screen.Components.Count; i++)
            {
                if (screen.Components[i].IsSelected)
                {
                    screen.Components[i].SetSelected(false);
                    indexTemp.Add(i);
                }
            }
            // The current grid setting is kept in wasGridShown so the finally block can put it
            // back after the capture is painted without a grid.
            bool wasGridShown = screen.DrawSite.ShowGrid;
            screen.DrawSite.IsResetScroll = true;
            screen.DrawSite.ShowGrid = false;
            screen.DrawSite.ResetScaleZoom(1);
            // A new stack for each capture: the Set calls push each component's prior image state
            // and the Restore calls pop them, so the restores must run in the exact reverse of the
            // set order.
            onOFFStack = new Stack<eImage>();
            // The onState field decides whether every ON/OFF-capable component is drawn with its
            // ON or its OFF image in the capture.
            var onOffButtonImage = onState ? eImage.E_ON_IMAGE : eImage.E_OFF_IMAGE;
            SetONOFFStateForPrintScreen(screen, onOffButtonImage);
            // The main screen is set first and its overlays second; the finally block restores
            // overlays first and the main screen last, which keeps the pops aligned with the
            // pushes.
            SetONOFFStateForPrintOverlayScreens(screen, onOffButtonImage);
            try
            {
            // The working bitmap has the same pixel size as the screen component, so painting
            // happens at one pixel per screen pixel.
            using (var destinationImage = new System.Drawing.Bitmap(screen.GetComponent().Width, screen.GetComponent().Height))
            {
                // At 90 dpi one millimetre is 90 / 25.4 ≈ 3.543 pixels; the next lines convert the
                // pixel size to whole millimetres, truncating the fractions.
                destinationImage.SetResolution(90, 90);
                using (var gDestination = System.Drawing.Graphics.FromImage(destinationImage))
                {
                    int oldSize = (int)(destinationImage.Width / (destinationImage.HorizontalResolution / 25.4));
                    int tempLimit = (int)(destinationImage.Height / (destinationImage.HorizontalResolution / 25.4));
                    var (x, y) = (oldSize, tempLimit);
                    // Widths up to 127 mm keep their size; wider screens are clamped to 127 mm
                    // with the height scaled in integer math. Example: 800×480 px gives 225×135
                    // mm, so x = 127 and y = 127 * 135 / 225 = 76.
                    var limit = 127;
                    if (oldSize <= limit)
                    {
                        (x, y) = (oldSize, tempLimit);
                    }
                    else
                    {
                        x = limit;
                        y = x * tempLimit / oldSize;
                        // Records on the shared print settings that at least one capture had to be
                        // shrunk.
                        PrintSettingsCDC.Instance.ChangeSize = true;
                    }

                    var pe = new PaintEventArgs(gDestination, new System.Drawing.Rectangle(0, 0, screen.GetComponent().Width, screen.GetComponent().Height));
                    // A failure while painting is only logged, and the capture still goes on with
                    // whatever had been drawn into the bitmap.
                    try
                    {
                        screen.Screen_Paint(pe, false);
                            pe.Dispose();
                    }
                    catch (Exception ex)
                    {
                        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));

                    }
                    // Converts the millimetre size back to pixels. Both conversions truncate, so
                    // even an unclamped image can shrink slightly: 320 px becomes 90 mm and then
                    // 318 px. The clamped 127×76 mm case gives roughly 450×269 px.
                    int newWidth = (int)(x * (destinationImage.HorizontalResolution / 25.4));
                    int newHeight = (int)(y * (destinationImage.HorizontalResolution / 25.4));

                    // Inversion is applied to the full-size bitmap before it is scaled, so the
                    // scaled copy inherits the inverted colours.
                    if (printsettingCDC.ChkInvert == eCheckState.E_CHECKED)
                    {
                        BitmapConverter.WhiteBlackInvert(destinationImage);
                    }
                    using (var bmpDest = new System.Drawing.Bitmap(newWidth, newHeight))
                    {
                        using (System.Drawing.Graphics gDest = System.Drawing.Graphics.FromImage(bmpDest))
                        {
                            gDest.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                            gDest.DrawImage(destinationImage, 0, 0, newWidth, newHeight);
                            using (var borderPen = new System.Drawing.Pen(System.Drawing.Color.Gray))
                            {
                                // DrawRectangle covers width + 1 by height + 1 pixels, so the
                                // border is drawn with size minus one to keep the gray frame
                                // inside the bitmap.
                                gDest.DrawRectangle(borderPen, new System.Drawing.Rectangle(0, 0, newWidth - 1, newHeight - 1));
                            }

                            // The target path comes from SaveScreenFile for this screen index, and
                            // the scaled bitmap is written there as PNG.
                            var saveLocation = SaveScreenFile(printScreen, screenIndex);
                            bmpDest.Save(saveLocation, System.Drawing.Imaging.ImageFormat.Png);
                        }
                    }
                }
            }
            }
            finally
            {
            // Restoration runs after both bitmaps are disposed, also when saving throws, so
            // selection, grid and ON/OFF states are always put back.
            foreach (var i in indexTemp)
            {
                screen.Components[i].SetSelected(true);
            }
            screen.DrawSite.IsResetScroll = false;
            screen.DrawSite.ShowGrid = wasGridShown;
            RestoreONOFFStateForPrintOverlayScreens(screen);
            RestoreONOFFStateForPrintScreen(screen);
            }
        }

        /// <summary>
        /// Applies the chosen image state to each top-level component of one screen, with every
        /// change recorded on onOFFStack.
        /// </summary>
        private void SetONOFFStateForPrintScreen(Drawing.DrawScreen screen, eImage onOffButtonImage)
        {
            for (int i = 0; i < screen.Components.Count; i++)
            {
                WNVScreenEntityManager.Default.SetONOFFStateForComponent(screen.Components[i], onOffButtonImage, false, false, ref onOFFStack);
            }
        }

        /// <summary>
        /// For each overlay entry whose screen number resolves to a base screen, applies the same
        /// state to that screen's components, in list order.
        /// </summary>
        private void SetONOFFStateForPrintOverlayScreens(Drawing.DrawScreen screen, eImage onOffButtonImage)
        {
            var screenPropertyComponent = screen.GetComponent() as Data.DataObjects.Screen.ScreenPropertyComponent;
            if (screenPropertyComponent.OverlayScreenList.Count > 0)
            {
                for (int i = 0; i < screenPropertyComponent.OverlayScreenList.Count; i++)
                {
                    var temp = screenPropertyComponent.OverlayScreenList[i];
                    if (WNVScreenEntityManager.Default.GetScreen(temp.ScreenNo, "Base Screen") != null)
                    {
                        SetONOFFStateForPrintScreen(WNVScreenEntityManager.Default.GetScreen(temp.ScreenNo, "Base Screen"), onOffButtonImage);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the components from last to first so that each pop from onOFFStack matches the
        /// push made for that component in SetONOFFStateForPrintScreen.
        /// </summary>
        private void RestoreONOFFStateForPrintScreen(Drawing.DrawScreen screen)
        {
            for (int i = screen.Components.Count - 1; i >= 0; i--)
            {
                WNVScreenEntityManager.Default.RestoreONOFFStateForComponent(screen.Components[i], false, ref onOFFStack);
            }
        }

        /// <summary>
        /// Walks the overlays in reverse to mirror SetONOFFStateForPrintOverlayScreens; entries
        /// that do not resolve to a screen are skipped on both sides, so the stack stays balanced.
        /// </summary>
        private void RestoreONOFFStateForPrintOverlayScreens(Drawing.DrawScreen screen)
        {
            var screenPropertyComponent = screen.GetComponent() as Data.DataObjects.Screen.ScreenPropertyComponent;
            if (screenPropertyComponent.OverlayScreenList.Count > 0)
            {
                for (int i = screenPropertyComponent.OverlayScreenList.Count - 1; i >= 0; i--)
                {
                    OverlayScreens temp = screenPropertyComponent.OverlayScreenList[i];
                    if (WNVScreenEntityManager.Default.GetScreen(temp.ScreenNo, "Base Screen") != null)
                    {
                        RestoreONOFFStateForPrintScreen(WNVScreenEntityManager.Default.GetScreen(temp.ScreenNo, "Base Screen"));
                    }
                }
            }
        }

        /// <summary>
        /// Appends one row to printScreen.PrintObjectList for each supported part and recurses into
        /// groups. The ref order counter is shared across the recursion, so numbers run
        /// consecutively through nested groups. Unlisted component types add no row and consume no
        /// number.
        /// </summary>
        private void GetObjectList(ref int order, Common.CDC.PrintScreenCDC printScreen, List<Common.IComponent> ComponentList, bool isIndent, int ind = 0)
        {
            Common.IComponent c = null;
            int indent = ind;
            for (int i = 0; i < ComponentList.Count; i++)
            {
                // A fresh row object is made on each pass, so no values carry over from the
                // previous component.
                var printObjectCDC = new Common.CDC.PrintObjectListCDC();
                c = ComponentList[i];
                // The type is upper-cased here, so any casing of these part names matches.
                switch (c.ComponentType.ToUpperInvariant())
                {
                    case "BITBUTTON":
                    case "KEYBUTTON":
                    case "PILOTLAMP":
                    case "LINECHART":
                    case "WORDBUTTON":
                    case "BITCOMMAND":
                    case "GOTOSCREENBUTTON":
                    case "ALARMLISTDISPLAY":
                    case "NUMERICALDISPLAY":
                    case "PRINTBUTTON":
                    case "MULTIBUTTON":
                    case "WORDCOMMAND":
                    case "SELECTORSWITCH":
                    case "MULTISTATELAMP":
                    case "NUMERICALINPUT":
                    case "CHARACTERINPUT":
                    case "PICTUREDISPLAY":
                    case "MESSAGEDISPLAY":
                    case "DATALOGDISPLAY":
                    case "POTENTIOMETER":
                    case "SCRIPTCOMMAND":
                    case "QRCODEDISPLAY":
                    case "VIDEODISPLAY":
                    case "PRINTCOMMAND":
                    case "MULTICOMMAND":
                    case "MESSAGESWITCHINGDISPLAY":
                    case "ALARMLOGDISPLAY":
                    case "CALENDAR":
                    case "BARCHART":
                    case "PIECHART":
                    case "METER":
                    case "TIMER":
                    case "GOTOSCREENCOMMAND":
                        SetLocalVariblesForPartObject(ref order, c, ref printObjectCDC, isIndent, indent);
                        // The row added to the list is the result of Mapping rather than
                        // printObjectCDC itself.
                        var afterMap = GartaVan.AutoMapperHelpCommon.AutoMapperManager.Mapping<Common.CDC.PrintObjectListCDC, Common.CDC.PrintObjectListCDC>(printObjectCDC);
                        printScreen.PrintObjectList.Add(afterMap);
                        break;

                    case "GROUP":
                        AddGroupForObjectList(ref order, ref printScreen, c, isIndent, indent, ref printObjectCDC);
                        break;
                }
            }
        }

        private void AddGroupForObjectList(ref int order, ref Common.CDC.PrintScreenCDC printScreen, Common.IComponent comp, bool isIndent, int indent, ref Common.CDC.PrintObjectListCDC printObjectCDC)
        {
            // Selector switch and potentiometer groups are flattened. Only children whose
            // ComponentType equals the group's special type (an exact, case-sensitive match) are
            // listed, at the same indent, and the group itself gets no row or number.
            if ((comp as Data.DataObjects.ShapeComponents.GroupComponent).SpecialGroupComponentType == "SELECTORSWITCH" || (comp as Data.DataObjects.ShapeComponents.GroupComponent).SpecialGroupComponentType == "POTENTIOMETER")
            {
                var complist = new List<Common.IComponent>((comp as Data.DataObjects.ShapeComponents.GroupComponent).ComponentList);
                foreach (var comp1 in (comp as Data.DataObjects.ShapeComponents.GroupComponent).ComponentList)
                {
                    if (comp1.ComponentType != (comp as Data.DataObjects.ShapeComponents.GroupComponent).SpecialGroupComponentType)
                    {
                        complist.Remove(comp1);
                    }
                }
                GetObjectList(ref order, printScreen, complist, isIndent, indent);
                return;
            }
            // A drawing group only sets Type on the caller's row object: it adds no row, takes no
            // number and does not visit its children. Group types not listed here produce nothing.
            switch ((comp as Data.DataObjects.ShapeComponents.GroupComponent).GroupType)
            {
                
                case GroupTypePartDrawing.DrawingGroup:
                    printObjectCDC.Type = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_GROUP_DRAWING_50");
                    break;

                case GroupTypePartDrawing.PartGroup:
                case GroupTypePartDrawing.PartGroupWithDrawings:
                    // A part group takes the next number before its children, so a group numbered
                    // 5 with two parts gives the parts 6 and 7.
                    printObjectCDC.No = order + 1;
                    order = printObjectCDC.No;
                    if ((comp as Data.DataObjects.ShapeComponents.GroupComponent).GroupType == GroupTypePartDrawing.PartGroup)
                    {
                        printObjectCDC.Type = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_GROUP_PART_50");
                    }
                    else if ((comp as Data.DataObjects.ShapeComponents.GroupComponent).GroupType == GroupTypePartDrawing.PartGroupWithDrawings)
                    {
                        printObjectCDC.Type = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_GROUP_PART_AND_DRAWING_50");
                    }
                    printObjectCDC.Name = string.Empty;
                    // The name is padded to 3 * indent characters and then gets "- " plus the
                    // group label; at indent 0 the row starts directly with "- ".
                    printObjectCDC.Name = printObjectCDC.Name.PadLeft(3 * indent, ' ') + "- " + XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_NAME_GOURP_50");
                    var groupcompAfterMap = GartaVan.AutoMapperHelpCommon.AutoMapperManager.Mapping<Common.CDC.PrintObjectListCDC, Common.CDC.PrintObjectListCDC>(printObjectCDC);
                    printScreen.PrintObjectList.Add(groupcompAfterMap);

                    // Children are listed one level deeper and with isIndent set, so a part under
                    // a top-level group has its name preceded by three spaces.
                    indent++;
                    GetObjectList(ref order, printScreen, (comp as Data.DataObjects.ShapeComponents.GroupComponent).ComponentList, true, indent);
                    break;
            }
        }

        /// <summary>
        /// Fills a row for one part: its number, an indented name, a type name, a display device
        /// address, trigger values, text and text ID. The component is cast to a part object whose
        /// data is read as a PartLabelCDC.
        /// </summary>
        private void SetLocalVariblesForPartObject(ref int order, Common.IComponent comp, ref Common.CDC.PrintObjectListCDC printObjectCDC, bool isIndent, int indent)
        {
            var triggertype = string.Empty;
            var triggercondition = string.Empty;
            var triggertypeVisible = string.Empty;
            var triggerconditionVisible = string.Empty;
            var deviceName = string.Empty;
            var WriteAsText = string.Empty;
            var DisplayAsTextID = string.Empty;
            var partCDC = ((comp as Data.DataObjects.PartObjectComponent).partDataCDC as PartLabelCDC);
            WNVScreenEntityManager.Default.GetTriggerValueForComponents(comp, partCDC, ref triggertype, ref triggercondition, ref triggertypeVisible, ref triggerconditionVisible);
            // Besides numbering the row, the new number is written back into the part's own
            // PartNo, so listing changes the part data.
            printObjectCDC.No = order + 1;
            order = printObjectCDC.No;
            partCDC.PartNo = printObjectCDC.No;
            // Without indentation the name is exactly the part name; with it, the existing Name is
            // padded to 3 * indent characters first.
            if (!isIndent)
            {
                printObjectCDC.Name = partCDC.PartName;
            }
            else
            {
                printObjectCDC.Name = printObjectCDC.Name.PadLeft(3 * indent, ' ') + partCDC.PartName;
            }
            printObjectCDC.Type = WNVScreenEntityManager.Default.GetTypeName(comp.ComponentType);

            // The device name is resolved from the part data and its upper-cased type, then
            // converted to the display form of the device address.
            deviceName = WNVScreenEntityManager.Default.GetDeviceName(partCDC, comp.ComponentType.ToUpperInvariant());
            var deviceAddress = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(deviceName, true);
            printObjectCDC.DeviceAddress = deviceAddress;
            printObjectCDC.TriggerType = triggertype;
            printObjectCDC.TriggerCondition = triggercondition;
            printObjectCDC.TriggerTypeVisible = triggertypeVisible;
            printObjectCDC.TriggerConditionVisible = triggerconditionVisible;

            // Text and text ID come back through ref strings that start empty and are copied onto
            // the row.
            WNVScreenEntityManager.Default.SetLocalVariblesForPartObjectTextIdAndText(comp, partCDC, ref WriteAsText, ref DisplayAsTextID);
            printObjectCDC.Text = WriteAsText;
            printObjectCDC.TextID = DisplayAsTextID;
        }

        /// <summary>
        /// Removes the suffix.
        /// </summary>
        /// <param name="resourceKey">The resource key.</param>
        /// <returns></returns>
        private string RemoveSuffix(string resourceKey)
        {
            // Strips access-key markers from a localized label. For Japanese only "&" is removed,
            // so "Save(&S)" becomes "Save(S)". For other languages "(&…)" is removed first and
            // then any "&", so "Save(&S)" and "&Save" both become "Save". The pattern is greedy
            // and cuts through the last ")".
            var result = XMLResourceManager.Default.GetMLString(resourceKey);
            if (WindLDROptionsData.Instance.SelectedLanguage.Equals(Languages.Japanese.ToString()))
            {
                result = System.Text.RegularExpressions.Regex.Replace(result, "&", string.Empty);
            }
            else
            {
                result = System.Text.RegularExpressions.Regex.Replace(result, @"\(&.*\)", string.Empty);
                result = System.Text.RegularExpressions.Regex.Replace(result, "&", string.Empty);
            }
            return result;
        }

        /// <summary>
        /// Removes the suffix with TCE.
        /// </summary>
        /// <param name="resourceKey">The resource key.</param>
        /// <returns></returns>
        private string RemoveSuffixTCE(string resourceKey)
        {
            // Same stripping as RemoveSuffix, except that the label is read from
            // ResourceManager.Instance instead of XMLResourceManager.
            var result = ResourceManager.Instance.GetString(resourceKey);
            if (WindLDROptionsData.Instance.SelectedLanguage.Equals(Languages.Japanese.ToString()))
            {
                result = System.Text.RegularExpressions.Regex.Replace(result, "&", string.Empty);
            }
            else
            {
                result = System.Text.RegularExpressions.Regex.Replace(result, @"\(&.*\)", string.Empty);
                result = System.Text.RegularExpressions.Regex.Replace(result, "&", string.Empty);
            }
            return result;
        }


        /// <summary>
        /// This method gets the check box output string
        /// </summary>
        /// <param name="isChecked"></param>
        /// <param name="resourceKey"></param>
        /// <returns></returns>
        private string GetOutputCheckboxString(bool isChecked, string resourceKey)
        {
            // A checkbox renders as a ballot-box glyph, ticked or empty, followed by a space and
            // the stripped label.
            return (isChecked ? "☑" : "☐") + " " + RemoveSuffix(resourceKey);
        }

        /// <summary>
        /// This method gets the radio button output string
        /// </summary>
        /// <param name="isSelected"></param>
        /// <param name="resourceKey"></param>
        /// <returns></returns>
        private string GetOutputRadioString(bool isSelected, string resourceKey)
        {
            // A radio option renders as a filled or hollow circle glyph, followed by a space and
            // the stripped label.
            return (isSelected ? "⦿" : "❍") + " " + RemoveSuffix(resourceKey);
        }

        /// <summary>
        /// This method gets the ip address string
        /// </summary>
        /// <param name="uIP"></param>
        /// <returns></returns>
        private string GetIPAddressString(ulong uIP)
        {
            // Converts the numeric value to bytes through Helper and prints the first four bytes
            // in dotted-decimal order, as returned.
            byte[] ipAddress = Helper.GetAddressFromNetworkbyte(uIP);

            return string.Format("{0}.{1}.{2}.{3}", ipAddress[0], ipAddress[1], ipAddress[2], ipAddress[3]);
        }

        /// <summary>
        /// This method sets the address range
        /// </summary>
        /// <param name="projectCDC"></param>
        private void SetAddressRange(PrintProjectSettingCDC projectCDC)
        {
            // Fills eight device-range labels on projectCDC from one block of addresses starting
            // at the specified device, or puts placeholders on all of them when no block is
            // obtained.
            Document document;
            List<string> strBlocks = null;
            bool isWordDevice = true;
            int blockSeek = 0;
            // Placeholders for fields that have no device range: "( )" for single-address fields
            // and "(  -  )" for multi-address fields.
            string DeviceTypeSingle = string.Format("({0})", " ");
            string DeviceTypeMultiple = string.Format("({0} - {1})", " ", " ");

            // A successful validation of the device against the "WORD_R_RW" rule is what allows
            // the range to be fetched below.
            if (NV3HelperFunctions.ValidateDeviceAddress(NV3HelperFunctions.GetDeviceAddressForTagName(projectCDC.SpecifyDevice), "WORD_R_RW", out document, true, true))
            {
                isWordDevice = false;
            }
            if (!isWordDevice)
                strBlocks = TCE.TCEManager.Instance.GetAddressRange(document, NV3HelperFunctions.GetDeviceAddressForTagName(projectCDC.SpecifyDevice), 108, null, false, false);

            // The eight fields take 21+1+21+21+1+21+21+1 = 108 consecutive entries, which matches
            // the 108 requested above. blockSeek gives each field its start offset: 0, 21, 22, 43,
            // 64, 65, 86 and 107.
            if (strBlocks != null && strBlocks.Count > 0)
            {
                projectCDC.OutgoingMailSerDevice = Helper.GetAddressRangeText(strBlocks, blockSeek, 21, out isWordDevice, string.Empty);
                blockSeek += 21;

                projectCDC.OutgoingMailSerPortNoDevice = Helper.GetAddressRangeText(strBlocks, blockSeek, 1, out isWordDevice, string.Empty);
                blockSeek += 1;

                projectCDC.SenderEmailAddressDevice = Helper.GetAddressRangeText(strBlocks, blockSeek, 21, out isWordDevice, string.Empty);
                blockSeek += 21;

                projectCDC.SenderNameDevice = Helper.GetAddressRangeText(strBlocks, blockSeek, 21, out isWordDevice, string.Empty);
                blockSeek += 21;

                projectCDC.RequireAuthSendMailDevice = Helper.GetAddressRangeText(strBlocks, blockSeek, 1, out isWordDevice, string.Empty);
                blockSeek += 1;

                projectCDC.AccountNameDevice = Helper.GetAddressRangeText(strBlocks, blockSeek, 21, out isWordDevice, string.Empty);
                blockSeek += 21;

                projectCDC.PasswordValueDevice = Helper.GetAddressRangeText(strBlocks, blockSeek, 21, out isWordDevice, string.Empty);
                blockSeek += 21;

                projectCDC.UseSecureConnectionDevice = Helper.GetAddressRangeText(strBlocks, blockSeek, 1, out isWordDevice, string.Empty);
            }
            else
            {
                // Without a usable block, multi-address fields get the range placeholder and
                // single-address fields the single placeholder.
                projectCDC.OutgoingMailSerDevice = DeviceTypeMultiple;
                projectCDC.OutgoingMailSerPortNoDevice = DeviceTypeSingle;
                projectCDC.SenderEmailAddressDevice = DeviceTypeMultiple;
                projectCDC.SenderNameDevice = DeviceTypeMultiple;
                projectCDC.RequireAuthSendMailDevice = DeviceTypeSingle;
                projectCDC.AccountNameDevice = DeviceTypeMultiple;
                projectCDC.PasswordValueDevice = DeviceTypeMultiple;
                projectCDC.UseSecureConnectionDevice = DeviceTypeSingle;
            }
        }
        /// <summary>
        /// Classifies a device as "B", "W", "BWord" or "DWord" from the document's device
        /// properties, or returns empty. The name before the first space is split on ':' and its
        /// second piece is the device name, so "P1:D 100" looks up "D". Input without a space
        /// returns empty.
        /// </summary>
        private string GetBW(string deviceName, Document doc)
        {
            string retVal = string.Empty;

            var wordbit = deviceName.Split(' ');
            var devWord = wordbit[0];

            var devName = devWord.ToString().Split(':').Count() > 1 ? devWord.Split(':')[1] : string.Empty;
            if (wordbit.Length >= 2)
            {
                // Only the first property key whose first word equals the device name is examined.
                // Bit is checked first, then Word with no BOrDWord, then BWord, then DWord.
                foreach (var key in doc.DeviceProperties.Keys)
                {
                    var k = key.Split(' ')[0];// device name
                    if (devName == k)
                    {
                        doc.DeviceProperties.TryGetValue(key, out var value);
                        if (string.Equals(value.WordBit, CONST.BIT))
                        {
                            retVal = "B";
                            break;
                        }
                        else if (string.Equals(value.WordBit, "Word") && value.BOrDWord == null)
                        {
                            retVal = "W";
                            break;
                        }
                        else if (string.Equals(value.BOrDWord, "BWord"))
                        {
                            retVal = "BWord";
                            break;
                        }
                        else if (string.Equals(value.BOrDWord, "DWord"))
                        {
                            retVal = "DWord";
                            break;
                        }
                        // A matching key that fits none of the cases still ends the search,
                        // leaving the result empty.
                        break;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Gets the size of the page.
        /// </summary>
        /// <param name="marginH">The margin H.</param>
        /// <returns></returns>
        private int GetPageSize(int marginH)
        {
            // HORZSIZE and VERTSIZE give the display's physical size in millimetres; the device
            // context is released right after the queries.
            var desktop = WNVGlobalHelper.Win32.GetDC(IntPtr.Zero);
            int ScreenW = WNVGlobalHelper.Win32.GetDeviceCaps(desktop, (int)DeviceCaps.HORZSIZE);
            int ScreenH = WNVGlobalHelper.Win32.GetDeviceCaps(desktop, (int)DeviceCaps.VERTSIZE);
            int dotPerInch = WNVGlobalHelper.Win32.GetDeviceCaps(desktop, (int)DeviceCaps.LOGPIXELSY);
            WNVGlobalHelper.Win32.ReleaseDC(IntPtr.Zero, desktop);
            int w = SystemInformation.WorkingArea.Width;
            int h = SystemInformation.WorkingArea.Height;
            // Dividing the working-area diagonal in pixels by the physical diagonal in millimetres
            // gives pixels per millimetre. For example, 1920×1040 px on a 530×300 mm display gives
            // 2183.6 / 609.0 ≈ 3.59.
            double scrDiag = Math.Sqrt(w * w + h * h);
            double pageDiag = Math.Sqrt(ScreenW * ScreenW + ScreenH * ScreenH);
            // The margin takes the same share of the screen height that marginH takes of the A4
            // height constant, using integer division.
            int unpageable = ScreenH * marginH / WindOINV3.Common.Enums.PrintSettingContants.PAPER_A4_HEIGHT;

            // The result is the pixel height of the screen height minus the margin share; with no
            // margin, the example above gives about 3.59 * 300 ≈ 1075.
            return (int)((scrDiag / pageDiag) * (ScreenH - unpageable));
        }

        /// <summary>
        /// This method check whether has to take words
        /// </summary>
        /// <param name="printsettingCDC"></param>
        /// <returns></returns>
        private bool CheckIfWordPrint(PrintSettingsCDC printsettingCDC)
        {
            // True only when output to Word is selected and the print was started neither from the
            // preview nor from the application menu.
            return (!ifFromPreview && printsettingCDC.IfOutputWord && !ifFromAppliMenu);
        }

        /// <summary>
        /// Gets the normal address.
        /// </summary>
        /// <param name="deviceAddress">The device address.</param>
        /// <param name="doc">The document.</param>
        /// <returns></returns>
        private PrintTagEditorAddressInfoCDC GetNormalAddress(string deviceAddress, Document doc)
        {
            var tagEditorAddressInfoCDC = new PrintTagEditorAddressInfoCDC();
            string noDeviceAddress = string.Empty;
            // deviceAddress is passed by ref, so the display address computed below uses whatever
            // value this lookup leaves in it. When no device is found, the tag name and comment
            // are set to empty strings.
            var device = NV3HelperFunctions.GetDeviceForDeviceAddress(ref deviceAddress, ref noDeviceAddress, ref doc);
            if (device != null)
            {
                tagEditorAddressInfoCDC.TagName = device.Tag;
                tagEditorAddressInfoCDC.Comment = device.Comment;
            }
            else
            {
                tagEditorAddressInfoCDC.TagName = string.Empty;
                tagEditorAddressInfoCDC.Comment = string.Empty;
            }
            tagEditorAddressInfoCDC.DeviceAddress = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(deviceAddress, false);
            return tagEditorAddressInfoCDC;
        }

        /// <summary>
        /// Gets the AB tag address.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <param name="abTag">The AB tag.</param>
        /// <param name="scope">The scope.</param>
        /// <returns></returns>
        private PrintTagEditorAddressInfoCDC GetABTagAddress(string address, TCE.ICore.Data.UserTagName abTag, string scope)
        {
            // Depth-first search of a tag and its children for the first tag whose scoped final
            // name equals address. It returns null when nothing matches, and a child list of null
            // ends that branch.
            PrintTagEditorAddressInfoCDC rowCDC = null;
            if (address == TCE.Core.ABTagValidateHelper.GetFinalName(abTag.TagName, scope))
            {
                rowCDC = new PrintTagEditorAddressInfoCDC();
                rowCDC.TagName = abTag.TagName;
                rowCDC.DataType = abTag.DataType;
            }
            else if (abTag.ChildTagNameList != null)
            {
                foreach (var childTag in abTag.ChildTagNameList)
                {
                    rowCDC = GetABTagAddress(address, childTag, scope);
                    if (rowCDC != null)
                        break;
                }
            }
            return rowCDC;
        }

        /// <summary>
        /// Maps a payload data type to its localized label. String and Boolean fall back to fixed
        /// English text when their key gives nothing, the array types are read straight from
        /// XMLResourceManager, and any other value gives an empty string.
        /// </summary>
        private string PayloadDataType(MQTTPayloadItem.PayloadDataType dataType) 
        {
            string payloadDataType = string.Empty;
            switch(dataType)
            {
                case MQTTPayloadItem.PayloadDataType.Word:
                    payloadDataType = GetMLString("MQTT_DATATYPE_WORD");
                    break;
                case MQTTPayloadItem.PayloadDataType.Integer:
                    payloadDataType = GetMLString("MQTT_DATATYPE_INTEGER");
                    break;
                case MQTTPayloadItem.PayloadDataType.Double:
                    payloadDataType = GetMLString("MQTT_DATATYPE_DOUBLE");
                    break;
                case MQTTPayloadItem.PayloadDataType.Long:
                    payloadDataType = GetMLString("MQTT_DATATYPE_LONG");
                    break;
                case MQTTPayloadItem.PayloadDataType.Float:
                    payloadDataType = GetMLString("MQTT_DATATYPE_FLOAT");
                    break;
                case MQTTPayloadItem.PayloadDataType.String:
                    payloadDataType = GetMLStringWithDefault("MQTT_DATATYPE_STRING_0", "String (S)");
                    break;
                case MQTTPayloadItem.PayloadDataType.Boolean:
                    payloadDataType = GetMLStringWithDefault("MQTT_DATATYPE_BOOLEAN_0", "Boolean (B)");
                    break;
                case MQTTPayloadItem.PayloadDataType.Timestamp:
                    payloadDataType = GetMLString("MQTT_DATATYPE_TIMESTAMP_0");
                    break;
                case MQTTPayloadItem.PayloadDataType.WordArray:
                    payloadDataType = XMLResourceManager.Default.GetMLString("MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0");
                    break;
                case MQTTPayloadItem.PayloadDataType.IntegerArray:
                    payloadDataType = XMLResourceManager.Default.GetMLString("MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0");
                    break;
                case MQTTPayloadItem.PayloadDataType.DoubleArray:
                    payloadDataType = XMLResourceManager.Default.GetMLString("MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0");
                    break;
                case MQTTPayloadItem.PayloadDataType.LongArray:
                    payloadDataType = XMLResourceManager.Default.GetMLString("MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0");
                    break;
                case MQTTPayloadItem.PayloadDataType.FloatArray:
                    payloadDataType = XMLResourceManager.Default.GetMLString("MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0");
                    break;
                case MQTTPayloadItem.PayloadDataType.BooleanArray:
                    payloadDataType = XMLResourceManager.Default.GetMLString("MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0");
                    break;
                default:
                    payloadDataType = string.Empty;
                    break;
            }
            return payloadDataType;
        }

            /// <summary>
            /// Same depth-first search as GetABTagAddress, except that address is compared with the
            /// plain tag name; scope is only handed down to the children.
            /// </summary>
            private PrintTagEditorAddressInfoCDC GetABMicro800TagAddress(string address, TCE.ICore.Data.UserTagName abTag, string scope)
            {
                PrintTagEditorAddressInfoCDC rowCDC = null;
                if (address == abTag.TagName)
                {
                    rowCDC = new PrintTagEditorAddressInfoCDC();
                    rowCDC.TagName = abTag.TagName;
                    rowCDC.DataType = abTag.DataType;
                }
                else if (abTag.ChildTagNameList != null)
                {
                    foreach (var childTag in abTag.ChildTagNameList)
                    {
                        rowCDC = GetABMicro800TagAddress(address, childTag, scope);
                        if (rowCDC != null)
                            break;
                    }
                }
                return rowCDC;
            }
        }
}
