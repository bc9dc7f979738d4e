/*
 * Records and replays the effect of a move on the active screen's components, for an undo/redo
 * manager. SetState and SetComponent store the component list as it stands before and after the
 * move, each stamped with its position in the screen's component list. Undo and Redo put those
 * components back at that position and then tell observers and the object list what changed. For
 * pop-up frames owned by goto-screen, numerical-input and character-input components, two further
 * setters capture frame sizes, positions and selection into flat lists by walking the components
 * depth-first. SetSizeToCDC later walks the same components in the same order to write those
 * values back.
 */
#region Using Directives
using System;
using System.Collections.Generic;

using WindOINV3.Common;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing;
using WindOINV3.Windows;
using WindOINV3.Common.Collections;
using WindOINV3.Drawing.Collections;
using System.Drawing;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Global;
#endregion

namespace WindOINV3.Command
{


    /// <summary>
    /// Each instance holds one move step: an undo-side snapshot (state) and a redo-side snapshot
    /// (components), plus optional pop-up frame geometry for each side.
    /// </summary>
    public class MoveCommand : ICommand
    {
        #region Private Variables
        /// <summary>
        /// Snapshot restored by Undo; filled by SetState(DataComponents) and returned by GetState.
        /// </summary>
        DataComponents<IComponent> state = null;
        /// <summary>
        /// Snapshot restored by Redo; filled by SetComponent(DataComponents), and taken again at
        /// the end of every Redo.
        /// </summary>
        DataComponents<IComponent> components = null;

        // For move/resize popup frames
        private bool isMoveOrResizePopupFrame = false;
        /// <summary>
        /// Top-level components walked by SetSizeToCDC on undo and on redo; group components among
        /// them are entered recursively.
        /// </summary>
        private WindOINV3.Drawing.Collections.DrawList<WindOINV3.Drawing.Interfaces.IDrawComponent> selectedComponentsForPopupFrameForUndo;
        private WindOINV3.Drawing.Collections.DrawList<WindOINV3.Drawing.Interfaces.IDrawComponent> selectedComponentsForPopupFrameForRedo;
        /// <summary>
        /// Frame geometry in depth-first walk order, one entry per component that has a pop-up
        /// frame; the redo list is aligned the same way with the redo component list.
        /// </summary>
        List<PopUpScreenFrame> sizeForCDCListForUndo = null;
        List<PopUpScreenFrame> sizeForCDCListForRedo = null;
        /// <summary>
        /// Selected pop-up frame on the active screen when each side was captured; passed on to
        /// observers by Undo or Redo.
        /// </summary>
        PopUpScreenFrame selectEntityForUndo = null;
        PopUpScreenFrame selectEntityForRedo = null;
        #endregion

        #region Public Methods
        /// <summary>
        /// Captures the undo side of a pop-up frame move: it keeps the component list, starts a new
        /// undo size list and records one entry per component that owns a frame.
        /// </summary>
        public void SetComponentForPopupFrameForUndo(WindOINV3.Drawing.Collections.DrawList<WindOINV3.Drawing.Interfaces.IDrawComponent> selectedComponentsForPopupFrame)
        {
            this.selectedComponentsForPopupFrameForUndo = selectedComponentsForPopupFrame;

            isMoveOrResizePopupFrame = true;

            sizeForCDCListForUndo = new List<PopUpScreenFrame>();

            // The entity is stored only when it is non-null, so an earlier value in
            // selectEntityForUndo stays in place otherwise.
            if ((PopUpScreenFrame)WNVManager.Default.ActiveScreen.SelectedEntity != null)
            {
                this.selectEntityForUndo = (PopUpScreenFrame)WNVManager.Default.ActiveScreen.SelectedEntity;
            }

            // Each entry is appended by SetSizeToList, which also descends into groups, so the
            // list order is the depth-first walk order that SetSizeToCDC relies on.
            for (int i = 0; i < selectedComponentsForPopupFrameForUndo.Count; i++)
            {
                SetSizeToList(selectedComponentsForPopupFrameForUndo[i]);
            }
        }

        /// <summary>
        /// Captures the redo side, taking the undo-side list, size entries and entity as given;
        /// their types match what GetComponentListForUndo, GetSizeListForUndo and
        /// GetSelectEntityForUndo return.
        /// </summary>
        public void SetComponentForPopupFrameForRedo(WindOINV3.Drawing.Collections.DrawList<WindOINV3.Drawing.Interfaces.IDrawComponent> selectedComponentsForPopupFrame, List<PopUpScreenFrame> sizeForCDCListForUndo, PopUpScreenFrame selectEntityForUndo)
        {
            // The pop-up frame is resized before anything is read, so the redo snapshot below
            // holds the sizes after that call.
            WNVScreenEntityManager.Default.ResizePopUpScreenFrame();

            this.selectEntityForUndo = selectEntityForUndo;
            if ((PopUpScreenFrame)WNVManager.Default.ActiveScreen.SelectedEntity != null)
            {
                this.selectEntityForRedo = (PopUpScreenFrame)WNVManager.Default.ActiveScreen.SelectedEntity;
            }

            this.selectedComponentsForPopupFrameForUndo = selectedComponentsForPopupFrame;
            // The redo walk uses the screen's own list of components whose frames are selected,
            // not the parameter, so the two sides may cover different components.
            this.selectedComponentsForPopupFrameForRedo = WNVManager.Default.ActiveScreen.SelectedPopupFrameofComponentListForUndoRedo;
            this.sizeForCDCListForUndo = sizeForCDCListForUndo;
            isMoveOrResizePopupFrame = true;

            sizeForCDCListForRedo = new List<PopUpScreenFrame>();

            // The false argument sends each entry to the redo list, which was created just above.
            for (int i = 0; i < selectedComponentsForPopupFrameForRedo.Count; i++)
            {
                SetSizeToList(selectedComponentsForPopupFrameForRedo[i], false);
            }

        }

        public void SetState(IComponent component)
        {

        }

        public void SetComponent(IComponent component)
        {

        }

        /// <summary>
        /// Stores the undo snapshot from the result of clone() and gives each entry the index at
        /// which it sits in the screen's component list, so PerformUndoOperation can reinsert it
        /// there.
        /// </summary>
        public void SetState(DataComponents<IComponent> lstcomponents)
        {

            this.state = lstcomponents.clone();
            // ObjectListOrder is stamped once, here, so the index reflects the list as it was when
            // SetState was called.
            for (int listcount = 0; listcount < state.List.Count; listcount++)
                state.List[listcount].ObjectListOrder = (((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IndexOfComponentsList(this.state.List[listcount]));
        }

        public void SetState(IComponent component, bool UpDown)
        {

        }

        public void SetState(List<IComponent> lstcomponents, bool UpDown)
        {

        }

        public void SetState(IComponent component1, IComponent component2)
        {

        }

        /// <summary>
        /// For Undo Redo Manager
        /// </summary>
        /// <param name="lstcomponents"></param>
        public void SetComponent(DataComponents<IComponent> lstcomponents)
        {
            // Same stamping as SetState, for the redo side; Redo calls it again on its own list
            // after reinserting the components.
            this.components = lstcomponents.clone();
            for (int listcount = 0; listcount < components.List.Count; listcount++)
            {
                components.List[listcount].ObjectListOrder = (((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IndexOfComponentsList(this.components.List[listcount]));

            }
        }

        /// <summary>
        /// Adds one PopUpScreenFrame entry for comp, or one per matching child for a group, to the
        /// undo or redo list chosen by isUndo. A component whose ObjPopUpScreenFrame is null adds
        /// nothing, which SetSizeToCDC mirrors by not advancing its index. Both callers create the
        /// target list before calling, and entries are appended, never reset.
        /// </summary>
        private void SetSizeToList(IDrawComponent comp, bool isUndo = true)
        {
            bool isValidComponent = false;
            PopUpScreenFrame newPopupFrame = new PopUpScreenFrame();
            PopUpScreenFrame popupFrame = null;

            // Goto-screen commands and buttons share one CDC type, so both are read through the
            // GotoScreenButtonCDC cast below.
            if (comp is DrawGOTOScreenCommand || comp is DrawGOTOScreenButton)
            {
                if (comp is DrawGOTOScreenCommand)
                {
                    popupFrame = ((WindOINV3.Drawing.DrawObjects.DrawGOTOScreenCommand)comp).ObjPopUpScreenFrame;
                }
                else if (comp is DrawGOTOScreenButton)
                {
                    popupFrame = ((WindOINV3.Drawing.DrawObjects.DrawGOTOScreenButton)comp).ObjPopUpScreenFrame;
                }

                if (popupFrame != null)
                {
                    WindOINV3.CDC.GotoScreenButtonCDC cloneCdc = (WindOINV3.CDC.GotoScreenButtonCDC)((ShapeComponent)comp.GetComponent()).partDataCDC;
                    newPopupFrame.Width = cloneCdc.PopUpScreenWidth;
                    newPopupFrame.Height = cloneCdc.PopUpScreenHeight;
                    // The start point comes from the CDC coordinates, while ScreenNo comes from
                    // the live frame.
                    newPopupFrame.StartCoordinate = new Point(cloneCdc.CoordX, cloneCdc.CoordY);
                    newPopupFrame.ScreenNo = popupFrame.ScreenNo;
                    isValidComponent = true;

                    // Selection is copied only when set; otherwise the new frame keeps
                    // PopUpScreenFrame's default value.
                    if (popupFrame.IsSelectedPopUpFrame)
                    {
                        newPopupFrame.IsSelectedPopUpFrame = true;
                    }
                }
            }
            else if (comp is DrawNumericalInput)
            {
                popupFrame = ((WindOINV3.Drawing.DrawObjects.DrawNumericalInput)comp).ObjPopUpScreenFrame;
                if (popupFrame != null)
                {
                    WindOINV3.CDC.NumericalInputCDC cloneCdc = (WindOINV3.CDC.NumericalInputCDC)((ShapeComponent)comp.GetComponent()).partDataCDC;
                    newPopupFrame.Width = cloneCdc.PopUpScreenWidth;
                    newPopupFrame.Height = cloneCdc.PopUpScreenHeight;
                    newPopupFrame.StartCoordinate = new Point(cloneCdc.CoordX, cloneCdc.CoordY);
                    newPopupFrame.ScreenNo = popupFrame.ScreenNo;
                    isValidComponent = true;

                    if (popupFrame.IsSelectedPopUpFrame)
                    {
                        newPopupFrame.IsSelectedPopUpFrame = true;
                    }
                }
            }
            else if (comp is DrawCharacterInput)
            {
                popupFrame = ((WindOINV3.Drawing.DrawObjects.DrawCharacterInput)comp).ObjPopUpScreenFrame;
                if (popupFrame != null)
                {
                    WindOINV3.CDC.CharacterInputCDC cloneCdc = (WindOINV3.CDC.CharacterInputCDC)((ShapeComponent)comp.GetComponent()).partDataCDC;
                    newPopupFrame.Width = cloneCdc.PopUpScreenWidth;
                    newPopupFrame.Height = cloneCdc.PopUpScreenHeight;
                    newPopupFrame.StartCoordinate = new Point(cloneCdc.CoordX, cloneCdc.CoordY);
                    newPopupFrame.ScreenNo = popupFrame.ScreenNo;
                    isValidComponent = true;

                    if (popupFrame.IsSelectedPopUpFrame)
                    {
                        newPopupFrame.IsSelectedPopUpFrame = true;
                    }
                }
            }
            else if (comp is DrawGroupComponent)
            {
                // Groups add no entry of their own; their children are visited in list order, with
                // isUndo passed through so nested entries land in the same list.
                foreach (IDrawComponent item in ((DrawGroupComponent)comp).DrawComponentList)
                {
                    SetSizeToList(item, isUndo);
                }
            }

            // Other component types leave isValidComponent false and add nothing.
            if (isValidComponent)
            {
                if (isUndo)
                {
                    sizeForCDCListForUndo.Add(newPopupFrame);
                }
                else
                {
                    sizeForCDCListForRedo.Add(newPopupFrame);
                }
            }
        }

        /// <summary>
        /// Writes one stored entry back to comp's CDC and pop-up frame, reading entry `index` from
        /// the undo or redo list. The index is passed by ref so that group recursion and the next
        /// top-level component continue from the same count; it advances only when a frame is
        /// written, matching SetSizeToList. For example, with [button with frame, group {numerical
        /// input with frame, character input without frame}], SetSizeToList made two entries and
        /// index goes 0, 1, 2, ending at 2.
        /// </summary>
        private void SetSizeToCDC(IDrawComponent comp, ref int index, bool isUndo)
        {
            PopUpScreenFrame popupFrame = null;
            PopUpScreenFrame tempPopupFrame = null;

            if (comp is DrawGOTOScreenCommand || comp is DrawGOTOScreenButton)
            {
                if (comp is DrawGOTOScreenCommand)
                {
                    popupFrame = ((WindOINV3.Drawing.DrawObjects.DrawGOTOScreenCommand)comp).ObjPopUpScreenFrame;
                    tempPopupFrame = ((WindOINV3.Drawing.DrawObjects.DrawGOTOScreenCommand)comp).TempobjPopUpScreenFrame;
                }
                else if (comp is DrawGOTOScreenButton)
                {
                    popupFrame = ((WindOINV3.Drawing.DrawObjects.DrawGOTOScreenButton)comp).ObjPopUpScreenFrame;
                    tempPopupFrame = ((WindOINV3.Drawing.DrawObjects.DrawGOTOScreenButton)comp).TempobjPopUpScreenFrame;
                }

                if (popupFrame != null)
                {
                    WindOINV3.CDC.GotoScreenButtonCDC cloneCdc = (WindOINV3.CDC.GotoScreenButtonCDC)((ShapeComponent)comp.GetComponent()).partDataCDC;

                    // Width and height go into the CDC, while the start point and the selection
                    // flag go onto the frame; the temporary frame only gets the selection flag.
                    if (isUndo)
                    {
                        cloneCdc.PopUpScreenWidth = sizeForCDCListForUndo[index].Width;
                        cloneCdc.PopUpScreenHeight = sizeForCDCListForUndo[index].Height;
                        popupFrame.StartCoordinate = sizeForCDCListForUndo[index].StartCoordinate;
                        popupFrame.IsSelectedPopUpFrame = sizeForCDCListForUndo[index].IsSelectedPopUpFrame;
                        if (tempPopupFrame != null)
                        {
                            tempPopupFrame.IsSelectedPopUpFrame = sizeForCDCListForUndo[index].IsSelectedPopUpFrame;
                        }

                    }
                    else
                    {
                        cloneCdc.PopUpScreenWidth = sizeForCDCListForRedo[index].Width;
                        cloneCdc.PopUpScreenHeight = sizeForCDCListForRedo[index].Height;
                        popupFrame.StartCoordinate = sizeForCDCListForRedo[index].StartCoordinate;
                        popupFrame.IsSelectedPopUpFrame = sizeForCDCListForRedo[index].IsSelectedPopUpFrame;
                        if (tempPopupFrame != null)
                        {
                            tempPopupFrame.IsSelectedPopUpFrame = sizeForCDCListForRedo[index].IsSelectedPopUpFrame;
                        }
                    }

                    // The CDC coordinates are set from the frame start point just assigned, so the
                    // CDC and the frame agree. For example, an entry at (30, 40) gives CoordX 30
                    // and CoordY 40.
                    cloneCdc.CoordX = (short)popupFrame.StartCoordinate.X;
                    cloneCdc.CoordY = (short)popupFrame.StartCoordinate.Y;

                    // Both rectangles are rebuilt from the CDC values, so an entry of 200 by 100
                    // at (30, 40) gives Rectangle(30, 40, 200, 100) for the selection and the
                    // ghost.
                    popupFrame.SelectionRect = new Rectangle((int)cloneCdc.CoordX, (int)cloneCdc.CoordY, cloneCdc.PopUpScreenWidth, cloneCdc.PopUpScreenHeight);
                    popupFrame.GhostRect = new Rectangle((int)cloneCdc.CoordX, (int)cloneCdc.CoordY, cloneCdc.PopUpScreenWidth, cloneCdc.PopUpScreenHeight);

                    // The return after index++ keeps the entry from being consumed twice; only the
                    // group branch falls through to the end.
                    index++;
                    return;
                }
            }
            else if (comp is DrawNumericalInput)
            {
                popupFrame = ((WindOINV3.Drawing.DrawObjects.DrawNumericalInput)comp).ObjPopUpScreenFrame;
                tempPopupFrame = ((WindOINV3.Drawing.DrawObjects.DrawNumericalInput)comp).TempobjPopUpScreenFrame;

                if (popupFrame != null)
                {
                    WindOINV3.CDC.NumericalInputCDC cloneCdc = (WindOINV3.CDC.NumericalInputCDC)((ShapeComponent)comp.GetComponent()).partDataCDC;

                    if (isUndo)
                    {
                        cloneCdc.PopUpScreenWidth = (short)sizeForCDCListForUndo[index].Width;
                        cloneCdc.PopUpScreenHeight = (short)sizeForCDCListForUndo[index].Height;
                        popupFrame.StartCoordinate = sizeForCDCListForUndo[index].StartCoordinate;
                        popupFrame.IsSelectedPopUpFrame = sizeForCDCListForUndo[index].IsSelectedPopUpFrame;
                        if (tempPopupFrame != null)
                        {
                            tempPopupFrame.IsSelectedPopUpFrame = sizeForCDCListForUndo[index].IsSelectedPopUpFrame;
                        }
                    }
                    else
                    {
                        cloneCdc.PopUpScreenWidth = (short)sizeForCDCListForRedo[index].Width;
                        cloneCdc.PopUpScreenHeight = (short)sizeForCDCListForRedo[index].Height;
                        popupFrame.StartCoordinate = sizeForCDCListForRedo[index].StartCoordinate;
                        popupFrame.IsSelectedPopUpFrame = sizeForCDCListForRedo[index].IsSelectedPopUpFrame;
                        if (tempPopupFrame != null)
                        {
                            tempPopupFrame.IsSelectedPopUpFrame = sizeForCDCListForRedo[index].IsSelectedPopUpFrame;
                        }
                    }

                    cloneCdc.CoordX = (short)popupFrame.StartCoordinate.X;
                    cloneCdc.CoordY = (short)popupFrame.StartCoordinate.Y;

                    popupFrame.SelectionRect = new Rectangle((int)cloneCdc.CoordX, (int)cloneCdc.CoordY, cloneCdc.PopUpScreenWidth, cloneCdc.PopUpScreenHeight);
                    popupFrame.GhostRect = new Rectangle((int)cloneCdc.CoordX, (int)cloneCdc.CoordY, cloneCdc.PopUpScreenWidth, cloneCdc.PopUpScreenHeight);

                    index++;
                    return;
                }
            }
            else if (comp is DrawCharacterInput)
            {
                popupFrame = ((WindOINV3.Drawing.DrawObjects.DrawCharacterInput)comp).ObjPopUpScreenFrame;
                tempPopupFrame = ((WindOINV3.Drawing.DrawObjects.DrawCharacterInput)comp).TempobjPopUpScreenFrame;

                if (popupFrame != null)
                {
                    WindOINV3.CDC.CharacterInputCDC cloneCdc = (WindOINV3.CDC.CharacterInputCDC)((ShapeComponent)comp.GetComponent()).partDataCDC;

                    if (isUndo)
                    {
                        cloneCdc.PopUpScreenWidth = (short)sizeForCDCListForUndo[index].Width;
                        cloneCdc.PopUpScreenHeight = (short)sizeForCDCListForUndo[index].Height;
                        popupFrame.StartCoordinate = sizeForCDCListForUndo[index].StartCoordinate;
                        popupFrame.IsSelectedPopUpFrame = sizeForCDCListForUndo[index].IsSelectedPopUpFrame;
                        if (tempPopupFrame != null)
                        {
                            tempPopupFrame.IsSelectedPopUpFrame = sizeForCDCListForUndo[index].IsSelectedPopUpFrame;
                        }
                    }
                    else
                    {
                        cloneCdc.PopUpScreenWidth = (short)sizeForCDCListForRedo[index].Width;
                        cloneCdc.PopUpScreenHeight = (short)sizeForCDCListForRedo[index].Height;
                        popupFrame.StartCoordinate = sizeForCDCListForRedo[index].StartCoordinate;
                        popupFrame.IsSelectedPopUpFrame = sizeForCDCListForRedo[index].IsSelectedPopUpFrame;

                        if (tempPopupFrame != null)
                        {
                            tempPopupFrame.IsSelectedPopUpFrame = sizeForCDCListForRedo[index].IsSelectedPopUpFrame;
                        }
                    }

                    cloneCdc.CoordX = (short)popupFrame.StartCoordinate.X;
                    cloneCdc.CoordY = (short)popupFrame.StartCoordinate.Y;

                    popupFrame.SelectionRect = new Rectangle((int)cloneCdc.CoordX, (int)cloneCdc.CoordY, cloneCdc.PopUpScreenWidth, cloneCdc.PopUpScreenHeight);
                    popupFrame.GhostRect = new Rectangle((int)cloneCdc.CoordX, (int)cloneCdc.CoordY, cloneCdc.PopUpScreenWidth, cloneCdc.PopUpScreenHeight);

                    index++;
                    return;
                }
            }
            else if (comp is DrawGroupComponent)
            {
                // Children are visited in the same order SetSizeToList used, so their entries line
                // up with the stored ones.
                foreach (IDrawComponent item in ((DrawGroupComponent)comp).DrawComponentList)
                {
                    SetSizeToCDC(item, ref index, isUndo);
                }
            }
        }

        /// <summary>
        /// Restores every component in the undo snapshot, then the pop-up frame geometry if any was
        /// captured, then refreshes the object list and notifies observers along the path matching
        /// the kind of move.
        /// </summary>
        public void Undo()
        {
            // The flag is cleared before the loop, so CheckBeforeUndoRedo starts each undo pass
            // with it unset.
            UndoRedoManager.Default.hasMessageDisplayed = false;
            foreach (var item in state.List)
            {
                UndoRedoManager.Default.CheckBeforeUndoRedo(item);
                PerformUndoOperation(item);

                // When MoveCommand has the selected Popup Frame, Set IsSelected of componenets False
                if (!isMoveOrResizePopupFrame)
                {
                    item.IsSelected = true;
                }
                else
                {
                    item.IsSelected = false;
                }
            }

            // For Popup Frame
            if (selectedComponentsForPopupFrameForUndo != null && selectedComponentsForPopupFrameForUndo.Count > 0)
            {
                // One index runs across all top-level components, because the undo size list is
                // flat over the whole depth-first walk.
                int index = 0;
                for (int i = 0; i < selectedComponentsForPopupFrameForUndo.Count; i++)
                {
                    SetSizeToCDC(selectedComponentsForPopupFrameForUndo[i], ref index, true);
                    // edit Collection of Component class for Popup Frame
                    ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).UpdateComponentsCollection(selectedComponentsForPopupFrameForUndo[i].GetComponent());
                }
            }

            // For an ordinary move, observers get no frame data and the object list reselects the
            // restored components.
            if (!isMoveOrResizePopupFrame)
            {
                WNVScreenEntityManager.Default.NotifyObservers(true, false, null, null, null);

                if (state != null)
                {
                    WindOINV3.Windows.ObjectListManager.Default.RefreshSelectionForUpDown(state.List, false, false);
                }
            }
            else
            {
                if (state != null)
                {
                    // For a frame move no components are passed, since they were deselected in the
                    // loop above.
                    WindOINV3.Windows.ObjectListManager.Default.RefreshSelectionForUpDown(null, false, true);
                }

                // The draw site is flagged before observers are told, so they see the selection
                // marked as changed.
                WNVManager.Default.ActiveScreen.DrawSite.SelectedComponentsUpdated = true;
                // Undo passes the undo-side selected entity.
                WNVScreenEntityManager.Default.NotifyObservers(true, true, selectedComponentsForPopupFrameForUndo, sizeForCDCListForUndo, selectEntityForUndo);
            }
        }

        /// <summary>
        /// Replaces the live component with the snapshot at its recorded position: the index is
        /// read first, then the component is deleted and added back at that index.
        /// </summary>
        private void PerformUndoOperation(IComponent component)
        {
            WNVScreenEntityManager.Default.SetImageTypeToComponent(component);
            // ObjectListOrder was stamped by SetState when the snapshot was taken.
            int Index = component.ObjectListOrder;
            ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).DeleteComponent(component);

            ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).AddComponentTo(Index, component);
            WNVManager.Default.DisplayTextForUndoRedo(component);
        }

        /// <summary>
        /// Mirror of Undo using the redo snapshot and redo frame lists; it ends by taking the redo
        /// snapshot again.
        /// </summary>
        public void Redo()
        {
            UndoRedoManager.Default.hasMessageDisplayed = false;
            foreach (var item in components.List)
            {
                UndoRedoManager.Default.CheckBeforeUndoRedo(item);
                ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).DeleteComponent(item);
                // The index comes from the stamp that SetComponent put on the item, not from where
                // the item sat before the delete.
                int Index = item.ObjectListOrder;
                //This step is required as this item is clone of the drawn component.
                WNVScreenEntityManager.Default.SetImageTypeToComponent(item);
                ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).AddComponentTo(Index, item);
                WNVManager.Default.DisplayTextForUndoRedo(item);

                // When MoveCommand has the selected Popup Frame, Set IsSelected of componenets False
                if (!isMoveOrResizePopupFrame)
                {
                    item.IsSelected = true;
                }
                else
                {
                    item.IsSelected = false;
                }
            }

            // For Popup Frame
            if (selectedComponentsForPopupFrameForRedo != null && selectedComponentsForPopupFrameForRedo.Count > 0)
            {
                // Shared running index over the flat redo size list, as in Undo.
                int index = 0;
                for (int i = 0; i < selectedComponentsForPopupFrameForRedo.Count; i++)
                {
                    SetSizeToCDC(selectedComponentsForPopupFrameForRedo[i], ref index, false);
                    // edit Collection of Component class for Popup Frame
                    ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).UpdateComponentsCollection(selectedComponentsForPopupFrameForRedo[i].GetComponent());
                }
            }

            // Same two notification paths as Undo, fed with the redo-side lists and the redo
            // selected entity.
            if (!isMoveOrResizePopupFrame)
            {
                WNVScreenEntityManager.Default.NotifyObservers(true, false, null, null, null);

                if (components != null)
                {
                    WindOINV3.Windows.ObjectListManager.Default.RefreshSelectionForUpDown(components.List, false, false);
                }
            }
            else
            {
                if (components != null)
                {
                    WindOINV3.Windows.ObjectListManager.Default.RefreshSelectionForUpDown(null, false, true);
                }

                WNVManager.Default.ActiveScreen.DrawSite.SelectedComponentsUpdated = true;
                // Observers receive the redo-side components, sizes and entity, matching what
                // SetComponentForPopupFrameForRedo captured.
                WNVScreenEntityManager.Default.NotifyObservers(true, true, selectedComponentsForPopupFrameForRedo, sizeForCDCListForRedo, selectEntityForRedo);
            }

            // The snapshot is rebuilt from the list just placed on screen, and each
            // ObjectListOrder is stamped again from the current positions for the next Redo.
            SetComponent(this.components);

        }

        /// <summary>
        /// Returns the undo snapshot typed as object; it is null until SetState(DataComponents) has
        /// been called.
        /// </summary>
        public object GetState()
        {
            return state;
        }

        // For Popup Frame
        public List<PopUpScreenFrame> GetSizeListForUndo()
        {
            // Null unless SetComponentForPopupFrameForUndo or SetComponentForPopupFrameForRedo has
            // been called.
            return sizeForCDCListForUndo;
        }

        // For Popup Frame
        public PopUpScreenFrame GetSelectEntityForUndo()
        {
            // Null unless a pop-up frame entity was selected when a pop-up frame setter ran.
            return selectEntityForUndo;
        }

        // For Popup Frame
        public WindOINV3.Drawing.Collections.DrawList<WindOINV3.Drawing.Interfaces.IDrawComponent> GetComponentListForUndo()
        {
            // Null unless a pop-up frame setter has stored a list.
            return selectedComponentsForPopupFrameForUndo;
        }

        #endregion

        #region ICommand Members

        /// <summary>
        /// Changes no components; it only flags the active screen's component as modified and not
        /// internally saved.
        /// </summary>
        public void Execute()
        {
            WNVManager.Default.ActiveScreen.GetComponent().IsModified = true;
            WNVManager.Default.ActiveScreen.GetComponent().IsScreenInternallySaved = false;//CID:70273 2024/10/30 setting IsScreenInternallySaved as false inside MOveCommand to give unsaved confirmation dialog
        }
        #endregion
    }
}
