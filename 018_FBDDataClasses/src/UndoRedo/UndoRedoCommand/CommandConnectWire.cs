/*
 * Undoes and redoes a wire connection by raising one Add or Delete event per entry of FbEntities,
 * in list order. A wire whose end block is a PLUG or whose source block is a SOCKET is added back
 * on undo and deleted on redo. Any other wire is deleted on undo and added on redo. Entities that
 * are not wires are added on undo and deleted on redo, so each redo branch reverses the undo
 * branch for the same entity.
 */
using FBCommonInterfaces.EventClasses;
using System;

namespace FBDDataClasses.UndoRedo.UndoRedoCommand
{
    /// <summary>
    /// This class is used to handle the Connect Wire Operation
    /// </summary>
    public class CommandConnectWire : UndoRedoActionData
    {
        /// <summary>
        /// FbEntities in the data must hold the wires and other entities captured when the
        /// connection was made.
        /// </summary>
        public CommandConnectWire(ActionData data)
        {
            UndoRedoData = data;
        }

        /// <summary>
        /// This method execute the undo operation.
        /// </summary> 
        public override void ExecuteUndoAction()
        {
            foreach (FBCommonInterfaces.IFBEntity entity in UndoRedoData.FbEntities)
            {
                if (entity is FBCommonInterfaces.IWire)
                {
                    // The cast needs the concrete Wire.Wire class, and both connectors must carry
                    // a FunctionBlock; otherwise an exception ends the loop partway.
                    if (((Wire.Wire)entity).EndConnector.FunctionBlock.FunctionBlockType.Equals(FBD.CommonEnumerations.FBType.PLUG) ||
                        ((Wire.Wire)entity).SourceConnector.FunctionBlock.FunctionBlockType.Equals(FBD.CommonEnumerations.FBType.SOCKET))
                    {
                        RaiseExcuteCommandEvent(UndoRedoCommandActionType.Add, entity, WindLDR.Globals.Enums.ActionType.UndoAction);
                    }
                    else
                    {
                        RaiseExcuteCommandEvent(UndoRedoCommandActionType.Delete, entity, WindLDR.Globals.Enums.ActionType.UndoAction);
                    }
                }
                else
                {
                    // Non-wire entities are restored here, and redo removes them again with a
                    // Delete.
                    RaiseExcuteCommandEvent(UndoRedoCommandActionType.Add, entity, WindLDR.Globals.Enums.ActionType.UndoAction);
                }
            }
        }

        /// <summary>
        /// This method execute the redo operation.
        /// </summary> 
        public override void ExecuteRedoAction()
        {
            // Each entity takes the opposite action of its undo branch, tested with the same
            // PLUG/SOCKET condition.
            foreach (FBCommonInterfaces.IFBEntity entity in UndoRedoData.FbEntities)
            {
                if (entity is FBCommonInterfaces.IWire)
                {
                    if (((Wire.Wire)entity).EndConnector.FunctionBlock.FunctionBlockType.Equals(FBD.CommonEnumerations.FBType.PLUG) ||
                        ((Wire.Wire)entity).SourceConnector.FunctionBlock.FunctionBlockType.Equals(FBD.CommonEnumerations.FBType.SOCKET))
                    {
                        // This event is tagged with ActionType.UndoAction, while the other two branches
                        // are tagged with Redo.
                        RaiseExcuteCommandEvent(UndoRedoCommandActionType.Delete, entity, WindLDR.Globals.Enums.ActionType.UndoAction);
                    }
                    else
                    {
                        RaiseExcuteCommandEvent(UndoRedoCommandActionType.Add, entity, WindLDR.Globals.Enums.ActionType.RedoAction);
                    }
                }
                else
                {
                    RaiseExcuteCommandEvent(UndoRedoCommandActionType.Delete, entity, WindLDR.Globals.Enums.ActionType.RedoAction);
                }
            }
        }
    }

}
