/*
 * Undoes and redoes a wire division by raising Add or Delete events for each entry of FbEntities,
 * mirroring CommandConnectWire with the actions swapped. On undo, a wire that ends at a PLUG block
 * or starts at a SOCKET block is deleted, any other wire is added back, and a non-wire entity is
 * deleted. Redo reverses each of these choices. Events are raised in list order through
 * RaiseExcuteCommandEvent.
 */
using FBCommonInterfaces;
using FBCommonInterfaces.EventClasses;
using System;

namespace FBDDataClasses.UndoRedo.UndoRedoCommand
{
    /// <summary>
    /// This class is used to handle the Divide Wire Operation
    /// </summary>
    public class CommandDivideWire : UndoRedoActionData
    {
        /// <summary>
        /// FbEntities in the data must list the wires and entities involved in the division.
        /// </summary>
        public CommandDivideWire(ActionData data)
        {
            UndoRedoData = data;
        }

        /// <summary>
        /// This method is used to execute the undo operation.
        /// </summary>
        public override void ExecuteUndoAction()
        {
            foreach(IFBEntity entity in UndoRedoData.FbEntities)
            {
                if (entity is IWire)
                {
                    // Requires the concrete Wire.Wire type and non-null connector blocks; a failed
                    // cast throws and stops the remaining events.
                    if (((Wire.Wire)entity).EndConnector.FunctionBlock.FunctionBlockType.Equals(FBD.CommonEnumerations.FBType.PLUG) ||
                        ((Wire.Wire)entity).SourceConnector.FunctionBlock.FunctionBlockType.Equals(FBD.CommonEnumerations.FBType.SOCKET))
                    {
                        RaiseExcuteCommandEvent(UndoRedoCommandActionType.Delete, entity, WindLDR.Globals.Enums.ActionType.UndoAction);
                    }
                    else
                    {
                        RaiseExcuteCommandEvent(UndoRedoCommandActionType.Add, entity, WindLDR.Globals.Enums.ActionType.UndoAction);
                    }
                }
                else
                {
                    // Non-wire entities are removed on undo and added back by redo.
                    RaiseExcuteCommandEvent(UndoRedoCommandActionType.Delete, entity, WindLDR.Globals.Enums.ActionType.UndoAction);
                }
            }
        }

        /// <summary>
        /// This method is used to execute the redo operation.
        /// </summary>
        public override void ExecuteRedoAction()
        {
            // Redo applies the opposite action of undo for each entity, using the same wire test.
            foreach (IFBEntity entity in UndoRedoData.FbEntities)
            {
                if (entity is IWire)
                {
                    if (((Wire.Wire)entity).EndConnector.FunctionBlock.FunctionBlockType.Equals(FBD.CommonEnumerations.FBType.PLUG) ||
                        ((Wire.Wire)entity).SourceConnector.FunctionBlock.FunctionBlockType.Equals(FBD.CommonEnumerations.FBType.SOCKET))
                    {
                        // This event is tagged with ActionType.UndoAction, while the other two branches
                        // are tagged with Redo.
                        RaiseExcuteCommandEvent(UndoRedoCommandActionType.Add, entity, WindLDR.Globals.Enums.ActionType.UndoAction);
                    }
                    else
                    {
                        RaiseExcuteCommandEvent(UndoRedoCommandActionType.Delete, entity, WindLDR.Globals.Enums.ActionType.RedoAction);
                    }
                }
                else
                {
                    RaiseExcuteCommandEvent(UndoRedoCommandActionType.Add, entity, WindLDR.Globals.Enums.ActionType.RedoAction);
                }
            }
        }
    }
}
