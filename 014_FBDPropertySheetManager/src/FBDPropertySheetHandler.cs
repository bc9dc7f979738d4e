using System;
using System.Collections.Generic;
using FBD.CommonEnumerations;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace FBDPropertySheetManager
{
    /// <summary>
    /// Forwards property-sheet requests to delegates the surrounding editor assigns, and re-raises
    /// the sheet's update events to the editor's subscribers.
    /// </summary>
    public class FBDPropertySheetHandler
    {
        public PropertySheetBase.delUpdateSpecialInstructionRung DelUpdateSpecialFunctionBlock;
        public event EventHandler AfterPropertyUpdationCompleted;
        public event EventHandler OnDrawingEntityPropartyUpdation;

        public PropertySheetBase.delRefreshPropertySheet DelRefreshPropertySheet;
        public PropertySheetBase.delHandleFBTypeChange DelHandleFBTypeChange;
        public PropertySheetBase.getSymbolReferences GetSymbolReference;

        private List<OperandStruct> operandList;
        private PropertySheetBase propertyCollection;

        public PropertySheetBase PropertyCollection
        {
            get { return propertyCollection; }
            set { propertyCollection = value; }
        }

        public int UpdateSpecialFunctionBlock(int coilId, params int[] settingTap)
        {
            // Unlike the other forwarders this has no null check, so calling it before the
            // delegate is assigned throws NullReferenceException.
            return DelUpdateSpecialFunctionBlock(coilId, settingTap);
        }

        private void RefreshPropertySheet()
        {
            if (DelRefreshPropertySheet != null)
                DelRefreshPropertySheet();
        }

        private void HandleFBTypeChange(FBType newFBType, object sender)
        {
            if (DelHandleFBTypeChange != null)
                DelHandleFBTypeChange(newFBType, sender);
        }

        private void propertyCollection_OnDrawingEntityUpdation(object sender, EventArgs e)
        {
            // Raises without a null check, so it throws when no handler has subscribed to
            // OnDrawingEntityPropartyUpdation.
            OnDrawingEntityPropartyUpdation(sender, e);
        }

        private void propertySheetEditor_AfterPropertyUpdationCompleted(object sender, EventArgs e)
        {
            // Throws NullReferenceException if nothing has subscribed to
            // AfterPropertyUpdationCompleted.
            AfterPropertyUpdationCompleted(sender, e);
        }

        private void SymbolRef(List<OperandStruct> symbolReference, int instructionId, EnumDataTypes dataType)
        {
            // The list is kept in operandList before the lookup, so the field holds the last list
            // passed in even if the delegate call throws.
            operandList = symbolReference;
            GetSymbolReference(symbolReference, instructionId, dataType);
        }
    }
}
