/*
 * Turns mouse-up, mouse-move and key-down events on the active screen into command objects (add,
 * move, delete, edit shape) that are executed and recorded in the undo/redo manager under a key
 * obtained from WNVManager, then refreshes the undo/redo buttons and ribbon controls. Moving is
 * split over several calls that share the MoveCmd field: OnStartMove or
 * OnMoveComponenMouseUpSetState must first capture the state before the move, and
 * OnMoveComponenMouseUp later records the final state from it. Adding goes through OnMouseUp or
 * ExecuteCommandCall, and both reset label colours that equal the configured TMC colour. The edit
 * methods open property dialogs and record an undo command only when the dialog reports that OK
 * was pressed.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindLDR;
using WindLDR.Globals.Enums;
using WindOINV3.Command;
using WindOINV3.Common;
using WindOINV3.Common.Collections;
using WindOINV3.Common.Enums;
using WindOINV3.CDC;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogEventHandlers.GroupPropertiesDialogHandlers;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Collections;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.FontManager;
using WindOINV3.ProjectDB;
using WindOINV3.Windows;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// this method use for enable disable undo redo tollstrip items on close all screen
        /// </summary>
        public void UndoRedoEnableDisableOnCloseAllScreen()
        {
            // The stacks are cleared first, so IsUndoStack and IsRedoStack read on the next lines
            // describe empty history and both buttons end up in their no-history state.
            UndoRedoManager.Default.ClearUndoRedoStackList();
            MainForm.EnableDisableUndoRedoToolStripButton_WNV(UndoRedoManager.Default.IsUndoStack, MainForm.btnUndo);
            MainForm.EnableDisableUndoRedoToolStripButton_WNV(UndoRedoManager.Default.IsRedoStack, MainForm.btnRedo);
        }
        /// <summary>
        /// Called when [add componen mouse up].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        void OnAddComponenMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Any exception is written to the error log instead of leaving this mouse event
            // handler.
            try
            {
                OnMouseUp();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// On mouse up.
        /// </summary>
        public void OnMouseUp()
        {
            // componentview holds the component being placed; when it is null the mouse-up does
            // nothing.
            if (WNVManager.Default.ActiveScreen.componentview != null)
            {
                // This runs before the add command captures its state, so whatever it sets on the
                // component becomes part of the added component.
                GetLastSelectedPropertiesForShape(WNVManager.Default.ActiveScreen.componentview.GetComponent());
                ICommand cmd = new AddCommand();
                cmd.SetState(WNVManager.Default.ActiveScreen.componentview.GetComponent());
                cmd.Execute();
                // State is set a second time after Execute so the command holds the component as
                // it stands after adding; ExecuteCommandCall does not make this second call.
                cmd.SetState(WNVManager.Default.ActiveScreen.componentview.GetComponent());
                // Undo history is grouped by this key; here it is requested with null, whereas
                // EditComponent passes its screen explicitly.
                string key = WNVManager.Default.GetUndoRedoManagerkey(null);
                UndoRedoManager.Default.AddCommand(cmd, key);
                MainForm.EnableDisableUndoRedoToolstripButtons_WNV(UndoRedoManager.Default.IsUndoStack, UndoRedoManager.Default.IsRedoStack);
                // The TMC colour reset runs after the command has been recorded and applies to the
                // active component.
                setDefaultValueWhenTMC(WNVManager.Default.ActiveScreen.componentview.GetComponent().ComponentType);
                string componentType = WNVManager.Default.ActiveScreen.componentview.GetComponent().ComponentType;
                // Only these six component types advance the shared FirstOrNextGroupNumber
                // counter; every other type leaves it unchanged.
                if (componentType == "KEYPAD" ||
                    componentType == "ALARMLOGDISPLAY" ||
                    componentType == "ALARMLISTDISPLAY" ||
                    componentType == "DATALOGDISPLAY" ||
                    componentType == "GROUP" ||
                    componentType == "LINECHART"
                    )
                {
                    FirstOrNextGroupNumber++;
                }

                #region HMIWEB-1299
                EnableDisableOnButtonONRibbone();
                #endregion

                // The new component also gets a row in the object list, so the list stays in step
                // with the screen.
                WindOINV3.Windows.ObjectListManager.Default.AddRow(WNVManager.Default.ActiveScreen.componentview.GetComponent(), true, 0, string.Empty, false);
                // Only numerical and character inputs take part in focus order, so only they
                // refresh the focus order button state.
                if (WNVManager.Default.ActiveScreen.componentview is DrawNumericalInput ||
                   WNVManager.Default.ActiveScreen.componentview is DrawCharacterInput)
                {
                    MainForm.setBtnFocusOrderState();
                }
            }
        }
        /// <summary>
        /// Executes the command call.
        /// </summary>
        public void ExecuteCommandCall()
        {
            // Same add sequence as OnMouseUp, but without the last-selected properties, the second
            // SetState, the group counter, the object list row or the undo button refresh;
            // OnKeyDown_Escape uses it to commit a finished polyline.
            if (WNVManager.Default.ActiveScreen.componentview != null)
            {
                ICommand cmd = new AddCommand();
                cmd.SetState(WNVManager.Default.ActiveScreen.componentview.GetComponent());
                cmd.Execute();
                UndoRedoManager.Default.AddCommand(cmd, WNVManager.Default.GetUndoRedoManagerkey(null));
                setDefaultValueWhenTMC(WNVManager.Default.ActiveScreen.componentview.GetComponent().ComponentType);

                EnableDisableOnButtonONRibbone();
                if (WNVManager.Default.ActiveScreen.componentview is DrawNumericalInput ||
                   WNVManager.Default.ActiveScreen.componentview is DrawCharacterInput)
                {
                    MainForm.setBtnFocusOrderState();
                }
            }
        }

        #region WPROJ-250 [WV-770]
        private void setDefaultValueWhenTMC(string componentType)
        {
            string componentType1 = WNVManager.Default.ActiveScreen.componentview.GetComponent().ComponentType;
            // Only button-like parts, the multi-state lamp and the two message displays are
            // adjusted; any other type passes through unchanged.
            switch (componentType1)
            {
                case "BITBUTTON":
                case "KEYBUTTON":
                case "PILOTLAMP":
                case "WORDBUTTON":
                case "GOTOSCREENBUTTON":
                case "PRINTBUTTON":
                case "MULTIBUTTON":
                    PartDataCDC partData = ((PartObjectComponent)WNVManager.Default.ActiveScreen.componentview.GetComponent()).partDataCDC;
                    // Colours are touched only when the text browser is not used, because only
                    // then does the part carry its own label colours.
                    if (partData.UseTextBrowser == eCheckState.E_UNCHECKED)
                    {
                        // An OFF label in the TMC colour becomes black and an ON label in the TMC
                        // colour becomes white; labels in any other colour are kept.
                        if (((PartLabelCDC)partData).OFFLabelColor.Equals(WindOINV3.ProjectDB.ConfigurationDataBase.Default.OItypeData.GetColorTMC().RGBClr))
                        {
                            ((PartLabelCDC)partData).OFFLabelColor = Color.Black;
                        }
                        if (((PartLabelCDC)partData).ONLabelColor.Equals(WindOINV3.ProjectDB.ConfigurationDataBase.Default.OItypeData.GetColorTMC().RGBClr))
                        {
                            ((PartLabelCDC)partData).ONLabelColor = Color.White;
                        }
                    }
                    break;
                case "MULTISTATELAMP":
                    PartDataCDC partData1 = ((PartObjectComponent)WNVManager.Default.ActiveScreen.componentview.GetComponent()).partDataCDC;
                    if (partData1.UseTextBrowser == eCheckState.E_UNCHECKED)
                    {
                        // Only the entry at index 1 of StateDataArray is checked; it is edited on
                        // a copy and written back into the array only when its text colour
                        // matched.
                        MultiStateLampCDC.STATEDATA_STRUCT structArr = new MultiStateLampCDC.STATEDATA_STRUCT(((MultiStateLampCDC)partData1).StateDataArray[1]);
                        if (structArr.TextColor.Equals(WindOINV3.ProjectDB.ConfigurationDataBase.Default.OItypeData.GetColorTMC().RGBClr))
                        {
                            structArr.TextColor = ColorConstants.BLACK_COLOR;
                            ((MultiStateLampCDC)partData1).StateDataArray[1] = new MultiStateLampCDC.STATEDATA_STRUCT(structArr);
                        }
                    }
                    break;
                case "MESSAGEDISPLAY":
                case "MESSAGESWITCHINGDISPLAY":
                    PartDataCDC partData2 = ((PartObjectComponent)WNVManager.Default.ActiveScreen.componentview.GetComponent()).partDataCDC;
                    if (partData2.UseTextBrowser == eCheckState.E_UNCHECKED)
                    {
                        // For message displays only the ON label is checked, and a match becomes
                        // black.
                        if (((PartLabelCDC)partData2).ONLabelColor.Equals(WindOINV3.ProjectDB.ConfigurationDataBase.Default.OItypeData.GetColorTMC().RGBClr))
                        {
                            ((PartLabelCDC)partData2).ONLabelColor = Color.Black;
                        }
                    }
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Called when [move componen mouse up set state].
        /// </summary>
        protected void OnMoveComponenMouseUpSetState(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A fresh MoveCmd captures the sender's state before the move; the sender must be a
            // DataComponents<IComponent> or the cast throws.
            MoveCmd = new MoveCommand();
            MoveCmd.SetState((DataComponents<IComponent>)sender);
            // When popup frame components are selected, they are also captured so undo can restore
            // them.
            if (WNVManager.Default.ActiveScreen.SelectedPopupFrameofComponentListForUndoRedo.Count > 0)
            {
                MoveCmd.SetComponentForPopupFrameForUndo(WNVManager.Default.ActiveScreen.SelectedPopupFrameofComponentListForUndoRedo);
            }
        }

        /// <summary>
        /// Called when [move componen mouse up].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        void OnMoveComponenMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Snapping runs only with grid snapping on and a mouse button reported in the
                // event; the selected components are snapped as for the left button.
                if (Default.GridSettings.SnapToGrid)
                {
                    if (e.Button != 0)
                    {
                        DrawScreen.SnapComponentsToGrid(WNVManager.Default.ActiveScreen.SelectedComponents.List, Keys.LButton, WNVManager.Default.ActiveScreen.DrawSite, false);
                    }
                }
                // A Delta of -1 takes the path that builds a new MoveCommand from the sender and
                // gives it MoveCmd's captured state; any other Delta records MoveCmd itself.
                if (e.Delta == -1)
                {
                    // On the last mouse-up MoveCmd is also pointed at the sender, and the flag is
                    // cleared afterwards so later -1 calls take the else branch.
                    if (WNVManager.Default.ActiveScreen.IsLastMouseUp)
                    {
                        MoveCmd.SetComponent((DataComponents<IComponent>)sender);

                        MoveCommand cmd = new MoveCommand();
                        cmd.SetComponent((DataComponents<IComponent>)sender);
                        if (WNVManager.Default.ActiveScreen.SelectedPopupFrameofComponentListForUndoRedo.Count > 0)
                        {
                            // The popup frame lists, sizes and selected entity captured by MoveCmd
                            // for undo are handed to the new command for redo.
                            cmd.SetComponentForPopupFrameForRedo(MoveCmd.GetComponentListForUndo(), MoveCmd.GetSizeListForUndo(), MoveCmd.GetSelectEntityForUndo());
                        }
                        // The state comes from MoveCmd, so OnMoveComponenMouseUpSetState or
                        // OnStartMove must have run before this handler.
                        cmd.SetState((DataComponents<IComponent>)MoveCmd.GetState());
                        // Here the command is recorded before it is executed, the reverse of the
                        // order used when adding.
                        UndoRedoManager.Default.AddCommand(cmd, WNVManager.Default.GetUndoRedoManagerkey(null));
                        cmd.Execute();
                        WNVManager.Default.ActiveScreen.IsLastMouseUp = false;
                    }
                    else
                    {
                        MoveCommand cmd = new MoveCommand();
                        cmd.SetComponent((DataComponents<IComponent>)sender);
                        if (WNVManager.Default.ActiveScreen.SelectedPopupFrameofComponentListForUndoRedo.Count > 0)
                        {
                            cmd.SetComponentForPopupFrameForRedo(MoveCmd.GetComponentListForUndo(), MoveCmd.GetSizeListForUndo(), MoveCmd.GetSelectEntityForUndo());
                        }
                        cmd.SetState((DataComponents<IComponent>)MoveCmd.GetState());
                        UndoRedoManager.Default.AddCommand(cmd, WNVManager.Default.GetUndoRedoManagerkey(null));
                        cmd.Execute();
                    }
                }
                else
                {
                    // The move is recorded only when Control is not held; with Control held
                    // nothing is added to the undo history on this path.
                    if ((Control.ModifierKeys & Keys.Control) != Keys.Control && (Control.ModifierKeys & Keys.Control) != Keys.Control)
                    {
                        // The final component set is the active screen's whole DataComponents,
                        // while the state was captured earlier.
                        MoveCmd.SetComponent(WNVManager.Default.ActiveScreen.DataComponents);
                        UndoRedoManager.Default.AddCommand(MoveCmd, WNVManager.Default.GetUndoRedoManagerkey(null));
                        MoveCmd.Execute();
                    }
                }
                // The buttons are refreshed on every path, including the one that recorded
                // nothing.
                MainForm.EnableDisableUndoRedoToolstripButtons_WNV(UndoRedoManager.Default.IsUndoStack, UndoRedoManager.Default.IsRedoStack);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Called when [start move].
        /// </summary>
        private void OnStartMove()
        {
            // Captures the selected components' state as the starting point that the mouse-up
            // handler later turns into a move command.
            MoveCmd = new MoveCommand();
            MoveCmd.SetState(WNVManager.Default.ActiveScreen.SelectedComponents.DataComponents);
        }

        /// <summary>
        /// Called when [move componen mouse move].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void OnMoveComponenMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The mouse position is turned into design coordinates by adding the scroll offset,
            // dividing by zoom and adding 0.5 before truncating; for example e.X 151, scroll 50,
            // zoom 2 gives 201 / 2 + 0.5 = 101.
            float zoom = WNVManager.Default.ActiveScreen.DrawSite.ScaleZoom;
            if (MainForm.btnWNVStbrPositionX != null)
            {
                int x = e.X;

                if (WNVManager.Default.ActiveScreen.DrawSite.HorizontalScroll.Visible)
                {
                    x += WNVManager.Default.ActiveScreen.DrawSite.HorizontalScroll.Value;
                }
                // While a component is being moved the status bar position is left as it was.
                if (WNVManager.Default.ActiveScreen.isComponentBeingMoved == false)
                {
                    // The cast truncates toward zero, so with the added 0.5 positive values round
                    // half up.
                    MainForm.btnWNVStbrPositionX.Text = "X: " + ((int)(x / zoom + 0.5)).ToString();
                }
            }
            if (MainForm.btnWNVStbrPositionY != null)
            {
                int y = e.Y;
                if (WNVManager.Default.ActiveScreen.DrawSite.VerticalScroll.Visible)
                {
                    y += WNVManager.Default.ActiveScreen.DrawSite.VerticalScroll.Value;
                }
                if (WNVManager.Default.ActiveScreen.isComponentBeingMoved == false)
                {
                    MainForm.btnWNVStbrPositionY.Text = "Y: " + ((int)(y / zoom + 0.5)).ToString();
                }
            }
        }
        /// <summary>
        /// WNVs the screen entity manager_ get show focus order state.
        /// </summary>
        /// <returns>true if the focus order is shown, false otherwise.</returns>
        private bool WNVScreenEntityManager_GetShowFocusOrderState()
        {
            // The focus order display state is read directly from the ShowSerialId flag of
            // MainRACCDC.
            return WNVManager.Default.MainRACCDC.ShowSerialId;
        }
        /// <summary>
        /// WNVs the screen entity manager_ set show focus order state.
        /// </summary>
        /// <param name="showSerialId">if set to <c>true</c> [show serial identifier].</param>
        private void WNVScreenEntityManager_SetShowFocusOrderState(bool showSerialId)
        {
            // Writes the flag back to the same MainRACCDC object that the getter reads.
            WNVManager.Default.MainRACCDC.ShowSerialId = showSerialId;
        }

        /// <summary>
        /// WNVs the screen entity manager_ get text color CDC.
        /// </summary>
        /// <param name="textCDC">The text CDC.</param>
        private void WNVScreenEntityManager_GetTextColorCDC(ref MessageBrowserCDC textCDC)
        {
            // The reference is left alone when it already equals the manager's MessageBrowserCDC;
            // otherwise it is replaced, so on return the caller always holds an object equal to
            // the manager's.
            if (textCDC != null && textCDC.Equals(WNVManager.Default.MessageBrowserCDC))
            {
                return;
            }
            textCDC = WNVManager.Default.MessageBrowserCDC;
        }


        /// <summary>
        /// Called when [start or end point calculation].
        /// </summary>
        /// <param name="point">The point.</param>
        private void WNVScreenEntityManager_OnStartOrEndPointCalculation(ref System.Drawing.Point point)
        {
            // The point is snapped in place using the grid height and width; with snapping off it
            // is returned unchanged.
            if (Default.GridSettings.SnapToGrid)
            {
                DrawShape.SnapPointToGrid(ref point, WNVManager.Default.ActiveScreen.DrawSite.GridSize.Height, WNVManager.Default.ActiveScreen.DrawSite.GridSize.Width);
            }
        }
        /// <summary>
        /// Determines whether [is cancel reshape].
        /// </summary>
        /// <returns>true if [is cancel reshape]; otherwise, false.</returns>
        public bool IsCancelReshape()
        {
            bool isReshapeCancelled = false;
            // The conditions are checked left to right, so the null check on ActiveScreen guards
            // the later accesses, and all four must hold for a reshape to be cancelled.
            if ((WNVManager.Default.ActiveScreen != null) && (WNVManager.Default.ActiveScreen.SelectedComponents.Count > 0) && (WNVManager.Default.ActiveScreen.SelectedEntity != null) && WNVManager.Default.ActiveScreen.SelectedEntity.IsReshapeModeActive)
            {
                // Quitting the reshape and redrawing happen only in this case, so a true result
                // means the screen has already been redrawn.
                WNVManager.Default.ActiveScreen.QuitReshape();
                isReshapeCancelled = true;
                WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true, false, null);
            }
            return isReshapeCancelled;
        }

        /// <summary>
        /// Executes on esc key down
        /// </summary>
        public void OnKeyDown_Escape()
        {
            // Escape while the polyline or polygon tool is active commits the points drawn so far
            // as a new component.
            if (WNVManager.Default.ActiveScreen.SelectedShapeButton == "POLYLINE" || WNVManager.Default.ActiveScreen.SelectedShapeButton == "POLYGON")
            {
                drawScreen = WNVManager.Default.ActiveScreen;
                drawScreen.CalculateBoundary();
                drawScreen.componentview = drawScreen.CreateDrawComponent(WNVManager.Default.ActiveScreen.Start, WNVManager.Default.ActiveScreen.End, "POLYLINE");
                // The point buffers and counter are reset only after the component has been
                // created, so it is built before its points are discarded.
                Array.Clear(WNVManager.Default.ActiveScreen.Polypoints, 0, WNVManager.Default.ActiveScreen.Polypoints.Length);
                WNVManager.Default.ActiveScreen.TrailPointsForPolyPoints.Clear();
                WNVManager.Default.ActiveScreen.countforpolypoints = 0;
                ExecuteCommandCall();
                // The new component is taken to be the last entry in Components, which relies on
                // ExecuteCommandCall appending it.
                drawScreen.SelectedEntity = WNVManager.Default.ActiveScreen.Components[WNVManager.Default.ActiveScreen.Components.Count - 1];
                drawScreen.SelectedEntity.SetSelected(true);
                WNVManager.Default.ActiveScreen.SelectedShapeButton = string.Empty;
                WNVManager.Default.ActiveScreen.DrawSite.Cursor = Cursors.Default;
                // This path returns early and skips the redraw at the end of the method.
                return;
            }
            else
            {
                // For any other tool Escape only cancels the drawing state: points, trail,
                // counter, tool selection and cursor are reset.
                Array.Clear(WNVManager.Default.ActiveScreen.Polypoints, 0, WNVManager.Default.ActiveScreen.Polypoints.Length);
                WNVManager.Default.ActiveScreen.TrailPointsForPolyPoints.Clear();
                WNVManager.Default.ActiveScreen.countforpolypoints = 0;
                WNVManager.Default.ActiveScreen.SelectedShapeButton = string.Empty;
                WNVManager.Default.ActiveScreen.DrawSite.Cursor = Cursors.Default;
            }

            if (WNVManager.Default.ActiveScreen != null)
            {
                WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(false, false, null);
            }
        }

        /// <summary>
        /// Called when [key down].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        void OnKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyData includes the modifiers, so Ctrl+A matches Keys.A | Keys.Control while a
                // plain A falls to the default case.
                Keys k = e.KeyData;
                switch (k)
                {
                    case Keys.Delete:
                        {
                            // Delete does nothing when no component is selected; otherwise serial
                            // ids are adjusted and the tool states refreshed after the delete.
                            if (WNVManager.Default.ActiveScreen.SelectedComponents.Count > 0)
                            {
                                DeleteComponent();
                                AdjustSerialID_AddOrDelete();
                                EnableDisableQuickAccessTools();
                                EnableDisableRibbonFormatTabControls();
                            }
                        }
                        break;
                    // Alt+Enter opens the screen properties.
                    case Keys.Enter | Keys.Alt:
                        menuItm_Screen_Properties_Click(sender, e);
                        break;
                    case Keys.Escape:
                        OnKeyDown_Escape();
                        EnableDisableHomeTabControl();
                        EnableDisableRibbonFormatTabControls();
                        break;
                    case Keys.A | Keys.Control:
                        // Every component on the screen is selected, and the object list is
                        // synchronised only when the draw site reports that the selection changed.
                        for (int loop = 0; loop < WNVManager.Default.ActiveScreen.Components.Count; loop++)
                        {
                            WNVManager.Default.ActiveScreen.Components[loop].SetSelected(true);
                        }
                        if (WNVManager.Default.ActiveScreen.DrawSite.SelectedComponentsUpdated)
                        {
                            SetSelectionOfObjectList(WNVManager.Default.ActiveScreen.Components.List);
                        }
                        if (WNVManager.Default.ActiveScreen != null)
                        {
                            WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(false, false, null);
                        }
                        EnableDisableHomeTabControl();
                        EnableDisableRibbonFormatTabControls();
                        break;
                    // Arrow keys only refresh the ribbon state here.
                    case Keys.Left:
                    case Keys.Up:
                    case Keys.Right:
                    case Keys.Down:
                        EnableDisableHomeTabControl();
                        EnableDisableRibbonFormatTabControls();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        public void DeleteComponent()
        {
            // When a reshape is in progress, Delete cancels it instead of deleting anything.
            if (IsCancelReshape())
            {
                return;
            }
            ICommand cmd = new DeleteCommand();
            // The delete command captures the active screen's whole DataComponents, then executes,
            // and is recorded afterwards.
            cmd.SetState(WNVManager.Default.ActiveScreen.DataComponents);
            cmd.Execute();
            UndoRedoManager.Default.AddCommand(cmd, WNVManager.Default.GetUndoRedoManagerkey(null));
            MainForm.EnableDisableUndoRedoToolstripButtons_WNV(UndoRedoManager.Default.IsUndoStack, UndoRedoManager.Default.IsRedoStack);
            // The tooltip is hidden and disposed after a delete.
            WNVManager.Default.ActiveScreen.ToolTip.Hide();
            WNVManager.Default.ActiveScreen.ToolTip.Dispose();

            #region HMIWEB-1299
            EnableDisableOnButtonONRibbone();
            #endregion
            EnableDisableHomeTabControl();
        }

        /// <summary>
        /// Edits the components.
        /// </summary>
        /// <param name="componentList">The component list.</param>
        public void EditMultipleComponents(DataComponents<IComponent> componentList)
        {
            // The command state is captured before the notifications and the dialog, so undo
            // restores the values from before the dialog; the command is recorded only when the
            // dialog reports OK.
            ObjectListManager.Default.IsEditCompByProperty = true;
            EditShapeCommand command = new EditShapeCommand();
            command.SetState(componentList);
            foreach (IComponent comp in componentList.List)
            {
                if (OnComponentPropertyChanged != null)
                {
                    OnComponentPropertyChanged(comp, new EventArgs());
                }
            }
            if (DisplayPropertiesDialogForMultipleComponents(componentList))
            {
                command.SetComponent(componentList);
                UndoRedoManager.Default.AddCommand(command, WNVManager.Default.GetUndoRedoManagerkey(null));
            }
        }

        /// <summary>
        /// For Group Customized Edit Properties.
        /// </summary>
        /// <param name="componentList"></param>
        /// <param name="component"></param>
        public void EditMultipleComponentsForGroup(DataComponents<IComponent> componentList, IComponent component)
        {
            // Unlike EditMultipleComponents, the undo state is taken from the single given
            // component, while the dialog edits the whole list.
            ObjectListManager.Default.IsEditCompByProperty = true;
            EditShapeCommand command = new EditShapeCommand();
            command.SetState(component);
            foreach (IComponent comp in componentList.List)
            {
                if (OnComponentPropertyChanged != null)
                {
                    OnComponentPropertyChanged(comp, new EventArgs());
                }
            }
            if (DisplayPropertiesDialogForMultipleComponents(componentList))
            {
                command.SetComponent(component);
                UndoRedoManager.Default.AddCommand(command, WNVManager.Default.GetUndoRedoManagerkey(null));
            }
        }

        /// <summary>
        /// Displays the properties dialog for multiple components.
        /// </summary>
        /// <param name="componentList">The component list.</param>
        /// <returns>T/F.</returns>
		private bool DisplayPropertiesDialogForMultipleComponents(DataComponents<IComponent> componentList)
        {
            bool isOkButtonClicked = false;
            // The dialog is chosen from the grouped type of the list; a type with no matching case
            // shows no dialog and returns false.
            switch (Default.GetGroupedComponentsType(componentList.List))
            {
                case "BUTTONS":
                case "PILOTLAMP":
                    new ButtonAndPilotLampPropertiesDlgHandler(componentList.List);
                    // Here true only means a dialog was shown; the real OK result is read from the
                    // components below.
                    isOkButtonClicked = true;
                    break;
                case "NUMERICALINPUT":
                    new NumericalInputGroupPropertiesDlgHandler(componentList.List);
                    isOkButtonClicked = true;
                    break;
                case "CHARACTERINPUT":
                    new CharacterInputGroupPropertiesDlgHandler(componentList.List);
                    isOkButtonClicked = true;
                    break;
                case "MESSAGEDISPLAY":
                    new MessageDisplayGroupPropertiesDlgHandler(componentList.List);
                    isOkButtonClicked = true;
                    break;
                case "MESSAGESWITCHINGDISPLAY":
                    new MessageSwitchingDisplayGroupPropertiesDlgHandler(componentList.List);
                    isOkButtonClicked = true;
                    break;
                case "NUMERICALDISPLAY":
                    new NumericalDisplayGroupPropertiesDlgHandler(componentList.List);
                    isOkButtonClicked = true;
                    break;
                default:
                    break;
            }
            if (isOkButtonClicked)
            {
                // The dialog result is read back from the components, since the handlers are only
                // constructed and return nothing.
                isOkButtonClicked = GetIsOKButtonClickedOnDialog(componentList);
            }
            if (isOkButtonClicked)
            {
                // After OK each component's object list row and the screen's copy are updated, and
                // observers are notified once for the whole list.
                foreach (IComponent comp in componentList.List)
                {
                    ObjectListManager.Default.UpdateRow(comp);
                    ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).UpdateComponent(comp);
                }
                Default.NotifyObservers(true, false, null, null, null);
            }
            return isOkButtonClicked;
        }
        /// <summary>
        /// This function is used To continue undo/redo option after cancle dialog
        /// </summary>
        private bool GetIsOKButtonClickedOnDialog(DataComponents<IComponent> componentList)
        {
            bool isOkButtonClicked = false;

            // Returns true as soon as any component reports OK and false for an empty list; groups
            // read the flag from GroupComponent, all others from PartObjectComponent.
            foreach (IComponent component in componentList.List)
            {
                if (component.ComponentType != "GROUP")
                {
                    isOkButtonClicked = ((PartLabelCDC)((PartObjectComponent)component).partDataCDC).IsOkButtonClickedOnDialog;
                }
                else
                {
                    isOkButtonClicked = ((PartLabelCDC)((GroupComponent)component).partDataCDC).IsOkButtonClickedOnDialog;
                }
                if (isOkButtonClicked)
                    break;
            }
            return isOkButtonClicked;
        }
        /// <summary>
        /// Edits the component.
        /// </summary>
        /// <param name="component">The component.</param>
        public void EditComponent(IComponent component)
        {
            DrawScreen drawScreen = WNVManager.Default.ActiveScreen;
            ObjectListManager.Default.IsEditCompByProperty = true;
            ICommand cmd = new EditShapeCommand();
            bool customShapeState = false;
            DrawGroupComponent drawGroupComponent = null;
            // A key button inside a group that contains a line chart is edited as that whole
            // group, so undo covers the group rather than the button alone.
            if (component.ComponentType == "KEYBUTTON")
            {
                if (WNVManager.Default.ActiveScreen != null && WNVManager.Default.ActiveScreen.Components.Count > 0)
                {
                    drawGroupComponent = FindParentGroupByComponent(WNVManager.Default.ActiveScreen.Components.List, component);
                    if (drawGroupComponent != null)
                    {
                        if (drawGroupComponent.DrawComponentList.Any(obj => obj.GetComponent().ComponentType == "LINECHART"))
                        {
                            cmd.SetState(drawGroupComponent.GetComponent());
                            ((EditShapeCommand)cmd).IsLineChartKeyButtonEdit = true;
                            customShapeState = true;
                        }
                    }
                }
            }
            // Every other case captures the state of the component itself.
            if (!customShapeState)
            {
                cmd.SetState(component);
            }
            if (OnComponentPropertyChanged != null)
            {
                OnComponentPropertyChanged(component, new EventArgs());
            }
            // The command is completed with the same target it captured, group or component, and
            // recorded only when the dialog returns true.
            if (DisplayPropertiesDialog(component, drawScreen))
            {
                if (customShapeState && drawGroupComponent != null)
                {
                    cmd.SetComponent(drawGroupComponent.GetComponent());
                }
                else
                {
                    cmd.SetComponent(component);
                }
                // The undo key uses the screen captured at the start of the method.
                UndoRedoManager.Default.AddCommand(cmd, WNVManager.Default.GetUndoRedoManagerkey(drawScreen));

                // Text components also refresh the ribbon text style controls after an accepted
                // edit.
                if (component.ComponentType == "TEXTCOMPONENT")
                {
                    Default.MainForm.EnableDisableRibbonFormatTextStyleControls();
                }
            }
            // The ribbon coordinates and size are refreshed whether or not the dialog was
            // accepted.
            mainForm.UpdateRibbonFormatArrangeCoordinates();
            mainForm.UpdateRibbonFormatSizeWidthHeight();
        }
    }
}
