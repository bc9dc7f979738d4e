/*
 * Places newly added function blocks on the diagram and drives the Arrange submenu of the main
 * context menu. UpdateLocation checks plug and socket blocks against existing plugs and sockets
 * that link to a block at the same start position, and stacks them 25 units apart. It then pulls
 * any block with out-of-range coordinates back inside the drawing area, stepping it until it no
 * longer overlaps another entity. AddWireForPlugAndSocket builds a wire between two blocks and
 * records it in an undo/redo list. CreateArrangeContextMenu registers the alignment and spacing
 * items, and ArrangeMenu_OnClick dispatches on each item's Name, so those names must match in both
 * methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevComponents.DotNetBar;
using FBD.CommonEnumerations;
using FBDScreenManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WINDLDR
{
    public partial class ToolBarService
    {
        #region Methods

        /// <summary>
        /// Adjusts fbblock.StartPosition and BlockRectangle in place. Stacked plugs and sockets are
        /// handled first and may return early with positive coordinates; otherwise the general
        /// clamping steps run and the active document is repainted.
        /// </summary>
        private void UpdateLocation(FBCommonInterfaces.ICircuitDiagramView view, FBCommonInterfaces.IFunctionBlock fbblock)
        {
            Point FBLocation = new Point(0, 0);
            //lets go through all the entities to find a free space
            int width = Globals.FBD.FBDGlobalSettings.Settings.HorizontalPages;
            int height = Globals.FBD.FBDGlobalSettings.Settings.VerticlePages;
            // The names are swapped: pageHeight holds the drawing width and pageWidth the height.
            // For example, 2 horizontal pages with a print area width of 800 give a width of
            // 800*2+10 = 1610.
            int pageHeight = Globals.FBD.FBDGlobalSettings.Settings.PagePrintAreaWidth * width + 10;
            int pageWidth = Globals.FBD.FBDGlobalSettings.Settings.PagePrintAreaHeight * height + 20;
            Size drawingSize = new Size((int)(pageHeight), (int)(pageWidth));
            // The limits keep two block widths or heights clear of the right and bottom edges. For
            // example, a width of 1610 with a block width of 100 gives maxX = 1410.
            int maxX = drawingSize.Width - global::FBD.FBDGlobal.ScreenConstants.FunctionalBlockWidth * 2;
            int maxY = drawingSize.Height - global::FBD.FBDGlobal.ScreenConstants.FunctionBlockHeight * 2;

            bool foundFreeSpace = false;
            // The vertical step between stacked plugs or sockets, and the offset used when a stack
            // overflows the bottom edge.
            int gap = 25;
            bool blocksAlreadyExist = false;
            //check for existing blocks

            List<FBCommonInterfaces.IFBEntity> entities = view.CircuitDiagram.FBPElements;

            // A plug counts as already present when some other plug in the diagram has a SourceFB
            // with the same StartPosition as this plug's SourceFB. Null entities and quick links
            // are skipped, and the scan stops at the first match.
            if (fbblock.FunctionBlockType == FBType.PLUG_BLOCK)
            {
                foreach (FBCommonInterfaces.IFBEntity entity in entities)
                {
                    if (entity != null && entity.FunctionBlockType != FBType.QUICKLINK_BLOCK)
                    {
                        if (entity != null && entity.FunctionBlockType == FBType.PLUG_BLOCK)
                        {
                            FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity interlockingFB = (FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.Plug)fbblock).SourceFB;
                            FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.Plug plug = (FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.Plug)entity;

                            if (((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.Plug)fbblock).SourceFB).StartPosition == ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.Plug)entity).SourceFB).StartPosition)
                            {
                                blocksAlreadyExist = true;
                                break;
                            }
                        }
                    }
                }
            }

            // Each pass re-reads FBPElements and moves the block to 25 below every matching plug.
            // Y therefore ends up following the last match in list order: a match at Y 100 gives Y
            // 125. Any null entity, quick link or non-plug entity clears free, so the while loop
            // ends after that pass. blocksAlreadyExist is reset and is set again only if a match
            // is found.
            if (fbblock.FunctionBlockType == FBType.PLUG_BLOCK && blocksAlreadyExist)
            {
                blocksAlreadyExist = false;
                fbblock.StartPosition = new Point(fbblock.StartPosition.X, fbblock.StartPosition.Y);

                bool free = true;
                while (free)
                {
                    entities = view.CircuitDiagram.FBPElements;
                    foreach (FBCommonInterfaces.IFBEntity entity in entities)
                    {
                        if (entity != null && entity.FunctionBlockType != FBType.QUICKLINK_BLOCK)
                        {
                            if (entity != null && entity.FunctionBlockType == FBType.PLUG_BLOCK)
                            {
                                FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity interlockingFB = (FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.Plug)fbblock).SourceFB;
                                FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.Plug plug = (FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.Plug)entity;

                                if (((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.Plug)fbblock).SourceFB).StartPosition == ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.Plug)entity).SourceFB).StartPosition)
                                {
                                    blocksAlreadyExist = true;
                                    fbblock.StartPosition = new Point(fbblock.StartPosition.X, gap + ((FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock)plug).StartPosition.Y);
                                }
                            }
                            else
                            {
                                free = false;
                            }
                        }
                        else
                        {
                            free = false;
                        }
                    }
                }
            }

            // Runs only when the last pass still found a matching plug.
            if (fbblock.FunctionBlockType == FBType.PLUG_BLOCK && blocksAlreadyExist)
            {
                // If the stack has grown past maxY, the plug moves 25 left of its SourceFB
                // instead. For example, a source at (300, 200) puts the plug at (275, 200).
                if (fbblock.StartPosition.Y > maxY)
                {
                    fbblock.StartPosition = new Point(((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.Plug)fbblock).SourceFB).StartPosition.X - gap, ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.Plug)fbblock).SourceFB).StartPosition.Y);
                    // BlockRectangle must follow the new StartPosition before the overlap test,
                    // because GetIntersectedEntityForCoOrdinate works on the rectangle.
                    fbblock.BlockRectangle = new Rectangle(fbblock.StartPosition, new Size(fbblock.BlockRectangle.Width, fbblock.BlockRectangle.Height));
                    FBCommonInterfaces.IFBEntity intersectEntity = view.CircuitDiagram.GetIntersectedEntityForCoOrdinate(fbblock.BlockRectangle);

                    if (intersectEntity != null)
                    {
                        // On overlap, the plug moves 25 up and 25 left of the overlapped entity's
                        // start position.
                        fbblock.StartPosition = new Point(((FBCommonInterfaces.IFunctionBlock)intersectEntity).StartPosition.X - gap, ((FBCommonInterfaces.IFunctionBlock)intersectEntity).StartPosition.Y - gap);
                    }
                }

                // A positive position is accepted as final; returning here skips the clamping
                // steps and the repaint at the end.
                if (fbblock.StartPosition.X > 0 && fbblock.StartPosition.Y > 0)
                {

                    return;
                }

            }

            // Sockets are matched on the StartPosition of their DestinationFB rather than
            // SourceFB, and this scan does not filter out quick links.
            if (fbblock.FunctionBlockType == FBType.SOCKET_BLOCK)
            {
                foreach (FBCommonInterfaces.IFBEntity entity in entities)
                {
                    if (entity != null && entity.FunctionBlockType == FBType.SOCKET_BLOCK)
                    {
                        FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.Socket socket = (FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.Socket)entity;
                        if (((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.Socket)fbblock).DestinationFB).StartPosition == ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.Socket)entity).DestinationFB).StartPosition)
                        {
                            blocksAlreadyExist = true;
                            break;
                        }
                    }
                }
            }
            // Same stacking loop as for plugs: each matching socket pushes the new socket to 25
            // below it. Any entity that is not a socket, null included, ends the loop after the
            // current pass.
            if (fbblock.FunctionBlockType == FBType.SOCKET_BLOCK && blocksAlreadyExist)
            {
                blocksAlreadyExist = false;
                fbblock.StartPosition = new Point(fbblock.StartPosition.X, fbblock.StartPosition.Y);

                bool free = true;
                while (free)
                {
                    entities = view.CircuitDiagram.FBPElements;
                    foreach (FBCommonInterfaces.IFBEntity entity in entities)
                    {
                        if (entity != null && entity.FunctionBlockType == FBType.SOCKET_BLOCK)
                        {

                            FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.Socket socket = (FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.Socket)entity;
                            if (((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.Socket)fbblock).DestinationFB).StartPosition == ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.Socket)entity).DestinationFB).StartPosition)
                            {
                                blocksAlreadyExist = true;
                                fbblock.StartPosition = new Point(fbblock.StartPosition.X, gap + ((FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock)socket).StartPosition.Y);
                            }
                        }
                        else
                        {
                            free = false;
                        }
                    }
                }
            }

            if (fbblock.FunctionBlockType == FBType.SOCKET_BLOCK && blocksAlreadyExist)
            {
                // The overflow fallback for sockets places the block 25 left of the socket's
                // SourceFB, not its DestinationFB.
                if (fbblock.StartPosition.Y > maxY)
                {

                    fbblock.StartPosition = new Point(((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.Socket)fbblock).SourceFB).StartPosition.X - gap, ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.Socket)fbblock).SourceFB).StartPosition.Y);
                    fbblock.BlockRectangle = new Rectangle(fbblock.StartPosition, new Size(fbblock.BlockRectangle.Width, fbblock.BlockRectangle.Height));
                    FBCommonInterfaces.IFBEntity intersectEntity = view.CircuitDiagram.GetIntersectedEntityForCoOrdinate(fbblock.BlockRectangle);

                    if (intersectEntity != null)
                    {
                        fbblock.StartPosition = new Point(((FBCommonInterfaces.IFunctionBlock)intersectEntity).StartPosition.X - gap, ((FBCommonInterfaces.IFunctionBlock)intersectEntity).StartPosition.Y - gap);
                    }
                }

                // As with plugs, a positive position returns early without the repaint.
                if (fbblock.StartPosition.X > 0 && fbblock.StartPosition.Y > 0)
                {
                    return;
                }

            }

            // A block left of the drawing starts at X 10 and steps down by 10 until its rectangle
            // overlaps nothing. Once Y passes maxY, each further step also shifts X right by 20,
            // because Y is never reset.
            if (fbblock.StartPosition.X < 0)
            {
                foundFreeSpace = false;
                fbblock.StartPosition = new Point(10, fbblock.StartPosition.Y);
                while (!foundFreeSpace)
                {
                    // The rectangle is rebuilt on every pass so the overlap test sees the current
                    // StartPosition.
                    fbblock.BlockRectangle = new Rectangle(fbblock.StartPosition, new Size(fbblock.BlockRectangle.Width, fbblock.BlockRectangle.Height));
                    if (view.CircuitDiagram.GetIntersectedEntityForCoOrdinate(fbblock.BlockRectangle) != null)
                    {
                        fbblock.StartPosition = new Point(fbblock.StartPosition.X, fbblock.StartPosition.Y + 10);
                        if (fbblock.StartPosition.Y > maxY)
                        {
                            fbblock.StartPosition = new Point(fbblock.StartPosition.X + 20, fbblock.StartPosition.Y);
                        }
                    }
                    else
                    {
                        foundFreeSpace = true;
                    }
                }
            }

            // Only one branch of this chain runs, and it runs after the X < 0 correction above. A
            // negative Y is therefore handled even if X was just fixed.
            if (fbblock.StartPosition.Y < 0)
            {
                fbblock.StartPosition = new Point(fbblock.StartPosition.X, 10);
                foundFreeSpace = false;
                while (!foundFreeSpace)
                {
                    // X is clamped inside the loop, so a block that is both above the top and
                    // beyond the right edge is pulled in to maxX - 20 before the search down the
                    // page starts.
                    if (fbblock.StartPosition.X > maxX)
                    {
                        fbblock.StartPosition = new Point(maxX - 20, fbblock.StartPosition.Y);
                    }
                    fbblock.BlockRectangle = new Rectangle(fbblock.StartPosition, new Size(fbblock.BlockRectangle.Width, fbblock.BlockRectangle.Height));
                    if (view.CircuitDiagram.GetIntersectedEntityForCoOrdinate(fbblock.BlockRectangle) != null)
                    {
                        fbblock.StartPosition = new Point(fbblock.StartPosition.X, fbblock.StartPosition.Y + 10);
                    }
                    else
                    {
                        foundFreeSpace = true;
                    }
                }
            }
            else if (fbblock.StartPosition.X > maxX)
            {
                // A block past the right edge is placed 20 inside maxX and then steps down by 10
                // until it overlaps nothing.
                fbblock.StartPosition = new Point(maxX - 20, fbblock.StartPosition.Y);
                foundFreeSpace = false;
                while (!foundFreeSpace)
                {
                    fbblock.BlockRectangle = new Rectangle(fbblock.StartPosition, new Size(fbblock.BlockRectangle.Width, fbblock.BlockRectangle.Height));
                    if (view.CircuitDiagram.GetIntersectedEntityForCoOrdinate(fbblock.BlockRectangle) != null)
                    {
                        fbblock.StartPosition = new Point(fbblock.StartPosition.X, fbblock.StartPosition.Y + 10);
                    }
                    else
                    {
                        foundFreeSpace = true;
                    }
                }
            }
            else if (fbblock.StartPosition.Y > maxY)
            {
                // A block below the limit is placed 20 above maxY and then steps right by 20 until
                // it overlaps nothing. Y is not adjusted further.
                fbblock.StartPosition = new Point(fbblock.StartPosition.X, maxY - 20);
                foundFreeSpace = false;
                while (!foundFreeSpace)
                {
                    fbblock.BlockRectangle = new Rectangle(fbblock.StartPosition, new Size(fbblock.BlockRectangle.Width, fbblock.BlockRectangle.Height));
                    if (view.CircuitDiagram.GetIntersectedEntityForCoOrdinate(fbblock.BlockRectangle) != null)
                    {
                        fbblock.StartPosition = new Point(fbblock.StartPosition.X + 20, fbblock.StartPosition.Y);
                    }
                    else
                    {
                        foundFreeSpace = true;
                    }
                }
            }
            // The active document is cast to the editor type that matches the current program
            // kind, so the repaint targets the correct view.
            if (GlobalFunctions.IsFBDProgram())
            {
                ((FunctionalBlockDiagram)mainForm.GetActiveDocument()).Invalidate();
            }
            else
            {
                ((LadderEditorPage)mainForm.GetActiveDocument()).Invalidate();
            }
        }

        /// <summary>
        /// Returns a new wire from the source block's first output connector to the destination
        /// block's input connector at propertyNumber. Returns null when the source block is null.
        /// </summary>
        private FBCommonInterfaces.IWire AddWireForPlugAndSocket(FBCommonInterfaces.ICircuitDiagram circuitDiagram, FBCommonInterfaces.IFunctionBlock sourceFunctionBlock, FBCommonInterfaces.IFunctionBlock destFunctionBlock, int propertyNumber, List<FBCommonInterfaces.IFBEntity> undoRedoList)
        {
            if (sourceFunctionBlock == null)
            {
                return null;
            }
            // The as-casts yield null when a connector is not of the expected concrete type, and
            // that null is passed on to the Wire constructor.
            FBDDataClasses.Wire.OutputConnector outputConnector = sourceFunctionBlock.OutputConnectors[0] as FBDDataClasses.Wire.OutputConnector;
            FBDDataClasses.Wire.InputConnector inptuConnector = destFunctionBlock.InputConnectors[propertyNumber] as FBDDataClasses.Wire.InputConnector;
            FBCommonInterfaces.IWire wire = new FBDDataClasses.Wire.Wire(outputConnector, inptuConnector);
            // The undo/redo list receives the result of DeepCloneWireMovement for the new wire,
            // and the caller receives the wire itself.
            undoRedoList.Add(wire.DeepCloneWireMovement(wire));
            return wire;

        }
        /// <summary>
        /// Handles clicks on every Arrange submenu item. The sender must be a ButtonItem, because
        /// the cast is unchecked.
        /// </summary>
        private void ArrangeMenu_OnClick(object sender, EventArgs e)
        {
            EnumEditorMode editorMode = mainForm.EditorMode;
            // Dispatch uses the item Name set in CreateArrangeContextMenu. Renaming an item on
            // either side silently turns its click into a no-op.
            switch (((ButtonItem)sender).Name)
            {
                case "AllignLeft":
                    {
                        // Every command is suppressed in the FBIEC read-only and passive editor
                        // modes. The integer value of the MenuButtonOptions member selects the
                        // command.
                        if (editorMode != EnumEditorMode.FBIEC_READ_ONLY_MODE && editorMode != EnumEditorMode.FBIEC_PASSIVE_MODE)
                            MainController.Instance.ExcuteFileMenuCommand((int)MenuButtonOptions.AllignLeft);
                        break;
                    }
                case "AllignRight":
                    {
                        if (editorMode != EnumEditorMode.FBIEC_READ_ONLY_MODE && editorMode != EnumEditorMode.FBIEC_PASSIVE_MODE)
                            MainController.Instance.ExcuteFileMenuCommand((int)MenuButtonOptions.AllignRight);
                        break;
                    }
                case "AllignTop":
                    {
                        if (editorMode != EnumEditorMode.FBIEC_READ_ONLY_MODE && editorMode != EnumEditorMode.FBIEC_PASSIVE_MODE)
                            MainController.Instance.ExcuteFileMenuCommand((int)MenuButtonOptions.AllignTop);
                        break;
                    }
                case "AllignBottom":
                    {
                        if (editorMode != EnumEditorMode.FBIEC_READ_ONLY_MODE && editorMode != EnumEditorMode.FBIEC_PASSIVE_MODE)
                            MainController.Instance.ExcuteFileMenuCommand((int)MenuButtonOptions.AllignBottom);
                        break;
                    }
                case "AllignMiddle":
                    {
                        if (editorMode != EnumEditorMode.FBIEC_READ_ONLY_MODE && editorMode != EnumEditorMode.FBIEC_PASSIVE_MODE)
                            MainController.Instance.ExcuteFileMenuCommand((int)MenuButtonOptions.AllignMiddle);
                        break;
                    }
                case "AllignCenter":
                    {
                        if (editorMode != EnumEditorMode.FBIEC_READ_ONLY_MODE && editorMode != EnumEditorMode.FBIEC_PASSIVE_MODE)
                            MainController.Instance.ExcuteFileMenuCommand((int)MenuButtonOptions.AllignCenter);
                        break;
                    }
                case "VerticalSpacing":
                    {
                        if (editorMode != EnumEditorMode.FBIEC_READ_ONLY_MODE && editorMode != EnumEditorMode.FBIEC_PASSIVE_MODE)
                            MainController.Instance.ExcuteFileMenuCommand((int)MenuButtonOptions.VerticalSpacing);
                        break;
                    }
                case "HorizontalSpacing":
                    {
                        if (editorMode != EnumEditorMode.FBIEC_READ_ONLY_MODE && editorMode != EnumEditorMode.FBIEC_PASSIVE_MODE)
                            MainController.Instance.ExcuteFileMenuCommand((int)MenuButtonOptions.HorizontalSpacing);
                        break;
                    }
            }
            // The repaint runs even when the editor mode blocked the command, and also for unknown
            // item names, as long as a document is open.
            if (mainForm.GetActiveDocument() != null)
            {
                if (GlobalFunctions.IsFBDProgram())
                {
                    ((FunctionalBlockDiagram)mainForm.GetActiveDocument()).Invalidate();
                }
                else
                {
                    ((LadderEditorPage)mainForm.GetActiveDocument()).Invalidate();
                }
            }
        }
        /// <summary>
        /// Builds the Arrange submenu under the main context menu. The parent item is named
        /// "Arrange", and children are added by looking that name up.
        /// </summary>
        private void CreateArrangeContextMenu()
        {
            string mlText = xmlResourceManager.GetMLString("ARRANGE_1");
            ButtonItem mitem = new ButtonItem("Arrange", mlText);
            // BeginGroup draws a separator above the Arrange entry inside the main context menu.
            mitem.BeginGroup = true;
            // The parent must be added before the children, because the lines below find it
            // through SubItems["Arrange"].
            mainForm.MainContextMenu.SubItems.Add(mitem);

            mlText = xmlResourceManager.GetMLString("ALLIGNLEFT_0");
            // The first argument is the Name that ArrangeMenu_OnClick switches on. The second is
            // the localized caption from the resource manager.
            ButtonItem item = new ButtonItem("AllignLeft", mlText);
            item.Click += new EventHandler(ArrangeMenu_OnClick);
            // The command number is written into the DATA_TEXT part of the item's Tag text, so the
            // Tag carries the same MenuButtonOptions value that the click handler sends.
            item.Tag = GlobalFunctions.SetTextPart(item.Tag.ToString(), ((int)MenuButtonOptions.AllignLeft).ToString(), TextPart.DATA_TEXT);
            mainForm.MainContextMenu.SubItems["Arrange"].SubItems.Add(item);

            mlText = xmlResourceManager.GetMLString("ALLIGNCENTER_0");
            item = new ButtonItem("AllignCenter", mlText);
            item.Click += new EventHandler(ArrangeMenu_OnClick);
            item.Tag = GlobalFunctions.SetTextPart(item.Tag.ToString(), ((int)MenuButtonOptions.AllignCenter).ToString(), TextPart.DATA_TEXT);
            mainForm.MainContextMenu.SubItems["Arrange"].SubItems.Add(item);

            mlText = xmlResourceManager.GetMLString("ALLIGNRIGHT_0");
            item = new ButtonItem("AllignRight", mlText);
            item.Click += new EventHandler(ArrangeMenu_OnClick);
            item.Tag = GlobalFunctions.SetTextPart(item.Tag.ToString(), ((int)MenuButtonOptions.AllignRight).ToString(), TextPart.DATA_TEXT);
            mainForm.MainContextMenu.SubItems["Arrange"].SubItems.Add(item);

            mlText = xmlResourceManager.GetMLString("ALLIGNTOP_0");
            item = new ButtonItem("AllignTop", mlText);
            item.Click += new EventHandler(ArrangeMenu_OnClick);
            // Starting a new group here splits the submenu into horizontal alignment (left,
            // center, right) and vertical alignment (top, middle, bottom).
            item.BeginGroup = true;
            item.Tag = GlobalFunctions.SetTextPart(item.Tag.ToString(), ((int)MenuButtonOptions.AllignTop).ToString(), TextPart.DATA_TEXT);
            mainForm.MainContextMenu.SubItems["Arrange"].SubItems.Add(item);

            mlText = xmlResourceManager.GetMLString("ALLIGNMIDDLE_0");
            item = new ButtonItem("AllignMiddle", mlText);
            item.Click += new EventHandler(ArrangeMenu_OnClick);
            item.Tag = GlobalFunctions.SetTextPart(item.Tag.ToString(), ((int)MenuButtonOptions.AllignMiddle).ToString(), TextPart.DATA_TEXT);
            mainForm.MainContextMenu.SubItems["Arrange"].SubItems.Add(item);

            mlText = xmlResourceManager.GetMLString("ALLIGNBOTTOM_0");
            item = new ButtonItem("AllignBottom", mlText);
            item.Click += new EventHandler(ArrangeMenu_OnClick);
            item.Tag = GlobalFunctions.SetTextPart(item.Tag.ToString(), ((int)MenuButtonOptions.AllignBottom).ToString(), TextPart.DATA_TEXT);
            mainForm.MainContextMenu.SubItems["Arrange"].SubItems.Add(item);

            mlText = xmlResourceManager.GetMLString("ALLIGNHORIZONTAL_0");
            item = new ButtonItem("HorizontalSpacing", mlText);
            item.Click += new EventHandler(ArrangeMenu_OnClick);
            // A second separator sets the two spacing commands apart from the alignment items.
            item.BeginGroup = true;
            item.Tag = GlobalFunctions.SetTextPart(item.Tag.ToString(), ((int)MenuButtonOptions.HorizontalSpacing).ToString(), TextPart.DATA_TEXT);
            mainForm.MainContextMenu.SubItems["Arrange"].SubItems.Add(item);

            mlText = xmlResourceManager.GetMLString("ALLIGVERTICAL_0");
            item = new ButtonItem("VerticalSpacing", mlText);
            item.Click += new EventHandler(ArrangeMenu_OnClick);
            item.Tag = GlobalFunctions.SetTextPart(item.Tag.ToString(), ((int)MenuButtonOptions.VerticalSpacing).ToString(), TextPart.DATA_TEXT);
            mainForm.MainContextMenu.SubItems["Arrange"].SubItems.Add(item);
        }
        /// <summary>
        /// When the monitoring context menu opens, the help entry is refreshed for every program
        /// kind. The monitor and simulation items are updated only for FBD programs.
        /// </summary>
        private void MonitoringContextMenuStrip_Opened(object sender, EventArgs e)
        {
            UpdateHelpOn();
            if (GlobalFunctions.IsFBDProgram())
            {
                MainController.Instance.UpdateMonitorSimulationContextMenu();
            }
        }
        #endregion Methods
    }
}
