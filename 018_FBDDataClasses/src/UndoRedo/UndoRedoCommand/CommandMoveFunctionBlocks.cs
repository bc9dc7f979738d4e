/*
 * Restores block positions and wire routes after a move by changing the live diagram held in
 * circuit directly, not by raising events. For each entry of FbEntities, undo builds a key, finds
 * the saved snapshot in MapSourceEntities (redo uses MapDestinationEntities), looks up the
 * matching live block or wire in the circuit, and copies either the block's StartPosition or the
 * wire's displacement data onto it. After all entities are placed, UpdateWirePositions re-aligns
 * the connectors of every wire listed or attached to a listed block, so the blocks must be
 * positioned before that pass runs.
 */
using FBCommonInterfaces;
using FBCommonInterfaces.EventClasses;
using System;
using System.Drawing;

namespace FBDDataClasses.UndoRedo.UndoRedoCommand
{
    /// <summary>
    /// This class is used to move the function blocks
    /// </summary>
    public class CommandMoveFunctionBlocks : UndoRedoActionData
    {
        /// <summary>
        /// The diagram where live blocks and wires are looked up; it must be non-null before either
        /// action runs.
        /// </summary>
        ICircuitDiagram circuit;

        public CommandMoveFunctionBlocks(ActionData data, ICircuitDiagram circuitDaigram)
        {
            UndoRedoData = data;
            this.circuit = circuitDaigram;
        }

        /// <summary>
        /// This method execute the undo operation
        /// </summary>
        public override void ExecuteUndoAction()
        {
            foreach (IFBEntity entity in UndoRedoData.FbEntities)
            {
                if (entity is IWire)
                {
                    IWire wire1 = entity as IWire;
                    IFBEntity iOldFBEntity;
                    // The key is the source connector number, a colon, and the wire's
                    // FunctionBlockType name. It must match the map's key format exactly;
                    // otherwise TryGetValue leaves iOldFBEntity null and the wire is skipped.
                    string key1 = string.Format("{0}:{1}", wire1.SourceConnector.ConnectorNumber, wire1.FunctionBlockType.ToString());
                    UndoRedoData.MapSourceEntities.TryGetValue(key1, out iOldFBEntity);
                    IFunctionBlock sourceConnectorFB = wire1.SourceConnector.FunctionBlock;
                    IFunctionBlock destinationConnectorFB = wire1.EndConnector.FunctionBlock;
                    IFunctionBlock sourceFB = circuit.GetFunctionBlock(sourceConnectorFB.FunctionBlockType, sourceConnectorFB.BlockNumber);
                    IFunctionBlock destinationFB = circuit.GetFunctionBlock(destinationConnectorFB.FunctionBlockType, destinationConnectorFB.BlockNumber);
                    // The live wire is found by both ends' block type, block number and connector
                    // number, so the live wire is changed rather than the captured entity.
                    IWire wire = circuit.GetWireFromBlockAndConnectorNumber(sourceConnectorFB.FunctionBlockType, sourceConnectorFB.BlockNumber, wire1.SourceConnector.ConnectorNumber,
                                                                                                      destinationConnectorFB.FunctionBlockType, destinationConnectorFB.BlockNumber, wire1.EndConnector.ConnectorNumber);
                    // A wire gone from the diagram or without a saved snapshot keeps its current
                    // route.
                    if (wire != null && iOldFBEntity != null)
                    {

                        // The saved route (Displacement and DisplacementPoints) is copied from the
                        // snapshot's movement clone onto the live wire.
                        wire.Displacement = iOldFBEntity.DeepCloneWireMovement((IWire)iOldFBEntity).Displacement;
                        wire.DisplacementPoints = iOldFBEntity.DeepCloneWireMovement((IWire)iOldFBEntity).DisplacementPoints;
                    }

                }
                else if (entity is IFunctionBlock)
                {
                    IFunctionBlock block = entity as IFunctionBlock;
                    IFBEntity iOldFBEntity;
                    // For example, block 5 of type OUTPUT gives the key "5:OUTPUT", the same
                    // format the map was filled with.
                    string key1 = string.Format("{0}:{1}", block.BlockNumber, block.FunctionBlockType.ToString());

                    UndoRedoData.MapSourceEntities.TryGetValue(key1, out iOldFBEntity);

                    // A block missing from the diagram is left alone.
                    IFunctionBlock newBlock = circuit.GetFunctionBlock(block.FunctionBlockType, block.BlockNumber);
                    if (iOldFBEntity != null && newBlock != null)
                    {

                        // Only StartPosition is taken from the snapshot; any other state of the
                        // live block is kept.
                        newBlock.StartPosition = ((IFunctionBlock)iOldFBEntity.DeepClone()).StartPosition;
                        newBlock.MoveTo(new Point(0, 0), new Point(0, 0));
                    }

                }
            }

            // Runs after the loop so connector alignment uses the final positions of all moved
            // blocks.
            UpdateWirePositions();
        }

        /// <summary>
        /// This method is used to execute the redo operation
        /// </summary>
        public override void ExecuteRedoAction()
        {
            foreach (IFBEntity entity in UndoRedoData.FbEntities)
            {
                if (entity is IWire)
                {
                    IWire wire1 = entity as IWire;
                    IFBEntity iOldFBEntity;
                    string key1 = string.Format("{0}:{1}", wire1.SourceConnector.ConnectorNumber, wire1.FunctionBlockType.ToString());
                    // Redo uses the after-move snapshots; otherwise the wire handling matches
                    // undo.
                    UndoRedoData.MapDestinationEntities.TryGetValue(key1, out iOldFBEntity);
                    IFunctionBlock sourceConnectorFB = wire1.SourceConnector.FunctionBlock;
                    IFunctionBlock destinationConnectorFB = wire1.EndConnector.FunctionBlock;
                    IFunctionBlock sourceFB = circuit.GetFunctionBlock(sourceConnectorFB.FunctionBlockType, sourceConnectorFB.BlockNumber);
                    IFunctionBlock destinationFB = circuit.GetFunctionBlock(destinationConnectorFB.FunctionBlockType, destinationConnectorFB.BlockNumber);
                    IWire wire = circuit.GetWireFromBlockAndConnectorNumber(sourceConnectorFB.FunctionBlockType, sourceConnectorFB.BlockNumber, wire1.SourceConnector.ConnectorNumber,
                                                                                                      destinationConnectorFB.FunctionBlockType, destinationConnectorFB.BlockNumber, wire1.EndConnector.ConnectorNumber);
                    if (wire != null && iOldFBEntity != null)
                    {

                        wire.Displacement = iOldFBEntity.DeepCloneWireMovement((IWire)iOldFBEntity).Displacement;
                        wire.DisplacementPoints = iOldFBEntity.DeepCloneWireMovement((IWire)iOldFBEntity).DisplacementPoints;
                    }

                }
                else if (entity is IFunctionBlock)
                {
                    IFunctionBlock block = entity as IFunctionBlock;
                    IFBEntity iOldFBEntity;
                    string key1 = string.Format("{0}:{1}", block.BlockNumber, block.FunctionBlockType.ToString());

                    UndoRedoData.MapDestinationEntities.TryGetValue(key1, out iOldFBEntity);

                    IFunctionBlock newBlock = circuit.GetFunctionBlock(block.FunctionBlockType, block.BlockNumber);
                    if (iOldFBEntity != null && newBlock != null)
                    {

                        // The extra IFunctionBlock cast gives the same result as the undo branch.
                        newBlock.StartPosition = ((IFunctionBlock)((IFunctionBlock)iOldFBEntity).DeepClone()).StartPosition;
                        newBlock.MoveTo(new Point(0, 0), new Point(0, 0));
                    }

                }
            }

            UpdateWirePositions();
        }

        /// <summary>
        /// This method is used to update the wire positions
        /// </summary>
        private void UpdateWirePositions()
        {
            // Wires attached to a moved block are reached through its connectors even if they are
            // not in FbEntities. A wire that is both listed and attached is aligned more than
            // once, which only repeats the same assignments.
            foreach (IFBEntity entity in UndoRedoData.FbEntities)
            {
                if (entity is IFunctionBlock)
                {
                    IFunctionBlock fBlock = entity as IFunctionBlock;
                    foreach (IFBConnector connector in fBlock.InputConnectors)
                    {
                        // The cast to Wire.InputConnector is outside the try block, so a connector
                        // of another type throws here and stops the pass.
                        foreach (IWire wire in ((Wire.InputConnector)connector).ConnectedWireList)
                        {
                            UpdateWireConnectorPosition(wire);
                        }
                    }
                    foreach (IFBConnector connector in fBlock.OutputConnectors)
                    {
                        foreach (IWire wire in ((Wire.OutputConnector)connector).ConnectedWireList)
                        {
                            UpdateWireConnectorPosition(wire);
                        }
                    }
                }
                else
                {
                    // An entity that is neither a block nor a wire becomes null here. The
                    // resulting dereference is absorbed by the catch in
                    // UpdateWireConnectorPosition.
                    UpdateWireConnectorPosition(entity as IWire);
                }
            }
        }

        /// <summary>
        /// This method is used to update the wire connector positions
        /// </summary>
        /// <param name="wire"></param>
        private void UpdateWireConnectorPosition(IWire wire)
        {
            // Any exception is caught and ignored, so a wire with a missing block skips its
            // alignment and the loop continues with the next wire.
            try
            {
                IFunctionBlock sourceConnectorFB = wire.SourceConnector.FunctionBlock;
                IFunctionBlock destinationConnectorFB = wire.EndConnector.FunctionBlock;
                // The live blocks at both ends are looked up by type and number; if either is
                // null, reading its StartPosition throws and the wire is skipped.
                IFunctionBlock sourceFB = circuit.GetFunctionBlock(sourceConnectorFB.FunctionBlockType, sourceConnectorFB.BlockNumber);
                IFunctionBlock destinationFB = circuit.GetFunctionBlock(destinationConnectorFB.FunctionBlockType, destinationConnectorFB.BlockNumber);
                IWire updateWire = circuit.GetWireFromBlockAndConnectorNumber(sourceConnectorFB.FunctionBlockType, sourceConnectorFB.BlockNumber, wire.SourceConnector.ConnectorNumber,
                                                                                                  destinationConnectorFB.FunctionBlockType, destinationConnectorFB.BlockNumber, wire.EndConnector.ConnectorNumber);
                if (updateWire != null)
                {
                    // The positions of the live circuit blocks are copied onto the blocks
                    // referenced by the wire's connectors. AllignConnectorPosition is then called
                    // on each end so the connectors follow their block.
                    updateWire.SourceConnector.FunctionBlock.StartPosition = sourceFB.StartPosition;
                    updateWire.EndConnector.FunctionBlock.StartPosition = destinationFB.StartPosition;
                    updateWire.SourceConnector.FunctionBlock.AllignConnectorPosition();
                    updateWire.EndConnector.FunctionBlock.AllignConnectorPosition();
                }
            }
            catch (Exception)
            {
            }

        }
    }
}
