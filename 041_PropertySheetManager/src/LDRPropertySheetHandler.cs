/*
 * Builds the property-grid model for a selected rung element and relays the callbacks of that
 * model to the host program. GetPropertiesOfSelectedInstruction checks the instruction against the
 * current PLC and picks a property-sheet class from the cursor ID of the element's coil type. It
 * then wires the sheet's delegates and events to this handler's forwarding methods, runs
 * CreateProperties followed by SetPropertyDefValuesAndControls, and returns the sheet's
 * PropertyInfo as an LDRPropertyGridItem. Each forwarding method calls one public delegate or
 * event without a null check, so the host must assign the delegates and subscribe to the events
 * before any sheet calls back. The symbol-reference forwarders also record the last operand list
 * in a shared field.
 */
using System;
using System.Collections.Generic;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Structures;
using WindLDR.DialogManager;
using WindLDR.Globals.Functions;
using PropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using PropertySheetManager.PropertyClassess;


namespace PropertySheetManager
{
    /// <summary>
    /// A stateless factory apart from the host hooks below and the last operand list; a new sheet
    /// object is built on every call.
    /// </summary>
    public class LDRPropertySheetHandler
    {

        //Delegates (Globals)

        public PropertySheetBase.getSymbolReferences GetSymbolReference;

        /// <summary>
        /// Receives symbol references together with the communication data strings of macro-style
        /// instructions.
        /// </summary>
        public PropertySheetBase.getSymbolRefMacroInstruction GetSymbolRefMacroInstruction;

        /// <summary>
        /// Receives symbol references together with the configuration object of configurable
        /// instructions.
        /// </summary>
        public PropertySheetBase.getSymbolRefConfigurationInstruction GetSymbolRefConfigurationInstruction;

        /// <summary>
        /// Host hook invoked by RefreshPropertySheet, which has no arguments.
        /// </summary>
        public PropertySheetBase.delRefreshPropertySheet DelRefreshPropertySheet;

        /// <summary>
        /// Host hook whose integer result UpdateSpecialInstructionRung returns unchanged to the
        /// property sheet.
        /// </summary>
        public PropertySheetBase.delUpdateSpecialInstructionRung DelUpdateSpecialInstructionRung;
        /// <summary>
        /// Overwritten by each of the three symbol-reference forwarders just before the host
        /// delegate runs.
        /// </summary>
        private List<OperandStruct> operandList;

        #region Event
        /// <summary>
        /// Raised again, with the sheet as sender, after a sheet reports that its property updates
        /// are done.
        /// </summary>
        public event EventHandler AfterPropertyUpdationCompleted;
        /// <summary>
        /// Raised again, with the original sender, when a sheet asks for the rung in the edit
        /// window to be refreshed.
        /// </summary>
        public event EventHandler UpdateRungElementForPropertySheet;

        #endregion Event

        #region Constructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public LDRPropertySheetHandler()
        {
        }

        #endregion Constructor

        #region Methods
        /// <summary>
        /// Getting the Selected Element Properties
        /// </summary>
        /// <param name="element">Seleced IRungElement</param>
        /// <param name="tagManagerProvider">TagManager Interface</param>
        /// <param name="symbolTable">Symbol</param>
        /// <param name="ladder"></param>
        /// <returns></returns>
        public LDRPropertyGridItem GetPropertiesOfSelectedInstruction(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable,ILadder ladder)
        {
            // The cursor ID is the only input to the instruction checks below; the tag provider,
            // symbol table and ladder are passed to the chosen sheet unchanged.
            int coilnaveID = 0;

            coilnaveID = GlobalFunctions.GetCursorIDFromCoilType(element.GetCoilType());
            // Instructions that the current PLC does not support get no property sheet, and null
            // is returned before any object is built.
            if (!HelperFunctions.IsInstructionValidForPLC(coilnaveID))
            {
                return null;
            }
            LDRPropertySheetBase propertySheetBase = null;

            // Each group of cursor IDs maps to one sheet class by operand layout; only some
            // constructors also take the ladder.
            switch (coilnaveID)
            {
                // Comment, coil and bracket instructions use the communication sheet, which
                // matches the "CommunicationSource" handling in the text box control.
                case (int)EnumCursorType.YIComment:
                case (int)EnumCursorType.YOComment:
                case (int)EnumCursorType.BRACKET_TO_STEP5_RUNG_Temp:
                case (int)EnumCursorType.YICoil:
                case (int)EnumCursorType.YOCoil:
                    {
                        propertySheetBase = new CommunicationInstruction(element, tagManagerProvider, symbolTable, ladder);
                        break;
                    }
                // ROUTE gets the same sheet as the group above and is kept as its own case.
                case (int)EnumCursorType.ROUTE:
                    {
                        propertySheetBase = new CommunicationInstruction(element, tagManagerProvider, symbolTable, ladder);
                        break;
                    }
                // Contact, coil and no-operand instructions such as the PID mode switches use the
                // single-input sheet.
                case (int)EnumCursorType.FAIS:
                case (int)EnumCursorType.NO_OPERAND_HIGHSPEED_COMPARISON_RESULT_MONITORING:
                case (int)EnumCursorType.NO_OPERAND_HIGHSPEED_COMPARISON_MATCH_DISCREPANCY__MONITORING:
                case (int)EnumCursorType.NO_OPERAND_HIGHSPEED_COMPARISON_BETWEEN_MATCA_RESULT_MONITOR:
                case (int)EnumCursorType.NO_OPER_INTERVAL_TIMER_START:
                case (int)EnumCursorType.NO_OPER_INTERVAL_TIMER_STOP:
                case (int)EnumCursorType.PID_OUT:
                case (int)EnumCursorType.PID_CLEAR:
                case (int)EnumCursorType.FPR:
                case (int)EnumCursorType.TPR:
                case (int)EnumCursorType.PID_MANAMAUTO:
                case (int)EnumCursorType.HiSpeedWhenAlarmCoil:
                case (int)EnumCursorType.PID_TLLINIT:
                case (int)EnumCursorType.PID_TLLEXECUTE:
                case (int)EnumCursorType.PID_DATAEXCHANGE:
                case (int)EnumCursorType.PID_SELECTALARMOUTPUTALARM:
                case (int)EnumCursorType.PID_SELECTALARMOUTPUTNORMAL:
                case (int)EnumCursorType.PID_SELECTDATACHANGEALARM:
                case (int)EnumCursorType.PID_OPERATION_STOP:
                case (int)EnumCursorType.PID_OPERATION_START:
                case (int)EnumCursorType.PID_RESET_HOLD:
                case (int)EnumCursorType.PID_HOLD:
                case (int)EnumCursorType.PID_RESET:
                case (int)EnumCursorType.PID_RETURN:
                case (int)EnumCursorType.PID_HOME_POSITION_RETURN:
                case CursorTypes.LOD:
                case CursorTypes.LODN:
                case CursorTypes.OUT:
                case CursorTypes.OUTN:
                case CursorTypes.SET:
                case CursorTypes.RST:
                    {
                        propertySheetBase = new SingleInputProperty(element, tagManagerProvider, symbolTable);
                        break;
                    }
                // PMML uses the generic two-input sheet here; its special dialog path belongs to
                // the text box control, not to this sheet.
                case (int)EnumCursorType.LD:
                case (int)EnumCursorType.LDI:
                case (int)EnumCursorType.AND:
                case (int)EnumCursorType.ANI:
                case (int)EnumCursorType.OR:
                case (int)EnumCursorType.ORI:
                case (int)EnumCursorType.PT:
                case (int)EnumCursorType.MC:
                case CursorTypes.MCR:
                case (int)EnumCursorType.DF:
                case (int)EnumCursorType.BC:
                case (int)EnumCursorType.CJ:
                case (int)EnumCursorType.PLS:
                case (int)EnumCursorType.CALL:
                case CursorTypes.IMOV:
                case (int)EnumCursorType.EMOV:
                case (int)EnumCursorType.SRCH:
                case (int)EnumCursorType.FOR:
                case (int)EnumCursorType.NEXT:
                case (int)EnumCursorType.CCD:
                case (int)EnumCursorType.RISE:
                case (int)EnumCursorType.FALL:
                case (int)EnumCursorType.CJP:
                case CursorTypes.NEG:
                case (int)EnumCursorType.XCH:
                case (int)EnumCursorType.CHK:
                case (int)EnumCursorType.REN:
                case (int)EnumCursorType.ERC:
                case (int)EnumCursorType.LRC:
                case (int)EnumCursorType.MEF:
                case (int)EnumCursorType.MEP:
                case (int)EnumCursorType.DFALL:
                case CursorTypes.HOUR:
                case (int)EnumCursorType.EDT:
                case (int)EnumCursorType.HCMP:
                case (int)EnumCursorType.M_OP:
                case CursorTypes.SOTU:
                case CursorTypes.SOTD:
                case (int)EnumCursorType.SFT:
                case (int)EnumCursorType.XCSS:
                case (int)EnumCursorType.XCSN:
                case (int)EnumCursorType.XCST:
                case (int)EnumCursorType.ALLEQ:
                case (int)EnumCursorType.NALL_EQ:
                case (int)EnumCursorType.LSFLD:
                case (int)EnumCursorType.LSFLT:
                case (int)EnumCursorType.ANDN:
                case (int)EnumCursorType.ORN:
                case (int)EnumCursorType.NANDN:
                case (int)EnumCursorType.NORN:
                case (int)EnumCursorType.NANDL:
                case (int)EnumCursorType.NORL:
                case (int)EnumCursorType.PMML:
                case CursorTypes.SFR:
                case CursorTypes.SFRN:
                case CursorTypes.TML:
                case CursorTypes.TIM:
                case CursorTypes.TMH:
                case CursorTypes.TMS:
                case CursorTypes.TMLO:
                case CursorTypes.TIMO:
                case CursorTypes.TMHO:
                case CursorTypes.TMSO:
                case CursorTypes.CNT:
                case CursorTypes.CDP:
                case CursorTypes.CUD:
                case CursorTypes.CNTD:
                case CursorTypes.CDPD:
                case CursorTypes.CUDD:
                case CursorTypes.CC_E:
                case CursorTypes.CC_G:
                case CursorTypes.DC_E:
                case CursorTypes.DC_G:
                case CursorTypes.TC_E:
                case CursorTypes.TC_G:
                case CursorTypes.MOV:
                case CursorTypes.MOVN:
                    {
                        propertySheetBase = new TwoInputPropertySheet(element, tagManagerProvider, symbolTable);
                        break;
                    }
                case (int)EnumCursorType.MAX_MIN:
                case (int)EnumCursorType.BCD:
                case (int)EnumCursorType.INV:
                    {
                        // On the two PLC models named in this check, these instructions use the
                        // special-instruction sheet, whose text box route passes TAP_PLUS_2; every
                        // other PLC uses the two-input sheet.
                        if((GlobalFunctions.CurrentPLC.Equals("FT1A-40")) || (GlobalFunctions.CurrentPLC.Equals("FT1A-48")))
                        {
                            propertySheetBase = new SpecialInstructionsPropertySheet(element, tagManagerProvider, symbolTable);
                        }
                        else
                        {
                            propertySheetBase = new TwoInputPropertySheet(element, tagManagerProvider, symbolTable);
                        }
                        break;
                    }
                // PING and MAIL share the three-input sheet; their dedicated host and email
                // dialogs are opened by the text box control for the TagName_0 property.
                case (int)EnumCursorType.LIMIT:
                case (int)EnumCursorType.BAND:
                case (int)EnumCursorType.BOR:
                case (int)EnumCursorType.SHR:
                case (int)EnumCursorType.SHL:
                case (int)EnumCursorType.DSW:
                case (int)EnumCursorType.EXT:
                case CursorTypes.WSFT:
                case CursorTypes.SFTR:
                case CursorTypes.SFTL:
                case (int)EnumCursorType.WTOB:
                case (int)EnumCursorType.BTOW:
                case (int)EnumCursorType.UNI:
                case (int)EnumCursorType.DIS:
                case (int)EnumCursorType.WTOL:
                case (int)EnumCursorType.LTOB:
                case (int)EnumCursorType.LTOW:
                case CursorTypes.SWAP:
                case CursorTypes.BCNT:
                case (int)EnumCursorType.WSUM:
                case (int)EnumCursorType.BSUM:
                case (int)EnumCursorType.LSUM:
                case (int)EnumCursorType.EQV:
                case CursorTypes.TTIM:
                case (int)EnumCursorType.MTTIM_A:
                case CursorTypes.PING:
                case (int)EnumCursorType.MAIL:
                case CursorTypes.ADD:
                case CursorTypes.SUB:
                case CursorTypes.MUL:
                case CursorTypes.DIV:
                case CursorTypes.INC:
                case CursorTypes.DEC:
                case CursorTypes.ANDW:
                case CursorTypes.ORW:
                case CursorTypes.XORW:
                    {
                        propertySheetBase = new ThreeInputPropertySheet(element, tagManagerProvider, symbolTable, ladder);
                        break;
                    }
                case CursorTypes.POW:
                    {
                        // POW follows the same PLC test as MAX_MIN, BCD and INV, but on other PLCs
                        // it falls back to the three-input sheet instead of the two-input one.
                        if((GlobalFunctions.CurrentPLC.Equals("FT1A-40")) || (GlobalFunctions.CurrentPLC.Equals("FT1A-48")))
                        {
                            propertySheetBase = new SpecialInstructionsPropertySheet(element, tagManagerProvider, symbolTable);
                        }
                        else
                        {
                            propertySheetBase = new ThreeInputPropertySheet(element, tagManagerProvider, symbolTable, ladder);
                        }
                        break;
                    }
                // These include the high-speed instructions, whose tag editor the text box control
                // opens only when the first operand is editable.
                case (int)EnumCursorType.ERMR:
                case (int)EnumCursorType.ERMW:
                case CursorTypes.TADD:
                case CursorTypes.TSUB:
                case (int)EnumCursorType.CMND:
                case (int)EnumCursorType.PMW:
                case (int)EnumCursorType.PMR:
                case (int)EnumCursorType.SEC:
                case CursorTypes.XYFS:          
                case (int)EnumCursorType.JPCMV:
                case (int)EnumCursorType.HiSpeedFrequencyMeasurement:
                case (int)EnumCursorType.HiSpeedWhenComperision:
                    {
                        propertySheetBase = new FourInputPropertySheet(element, tagManagerProvider, symbolTable);
                        break;
                    }
                // Pulse outputs are the only five-input sheets, and they receive the ladder.
                case CursorTypes.PULS:
                case CursorTypes.PWM:
                    {
                        propertySheetBase = new FiveInputPropertySheet(element, tagManagerProvider, symbolTable, ladder);
                        break;
                    }
                // XYF_S has its own sheet class, while XYFS above uses the four-input sheet.
                case (int)EnumCursorType.XYF_S:
                {
                    propertySheetBase = new XYFSIstruction(element, tagManagerProvider, symbolTable);
                    break;
                }
                case CursorTypes.RUNA:
                case CursorTypes.STPA:                
                {
                    propertySheetBase = new RunaStpaPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                }
                // The CB instruction group always uses the special-instruction sheet, whatever the
                // PLC.
                case (int) EnumCursorType.CBRSWC:
                case (int) EnumCursorType.CBRSET:
                case (int) EnumCursorType.CBSCH:
                case (int) EnumCursorType.CBWSWC:
                case (int) EnumCursorType.CBWSET:
                case (int) EnumCursorType.CBWCH:
                {
                    propertySheetBase = new SpecialInstructionsPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                }
                case (int)EnumCursorType.SSEEK:
                case (int)EnumCursorType.TBL:
                {
                    propertySheetBase = new NSET(element, tagManagerProvider, symbolTable);
                    break;
                }
                // WDT and EIO use the logging sheet, and their special dialog path passes
                // TAP_PLUS_1.
                case (int)EnumCursorType.WDT:
                case (int)EnumCursorType.EIO:
                {
                    propertySheetBase = new LoggingPropertySheet(element, tagManagerProvider, symbolTable,ladder);
                    break;
                }       
                case (int)EnumCursorType.DUTY:
                {
                    propertySheetBase = new CWRDCWWTPropertySheet(element, tagManagerProvider, symbolTable, ladder);
                    break;
                }         
                case CursorTypes.ARAMP:
                {
                    propertySheetBase = new ARAMPPropertySheetBase(element, tagManagerProvider, symbolTable, ladder);
                    break;
                }       
                // PID, ARAMP, DUTY and MSG each have a dedicated sheet that receives the ladder.
                case CursorTypes.PID:
                {
                    propertySheetBase = new PIDFT1ATouchPropertySheet(element, tagManagerProvider, symbolTable, ladder);
                    break;
                }
                // DTML_5 and UDCNT1 share the timer sheet from the FourInput namespace.
                case (int)EnumCursorType.DTML_5:
                case (int)EnumCursorType.UDCNT1:
                {
                    propertySheetBase = new PropertyClassess.FourInput.TimerInstructionPropertySheet(element, tagManagerProvider, symbolTable);
                    break;
                }
                case CursorTypes.MSG:
                {
                    propertySheetBase = new MSGPropertySheetBase(element, tagManagerProvider, symbolTable, ladder);
                    break;
                }

                // A valid instruction with no case here also yields null, just like an unsupported
                // one.
                default:
                    {
                        return null;
                    }
            }
            // The subscriptions are made before CreateProperties and
            // SetPropertyDefValuesAndControls run, so any callback those calls raise already
            // reaches this handler.
            propertySheetBase.GetSymbolRef += new PropertySheetBase.getSymbolReferences(SymbolRef);
            propertySheetBase.GetSymbolRefMacroInstruct += new PropertySheetBase.getSymbolRefMacroInstruction(SymbolRefMacroInstruct);
            propertySheetBase.GetSymbolRefConfigurationInstruction += new PropertySheetBase.getSymbolRefConfigurationInstruction(SymbolRefConfigurationInstruction);
            propertySheetBase.DelRefreshPropertySheet += new PropertySheetBase.delRefreshPropertySheet(RefreshPropertySheet);
            propertySheetBase.AfterPropertyUpdationCompleted += propertySheetEditor_AfterPropertyUpdationCompleted;
            // Special-instruction updates requested by the sheet are routed to the host's
            // DelUpdateSpecialInstructionRung through UpdateSpecialInstructionRung.
            propertySheetBase.DelUpdateSpecialInstructionRung += new PropertySheetBase.delUpdateSpecialInstructionRung(UpdateSpecialInstructionRung);
            propertySheetBase.UpdateRungElementForPropertySheet += propertyCollection_UpdateRungElementForPropertySheet;
            // Properties are created first and then given default values and editor controls,
            // which depends on those properties already existing.
            propertySheetBase.CreateProperties();
            propertySheetBase.SetPropertyDefValuesAndControls();

            // The sheet's PropertyInfo is cast to LDRPropertyGridItem, which is the object the
            // grid and the text box control work with.
            return (LDRPropertyGridItem)propertySheetBase.PropertyInfo;
        }
        /// <summary>
        ///     When the dialog box is closed, the rung in the edit window need to be refreshed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void propertyCollection_UpdateRungElementForPropertySheet(object sender, EventArgs e)
        {
            // Passes the sheet's own sender and arguments to the host without changing them.
            UpdateRungElementForPropertySheet(sender, e);
        }

        /// <summary>
        /// Invoked after the property updations are completed. To Refersh the Property sheet.
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void propertySheetEditor_AfterPropertyUpdationCompleted(object sender, EventArgs e)
        {
            // The public event is invoked directly, so it needs at least one subscriber before a
            // sheet completes an update.
            AfterPropertyUpdationCompleted(sender, e);
        }

        /// <summary>
        /// This function will call the actual method to get symbol reference
        /// </summary>
        /// <param name="symbolReference"></param>
        /// <param name="instructionId"></param>
        public void SymbolRef(List<OperandStruct> symbolReference, int instructionId, EnumDataTypes dataType)
        {
            // The list is stored before the host runs, so operandList already holds it while the
            // host handles the call.
            operandList = symbolReference;
            GetSymbolReference(symbolReference, instructionId, dataType);
        }

        /// <summary>
        /// Same pattern as SymbolRef, but with communication data strings in place of a data type.
        /// </summary>
        public void SymbolRefMacroInstruct(List<OperandStruct> symbolReference, int instructionId, string[] CommuncationData)
        {
            operandList = symbolReference;
            GetSymbolRefMacroInstruction(symbolReference, instructionId, CommuncationData);
        }

        /// <summary>
        /// Same pattern again, carrying the element's configuration object.
        /// </summary>
        public void SymbolRefConfigurationInstruction(List<OperandStruct> symbolReference, int instructionId, CommonInterfaces.IRungElementConfiguration configurationData)
        {
            operandList = symbolReference;
            GetSymbolRefConfigurationInstruction(symbolReference, instructionId, configurationData);
        }

        /// <summary>
        /// Bridges the sheet's argument-free refresh request to the host delegate.
        /// </summary>
        public void RefreshPropertySheet()
        {
            DelRefreshPropertySheet();
       
        }
        /// <summary>
        /// This method will update rung instruction
        /// </summary>
        /// <param name="coilId"></param>
        /// <param name="settingTap"></param>
        /// <returns></returns>
        public int UpdateSpecialInstructionRung(int coilId, params int[] settingTap)
        {
           // The setting tap array is passed on as given. It is empty when the caller passes only
           // a cursor ID, and it holds one value for the TAP_PLUS_1 and TAP_PLUS_2 calls.
           return DelUpdateSpecialInstructionRung(coilId,settingTap);
        }

        #endregion Methods
    }
}
