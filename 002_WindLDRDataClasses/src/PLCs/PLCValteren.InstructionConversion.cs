/*
 * Converts ladder instructions to fit the current PLC type, packs Modbus master settings into
 * per-port byte lists, and validates communication instructions. ConvertInstruction branches on
 * the source element's coil type. Each branch either returns null, meaning nothing is replaced, or
 * builds a new element whose operands are copied or remapped from the source, and it sets
 * strMessage to a localized note or error. The PIDST branch also writes into the source element
 * itself. ConvertModbusMasterInstruction empties and refills the program's info-code table, keyed
 * by port. ValidateCommunicationOperand runs ValidateTXDRXD on every communication data item and
 * adds one error to the current message list for each failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.DataClasses.Online;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.MessageHandler;

namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Valteren Specific Conversion Class
    /// </summary>
    public partial class PLCValteren : PLC
    {
        /// <summary>
        /// Instruction converter for Pruma FC4A and Valteren FC5A PLCs.
        /// This function returns the list of new instructions as an instruction packet.
        ///
        /// If there is a replacement, this function will return an instruction packet with
        /// the new instructions. The actual instruction table-end, will still exist.
        ///
        /// If there is no replacement, this function will return null.
        /// </summary>
        public override IRungElement ConvertInstruction(IRungElement rungElement, ref string strMessage, ISymbolTable symbolTable)
        {
            // This stays null unless a branch builds a replacement, and returning null tells the
            // caller that the instruction is kept as it is.
            IRungElement newRungElement = null;
            IConfigurationManager configurationManager = ConfigurationManager.Instance;
            // The source operand count is read once here, and the DMPR family and DTML branches
            // use it to decide which source operand fills the last slot.
            int numberOfOperands = rungElement.GetOperandList().Count;
            int coilType = rungElement.GetCoilType();
            switch (coilType)
            {
                case (int)InstructionConstants.DMPR:
                case (int)InstructionConstants.DMPW:
                case (int)InstructionConstants.DMPWC:
                    // On the six model strings listed here, these instructions are not converted:
                    // strMessage receives a formatted error naming the element's symbol, and null
                    // is returned.
                    if (GlobalFunctions.CurrentPLC.Equals("FC4A-C10R2X")
                        || GlobalFunctions.CurrentPLC.Equals("FC4A-C16R2X")
                        || GlobalFunctions.CurrentPLC.Equals("FC4A-C24R2X")
                        || GlobalFunctions.CurrentPLC.Equals("FC5A-C10R2X")
                        || GlobalFunctions.CurrentPLC.Equals("FC5A-C16R2X")
                        || GlobalFunctions.CurrentPLC.Equals("FC5A-C24R2X"))
                    {
                        strMessage = string.Format(resourceManager.GetMLString("CONVERSION_ERROR_020"), rungElement.GetSymbolName());
                        return newRungElement;
                    }

                    // The replacement keeps the source coil type and start position, and its first
                    // two operands are copied by index.
                    newRungElement = Rung.NewRungElementFromCoilType(rungElement.GetCoilType(),
                        rungElement.GetStartPosition(0), symbolTable);
                    newRungElement.SetOperand(0, rungElement.GetOperand(0));
                    newRungElement.SetOperand(1, rungElement.GetOperand(1));

                    // With three operands the third is copied to the same slot. With four, source
                    // operand 3 fills slot 2 and source operand 2 is dropped, with a note in
                    // strMessage. Any other count leaves slot 2 as the factory created it.
                    if (numberOfOperands == 3)
                    {
                        newRungElement.SetOperand(2, rungElement.GetOperand(2));
                    }
                    else
                    {
                        //check for "I" operand type
                        if (numberOfOperands == 4)
                        {
                            newRungElement.SetOperand(2, rungElement.GetOperand(3));
                            strMessage = string.Format(resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_006"),
                                rungElement.GetSymbolName());
                        }
                    }
                    break;

                case (int)InstructionConstants.DTML:
                    // The same six model strings block this instruction, with the same error
                    // message and a null result.
                    if (GlobalFunctions.CurrentPLC.Equals("FC4A-C10R2X")
                    || GlobalFunctions.CurrentPLC.Equals("FC4A-C16R2X")
                    || GlobalFunctions.CurrentPLC.Equals("FC4A-C24R2X")
                    || GlobalFunctions.CurrentPLC.Equals("FC5A-C10R2X")
                    || GlobalFunctions.CurrentPLC.Equals("FC5A-C16R2X")
                    || GlobalFunctions.CurrentPLC.Equals("FC5A-C24R2X"))
                    {
                        strMessage = string.Format(resourceManager.GetMLString("CONVERSION_ERROR_020"), rungElement.GetSymbolName());
                        return newRungElement;
                    }
                    newRungElement = Rung.NewRungElementFromCoilType(rungElement.GetCoilType(),
                        rungElement.GetStartPosition(0), symbolTable);
                    newRungElement.SetOperand(0, rungElement.GetOperand(0));
                    newRungElement.SetOperand(1, rungElement.GetOperand(1));
                    newRungElement.SetOperand(2, rungElement.GetOperand(3));

                    // A four-operand source also copies operand 3 into slot 4. A five-operand
                    // source copies operand 4 into slot 3 and reports the change through
                    // strMessage.
                    if (numberOfOperands == 4)
                    {
                        newRungElement.SetOperand(4, rungElement.GetOperand(3));
                    }
                    else
                    {
                        //check for "I" operand type
                        if (numberOfOperands == 5)
                        {
                            newRungElement.SetOperand(3, rungElement.GetOperand(4));
                            strMessage = string.Format(resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_006"),
                                rungElement.GetSymbolName());
                        }
                    }

                    break;

                case (int)InstructionConstants.IMOV:
                case (int)InstructionConstants.DMOV:
                    // An element whose data-type symbol equals the name of the Integer enum value
                    // gets no replacement.
                    if (rungElement.GetDataTypeSymbol().Equals(EnumDataTypes.Integer.ToString())) return null;
                    int movCoilType;
                    // IMOV is replaced with DMOVP, and DMOV with DMOVPC.
                    if (rungElement.GetCoilType() == (int)InstructionConstants.IMOV)
                        movCoilType = (int)InstructionConstants.DMOVP;
                    else
                        movCoilType = (int)InstructionConstants.DMOVPC;

                    // If the current PLC's configuration does not accept the chosen coil, the
                    // conversion is abandoned and null is returned.
                    if (!configurationManager.ValidateCoil(GlobalFunctions.CurrentPLC, movCoilType)) return null;
                    newRungElement = Rung.NewRungElementFromCoilType(movCoilType, rungElement.GetStartPosition(0), symbolTable);

                    // The source operands are remapped: operand 1 goes to slot 1, a new constant 0
                    // goes to slot 2, and operand 2 becomes the destination in slot 4. Slot 0 is
                    // not set here.
                    newRungElement.SetOperand(1, rungElement.GetOperand(1));   // M2
                    newRungElement.SetOperand(2, Rung.GetNewConstantOperand(0, symbolTable)); // MW
                    if (rungElement.DataType == EnumDataTypes.Integer)
                    {
                        newRungElement.SetOperand(3, Rung.GetNewConstantOperand(32, symbolTable)); // S
                    }
                    else
                        if (rungElement.DataType == EnumDataTypes.Integer)
                    {
                        newRungElement.SetOperand(3, Rung.GetNewConstantOperand(16, symbolTable)); // S
                    }
                    newRungElement.SetOperand(4, rungElement.GetOperand(2));   // D

                    strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
                    break;

                case (int)InstructionConstants.MOVP:
                case (int)InstructionConstants.MOVPC:
                    int rmovCoilType;
                    // MOVP becomes RMOVP and MOVPC becomes RMOVPC, but only when the configuration
                    // accepts the target coil.
                    if (rungElement.GetCoilType() == (int)InstructionConstants.MOVP)
                        rmovCoilType = (int)InstructionConstants.RMOVP;
                    else
                        rmovCoilType = (int)InstructionConstants.RMOVPC;

                    if (!configurationManager.ValidateCoil(GlobalFunctions.CurrentPLC, rmovCoilType)) return null;
                    newRungElement = Rung.NewRungElementFromCoilType(rmovCoilType, rungElement.GetStartPosition(0), symbolTable);

                    // Source operands 1 to 4 are copied into the same slot numbers, and slot 0
                    // keeps whatever the new element was created with.
                    for (int index = 0; index < 4; index++)
                    {
                        newRungElement.SetOperand(index + 1, rungElement.GetOperand(index + 1));
                    }
                    strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
                    break;

                case (int)InstructionConstants.FMOVPC:
                    // FMOVPC becomes RFMOVPC only if the configuration accepts it. Afterwards only
                    // operands 1 and 2 are copied across.
                    if (!configurationManager.ValidateCoil(GlobalFunctions.CurrentPLC, (int)InstructionConstants.RFMOVPC)) return null;
                    newRungElement = Rung.NewRungElementFromCoilType((int)InstructionConstants.RFMOVPC, rungElement.GetStartPosition(0), symbolTable);
                    for (int index = 0; index < 2; index++)
                    {
                        newRungElement.SetOperand(index + 1, rungElement.GetOperand(index + 1));
                    }
                    strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
                    break;

                case (int)InstructionConstants.DSFR:
                case (int)InstructionConstants.DSFRP:
                    // These two probes ask the configuration whether the current PLC accepts DSFR
                    // and DSFRP. If it accepts neither, null is returned.
                    bool isFC5A = configurationManager.ValidateCoil(GlobalFunctions.CurrentPLC, (int)InstructionConstants.DSFR) ? true : false;
                    bool isFC4A = configurationManager.ValidateCoil(GlobalFunctions.CurrentPLC, (int)InstructionConstants.DSFRP) ? true : false;
                    if (!isFC5A && !isFC4A) return null;
                    // A DSFR source on a PLC that accepts DSFRP becomes DSFRP, with a new range
                    // operand "0-4095" in slot 0 and the data type set to Long. A DSFRP source on
                    // a PLC that accepts DSFR becomes DSFR. Every other combination returns null
                    // and leaves the element as it is.
                    if ((rungElement.GetCoilType() == (int)InstructionConstants.DSFR) && ((isFC4A) == true))
                    {
                        newRungElement = Rung.NewRungElementFromCoilType((int)InstructionConstants.DSFRP, rungElement.GetStartPosition(0), symbolTable);
                        newRungElement.SetOperand(0, Rung.GetNewOperand("0-4095", symbolTable, EnumOperandFieldType.RANGE)); // UP
                        newRungElement.DataType = EnumDataTypes.Long;
                    }
                    else if ((rungElement.GetCoilType() == (int)InstructionConstants.DSFRP) && (isFC5A == true))
                    {
                        newRungElement = Rung.NewRungElementFromCoilType((int)InstructionConstants.DSFR, rungElement.GetStartPosition(0), symbolTable);
                    }
                    else return null;


                    // Source operands 1 to 5 are copied by index into the replacement.
                    for (int index = 0; index < 5; index++)
                    {
                        newRungElement.SetOperand(index + 1, rungElement.GetOperand(index + 1));
                    }
                    // The message depends on the direction of the conversion: a DSFR source gets
                    // message 001 and a DSFRP source gets message 002.
                    if (rungElement.GetCoilType() == (int)InstructionConstants.DSFR)
                        strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
                    else
                        strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_002");
                    break;

                case (int)InstructionConstants.FRR:
                case (int)InstructionConstants.FRW:
                case (int)InstructionConstants.FRRC:
                case (int)InstructionConstants.FRWC:
                case (int)InstructionConstants.FRR + 4:
                case (int)InstructionConstants.FRR + 5:
                    // The FRR family is converted into the FR_RECV family only on the book and
                    // brick types tested here. On other PLCs the branch ends with null and no
                    // message.
                    if (PLC.IsFc5aBook(GlobalFunctions.PLCType) || PLC.IsFc5aBrick(GlobalFunctions.PLCType))
                    {
                        // diff is the source's offset inside its family, and the same offset is
                        // added to FR_RECV. For example, FRR + 4 gives diff 4 and so FR_RECV + 4.
                        // This relies on both families listing their members in matching order
                        // from their base constants.
                        int diff = rungElement.GetCoilType() - (int)InstructionConstants.FRR;

                        newRungElement = Rung.NewRungElementFromCoilType((int)InstructionConstants.FR_RECV + diff,
                            rungElement.GetStartPosition(0), symbolTable);
                        if (newRungElement != null)
                        {
                            newRungElement.DataType = rungElement.DataType;

                            // Operands 1 to 3 are copied together with repeat flags 0 to 2, so
                            // each flag sits one index below the operand it is copied with.
                            for (int index = 1; index < 4; index++)
                            {
                                newRungElement.SetOperand(index, rungElement.GetOperand(index));
                                newRungElement.SetRepeatFlag(index - 1, rungElement.GetRepeatFlag(index - 1));
                            }

                            // If repeat flag 1 or 2 is set but flag 3 is not, slot 0 receives a
                            // boolean operand whose text comes from the IDS_AND resource.
                            if ((true == rungElement.GetRepeatFlag(1)) || (true == rungElement.GetRepeatFlag(2)))
                            {
                                if (false == rungElement.GetRepeatFlag(3))
                                {
                                    newRungElement.SetOperand(0, Rung.GetNewOperand(resourceManager.GetMLString("IDS_AND"),
                                        symbolTable, EnumOperandFieldType.BOOLEAN));
                                }
                            }

                            newRungElement.SetOperand(4, rungElement.GetOperand(4));
                        }

                        // This message is set even when the factory returned null, in which case
                        // the caller gets null together with a message.
                        strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
                    }

                    break;

                case (int)InstructionConstants.FR_RECV:
                case (int)InstructionConstants.FR_SEND:
                case (int)InstructionConstants.FR_RECVS:
                case (int)InstructionConstants.FR_SENDS:
                case (int)InstructionConstants.FR_RECV + 4:
                case (int)InstructionConstants.FR_RECV + 5:

                    // This is the reverse mapping from the FR_RECV family back to the FRR family,
                    // and it applies only when the PLC is neither the book nor the brick type. It
                    // uses the same offset arithmetic as the forward case.
                    if (!PLC.IsFc5aBrick(GlobalFunctions.PLCType) && !PLC.IsFc5aBook(GlobalFunctions.PLCType))
                    {
                        int diff = rungElement.GetCoilType() - (int)InstructionConstants.FR_RECV;

                        newRungElement = Rung.NewRungElementFromCoilType((int)InstructionConstants.FRR + diff,
                            rungElement.GetStartPosition(0), symbolTable);
                        if (newRungElement != null)
                        {
                            newRungElement.DataType = rungElement.DataType;
                            // Slot 0 is set explicitly to a default OperandStruct instead of being
                            // copied from the source.
                            newRungElement.SetOperand(0, new OperandStruct());

                            for (int index = 1; index < 4; index++)
                            {
                                newRungElement.SetOperand(index, rungElement.GetOperand(index));
                                newRungElement.SetRepeatFlag(index - 1, rungElement.GetRepeatFlag(index - 1));
                            }

                            newRungElement.SetOperand(4, rungElement.GetOperand(4));
                        }

                        strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_002");
                    }

                    break;

                case (int)InstructionConstants.DIFU:
                case (int)InstructionConstants.TIMPW:
                case (int)InstructionConstants.TIMPR:
                    // On FC5A types, DIFU, TIMPW and TIMPR are each swapped for the OA coil type
                    // with the matching name.
                    if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
                    {
                        int tempNextCoil = 1000;
                        switch (rungElement.GetCoilType())
                        {
                            case (int)InstructionConstants.DIFU:
                                tempNextCoil = (int)InstructionConstants.DIFUOA;
                                break;

                            case (int)InstructionConstants.TIMPW:
                                tempNextCoil = (int)InstructionConstants.TIMPWOA;
                                break;

                            case (int)InstructionConstants.TIMPR:
                                tempNextCoil = (int)InstructionConstants.TIMPROA;
                                break;
                        }

                        newRungElement = Rung.NewRungElementFromCoilType(tempNextCoil,
                            rungElement.GetStartPosition(0), symbolTable);

                        if (newRungElement != null)
                        {
                            // Operands are copied by index up to the source's own operand count,
                            // so the replacement is expected to have at least that many slots.
                            int noOfOperands = rungElement.GetNoOfOperands();
                            for (int i = 0; i < noOfOperands; i++)
                            {
                                newRungElement.SetOperand(i, rungElement.GetOperand(i));
                                newRungElement.SetRepeatFlag(i - 1, rungElement.GetRepeatFlag(i - 1));
                            }
                        }

                        strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
                    }
                    break;

                case (int)InstructionConstants.PIDST:
                    // PIDST is handled in two ways: on the FC4A book or brick types by forcing
                    // communication items 25 and 26 and limiting the timeout, and on the FC6A_Plus
                    // type by limiting the timeout only.
                    if (GlobalFunctions.IsFC4ABook(GlobalFunctions.PLCType)
                        || GlobalFunctions.PLCType == EnumPLCTypes.FC4A_Brick)
                    {
                        // If item 25 is not "0" or item 26 is not "1", a deep clone is returned
                        // with those two items set. The items are written only when the clone
                        // holds more than 26 of them, so that index 26 exists.
                        if ((!rungElement.GetCommunicationData(25).Equals("0")) ||
                            (!rungElement.GetCommunicationData(26).Equals("1")))
                        {
                            newRungElement = ((RungElement)rungElement).DeepClone();
                            if (null != newRungElement && newRungElement.GetCommunicationDataItemsInContainer() > 26)
                            {
                                newRungElement.SetCommunicationData(25, "0");
                                newRungElement.SetCommunicationData(26, "1");
                            }

                            strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_002");
                        }

                        // The communication type is read from item 1 and the timeout from item 7.
                        // If TryParse fails, the value is 0. These writes go to the source element
                        // itself, so they stay in place even when this branch returns null.
                        int comTypeIndex = 1;
                        int comTypeData = 0;
                        int timeOutIndex = 7;
                        int timeOutData = 0;
                        int.TryParse(rungElement.GetCommunicationData(comTypeIndex), out comTypeData);
                        int.TryParse(rungElement.GetCommunicationData(timeOutIndex), out timeOutData);

                        switch (comTypeData)
                        {
                            case 0:
                            case 1:

                                // For communication types 0 and 1 the timeout is limited to the
                                // range 1 to 100. For example, 0 becomes "1", 50 stays "50" and
                                // 250 becomes "100".
                                if (timeOutData < 1)
                                {
                                    rungElement.SetCommunicationData(timeOutIndex, "1");
                                }
                                else if (timeOutData >= 1 && timeOutData <= 100)
                                {
                                    rungElement.SetCommunicationData(timeOutIndex, timeOutData.ToString());
                                }
                                else
                                {
                                    rungElement.SetCommunicationData(timeOutIndex, "100");
                                }

                                break;
                            case 2:
                            case 3:
                            default:
                                rungElement.SetCommunicationData(timeOutIndex, FC5A_BRICK_SYSTEM_VER_200.ToString());
                                break;
                        }
                    }
                    else if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_Plus)
                    {
                        // On this type two timeout windows are kept as they are, 1 to 100 and
                        // 10001 to 10100. A value below 1 becomes "1" and every other value
                        // becomes "100". For example, 5000 gives "100", 10050 is kept and 20000
                        // gives "100".
                        int timeOutIndex = 7;
                        int timeOutData = 0;
                        int.TryParse(rungElement.GetCommunicationData(timeOutIndex), out timeOutData);

                        if (timeOutData < 1)
                        {
                            rungElement.SetCommunicationData(timeOutIndex, "1");
                        }
                        else if (1 <= timeOutData && timeOutData <= 100)
                        {
                            rungElement.SetCommunicationData(timeOutIndex, timeOutData.ToString());
                        }
                        else if (100 < timeOutData && timeOutData < 10001)
                        {
                            rungElement.SetCommunicationData(timeOutIndex, "100");
                        }
                        else if (10001 <= timeOutData && timeOutData <= 10100)
                        {
                            rungElement.SetCommunicationData(timeOutIndex, timeOutData.ToString());
                        }
                        else
                        {
                            rungElement.SetCommunicationData(timeOutIndex, "100");
                        }
                    }
                    break;

                case (int)InstructionConstants.IOREF:
                    // On FC5A types IOREF is replaced with CLEAROA, and operand 2 may be turned
                    // from an absolute position into a count that is relative to operand 1.
                    if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
                    {
                        newRungElement = Rung.NewRungElementFromCoilType((int)InstructionConstants.CLEAROA,
                            rungElement.GetStartPosition(0), symbolTable);

                        if (newRungElement != null)
                        {
                            int noOfOperands = rungElement.GetNoOfOperands();

                            //check range of QC100~(QC100+NoOfOperands)
                            string range = symbolTable.GetAllocationNumber(rungElement.GetOperand(1).AllocationNumber);
                            string position = symbolTable.GetAllocationNumber(rungElement.GetOperand(2).AllocationNumber);
                            MonitorOperand operandRange = new MonitorOperand(range);
                            MonitorOperand positionOperand = new MonitorOperand(position);

                            // The conversion needs both strings to be present, both operands to be
                            // of the same operand type, and the position not to come before the
                            // start of the range.
                            if (!string.IsNullOrEmpty(range) && !string.IsNullOrEmpty(position)
                                && operandRange.OperandType == positionOperand.OperandType
                                && operandRange.AllocationNumber <= positionOperand.AllocationNumber)
                            {
                                OperandStruct operand = rungElement.GetOperand(2);
                                // The new value is position minus start plus one. For example, a
                                // start of 100 and a position of 105 give the constant "6".
                                operand.AllocationNumber = Convert.ToString((positionOperand.AllocationNumber - operandRange.AllocationNumber) + 1);
                                operand.EnumOperandFieldType = EnumOperandFieldType.NUMBER;
                                // The constant has to exist as a NUMBER symbol before the operand
                                // can resolve, so it is added to the table when Find does not
                                // return one.
                                ISymbol symbol = symbolTable.Find(operand.AllocationNumber,
                                    EnumOperandFieldType.NUMBER, true);
                                if (symbol == null)
                                {
                                    symbol = new WindLDR.TagManager.Symbol(operand.AllocationNumber, string.Empty,
                                        operand.AllocationNumber, true);
                                    ((WindLDR.TagManager.Symbol)symbol).SetSymbolType(EnumOperandFieldType.NUMBER);
                                    symbolTable.Add(symbol);//Add Constant Symbol 
                                }
                                newRungElement.SetOperand(0, rungElement.GetOperand(0));
                                newRungElement.SetOperand(1, rungElement.GetOperand(1));
                                newRungElement.SetOperand(2, operand);
                                newRungElement.SetOperand(3, rungElement.GetOperand(3));
                            }
                            else //if invalid, don't touch it.
                            {
                                // If any of these checks fails, all four operands are copied
                                // unchanged into the CLEAROA element.
                                newRungElement.SetOperand(0, rungElement.GetOperand(0));
                                newRungElement.SetOperand(1, rungElement.GetOperand(1));
                                newRungElement.SetOperand(2, rungElement.GetOperand(2));
                                newRungElement.SetOperand(3, rungElement.GetOperand(3));
                            }

                            strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
                        }
                    }
                    break;

                case (int)InstructionConstants.RXD:
                case (int)InstructionConstants.TXD:
                    // RXD and TXD are rebuilt with the same coil type, and the operands, the macro
                    // read/write and starting-type settings and every communication data item are
                    // copied. This lets the port number be checked against the current PLC.
                    newRungElement = Rung.NewRungElementFromCoilType(rungElement.GetCoilType(),
                                        rungElement.GetStartPosition(0), symbolTable);

                    if (newRungElement != null)
                    {
                        int numOfOperands = rungElement.GetNoOfOperands();
                        for (int i = 0; i < numOfOperands; i++)
                        {
                            newRungElement.SetOperand(i, rungElement.GetOperand(i));
                        }
                        newRungElement.MacroReadWrite = rungElement.MacroReadWrite;
                        newRungElement.MacroStartingType = rungElement.MacroStartingType;
                        int itemCount = rungElement.GetCommunicationDataItemsInContainer();
                        for (int i = 0; i < itemCount; i++)
                        {
                            newRungElement.SetCommunicationData(i, rungElement.GetCommunicationData(i));
                        }

                        int comPort = 0;
                        // The port number is parsed from the tag name of the symbol behind operand
                        // 0. A missing allocation or a tag name that does not parse leaves the
                        // port at 0, which always passes the check below.
                        if (!string.IsNullOrEmpty(GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))))
                        {
                            int.TryParse(symbolTable.Find(GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))).GetTagName(), out comPort);
                        }

                        int comCount = PLC.GetPlcComPortCount(GlobalFunctions.PLCType);

                        // A port number above the PLC's port count sets an error message that
                        // contains the port twice. For example, port 4 on a PLC with three ports
                        // fails. The copied element is still returned.
                        if (comPort > comCount)
                        {
                            string errorFormat = resourceManager.GetMLString("CONVERSION_ERROR_023");
                            strMessage = string.Format(errorFormat, comPort, comPort);
                        }
                    }
                    break;

                case (int)InstructionConstants.CWRD1:
                    // CWRD1 is rebuilt with the same coil type at the same position, and its
                    // operands and macro settings are copied like RXD/TXD. However, its
                    // communication data is not copied.
                    newRungElement = Rung.NewRungElementFromCoilType(rungElement.GetCoilType(),
                                        rungElement.GetStartPosition(0), symbolTable);
                    if (newRungElement != null)
                    {
                        int operandCount = rungElement.GetNoOfOperands();
                        for (int i = 0; i < operandCount; i++)
                        {
                            newRungElement.SetOperand(i, rungElement.GetOperand(i));
                        }
                    }
                    newRungElement.MacroReadWrite = rungElement.MacroReadWrite;
                    newRungElement.MacroStartingType = rungElement.MacroStartingType;
                    string tempAllocationNumber = GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0));
                    // When operand 0 holds a valid server or client connection string, strMessage
                    // reports the mnemonic followed by that string, and the port check is skipped.
                    if (GlobalFunctions.IsValidServerConnectionString(tempAllocationNumber) || GlobalFunctions.IsValidClientConnectionString(tempAllocationNumber))
                    {
                        string tempMneMonic = string.Format("{0} {1}", rungElement.GetMnemonicSymbol(), tempAllocationNumber);
                        strMessage = string.Format(resourceManager.GetMLString("INVALID_INSTRUCTION_MESSAGE_1"), tempMneMonic);
                    }
                    else
                    {
                        // Otherwise the same tag-name port check as RXD/TXD applies, with its own
                        // error resource.
                        int comPort1 = 0;
                        if (!string.IsNullOrEmpty(GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))))
                        {
                            int.TryParse(symbolTable.Find(GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))).GetTagName(), out comPort1);
                        }

                        int comCount1 = PLC.GetPlcComPortCount(GlobalFunctions.PLCType);

                        if (comPort1 > comCount1)
                        {
                            string errorFormat = resourceManager.GetMLString("CONVERSION_ERROR_CWRD1_CWWT1");
                            strMessage = string.Format(errorFormat, comPort1, comPort1);
                        }
                    }
                    break;

                default:
                    // Any coil type not listed above has no conversion.
                    return null;
            }
            return newRungElement;
        }


        /// <summary>
        /// Rebuilds the program's Modbus info-code table, which maps each port to a byte list. The
        /// method returns true on every path, including when an exception is caught.
        /// </summary>
        public override bool ConvertModbusMasterInstruction(global::CommonInterfaces.IProgramEditor program)
        {
            Hashtable modbusInfoCode = program.GetModbusInfoCode();
            if (modbusInfoCode == null)
            {
                return true;
            }

            // The table is emptied before the PLC checks, so PLCs that are not brick types, or
            // that have no function-area bytes, end up with an empty table rather than one holding
            // old entries.
            modbusInfoCode.Clear();

            if (!IsFc5aBrick())
            {
                return true;
            }

            if (null == GetFunctionAreaSettings().GetFunctionAreaByteArray())
            {
                return true;
            }

            try
            {
                Hashtable modbusInfo = program.GetModbusInfo();
                // The ports are sorted so that they are processed in ascending order. The keys are
                // cast to int below, so they must be boxed ints. Any other key type throws, and
                // the catch block handles it.
                ArrayList modbusIndex = new ArrayList(modbusInfo.Keys);
                modbusIndex.Sort();

                for (int i = 0; i < modbusIndex.Count; i++)
                {
                    List<ushort> modbusData = (List<ushort>)modbusInfo[modbusIndex[i]];
                    if (null == modbusData)
                    {
                        // A port without data is skipped; the remaining ports are still processed.
                        continue;
                    }

                    List<byte> modbusInfos = new List<byte>();

                    /////////////////////////////////////// DataLink
                    int port = (int)modbusIndex[i];
                    // A port gets an entry only if the function-area settings of the program's PLC
                    // show a Modbus master on that port.
                    if (IsModbusMaserUsed(port, program.GetPlc().GetFunctionAreaSettings()) == true)
                    {
                        // Each entry is laid out as the marker byte, a per-port code, tag 244, a
                        // two-byte length with the low byte first, and then the payload. Ports
                        // other than 2 to 5 add no code byte.
                        modbusInfos.Add(0xEF);
                        int cmd = (int)modbusIndex[i];
                        switch (cmd)
                        {
                            case 2: modbusInfos.Add(0x75); break; //Modbus COM2 Master
                            case 3: modbusInfos.Add(0x88); break; //Modbus COM3 Master
                            case 4: modbusInfos.Add(0x89); break; //Modbus COM4 Master
                            case 5: modbusInfos.Add(0x8A); break; //Modbus COM5 Master
                        }

                        modbusInfos.Add(0xF4);   // tag 244
                        int length = modbusData.Count;
                        // Data of three words or fewer is stored with a zero length and no data
                        // words, and processing moves on to the next port.
                        if (length <= 3)
                        {
                            modbusInfos.Add(0x00);
                            modbusInfos.Add(0x00);
                            if (!modbusInfoCode.ContainsKey(port))
                            {
                                modbusInfoCode.Add(port, modbusInfos);
                            }
                            continue;
                        }

                        // The length field is twice the word count plus 3. For example, 10 words
                        // give 23, which is written as 0x17 followed by 0x00. Each data word is
                        // then written low byte first.
                        ushort byteLength = (ushort)((length) * 2 + 3);
                        modbusInfos.Add((byte)(byteLength & 0xff));        // value
                        modbusInfos.Add((byte)((byteLength & 0xff00) >> 8));// value
                        modbusInfos.Add(0x00);
                        for (int j = 0; j < length; j++)
                        {
                            ushort d = modbusData[j];
                            modbusInfos.Add((byte)(d & 0xff));             // value
                            modbusInfos.Add((byte)((d & 0xff00) >> 8));    // value
                        }

                        // Because the keys come from a Hashtable, each port is seen only once.
                        // This check keeps the first entry if one is ever already present.
                        if (!modbusInfoCode.ContainsKey(port))
                        {
                            modbusInfoCode.Add(port, modbusInfos);
                        }
                    }


                }
                return true;
            }
            catch
            {
                // Any exception while building the table shows a warning box and still returns
                // true. Entries added before the failure stay in the table.
                MessageBox.Show("Unable to add Modbus Information in COD file.",
                                "Compilation Warning",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return true;
            }
        }

        public override bool IsExDataRegisterSettings()
        {
            // Only the FC6A Valteren and Valteren Color models report the extended data-register
            // settings.
            switch (m_PLCType)
            {
                case EnumPLCTypes.FC6A_Valteren:
                case EnumPLCTypes.FC6A_Valteren_Color:
                    return true;

                default: return false;
            }
        }
        #region Validation methods

        /// <summary>
        /// For TXD and RXD every communication data item is checked, and each failing item adds its
        /// own error. The last error text is left in errorMessage. For the four pulse coil types
        /// and PIDST, the element's own ValidateValues is used, and the method returns false at the
        /// first failure.
        /// </summary>
        public override bool ValidateCommunicationOperand(string programName, int programID, IRungElement rungElement, int rungIndex, ISymbolTable symbolTable, ref string errorMessage)
        {
            bool valid = true;
            switch (rungElement.GetCoilType())
            {
                case (int)InstructionConstants.RXD:
                case (int)InstructionConstants.TXD:
                    int numberOfOperands = rungElement.GetCommunicationDataItemsInContainer();
                    // The loop does not stop at the first bad item, so every invalid item is
                    // reported with the same program, rung and element position.
                    for (int i = 0; i < numberOfOperands; i++)
                    {
                        string error = ValidateTXDRXD(rungElement.GetCoilType(), rungElement.GetCommunicationData(i));
                        if (!string.IsNullOrEmpty(error))
                        {
                            errorMessage = error;
                            //(1050) TXD/RXD contains items that are not valid
                            IError tempError = new Error();
                            tempError.ProgramID = programID;
                            tempError.ProgramName = programName;
                            tempError.ErrorMessage = errorMessage;
                            tempError.ErrorPositionOnRung = rungElement.StartPosition;
                            tempError.RungIndex = rungIndex;
                            tempError.RungElementID = rungElement.ID;
                            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(tempError);

                            valid = false;
                        }
                    }
                    break;
                case (int)InstructionConstants.PULSE:
                case (int)InstructionConstants.PULSE + 1:
                case (int)InstructionConstants.PULSE + 2:
                case (int)InstructionConstants.PULSE + 3:
                    // The four consecutive PULSE coil types are cast to PulseMacro, so any element
                    // carrying one of these coil types must be a PulseMacro instance or the cast
                    // throws.
                    if (!((PulseMacro)rungElement).ValidateValues(ref errorMessage))
                    {
                        IError pulseError = new Error();
                        pulseError.ProgramID = programID;
                        pulseError.ProgramName = programName;
                        pulseError.ErrorMessage = errorMessage;
                        pulseError.ErrorPositionOnRung = rungElement.StartPosition;
                        pulseError.RungIndex = rungIndex;
                        pulseError.RungElementID = rungElement.ID;
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(pulseError);

                        return false;
                    }
                    break;
                case (int)InstructionConstants.PIDST:
                    // PIDST elements are cast the same way and report their own errors through
                    // errorMessage.
                    if (!((PIDST)rungElement).ValidateValues(ref errorMessage))
                    {
                        IError pidError = new Error();
                        pidError.ProgramID = programID;
                        pidError.ProgramName = programName;
                        pidError.ErrorMessage = errorMessage;
                        pidError.ErrorPositionOnRung = rungElement.StartPosition;
                        pidError.RungIndex = rungIndex;
                        pidError.RungElementID = rungElement.ID;
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(pidError);
                        return false;
                    }
                    break;
                default:
                    valid = true;
                    break;
            }
            return valid;
        }

        #endregion

        #region txd, rxd validations methods

        /// <summary>
        /// validate the TXD/RXD
        /// </summary>
        public override string ValidateTXDRXD(int coilType, string S1Data)
        {
            // Returns an empty string when the item is acceptable, or otherwise a localized error.
            // The first character of the item decides which rule applies.
            string error = string.Empty;
            switch (S1Data[0])
            {
                case '[':
                    // In bracketed items longer than 7 characters, an 'M' or 'C' at index 5 marks
                    // a check type. That check type is rejected only for the FC4A_Slim PLC type.
                    if (S1Data.Length > 7)
                    {
                        if (S1Data[5] == 'M' || S1Data[5] == 'C')
                        {
                            if (GlobalFunctions.PLCType == EnumPLCTypes.FC4A_Slim)
                            {
                                string bccType;
                                // A 'C' is reported as two's complement, "MA" at index 5 as Modbus
                                // ASCII, and any other 'M' as Modbus RTU.
                                if (S1Data[5] == 'C')
                                    bccType = resourceManager.GetMLString("IDS_ADD_TWOS_COMPLEMENT");
                                else if (S1Data.Substring(5, 2).Equals("MA"))
                                    bccType = "Modbus ASCII";
                                else
                                    bccType = "Modbus RTU";
                                error = string.Format(resourceManager.GetMLString("IDS_INVALID_BCC"), bccType);
                            }
                        }
                    }
                    break;
                case '<':
                    if (S1Data.Length > 6)
                    {
                        // The operand text runs from index 1 up to the first space. For example,
                        // "<D100 x>" gives "D100", whose operand range is then checked.
                        MonitorOperand tempS1Operand = new MonitorOperand(S1Data.Substring(1,
                            S1Data.IndexOf(" ") - 1));
                        if (!tempS1Operand.IsValidOperandRange(EnumDataTypes.NoDataType, 0))
                        {
                            error = string.Format(resourceManager.GetMLString("IDS_TXD_S1_INVALID"), tempS1Operand.OperandString);
                        }
                    }
                    break;
                case '(':
                    // Items starting with '(' are accepted only on FC5A types and only for TXD.
                    // Both rejections return at once, without checking the operand.
                    if (!IsFc5a())
                    {
                        error = resourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0031");
                        break;
                    }

                    if (coilType == (int)InstructionConstants.RXD)
                    {
                        error = resourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0033");
                        break;
                    }

                    if (S1Data.Length > 6)
                    {
                        // The operand text here starts at index 2 and runs up to the first space,
                        // so one character after '(' is skipped.
                        MonitorOperand tempS1Operand = new MonitorOperand(S1Data.Substring(2, S1Data.IndexOf(' ') - 2));
                        if (!tempS1Operand.IsValidOperandRange(EnumDataTypes.NoDataType, 0))
                        {
                            error = string.Format(resourceManager.GetMLString("IDS_TXD_S1_INVALID"), tempS1Operand.OperandString);
                        }
                    }
                    break;

                case '#':
                    //(1054) Use of # not allowed
                    if (coilType == (int)InstructionConstants.RXD)
                    {
                        error = resourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0032");
                        break;
                    }
                    break;

                default:
                    // Any other leading character is accepted.
                    error = string.Empty;
                    break;
            }
            return error;
        }

        #endregion

        public override int GetNumberOfOperandTypesForCommentEditor(EnumPLCTypes plcType)
        {
            switch (plcType)
            {
                case EnumPLCTypes.FC6A_Valteren:
                case EnumPLCTypes.FC6A_Valteren_Color:
                    // The two FC6A types listed here report 14 operand types to the comment
                    // editor.
                    return 14;
                default:
                    // Models other than the FC6A Valteren types return
                    // FC5A_BRICK_SUPPORTED_FW_VER_CODE as the count of operand types.
                    return FC5A_BRICK_SUPPORTED_FW_VER_CODE;
            }
        }
    }
}
