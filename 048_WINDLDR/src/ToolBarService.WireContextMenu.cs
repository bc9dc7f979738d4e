/*
 * Builds a context menu for wires and plug/socket blocks, and handles its clicks against the
 * selected element of the active function block diagram. CreateWireContextMenu adds four hidden
 * items, Divide, Connect, Partner and Delete, and routes them all to one click handler that
 * switches on the item's Name. Divide replaces a wire with a plug/socket pair joined by two new
 * wires. Connect and Delete remove such a pair, or Delete removes a plain wire, and Connect then
 * restores a direct wire. Partner selects the other half of a pair, and the handler ends every
 * click by invalidating the active document so it repaints.
 */
using DevComponents.DotNetBar;
using FBCommonInterfaces;
using FBConfigurationManagement;
using FBD.CommonEnumerations;
using FBDDataClasses;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDScreenManager;
using Globals.FBD;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace WINDLDR
{
    public partial class ToolBarService 
    {
        #region Menu Generation
        /// <summary>
        /// This function is used to create context menu and sub menu items
        /// </summary>
        private void CreateWireContextMenu()
        {
            // Only the display text comes from the localized resource, with the English word as
            // fallback. Each item's Name is a fixed key that the click handler switches on and
            // that the visibility lines below use as an index.
            string menuName = xmlResourceManager.GetMLString("WIRE_CONTEXT_MENU_DIVIDE", "Divide");
            ButtonItem divideItem = new ButtonItem("Divide", menuName);
            // All four items share one handler, so renaming an item's Name changes both which case
            // it runs and whether the lookup below finds it.
            divideItem.Click += wireContextMenubutton_Click;
            mainForm.MainContextMenu.SubItems.Add(divideItem);


            menuName = xmlResourceManager.GetMLString("WIRE_CONTEXT_MENU_CONNECT", "Connect");
            ButtonItem connectItem = new ButtonItem("Connect", menuName);
            connectItem.Click += wireContextMenubutton_Click;
            mainForm.MainContextMenu.SubItems.Add(connectItem);

            menuName = xmlResourceManager.GetMLString("WIRE_CONTEXT_MENU_PARTNER", "Partner");
            ButtonItem partnerItem = new ButtonItem("Partner", menuName);
            partnerItem.Click += wireContextMenubutton_Click;
            mainForm.MainContextMenu.SubItems.Add(partnerItem);

            menuName = xmlResourceManager.GetMLString("WIRE_CONTEXT_MENU_DELETE", "Delete");
            ButtonItem deleteItem = new ButtonItem("Delete", menuName);
            deleteItem.Click += wireContextMenubutton_Click;
            mainForm.MainContextMenu.SubItems.Add(deleteItem);

            // Items start hidden and are looked up in SubItems by Name, so these keys must match
            // the names given above.
            mainForm.MainContextMenu.SubItems["Divide"].Visible = false;
            mainForm.MainContextMenu.SubItems["Connect"].Visible = false;
            mainForm.MainContextMenu.SubItems["Partner"].Visible = false;
            mainForm.MainContextMenu.SubItems["Delete"].Visible = false;
        }
         /// <summary>
        /// Click event of the divide/partners or delete sub menu items
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wireContextMenubutton_Click(object sender, EventArgs e)
        {
            // The view and the selected element are both fetched for the active document's
            // diagram, and every case below works on this one selection.
            ICircuitDiagramView circuitDiagram = mainForm.FBDScreenManager.GetSelectedView(mainForm.GetActiveDocument().DiagramID);
            IFBEntityView selectedEntity = mainForm.FBDScreenManager.GetSelectedCircuitElement(mainForm.GetActiveDocument().DiagramID);
            List<IFBEntity> oldEntities = new List<IFBEntity>();
            // The sender is cast to ButtonItem, and its Name, not its localized text, picks the
            // case.
            string clickedItem = ((ButtonItem)sender).Name;

            switch (clickedItem)
            {
                case "Divide":
                    {
                        // Divide acts only on a wire; any other selection reaches the final
                        // invalidate with no change.
                        if (selectedEntity != null && selectedEntity.DrawEntity is IWire)
                        {
                            // The wire is removed first and cloned afterwards. The plug and socket
                            // clones are later inserted ahead of this clone, so it ends up last in
                            // the undo data.
                            circuitDiagram.CircuitDiagram.DeleteSelectedEntity(selectedEntity.DrawEntity,true);
                            oldEntities.Add(selectedEntity.DrawEntity.DeepClone());
                            circuitDiagram.CreateDrawingViews();
                            // y shifts both new blocks vertically by the wire's end connector
                            // number n, so pairs on different inputs sit apart. For example, n=1
                            // gives 20, n=2 gives -(2*5+10)=-20, n=3 gives -(3*10+10)=-40, and n
                            // of 0 or less gives 40.
                            int y;
                            if (((IWire)selectedEntity.DrawEntity).EndConnector.ConnectorNumber > 0)
                            {
                                int connectorNumber = ((IWire)selectedEntity.DrawEntity).EndConnector.ConnectorNumber;
                                y = connectorNumber > 1 ? -(connectorNumber * (connectorNumber > 2 ? 10 : 5) + 10) : connectorNumber * 10 + 10;
                            }
                            else
                            {
                                y = 40;
                            }
                            FBConfigurationDataHandler.Instance.GetInstructionInfo(FBType.PLUG);
                            // The plug is placed relative to the wire's source block, 50 to the
                            // right and (15+y) above its top-left corner. For example, y=20 puts
                            // it 35 above and y=-40 puts it 25 below.
                            Rectangle pBound = circuitDiagram.CircuitDiagram.GetFunctionBlockForDeviceAddress(((IWire)selectedEntity.DrawEntity).SourceConnector.ParentFBAllocationNum).BlockRectangle;
                            Point pPoint = pBound.Location;
                            pPoint = new Point(pPoint.X + 50, pPoint.Y - (15 + y));
                            IFunctionBlock plugFb = FBProvider.Instance.GetFBFunctionBlock(FBType.PLUG, pPoint);
                            OperandStruct plugOperandStruct = plugFb.OperandStructure.Clone();
                            // The plug's allocation number is "P", then the source block's
                            // allocation number, then the connector number, so source 12 on
                            // connector 3 gives "P123". It is extended with the socket's number
                            // further down.
                            plugOperandStruct.AllocationNumber = string.Format("{0}{1}{2}", "P", ((IWire)selectedEntity.DrawEntity).SourceConnector.ParentFBAllocationNum, ((IWire)selectedEntity.DrawEntity).EndConnector.ConnectorNumber.ToString());
                            plugFb.OperandStructure = plugOperandStruct;
                            // The provider must return a Plug for FBType.PLUG, or this cast
                            // throws; the same holds for Socket below.
                            Plug plug = (Plug)plugFb;
                            // Plug and socket both record the original wire's endpoints: SourceFB
                            // is the block the wire left, DestinationFB is the block it entered,
                            // and ConnectorNumber is the input it used. Connect later reads these
                            // to rebuild the wire.
                            plug.SourceFB = circuitDiagram.CircuitDiagram.GetFunctionBlockForDeviceAddress(((IWire)selectedEntity.DrawEntity).SourceConnector.ParentFBAllocationNum);
                            plug.DestinationFB = circuitDiagram.CircuitDiagram.GetFunctionBlockForDeviceAddress(((IWire)selectedEntity.DrawEntity).EndConnector.ParentFBAllocationNum);
                            plug.ConnectorNumber = ((IWire)selectedEntity.DrawEntity).EndConnector.ConnectorNumber;


                            FBConfigurationDataHandler.Instance.GetInstructionInfo(FBType.SOCKET);
                            pBound = circuitDiagram.CircuitDiagram.GetFunctionBlockForDeviceAddress(((IWire)selectedEntity.DrawEntity).EndConnector.ParentFBAllocationNum).BlockRectangle;
                            Point sPoint = pBound.Location;
                            // The socket sits 60 to the left of the destination block and (10+y)
                            // above its top-left corner, so with y=20 it is 30 above.
                            sPoint = new Point(sPoint.X - 60, sPoint.Y - (10 + y));
                            IFunctionBlock socketFb = FBProvider.Instance.GetFBFunctionBlock(FBType.SOCKET, sPoint);

                            OperandStruct operandStruct = socketFb.OperandStructure.Clone();
                            // The socket's allocation number is "S", then the destination block's
                            // own allocation number, then the connector number.
                            operandStruct.AllocationNumber = string.Format("{0}{1}{2}", "S", circuitDiagram.CircuitDiagram.GetFunctionBlockForDeviceAddress(((IWire)selectedEntity.DrawEntity).EndConnector.ParentFBAllocationNum).OperandStructure.AllocationNumber, ((IWire)selectedEntity.DrawEntity).EndConnector.ConnectorNumber.ToString());
                            socketFb.OperandStructure = operandStruct;
                            Socket socket = (Socket)socketFb;
                            socket.SourceFB = circuitDiagram.CircuitDiagram.GetFunctionBlockForDeviceAddress(((IWire)selectedEntity.DrawEntity).SourceConnector.ParentFBAllocationNum);
                            socket.DestinationFB = circuitDiagram.CircuitDiagram.GetFunctionBlockForDeviceAddress(((IWire)selectedEntity.DrawEntity).EndConnector.ParentFBAllocationNum);
                            socket.ConnectorNumber = ((IWire)selectedEntity.DrawEntity).EndConnector.ConnectorNumber;


                            // The plug's allocation number becomes its own followed by the
                            // socket's, while the socket keeps the shorter form. For example,
                            // "P123" and "S73" give "P123S73".
                            OperandStruct pairOperandStruct = plugFb.OperandStructure.Clone();
                            pairOperandStruct.AllocationNumber = plugFb.OperandStructure.AllocationNumber + socketFb.OperandStructure.AllocationNumber;
                            plugFb.OperandStructure = pairOperandStruct;

                            // Each block is positioned and its connectors aligned before it is
                            // added, and it is added without splitting an existing wire. The first
                            // new wire, from the original source block into the plug on connector
                            // 0, is then added without creating a further wire.
                            UpdateLocation(circuitDiagram, plugFb);
                            plugFb.AllignConnectorPosition();
                            plugFb.AllignConnectorPosition();
                            circuitDiagram.CircuitDiagram.AddEntity(plugFb, EnumEntityAddAction.AddWithoutWireSplit, new bool[0]);
                            circuitDiagram.CircuitDiagram.AddEntity(AddWireForPlugAndSocket(circuitDiagram.CircuitDiagram, plug.SourceFB, plug, 0, oldEntities), EnumEntityAddAction.AddWithoutNewWire, new bool[0]);
                            UpdateLocation(circuitDiagram, socketFb);
                            socketFb.AllignConnectorPosition();
                            socketFb.AllignConnectorPosition();
                            circuitDiagram.CircuitDiagram.AddEntity(socketFb, EnumEntityAddAction.AddWithoutWireSplit, new bool[0]);
                            // The second new wire runs from the socket into the original
                            // destination block on the original connector number, so that input is
                            // still fed. Next, the two blocks are linked as each other's
                            // PartnerFB, which Partner, Connect and Delete use to find the other
                            // half.
                            circuitDiagram.CircuitDiagram.AddEntity(AddWireForPlugAndSocket(circuitDiagram.CircuitDiagram, socket, socket.DestinationFB, socket.ConnectorNumber, oldEntities), EnumEntityAddAction.AddWithoutNewWire, new bool[0]);

                            ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)plug).PartnerFB = socket;
                            ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)socket).PartnerFB = plug;

                            // Clones are inserted at the front, so the undo data is ordered
                            // socket, plug, then the removed wire, and it is recorded as one
                            // AddWireDivide step.
                            oldEntities.Insert(0, ((IFBEntity)plugFb).DeepClone());
                            oldEntities.Insert(0, ((IFBEntity)socketFb).DeepClone());
                            FBDDataClasses.UndoRedo.UndoRedoCommand.ActionData action = new FBDDataClasses.UndoRedo.UndoRedoCommand.ActionData(oldEntities);
                            circuitDiagram.CircuitDiagram.AddItemForUndoRedoAction(FBDUndoRedoActionType.AddWireDivide, action);

                            // Views are rebuilt after the model changes so the new blocks and
                            // wires are drawn.
                            circuitDiagram.CreateDrawingViews();
                        }
                    }
                    break;
                // Connect and Delete share the same gathering and removal of entities. They differ
                // only in which undo step is recorded and in whether a direct wire is added back.
                case "Connect":
                case "Delete":
                    {
                        // emtySelFB keeps the plug or socket that was found, and plugFB and
                        // socketFB hold its SourceFB and DestinationFB, the blocks the divided
                        // wire originally joined. emtyPairFB and PartnerFb are the two halves to
                        // remove, and for any other selection they stay null.
                        IFunctionBlock plugFB = null, socketFB = null, emtyPairFB = null, PartnerFb = null, emtySelFB = null;
                        List<IFBEntity> deletedEntityList = new List<IFBEntity>();
                        if (selectedEntity != null && selectedEntity.DrawEntity is IFunctionBlock)
                        {
                            // Selecting either half of a pair works the same way: the block's
                            // endpoints and partner are read, and both halves go into
                            // deletedEntityList.
                            if (((IFBEntity)(IFunctionBlock)selectedEntity.DrawEntity).FunctionBlockType.Equals(FBType.PLUG) || ((IFBEntity)(IFunctionBlock)selectedEntity.DrawEntity).FunctionBlockType.Equals(FBType.SOCKET))
                            {
                                emtySelFB = (IFunctionBlock)selectedEntity.DrawEntity;
                                plugFB = ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)selectedEntity.DrawEntity).SourceFB;
                                socketFB = ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)selectedEntity.DrawEntity).DestinationFB;
                                emtyPairFB = (IFunctionBlock)selectedEntity.DrawEntity;
                                // The partner is looked up in the diagram by its allocation
                                // number, so PartnerFb is the block the diagram holds under that
                                // number.
                                PartnerFb = circuitDiagram.CircuitDiagram.GetFunctionBlockForDeviceAddress(((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)emtyPairFB).PartnerFB.OperandStructure.AllocationNumber);
                                deletedEntityList.Add(selectedEntity.DrawEntity);

                                if (selectedEntity.DrawEntity is IFunctionBlock)
                                {
                                    if (selectedEntity.DrawEntity.FunctionBlockType == FBType.SOCKET || selectedEntity.DrawEntity.FunctionBlockType == FBType.PLUG)
                                    {
                                        IFunctionBlock removeFb = circuitDiagram.CircuitDiagram.GetFunctionBlockForDeviceAddress(((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)selectedEntity.DrawEntity).PartnerFB.OperandStructure.AllocationNumber);
                                        deletedEntityList.Add(removeFb);
                                    }

                                    // UpdateDeletedEntityList runs once for the selected block and
                                    // once for its partner, each time on the same list passed by
                                    // ref.
                                    circuitDiagram.UpdateDeletedEntityList(ref deletedEntityList, selectedEntity.AsFunctionBlock);

                                    if (selectedEntity.DrawEntity.FunctionBlockType == FBType.SOCKET || selectedEntity.DrawEntity.FunctionBlockType == FBType.PLUG)
                                    {
                                        IFunctionBlock pairPartnerFB = circuitDiagram.CircuitDiagram.GetFunctionBlockForDeviceAddress(((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)selectedEntity.DrawEntity).PartnerFB.OperandStructure.AllocationNumber);
                                        circuitDiagram.UpdateDeletedEntityList(ref deletedEntityList, pairPartnerFB);
                                    }
                                }
                            }
                        }
                        else if (selectedEntity != null && selectedEntity.DrawEntity is IWire)
                        {
                            // A wire counts as part of a pair when it leaves a socket or enters a
                            // plug, the two kinds of wire Divide creates. In that case the pair is
                            // handled as if the plug or socket itself had been selected.
                            bool isSourceSocket = circuitDiagram.CircuitDiagram.GetFunctionBlockForDeviceAddress(((IWire)selectedEntity.DrawEntity).SourceConnector.ParentFBAllocationNum).FunctionBlockType == FBType.SOCKET;
                            bool isDestPlug = circuitDiagram.CircuitDiagram.GetFunctionBlockForDeviceAddress(((IWire)selectedEntity.DrawEntity).EndConnector.ParentFBAllocationNum).FunctionBlockType == FBType.PLUG;
                            if (isSourceSocket || isDestPlug)
                            {
                                IFunctionBlock emtySel = null;
                                if (isSourceSocket)
                                {
                                    emtySel = circuitDiagram.CircuitDiagram.GetFunctionBlockForDeviceAddress(((IWire)selectedEntity.DrawEntity).SourceConnector.ParentFBAllocationNum);
                                }
                                else if (isDestPlug)
                                {
                                    emtySel = circuitDiagram.CircuitDiagram.GetFunctionBlockForDeviceAddress(((IWire)selectedEntity.DrawEntity).EndConnector.ParentFBAllocationNum);
                                }

                                if (emtySel != null)
                                {
                                    emtySelFB = emtySel;
                                    // As in the block case, the found half's endpoints and partner
                                    // are read, both halves are listed, and
                                    // UpdateDeletedEntityList is applied to each.
                                    plugFB = ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)emtySel).SourceFB;
                                    socketFB = ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)emtySel).DestinationFB;
                                    emtyPairFB = emtySelFB;
                                    PartnerFb = circuitDiagram.CircuitDiagram.GetFunctionBlockForDeviceAddress(((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)emtySel).PartnerFB.OperandStructure.AllocationNumber);
                                    deletedEntityList.Add(emtyPairFB);
                                    circuitDiagram.UpdateDeletedEntityList(ref deletedEntityList, emtyPairFB);
                                    deletedEntityList.Add(PartnerFb);
                                    circuitDiagram.UpdateDeletedEntityList(ref deletedEntityList, PartnerFb);
                                }
                            }
                            else
                            {
                                // A plain wire is listed for undo and removed directly; no pair is
                                // involved, so emtyPairFB and PartnerFb stay null.
                                deletedEntityList.Add(selectedEntity.DrawEntity);
                                circuitDiagram.CircuitDiagram.DeleteSelectedEntity(selectedEntity.DrawEntity);
                            }
                        }

                        // The pair's two blocks are removed here; on the paths that found a pair,
                        // these are the found half and its partner.
                        circuitDiagram.CircuitDiagram.DeleteSelectedEntity(emtyPairFB);
                        circuitDiagram.CircuitDiagram.DeleteSelectedEntity(PartnerFb);
                        // The sender's Name is read again to tell Connect from Delete inside the
                        // shared case.
                        if (((ButtonItem)sender).Name.Equals("Connect"))
                        {
                            // Each deleted entity is cloned into oldEntities at the same index.
                            // Wires go through DeepCloneWireMovement with a fresh clone of
                            // themselves, and other entities through DeepClone.
                            for (int x = 0; x < deletedEntityList.Count; x++)
                            {
                                if (deletedEntityList[x] is IWire)
                                {
                                    IWire wire = (IWire)deletedEntityList[x].DeepClone();
                                    oldEntities.Insert(x, deletedEntityList[x].DeepCloneWireMovement(wire));
                                }
                                else
                                {
                                    oldEntities.Insert(x, deletedEntityList[x].DeepClone());
                                }
                            }
                            {
                                FBDDataClasses.UndoRedo.UndoRedoCommand.ActionData action = new FBDDataClasses.UndoRedo.UndoRedoCommand.ActionData(oldEntities);
                                // plugFB and socketFB are fetched again by allocation number, so
                                // the new wire attaches to the blocks the diagram now holds. The
                                // wire reuses the connector number stored on the plug or socket,
                                // which is the input Divide split.
                                plugFB = circuitDiagram.CircuitDiagram.GetFunctionBlockForDeviceAddress(plugFB.OperandStructure.AllocationNumber);
                                socketFB = circuitDiagram.CircuitDiagram.GetFunctionBlockForDeviceAddress(socketFB.OperandStructure.AllocationNumber);
                                circuitDiagram.CircuitDiagram.AddEntity(AddWireForPlugAndSocket(circuitDiagram.CircuitDiagram, plugFB, socketFB, ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)emtySelFB).ConnectorNumber, oldEntities), EnumEntityAddAction.AddWithoutNewWire, new bool[0]);
                                action = new FBDDataClasses.UndoRedo.UndoRedoCommand.ActionData(oldEntities);
                                // oldEntities is passed to AddWireForPlugAndSocket first and only
                                // then wrapped in the action that is recorded as AddWireConnect.
                                circuitDiagram.CircuitDiagram.AddItemForUndoRedoAction(FBDUndoRedoActionType.AddWireConnect, action);
                            }
                        }
                        else
                        {
                            for (int x = 0; x < deletedEntityList.Count; x++)
                            {
                                if (deletedEntityList[x] is IWire)
                                {
                                    IWire wire = (IWire)deletedEntityList[x].DeepClone();
                                    oldEntities.Insert(x, deletedEntityList[x].DeepCloneWireMovement(wire));
                                }
                                else
                                {
                                    oldEntities.Insert(x, deletedEntityList[x].DeepClone());
                                }
                            }
                            // A Delete undo step is recorded only when something was cloned, so an
                            // empty selection adds nothing to the undo history.
                            if (oldEntities.Count > 0)
                            {
                                FBDDataClasses.UndoRedo.UndoRedoCommand.ActionData action = new FBDDataClasses.UndoRedo.UndoRedoCommand.ActionData(oldEntities);
                                circuitDiagram.CircuitDiagram.AddItemForUndoRedoAction(FBDUndoRedoActionType.DeleteFunctionBlock, action);
                            }
                        }

                        // Views are rebuilt after both Connect and Delete.
                        circuitDiagram.CreateDrawingViews();
                    }
                    break;
                case "Partner":
                    {

                        // Partner applies only to a plug or socket, and the selection's DrawEntity
                        // is cast to IFunctionBlock for the type check.
                        if (selectedEntity != null && (((IFBEntity)(IFunctionBlock)selectedEntity.DrawEntity).FunctionBlockType.Equals(FBType.PLUG) || ((IFBEntity)(IFunctionBlock)selectedEntity.DrawEntity).FunctionBlockType.Equals(FBType.SOCKET)))
                        {
                            IFunctionBlock partnerFB = ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)selectedEntity.DrawEntity).PartnerFB;
                            if (partnerFB != null)
                            {
                                // The partner is looked up by allocation number in the current
                                // diagram, then selected at its block's top-left corner with
                                // Complete criteria. This moves the selection from one half of the
                                // pair to the other.
                                IFunctionBlock pairEntity = circuitDiagram.CircuitDiagram.GetFunctionBlockForDeviceAddress(partnerFB.OperandStructure.AllocationNumber);
                                circuitDiagram.ChangeSelectionArea(pairEntity.BlockRectangle.Location, EnumEntitySelectionCriteria.Complete);
                            }
                        }
                    }
                    break;
                case "Help":
                    {
                        // Help opens the user guide through GlobalFunctions.ShowHelp with the
                        // topic number given here.
                        GlobalFunctions.ShowHelp(mainForm, WindLDR.Globals.Enums.HelpFileType.UserGuide, 9999);
                    }
                    break;
            }
            ((FunctionalBlockDiagram)mainForm.GetActiveDocument()).Invalidate();
        }
        #endregion
    }
}
