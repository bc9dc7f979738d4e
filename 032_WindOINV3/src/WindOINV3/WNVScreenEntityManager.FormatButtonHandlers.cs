/*
 * Handles ribbon and context-menu actions on the active screen's selection: text colour and style,
 * reshape mode and point editing, grouping, position and size inputs, and opening property
 * dialogs. All state is read through WNVManager.Default.ActiveScreen and its SelectedComponents
 * list, and input values come from MainForm ribbon controls. The colour, style and coordinate
 * handlers first commit any pending move with a synthetic mouse-up through
 * OnMoveComponenMouseUpSetState, then change the selection. After a change, a handler refreshes
 * undo state, notifies observers or redraws, and the position and size handlers push a MoveCommand
 * onto UndoRedoManager. Each _Click and _ValueChanged handler, and LaunchProperties, catches any
 * exception and writes it to ErrorLogHandler instead of rethrowing.
 */
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Command;
using WindOINV3.Common;
using WindOINV3.Common.Collections;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        #region Text format event

        /// <summary>
        /// Works out which text colours are shared by all selected text components, and skips every
        /// other component type. The blank flags are only ever set to true here, never reset, so
        /// the caller must pass them in as false. Example with fore colours red, red, blue: red is
        /// seeded, the second item leaves the flag false, and the third sets isTextForeColorBlank.
        /// If no text component is selected, all six ref values come back unchanged.
        /// </summary>
        public void GetTextColors(ref bool isTextForeColorBlank, ref bool isTextBackColorBlank, ref bool isTextShadowColorBlank, ref Color textColor, ref Color textBackColor, ref Color textShadowColor)
        {
            // Set by the first text component found; each later text component is compared against
            // the values it seeded.
            bool isSeeded = false;
            for (int listIndex = 0; listIndex < WNVManager.Default.ActiveScreen.SelectedComponents.List.Count; listIndex++)
            {
                if (string.Equals(WNVManager.Default.ActiveScreen.SelectedComponents[listIndex].GetComponent().ComponentType, "TEXTCOMPONENT"))
                {
                    TextComponent component = (TextComponent)(object)WNVManager.Default.ActiveScreen.SelectedComponents[listIndex].GetComponent();
                    // The first selected text component seeds the three colours. Every later item is only
                    // compared against those seeded values.
                    if (!isSeeded)
                    {
                        isSeeded = true;
                        textColor = component.TextCDC.ClrText;
                        textBackColor = component.TextCDC.ClrBackground;
                        // Transparent here means no shadow colour has been seen yet, because the
                        // first item does not use the shadow style.
                        textShadowColor = component.TextCDC.TextStyle == eTextStyle.E_TS_SHADOW ? component.TextCDC.ClrShadow : Color.Transparent;
                    }
                    else
                    {
                        // Nested ternary that keeps the flag true once it is set, and otherwise
                        // sets it when this item's colour differs from the seeded one.
                        isTextForeColorBlank = !isTextForeColorBlank ? (textColor != component.TextCDC.ClrText) ? true : false : true;
                        isTextBackColorBlank = !isTextBackColorBlank ? (textBackColor != component.TextCDC.ClrBackground) ? true : false : true;
                        // Items without the shadow style leave the shadow result alone, so only
                        // shadow-styled items are compared.
                        if (!isTextShadowColorBlank && component.TextCDC.TextStyle == eTextStyle.E_TS_SHADOW)
                        {
                            // The first shadow-styled item to follow a non-shadow seed supplies
                            // the reference shadow colour.
                            if (textShadowColor == Color.Transparent)
                            {
                                textShadowColor = component.TextCDC.ClrShadow;
                            }
                            else
                            {
                                // This runs only while the flag is still false, so once the flag
                                // is true it stays true.
                                isTextShadowColorBlank = textShadowColor != component.TextCDC.ClrShadow ? true : false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the background picker only when the sender's name equals btnBackClr, and the
        /// foreground picker for any other sender. The sender must be a ButtonItem, or the cast
        /// throws and the exception is logged.
        /// </summary>
        public void btnForeBackClr_Click(object sender, EventArgs e)
        {
            try
            {
                // Synthetic mouse-up with no button at the origin, which closes any in-progress
                // move before colours change.
                OnMoveComponenMouseUpSetState(WNVManager.Default.ActiveScreen.DataComponents, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, 1, 0, 0, -1));

                if (string.Equals(((ButtonItem)sender).Name, MainForm.NvShapeStyle.btnBackClr.Name))
                {
                    DisplayBackgroundColorPicker();
                }
                else
                {
                    DisplayForegroundColorPicker();
                }
                // Runs after the picker returns, so the undo/redo state reflects the colour just
                // applied.
                OnKeyboardKeysMovementUndoRedo();
                WNVScreenEntityManager.Default.NotifyObservers(false, false, null, null, null);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Chooses the text, background or shadow colour picker by matching the sender's name. A
        /// sender that matches none of the three opens no picker but still refreshes undo state and
        /// notifies observers.
        /// </summary>
        public void btnTextColor_Click(object sender, EventArgs e)
        {
            try
            {
                OnMoveComponenMouseUpSetState(WNVManager.Default.ActiveScreen.DataComponents, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, 1, 0, 0, -1));

                if (string.Equals(((ButtonItem)sender).Name, MainForm.NvTextStyle.btnTextColor.Name))
                {
                    DisplayDrawingTextColorPicker(true, false, false);
                }
                else if (string.Equals(((ButtonItem)sender).Name, MainForm.NvTextStyle.btnTextBackColor.Name))
                {
                    DisplayDrawingTextColorPicker(false, true, false);
                }
                else if (string.Equals(((ButtonItem)sender).Name, MainForm.NvTextStyle.btnTextShadowColor.Name))
                {
                    DisplayDrawingTextColorPicker(false, false, true);
                }
                OnKeyboardKeysMovementUndoRedo();
                WNVScreenEntityManager.Default.NotifyObservers(false, false, null, null, null);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
            }
        }
        #endregion

         /// <summary>
         /// Context-menu entry for Reshape; any exception is logged.
         /// </summary>
         private void menuItemReshape_Click(object sender, EventArgs e)
         {
            try
            {
                Reshape();
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Switches a single selected shape into point-editing mode, and only for polylines,
        /// polygons, arcs, pies, groups and potentiometers. Any other type is left untouched, with
        /// no redraw and no modified flag.
        /// </summary>
        public void Reshape()
        {
            // More than one selected component returns without any change.
            if (WNVManager.Default.ActiveScreen.SelectedComponents.List.Count > 1) return;
            IComponent component = ((DrawComponent)(object)WNVManager.Default.ActiveScreen.SelectedComponents[0]).GetComponent();
            if (component.ComponentType == "POLYLINE" ||
                component.ComponentType == "POLYGON" ||
                component.ComponentType == "ARC" ||
                component.ComponentType == "PIE" ||
                component.ComponentType == "GROUP" ||
                component.ComponentType == "POTENTIOMETER")
            {
                // Groups enter reshape through SetReshapeMode. Every other type sets the flag
                // directly and becomes SelectedEntity.
                if (component.ComponentType == "GROUP")
                {
                    ((DrawGroupComponent)(object)WNVManager.Default.ActiveScreen.SelectedComponents[0]).SetReshapeMode(true);
                }
                else
                {
                    ((DrawComponent)(object)WNVManager.Default.ActiveScreen.SelectedComponents[0]).IsReshapeModeActive = true;
                    // The add-point and quit-reshape handlers act on SelectedEntity, so it has to
                    // point at the reshaped shape.
                    WNVManager.Default.ActiveScreen.SelectedEntity = (IDrawComponent)(object)WNVManager.Default.ActiveScreen.SelectedComponents[0];
                }

                ((DrawShape)(object)WNVManager.Default.ActiveScreen.SelectedComponents[0]).UpdateReshapeConnectionPoint();
                // Entering reshape marks the screen as changed and not internally saved.
                WNVManager.Default.ActiveScreen.GetComponent().IsModified = true;
                WNVManager.Default.ActiveScreen.GetComponent().IsScreenInternallySaved = false;
                if (WNVManager.Default.ActiveScreen != null)
                {
                    // Redraws so the reshape connection points appear.
                    WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true, false, null);
                }
            }
        }

        /// <summary>
        /// Context-menu entry for Ungroup; any exception is logged.
        /// </summary>
        public void menuItemUngroup_Click(object sender, EventArgs e)
        {
            try
            {
                Ungroup();
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Context-menu entry for Group; any exception is logged.
        /// </summary>
        public void menuItemGroup_Click(object sender, EventArgs e)
        {
            try
            {
                CreateGroup();
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Leaves reshape mode on the screen first, then clears the flag on SelectedEntity, which
        /// Reshape set for non-group shapes.
        /// </summary>
        private void menuItemQuitReshape_Click(object sender, EventArgs e)
        {
            try
            {
                WNVManager.Default.ActiveScreen.QuitReshape();
                WNVManager.Default.ActiveScreen.SelectedEntity.IsReshapeModeActive = false;
                if (WNVManager.Default.ActiveScreen != null)
                {
                    WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true, false, null);
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Deletes the reshape point stored in this.deleteConnectionPoint from the first selected
        /// free-hand shape. OnStartMove runs first so the edit is handled like a move, and a
        /// left-button mouse-up at the shape's HitPoint then completes it through
        /// OnMoveComponenMouseUp.
        /// </summary>
        private void menuItemDeletePoint_Click(object sender, EventArgs e)
        {
            try
            {
                OnStartMove();
                ((DrawShape)(DrawFreeHandShapes)(object)WNVManager.Default.ActiveScreen.SelectedComponents[0]).ConnectionPointHit = this.deleteConnectionPoint;
                ((DrawFreeHandShapes)(object)WNVManager.Default.ActiveScreen.SelectedComponents[0]).DeletePoint();
                // After Reshape on a non-group shape, SelectedEntity is the same object as the
                // first selected component, and its HitPoint supplies the position of the
                // synthetic mouse-up.
                WindOINV3.Drawing.DrawObjects.DrawFreeHandShapes tempEntity = (WindOINV3.Drawing.DrawObjects.DrawFreeHandShapes)(object)WNVManager.Default.ActiveScreen.SelectedEntity;
                System.Windows.Forms.MouseEventArgs e1 = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, tempEntity.HitPoint.X, tempEntity.HitPoint.Y, 0);
                OnMoveComponenMouseUp(sender, e1);
                // Runs after the point is removed and the move is completed.
                AdjustSerialID_AddOrDelete();
                if (WNVManager.Default.ActiveScreen != null)
                {
                    WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true, false, null);
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Inserts a point on SelectedEntity, resets InsertedPointIndex to -1 and refreshes the
        /// reshape handles, then completes the edit with a synthetic left mouse-up at HitPoint, as
        /// point deletion does.
        /// </summary>
        private void menuItemAddPoint_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the move so the following point insertion is handled like a move.
                OnStartMove();
                ((WindOINV3.Drawing.DrawObjects.DrawFreeHandShapes)(object)WNVManager.Default.ActiveScreen.SelectedEntity).AddPoint();
                ((WindOINV3.Drawing.DrawObjects.DrawFreeHandShapes)(object)WNVManager.Default.ActiveScreen.SelectedEntity).InsertedPointIndex = -1;
                ((DrawShape)(DrawFreeHandShapes)(object)WNVManager.Default.ActiveScreen.SelectedEntity).UpdateReshapeConnectionPoint();
                WindOINV3.Drawing.DrawObjects.DrawFreeHandShapes tempEntity = (WindOINV3.Drawing.DrawObjects.DrawFreeHandShapes)(object)WNVManager.Default.ActiveScreen.SelectedEntity;
                System.Windows.Forms.MouseEventArgs e1 = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, tempEntity.HitPoint.X, tempEntity.HitPoint.Y, 0);
                OnMoveComponenMouseUp(sender, e1);
                if (WNVManager.Default.ActiveScreen != null)
                {
                    WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true, false, null);
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Sets the text style of every selected text component from the button that was clicked,
        /// and leaves other types unchanged. A sender counts as a ribbon button when its name
        /// contains that button's name and is at most one character longer. For example, a
        /// 10-character button name matches a sender name of 10 or 11 characters that contains it.
        /// It also counts when the name equals the localized context-menu label. Regular is tested
        /// first, then Bold, then Shadow, and an unmatched sender changes nothing.
        /// </summary>
        public void btnTextStyle_Click(object sender, EventArgs e)
        {
            try
            {
                OnMoveComponenMouseUpSetState(WNVManager.Default.ActiveScreen.DataComponents, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, 1, 0, 0, -1));
                foreach (IDrawComponent tempDrawComp in WNVManager.Default.ActiveScreen.SelectedComponents.List)
                {
                    if (tempDrawComp.GetComponent().ComponentType == "TEXTCOMPONENT")
                    {
                        if ((((ButtonItem)sender).Name.Contains(MainForm.NvTextStyle.btnTextStyleRegular.Name) &&
                             ((ButtonItem)sender).Name.Length - MainForm.NvTextStyle.btnTextStyleRegular.Name.Length <= 1) ||
                            (((ButtonItem)sender).Name.Equals(XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_DRAW_TEXT_STYLE_REGULAR_50"))))
                        {
                            ((TextComponent)(object)tempDrawComp.GetComponent()).TextCDC.TextStyle = eTextStyle.E_TS_REGULAR;
                        }
                        else if ((((ButtonItem)sender).Name.Contains(MainForm.NvTextStyle.btnTextStyleBold.Name) &&
                             ((ButtonItem)sender).Name.Length - MainForm.NvTextStyle.btnTextStyleBold.Name.Length <= 1) ||
                            (((ButtonItem)sender).Name.Equals(XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_DRAW_TEXT_STYLE_BOLD_50"))))
                        {
                            ((TextComponent)(object)tempDrawComp.GetComponent()).TextCDC.TextStyle = eTextStyle.E_TS_BOLD;
                        }
                        else if ((((ButtonItem)sender).Name.Contains(MainForm.NvTextStyle.btnTextStyleShadow.Name) &&
                             ((ButtonItem)sender).Name.Length - MainForm.NvTextStyle.btnTextStyleShadow.Name.Length <= 1) ||
                            (((ButtonItem)sender).Name.Equals(XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_DRAW_TEXT_STYLE_SHADOW_50"))))
                        {
                            ((TextComponent)(object)tempDrawComp.GetComponent()).TextCDC.TextStyle = eTextStyle.E_TS_SHADOW;
                        }
                    }
                }
                // Refreshes the ribbon text-style controls so they show the new style.
                MainForm.EnableDisableRibbonFormatTextStyleControls();
                OnKeyboardKeysMovementUndoRedo();
                if (WNVManager.Default.ActiveScreen != null)
                {
                    WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true, false, null);
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Moves every selected component to the absolute X or Y typed into the ribbon input. A
        /// sender whose name is the X input changes X, and any other named input changes Y.
        /// Example: StartX 40 and input 100 give a shift of (60, 0). Empty input text gives a zero
        /// shift, but a command is still recorded.
        /// </summary>
        public void intInptArrangeCoordinate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Filled during the loop and passed to the MoveCommand as its state and
                // components.
                DataComponents<IComponent> tempPrevComponents = new DataComponents<IComponent>();
                DataComponents<IComponent> tempAfterComponents = new DataComponents<IComponent>();
                System.Windows.Forms.NumericUpDown tempNumericUpDown = (System.Windows.Forms.NumericUpDown)sender;
                for (int listIndex = 0; listIndex < WNVManager.Default.ActiveScreen.SelectedComponents.List.Count; listIndex++)
                {
                    Component component = (Component)WNVManager.Default.ActiveScreen.SelectedComponents[listIndex].GetComponent();
                    tempPrevComponents.Add(component);
                    // Unused in this handler and stays zero.
                    int tempResizeDiffValue = 0;
                    Point tempPointDiffValue = new Point();
                    if (string.Equals(tempNumericUpDown.Name, MainForm.NvFormatArrange.intInptArrangeX.Name) && !string.IsNullOrEmpty(tempNumericUpDown.Text))
                    {
                        // The offset is measured from each component's own start point, so
                        // components with different positions all end at the same X.
                        tempPointDiffValue.X = (int)tempNumericUpDown.Value - component.StartX;
                    }
                    else if (!string.IsNullOrEmpty(tempNumericUpDown.Text))
                    {
                        tempPointDiffValue.Y = (int)tempNumericUpDown.Value - component.StartY;
                    }
                    ((DrawComponent)(object)WNVManager.Default.ActiveScreen.SelectedComponents[listIndex]).Shift(tempPointDiffValue);
                    tempAfterComponents.Add(component);
                }
                // One command covers the whole selection, so a single undo reverts every shifted
                // component.
                MoveCommand tempCommand = new MoveCommand();
                tempCommand.SetState(tempPrevComponents);
                tempCommand.SetComponent(tempAfterComponents);
                UndoRedoManager.Default.AddCommand(tempCommand, WNVManager.Default.GetUndoRedoManagerkey(null));
                WNVScreenEntityManager.Default.NotifyObservers(false, false, null, null, null);
                // Moving components can change the screen extent, so scroll bars are re-evaluated.
                WNVManager.Default.ActiveScreen.EnableDisableScrollBars();
                ((ScreenPropertyComponent)(object)WNVManager.Default.ActiveScreen.GetComponent()).IsModified = true;
                ((ScreenPropertyComponent)(object)WNVManager.Default.ActiveScreen.GetComponent()).IsScreenInternallySaved = false;
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Recomputes a closed shape's polygon points after its start and end points changed.
        /// Equilateral shapes are rebuilt from scratch, and other poly shapes are scaled from
        /// RCOldBoundaryForPoly into the new bounds. PolyPoints is changed in place, and
        /// RCOldBoundaryForPoly is only read here.
        /// </summary>
        public void ResizePolyShapes(ClosedShapeComponent ShapeComp)
        {
            RectangleF boundary = new RectangleF(ShapeComp.StartPoint.X, ShapeComp.StartPoint.Y, ShapeComp.EndPoint.X - ShapeComp.StartPoint.X, ShapeComp.EndPoint.Y - ShapeComp.StartPoint.Y);
            if (WNVScreenEntityManager.Default.IsEquilateralPolygonDrawObject(ShapeComp))
            {
                // The first vertex sits at the top centre of the new bounds.
                Point p1 = new Point((int)(boundary.X + boundary.Width / 2), (int)boundary.Y);
                int side = WindOINV3.CDC.Helper.GetPolygonSides(ShapeComp.ComponentType);
                List<Point> p = new List<Point>();
                Point originalPoint = new Point((int)(boundary.X + boundary.Width / 2), (int)(boundary.Y + boundary.Height / 2));
                // The angle step is truncated to an integer. Example: 6 sides give 60, so the loop
                // adds vertices at 60, 120, 180, 240 and 300 degrees, 6 points in all with the
                // first.
                int angleDiff = (int)(360d / side);
                p.Add(p1);
                for (int i = angleDiff; i < 360; i += angleDiff)
                {
                    // Each vertex is the top vertex rotated about the centre by a negative
                    // multiple of the step.
                    p.Add(WindOINV3.CDC.Helper.RotatePoint(p1, originalPoint, -i));
                }
                ShapeComp.PolyPoints = p.ToArray();
            }
            else
            {
                // Scale factors for width and height, taken from Helper.GetRatio on the new and
                // old sizes.
                float ratioWidth = WindOINV3.CDC.Helper.GetRatio((int)boundary.Width, ShapeComp.RCOldBoundaryForPoly.Width);
                float ratioHeight = WindOINV3.CDC.Helper.GetRatio((int)boundary.Height, ShapeComp.RCOldBoundaryForPoly.Height);
                for (int i = 0; i < ShapeComp.PolyPoints.Length; i++)
                {
                    // Maps each point to newLeft + ratio × (X − oldLeft). Example with ratio 2: a
                    // point 30 px right of the old left edge lands 60 px right of the new left
                    // edge. Convert.ToInt32 rounds the result.
                    ShapeComp.PolyPoints[i].X = Convert.ToInt32(boundary.Left + ratioWidth * (ShapeComp.PolyPoints[i].X - ShapeComp.RCOldBoundaryForPoly.Left));
                    ShapeComp.PolyPoints[i].Y = Convert.ToInt32(boundary.Top + ratioHeight * (ShapeComp.PolyPoints[i].Y - ShapeComp.RCOldBoundaryForPoly.Top));
                }
            }
        }

        /// <summary>
        /// Applies the ribbon width or height input to every selected component. Fill and command
        /// objects are always skipped. For a height change, equilateral polygons and QR code
        /// displays are also skipped, because a width change sets both of their dimensions. A value
        /// below the input's minimum leaves the component unchanged, but it is still added to both
        /// lists.
        /// </summary>
        public void intInptSize_ValueChanged(ObjectSizeType sType)
        {
            try
            {
                if (WNVManager.Default.ActiveScreen != null)
                {
                    DataComponents<IComponent> tempPrevComponents = new DataComponents<IComponent>();
                    DataComponents<IComponent> tempAfterComponents = new DataComponents<IComponent>();
                    Component tempComponent = null;
                    decimal tempHeightWidth = 0;
                    decimal tempMin = 0;
                    // For any other sType, the value and the minimum both stay 0, so the test
                    // below passes, and only lines and the arc, pie and group resize run.
                    if (sType == ObjectSizeType.Height)
                    {
                        tempHeightWidth = MainForm.NvFromatsize.intInptHeight.Value;
                        tempMin = MainForm.NvFromatsize.intInptHeight.Minimum;
                    }
                    else if (sType == ObjectSizeType.Width)
                    {
                        tempHeightWidth = MainForm.NvFromatsize.intInptWidth.Value;
                        tempMin = MainForm.NvFromatsize.intInptWidth.Minimum;
                    }
                    for (int listIndex = 0; listIndex < WNVManager.Default.ActiveScreen.SelectedComponents.List.Count; listIndex++)
                    {
                        tempComponent = (Component)WNVManager.Default.ActiveScreen.SelectedComponents[listIndex].GetComponent();
                        if (WNVScreenEntityManager.Default.IsFillOrCommandObjects(tempComponent)) continue;
                        if (sType == ObjectSizeType.Height && (WNVScreenEntityManager.Default.IsEquilateralPolygonDrawObject(tempComponent) || tempComponent.ComponentType == "QRCODEDISPLAY"))
                        {
                            continue;
                        }
                        tempPrevComponents.Add(tempComponent);
                        if (tempHeightWidth >= tempMin)
                        {
                            // Lines use both inputs through ReDrawForLine, whichever dimension
                            // changed.
                            if (tempComponent.ComponentType == "LINE")
                            {
                                ReDrawForLine(ref tempComponent);
                            }
                            else if (sType == ObjectSizeType.Height)
                            {
                                // Extents are inclusive of both end pixels, hence the −1. Example:
                                // StartY 20 and height 50 give EndPoint.Y 69.
                                tempComponent.EndPoint = new Point(tempComponent.EndPoint.X, tempComponent.StartPoint.Y + (int)MainForm.NvFromatsize.intInptHeight.Value - 1);
                            }
                            else if (sType == ObjectSizeType.Width)
                            {
                                if (WNVScreenEntityManager.Default.IsEquilateralPolygonDrawObject(tempComponent) || tempComponent.ComponentType == "QRCODEDISPLAY")
                                {
                                    // Width sets both dimensions here, which keeps these shapes
                                    // square.
                                    tempComponent.EndPoint = new Point(tempComponent.StartPoint.X + (int)MainForm.NvFromatsize.intInptWidth.Value - 1, tempComponent.StartPoint.Y + (int)MainForm.NvFromatsize.intInptWidth.Value - 1);
                                }
                                else
                                {
                                    tempComponent.EndPoint = new Point(tempComponent.StartPoint.X + (int)MainForm.NvFromatsize.intInptWidth.Value - 1, tempComponent.EndPoint.Y);
                                }
                            }
                            // Arcs, pies and groups also need their drawing object's snap
                            // rectangle and entity resized to the new end point.
                            if (tempComponent.ComponentType == "ARC" ||
                                tempComponent.ComponentType == "PIE" ||
                                tempComponent.ComponentType == "GROUP")
                            {
                                DrawShape tempDrawShape = (DrawShape)(object)WNVManager.Default.ActiveScreen.SelectedComponents[listIndex];
                                tempDrawShape.UpdateSnapRectangle(tempComponent.StartPoint, tempComponent.EndPoint);
                                tempDrawShape.ResizeEntity(tempComponent.EndPoint);
                            }
                            else if (MainForm.IsComponentPolyShapeOrEquilateralShapes(tempComponent))
                            {
                                // Poly and equilateral shapes must recompute their vertices to fit
                                // the new bounds.
                                ResizePolyShapes((ClosedShapeComponent)(object)tempComponent);
                            }
                        }
                        tempAfterComponents.Add(tempComponent);
                    }
                    // A command is recorded only if at least one component was processed.
                    if (tempAfterComponents.List.Count > 0)
                    {
                        MoveCommand tempCommand = new MoveCommand();
                        tempCommand.SetState(tempPrevComponents);
                        tempCommand.SetComponent(tempAfterComponents);
                        UndoRedoManager.Default.AddCommand(tempCommand, WNVManager.Default.GetUndoRedoManagerkey(null));
                        WNVScreenEntityManager.Default.NotifyObservers(false, false, null, null, null);
                    }
                    // Updates the ribbon size inputs and scroll bars and marks the screen
                    // modified, even when nothing was resized.
                    mainForm.UpdateRibbonFormatSizeWidthHeight();
                    WNVManager.Default.ActiveScreen.EnableDisableScrollBars();
                    WNVManager.Default.ActiveScreen.GetComponent().IsModified = true;
                    WNVManager.Default.ActiveScreen.GetComponent().IsScreenInternallySaved = false;
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Keeps a line's start point and moves its end so the span matches the ribbon width and
        /// height, in the direction the line already runs. Example: start (100,50), end (40,80),
        /// width 30 and height 20. Start X is greater than end X, so locX = 100−30+1 = 71. Start Y
        /// is less than end Y, so locY = 50+20−1 = 69, and the new end is (71,69).
        /// </summary>
        void ReDrawForLine(ref Component componentObj)
        {
            int locX, locY;
            if (componentObj.StartPoint.X > componentObj.EndPoint.X)
            {
                locX = componentObj.StartPoint.X - (int)MainForm.NvFromatsize.intInptWidth.Value + 1;
            }
            else
            {
                locX = componentObj.StartPoint.X + (int)MainForm.NvFromatsize.intInptWidth.Value - 1;
            }
            if (componentObj.StartPoint.Y > componentObj.EndPoint.Y)
            {
                locY = componentObj.StartPoint.Y - (int)MainForm.NvFromatsize.intInptHeight.Value + 1;
            }
            else
            {
                locY = componentObj.StartPoint.Y + (int)MainForm.NvFromatsize.intInptHeight.Value - 1;
            }
            componentObj.EndPoint = new Point(locX, locY);
        }

        /// <summary>
        /// Opens properties for the current selection. With nothing selected, it first tries the
        /// selected popup screen frame and falls back to the screen's own property dialog when that
        /// returns false. Otherwise it passes the selected components to the list overload.
        /// </summary>
        public void LaunchProperties(object sender, EventArgs e)
        {
            try
            {
                if (WNVManager.Default.ActiveScreen != null)
                {
                    // Built before the count check, so it is an empty list when nothing is
                    // selected.
                    List<IComponent> components = WNVManager.Default.ActiveScreen.SelectedComponents.List.Select(comp => comp.GetComponent()).ToList();
                    if (WNVManager.Default.ActiveScreen.SelectedComponents.Count == 0)
                    {
                        if (!OpenSelectedPopupScreenFrame())
                        {
                            OpenScreenPropertyDialog(WNVManager.Default.ActiveScreen);
                        }
                    }
                    else
                    {
                        LaunchProperties(components);
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
            }
        }
    }
}
