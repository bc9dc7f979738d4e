using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Factory;
using WINDLDR;
using Xunit;

namespace WindLDR.Tests
{
    // The Home tab's drawing tools (Shapes, Picture, Text) and part buttons (Buttons, Lamps, Data Displays, Charts,
    // Commands), chosen from the ribbon and placed on the new project's base screen as a user places them, in the window
    // opened in the panel editor's mode (AOU).
    [Collection(MainWindow.Collection)]
    public class PanelDrawingToolsWindowTests
    {
        public static void Loading() => PanelEditorWindowTests.Loading();

        // The tool chosen as a user chooses it: from its group's drop-down (Shapes, Buttons, ...), shown and enabled
        // there, or from the bar itself (Picture, Text).
        private static void Choose(ButtonItem tool)
        {
            if (tool.Parent is ButtonItem group)
            {
                var menu = (ToolStripMenuItem)PanelEditorWindowTests.RibbonButton((Control)tool.ContainerControl, group.Text);
                menu.ShowDropDown();
                ToolStripItem item = menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Tag == tool);
                Assert.True(item.Visible && item.Enabled, tool.Text);
                item.PerformClick();
                menu.HideDropDown();
            }
            else
            {
                PanelEditorWindowTests.RibbonButton((Control)tool.ContainerControl, tool.Text).PerformClick();
            }
        }

        // The tool chosen, then drawn on the screen from (x, y): a drag for a shape or part, three clicks closed by a
        // double click for a polyline or polygon. Returns the component made.
        private static DrawComponent Draw(ButtonItem tool, int x, int y)
        {
            var screen = (DrawScreen)WNVManager.Default.ActiveScreen;
            int before = screen.Components.Count;
            Choose(tool);
            if (tool.Description == "POLYLINE" || tool.Description == "POLYGON")
            {
                PanelPartsWindowTests.Mouse(screen.DrawSite, x, y, "OnMouseDown", "OnMouseUp");
                PanelPartsWindowTests.Mouse(screen.DrawSite, x + 30, y, "OnMouseDown", "OnMouseUp");
                PanelPartsWindowTests.Mouse(screen.DrawSite, x + 30, y + 20, "OnMouseDown", "OnMouseUp", "OnMouseDown", "OnMouseDoubleClick", "OnMouseUp");
            }
            else
            {
                PanelPartsWindowTests.Mouse(screen.DrawSite, x, y, "OnMouseDown");
                PanelPartsWindowTests.Mouse(screen.DrawSite, x + 30, y + 20, "OnMouseMove", "OnMouseUp");
            }
            Assert.True(before + 1 == screen.Components.Count, tool.Text + " placed nothing");
            return (DrawComponent)screen.Components.List.Last();
        }

        // The object list's rows that are shown for the screen's own components (a group's members are listed under it).
        private static List<string> Listed(MainForm main) =>
            main.wnvObjectList1.dataGridViewX.Rows.Cast<DataGridViewRow>().Where(r => r.Visible && r.Cells["ITEM_INDENT_INVISIBLE"].Value?.ToString() == "0").Select(r => r.Cells["ITEM_NO"].Value?.ToString()).ToList();

        // The tools whose component isn't placed here: the picture is chosen in the picture manager, where a picture file
        // is imported first.
        private static readonly string[] NotPlaced = { "PICTURECOMPONENT" };

        // Job: every tool button of the Home tab's drawing and parts bars names the component the screen makes for it
        // (its Description, read by the screen's component factory), and each shown tool places its component on the
        // screen, which lists it in the object list.
        [Fact]
        public void EveryToolButton_PlacesItsComponent_ListedInTheObjectList()
        {
            MainWindow.Run(PlaceEveryTool, panelEditor: true);
        }

        public static void PlaceEveryTool(MainForm main)
        {
            var screen = (DrawScreen)WNVManager.Default.ActiveScreen;
            List<ButtonItem> tools = main.nvDrawing.RibbonBarWNVDrawing.Items.Cast<BaseItem>().Concat(main.nvPartObject.RibbonBarPartObjects.Items.Cast<BaseItem>())
                .SelectMany(i => i.SubItems.Count > 0 ? i.SubItems.Cast<BaseItem>() : new[] { i }).OfType<ButtonItem>().ToList();
            Assert.Equal(49, tools.Count);
            foreach (ButtonItem tool in tools)
            {
                Assert.True(DrawFactory.GetDrawComponent(tool.Description ?? "", Point.Empty, Point.Empty, screen.DrawingPanel, new Point[1]) != null, tool.Text);
            }
            // The text dialog the Text tool opens: a text typed, OK.
            MainWindow.WhenShown<DrawingTextPropertiesDialog>(dialog =>
            {
                dialog.textAndTextIDTxtBx.Text = "Hi";
                dialog.btnOk.PerformClick();
            });
            int x = 5, y = 5;
            foreach (ButtonItem tool in tools.Where(t => t.Visible && !NotPlaced.Contains(t.Description)))
            {
                int listed = Listed(main).Count;
                DrawComponent placed = Draw(tool, x, y);
                Assert.Contains(tool.Description, placed.GetComponent() is GroupComponent group ? group.ComponentList.Select(c => c.ComponentType).Append(group.SpecialGroupComponentType) : new[] { placed.GetComponent().ComponentType });
                Assert.True(Listed(main).Count > listed, tool.Text + " not listed");
                x = Math.Max(placed.GetRect().Right, x + 30) + 10;
                if (x > 420)
                {
                    x = 5;
                    y += 50;
                }
            }
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // The part at its centre selected with a click (the screen painted), then double-clicked: its dialog opens, where
        // change(dialog) sets what the test changes before OK.
        private static void Edit(DrawComponent part, Action<PartObjectPropertiesDialog> change)
        {
            var site = ((DrawScreen)WNVManager.Default.ActiveScreen).DrawSite;
            Rectangle r = part.GetRect();
            bool shown = false;
            MainWindow.WhenShown<PartObjectPropertiesDialog>(dialog =>
            {
                shown = true;
                change(dialog);
                dialog.btnOk.PerformClick();
            });
            PanelPartsWindowTests.Mouse(site, 470, 262, "OnMouseDown", "OnMouseUp");
            PanelPartsWindowTests.Mouse(site, r.X + r.Width / 2, r.Y + r.Height / 2, "OnMouseDown", "OnMouseUp");
            site.Refresh();
            PanelPartsWindowTests.Mouse(site, r.X + r.Width / 2, r.Y + r.Height / 2, "OnMouseDown", "OnMouseDoubleClick", "OnMouseUp");
            Assert.True(shown, part.GetComponent().ComponentType + ": no dialog");
        }

        // Job: a double click on a drawn circle's outline opens the closed shape dialog; on a multi command and a script
        // command, each opens its properties dialog (the multi command's builds its command grid), with its OK and Cancel
        // buttons inside the dialog as the handler sized it.
        [Fact]
        public void CircleAndCommands_OpenTheirDialogsOnADoubleClick()
        {
            MainWindow.Run(OpenDialogs, panelEditor: true);
        }

        public static void OpenDialogs(MainForm main)
        {
            var site = ((DrawScreen)WNVManager.Default.ActiveScreen).DrawSite;
            Rectangle circle = Draw(main.nvDrawing.ButtonWNVCircle, 5, 5).GetRect();
            string shown = null;
            MainWindow.WhenShown<EditClosedShapeDialog>(dialog =>
            {
                shown = dialog.GetType().Name;
                dialog.Close();
            });
            PanelPartsWindowTests.Mouse(site, circle.X, circle.Y + circle.Height / 2, "OnMouseDown", "OnMouseUp", "OnMouseDown", "OnMouseDoubleClick", "OnMouseUp");
            Assert.Equal("EditClosedShapeDialog", shown);
            var parts = main.nvPartObject;
            int x = 60;
            foreach (ButtonItem tool in new[] { parts.ButtonMultiCommand, parts.ButtonWNVScriptCommand })
            {
                Rectangle r = Draw(tool, x += 60, 60).GetRect();
                shown = null;
                MainWindow.WhenShown<PartObjectPropertiesDialog>(dialog =>
                {
                    shown = tool.Description;
                    Assert.True(dialog.ClientRectangle.Contains(dialog.btnOk.Bounds) && dialog.ClientRectangle.Contains(dialog.btnCancel.Bounds), tool.Text);
                    dialog.btnCancel.PerformClick();
                });
                PanelPartsWindowTests.Mouse(site, 470, 262, "OnMouseDown", "OnMouseUp");
                PanelPartsWindowTests.Mouse(site, r.X + r.Width / 2, r.Y + r.Height / 2, "OnMouseDown", "OnMouseUp", "OnMouseDown", "OnMouseDoubleClick", "OnMouseUp");
                Assert.Equal(tool.Description, shown);
            }
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        private static T Page<T>(Form dialog) where T : Control => (T)PanelEditorWindowTests.Find(dialog, c => c is T);

        // A part's data; a part laid out of a complex view is a group, whose first member is the part itself.
        private static PartLabelCDC Data(DrawComponent part) =>
            (PartLabelCDC)((ShapeComponent)(part.GetComponent() is GroupComponent group ? group.ComponentList[0] : part.GetComponent())).partDataCDC;

        private static string Name(DrawComponent part) => Data(part).PartName;

        // Job: a rectangle, a line and a polygon drawn, and a word button, a goto screen button, a numerical display, a
        // multi-state lamp (its trigger device LDR0; it stays where it was placed), a bar chart, a key button, a selector
        // switch, a potentiometer, a meter (its type 180 degrees), an alarm list (a complex view's group), a calendar and
        // a word write command (its destination LDR10, its trigger LM1) placed, each part renamed in its properties dialog
        // (OK keeps the name; the display's data type set to UBIN32(D)), a multi command (its trigger LM2) given a goto
        // screen and a key command (its dialog's Add) and a line chart placed; the project saved (File > Save), closed and
        // opened back (File > Open): all seventeen are there, the parts with their names, the display with its data type
        // and its dialog opening again, the command with its destination and trigger, the multi command with its two
        // commands, the line chart with the image it was placed with.
        [Fact]
        public void ShapesAndParts_EditedThroughTheirDialogs_SavedAndOpenedBack()
        {
            MainWindow.Run(EditSaveAndOpen, panelEditor: true);
        }

        public static void EditSaveAndOpen(MainForm main)
        {
            var shapes = main.nvDrawing;
            var parts = main.nvPartObject;
            Draw(shapes.ButtonWNVRectangle, 5, 5);
            Draw(shapes.ButtonWNVLine, 60, 5);
            Draw(shapes.ButtonWNVPolygon, 120, 5);
            DrawComponent word = Draw(parts.ButtonWNVWordButton, 5, 60);
            DrawComponent gotoScreen = Draw(parts.ButtonWNVGotoScreen, 60, 60);
            DrawComponent display = Draw(parts.ButtonNumericalDisplay, 120, 60);
            DrawComponent lamp = Draw(parts.ButtonWNVMultiStateLamp, 180, 60);
            DrawComponent chart = Draw(parts.ButtonBarChart, 240, 60);
            DrawComponent key = Draw(parts.ButtonWNVKey, 300, 60);
            DrawComponent selector = Draw(parts.ButtonWNVSelectorSwitch, 360, 60);
            DrawComponent potentiometer = Draw(parts.ButtonWNVPotentiometer, 5, 130);
            DrawComponent meter = Draw(parts.ButtonMeter, 120, 130);
            DrawComponent alarms = Draw(parts.ButtonAlarmListDisplay, 250, 165);
            DrawComponent calendar = Draw(parts.ButtonCalendar, 380, 120);
            DrawComponent command = Draw(parts.ButtonWNVWordWriteCommand, 200, 5);
            DrawComponent multi = Draw(parts.ButtonMultiCommand, 430, 5);
            Draw(parts.ButtonLineChart, 5, 200);
            Point lampAt = lamp.GetRect().Location;
            Edit(word, dialog => Page<WordButtonPropertiesGeneralTabPage>(dialog).partNameTxtBx.Text = "Counter");
            Edit(gotoScreen, dialog => Page<GOTOScreenButtonPropertiesGeneralTabPage>(dialog).partNameTxtBx.Text = "Menu");
            Edit(display, dialog =>
            {
                var general = Page<NumericalDisplayPropertiesGeneralTab>(dialog);
                general.txtPartName.Text = "Speed";
                general.cmbDataType.SelectedIndex = 2;
            });
            Edit(lamp, dialog =>
            {
                var general = Page<MultiStateLampPropertiesGeneralTabPage>(dialog);
                general.txtPartName.Text = "State";
                general.txtTriggerDevice.Text = "LDR0";
            });
            Edit(chart, dialog => Page<BarChartPropertiesGeneralTabPage>(dialog).txtPartName.Text = "Level");
            Edit(key, dialog => Page<KeyButtonPropertiesGeneralTabPage>(dialog).partNameTxtBx.Text = "Enter");
            Edit(selector, dialog => Page<SelectorSwitchPropertiesGeneralTabPage>(dialog).txtPartName.Text = "Mode");
            Edit(potentiometer, dialog => Page<PotentiometerPropertiesGeneralTabpage>(dialog).partNameTxtBx.Text = "Volume");
            Edit(meter, dialog =>
            {
                var general = Page<MeterPropertiesGeneralTabPage>(dialog);
                general.partNameTxtBx.Text = "Gauge";
                general.meterTypeCmbBx.SelectedIndex = 1;
            });
            Edit(alarms, dialog => Page<WindOINV3.DialogManager.UserControls.DataDisplay.AlarmListPropertiesGeneralTabPage>(dialog).partNameTxtBx.Text = "Alarms");
            MainWindow.ReadMessageBox(text => { });
            Edit(calendar, dialog => Page<WindOINV3.DialogManager.UserControls.DataDisplay.CalendarPropertiesGeneralTabPage>(dialog).txtPartName.Text = "Clock");
            Edit(command, dialog =>
            {
                var general = Page<WordButtonPropertiesGeneralTabPage>(dialog);
                general.partNameTxtBx.Text = "Write";
                general.destinationDeviceTxtBx.Text = "LDR10";
                Page<CommonTriggerConditionPropertiesTabPage>(dialog).txtDevice.Text = "LM1"; // a command runs at its trigger
            });
            Edit(multi, dialog =>
            {
                var general = Page<MultiButtonPropertiesGeneralTabPage>(dialog);
                Page<CommonTriggerConditionPropertiesTabPage>(dialog).txtDevice.Text = "LM2";
                foreach (int type in new[] { 2, 4 })
                {
                    // The command's own dialog, opened by Add over this one: OK (the key's box for no key chosen: Yes).
                    PanelConfigurationDialogsTests.OnceShown(f => f is PartObjectPropertiesDialog && f != dialog, added => ((PartObjectPropertiesDialog)added).btnOk.PerformClick());
                    general.cmbCommandType.SelectedIndex = type;
                    general.btnAdd.PerformClick();
                }
            });
            Assert.Equal(lampAt, lamp.GetRect().Location);
            ((BarChartCDC)Data(chart)).BarGraphDataList.Add(new BARGRAPHDATA { NormalFgColor = Color.Red }); // over the data: the default #888888
            Data(word).OnOrSwitchForeColor = Color.Red; // saved in the layers of the button's view
            var names = new[] { "Counter", "Menu", "Speed", "State", "Level", "Enter", "Mode", "Volume", "Gauge", "Alarms", "Clock", "Write" };
            Assert.Equal(names, new[] { word, gotoScreen, display, lamp, chart, key, selector, potentiometer, meter, alarms, calendar, command }.Select(Name));
            var opened = SaveCloseAndOpen(main, "Tools.pn4");
            Assert.Equal(new[] { "RECTANGLE", "LINE", "POLYGON", "WORDBUTTON", "GOTOSCREENBUTTON", "NUMERICALDISPLAY", "MULTISTATELAMP", "BARCHART", "KEYBUTTON", "GROUP", "GROUP", "METER", "GROUP", "CALENDAR", "WORDCOMMAND", "MULTICOMMAND", "GROUP" },
                opened.Select(c => c.GetComponent().ComponentType));
            Assert.Equal(names, opened.Skip(3).Take(12).Select(Name));
            Assert.Equal("LDR 0010", ((WordWriteCommandCDC)Data(opened[14])).SDestinationDevice);
            Assert.Equal("[LM 0001]", WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionScript(Data(opened[14]).TriggerConditionCDC.DeviceORTriggerCondtnID));
            Assert.Equal(eEntityType.E_WORDWRITECOMMAND, Data(opened[14]).EntityType); // what its dialog's trigger tab is built for
            Assert.Equal(eMeterType.E_180_DEGREE, ((MeterCDC)Data(opened[11])).MeterType);
            var bar = ((BarChartCDC)Data(opened[7])).BarGraphDataList.Last();
            Assert.Equal(new[] { 0xFF0000, 0x888888 }, new Color[] { bar.NormalFgColor, bar.DataOverBgColor }.Select(c => c.ToArgb() & 0xFFFFFF));
            Assert.Equal(0xFF0000, Data(opened[3]).OnOrSwitchForeColor.ToArgb() & 0xFFFFFF);
            Assert.Equal(new[] { "E_GOTOSCREENCOMMAND", "E_KEYBUTTON" }, ((MultiFunctionButtonCDC)Data(opened[15])).LstCommandType.Select(c => c.EntityType.ToString()));
            Assert.Equal(eImageType.E_STANDARD_IMAGE, ((WindOINV3.Common.CDC.LineChartCDC)Data(opened[16])).ImageType); // what its next save writes
            var openedDisplay = (WindOINV3.Common.CDC.DataDisplayCDC.NumericDisplayCDC)((ShapeComponent)opened[5].GetComponent()).partDataCDC;
            Assert.Equal(eDataType.E_DT_BIN32_PLUSMINUS, openedDisplay.DataType); // what the dialog sets for UBIN32(D)
            Edit(opened[5], dialog => { });
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // Job: a pie chart placed, "Float32(F)" chosen as its data type in its properties dialog, OK: the part keeps
        // FLOAT32, and its dialog opened again shows "Float32(F)".
        [Fact]
        public void PieChartDataType_Float32ChosenInItsDialog_KeptAndShownAgain()
        {
            MainWindow.Run(PieChartFloat32, panelEditor: true);
        }

        public static void PieChartFloat32(MainForm main)
        {
            DrawComponent pie = Draw(main.nvPartObject.ButtonPieChart, 5, 60);
            Edit(pie, dialog => Page<PieChartPropertiesGeneralTabPage>(dialog).cmbDataType.SelectedItem = "Float32(F)");
            Assert.Equal(eDataType.E_DT_FLOAT32, ((PieChartCDC)Data(pie)).DataType);
            string shown = null;
            Edit(pie, dialog => shown = Page<PieChartPropertiesGeneralTabPage>(dialog).cmbDataType.Text);
            Assert.Equal("Float32(F)", shown);
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // Job: a calendar whose font (0) shows the size combo disabled, with the second size still stored, opened and OK:
        // its format code is built with the plain spaces of a disabled size, and OK goes through (else Cancel closes it).
        [Fact]
        public void Calendar_SecondSizeUnderADisabledSizeCombo_OkGoesThrough()
        {
            MainWindow.Run(CalendarDisabledSize, panelEditor: true);
        }

        public static void CalendarDisabledSize(MainForm main)
        {
            DrawComponent calendar = Draw(main.nvPartObject.ButtonCalendar, 5, 60);
            Data(calendar).FontIndex = 0;
            Data(calendar).FontSizeIndex = 1;
            bool saved = false;
            MainWindow.ReadMessageBox(text => { });
            // Read once the handler's OK has run; an OK that failed leaves the dialog to Cancel.
            Edit(calendar, dialog => dialog.btnOk.Click += (sender, e) =>
            {
                saved = Data(calendar).IsOkButtonClickedOnDialog;
                if (!saved)
                {
                    dialog.btnCancel.PerformClick();
                }
            });
            LadderEditorWindowTests.AnswerNoWhenClosing();
            Assert.True(saved);
        }

        // Job: a numerical display placed (its decimal symbol the point) and its dialog closed with OK: the symbol combo
        // shows the point, and the part keeps it.
        [Fact]
        public void NumericalDisplaySymbol_PointShownAndKept()
        {
            MainWindow.Run(NumericalDisplayPoint, panelEditor: true);
        }

        public static void NumericalDisplayPoint(MainForm main)
        {
            DrawComponent display = Draw(main.nvPartObject.ButtonNumericalDisplay, 5, 60);
            string shown = null;
            Edit(display, dialog => shown = Page<NumericalDisplayPropertiesGeneralTab>(dialog).cmbFloatingSymbol.Text);
            Assert.StartsWith(".", shown);
            Assert.Equal(eFloatingSymbol.E_PERIOD_SYMBOL, ((WindOINV3.Common.CDC.DataDisplayCDC.NumericDisplayCDC)Data(display)).FloatingSymbol);
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // Job: a numerical input placed, in advanced mode with the slash as its decimal symbol (as a saved project reads
        // it): its dialog opens with the slash, the symbol combo's fifth item, chosen, and OK keeps it.
        [Fact]
        public void NumericalInputSymbol_SlashShownAndKept()
        {
            MainWindow.Run(NumericalInputSlash, panelEditor: true);
        }

        public static void NumericalInputSlash(MainForm main)
        {
            DrawComponent input = Draw(main.nvPartObject.ButtonINumericInput, 5, 60);
            ((NumericalInputCDC)Data(input)).CurrentMode = eCurrentMode.E_ADVANCED_MODE;
            ((NumericalInputCDC)Data(input)).FloatingSymbol = eFloatingSymbol.SLASH;
            int shown = -1;
            Edit(input, dialog => shown = Page<NumericalInputPropertiesGeneralTabPage>(dialog).cmbFloatingSymbol.SelectedIndex);
            Assert.Equal(4, shown);
            Assert.Equal(eFloatingSymbol.SLASH, ((NumericalInputCDC)Data(input)).FloatingSymbol);
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // Job: a line chart placed, its pen given its line size from a device and a dashed line type; the project saved and
        // opened back: the pen keeps its dashed line type.
        [Fact]
        public void LineChartPenWithItsSizeFromADevice_SavedAndOpenedBackWithItsLineType()
        {
            MainWindow.Run(LineChartPen, panelEditor: true);
        }

        public static void LineChartPen(MainForm main)
        {
            var chart = (WindOINV3.Common.CDC.LineChartCDC)Data(Draw(main.nvPartObject.ButtonLineChart, 5, 60));
            chart.AxisData.YAxisData.LstYScaleData[0].LstPenChannelDataStruct.Clear();
            chart.AxisData.YAxisData.LstYScaleData[0].LstPenChannelDataStruct.Add(new WindOINV3.Common.CDC.PEN_CHANNEL_DATA_STRUCT(true)
            {
                LogNo = 1,
                LineType = eLineStyle.E_DASHED,
                LineSizeValue = eMinMaxMode.E_DEVICE_MINMAX,
                LineSizeDevice = "LDR 0010"
            });
            var opened = (WindOINV3.Common.CDC.LineChartCDC)Data(SaveCloseAndOpen(main, "Pen.pn4").Single());
            Assert.Equal(eLineStyle.E_DASHED, opened.AxisData.YAxisData.LstYScaleData[0].LstPenChannelDataStruct.Single().LineType);
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // Job: a line chart placed, its cursor showing the month and day with no time (time format 0 in the file); the
        // project saved and opened back: the cursor shows the date alone.
        [Fact]
        public void LineChartCursorWithNoTime_SavedAndOpenedBackShowingTheDate()
        {
            MainWindow.Run(LineChartCursorDate, panelEditor: true);
        }

        public static void LineChartCursorDate(MainForm main)
        {
            var chart = (WindOINV3.Common.CDC.LineChartCDC)Data(Draw(main.nvPartObject.ButtonLineChart, 5, 60));
            chart.CursorInfoCDC.ClockType = eClockTypeTrend.MONTH_DATE_DAY_TYPE;
            chart.CursorInfoCDC.DateType = eDateType.E_MMDDYY;
            var opened = (WindOINV3.Common.CDC.LineChartCDC)Data(SaveCloseAndOpen(main, "Cursor.pn4").Single());
            Assert.Equal(eClockTypeTrend.E_DATE_TREND, opened.CursorInfoCDC.ClockType);
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // The project saved as file (File > Save), closed and opened back (File > Open, its screen 1): the screen's parts.
        private static List<DrawComponent> SaveCloseAndOpen(MainForm main, string file)
        {
            string path = Path.Combine(Path.GetTempPath(), file);
            LadderEditorWindowTests.AnswerFileDialog(path);
            PrintAndNetworkDialogsWindowTests.Click(main, "btnSave");
            PrintAndNetworkDialogsWindowTests.Click(main, "btnClose");
            Assert.Empty(WNVScreenEntityManager.Default.ScreenList.List);
            MainWindow.WhenShown<OpenCloseDeleteScreenDialog>(dialog =>
            {
                dialog.lstScreenList.Items[0].Selected = true;
                dialog.btnOk.PerformClick();
            });
            LadderEditorWindowTests.AnswerFileDialog(path);
            PrintAndNetworkDialogsWindowTests.Click(main, "btnOpen");
            return ((DrawScreen)WNVManager.Default.ActiveScreen).Components.List.Cast<DrawComponent>().ToList();
        }

        // What a word write command's or word button's dialog shows: its mode and data type items, its devices and values.
        private static string Shown(DrawComponent part)
        {
            string shown = null;
            Edit(part, dialog =>
            {
                var general = Page<WordButtonPropertiesGeneralTabPage>(dialog);
                shown = string.Join("|", general.actionModeCmbBx.SelectedIndex, general.dataTypeCmbBx.SelectedIndex, general.destinationDeviceTxtBx.Text,
                    general.sourceDataOrSource2DeviceTxtBx.Text, general.source1TxtBx.Text, general.sourceDataOrSource2ValueIntInpt.Value,
                    general.sourceDataOrSource2OnDataIntInpt.Value, general.sourceDataOrSource2OffDataIntInpt.Value);
            });
            Assert.True(Data(part).IsOkButtonClickedOnDialog, shown);
            return shown;
        }

        // Job: a word write command placed for each action mode its dialog offers (Set, Move, Momentary, add, subtract,
        // multiply, divide, mod, OR, AND, XOR), each with its destination, a data type and its value, ON/OFF data or
        // source devices, and two word buttons (Move, and Add with BIN32(L)); the project saved and opened back: each
        // part keeps its mode and write count, and each dialog shows the same mode, data type, devices and values, and
        // takes OK.
        [Fact]
        public void WordWriteCommandModes_SavedAndOpenedBack()
        {
            MainWindow.Run(WordWriteModes, panelEditor: true);
        }

        public static void WordWriteModes(MainForm main)
        {
            var parts = main.nvPartObject;
            // Each part's mode item and the data type item chosen (Move has none; OR, AND and XOR list two types): the
            // commands' eleven modes, then the buttons' Move and Add.
            int[] modes = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 1, 4 }, types = { 1, -1, 2, 3, 4, 5, 0, 0, 1, 0, 1, -1, 3 };
            var placed = Enumerable.Range(0, 11).Select(i => Draw(parts.ButtonWNVWordWriteCommand, 5 + 40 * i, 5)).ToList();
            placed.Add(Draw(parts.ButtonWNVWordButton, 5, 60));
            placed.Add(Draw(parts.ButtonWNVWordButton, 60, 60));
            for (int i = 0; i < placed.Count; i++)
            {
                int mode = modes[i], type = types[i], device = 10 + i;
                bool command = i < 11;
                Edit(placed[i], dialog =>
                {
                    var general = Page<WordButtonPropertiesGeneralTabPage>(dialog);
                    general.actionModeCmbBx.SelectedIndex = mode;
                    if (type >= 0)
                    {
                        general.dataTypeCmbBx.SelectedIndex = type;
                    }
                    general.destinationDeviceTxtBx.Text = "LDR" + device;
                    if (command)
                    {
                        Page<CommonTriggerConditionPropertiesTabPage>(dialog).txtDevice.Text = "LM" + device; // its trigger
                    }
                    if (mode == 1)
                    {
                        general.sourceDataOrSource2DeviceTxtBx.Text = "LDR100";
                    }
                    else if (mode == 2)
                    {
                        general.sourceDataOrSource2OnDataIntInpt.Value = 3;
                        general.sourceDataOrSource2OffDataIntInpt.Value = 4;
                    }
                    else
                    {
                        general.sourceDataOrSource2ValueIntInpt.Value = device;
                        if (mode > 2)
                        {
                            general.source1TxtBx.Text = "LDR200";
                        }
                    }
                });
            }
            Func<DrawComponent, string> kept = part => ((WordButtonCDC)Data(part)).ActionMode + "|" + ((WordButtonCDC)Data(part)).ValueWriter;
            var before = placed.Select(kept).ToList();
            var shown = placed.Select(Shown).ToList();
            Assert.Equal(modes, shown.Select(s => int.Parse(s.Split('|')[0])));
            List<DrawComponent> opened = SaveCloseAndOpen(main, "Modes.pn4");
            Assert.Equal(before, opened.Select(kept));
            Assert.Equal(shown, opened.Select(Shown));
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }
    }
}
