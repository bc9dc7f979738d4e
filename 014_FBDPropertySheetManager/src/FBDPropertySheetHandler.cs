/*
 * Turns a selected function block into an editable property sheet and relays that sheet's requests
 * and events to whoever owns this handler. GetPropertiesOfSelectedInstruction picks a concrete
 * sheet class from the block's FBType and subscribes this handler's private forwarders to the
 * sheet's delegates and events. It then builds the sheet's properties and keeps the sheet in
 * PropertyCollection as the current one. From then on, each callback the sheet raises passes
 * through a forwarder to the matching public delegate or event assigned by the owner. The owner
 * should assign those delegates and subscribe to those events before a sheet starts raising them.
 */
using System;
using System.Collections.Generic;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDPropertySheetManager.GridProperties;
using FBDPropertySheetManager.PropertyClasses.Counters;
using FBDPropertySheetManager.PropertyClasses.DelayTimers;
using FBDPropertySheetManager.PropertyClasses.Logging;
using FBDPropertySheetManager.PropertyClasses.LogicalOperators;
using FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks;
using FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks.WeekYearTimer;
using FBDPropertySheetManager.PropertyClasses.Terminals;
using FBDPropertySheetManager.PropertyClasses.Timer_FunctionBlocks;
using FBDPropertySheetManager.PropertyClasses.Timers;
using FBDPropertySheetManager.PropertyClassess;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace FBDPropertySheetManager
{
    /// <summary>
    /// Holds at most one active sheet at a time, the one built by the last successful
    /// GetPropertiesOfSelectedInstruction call or assigned through PropertyCollection.
    /// </summary>
    public class FBDPropertySheetHandler
    {
        /// <summary>
        /// Target for the sheet's special-block update request, and its result is passed back to
        /// the sheet; UpdateSpecialFunctionBlock calls it directly, so it should be assigned before
        /// any sheet is built.
        /// </summary>
        public PropertySheetBase.delUpdateSpecialInstructionRung DelUpdateSpecialFunctionBlock;
        /// <summary>
        /// Raised by propertySheetEditor_AfterPropertyUpdationCompleted with the sheet's own sender
        /// and arguments.
        /// </summary>
        public event EventHandler AfterPropertyUpdationCompleted;
        /// <summary>
        /// Raised by propertyCollection_OnDrawingEntityUpdation with the sheet's own sender and
        /// arguments.
        /// </summary>
        public event EventHandler OnDrawingEntityPropartyUpdation;

        /// <summary>
        /// Optional target for refresh requests; RefreshPropertySheet skips the call when this is
        /// null.
        /// </summary>
        public PropertySheetBase.delRefreshPropertySheet DelRefreshPropertySheet;
        /// <summary>
        /// Optional target for block-type changes made in the sheet; HandleFBTypeChange skips the
        /// call when this is null.
        /// </summary>
        public PropertySheetBase.delHandleFBTypeChange DelHandleFBTypeChange;
        /// <summary>
        /// Receives symbol reference lookups from the sheet through SymbolRef, which calls it
        /// without a null check.
        /// </summary>
        public PropertySheetBase.getSymbolReferences GetSymbolReference;

        /// <summary>
        /// Keeps the most recent reference list a sheet passed to SymbolRef.
        /// </summary>
        private List<OperandStruct> operandList;
        /// <summary>
        /// Current sheet; set only when a sheet is built, so a block type without a sheet leaves
        /// the previous one in place.
        /// </summary>
        private PropertySheetBase propertyCollection;

        public PropertySheetBase PropertyCollection
        {
            get { return propertyCollection; }
            set { propertyCollection = value; }
        }

        /// <summary>
        /// Builds the property sheet of the selected function block and returns the grid item that
        /// shows it; null for a block type that has no sheet. The sheet's requests and events are
        /// passed on through this handler.
        /// </summary>
        public FBDPropertyGridItem GetPropertiesOfSelectedInstruction(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, ICircuitDiagram circuitDiagram)
        {
            // Stays null only on the default branch, which returns before the sheet is used below.
            FBDPropertySheetBase propertySheet = null;
            switch (element.FunctionBlockType)
            {
                // Several block types share one sheet class; for example AND, NAND, OR and NOR all
                // get an AndLogicalOperatorPropertySheet, and the element passed in carries the
                // exact type.
                case FBType.INPUT:
                case FBType.OUTPUT:
                case FBType.SPIR:
                case FBType.SFRT:
                case FBType.InternalRelay:
                    propertySheet = new TerminalFunctionBlockProperty(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.ANALOGINPUT:
                    propertySheet = new AnalogInputProperty(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.AND:
                case FBType.NAND:
                case FBType.OR:
                case FBType.NOR:
                    propertySheet = new AndLogicalOperatorPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.XOR:
                case FBType.XNOR:
                case FBType.NOT:
                case FBType.SOTU:
                case FBType.SOTD:
                    propertySheet = new LogicalOperatorPropetySheet(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.TRUTHTABLE:
                    propertySheet = new TruthTableLogicalOperatorPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.CNT:
                    propertySheet = new AddingCounterPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.CUD:
                    propertySheet = new UpDownCounterPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.HOURMETER:
                    propertySheet = new HourMeterPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                // All five delay timer variants use DelayTimerPropertySheet, while DTIM has its
                // own dual-timer sheet.
                case FBType.TIMOU:
                case FBType.TIMOD:
                case FBType.TIMU:
                case FBType.TIMD:
                case FBType.TIMCU:
                    propertySheet = new DelayTimerPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.DTIM:
                    propertySheet = new DualTimerPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.RPULS:
                    propertySheet = new RandomPulseOutputPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.SPULS:
                    propertySheet = new SingleShotPulsePropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.DLOG:
                    propertySheet = new FBDDlogPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.DTrace:
                    propertySheet = new FBDTracePropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.STTG:
                    propertySheet = new SchmittTriggerPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.CMP:
                    propertySheet = new CMPPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.RCMP:
                    propertySheet = new RCMPPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.RSFF:
                    propertySheet = new RSFlipFlopPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.ALT:
                    propertySheet = new AlternateSwitchPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.HSC:
                    propertySheet = new HighSpeedCounterPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.MSG:
                    propertySheet = new MSGPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.SFR:
                    propertySheet = new ShiftRegisterPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.SCRPT:
                    propertySheet = new ScriptPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.PULS:
                case FBType.PWM:
                    propertySheet = new PulseOutputPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.RAMP:
                    propertySheet = new RampPulseOutputPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.ZRN:
                    propertySheet = new ZeroReturnPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                case FBType.ARAMP:
                    propertySheet = new AdvancedRAMPPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                // Weekly and yearly timers share YearlyWeeklyPropertySheetBase.
                case FBType.WEEKTIMER:
                case FBType.YEARTIMER:
                    propertySheet = new YearlyWeeklyPropertySheetBase(element, tagManagerProvider, symbolTable);
                    break;
                // Any type not listed above returns null without building, wiring or storing a
                // sheet.
                default:
                    return null;
            }
            // The diagram is assigned before the properties are created, so the sheet already has
            // it while it builds them.
            propertySheet.CircuitDiagram = circuitDiagram;
            // Handlers are attached before CreateProperties and SetPropertyDefValuesAndControls,
            // so any request the sheet raises while building is already forwarded to the owner;
            // each new sheet gets its own subscriptions to this handler.
            propertySheet.GetSymbolRef += new PropertySheetBase.getSymbolReferences(SymbolRef);
            propertySheet.DelRefreshPropertySheet += new PropertySheetBase.delRefreshPropertySheet(RefreshPropertySheet);
            propertySheet.DelHandleFBTypeChange += new PropertySheetBase.delHandleFBTypeChange(HandleFBTypeChange);
            propertySheet.DelUpdateSpecialInstructionRung += new PropertySheetBase.delUpdateSpecialInstructionRung(UpdateSpecialFunctionBlock);
            propertySheet.AfterPropertyUpdationCompleted += propertySheetEditor_AfterPropertyUpdationCompleted;
            propertySheet.OnDrawingEntityUpdation += propertyCollection_OnDrawingEntityUpdation;
            // Properties are created first and then given their defaults and controls, so the
            // second call works on properties that already exist.
            propertySheet.CreateProperties();
            propertySheet.SetPropertyDefValuesAndControls();
            // Stored only after the sheet is fully set up, so PropertyCollection never exposes a
            // sheet that is half built by this method.
            propertyCollection = propertySheet;
            // The cast assumes the sheet's PropertyInfo is an FBDPropertyGridItem; a different
            // type would raise InvalidCastException here.
            return (FBDPropertyGridItem)propertySheet.PropertyInfo;
        }

        /// <summary>
        /// Public relay for the sheet's special-block request, passing the coil id and any setting
        /// values through unchanged and returning the owner's result to the sheet.
        /// </summary>
        public int UpdateSpecialFunctionBlock(int coilId, params int[] settingTap)
        {
            return DelUpdateSpecialFunctionBlock(coilId, settingTap);
        }

        /// <summary>
        /// Relay for the sheet's refresh request; does nothing when no refresh target is assigned.
        /// </summary>
        private void RefreshPropertySheet()
        {
            if (DelRefreshPropertySheet != null)
                DelRefreshPropertySheet();
        }

        /// <summary>
        /// Passes the new type and the originating sender to the owner, which handles the change;
        /// does nothing when no target is assigned.
        /// </summary>
        private void HandleFBTypeChange(FBType newFBType, object sender)
        {
            if (DelHandleFBTypeChange != null)
                DelHandleFBTypeChange(newFBType, sender);
        }

        /// <summary>
        /// Re-raises the sheet's drawing-entity update as this handler's
        /// OnDrawingEntityPropartyUpdation, keeping the sheet as sender.
        /// </summary>
        private void propertyCollection_OnDrawingEntityUpdation(object sender, EventArgs e)
        {
            OnDrawingEntityPropartyUpdation(sender, e);
        }

        /// <summary>
        /// Re-raises the sheet's completion notice as this handler's
        /// AfterPropertyUpdationCompleted, keeping the sheet as sender.
        /// </summary>
        private void propertySheetEditor_AfterPropertyUpdationCompleted(object sender, EventArgs e)
        {
            AfterPropertyUpdationCompleted(sender, e);
        }

        /// <summary>
        /// Keeps the sheet's reference list in operandList and hands the same list, instruction id
        /// and data type to GetSymbolReference, so both refer to one list object.
        /// </summary>
        private void SymbolRef(List<OperandStruct> symbolReference, int instructionId, EnumDataTypes dataType)
        {
            operandList = symbolReference;
            GetSymbolReference(symbolReference, instructionId, dataType);
        }
    }
}
