/*
 * Turns a closed shape's fill pattern into brush state on the active screen, runs the zoom and
 * preview dialogs, reports and clears each screen's modified flags, and refreshes the active
 * screen after its components change. UpdateBrush writes the fill state that every pattern shares
 * onto WNVManager.Default.ActiveScreen: LastSelectedPattern, ScreenHatchBrush, ScreenSolidBrush
 * and the two gradation colors. UpdateComponent and other callers end in NotifyObservers, which
 * rebuilds the drawing, raises OnScreenComponentsUpdated, marks the screen unsaved and redraws it.
 * For pop-up frame undo/redo, NotifyObservers also copies pop-up coordinates into matching
 * components through UpdateComponentsList, SetComponentsListForCDC and
 * SetComponentCDCForPopupFrameUndoRedo, then resizes the pop-up screens. LoadGridSettingsFromIni
 * copies grid settings from the configuration database.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using WindOINV3.Serialization;
using WindOINV3.ProjectDB;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Collections;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Windows;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// Reads the integer SpeclPattern and picks one of three fill kinds: a hatch brush, a solid
        /// value, or gradation colors. The argument must be a ClosedShapeComponent, because every
        /// branch casts it. A pattern value with no case leaves all of the screen's fill state
        /// unchanged.
        /// </summary>
        public void UpdateBrush(IComponent componenttoupdate)
        {
            var partDataCDC = ((ClosedShapeComponent)componenttoupdate).SpeclPattern;
            switch (partDataCDC)
            {          
                case (int)ePattern.ePattern_BackwardDiagonal:
                    {
                        WNVManager.Default.ActiveScreen.LastSelectedPattern = ePattern.ePattern_BackwardDiagonal;
                        // The hatch foreground is the shape's line pen color and the background is
                        // its BackColor, the same color order that UpdateHatchBrush uses.
                        WNVManager.Default.ActiveScreen.ScreenHatchBrush = new System.Drawing.Drawing2D.HatchBrush(
                        System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal,((ClosedShapeComponent)componenttoupdate).LinePen.Color,
                        ((ClosedShapeComponent)componenttoupdate).BackColor);
                        // Sets ScreenSolidBrush to int.MinValue, the value UpdateHatchBrush also
                        // stores, so a solid setting from an earlier selection doesn't stay in
                        // force next to the new hatch.
                        WNVManager.Default.ActiveScreen.ScreenSolidBrush = int.MinValue;
                        break;
                    }
                case (int)ePattern.E_FORE100:
                    {
                        WNVManager.Default.ActiveScreen.LastSelectedPattern = ePattern.E_FORE100;
                        // Only the solid value changes here, and ScreenHatchBrush keeps whatever
                        // brush it held before. Code that paints must therefore go by
                        // ScreenSolidBrush or LastSelectedPattern and not by whether a hatch brush
                        // exists.
                        WNVManager.Default.ActiveScreen.ScreenSolidBrush = (int)ePattern.E_FORE100;
                        break;
                    }
                case (int)ePattern.ePattern_Border:
                    {
                        WNVManager.Default.ActiveScreen.LastSelectedPattern = ePattern.ePattern_Border;
                        // Border is the one case that sets both a solid value and a hatch brush.
                        // The hatch is the same backward diagonal in line-pen-on-back colors that
                        // the ePattern_BackwardDiagonal case builds.
                        WNVManager.Default.ActiveScreen.ScreenSolidBrush = (int)ePattern.ePattern_Border;
                        WNVManager.Default.ActiveScreen.ScreenHatchBrush = new System.Drawing.Drawing2D.HatchBrush(
                        System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal, ((ClosedShapeComponent)componenttoupdate).LinePen.Color,
                        ((ClosedShapeComponent)componenttoupdate).BackColor);
                        break;
                    }

                case (int)ePattern.E_FORE25:
                    {
                        // The plain hatch patterns go through UpdateHatchBrush with a fixed style.
                        // For example, E_FORE25 gives a Percent25 hatch of the line pen color over
                        // BackColor, and LastSelectedPattern becomes E_FORE25.
                        UpdateHatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent25, componenttoupdate, ePattern.E_FORE25);
                        break;
                    }
                case (int)ePattern.E_FORE50:
                    {
                        UpdateHatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, componenttoupdate, ePattern.E_FORE50);
                        break;
                    }

                case (int)ePattern.E_HORIZONTAL_LINES:
                    {
                        UpdateHatchBrush(System.Drawing.Drawing2D.HatchStyle.LightHorizontal, componenttoupdate, ePattern.E_HORIZONTAL_LINES);
                        break;
                    }

                case (int)ePattern.E_VERTICAL_LINES:
                    {
                        UpdateHatchBrush(System.Drawing.Drawing2D.HatchStyle.LightVertical, componenttoupdate, ePattern.E_VERTICAL_LINES);
                        break;
                    }

                case (int)ePattern.E_SLANT_UP:
                    {
                        UpdateHatchBrush(System.Drawing.Drawing2D.HatchStyle.LightUpwardDiagonal, componenttoupdate, ePattern.E_SLANT_UP);
                        break;
                    }

                case (int)ePattern.E_SLANT_DOWN:
                    {
                        UpdateHatchBrush(System.Drawing.Drawing2D.HatchStyle.LightDownwardDiagonal, componenttoupdate, ePattern.E_SLANT_DOWN);
                        break;
                    }
                case (int)ePattern.E_CROSS_HATCH:
                    {
                        UpdateHatchBrush(System.Drawing.Drawing2D.HatchStyle.SmallGrid, componenttoupdate, ePattern.E_CROSS_HATCH);
                        break;
                    }
                case (int)ePattern.E_TINT:
                    {
                        // E_TINT maps to the Percent70 hatch style. It is stored as E_TINT, so it
                        // can be told apart from the numbered foreground patterns.
                        UpdateHatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent70, componenttoupdate, ePattern.E_TINT);
                        break;
                    }

                case (int)ePattern.ePattern_Gradation_10P:
                    {
                        // Every gradation step from 10P to 75P only records the two colors and the
                        // pattern. The step itself survives only as the ePattern value, and no
                        // brush is built here.
                        UpdateGradationBrush(componenttoupdate, ePattern.ePattern_Gradation_10P);
                        break;
                    }
                case (int)ePattern.ePattern_Gradation_15P:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.ePattern_Gradation_15P);
                        break;
                    }
                case (int)ePattern.ePattern_Gradation_20P:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.ePattern_Gradation_20P);
                        break;
                    }
                case (int)ePattern.ePattern_Gradation_25P:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.ePattern_Gradation_25P);
                        break;
                    }
                case (int)ePattern.ePattern_Gradation_30P:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.ePattern_Gradation_30P);
                        break;
                    }
                case (int)ePattern.ePattern_Gradation_35P:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.ePattern_Gradation_35P);
                        break;
                    }
                case (int)ePattern.ePattern_Gradation_40P:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.ePattern_Gradation_40P);
                        break;
                    }
                case (int)ePattern.ePattern_Gradation_45P:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.ePattern_Gradation_45P);
                        break;
                    }
                case (int)ePattern.ePattern_Gradation_50P:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.ePattern_Gradation_50P);
                        break;
                    }
                case (int)ePattern.ePattern_Gradation_55P:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.ePattern_Gradation_55P);
                        break;
                    }
                case (int)ePattern.ePattern_Gradation_60P:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.ePattern_Gradation_60P);
                        break;
                    }
                case (int)ePattern.ePattern_Gradation_65P:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.ePattern_Gradation_65P);
                        break;
                    }
                case (int)ePattern.ePattern_Gradation_70P:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.ePattern_Gradation_70P);
                        break;
                    }
                case (int)ePattern.ePattern_Gradation_75P:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.ePattern_Gradation_75P);
                        break;
                    }
            }
        }

        /// <summary>
        /// Stores BackColor as the gradation background and the line pen color as the foreground.
        /// ScreenHatchBrush and ScreenSolidBrush are left as they were, so LastSelectedPattern is
        /// what marks a gradation fill as the current one.
        /// </summary>
        void UpdateGradationBrush(IComponent componenttoupdate, ePattern lastSelectedPttrn)
        {
            WNVManager.Default.ActiveScreen.GradationBgColor = ((ClosedShapeComponent)componenttoupdate).BackColor;
            WNVManager.Default.ActiveScreen.GradationFgColor = ((ClosedShapeComponent)componenttoupdate).LinePen.Color;
            WNVManager.Default.ActiveScreen.LastSelectedPattern = lastSelectedPttrn;
        }

        /// <summary>
        /// Builds a new hatch brush in the given style, with the line pen color as foreground over
        /// BackColor. It clears the solid value to int.MinValue and records the chosen pattern, so
        /// the three fields stay in step for every plain hatch case.
        /// </summary>
        private void UpdateHatchBrush(System.Drawing.Drawing2D.HatchStyle style, IComponent componenttoupdate, ePattern lastSelectedPttrn)
        {
            WNVManager.Default.ActiveScreen.ScreenHatchBrush = new System.Drawing.Drawing2D.HatchBrush(style, ((ClosedShapeComponent)componenttoupdate).LinePen.Color, ((ClosedShapeComponent)componenttoupdate).BackColor);
            WNVManager.Default.ActiveScreen.ScreenSolidBrush = int.MinValue;
            WNVManager.Default.ActiveScreen.LastSelectedPattern = lastSelectedPttrn;
        }

        /// <summary>
        /// The handler is built with the current zoom, and its ZoomValue is read back at once.
        /// Whatever the handler holds after construction becomes the new zoom, and the main form's
        /// zoom display and slider button are then updated to show it.
        /// </summary>
        public void Zoom_Click(object sender, EventArgs e)
        {
            var zoomDlgHandler = new DialogEventHandlers.ZoomSettingsDlgHandler(Default.ZoomValue);
            Default.ZoomValue = zoomDlgHandler.ZoomValue;
            Default.MainForm.UpdateZoomValue(zoomDlgHandler.ZoomValue);
            Default.MainForm.btnWNVStbrZoomSlider.Refresh();
       }

        public void Preview_Click(object sender, EventArgs e)
        {
            // The handler is created and not kept, so the preview's whole effect comes from its
            // constructor.
            new DialogEventHandlers.PreviewDlgHandler();
        }

        /// <summary>
        /// Needs an active screen whose component is a ScreenPropertyComponent. It pushes the
        /// change into that screen's data, updates the component's row in the object list, then
        /// calls NotifyObservers with its defaults, which refreshes the device dictionary and skips
        /// the pop-up undo/redo work.
        /// </summary>
        public void UpdateComponent(IComponent component)
        {
            (WNVManager.Default.ActiveScreen.GetComponent() as ScreenPropertyComponent).UpdateComponent(component);
            ObjectListManager.Default.UpdateRow(component);
                        
            NotifyObservers();
        }

        /// <summary>
        /// Returns true at the first screen whose component is flagged as modified. It returns
        /// false when no screen is flagged or the screen list is empty.
        /// </summary>
        public bool IsModified()
        {
            foreach (DrawScreen screen in ScreenList.List)
            {
                if (screen.GetComponent().IsModified == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Clears the flag that IsModified reads on every screen, so IsModified returns false until
        /// some screen is changed again.
        /// </summary>
        public void ResetModifyStatus()
        {
            foreach (DrawScreen screen in ScreenList.List)
            {
                screen.GetComponent().IsModified = false;
            }

        }

        /// <summary>
        /// The timer-period flag is tracked apart from the general modified flag. A screen can
        /// report one without the other, and each has its own reset.
        /// </summary>
        public bool IsTimerPeriodModified()
        {
            foreach (DrawScreen screen in ScreenList.List)
            {
                if (screen.GetComponent().IsTimerPeriodModified == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Clears only the timer-period flags. The general modified flags read by IsModified are
        /// untouched.
        /// </summary>
        public void ResetTimerPeriodModifyStatus()
        {
            foreach (DrawScreen screen in ScreenList.List)
            {
                screen.GetComponent().IsTimerPeriodModified = false;
            }
        }

        /// <summary>
        /// Does nothing when no screen is active. Otherwise it rebuilds the drawing, refreshes the
        /// device dictionary when isDeviceUpdated is true, raises OnScreenComponentsUpdated, marks
        /// the screen unsaved, runs the optional pop-up undo/redo sync, and redraws last.
        /// </summary>
        public void NotifyObservers(bool isDeviceUpdated = true, bool isUndoRedoPopupFrame = false,
                                    DrawList<IDrawComponent> selectedComponentsForPopupFrameForUndoRedo = null,
                                    List<PopUpScreenFrame> popupFrameList = null, PopUpScreenFrame selectEntity = null)
        {

            if (WNVManager.Default.ActiveScreen != null)
            {

                var screenPropertyComponent = WNVManager.Default.ActiveScreen.GetComponent() as ScreenPropertyComponent;
                // The draw objects are rebuilt from the component list first, so the device
                // refresh and the event handlers below work on the current drawing objects.
                WNVManager.Default.ActiveScreen.Update(screenPropertyComponent.ComponentList);

                if (isDeviceUpdated)
                {
                    RefreshDeviceHolderComponentDict(WNVManager.Default.ActiveScreen);
                }
                if (OnScreenComponentsUpdated != null)
                {
                    OnScreenComponentsUpdated(WNVManager.Default.ActiveScreen, new EventArgs());
                }

                // Every call marks the screen unsaved, including plain refreshes that change no
                // data.
                screenPropertyComponent.IsScreenSaved = false;
                // The pop-up sync runs only when the undo/redo flag is set and a component list is
                // given. In that case popupFrameList is also read without a null check, so callers
                // must pass it as well.
                if (isUndoRedoPopupFrame == true && selectedComponentsForPopupFrameForUndoRedo != null)
                {
                    for (int i = 0; i < selectedComponentsForPopupFrameForUndoRedo.Count; i++)
                    {
                        // Copies pop-up coordinates and frames from each undo/redo snapshot into
                        // the component on the active screen that has the same type and entity ID.
                        UpdateComponentsList(selectedComponentsForPopupFrameForUndoRedo[i]);
                    }
                    if (selectEntity != null)
                    {
                        WNVManager.Default.ActiveScreen.SelectedEntity = selectEntity;
                    }
                    // The pending modified pop-up frame is cleared once the snapshots are applied.
                    WNVManager.Default.ActiveScreen.ModifiedPopUpScreenFrame = null;
                    // For each frame, finds the pop-up screen whose number equals the frame's
                    // ScreenNo and gives it the frame's size, keeping the grid origin. For
                    // example, a frame with ScreenNo 3, width 200 and height 150 makes screen 3's
                    // GridRect (X, Y, 200, 150). The break stops at the first matching screen.
                    for (int j = 0; j < popupFrameList.Count; j++)
                    {
                        foreach (DrawScreen screen in Default.ScreenList.List)
                        {
                            if (screen.GetComponent().Type.Equals("Popup Screen") == true &&
                                screen.GetComponent().Number == popupFrameList[j].ScreenNo)
                            {
                                screen.DrawSite.GridRect = new Rectangle(screen.DrawSite.GridRect.X, screen.DrawSite.GridRect.Y,
                                                            popupFrameList[j].Width, popupFrameList[j].Height);
                                screen.GetComponent().Width = popupFrameList[j].Width;
                                screen.GetComponent().Height = popupFrameList[j].Height;
                                break;
                            }
                        }
                    }
                    // Then every component on the active screen is tried against every frame, so
                    // the work grows with components times frames.
                    foreach (DrawComponent comoponent in WNVManager.Default.ActiveScreen.Components.List)
                    {
                        for (int j = 0; j < popupFrameList.Count; j++)
                        {
                            ResizePopUpScreenFrameForComponent(comoponent, popupFrameList[j]);
                        }                     
                    }
                }
                // Redrawing comes last, so the screen shows the rebuilt components and any resized
                // pop-up frames.
                WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen();
            }
        }

        /// <summary>
        /// Scans the active screen's top-level components in order and acts on the first one whose
        /// ComponentType and EntityID both match the snapshot. A group snapshot therefore only
        /// matches a group with the same ID. When nothing matches, nothing happens.
        /// </summary>
        public void UpdateComponentsList(IDrawComponent componentForUndoRedo)
        {
            var drawList = WNVManager.Default.ActiveScreen.Components;
            for (int i = 0; i < drawList.Count; i++)
            {
                if (WNVManager.Default.ActiveScreen.Components.List[i].GetComponent().ComponentType == componentForUndoRedo.GetComponent().ComponentType &&
                    WNVManager.Default.ActiveScreen.Components.List[i].GetComponent().EntityID == componentForUndoRedo.GetComponent().EntityID)
                {
                    SetComponentsListForCDC(drawList[i], componentForUndoRedo);
                    return;
                }
            }
        }

        /// <summary>
        /// Only the two go-to-screen types and the two input types take pop-up data. A group is
        /// walked member by member, with the same snapshot passed to each member, and every other
        /// type is ignored.
        /// </summary>
        void SetComponentsListForCDC(IDrawComponent comp, IDrawComponent componentForUndoRedo)
        {  
            if (comp.GetComponent().ComponentType == "GOTOSCREENCOMMAND" ||
              comp.GetComponent().ComponentType == "GOTOSCREENBUTTON" ||
              comp.GetComponent().ComponentType == "NUMERICALINPUT" ||
             comp.GetComponent().ComponentType == "CHARACTERINPUT")
            {
                // The completion flag is local and starts false on each call, so a match inside
                // one branch does not stop the walk over sibling group members.
                bool isComplete = false;
                SetComponentCDCForPopupFrameUndoRedo(comp, componentForUndoRedo, ref isComplete);
            }
            else if (comp.GetComponent().ComponentType == "GROUP")
            {
                for (int i = 0; i < ((DrawGroupComponent)comp).DrawComponentList.Count; i++)
                {
                    SetComponentsListForCDC(((DrawGroupComponent)comp).DrawComponentList[i], componentForUndoRedo);
                }
            }
        }

        void SetComponentCDCForPopupFrameUndoRedo(IDrawComponent comp, IDrawComponent componentForUndoRedo, ref bool isComplete)
        {
            // The snapshot's type decides the branch, and its entity ID and type must both equal
            // the target's before anything is copied. GOTOSCREENCOMMAND and GOTOSCREENBUTTON share
            // this branch and both read their part data as GotoScreenButtonCDC.
            if (componentForUndoRedo.GetComponent().ComponentType == "GOTOSCREENCOMMAND" ||
              componentForUndoRedo.GetComponent().ComponentType == "GOTOSCREENBUTTON")
            {
                if (comp.GetComponent().EntityID == componentForUndoRedo.GetComponent().EntityID &&
                     comp.GetComponent().ComponentType == componentForUndoRedo.GetComponent().ComponentType)
                {

                    var toComponentGoToScreenButtonCDC = (GotoScreenButtonCDC)((comp.GetComponent() as ShapeComponent).partDataCDC);
                    var fromComponentGoToScreenButtonCDC = (GotoScreenButtonCDC)((componentForUndoRedo.GetComponent() as ShapeComponent).partDataCDC);
                    // Copies the pop-up position and size from the snapshot's part data into the
                    // target's part data.
                    toComponentGoToScreenButtonCDC.CoordX = fromComponentGoToScreenButtonCDC.CoordX;
                    toComponentGoToScreenButtonCDC.CoordY = fromComponentGoToScreenButtonCDC.CoordY;
                    toComponentGoToScreenButtonCDC.PopUpScreenWidth = fromComponentGoToScreenButtonCDC.PopUpScreenWidth;
                    toComponentGoToScreenButtonCDC.PopUpScreenHeight = fromComponentGoToScreenButtonCDC.PopUpScreenHeight;

                    // Frame references are copied only when the snapshot's are not null. A null
                    // frame in the snapshot never erases the frame the target already holds.
                    if (componentForUndoRedo is DrawGOTOScreenCommand)
                    {
                        if (((DrawGOTOScreenCommand)componentForUndoRedo).ObjPopUpScreenFrame != null)
                        {
                            (comp as DrawGOTOScreenCommand).ObjPopUpScreenFrame = ((DrawGOTOScreenCommand)componentForUndoRedo).ObjPopUpScreenFrame;
                        }
                        if (((DrawGOTOScreenCommand)componentForUndoRedo).TempobjPopUpScreenFrame != null)
                        {
                            (comp as DrawGOTOScreenCommand).TempobjPopUpScreenFrame = ((DrawGOTOScreenCommand)componentForUndoRedo).TempobjPopUpScreenFrame;
                        }
                    }
                    else if (componentForUndoRedo is DrawGOTOScreenButton)
                    {
                        if (((DrawGOTOScreenButton)componentForUndoRedo).ObjPopUpScreenFrame != null)
                        {
                            (comp as DrawGOTOScreenButton).ObjPopUpScreenFrame = ((DrawGOTOScreenButton)componentForUndoRedo).ObjPopUpScreenFrame;
                        }
                        if (((DrawGOTOScreenButton)componentForUndoRedo).TempobjPopUpScreenFrame != null)
                        {
                            (comp as DrawGOTOScreenButton).TempobjPopUpScreenFrame = ((DrawGOTOScreenButton)componentForUndoRedo).TempobjPopUpScreenFrame;
                        }
                    }                   
                    // Marks the match, so a caller walking a snapshot group can stop early.
                    isComplete = true;
                }
            }
            else if (componentForUndoRedo.GetComponent().ComponentType == "NUMERICALINPUT")
            {
                if (comp.GetComponent().EntityID == componentForUndoRedo.GetComponent().EntityID &&
                    comp.GetComponent().ComponentType == componentForUndoRedo.GetComponent().ComponentType)
                {
                    // Same copy as the go-to-screen branch, using the numerical input part data
                    // and frames.
                    var toComponentNumericalInputCDC = (NumericalInputCDC)((comp.GetComponent() as ShapeComponent).partDataCDC);
                    var fromComponentNumericalInputCDC = (NumericalInputCDC)((componentForUndoRedo.GetComponent() as ShapeComponent).partDataCDC);
                    toComponentNumericalInputCDC.CoordX = fromComponentNumericalInputCDC.CoordX;
                    toComponentNumericalInputCDC.CoordY = fromComponentNumericalInputCDC.CoordY;
                    toComponentNumericalInputCDC.PopUpScreenWidth = fromComponentNumericalInputCDC.PopUpScreenWidth;
                    toComponentNumericalInputCDC.PopUpScreenHeight = fromComponentNumericalInputCDC.PopUpScreenHeight;
                    if (((DrawNumericalInput)componentForUndoRedo).ObjPopUpScreenFrame != null)
                    {
                        (comp as DrawNumericalInput).ObjPopUpScreenFrame = ((DrawNumericalInput)componentForUndoRedo).ObjPopUpScreenFrame;
                    }
                    if (((DrawNumericalInput)componentForUndoRedo).TempobjPopUpScreenFrame != null)
                    {
                        (comp as DrawNumericalInput).TempobjPopUpScreenFrame = ((DrawNumericalInput)componentForUndoRedo).TempobjPopUpScreenFrame;
                    }

                    isComplete = true;
                }
            }
                else if (componentForUndoRedo.GetComponent().ComponentType == "CHARACTERINPUT")
                {
                    if (comp.GetComponent().EntityID == componentForUndoRedo.GetComponent().EntityID &&
                        comp.GetComponent().ComponentType == componentForUndoRedo.GetComponent().ComponentType)
                    {
                        // Same copy again, for character input part data and frames.
                        var toComponentCharacterInputCDC = (CharacterInputCDC)((comp.GetComponent() as ShapeComponent).partDataCDC);
                        var fromComponentCharacterInputCDC = (CharacterInputCDC)((componentForUndoRedo.GetComponent() as ShapeComponent).partDataCDC);
                        toComponentCharacterInputCDC.CoordX = fromComponentCharacterInputCDC.CoordX;
                        toComponentCharacterInputCDC.CoordY = fromComponentCharacterInputCDC.CoordY;
                        toComponentCharacterInputCDC.PopUpScreenWidth = fromComponentCharacterInputCDC.PopUpScreenWidth;
                        toComponentCharacterInputCDC.PopUpScreenHeight = fromComponentCharacterInputCDC.PopUpScreenHeight;

                        if (((DrawCharacterInput)componentForUndoRedo).ObjPopUpScreenFrame != null)
                        {
                            (comp as DrawCharacterInput).ObjPopUpScreenFrame = ((DrawCharacterInput)componentForUndoRedo).ObjPopUpScreenFrame;
                        }
                        if (((DrawCharacterInput)componentForUndoRedo).TempobjPopUpScreenFrame != null)
                        {
                            (comp as DrawCharacterInput).TempobjPopUpScreenFrame = ((DrawCharacterInput)componentForUndoRedo).TempobjPopUpScreenFrame;
                        }
                        isComplete = true;
                    }
                }
                else if (componentForUndoRedo.GetComponent().ComponentType == "GROUP")
                {
                    // When the snapshot is a group, its members are tried one at a time against
                    // the same target, and the walk returns at the first member that matches and
                    // copies.
                    foreach (IDrawComponent component in ((DrawGroupComponent)componentForUndoRedo).DrawComponentList)
                    {
                        SetComponentCDCForPopupFrameUndoRedo(comp, component, ref isComplete);
                        if (isComplete == true)
                        {
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Only base screens are searched, so a pop-up screen with the same number is never
            /// matched. The first matching screen's title is returned, and an empty string is
            /// returned when there is no match.
            /// </summary>
            public string GetTitleByScreenID(int screenID)
            {
                var title = string.Empty;
                for (int k = 0; k < ScreenList.Count; k++)
                {
                    var screen = ScreenList[k];
                    if (screen.GetComponent().Type == "Base Screen" && screen.GetComponent().Number == screenID)
                    {
                        title = screen.GetComponent().Title;
                        break;
                    }
                }
                return title;
            }

            public void LoadGridSettingsFromIni()
            {
                // When the model type query returns 48, the grid color is forced to black and the
                // stored grid color is ignored.
                if (ConfigurationDataBase.Default.OItypeData.QueryModelType() == 48)
                {
                    Default.GridSettings.GridColor = Color.Black;
                }
                else
                {
                    // FromArgb reads the stored integer as ARGB with alpha in the top byte. For
                    // example, 0xFF0000FF gives opaque blue.
                    Default.GridSettings.GridColor = Color.FromArgb(ConfigurationDataBase.Default.ProjectData.QueryGridColor());
                }

                // A style code of 1 means dotted and 2 means solid. Any other code leaves the grid
                // style it already had.
                if (ConfigurationDataBase.Default.ProjectData.QueryGridStyle() == 1)
                {
                    Default.GridSettings.GridStyle = GridStyle.Dotted;
                }
                else if (ConfigurationDataBase.Default.ProjectData.QueryGridStyle() == 2)
                {
                    Default.GridSettings.GridStyle = GridStyle.Solid;
                }

                // The grid type works the same way: 1 gives lines, 2 gives dots, and other codes
                // keep the current type.
                if (ConfigurationDataBase.Default.ProjectData.QueryGridType() == 1)
                {
                    Default.GridSettings.GridType = GridType.LINES;
                }
                else if (ConfigurationDataBase.Default.ProjectData.QueryGridType() == 2)
                {
                    Default.GridSettings.GridType = GridType.DOTS;
                }

                // The intervals and the snap setting are copied as stored, without range checks.
                Default.GridSettings.HorizontalInterval = ConfigurationDataBase.Default.ProjectData.QueryGridHorizontalInterval();
                Default.GridSettings.VerticalInterval = ConfigurationDataBase.Default.ProjectData.QueryGridVerticalInterval();
                Default.GridSettings.SnapToGrid = ConfigurationDataBase.Default.ProjectData.QuerySnapToGridValue();
            }
        }
    }
