/*
 * Base for undoable commands: subclasses store their data in UndoRedoData and override the empty
 * undo and redo methods to raise OnExecuteCommand, whose handler performs the actual add or
 * delete.
 */
using System;
using WindLDR.Globals;
using FBCommonInterfaces;
using FBCommonInterfaces.EventClasses;

namespace FBDDataClasses.UndoRedo
{
    public class UndoRedoActionData: IUndoRedoActionData
    {
        public event EventHandler<UndoRedoActionArgs> OnExecuteCommand;
        protected IActionData UndoRedoData;
        public UndoRedoActionData()
        {

        }

        public virtual void ExecuteUndoAction()
        {
        }

        public virtual void ExecuteRedoAction()
        {
        }
        protected IWire AddWireEntity(IWire entity)
        {
            // Returns a new Wire built from the given wire's source and end connectors rather than
            // the given object.
            return new FBDDataClasses.Wire.Wire(entity.SourceConnector, entity.EndConnector);
        }
        protected void RaiseExcuteCommandEvent(UndoRedoCommandActionType actionType, IFBEntity entity, WindLDR.Globals.Enums.ActionType undoRedoAction)
        {
            UndoRedoActionArgs arg = new UndoRedoActionArgs(actionType, entity, undoRedoAction);
            // Invoked without a null check, so a handler must be attached to OnExecuteCommand
            // before any undo or redo runs.
            OnExecuteCommand.Invoke(this, arg);
        }
        protected void RaiseExcuteCommandEvent(UndoRedoCommandActionType actionType, ITextObject txtobj, WindLDR.Globals.Enums.ActionType undoRedoAction)
        {
            UndoRedoActionArgs arg = new UndoRedoActionArgs(actionType, txtobj, undoRedoAction);
            OnExecuteCommand.Invoke(this, arg);
        }
    }
}
