/*
 * Imports shapes from an NMF file, applies line, pattern and color changes to the selected shapes,
 * builds groups from several components, and builds the text-style and reshape context menus.
 * Import and CreateGroup follow the same order: build a GroupComponent named from
 * FirstOrNextGroupNumber with an entity ID from the screen, let MakeGroupBySelected fill it, add
 * it to the screen and the object list, sync each draw component's selection with its data, then
 * register a command with UndoRedoManager. Before grouping, line charts can be switched to a
 * standard image; their earlier clones, kept in changedLineChartsWhenGroup by list position,
 * become the undo state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Command;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.Collections;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using WindOINV3.TriggerConditionManager;
using WindOINV3.Windows;
using WindOINV4.NV4Converter;
using WINDLDR.NV3UserControls.Format;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// Do import handling when right click ImportComponents_Click
        /// </summary>
        /// <param name="NMFFileName"> nmf file path</param>
        private void ImportNMFFileAndAddComponentsToScreen(String NMFFileName)
        {
            // A missing file returns silently with no message.
            if (File.Exists(NMFFileName))
            {
                // This first read gives the components to add; the checks below read the same file
                // again on their own.
                var components = SerializationManager.Default.ReadNMFDataFile(NMFFileName, true, false);
                bool IsV4Nmf = false;
                bool isChangeText = false;
                bool isFillObject = false;
                // A null or empty result means the file could not be used, so the user is told and
                // nothing changes on the screen.
                if (components == null || components.Count == 0)
                {
                    //invlid NMF
                    var msgTitle = XMLResourceManager.Default.GetMLString("WNV_NV3_Invalid_NMF_Error_Msg_Title");
                    string msgText = String.Empty;
                    // The version flag set by the last read picks the message: a version text,
                    // formatted with an empty argument, or the general invalid-file text.
                    if (SerializationManager.Default.NMFFileVersionInvalid)
                        msgText = String.Format(XMLResourceManager.Default
                            .GetMLString("WNV_VERSION_INVALID_NMF"), string.Empty);
                    else
                        msgText = XMLResourceManager.Default.GetMLString("WNV_NV3_Invalid_NMF_Error_Msg_Text");
                    MessageBox.Show(msgText, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // The file is loaded a second time here just to see whether its fills or text
                // fonts fit the current OI type.
                JudgeNmfFileIsNeedChangeTextOrFillByOIType(NMFFileName, out isChangeText, out isFillObject);
                if (isChangeText || isFillObject)
                {
                    // The converted list replaces the first read; if the conversion reports a V4
                    // file, the block below is skipped and nothing is added.
                    components = CheckAndConvertImportNMF(NMFFileName, out IsV4Nmf);
                }

                if (!IsV4Nmf)
                {
                    // Focus leaves the object list before rows are added, so the new rows are not
                    // mixed with an earlier focused row.
                    ObjectListManager.Default.LostFocus(false, true);
                    List<IDrawComponent> drawComponentList = new List<IDrawComponent>();
                    // Builds draw components for the imported data into drawComponentList, which
                    // only the group branch uses.
                    WNVManager.Default.ActiveScreen.CreateDrawComponentsFromComponents(components, drawComponentList);

                    ICommand command = new AddCommand();
                    // Several imported components are wrapped in one new group so they come in as
                    // a single selected object; one component is added on its own.
                    if (components.Count > 1)
                    {
                        ///ATR 280959 grouping on import
                        GroupComponent groupComponent = new GroupComponent(GetFirstOrNextGroupName(), "GROUP", new Point[] { });
                        // The group gets the screen's next ID for the "GROUP" type, and its name
                        // is the type's display name followed by that ID.
                        groupComponent.EntityID = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).GetFirstOrNextPartButtonID("GROUP");
                        groupComponent.Name = GetComponentName(groupComponent.ComponentType) + groupComponent.EntityID.ToString();
                        MakeGroupBySelected(drawComponentList, ref groupComponent, true);
                        groupComponent.IsSelected = true;
                        ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).AddComponent(groupComponent);
                        ObjectListManager.Default.AddRow(groupComponent);
                        command.SetState(groupComponent);
                        // Marks the grouping as done by the user, as CreateGroup also does.
                        isUserGrouped = true;
                    }
                    else
                    {
                        var groupCompo = components[0];
                        // A single component takes the next ID for its own type, using the
                        // upper-case type string as the key.
                        groupCompo.EntityID = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).GetFirstOrNextPartButtonID(groupCompo.ComponentType.ToUpperInvariant());
                        groupCompo.IsSelected = true;
                        ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).AddComponent(groupCompo);
                        ObjectListManager.Default.AddRow(groupCompo);
                        command.SetState(groupCompo);
                    }

                    // The add command is executed and then registered for undo under the active
                    // screen's key, so undo removes the whole import.
                    command.Execute();
                    UndoRedoManager.Default.AddCommand(command, WNVManager.Default.GetUndoRedoManagerkey());
                    // Copies each data component's IsSelected flag onto its draw component, so
                    // only the new group or component shows as selected.
                    foreach (var drawComponent in WNVManager.Default.ActiveScreen.Components.List)
                    {
                        drawComponent.SetSelected(drawComponent.GetComponent().IsSelected);
                    }

                    // The object list selection is only re-synced when the draw site reports a
                    // change in its selection.
                    if (WNVManager.Default.ActiveScreen.DrawSite.SelectedComponentsUpdated)
                    {
                        SetSelectionOfObjectList(WNVManager.Default.ActiveScreen.Components.List);
                    }

                    ///ATR 292334 For Imported NMF , screen is not getting updated
                    AutoResizeText((DrawComponent)WNVManager.Default.ActiveScreen.componentview);
                    RefreshScreenBySelection();
                    Default.NotifyObservers(false, false, null, null, null);
                }
            }
        }

        /// <summary>
        /// Reads the NMF file and sets two flags: isChangeFill when the current OI type lacks fill
        /// support and the file has a FILL component, and isChangeText when a text component's
        /// outline-font setting differs from what the OI type allows. Both start false, so they
        /// stay false for an empty file.
        /// </summary>
        public void JudgeNmfFileIsNeedChangeTextOrFillByOIType(string nmfPath, out bool isChangeText, out bool isChangeFill)
        {
            isChangeText = false;
            isChangeFill = false;
            NMFDataFileSO nmfSO = new NMFDataFileSO(false);
            var componentList = nmfSO.LoadNMFData(nmfPath, false);
            for (int i = 0; i < componentList.Count; i++)
            {
                // Once isChangeFill is true this test is skipped for the remaining components.
                if (!CurrentOITypeHelper.Instance.CurrentOIType.IsSupportFill() && componentList[i].ComponentType == "FILL" && isChangeFill == false)
                {
                    isChangeFill = true;
                }
                if (componentList[i].ComponentType == "TEXTCOMPONENT" && isChangeText == false)
                {
                    TextComponent textCom = (TextComponent)componentList[i];
                    // A font type of 16 never sets the flag, whatever the outline setting.
                    // Example: the OI type enables outline fonts, a text uses a non-outline font
                    // of type 8, so isChangeText becomes true.
                    if (WindOINV3.CDC.Helper.IsOutLineFont(textCom.TextCDC.FontType) != CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled()
                        && textCom.TextCDC.FontType != 16)
                    {
                        isChangeText = true;
                    }
                }
            }
        }

        /// <summary>
        /// For Text Style MenuItem
        /// </summary>
        /// <param name="menuItem"></param>
        /// <param name="resources"></param>
        /// <param name="list"></param>
        private void EnableTextStyleOnTextObject(ref ButtonItem menuItem, ref System.ComponentModel.ComponentResourceManager resources, List<IDrawComponent> list)
        {
            // Starts as the invalid style, which stands for no text component seen yet.
            eTextStyle checkedState = eTextStyle.E_INVALID_STYLE;
            ButtonItem mainMenu50 = new ButtonItem(); // Text Style item

            // The three item icons come from the TextStyle resources, each scaled to 16 by 16.
            resources = new System.ComponentModel.ComponentResourceManager(typeof(TextStyle));

            // The parent item is set up here, but is enabled below only when the list holds a text
            // component.
            this.SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_DRAW_TEXT_STYLE_50");

            //Regular
            this.SetMenuItem(ref mainMenu50, "WNV_CONTEXTMENU_DRAW_TEXT_STYLE_REGULAR_50");
            // Each style item is enabled only when dialog launch is allowed, and all three share
            // one click handler.
            mainMenu50.Image = new Bitmap(((Icon)(resources.GetObject("buttonItem180.Icon"))).ToBitmap(), 16, 16);
            mainMenu50.Enabled = this.enableDialogLaunch;
            mainMenu50.Click += new EventHandler(this.btnTextStyle_Click);
            mainMenu50.AutoCheckOnClick = true;
            // The check indexes in the switch below rely on Regular, Bold and Shadow being added
            // in this order as the first sub-items.
            menuItem.SubItems.Add(mainMenu50);
            //Bold
            this.SetMenuItem(ref mainMenu50, "WNV_CONTEXTMENU_DRAW_TEXT_STYLE_BOLD_50");
            mainMenu50.Image = new Bitmap(((Icon)(resources.GetObject("buttonItem181.Icon"))).ToBitmap(), 16, 16);
            mainMenu50.Enabled = this.enableDialogLaunch;
            mainMenu50.Click += new EventHandler(this.btnTextStyle_Click);
            mainMenu50.AutoCheckOnClick = true;
            menuItem.SubItems.Add(mainMenu50);

            //Shadow
            this.SetMenuItem(ref mainMenu50, "WNV_CONTEXTMENU_DRAW_TEXT_STYLE_SHADOW_50");
            mainMenu50.Image = new Bitmap(((Icon)(resources.GetObject("buttonItem182.Icon"))).ToBitmap(), 16, 16);
            mainMenu50.Enabled = this.enableDialogLaunch;
            mainMenu50.Click += new EventHandler(this.btnTextStyle_Click);
            mainMenu50.AutoCheckOnClick = true;
            menuItem.SubItems.Add(mainMenu50);

            // The first text component's style is taken as the one to check; any text with another
            // style returns at once, so mixed styles leave every item unchecked.
            foreach (IDrawComponent component in list)
            {
                if (component.GetComponent().ComponentType == "TEXTCOMPONENT")
                {
                    menuItem.Enabled = true;
                    TextComponent textComponent = (TextComponent)component.GetComponent();
                    // Example: two texts, both Bold: the first sets checkedState to Bold, the
                    // second matches, and index 1 is checked.
                    checkedState = (checkedState == eTextStyle.E_INVALID_STYLE) ? textComponent.TextCDC.TextStyle : checkedState;

                    if (checkedState != textComponent.TextCDC.TextStyle)
                    {
                        return;
                    }
                }
            }

            // With no text component in the list the state stays invalid, so the default case
            // checks nothing.
            switch (checkedState)
            {
                    case eTextStyle.E_TS_REGULAR:
                        ((ButtonItem)menuItem.SubItems[0]).Checked = true;
                        break;
                    case eTextStyle.E_TS_BOLD:
                        ((ButtonItem)menuItem.SubItems[1]).Checked = true;
                        break;
                    case eTextStyle.E_TS_SHADOW:
                        ((ButtonItem)menuItem.SubItems[2]).Checked = true;
                        break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Context Menu creation
        /// </summary>
        /// <param name="e"></param>
        private void CreateReshapeContextMenu(MouseEventArgs e)
        {
            // Rebuilds the shared context menu and its bar before the reshape items are added.
            InitContextMenu(ref screenMainMenu, ref screenContextMenuBar);

            ButtonItem mainMenu11 = new ButtonItem(string.Empty,
                                   XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_DRAW_RESHAPE_ADD_POINT_50"));
            mainMenu11.Click += new EventHandler(this.menuItemAddPoint_Click);
            // Whether Add Point is enabled depends on the mouse event, through
            // EnableDisableAddReshapeMenuItem.
            mainMenu11.Enabled = this.EnableDisableAddReshapeMenuItem(e);
            screenMainMenu.SubItems.Add(mainMenu11);

            mainMenu11 = new ButtonItem(string.Empty,
                    XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_DRAW_RESHAPE_DELETE_POINT_50"));
            mainMenu11.Click += new EventHandler(this.menuItemDeletePoint_Click);
            // Whether Delete Point is enabled is decided from the same mouse event.
            mainMenu11.Enabled = this.EnableDisableDeleteReshapeMenuItem(e);
            screenMainMenu.SubItems.Add(mainMenu11);

            mainMenu11 = new ButtonItem(string.Empty, XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_DRAW_RESHAPE_QUIT_RESHAPE_50"));
            // Quit Reshape is always enabled and starts a new group, so a separator sets it apart
            // from the point items.
            mainMenu11.BeginGroup = true;
            mainMenu11.Click += new EventHandler(this.menuItemQuitReshape_Click);
            this.screenMainMenu.SubItems.Add(mainMenu11);

            // The menu is attached to the active screen's draw site, which is where it pops up.
            this.screenContextMenuBar.SetContextMenuEx(WNVManager.Default.ActiveScreen.DrawSite, this.screenMainMenu);
        }

        /// <summary>
        /// Get the next group name
        /// </summary>
        /// <returns></returns>
        private string GetFirstOrNextGroupName() => "GROUP" + FirstOrNextGroupNumber++;

        /// <summary>
        /// Number of the next group name; rises with each grouping part added to a screen.
        /// </summary>
        public int FirstOrNextGroupNumber;

        /// <summary>
        /// Change line width
        /// </summary>
        /// <param name="LineWidth"></param>
        public void ChangeLineWidth(int LineWidth)
        {
            // The line width is written directly onto each component that qualifies; the screen is
            // then redrawn once at the end.
            DataComponents<IComponent> changedComponents = new DataComponents<IComponent>();
            foreach (IDrawComponent drawComponent in WNVManager.Default.ActiveScreen.SelectedComponents.List)
            {
                IComponent component = drawComponent.GetComponent();
                // Fills, groups, texts and pictures have no line to change and keep their width.
                if (component.ComponentType == "FILL" ||
                    component.ComponentType == "GROUP" ||
                    component.ComponentType == "TEXTCOMPONENT" ||
                    component.ComponentType == "PICTURECOMPONENT")
                {
                    continue;
                }
                // Width 2 is not applied to rectangles, circles, arcs or pies, so those keep their
                // current width.
                if (LineWidth == 2 && (
                    component.ComponentType == "RECTANGLE" ||
                    component.ComponentType == "CIRCLE" ||
                    component.ComponentType == "ARC" ||
                    component.ComponentType == "PIE"))
                {
                    continue;
                }
                else if ((LineWidth == 3 || LineWidth == 5)
                    && (((ShapeComponent)component).LineStyle == eLineStyle.Stippled ||
                        ((ShapeComponent)component).LineStyle == eLineStyle.E_LONGDASHED ||
                        ((ShapeComponent)component).LineStyle == eLineStyle.ShortDash ||
                        ((ShapeComponent)component).LineStyle == eLineStyle.E_LONGDASHDOT ||
                        ((ShapeComponent)component).LineStyle == eLineStyle.E_LONGDASHDOTDOT))
                {
                    continue;
                }

                ((ShapeComponent)component).LinePen.Width = LineWidth;
                // Any width other than 1 clears the shadow on rectangles and circles, and on the
                // default shape properties as well.
                if (LineWidth != 1)
                {
                    if (component.ComponentType == "RECTANGLE" || component.ComponentType == "CIRCLE")
                    {
                        ((ClosedShapeComponent)component).Shadow = 0;
                        defaultShapeProperty.Shadow = 0;
                    }
                }

                changedComponents.Add(component);
            }

            // The default shape properties take the new width even when every selected shape was
            // skipped, so new shapes use it.
            defaultShapeProperty.LinePen.Width = LineWidth;
            defaultShapeProperty.PenWidth = LineWidth;
            // The redraw needs an active screen; the loop above already reads ActiveScreen without
            // checking it.
            if (WNVManager.Default.ActiveScreen != null)
            {
                WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true, false, null);
            }
        }

        /// <summary>
        /// Change line Type
        /// </summary>
        /// <param name="lineStyle"></param>
        public void ChangeLineTypeMethod(eLineStyle lineStyle)
        {
            // Line styles follow the same skip list and redraw as ChangeLineWidth.
            DataComponents<IComponent> changedComponents = new DataComponents<IComponent>();
            foreach (IDrawComponent drawComponent in WNVManager.Default.ActiveScreen.SelectedComponents.List)
            {
                IComponent component = drawComponent.GetComponent();
                if (component.ComponentType == "FILL" ||
                    component.ComponentType == "GROUP" ||
                    component.ComponentType == "TEXTCOMPONENT" ||
                    component.ComponentType == "PICTURECOMPONENT")
                {
                    continue;
                }
                // A stippled, dashed or dash-dot style is not applied to a shape whose pen width
                // is 3 or 5. Example: dashed requested for a width-5 line, so the line keeps its
                // current style.
                if ((lineStyle == eLineStyle.Stippled ||
                    lineStyle == eLineStyle.E_LONGDASHED ||
                    lineStyle == eLineStyle.ShortDash ||
                    lineStyle == eLineStyle.E_LONGDASHDOT ||
                    lineStyle == eLineStyle.E_LONGDASHDOTDOT) &&
                    (((ShapeComponent)component).LinePen.Width == 3 ||
                     ((ShapeComponent)component).LinePen.Width == 5))
                {
                    continue;
                }

                ((ShapeComponent)component).LineStyle = lineStyle;
                // Any style except Invisible clears the shadow on rectangles and circles, and on
                // the default shape properties.
                if (lineStyle != eLineStyle.Invisible)
                {
                    if (component.ComponentType == "RECTANGLE" || component.ComponentType == "CIRCLE")
                    {
                        ((ClosedShapeComponent)component).Shadow = 0;
                        defaultShapeProperty.Shadow = 0;
                    }
                }

                changedComponents.Add(component);
            }

            // The default shape properties take the new style even when no shape was changed.
            defaultShapeProperty.LineStyle = lineStyle;
            if (WNVManager.Default.ActiveScreen != null)
            {
                WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true, false, null);
            }
        }

        /// <summary>
        /// Change color pattern
        /// </summary>
        /// <param name="pattern"></param>
        private void ChangePattern(ePattern pattern)
        {
            // The pattern is stored as an integer on closed shapes and as an ePattern on fills;
            // the brush is refreshed through EditShapeCommand for the first shape changed.
            EditShapeCommand changeState = new EditShapeCommand();
            bool isBrushUpdated = false;
            var changedComponents = new DataComponents<IComponent>();
            foreach (IDrawComponent drawComponent in WNVManager.Default.ActiveScreen.SelectedComponents.List)
            {
                IComponent component = drawComponent.GetComponent();
                if (component.ComponentType == "RECTANGLE" ||
                    component.ComponentType == "POLYGON" ||
                    component.ComponentType == "CIRCLE" ||
                    component.ComponentType == "PIE" ||
                    component.ComponentType == "DIAMOND" ||
                    component.ComponentType == "HEXAGON" ||
                    component.ComponentType == "OCTAGON" ||
                    component.ComponentType == "PENTAGON" ||
                    component.ComponentType == "TRIANGLE")
                {
                    ((ClosedShapeComponent)component).SpeclPattern = (int)pattern;
                    // UpdateBrush runs only once per call, for the first closed shape or fill that
                    // gets the pattern.
                    if (!isBrushUpdated)
                    {
                        changeState.UpdateBrush(component);
                        isBrushUpdated = true;
                    }
                }
                else if (component.ComponentType == "FILL")
                {

                    // The Line0 to Line13 patterns are not given to fills; the continue also
                    // leaves such a fill out of the IsSelected step below.
                    if (pattern == ePattern.Line0 ||
                        pattern == ePattern.Line1 ||
                        pattern == ePattern.Line2 ||
                        pattern == ePattern.Line3 ||
                        pattern == ePattern.Line4 ||
                        pattern == ePattern.Line5 ||
                        pattern == ePattern.Line6 ||
                        pattern == ePattern.Line7 ||
                        pattern == ePattern.Line8 ||
                        pattern == ePattern.Line9 ||
                        pattern == ePattern.Line10 ||
                        pattern == ePattern.Line11 ||
                        pattern == ePattern.Line12 ||
                        pattern == ePattern.Line13)
                    {
                        continue;
                    }
                    ((FillComponent)component).SelectedFillPattern = pattern;
                    if (!isBrushUpdated)
                    {
                        changeState.UpdateBrush(component);
                        isBrushUpdated = true;
                    }
                }
                // Every other selected component, whatever its type, is marked selected.
                component.IsSelected = true;
                changedComponents.Add(component);
            }
        }

        /// <summary>
        /// Change fore ground color
        /// </summary>
        /// <param name="color"></param>
        private void ChangeForeGroundColor(Color color)
        {
            // Sets the line color on shapes and the foreground color on fills, and refreshes the
            // brush of the first closed shape only.
            EditShapeCommand editShape = new EditShapeCommand();
            bool updateBrush = false;
            DataComponents<IComponent> changedComponents = new DataComponents<IComponent>();
            foreach (IDrawComponent drawComponent in WNVManager.Default.ActiveScreen.SelectedComponents.List)
            {
                IComponent component = drawComponent.GetComponent();
                // Marked selected before the type check, so pictures, texts and groups are marked
                // too even though their color stays the same.
                component.IsSelected = true;
                if (component.ComponentType == "PICTURECOMPONENT" ||
                    component.ComponentType == "TEXTCOMPONENT" ||
                    component.ComponentType == "GROUP")
                {
                    continue;
                }

                // The fill test comes first, since a fill is not given a line pen color here.
                if (component is FillComponent)
                {
                    ((FillComponent)component).FillForegroundColor = color;
                }
                else
                {
                    ((ShapeComponent)component).LinePen.Color = color;
                }
                // A fill or an open shape gets its color set, but only a ClosedShapeComponent can
                // take the single brush refresh.
                if (!updateBrush && component is ClosedShapeComponent)
                {
                    editShape.UpdateBrush(component);
                    updateBrush = true;
                }

                changedComponents.Add(component);
            }
        }

        /// <summary>
        /// Change back round color
        /// </summary>
        /// <param name="color"></param>
        private void ChangeBackGroundColor(Color color)
        {
            // Sets the back color on closed shapes and the background color on fills; open shapes
            // have no area and are skipped with texts, pictures and groups.
            EditShapeCommand changeState = new EditShapeCommand();
            bool updateBrush = false;
            DataComponents<IComponent> changedComponents = new DataComponents<IComponent>();
            foreach (IDrawComponent drawComponent in WNVManager.Default.ActiveScreen.SelectedComponents.List)
            {
                IComponent component = drawComponent.GetComponent();
                component.IsSelected = true;
                if (component.ComponentType == "PICTURECOMPONENT" ||
                    component.ComponentType == "TEXTCOMPONENT" ||
                    component.ComponentType == "GROUP" ||
                    component.ComponentType == "POLYLINE" ||
                    component.ComponentType == "LINE" ||
                    component.ComponentType == "ARC")
                {
                    continue;
                }

                if (component is FillComponent)
                {
                    ((FillComponent)component).FillBackgroundColor = color;
                }
                else
                {
                    ((ClosedShapeComponent)component).BackColor = color;
                }
                // Unlike the foreground case, the first component that gets a color, fill or
                // closed shape, takes the one brush refresh.
                if (!updateBrush)
                {
                    changeState.UpdateBrush(component);
                    updateBrush = true;
                }

                changedComponents.Add(component);
            }
        }

        /// <summary>
        /// Make selected components as one group
        /// </summary>
        public void CreateGroup()
        {
            // Keeps the group's ID from before MakeGroupBySelected and AddComponent, so it can be
            // set again before UpdateComponent.
            int Entityid = 0;
            // Grouping needs an active screen and at least two selected components; anything less
            // returns without change.
            if (WNVManager.Default.ActiveScreen == null || WNVManager.Default.ActiveScreen.SelectedComponents.Count <= 1)
            {
                return;
            }

            // A true result means the user declined the line chart warning, so no group is made.
            if (CheckLineChartGroup(WNVManager.Default.ActiveScreen.SelectedComponents.List))
            {
                return;
            }
            GroupComponent groupCompo = new GroupComponent(GetFirstOrNextGroupName(), "GROUP", new Point[] { });
            groupCompo.EntityID = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).GetFirstOrNextPartButtonID("GROUP");
            Entityid = groupCompo.EntityID;
            groupCompo.Name = GetComponentName(groupCompo.ComponentType) + groupCompo.EntityID.ToString();
            // The grouping works on a copy of the selection list, not on the screen's own list.
            List<IDrawComponent> drawComponentList = new List<IDrawComponent>(WNVManager.Default.ActiveScreen.SelectedComponents.List);

            MakeGroupBySelected(drawComponentList, ref groupCompo, false);
            groupCompo.IsSelected = true;
            ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).AddComponent(groupCompo);
            // The saved ID is set again and written back with UpdateComponent, so the stored group
            // carries the ID taken at the start.
            groupCompo.EntityID = Entityid;
            ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).UpdateComponent(groupCompo);
            ObjectListManager.Default.AddRow(groupCompo);
            // The object list drops its focus only after the group's row is added.
            ObjectListManager.Default.LostFocus(false, true);
            Default.NotifyObservers(false, false, null, null, null);
            // Each draw component takes the selected state of its data, which leaves the new group
            // selected.
            foreach (var drawComponent in WNVManager.Default.ActiveScreen.Components.List)
            {
                drawComponent.SetSelected(drawComponent.GetComponent().IsSelected);
            }

            if (WNVManager.Default.ActiveScreen.DrawSite.SelectedComponentsUpdated)
            {
                SetSelectionOfObjectList(WNVManager.Default.ActiveScreen.Components.List);
            }

            ICommand changeState = new GroupUngroupCommand();
            // When line charts were switched to a standard image, the undo state is a clone of the
            // group whose entries at those positions hold the earlier clones. This relies on the
            // group's ComponentList keeping the order of the selection list.
            if (changedLineChartsWhenGroup.Count > 0)
            {
                var oldGroupComponents = (GroupComponent)groupCompo.Clone();
                foreach (var item in changedLineChartsWhenGroup.ToList())
                {
                    oldGroupComponents.ComponentList[item.Key] = item.Value;
                }

                // The dictionary is cleared once used, so a later grouping without line charts
                // does not reuse it.
                changedLineChartsWhenGroup.Clear();
                changeState.SetState(oldGroupComponents, groupCompo);
            }
            else
            {
                changeState.SetState(groupCompo);
            }

            // The add command is run here but is not put on the undo stack; only the group/ungroup
            // command is.
            ICommand command = new AddCommand();
            command.SetState(groupCompo);
            isUserGrouped = true;
            command.Execute();
            // The undo entry goes under the active screen's undo key.
            UndoRedoManager.Default.AddCommand(changeState, WNVManager.Default.GetUndoRedoManagerkey());

            RefreshScreenBySelection();
            WNVManager.Default.ActiveScreen.DrawSite.Focus();
        }

        /// <summary>
        /// Check line chart when group componet
        /// </summary>
        /// <param name="componetList"></param>
        /// <returns></returns>
        public bool CheckLineChartGroup(List<IDrawComponent> componetList)
        {
            // Returns true only when the selection is a special line chart group and the user
            // chooses No; otherwise a confirmed warning leads to the charts being changed.
            bool isCancel = false;
            if (IsLineChartSpecialGroup(componetList, true))
            {
                isCancel = ShowLineChartGroupWarningMessage();
                if (!isCancel)
                {
                    // The charts changed are those in the active screen's selection, not the list
                    // passed in.
                    ChangeStandardForLineChart(WNVManager.Default.ActiveScreen.SelectedComponents.List);
                }
            }
            return isCancel;
        }

        /// <summary>
        /// Show Warning message
        /// </summary>
        /// <returns></returns>
        public bool ShowLineChartGroupWarningMessage()
        {
            // The warning dialog only appears while the USERSETTINGS GroupLineChartWarning value
            // in NV4PREFERENCES.INI is 0 (0 is also the default); any other value skips it and
            // returns false.
            bool isCancel = false;
            var Section = new List<String> { "NV4PREFERENCES.INI", "USERSETTINGS", "GroupLineChartWarning" };
            if(ConfigurationDataBase.Default.GetValueForIniFile(Section[0], Section[1], Section[2], 0) == 0)
            {
                // The INI section, key and value names go to the dialog together with the warning
                // text.
                var commonMessage = new CommonMessageDialog(CommonMessageDialog.ButtonType.YesNo, MessageBoxIcon.Warning, Section, XMLResourceManager.Default.GetMLString("WNV_LINECHART_GROUP_WARING"));
                if (commonMessage.ShowDialog() == DialogResult.No)
                {
                    // Only a No answer cancels; Yes or any other result lets the grouping go on.
                    isCancel = true;
                }
            }
            return isCancel;
        }

        /// <summary>
        /// Check line chart condition and Change Standard for line chart
        /// </summary>
        /// <param name="components"></param>
        public void ChangeStandardForLineChart(List<IDrawComponent> components)
        {
            // The index counts every component in the list, so the dictionary keys are list
            // positions and not line chart counts.
            var index = 0;
            // A new dictionary is made on each call, dropping whatever a previous call saved.
            changedLineChartsWhenGroup = new Dictionary<int, IComponent>();
            if (components != null)
            {
                // The number of line charts decides below whether a changed chart is marked as a
                // group component.
                var count = components.Where(obj => obj.GetComponent().ComponentType == "LINECHART").ToList().Count;
                foreach (var item in components)
                {
                    if (item.GetComponent().ComponentType == "LINECHART")
                    {
                        LineChartCDC cdc = ((PartObjectComponent)item.GetComponent()).partDataCDC as LineChartCDC;
                        // Only charts currently shown as a line chart image are changed; any other
                        // line chart keeps its settings and is not saved.
                        if (cdc.ImageType == eImageType.LineChart)
                        {
                            // A clone taken before the change holds the state that CreateGroup
                            // puts into the undo command.
                            var oldComponent = (IComponent)item.GetComponent().Clone();
                            if (!changedLineChartsWhenGroup.ContainsKey(index))
                            {
                                // Example: for the list [rectangle, line chart, text], the chart's
                                // clone is stored under key 1.
                                changedLineChartsWhenGroup.Add(index, oldComponent);
                            }
                            else
                            {
                                changedLineChartsWhenGroup[index] = oldComponent;
                            }

                            // The chart becomes a standard image with the same ON and OFF image ID
                            // and a black plate.
                            cdc.ImageType = eImageType.E_STANDARD_IMAGE;
                            cdc.OFFImageID = 6604;
                            cdc.ONImageID = 6604;
                            cdc.PlateColor = System.Drawing.Color.Black;
                            // IsGroupComponent is set only when the list holds exactly one line
                            // chart.
                            if (count == 1)
                            {
                                cdc.IsGroupComponent = true;
                            }
                        }
                    }

                    index++;
                }
            }
        }

        /// <summary>
        ///  Shows no message; always returns false
        /// </summary>
        /// <returns></returns>
        private bool ShowMessageForLineChartGroupAndDoChange()
        {
            // No dialog is shown and the state is left unchanged.
            return false;
        }
    }
}
