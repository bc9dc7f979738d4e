/*
 * Prints one landscape page for each configured expansion module, along with the layout helpers
 * that page needs. PrintExpansionModuleSettings reads the module type at
 * ModuleType_String[FC6A_RowNo][FC6APrint_Counter]. It draws a strip of module slots across the
 * top fifth of the frame. It fills the lower area with the module picture, a wiring picture or
 * note, a specification table and a per-type parameter section. It then advances FC6APrint_Counter
 * so the next call prints the next module. ResizeImage and drawRectString fit pictures and table
 * text, and GetModuleImageToDisplay maps a type string to its picture.
 * printDocument_QueryPageSettings and IsPageLandscape share LandscapeFlag, which keeps later pages
 * landscape once it is set.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using WindLDR.CommonInterfaces.RungManagement;

using WindLDR.CommonClasses;

using System.Xml.Serialization;

namespace WINDLDR
{
    partial class PrintManagement
    {
        /// <summary>
        /// Draws the whole page for the module picked by FC6A_RowNo and FC6APrint_Counter, and
        /// overwrites the ModuleTypeNo field. The lower area has a left half and a right half. The
        /// left half holds the picture and spec table in its top third and the wiring diagram
        /// below. The right half holds the parameters. pageCount is only used to find the cartridge
        /// slot label. Any exception is shown in an error dialog and swallowed. In that case
        /// FC6APrint_Counter is not advanced and the font and pen made below are not disposed.
        /// </summary>
        private void PrintExpansionModuleSettings(System.Drawing.Graphics graphicsOject, int pageCount)
        {
            try
            {
                // An index past the end of this row's module list throws here, and the catch at
                // the end reports it.
                ModuleTypeNo = ModuleType_String[FC6A_RowNo][FC6APrint_Counter].ToString();

                int top, bottom, left, right;
                // Width and height are used crosswise. In preview, the printable area's Right
                // bounds the bottom and its Bottom bounds the right. When printing, the printable
                // Width is added to the top and the Height to the left. 50 px and 65 px are added
                // to the top and bottom margins. Example for printing: completePageArea.Top 0,
                // printable Width 1100 and a bottom margin of 0 give bottom = 1100 - 65 = 1035.
                if (PreviewFlag == true)
                {
                    top = (int)printablePageArea.Top + (50 + printSettings.Printitems.LadderSettings.LadderListMarginTop);
                    bottom = (int)printablePageArea.Right - (65 + printSettings.Printitems.LadderSettings.LadderListMarginBottom);
                    left = (int)printablePageArea.Left + printSettings.Printitems.LadderSettings.LadderListMarginLeft;
                    right = (int)printablePageArea.Bottom - printSettings.Printitems.LadderSettings.LadderListMarginRight;
                }
                else
                {
                    top = completePageArea.Top + (50 + printSettings.Printitems.LadderSettings.LadderListMarginTop);
                    bottom = completePageArea.Top + (int)printablePageArea.Width - (65 + printSettings.Printitems.LadderSettings.LadderListMarginBottom);
                    left = completePageArea.Left + printSettings.Printitems.LadderSettings.LadderListMarginLeft;
                    right = completePageArea.Left + (int)printablePageArea.Height - printSettings.Printitems.LadderSettings.LadderListMarginRight;
                }


                int area1_top, area1_bottom, area1_left, area1_right;
                area1_top = top;
                area1_bottom = bottom;
                area1_left = left;
                area1_right = right;


                int area2_top, area2_bottom, area2_left, area2_right;
                // area2 starts one fifth of the way down the frame, which leaves the top fifth for
                // the module strip drawn near the end. Example: top 100 and bottom 600 give
                // area2_top 200 and area2_height 400.
                area2_top = area1_top + (area1_bottom - area1_top) / 5;
                area2_bottom = area1_bottom;
                area2_left = area1_left;
                area2_right = area1_right;


                int area2_height, area1_width;
                area2_height = area2_bottom - area2_top;
                // area1_width is taken from area2's sides, which equal the frame's sides.
                area1_width = area2_right - area2_left;


                int tableWord_width;
                // The title font size in points scales with the lower area's height. Below
                // FONT_SIZE it is forced to 10, not to FONT_SIZE itself.
                tableWord_width = (int)(area2_height / TITLEFONT_COEFFICIENT);

                if (tableWord_width < FONT_SIZE)
                    tableWord_width = 10;

                Font tableWordFont = new Font("Courier New", tableWord_width);
                Pen borderPen = new Pen(Color.Black, 1);


                // Draws the frame, then two rules, each inset 10 px. A horizontal rule a third of
                // the way down area2 runs across the left half and separates the picture row from
                // the wiring diagram. A vertical rule at mid-width separates the left half from
                // the parameters.
                graphicsOject.DrawRectangle(borderPen, area1_left, area1_top, area1_right - area1_left, area1_bottom - area1_top);
                graphicsOject.DrawLine(borderPen, area1_left + 10, area2_top + area2_height / 3, area1_left + area1_width / 2, area2_top + area2_height / 3);

                graphicsOject.DrawLine(borderPen, area1_left + area1_width / 2, area2_top + 10, area1_left + area1_width / 2,
                    area2_bottom - 10);


                PrintHeader(graphicsOject, tableWordFont, area1_top, area1_left, area1_right);

                // Content starts 20 px below area2's top and 10 px inside the frame. figure_width
                // is half, and figure_height a third, of the space measured from that inset
                // origin. So x = figure_title_left + figure_width lands 5 px right of the vertical
                // rule. Example: area1_left 0 and area1_width 1000 put the rule at 500, give
                // figure_width (1000 - 10) / 2 = 495, and place the parameter title at 10 + 495 =
                // 505.
                int figure_title_top = area2_top + 20;
                int figure_title_left = area1_left + 10;
                int figure_title_height = area2_bottom - figure_title_top;
                int figure_title_width = area1_right - figure_title_left;

                int figure_width = figure_title_width / 2;
                int figure_height = figure_title_height / 3;

                int draw_top, draw_left;

                // With no matching picture the result is null, and the picture step below is
                // skipped.
                Image image = GetModuleImageToDisplay(ModuleTypeNo);

                // headerHeight leaves one title line, the font size plus 15, below each section
                // title. headerTopPad is added to left positions and subtracted from box widths.
                int headerHeight = tableWord_width + 15;
                int headerTopPad = 15;

                string rowNo = "";

                // The category returned here, not the raw type string, chooses the table layout,
                // the slot label and the parameter section below.
                string showMouldeType = GetSelectModuleType(ModuleTypeNo);

                graphicsOject.DrawString(xmlResourceManager.GetMLString("PRINT_FIGURE_0"), tableWordFont, Brushes.Black, figure_title_left, figure_title_top);



                if (image != null)
                {
                    draw_top = figure_title_top + headerHeight;
                    draw_left = figure_title_left + headerTopPad;

                    // ResizeImage is used only for its fitted size. The original image is drawn at
                    // the scaled copy's width and height, and then the copy is disposed. The box
                    // is the left third of the left half, less 10 px wide, and the picture row's
                    // height less the title line and 20 px.
                    Image showImageView = ResizeImage(image, (figure_width + headerTopPad) / 3 - 10, figure_height - headerHeight - 20);

                    graphicsOject.DrawImage(image, draw_left, draw_top, showImageView.Width, showImageView.Height);
                    showImageView.Dispose();
                }

                // Cartridge pages find their slot by matching pageCount against Cartridge_Page:
                // index i gives slot i + 1 and the last match wins. With no match,
                // FC6A_Cartridge_SlotNo keeps its earlier value. Example: Cartridge_Page {5, 7}
                // and pageCount 7 give slot 2. Other modules get a slot label only when
                // FC6A_SlotNo is above 0; otherwise the footer gets an empty label.
                if (showMouldeType.Equals(AnalogCartridge) || showMouldeType.Equals(CommunicationCartridge) || showMouldeType.Equals(DigitalCartridge))
                {
                    for (int i = 0; i < Cartridge_Page.Length; i++)
                    {
                        if (pageCount == Cartridge_Page[i])
                            FC6A_Cartridge_SlotNo = i + 1;
                    }
                    rowNo = string.Format(xmlResourceManager.GetMLString("PRINT_CONNECTION_CATRIDGE_SLOT_0"), FC6A_Cartridge_SlotNo);
                }
                else if (FC6A_SlotNo > 0)
                {
                    rowNo = string.Format(xmlResourceManager.GetMLString("PRINT_CONNECTION_SLOT_0"), FC6A_SlotNo);

                }
                else
                {
                    rowNo = "";
                }




                // The spec text is split into lines on CRLF only. The array gets one row per line,
                // which is the most rows that can be filled. vertical_rowcount counts the filled
                // rows, so unused trailing rows stay null and are never drawn.
                string[] toComputeResult = GetModuleSpecToString(ModuleTypeNo).Split(new string[] { "\r\n" }, StringSplitOptions.None);

                string[,] vertical = new string[toComputeResult.Length, 2];


                int vertical_rowcount = 0;
                for (int x = 0; x < toComputeResult.Length; x++)
                {
                    // Splitting on either the full-width or the ASCII colon means a line with
                    // exactly one colon gives an item/value pair. Example: "Item: Value" gives
                    // "Item" and "Value".
                    var horizon = toComputeResult[x].Split(new string[] { "：", ":" }, StringSplitOptions.None);
                    if (horizon.Length == 2)
                    {
                        vertical[vertical_rowcount, 0] = horizon[0].Trim();
                        vertical[vertical_rowcount, 1] = horizon[1].Trim();
                        vertical_rowcount++;
                    }
                    else
                    {
                        // Lines with no colon or with more than one colon keep only their first
                        // segment. HMI types put it in the value column, CPU types put it in the
                        // item column, and blank lines and all other types drop it.
                        if (showMouldeType == HMIModule && horizon[0].Trim() != string.Empty)
                        {
                            vertical[vertical_rowcount, 0] = string.Empty;
                            vertical[vertical_rowcount, 1] = horizon[0].Trim();//如果只有一格
                            vertical_rowcount++;
                        }
                        else if (showMouldeType == CPUModule && horizon[0].Trim() != string.Empty)
                        {
                            vertical[vertical_rowcount, 0] = horizon[0].Trim();
                            vertical[vertical_rowcount, 1] = string.Empty;
                            vertical_rowcount++;
                        }
                    }
                }

                // Row height scales with the lower area's height and is forced to 10 when it falls
                // below FONT_SIZE. drawRectString starts its font size at this value.
                int param_row_height = (int)(figure_title_height / FONT_COEFFICIENT);
                if (param_row_height < FONT_SIZE)
                    param_row_height = 10;

                // CPU specs use a fixed merged-cell layout keyed by row index, so the table's
                // shape depends on the order of lines in the CPU spec text.
                if (showMouldeType == CPUModule)
                {
                    // Here the item width uses Area2Column2WidthRatio and the value width uses
                    // Area2Column1WidthRatio, the reverse of the other branch. The item column is
                    // split into three equal sub-columns and then re-summed, so the rounding
                    // remainder is dropped. Example: item_width 100 gives sub-columns of 33 and an
                    // item column of 99.
                    int item_width = (int)(figure_width / 3 * 2 / Area2Column2WidthRatio);
                    int value_width = (int)(figure_width / 3 * 2 / Area2Column1WidthRatio);
                    int sub_width1 = item_width / 3;
                    int sub_width2 = item_width / 3;
                    int sub_width3 = item_width / 3;
                    item_width = sub_width1 + sub_width2 + sub_width3;

                    draw_left = figure_title_left + figure_width / 3 + headerTopPad;
                    draw_top = figure_title_top + headerHeight;

                    // Only rows that draw a value cell move draw_top down. Row 2 is a two-row item
                    // cell at y0, and row 3 sits at y1 in the right two sub-columns, inside row
                    // 2's span. Rows 4 (first sub-column, four rows tall) and 5 (second
                    // sub-column, two rows tall) start at y2. Rows 6 and 7 fill the third
                    // sub-column at y2 and y3. Rows 8 and 9 use the right two sub-columns at y4
                    // and y5, which closes row 4's span at y6. Rows 0, 1 and 10 onward use the
                    // full item width.
                    for (int row = 0; row < vertical_rowcount; row++)
                    {
                        switch (row)
                        {
                            case 2:
                                drawRectString(graphicsOject, vertical[row, 0], draw_left, draw_top, item_width, param_row_height, 2, true, false);
                                break;
                            case 3:
                            case 8:
                            case 9:
                                drawRectString(graphicsOject, vertical[row, 0], draw_left + sub_width1, draw_top, sub_width2 + sub_width3, param_row_height, 0, true, true);
                                break;
                            case 4:
                                drawRectString(graphicsOject, vertical[row, 0], draw_left, draw_top, sub_width1, param_row_height, 4, true, true);
                                break;
                            case 5:
                                drawRectString(graphicsOject, vertical[row, 0], draw_left + sub_width1, draw_top, sub_width2, param_row_height, 2, true, true);
                                break;
                            case 6:
                            case 7:
                                drawRectString(graphicsOject, vertical[row, 0], draw_left + sub_width1 + sub_width2, draw_top, sub_width3, param_row_height, 0, true, true);
                                break;
                            default:
                                drawRectString(graphicsOject, vertical[row, 0], draw_left, draw_top, item_width, param_row_height, 0, true, true);
                                break;
                        }

                        // The values of rows 4 and 5 are never drawn. draw_top stays put for them,
                        // so row 6 starts on the same line as they do.
                        if (row != 4 && row != 5)
                        {
                            drawRectString(graphicsOject, vertical[row, 1], draw_left + item_width, draw_top, value_width, param_row_height, 0, false, true);
                            draw_top += param_row_height;
                        }
                    }
                }
                else
                {
                    // Other types use a plain grid in which row n sits n row heights below the
                    // table top. draw_left and draw_top are reset on each pass, so nothing carries
                    // from one row to the next.
                    int item_width = (int)(figure_width / 3 * 2 / Area2Column1WidthRatio);
                    int value_width = (int)(figure_width / 3 * 2 / Area2Column2WidthRatio);

                    for (int row = 0; row < vertical_rowcount; row++)
                    {
                        draw_left = figure_title_left + figure_width / 3 + headerTopPad;
                        draw_top = figure_title_top + headerHeight;

                        // For HMI, row 1's item cell spans five rows. Rows 2 to 5 therefore draw
                        // no item cell, and their values sit beside that merged cell. Rows 0 and 6
                        // onward get normal item cells.
                        if (showMouldeType == HMIModule)
                        {
                            if (row == 1)
                                drawRectString(graphicsOject, vertical[row, 0], draw_left, draw_top + row * param_row_height, item_width, param_row_height, 5, true, true);
                            else if (row == 0 || row > 5)
                                drawRectString(graphicsOject, vertical[row, 0], draw_left, draw_top + row * param_row_height, item_width, param_row_height, 0, true, true);

                            drawRectString(graphicsOject, vertical[row, 1], draw_left + item_width, draw_top + row * param_row_height, value_width, param_row_height, 0, false, true);
                        }
                        else
                        {
                            drawRectString(graphicsOject, vertical[row, 0], draw_left, draw_top + row * param_row_height, item_width, param_row_height, 0, true, true);
                            drawRectString(graphicsOject, vertical[row, 1], draw_left + item_width, draw_top + row * param_row_height, value_width, param_row_height, 0, false, true);
                        }
                    }
                }

                // Safety relay modules get the diagram title and a fixed note, in a font two
                // points smaller, instead of a wiring picture. The using block disposes that
                // smaller font.
                if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsSafetyRelayModule(ModuleTypeNo))
                {
                    graphicsOject.DrawString(xmlResourceManager.GetMLString("PRINT_CONNECTION_DIAGRAM_0"), tableWordFont, Brushes.Black, figure_title_left, (figure_title_top + figure_title_height / 3));
                    draw_top = figure_title_top + figure_height + headerHeight;
                    using (Font descriptionFont = new Font("Courier New", (tableWord_width - 2)))
                    {
                        graphicsOject.DrawString("Refer to FC6A Series MICROSmart Safety Relay Module User's Manual.", descriptionFont, Brushes.Black, figure_title_left, draw_top);
                    }
                }
                else
                {
                    // Without a wiring picture, neither the diagram title nor a picture is drawn.
                    // The box below the picture row is figure_height * 2 tall. The picture is
                    // resized only when it exceeds that box. Either way, the original is drawn at
                    // wiringImage's size. Only a newly made resized copy is disposed; the image
                    // returned here is not disposed in this method.
                    Image imageWiring = GetWiringImageToDisplay(ModuleTypeNo);
                    if (imageWiring != null)
                    {
                        graphicsOject.DrawString(xmlResourceManager.GetMLString("PRINT_CONNECTION_DIAGRAM_0"), tableWordFont, Brushes.Black, figure_title_left, (figure_title_top + figure_title_height / 3));

                        int fridge_width = (figure_height * 2);
                        Image wiringImage = imageWiring;
                        if (imageWiring.Width > (figure_width - headerTopPad) || imageWiring.Height > fridge_width - headerHeight)
                            wiringImage = ResizeImage(imageWiring, figure_width - 10 - headerTopPad, fridge_width - 10 - headerHeight);

                        draw_top = figure_title_top + figure_height + headerHeight;
                        draw_left = figure_title_left + headerTopPad;

                        graphicsOject.DrawImage(imageWiring, draw_left, draw_top, wiringImage.Width, wiringImage.Height);
                        if (wiringImage != imageWiring)
                            wiringImage.Dispose();

                    }
                }



                // The parameter title sits 5 px right of the vertical rule, at the same height as
                // the picture title.
                graphicsOject.DrawString(xmlResourceManager.GetMLString("PRINT_CONNECTION_PARAMETERS_0"), tableWordFont, Brushes.Black, (figure_title_left + figure_width), figure_title_top);

                // Each category draws its own parameter section in the right half, and a category
                // with no case here gets only the title. The digital, CPU and safety relay
                // sections also receive FC6A_RowNo.
                switch (showMouldeType)
                {
                    case DigitalIOModule:
                    case CPUModule:
                        Show_Area4_Digital(graphicsOject, figure_title_top, figure_title_left, figure_title_height, figure_width, headerTopPad, headerHeight, FC6A_RowNo);

                        break;
                    case AnalogIOModule:
                        Show_Area4_Analog(graphicsOject, figure_title_top, figure_title_left, figure_title_height, figure_width, headerTopPad, headerHeight);


                        break;
                    case AnalogCartridge:
                        Show_Area4_AnalogCartridge(graphicsOject, figure_title_top, figure_title_left, figure_title_height, figure_width, headerTopPad, headerHeight);


                        break;
                    case DigitalCartridge:
                        Show_Area4_DigitalCartridge(graphicsOject, figure_title_top, figure_title_left, figure_title_height, figure_width, headerTopPad, headerHeight);

                        break;
                    case CommunicationModule:
                        Show_Area4_CommunicationModule(graphicsOject, figure_title_top, figure_title_left, figure_title_height, figure_width, headerTopPad, headerHeight);

                        break;
                    case CommunicationCartridge:
                        Show_Area4_CommunicationCartridge(graphicsOject, figure_title_top, figure_title_left, figure_title_height, figure_width, headerTopPad, headerHeight);

                        break;
                    case PIDModule:
                        Show_Area4_PID(graphicsOject, figure_title_top, figure_title_left, figure_title_height, figure_width, headerTopPad, headerHeight);

                        break;
                    case HMIModule:
                        Show_Area4_HMI(graphicsOject, figure_title_top, figure_title_left, figure_title_height, figure_width, headerTopPad, headerHeight);

                        break;
                    case SafetyRelayModule:
                        Shwo_Area4_SafetyRelayModule(graphicsOject, figure_title_top, figure_title_left, figure_title_height, figure_width, headerTopPad, headerHeight, FC6A_RowNo);

                        break;
                }




                //**********Module**************//
                var mototype_top = area1_top + 10;
                // The module strip starts 10 px inside the frame's top-left corner. Its slots
                // begin one title line lower and end at area2_top, so they fill the top fifth
                // below the strip title.
                var mototype_left = area1_left + 10;
                var boarder_top = mototype_top + headerHeight;
                var boarder_left = mototype_left;
                int boarder_height = area2_top - mototype_top - headerHeight;
                var boarder_bottom = boarder_top + boarder_height;

                int boarder_width = 0;
                var color = Brushes.Gray;
                Image toView = null;
                string moduleType;

                // The slot whose index equals this value is filled white to mark the module on
                // this page; every other slot is gray.
                var pageListNo = GetPrintBoxNo(FC6A_RowNo, FC6APrint_Counter, showMouldeType);

                // Node 0 uses a title without a node number. Other rows format FC6A_RowNo into
                // their title, with a built-in fallback string if the resource lookup supplies
                // none.
                if (FC6A_RowNo == 0)
                    graphicsOject.DrawString(xmlResourceManager.GetMLString("PRINT_CONNECTION_MODULE_CONFIGURATION_0"), tableWordFont, Brushes.Black, mototype_left, mototype_top);
                else
                    graphicsOject.DrawString(string.Format(xmlResourceManager.GetMLString("PRINT_CONNECTION_MODULE_CONFIGURATION_1", "<<Module Configuration (Node: {0})>>"), FC6A_RowNo), tableWordFont, Brushes.Black, mototype_left, mototype_top);


                graphicsOject.DrawLine(borderPen, mototype_left, boarder_top, mototype_left, boarder_bottom);
                // On node 0, slot 0 is 1/13 of the frame width and shows a picture only when the
                // first configured module is an HMI type. Slots before CPUModuleIndex are 1/22.
                // The CPU slot is 1/7 and shows the CPU type read from the function area settings.
                // Example: area1_width 1100 gives 84, 50 and 157 px. If CPUModuleIndex is 0, slot
                // 0 takes the first branch, not the CPU branch.
                int CPUModuleIndex = fc6aExpansionModulesInfo.GetCPUModuleIndex();

                // The loop always draws 18 slots. Slots after the CPU on node 0, and every slot on
                // other nodes, are 1/22 wide and show a picture only when their index is within
                // that node's configured list.
                for (int i = 0; i < 18; i++)
                {
                    toView = null;
                    if (FC6A_RowNo == 0 && i == 0)
                    {
                        boarder_width = area1_width / 13;
                        moduleType = listOfConfiguredModules[0][0].FC6AExpansionModuleType;
                        if (GetSelectModuleType(moduleType) == HMIModule)
                            toView = GetModuleImageToDisplay(moduleType);
                    }
                    else if (FC6A_RowNo == 0 && i < CPUModuleIndex)
                    {
                        boarder_width = area1_width / 22;
                        moduleType = listOfConfiguredModules[FC6A_RowNo][i].FC6AExpansionModuleType;
                        toView = GetModuleImageToDisplay(moduleType);
                    }
                    else if (FC6A_RowNo == 0 && i == CPUModuleIndex)
                    {
                        boarder_width = area1_width / 7;
                        string cpuModule = WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.GetCPUModuleStringFromType(((WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A)ladder.GetPlc().GetFunctionAreaSettings()).ReadCPUModuleType());
                        toView = GetModuleImageToDisplay(cpuModule);
                    }
                    else
                    {
                        boarder_width = area1_width / 22;
                        if (i < listOfConfiguredModules[FC6A_RowNo].Count)
                        {
                            moduleType = listOfConfiguredModules[FC6A_RowNo][i].FC6AExpansionModuleType;
                            toView = GetModuleImageToDisplay(moduleType);
                        }

                    }
                    // boarder_left moves right by each slot's width, so after the loop it marks
                    // the strip's right end, which the closing top and bottom lines use.
                    int pic_box3_left = boarder_left;
                    boarder_left += boarder_width;

                    if (i == pageListNo)
                        color = Brushes.White;
                    else
                        color = Brushes.Gray;

                    // The fill is inset 1 px so the border lines stay visible. A divider is drawn
                    // at each slot's right edge, and the first slot's left edge comes from the
                    // line drawn before the loop.
                    graphicsOject.FillRectangle(color, pic_box3_left + 1, boarder_top + 1, boarder_width - 1, boarder_height - 1);

                    graphicsOject.DrawLine(borderPen, boarder_left, boarder_top, boarder_left, boarder_bottom);
                    if (toView != null)
                    {
                        int showLeft, showTop;

                        // The picture is fitted into the slot less 14 px each way and centered. As
                        // above, only the fitted copy's size is used, and the original image is
                        // drawn at that size.
                        Image showImageView = ResizeImage(toView, (boarder_width - 14), (boarder_height - 14));

                        showLeft = pic_box3_left + (boarder_width - showImageView.Width) / 2;
                        showTop = boarder_top + (boarder_height - showImageView.Height) / 2;

                        graphicsOject.DrawImage(toView, showLeft , showTop, showImageView.Width, showImageView.Height);

                        Pen borderPenWhite = new Pen(Color.White, 2);
                        // GetCartridgeParam returns places for up to two cartridge pictures drawn
                        // over the module picture; a negative index skips that picture. Cartridge
                        // types are always looked up in row 0 of ModuleType_String. The cartridge
                        // whose index equals FC6APrint_Counter gets a 2 px white outline, one
                        // pixel larger than the picture.
                        var sampleArea = GetCartridgeParam(FC6A_RowNo, i, Cartridge_Page, showLeft, showTop, showImageView.Height, showImageView.Width);
                        if (sampleArea.PageListNo1 > -1)
                        {
                            moduleType = ModuleType_String[0][sampleArea.PageListNo1].ToString();
                            toView = GetModuleImageToDisplay(moduleType);

                            graphicsOject.DrawImage(toView, sampleArea.DrawLeft1, sampleArea.DrawTop1, sampleArea.Width1, sampleArea.Height1);

                            if (FC6APrint_Counter == sampleArea.PageListNo1)
                                graphicsOject.DrawRectangle(borderPenWhite, sampleArea.DrawLeft1, sampleArea.DrawTop1, sampleArea.Width1 + 1, sampleArea.Height1 + 1);
                        }

                        if (sampleArea.PageListNo2 > -1)
                        {
                            moduleType = ModuleType_String[0][sampleArea.PageListNo2].ToString();
                            toView = GetModuleImageToDisplay(moduleType);

                            graphicsOject.DrawImage(toView, sampleArea.DrawLeft2, sampleArea.DrawTop2, sampleArea.Width2, sampleArea.Height2);

                            if (FC6APrint_Counter == sampleArea.PageListNo2)
                                graphicsOject.DrawRectangle(borderPenWhite, sampleArea.DrawLeft2, sampleArea.DrawTop2, sampleArea.Width2 + 1, sampleArea.Height2 + 1);
                        }
                        borderPenWhite.Dispose();
                        showImageView.Dispose();
                    }
                }

                // The strip's top and bottom edges run from its left start to the right end of the
                // last slot.
                graphicsOject.DrawLine(borderPen, mototype_left, boarder_top, boarder_left, boarder_top);
                graphicsOject.DrawLine(borderPen, mototype_left, boarder_bottom, boarder_left, boarder_bottom);

                //**********module end**************//


                PrintFooter_ExpansionModuleSeetings(graphicsOject, tableWordFont, area1_bottom, area1_left, area1_right, rowNo, ModuleTypeNo);
                // Advancing the counter after the footer moves the next call on to the next module
                // of this row. This happens only when the whole page drew without an exception.
                FC6APrint_Counter++;
                tableWordFont.Dispose();
                borderPen.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }


        /// <summary>
        /// Scales an image to the largest size that fits in dw by dh while keeping its aspect
        /// ratio; it can enlarge as well as shrink. It returns a new bitmap that the caller must
        /// dispose and leaves the source alone. The height/width ratios of the box and the image
        /// decide which side limits. Example: a 200x100 image in a 50x50 box compares 1 with 0.5,
        /// so the width limits, pro is 0.25 and the result is 50x25. Sizes are truncated to int,
        /// and a result of 0 or less makes the Bitmap constructor throw.
        /// </summary>
        public static Image ResizeImage(Image image, double dw, double dh)
        {
            double pro;

            double width = image.Width;
            double height = image.Height;
            if (dh / dw <= height / width)
                pro = dh / height;
            else
                pro = dw / width;

            int w = (int)(width * pro);
            int h = (int)(height * pro);

            Image showImageView = new Bitmap(w, h);
            Graphics graSrc = Graphics.FromImage(showImageView);
            graSrc.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            graSrc.DrawImage(image, 0, 0, showImageView.Width, showImageView.Height);
            graSrc.Dispose();

            return showImageView;
        }

        /// <summary>
        /// Maps an exact module type string to its embedded picture. A string with no case here
        /// goes to ExpansionModuleResources.GetDetailedCPUImageToDisplay, and its result is
        /// returned as is.
        /// </summary>
        private Image GetModuleImageToDisplay(string moduleType)
        {
            Image resultContent = null;

            switch (moduleType)
            {
                case "FC6A-N08B1":
                    resultContent = WINDLDR.Properties.Resources.FC6A_N08B1_L;
                    break;
                case "FC6A-N16B1":
                    resultContent = WINDLDR.Properties.Resources.FC6A_N16B1_L;
                    break;
                case "FC6A-N16B3":
                    resultContent = WINDLDR.Properties.Resources.FC6A_N16B3_L;
                    break;
                case "FC6A-N32B3":
                    resultContent = WINDLDR.Properties.Resources.FC6A_N32B3_L;
                    break;
                case "FC6A-R081":
                    resultContent = WINDLDR.Properties.Resources.FC6A_R081_L;
                    break;
                case "FC6A-R161":
                    resultContent = WINDLDR.Properties.Resources.FC6A_R161_L;
                    break;
                case "FC6A-T08P1":
                    resultContent = WINDLDR.Properties.Resources.FC6A_T08P1_L;
                    break;
                case "FC6A-T16P1":
                    resultContent = WINDLDR.Properties.Resources.FC6A_T16P1_L;
                    break;
                case "FC6A-T16P3":
                    resultContent = WINDLDR.Properties.Resources.FC6A_T16P3_L;
                    break;
                case "FC6A-T32P3":
                    resultContent = WINDLDR.Properties.Resources.FC6A_T32P3_L;
                    break;
                case "FC6A-M08BR1":
                    resultContent = WINDLDR.Properties.Resources.FC6A_M08BR1_L;
                    break;
                case "FC6A-M24BR1":
                    resultContent = WINDLDR.Properties.Resources.FC6A_M24BR1_L;
                    break;
                case "FC6A-T08K1":
                    resultContent = WINDLDR.Properties.Resources.FC6A_T08K1_L;
                    break;
                case "FC6A-T16K1":
                    resultContent = WINDLDR.Properties.Resources.FC6A_T16K1_L;
                    break;
                case "FC6A-T16K3":
                    resultContent = WINDLDR.Properties.Resources.FC6A_T16K3_L;
                    break;
                case "FC6A-T32K3":
                    resultContent = WINDLDR.Properties.Resources.FC6A_T32K3_L;
                    break;
                case "FC6A-N08A11":
                    resultContent = WINDLDR.Properties.Resources.FC6A_N08A11_L;
                    break;                          
                case "FC6A-J2C1":
                    resultContent = WINDLDR.Properties.Resources.FC6A_J2C1_L;
                    break;
                case "FC6A-J4A1":
                    resultContent = WINDLDR.Properties.Resources.FC6A_J4A1_L;
                    break;
                case "FC6A-J8A1":
                    resultContent = WINDLDR.Properties.Resources.FC6A_J8A1_L;
                    break;
                case "FC6A-K4A1":
                    resultContent = WINDLDR.Properties.Resources.FC6A_K4A1_L;
                    break;
                case "FC6A-L06A1":
                    resultContent = WINDLDR.Properties.Resources.FC6A_L06A1_L;
                    break;
                case "FC6A-L03CN1":
                    resultContent = WINDLDR.Properties.Resources.FC6A_L03CN1_L;
                    break;
                case "FC6A-J4CN1":
                    resultContent = WINDLDR.Properties.Resources.FC6A_J4CN1_L;
                    break;
                case "FC6A-J8CU1":
                    resultContent = WINDLDR.Properties.Resources.FC6A_J8CU1_L;
                    break;
                case "FC6A-J4CH1Y":
                    resultContent = WINDLDR.Properties.Resources.FC6A_J4CH1Y_L;
                    break;
                case "FC6A-K2A1":
                    resultContent = WINDLDR.Properties.Resources.FC6A_K2A1_L;
                    break;
                case "FC6A-F2MR1":
                    resultContent = WINDLDR.Properties.Resources.FC6A_F2MR1_L;
                    break;
                case "FC6A-F2M1":
                    resultContent = WINDLDR.Properties.Resources.FC6A_F2M1_L;
                    break;
                case "FC6A-EXM2":
                    resultContent = WINDLDR.Properties.Resources.FC6A_EXM2_L;
                    break;                    
                case "FC6A-EXM1M":
                    resultContent = WINDLDR.Properties.Resources.FC6A_EXM1M_L;
                    break;
                case "FC6A-EXM1S":
                    resultContent = WINDLDR.Properties.Resources.FC6A_EXM1S_L;
                    break;
                case "FC6A-PH1":
                    resultContent = Properties.Resources.FC6A_PH1_L;
                    break;
                case "FC6A-HPH1":
                    resultContent = WINDLDR.Properties.Resources.FC6A_HPH1_L;
                    break;
                case "FC6A-SIF52":
                    resultContent = WINDLDR.Properties.Resources.FC6A_SIF52_L;
                    break;
                case "FC6A-PJ2A":
                    resultContent = WINDLDR.Properties.Resources.FC6A_PJ2A_L;
                    break;
                case "FC6A-PJ2CP":
                    resultContent = WINDLDR.Properties.Resources.FC6A_PJ2CP_L;
                    break;
                case "FC6A-PK2AV":
                    resultContent = WINDLDR.Properties.Resources.FC6A_PK2AV_L;
                    break;
                case "FC6A-PK2AW":
                    resultContent = WINDLDR.Properties.Resources.FC6A_PK2AW_L;
                    break;
                case FC6APN4:
                    resultContent = WINDLDR.Properties.Resources.FC6A_PN4_L;
                    break;
                case FC6APMS4:
                    resultContent = WINDLDR.Properties.Resources.FC6A_PMS4_L;
                    break;
                case FC6APMK4:
                    resultContent = WINDLDR.Properties.Resources.FC6A_PMK4_L;
                    break;
                case FC6APTS4:
                    resultContent = WINDLDR.Properties.Resources.FC6A_PTS4_L;
                    break;
                case FC6APTK4:
                    resultContent = WINDLDR.Properties.Resources.FC6A_PTK4_L;
                    break;
                case "FC6A-PC1":
                    resultContent = WINDLDR.Properties.Resources.FC6A_PC1_L;
                    break;
                case "FC6A-PC3":
                    resultContent = WINDLDR.Properties.Resources.FC6A_PC3_L;
                    break;
                case "FC6A-PC4":
                    resultContent = WINDLDR.Properties.Resources.FC6A_PC4_L;
                    break;
                case "FC6A-N08B4":
                    resultContent = WINDLDR.Properties.Resources.FC6A_N08B4_L;
                    break;
                case "FC6A-N16B4":
                    resultContent = WINDLDR.Properties.Resources.FC6A_N16B4_L;
                    break;
                case "FC6A-N08A14":
                    resultContent = WINDLDR.Properties.Resources.FC6A_N08A14_L;
                    break;
                case "FC6A-R084":
                    resultContent = WINDLDR.Properties.Resources.FC6A_R084_L;
                    break;
                case "FC6A-R164":
                    resultContent = WINDLDR.Properties.Resources.FC6A_R164_L;
                    break;
                case "FC6A-T08P4":
                    resultContent = WINDLDR.Properties.Resources.FC6A_T08P4_L;
                    break;
                case "FC6A-T16P4":
                    resultContent = WINDLDR.Properties.Resources.FC6A_T16P4_L;
                    break;
                case "FC6A-T08K4":
                    resultContent = WINDLDR.Properties.Resources.FC6A_T08K4_L;
                    break;
                case "FC6A-T16K4":
                    resultContent = WINDLDR.Properties.Resources.FC6A_T16K4_L;
                    break;
                case "FC6A-M08BR4":
                    resultContent = WINDLDR.Properties.Resources.FC6A_M08BR4_L;
                    break;
                case "FC6A-M24BR4":
                    resultContent = WINDLDR.Properties.Resources.FC6A_M24BR4_L;
                    break;
                case "FC6A-J2C4":
                    resultContent = WINDLDR.Properties.Resources.FC6A_J2C4_L;
                    break;
                case "FC6A-J4A4":
                    resultContent = WINDLDR.Properties.Resources.FC6A_J4A4_L;
                    break;
                case "FC6A-J8A4":
                    resultContent = WINDLDR.Properties.Resources.FC6A_J8A4_L;
                    break;
                case "FC6A-K4A4":
                    resultContent = WINDLDR.Properties.Resources.FC6A_K4A4_L;
                    break;
                case "FC6A-L06A4":
                    resultContent = WINDLDR.Properties.Resources.FC6A_L06A4_L;
                    break;
                case "FC6A-L03CN4":
                    resultContent = WINDLDR.Properties.Resources.FC6A_L03CN4_L;
                    break;
                case "FC6A-J4CN4":
                    resultContent = WINDLDR.Properties.Resources.FC6A_J4CN4_L;
                    break;
                case "FC6A-J8CU4":
                    resultContent = WINDLDR.Properties.Resources.FC6A_J8CU4_L;
                    break;
                case "FC6A-K2A4":
                    resultContent = WINDLDR.Properties.Resources.FC6A_K2A4_L;
                    break;
                case "FC6A-J4CH4Y":
                    resultContent = WINDLDR.Properties.Resources.FC6A_J4CH4Y_L;
                    break;
                case "FC6A-F2MR4":
                    resultContent = WINDLDR.Properties.Resources.FC6A_F2MR4_L;
                    break;
                case "FC6A-F2M4":
                    resultContent = WINDLDR.Properties.Resources.FC6A_F2M4_L;
                    break;
                case "FC6A-EXM24":
                    resultContent = WINDLDR.Properties.Resources.FC6A_EXM24_L;
                    break;
                case "FC6A-EXM1S4":
                    resultContent = WINDLDR.Properties.Resources.FC6A_EXM1S4_L;
                    break;
                case "FC6A-SIF524":
                    resultContent = WINDLDR.Properties.Resources.FC6A_SIF524_L;
                    break;
                case "FC6A-SAK64":
                    resultContent = WINDLDR.Properties.Resources.FC6A_SAK64_L;
                    break;
            }
            // The fallback is consulted only when no case above matched.
            if(resultContent == null)
            {
                resultContent = ExpansionModuleResources.GetDetailedCPUImageToDisplay(moduleType);
            }
            return resultContent;
        }


        #region Private Event Handlers
        /// <summary>
        /// Makes the page landscape when its number equals printExpansionPageStart and that start
        /// is nonzero. It also sets LandscapeFlag, so every later page is landscape too; the flag
        /// is not cleared here.
        /// </summary>
        private void printDocument_QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
            if ((this.pageNumberToPrint == this.printExpansionPageStart
                && this.printExpansionPageStart != 0) || LandscapeFlag)
            {
                e.PageSettings.Landscape = true;

                LandscapeFlag = true;
            }
        }
        #endregion

        /// <summary>
        /// Sets LandscapeFlag only when printExpansionFlag is the one section flag set, with
        /// printCoverPageFlag, printLadderFlag, printFASFlag, printCrossReferenceFlag,
        /// printTagNameFlag and printEXDFlag all false. It never clears the flag. With the flag
        /// set, printDocument_QueryPageSettings makes every page landscape.
        /// </summary>
        private void IsPageLandscape()
        {
            if (!printCoverPageFlag)
                if (!printLadderFlag)
                    if (!printFASFlag)
                        if (!printCrossReferenceFlag)
                            if (!printTagNameFlag)
                                if (!printEXDFlag)
                                    if (printExpansionFlag)
                                        LandscapeFlag = true;
        }

        /// <summary>
        /// Draws one table cell. The font starts at the cell height in points and drops one point
        /// at a time until the text height fits, then the text is cut from the end with "..." until
        /// the width fits. If the font falls below zero, only an empty box is drawn. If the width
        /// still fails at size 1 or below, or with fewer than 3 characters left, only the border
        /// is drawn, with no gray fill.
        /// </summary>
        private void drawRectString(Graphics g, string str, float x, float y, float width, float height, int addcell, bool headerColor, bool middle = true)
        {
            Font drawFont;
            Pen pen = new Pen(Color.Black, 1);
            string showStr = null;


            // Line breaks become spaces so the text is measured and drawn on one line.
            if (!string.IsNullOrEmpty(str))
            {
                showStr = str.Replace("\r\n", " ");
            }
            else
            {
                showStr = string.Empty;
            }

            // The font size in points starts at the cell height in pixels. The 1000 passed to
            // MeasureString is a wrap width, so text longer than that wraps and measures taller.
            float font_size = height;
            string disPlay = showStr;
            int textLength = showStr.Length;

            float color_margin = 0;
            float size;

            StringFormat format = new StringFormat();
            bool fitted = false;

            while (true)
            {
                drawFont = new Font("Courier New", font_size);

                SizeF stringHeight = g.MeasureString(disPlay, drawFont, 1000, format);

                size = stringHeight.Height;

                if (stringHeight.Height < height)
                {
                    // color_margin is the unused height of the cell. Text is drawn that far down,
                    // which puts its bottom on the cell's bottom edge in a single-row cell.
                    color_margin = height - stringHeight.Height;

                    if (stringHeight.Width < width)
                    {
                        fitted = true;
                        break;
                    }
                    else
                    {
                        // Each pass cuts one character more. The text shown is the first
                        // textLength - 3 characters plus "...". Example: "ABCDEFGH" first becomes
                        // "ABCD..." (7 characters), then "ABC...", and at textLength 3 only "..."
                        // is left. Once the height fits, the font is not shrunk further; only the
                        // text is cut.
                        textLength--;

                        if (font_size <= 1 || textLength < 3)
                        {
                            g.DrawRectangle(pen, x, y, width, height);

                            drawFont.Dispose();

                            format.Dispose();
                            pen.Dispose();
                            return;
                        }
                        else
                        {
                            disPlay = showStr.Substring(0, textLength - 3);
                            disPlay += "...";
                        }
                    }
                    drawFont.Dispose();
                }
                else
                {
                    drawFont.Dispose();

                    font_size--;

                    if (font_size < 0)
                        break;
                }
            }

            // When the loop ends because the font went below zero, header cells are still filled
            // gray before the border is drawn, and no text is drawn.
            if (!fitted)
            {
                if (headerColor == true)
                {
                    g.FillRectangle(Brushes.Gray, x, y, width, height);
                }

                g.DrawRectangle(pen, x, y, width, height);

                format.Dispose();
                pen.Dispose();
                return;
            }

            // An addcell above 0 makes the cell addcell rows tall. With middle set, the text is
            // centered in that span and then shifted down by color_margin. Example: height 20,
            // addcell 2 and a measured size of 14 give a margin of 6 and startY = y + (20 - 7) + 6
            // = y + 19. Without middle, the text sits as it would in a single row.
            if (addcell != 0)
            {
                if (headerColor == true)
                {
                    g.FillRectangle(Brushes.Gray, x, y, width, height * addcell);

                }
                g.DrawRectangle(pen, x, y, width, height * addcell);
                float startY;

                if (middle)
                    startY = y + ((height * addcell) / 2 - (size / 2)) + color_margin;
                else
                    startY = y + color_margin;


                g.DrawString(disPlay, drawFont, Brushes.Black, x, startY);
            }
            else
            {
                // Single-row cells ignore middle and place the text at the bottom edge through
                // color_margin.
                if (headerColor == true)
                {
                    g.FillRectangle(Brushes.Gray, x, y, width, height);
                }
                g.DrawRectangle(pen, x, y, width, height);

                g.DrawString(disPlay, drawFont, Brushes.Black, x, y + color_margin);

            }
            // This disposes the font that fitted; fonts from earlier passes were disposed inside
            // the loop.
            drawFont.Dispose();
            format.Dispose();
            pen.Dispose();
        }
    }
}
