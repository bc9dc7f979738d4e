/*
 * Keeps the focus-order serial ids of numerical-input and character-input parts on the active
 * screen consistent, and carries out pattern, line, colour, rotation and property-dialog commands
 * on the selected components. Serial ids are either rebuilt from scratch as position ranks in
 * horizontal or vertical order, or patched after parts are added or deleted, using totals kept on
 * the screen's property component as the previous counts. The line, pattern and colour handlers
 * follow one sequence: a synthetic mouse-up state call, the edit itself, then an undo step through
 * ExecuteMoveCommand or OnKeyboardKeysMovementUndoRedo. Exceptions are written to the error log
 * instead of propagating. Picker-driven edits apply only when the dialog returns OK; the pattern
 * and shape-colour pickers then resynchronise each drawn item's selection with its data component.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Collections;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogEventHandlers;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;

namespace WindOINV3;

public partial class WNVScreenEntityManager
{
    /// <summary>
    /// Rebuilds every numerical-input and character-input serial id as that part's rank among parts
    /// of the same kind: its id is the number of same-kind parts that sort before it. Horizontal
    /// order sorts by X then Y, and vertical order by Y then X. Any other focusOrder value leaves
    /// all ids untouched. Each kind is numbered separately from 0. Example, horizontal: numerical
    /// inputs at X=10, 30 and 20 get ids 0, 2 and 1.
    /// </summary>
    public void AdjustSerialID_HorizontalOrVertical(eFocusOrder focusOrder)
    {
        if (WNVManager.Default.ActiveScreen != null)
        {
            List<IDrawComponent> screenComponents = WNVManager.Default.ActiveScreen.Components.List;
            if (focusOrder == eFocusOrder.HorizontalOrder || focusOrder == eFocusOrder.VerticalOrder)
            {
                // Ids already handed out for each kind, used only to detect two parts that
                // produced the same rank.
                List<int> numericalSerialIds = new List<int>();
                List<int> characterSerialIds = new List<int>();
                for (int i = 0; i < screenComponents.Count; i++)
                {
                    if (screenComponents[i].GetComponent() is PartObjectComponent)
                    {
                        PartObjectComponent partObjectComponent = (PartObjectComponent)screenComponents[i].GetComponent();
                        // Starts at 0 and gains one for each same-kind part ahead of this one; the
                        // part is also compared with itself, but the strict comparisons never
                        // count it.
                        int serialId = 0;
                        if (partObjectComponent.ComponentType == "NUMERICALINPUT")
                        {
                            for (int j = 0; j < screenComponents.Count; j++)
                            {
                                if (screenComponents[j].GetComponent() is PartObjectComponent)
                                {
                                    PartObjectComponent comparedComponent = (PartObjectComponent)screenComponents[j].GetComponent();
                                    // Only parts of the same kind affect the rank, so numerical
                                    // and character inputs never shift each other's ids.
                                    if (!(comparedComponent.ComponentType == "NUMERICALINPUT"))
                                    {
                                        continue;
                                    }
                                    if (focusOrder == eFocusOrder.HorizontalOrder)
                                    {
                                        // Horizontal order: a part with a smaller X, or the same X
                                        // and a smaller Y, counts as ahead of this one.
                                        if (partObjectComponent.partDataCDC.ptStart.X > comparedComponent.partDataCDC.ptStart.X || (partObjectComponent.partDataCDC.ptStart.X == comparedComponent.partDataCDC.ptStart.X && partObjectComponent.partDataCDC.ptStart.Y > comparedComponent.partDataCDC.ptStart.Y))
                                        {
                                            serialId++;
                                        }
                                    }
                                    else if (focusOrder == eFocusOrder.VerticalOrder)
                                    {
                                        // Vertical order: a part with a smaller Y, or the same Y
                                        // and a smaller X, counts as ahead of this one.
                                        if (partObjectComponent.partDataCDC.ptStart.Y > comparedComponent.partDataCDC.ptStart.Y || (partObjectComponent.partDataCDC.ptStart.Y == comparedComponent.partDataCDC.ptStart.Y && partObjectComponent.partDataCDC.ptStart.X > comparedComponent.partDataCDC.ptStart.X))
                                        {
                                            serialId++;
                                        }
                                    }
                                }
                            }
                            // Two parts at the same start point get the same rank, and the later
                            // one in the list is bumped by one. Example: two parts both ranked 0
                            // become 0 and 1, and the next part, with two ahead of it, is 2.
                            if (numericalSerialIds.Contains(serialId))
                            {
                                serialId++;
                            }
                            numericalSerialIds.Add(serialId);
                            ((NumericalInputCDC)(object)partObjectComponent.partDataCDC).SerialId = serialId;
                        }
                        else
                        {
                            // Parts that are neither numerical nor character inputs are skipped.
                            if (!(partObjectComponent.ComponentType == "CHARACTERINPUT"))
                            {
                                continue;
                            }
                            // Same ranking as for numerical inputs, restricted to character
                            // inputs.
                            for (int k = 0; k < screenComponents.Count; k++)
                            {
                                if (screenComponents[k].GetComponent() is PartObjectComponent)
                                {
                                    PartObjectComponent comparedComponent = (PartObjectComponent)screenComponents[k].GetComponent();
                                    if (!(comparedComponent.ComponentType == "CHARACTERINPUT"))
                                    {
                                        continue;
                                    }
                                    if (focusOrder == eFocusOrder.HorizontalOrder)
                                    {
                                        if (partObjectComponent.partDataCDC.ptStart.X > comparedComponent.partDataCDC.ptStart.X || (partObjectComponent.partDataCDC.ptStart.X == comparedComponent.partDataCDC.ptStart.X && partObjectComponent.partDataCDC.ptStart.Y > comparedComponent.partDataCDC.ptStart.Y))
                                        {
                                            serialId++;
                                        }
                                    }
                                    else if (focusOrder == eFocusOrder.VerticalOrder)
                                    {
                                        if (partObjectComponent.partDataCDC.ptStart.Y > comparedComponent.partDataCDC.ptStart.Y || (partObjectComponent.partDataCDC.ptStart.Y == comparedComponent.partDataCDC.ptStart.Y && partObjectComponent.partDataCDC.ptStart.X > comparedComponent.partDataCDC.ptStart.X))
                                        {
                                            serialId++;
                                        }
                                    }
                                }
                            }
                            // Same tie-break as for numerical inputs, checked against the
                            // character-input list.
                            if (characterSerialIds.Contains(serialId))
                            {
                                serialId++;
                            }
                            characterSerialIds.Add(serialId);
                            ((CharacterInputCDC)(object)partObjectComponent.partDataCDC).SerialId = serialId;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Detects added or deleted input parts by comparing the current counts with the totals saved
    /// on the screen's property component, and renumbers ids only when a total has changed.
    /// </summary>
    public void AdjustSerialID_AddOrDelete()
    {
        if (WNVManager.Default.ActiveScreen == null)
        {
            return;
        }
        List<IDrawComponent> screenComponents = WNVManager.Default.ActiveScreen.Components.List;
        int numericalInputCount = 0;
        int characterInputCount = 0;
        // Totals stored by the previous adjustment; the helpers receive them as the counts before
        // the change.
        int numericalInputSerialID = ((ScreenPropertyComponent)(object)WNVManager.Default.ActiveScreen.GetComponent()).NumericalInputSerialID;
        int characterInputSerialID = ((ScreenPropertyComponent)(object)WNVManager.Default.ActiveScreen.GetComponent()).CharacterInputSerialID;
        foreach (IDrawComponent item in screenComponents)
        {
            IComponent component = item.GetComponent();
            if (component is PartObjectComponent)
            {
                // Kinds are recognised here by the type of partDataCDC, not by the ComponentType
                // string used in AdjustSerialID_HorizontalOrVertical.
                PartDataCDC partDataCDC = ((ShapeComponent)(PartObjectComponent)component).partDataCDC;
                if (partDataCDC is NumericalInputCDC)
                {
                    numericalInputCount++;
                }
                if (partDataCDC is CharacterInputCDC)
                {
                    characterInputCount++;
                }
            }
        }
        // If neither count changed, nothing is renumbered and the focus-order button state is not
        // refreshed.
        if (numericalInputCount != numericalInputSerialID || characterInputCount != characterInputSerialID)
        {
            ((ScreenPropertyComponent)(object)WNVManager.Default.ActiveScreen.GetComponent()).NumericalInputSerialID = numericalInputCount;
            ((ScreenPropertyComponent)(object)WNVManager.Default.ActiveScreen.GetComponent()).CharacterInputSerialID = characterInputCount;
            // The new totals are saved before renumbering. Both helpers run even if only one kind
            // changed; with equal counts and no repeated ids, a helper changes nothing.
            AdjustSerialID_AddOrDelete_NumericalInput(screenComponents, numericalInputCount, numericalInputSerialID);
            AdjustSerialID_AddOrDelete_CharacterInput(screenComponents, characterInputCount, characterInputSerialID);
            MainForm.setBtnFocusOrderState();
        }
    }

    /// <summary>
    /// Renumbers numerical-input ids after the count moved from numericalInputBef to
    /// numericalInputNow. On deletion it closes gaps: each id found shifts down by the number of
    /// missing ids below it. On addition, a second part holding the same id is moved to
    /// numericalInputBef plus the number of moves made so far.
    /// </summary>
    private void AdjustSerialID_AddOrDelete_NumericalInput(List<IDrawComponent> componentList, int numericalInputNow, int numericalInputBef)
    {
        bool isDeleted = numericalInputNow < numericalInputBef;
        // On deletion this counts the gaps found so far; on addition it counts the duplicates
        // moved so far.
        int offset = 0;
        for (int i = 0; i < numericalInputNow; i++)
        {
            int j = 0;
            bool isDuplicateFound = false;
            for (; j < componentList.Count; j++)
            {
                if (!(componentList[j].GetComponent() is PartObjectComponent))
                {
                    continue;
                }
                PartDataCDC partDataCDC = ((PartObjectComponent)componentList[j].GetComponent()).partDataCDC;
                // Only parts whose numerical-input id currently equals i take part in this pass.
                if (!(partDataCDC is NumericalInputCDC) || ((NumericalInputCDC)(object)partDataCDC).SerialId != i)
                {
                    continue;
                }
                // Deletion: the first holder of i moves down by the gap count and the scan stops.
                // The break leaves j below componentList.Count, which marks i as present.
                if (isDeleted)
                {
                    ((NumericalInputCDC)(object)partDataCDC).SerialId -= offset;
                    break;
                }
                // Addition: the first holder of i keeps it and the next holder is renumbered,
                // after which the flag is cleared.
                if (!isDuplicateFound)
                {
                    isDuplicateFound = true;
                    continue;
                }
                ((NumericalInputCDC)(object)partDataCDC).SerialId = numericalInputBef + offset;
                offset++;
                isDuplicateFound = false;
            }
            // If j reached the end of the list, no part held i, so i is a gap: offset grows and
            // the loop bound rises so that higher ids are still visited. The bound stops rising
            // once it reaches numericalInputBef. Example: bef=4, now=2, ids 1 and 3. At i=0 there
            // is a gap (offset 1), so id 1 becomes 0. At i=2 there is a gap (offset 2), so id 3
            // becomes 1.
            if (numericalInputNow < numericalInputBef && j == componentList.Count)
            {
                offset++;
                numericalInputNow++;
            }
        }
    }

    /// <summary>
    /// Same renumbering as AdjustSerialID_AddOrDelete_NumericalInput, applied to CharacterInputCDC
    /// serial ids.
    /// </summary>
    private void AdjustSerialID_AddOrDelete_CharacterInput(List<IDrawComponent> componentList, int characterInputNow, int characterInputBef)
    {
        bool isDeleted = characterInputNow < characterInputBef;
        int offset = 0;
        for (int i = 0; i < characterInputNow; i++)
        {
            int j = 0;
            bool isDuplicateFound = false;
            for (; j < componentList.Count; j++)
            {
                if (!(componentList[j].GetComponent() is PartObjectComponent))
                {
                    continue;
                }
                PartDataCDC partDataCDC = ((PartObjectComponent)componentList[j].GetComponent()).partDataCDC;
                if (!(partDataCDC is CharacterInputCDC) || ((CharacterInputCDC)(object)partDataCDC).SerialId != i)
                {
                    continue;
                }
                if (isDeleted)
                {
                    ((CharacterInputCDC)(object)partDataCDC).SerialId -= offset;
                    break;
                }
                if (!isDuplicateFound)
                {
                    isDuplicateFound = true;
                    continue;
                }
                ((CharacterInputCDC)(object)partDataCDC).SerialId = characterInputBef + offset;
                offset++;
                isDuplicateFound = false;
            }
            // Gap handling as in the numerical-input version. Example: bef=3, now=2, ids 0 and 2
            // become 0 and 1, with the bound rising to 3 at the gap at i=1.
            if (characterInputNow < characterInputBef && j == componentList.Count)
            {
                offset++;
                characterInputNow++;
            }
        }
    }

    /// <summary>
    /// Opens the properties handler that matches the selected entity's ComponentType; constructing
    /// the handler is the whole action, and the instance is not kept. Types outside the seven
    /// listed fall through with no handler.
    /// </summary>
    private void LaunchChangeRegistrationTextProperties(object sender, EventArgs e)
    {
        try
        {
            IComponent component = WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent();
            string componentType = component.ComponentType;
            switch (componentType)
            {
            case "BITBUTTON":
            {
                BitButtonPropertiesDlgHandler bitButtonPropertiesDlgHandler = new BitButtonPropertiesDlgHandler(component);
                break;
            }
            case "WORDBUTTON":
            {
                WordButtonPropertiesDlgHandler wordButtonPropertiesDlgHandler = new WordButtonPropertiesDlgHandler(component);
                break;
            }
            case "KEYBUTTON":
            {
                KeyButtonPropertiesGeneralDlgHandler keyButtonPropertiesGeneralDlgHandler = new KeyButtonPropertiesGeneralDlgHandler(component);
                break;
            }
            case "GOTOSCREENBUTTON":
            {
                GOTOScreenButtonPropertiesDlgHandler gotoScreenButtonPropertiesDlgHandler = new GOTOScreenButtonPropertiesDlgHandler(component);
                break;
            }
            case "PRINTBUTTON":
            {
                PrintButtonPropertiesDlgHandler printButtonPropertiesDlgHandler = new PrintButtonPropertiesDlgHandler(component);
                break;
            }
            case "MULTIBUTTON":
            {
                MultiButtonPropertiesDlgHandler multiButtonPropertiesDlgHandler = new MultiButtonPropertiesDlgHandler(component);
                break;
            }
            case "PILOTLAMP":
            {
                PilotLampPropertiesDlgHandler pilotLampPropertiesDlgHandler = new PilotLampPropertiesDlgHandler(component);
                break;
            }
            }
            // The screen is flagged as modified and not internally saved, whatever the type or the
            // dialog outcome.
            WNVManager.Default.ActiveScreen.GetComponent().IsModified = true;
            WNVManager.Default.ActiveScreen.GetComponent().IsScreenInternallySaved = false;
        }
        catch (Exception ex)
        {
            // Any exception, including a null active screen or selected entity, is logged and not
            // rethrown, so the screen flags above may be left unset.
            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
        }
    }

    /// <summary>
    /// Context-menu path for patterns: it finishes with ExecuteMoveCommand, whereas
    /// btnPattern_Click finishes with OnKeyboardKeysMovementUndoRedo.
    /// </summary>
    private void menuItemPattern_Click(object sender, EventArgs e)
    {
        try
        {
            // Runs ahead of the edit with a synthetic mouse-up event: no button, one click, at
            // 0,0, wheel delta -1. The line, pattern and colour handlers here all start this way.
            OnMoveComponenMouseUpSetState(WNVManager.Default.ActiveScreen.DataComponents, new MouseEventArgs(MouseButtons.None, 1, 0, 0, -1));
            InvokePatternPicker();
            ExecuteMoveCommand();
        }
        catch (Exception ex)
        {
            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
        }
    }

    public void btnPattern_Click(object sender, EventArgs e)
    {
        try
        {
            OnMoveComponenMouseUpSetState(WNVManager.Default.ActiveScreen.DataComponents, new MouseEventArgs(MouseButtons.None, 1, 0, 0, -1));
            InvokePatternPicker();
            // The ribbon-button path records the change through the keyboard-movement undo step
            // instead of MoveCmd.
            OnKeyboardKeysMovementUndoRedo();
        }
        catch (Exception ex)
        {
            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
        }
    }

    /// <summary>
    /// Shows the pattern picker seeded with the result of FindDefaultPattern. hasClosedShape tells
    /// the dialog whether any selected component is one of the nine closed shape types; it stays
    /// false when none of the selection has one of those types.
    /// </summary>
    private void InvokePatternPicker()
    {
        ePattern tType = FindDefaultPattern();
        bool hasClosedShape = false;
        foreach (IDrawComponent item in WNVManager.Default.ActiveScreen.SelectedComponents.List)
        {
            string componentType = item.GetComponent().ComponentType;
            if (componentType == "RECTANGLE" || componentType == "CIRCLE" || componentType == "PIE" || componentType == "POLYGON" || componentType == "TRIANGLE" || componentType == "DIAMOND" || componentType == "PENTAGON" || componentType == "HEXAGON" || componentType == "OCTAGON")
            {
                hasClosedShape = true;
                break;
            }
        }
        PatternPickerDlgHandler patternPickerDlgHandler = new PatternPickerDlgHandler(tType, hasClosedShape);
        // Cancel changes nothing. On OK the pattern is applied and observers are notified before
        // the selection visuals are refreshed.
        if (patternPickerDlgHandler.DialogResult == DialogResult.OK)
        {
            ChangePattern(patternPickerDlgHandler.SelectedPattern);
            Default.NotifyObservers(true, false, null, null, null);
            // Reapplies each drawn item's selection from its data component's IsSelected, then
            // rebuilds the object list selection only if the draw site reports that the selection
            // changed.
            foreach (IDrawComponent item in WNVManager.Default.ActiveScreen.Components.List)
            {
                item.SetSelected(item.GetComponent().IsSelected);
            }
            if (WNVManager.Default.ActiveScreen.DrawSite.SelectedComponentsUpdated)
            {
                SetSelectionOfObjectList(WNVManager.Default.ActiveScreen.Components.List);
            }
        }
    }

    /// <summary>
    /// Rotates each selected component by angle, skipping picture, fill and text components, which
    /// keep their orientation. Each component is also marked IsSelected on its data side.
    /// </summary>
    private void ItemRotation(int angle)
    {
        DataComponents<IComponent> dataComponents = new DataComponents<IComponent>();
        foreach (IDrawComponent item in WNVManager.Default.ActiveScreen.SelectedComponents.List)
        {
            IComponent component = item.GetComponent();
            dataComponents.Add(component);
            component.IsSelected = true;
            if (!(component.ComponentType == "PICTURECOMPONENT") && !(component.ComponentType == "FILL") && !(component.ComponentType == "TEXTCOMPONENT"))
            {
                ((DrawComponent)(object)item).Rotate(angle);
            }
        }
    }

    /// <summary>
    /// Same filtering as ItemRotation, flipping each eligible component vertically.
    /// </summary>
    private void flipVertical()
    {
        DataComponents<IComponent> dataComponents = new DataComponents<IComponent>();
        foreach (IDrawComponent item in WNVManager.Default.ActiveScreen.SelectedComponents.List)
        {
            IComponent component = item.GetComponent();
            dataComponents.Add(component);
            component.IsSelected = true;
            if (!(component.ComponentType == "PICTURECOMPONENT") && !(component.ComponentType == "FILL") && !(component.ComponentType == "TEXTCOMPONENT"))
            {
                ((DrawComponent)(object)item).FlipVertical();
            }
        }
    }

    /// <summary>
    /// Same filtering as ItemRotation, flipping each eligible component horizontally.
    /// </summary>
    private void flipHorizatally()
    {
        DataComponents<IComponent> dataComponents = new DataComponents<IComponent>();
        foreach (IDrawComponent item in WNVManager.Default.ActiveScreen.SelectedComponents.List)
        {
            IComponent component = item.GetComponent();
            dataComponents.Add(component);
            component.IsSelected = true;
            if (!(component.ComponentType == "PICTURECOMPONENT") && !(component.ComponentType == "FILL") && !(component.ComponentType == "TEXTCOMPONENT"))
            {
                ((DrawComponent)(object)item).FlipHorizontal();
            }
        }
    }

    /// <summary>
    /// Applies a line width from the integer value of tType, refreshes the ribbon's shape-style
    /// controls and records the undo step. If isRightClick is true the method finishes with
    /// ExecuteMoveCommand, otherwise with OnKeyboardKeysMovementUndoRedo.
    /// </summary>
    public void ChangeLineWidth(eLineSize tType, bool isRightClick = false)
    {
        try
        {
            OnMoveComponenMouseUpSetState(WNVManager.Default.ActiveScreen.DataComponents, new MouseEventArgs(MouseButtons.None, 1, 0, 0, -1));
            Default.ChangeLineWidth((int)tType);
            MainForm.SelectRibbonShapeStyleControls();
            if (isRightClick)
            {
                ExecuteMoveCommand();
            }
            else
            {
                OnKeyboardKeysMovementUndoRedo();
            }
        }
        catch (Exception ex)
        {
            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
        }
    }

    /// <summary>
    /// Same sequence as ChangeLineWidth, with the line style applied through ChangeLineTypeMethod.
    /// </summary>
    public void ChangeLineType(eLineStyle inType, bool isRightClick = false)
    {
        try
        {
            OnMoveComponenMouseUpSetState(WNVManager.Default.ActiveScreen.DataComponents, new MouseEventArgs(MouseButtons.None, 1, 0, 0, -1));
            ChangeLineTypeMethod(inType);
            MainForm.SelectRibbonShapeStyleControls();
            if (isRightClick)
            {
                ExecuteMoveCommand();
            }
            else
            {
                OnKeyboardKeysMovementUndoRedo();
            }
        }
        catch (Exception ex)
        {
            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
        }
    }

    /// <summary>
    /// Points MoveCmd at the active screen's data components, registers it with the undo/redo
    /// manager under the key from GetUndoRedoManagerkey(null), and only then executes it, so the
    /// command is already in the history when it runs.
    /// </summary>
    private void ExecuteMoveCommand()
    {
        MoveCmd.SetComponent(WNVManager.Default.ActiveScreen.Components.DataComponents);
        UndoRedoManager.Default.AddCommand((ICommand)MoveCmd, WNVManager.Default.GetUndoRedoManagerkey(null));
        MoveCmd.Execute();
    }

    /// <summary>
    /// Chooses the picker by comparing the clicked menu item's Text with localized resource
    /// strings, so the match depends on the loaded language text. If no string matches, no picker
    /// opens, yet the ribbon refresh, ExecuteMoveCommand and observer notification still run.
    /// </summary>
    private void ChangeColor(object sender, EventArgs e)
    {
        try
        {
            OnMoveComponenMouseUpSetState(WNVManager.Default.ActiveScreen.DataComponents, new MouseEventArgs(MouseButtons.None, 1, 0, 0, -1));
            // sender must be a ButtonItem; any other type throws InvalidCastException, which the
            // catch logs.
            if (((BaseItem)(ButtonItem)sender).Text.Equals(XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_DRAW_COLOR_FOREGROUND_50")))
            {
                DisplayForegroundColorPicker();
            }
            else if (((BaseItem)(ButtonItem)sender).Text.Equals(XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_DRAW_COLOR_BACKGROUND_50")))
            {
                DisplayBackgroundColorPicker();
            }
            else if (((BaseItem)(ButtonItem)sender).Text.Equals(XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_DRAW_COLOR_TEXT_COLOR_50")))
            {
                // The three text items share one picker method, and exactly one flag is true in
                // each call.
                DisplayDrawingTextColorPicker(showTextColor: true, showBackgroundColor: false, showShadowColor: false);
            }
            else if (((BaseItem)(ButtonItem)sender).Text.Equals(XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_DRAW_COLOR_TEXT_BACKGROUND_COLOR_50")))
            {
                DisplayDrawingTextColorPicker(showTextColor: false, showBackgroundColor: true, showShadowColor: false);
            }
            else if (((BaseItem)(ButtonItem)sender).Text.Equals(XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_DRAW_COLOR_SHADOW_COLOR_50")))
            {
                DisplayDrawingTextColorPicker(showTextColor: false, showBackgroundColor: false, showShadowColor: true);
            }
            MainForm.SelectRibbonShapeStyleControls();
            ExecuteMoveCommand();
            Default.NotifyObservers(false, false, null, null, null);
        }
        catch (Exception ex)
        {
            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
        }
    }

    /// <summary>
    /// Opens the foreground picker on FindDefaultForeGroundColor with the TMC and none options off.
    /// On OK the colour is applied to the selection and is also stored in defaultShapeProperty's
    /// line pen.
    /// </summary>
    private void DisplayForegroundColorPicker()
    {
        ColorPickerDlgHandler colorPickerDlgHandler = new ColorPickerDlgHandler(FindDefaultForeGroundColor(), isEnableTMC: false, isEnableNone: false);
        if (colorPickerDlgHandler.DialogResult == DialogResult.OK)
        {
            ChangeForeGroundColor(colorPickerDlgHandler.SelectedColor);
            ((ShapeComponent)defaultShapeProperty).LinePen.Color = colorPickerDlgHandler.SelectedColor;
            // Same selection resync as in InvokePatternPicker.
            foreach (IDrawComponent item in WNVManager.Default.ActiveScreen.Components.List)
            {
                item.SetSelected(item.GetComponent().IsSelected);
            }
            if (WNVManager.Default.ActiveScreen.DrawSite.SelectedComponentsUpdated)
            {
                SetSelectionOfObjectList(WNVManager.Default.ActiveScreen.Components.List);
            }
        }
    }

    /// <summary>
    /// Background counterpart of DisplayForegroundColorPicker; on OK the colour also becomes
    /// defaultShapeProperty's BackColor.
    /// </summary>
    private void DisplayBackgroundColorPicker()
    {
        ColorPickerDlgHandler colorPickerDlgHandler = new ColorPickerDlgHandler(FindDefaultBackGroundColor(), isEnableTMC: false, isEnableNone: false);
        if (colorPickerDlgHandler.DialogResult == DialogResult.OK)
        {
            ChangeBackGroundColor(colorPickerDlgHandler.SelectedColor);
            ((Component)defaultShapeProperty).BackColor = colorPickerDlgHandler.SelectedColor;
            foreach (IDrawComponent item in WNVManager.Default.ActiveScreen.Components.List)
            {
                item.SetSelected(item.GetComponent().IsSelected);
            }
            if (WNVManager.Default.ActiveScreen.DrawSite.SelectedComponentsUpdated)
            {
                SetSelectionOfObjectList(WNVManager.Default.ActiveScreen.Components.List);
            }
        }
    }

    /// <summary>
    /// Opens one colour picker for text, text background or shadow and applies the choice to each
    /// selected TEXTCOMPONENT. The flags are checked in that order, so only the first true one is
    /// used. With all three false, no dialog is created and the method returns.
    /// </summary>
    private void DisplayDrawingTextColorPicker(bool showTextColor, bool showBackgroundColor, bool showShadowColor)
    {
        bool isSelectedTextColorTransparent = false;
        bool isSelectedBackgroundColorTransparent = false;
        bool isSelectedShadowColorTransparent = false;
        // Black is only the fallback before GetTextColors fills in the current values by ref.
        Color selectedTextColor = Color.Black;
        Color selectedBackgroundColor = Color.Black;
        Color selectedShadowColor = Color.Black;
        GetTextColors(ref isSelectedTextColorTransparent, ref isSelectedBackgroundColorTransparent, ref isSelectedShadowColorTransparent, ref selectedTextColor, ref selectedBackgroundColor, ref selectedShadowColor);
        ColorPickerDlgHandler colorPickerDlgHandler = null;
        if (showTextColor)
        {
            // A current colour flagged transparent is shown as Color.Transparent in the picker.
            if (isSelectedTextColorTransparent)
            {
                selectedTextColor = Color.Transparent;
            }
            // Only the text-colour picker passes enableTMCValue; the other two pickers disable
            // TMC.
            colorPickerDlgHandler = new ColorPickerDlgHandler(selectedTextColor, enableTMCValue, isEnableNone: false);
        }
        else if (showBackgroundColor)
        {
            if (isSelectedBackgroundColorTransparent)
            {
                selectedBackgroundColor = Color.Transparent;
            }
            // A color whose Name is "0" (no colour) opens the picker in its none state.
            if (selectedBackgroundColor.Name == "0")
            {
                colorPickerDlgHandler = new ColorPickerDlgHandler(isTextbgClr: true);
            }
            else
            {
                colorPickerDlgHandler = new ColorPickerDlgHandler(selectedBackgroundColor, isEnableTMC: false, isEnableNone: true);
            }
        }
        else if (showShadowColor)
        {
            if (isSelectedShadowColorTransparent)
            {
                selectedShadowColor = Color.Transparent;
            }
            colorPickerDlgHandler = new ColorPickerDlgHandler(selectedShadowColor, isEnableTMC: false, isEnableNone: false);
        }
        // With no dialog, or any result other than OK, nothing is applied.
        if (colorPickerDlgHandler == null || colorPickerDlgHandler.DialogResult != DialogResult.OK)
        {
            return;
        }
        // Applies only to components that are both selected on the draw side and text components;
        // other selected shapes are untouched.
        for (int i = 0; i < WNVManager.Default.ActiveScreen.Components.Count; i++)
        {
            if (WNVManager.Default.ActiveScreen.Components.List[i].IsSelected && string.Equals(WNVManager.Default.ActiveScreen.Components.List[i].GetComponent().ComponentType, "TEXTCOMPONENT"))
            {
                TextComponent textComponent = (TextComponent)WNVManager.Default.ActiveScreen.Components.List[i].GetComponent();
                if (showTextColor)
                {
                    // When the TMC button was used, only text components with UseTextBrowser
                    // checked take the colour, and the others keep theirs.
                    if (colorPickerDlgHandler.IsTMCButtonClicked())
                    {
                        if (textComponent.TextCDC.UseTextBrowser == eCheckState.E_CHECKED)
                        {
                            textComponent.TextCDC.ClrText = colorPickerDlgHandler.SelectedColor;
                        }
                    }
                    else
                    {
                        textComponent.TextCDC.ClrText = colorPickerDlgHandler.SelectedColor;
                    }
                }
                else if (showBackgroundColor)
                {
                    textComponent.TextCDC.ClrBackground = colorPickerDlgHandler.SelectedColor;
                }
                else if (showShadowColor)
                {
                    textComponent.TextCDC.ClrShadow = colorPickerDlgHandler.SelectedColor;
                }
            }
        }
    }
}
