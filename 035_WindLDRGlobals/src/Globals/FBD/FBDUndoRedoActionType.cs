/*
 * Undo/redo action kinds numbered implicitly from 0 to 16, followed by aliases of earlier members.
 * DeleteFunctionBlock and dtWire both equal FBEntityDelete, and a switch may use only one name per
 * value. Inserting a member before the aliases renumbers every later one.
 */
using System;

namespace Globals.FBD
{
    public enum FBDUndoRedoActionType
    {
        Undefined = 0,
        FBEntityAdd,
        FBEntityDelete,
        FBEntityArrayAdd,
        FBEntityArrayDelete,
        FBMoved,
        FBArrayMoved,
        FBEntityModified, //Name,Description,FBties,User Defined Delay,Hysteresis,DataRegisterLocation,Active/passive filter,HSC Type,Rotary Switch
        WireEntityDivide,
        WireEntityConnect,
        TextObjectEntityAdd,
        TextObjectEntityDelete,
        TextObjectEntityArrayAdd,
        TextObjectEntityArrayDelete,
        TextObjectMoved,
        TextObjectArrayMoved,
        TextObjectEntityModified,
        AddTextButMouseClick = TextObjectEntityDelete,
        AddWireConnect = WireEntityConnect,
        AddWireDivide = WireEntityDivide,
        DeleteFunctionBlock = FBEntityDelete,
        dtDevice = TextObjectEntityModified,
        dtFunctionBlock = FBEntityModified,
        dtWire = FBEntityDelete,
    }
}
