/*
 * Checks whether a rung element's use of an instruction is supported by a given system version,
 * decodes binary operand records into mnemonic text, and patches a compiled code image. Each
 * CheckSystemVer method takes a rung element, a system version number and a ref error message. It
 * branches on GetPLCType() and compares the version against a per-type minimum constant. On
 * failure it fills errorMessage from a resource string formatted with the required version and
 * returns false. GetOperandType refines the generic operand classification by allocation-number
 * range, and the ASI and Modbus checks both rely on it. The overrides at the end report firmware
 * and protection status and key-matrix support, and set a flag byte in a code image when a
 * mnemonic contains RUNA or STPA.
 */
using System;
using System.Collections.Generic;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DataClasses.PLCs
{
    public partial class PLCValteren : PLC
    {
        /// <summary>
        /// The type checks apply only when communication data item 7 equals
        /// FC5A_BRICK_SYSTEM_VER_200; any other value returns true without them. In that case
        /// D3RM/D3RS need at least FC4A_SYSTEM_VER_201 and D2SR/D2SK need FC4A_SYSTEM_VER_202.
        /// Every other type is rejected regardless of systemVer.
        /// </summary>
        bool CheckSystemVerPIDST(IRungElement rungElement, ISymbolTable symbolTable, int systemVer, ref string errorMessage)
        {
            // Types for which IsMicrologix is true skip the check entirely and pass.
            if (PLCTypeUtil.IsMicrologix(GetPLCType()))
                return true;
            bool inputValidation = true; ;
            // Convert.ToInt32 throws if the stored item text is not numeric, and nothing here
            // catches it.
            if (Convert.ToInt32(rungElement.GetCommunicationData(7)) == FC5A_BRICK_SYSTEM_VER_200)
            {
                switch (GetPLCType())
                {
                    case EnumPLCTypes.eFC5A_D3RM:
                    case EnumPLCTypes.eFC5A_D3RS:
                        if (systemVer < MitsiConstants.FC4A_SYSTEM_VER_201)
                        {
                            errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_PID"), MitsiConstants.FC4A_SYSTEM_VER_201);
                            inputValidation = false;
                        }
                        break;
                    case EnumPLCTypes.eFC5A_D2SR:
                    case EnumPLCTypes.eFC5A_D2SK:
                        if (systemVer < MitsiConstants.FC4A_SYSTEM_VER_202)
                        {
                            errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_PID"), MitsiConstants.FC4A_SYSTEM_VER_202);
                            inputValidation = false;
                        }
                        break;
                    case EnumPLCTypes.FC5A_C24R2:
                    case EnumPLCTypes.eFC5A_C24R2C:
                    case EnumPLCTypes.eFC5A_C40R2:
                    case EnumPLCTypes.eFC5A_C40R2C:
                    case EnumPLCTypes.eFC5A_C24RM:
                    case EnumPLCTypes.eFC5A_C24RS:
                    case EnumPLCTypes.eFC5A_C40RM:
                    case EnumPLCTypes.eFC5A_C40RS:
                    // The listed C24/C40 cases fall through into default, so they are handled
                    // exactly like any unlisted type.
                    default:
                        inputValidation = false;
                        break;
                }
            }
            return inputValidation;
        }
        /// <summary>
        /// The check is triggered only by the value 3 in communication data item 0, which the error
        /// key names mode 3; any other value passes. In that case only D3RM and D3RS can pass, and
        /// only from FC4A_SYSTEM_VER_202 upward; every other type is rejected.
        /// </summary>
        bool CheckSystemVerPULSST(IRungElement rungElement, ISymbolTable symbolTable, int systemVer, ref string errorMessage)
        {
            if (PLCTypeUtil.IsMicrologix(GetPLCType()))
                return true;
            bool inputValidation = true; ;
            if (Convert.ToInt32(rungElement.GetCommunicationData(0)) == 3)
            {
                switch (GetPLCType())
                {
                    case EnumPLCTypes.FC5A_C24R2:
                    case EnumPLCTypes.eFC5A_C24R2C:
                    case EnumPLCTypes.eFC5A_C40R2:
                    case EnumPLCTypes.eFC5A_C40R2C:
                    case EnumPLCTypes.eFC5A_D2SR:
                    case EnumPLCTypes.eFC5A_D2SK:
                        inputValidation = false;
                        break;
                    case EnumPLCTypes.eFC5A_D3RM:
                    case EnumPLCTypes.eFC5A_D3RS:
                        if (systemVer < MitsiConstants.FC4A_SYSTEM_VER_202)
                        {
                            errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_MODE3"), MitsiConstants.FC4A_SYSTEM_VER_202);
                            inputValidation = false;
                        }
                        else
                        {
                            inputValidation = true;
                        }
                        break;
                    case EnumPLCTypes.eFC5A_C24RM:
                    case EnumPLCTypes.eFC5A_C24RS:
                    case EnumPLCTypes.eFC5A_C40RM:
                    case EnumPLCTypes.eFC5A_C40RS:
                    default:
                        inputValidation = false;
                        break;
                }
            }
            return inputValidation;
        }
        /// <summary>
        /// The rules match CheckSystemVerPULSST case for case (item 0 equal to 3, only D3RM/D3RS
        /// from FC4A_SYSTEM_VER_202), so keeping the two in step means editing both.
        /// </summary>
        bool CheckSystemVerRAMPST(IRungElement rungElement, ISymbolTable symbolTable, int systemVer, ref string errorMessage)
        {
            if (PLCTypeUtil.IsMicrologix(GetPLCType()))
                return true;
            bool inputValidation = true; ;
            if (Convert.ToInt32(rungElement.GetCommunicationData(0)) == 3)
            {
                switch (GetPLCType())
                {
                    case EnumPLCTypes.FC5A_C24R2:
                    case EnumPLCTypes.eFC5A_C24R2C:
                    case EnumPLCTypes.eFC5A_C40R2:
                    case EnumPLCTypes.eFC5A_C40R2C:
                    case EnumPLCTypes.eFC5A_D2SR:
                    case EnumPLCTypes.eFC5A_D2SK:
                        inputValidation = false;
                        break;
                    case EnumPLCTypes.eFC5A_D3RM:
                    case EnumPLCTypes.eFC5A_D3RS:
                        if (systemVer < MitsiConstants.FC4A_SYSTEM_VER_202)
                        {
                            errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_MODE3"), MitsiConstants.FC4A_SYSTEM_VER_202);
                            inputValidation = false;
                        }
                        else
                        {
                            inputValidation = true;
                        }
                        break;
                    case EnumPLCTypes.eFC5A_C24RM:
                    case EnumPLCTypes.eFC5A_C24RS:
                    case EnumPLCTypes.eFC5A_C40RM:
                    case EnumPLCTypes.eFC5A_C40RS:
                    default:
                        inputValidation = false;
                        break;
                }
            }
            return inputValidation;
        }
        /// <summary>
        /// There is no operand or data condition here. C24R2 and C24R2C are always rejected,
        /// D3RM/D3RS need FC4A_SYSTEM_VER_203, D2SR/D2SK need FC4A_SYSTEM_VER_204, and every other
        /// type passes. The message carries the instruction mnemonic before the required version.
        /// </summary>
        bool CheckSystemVerMOVA(IRungElement rungElement, ISymbolTable symbolTable, int systemVer, ref string errorMessage)
        {
            bool inputValidation = true;

            switch (GetPLCType())
            {
                case EnumPLCTypes.FC5A_C24R2:
                case EnumPLCTypes.eFC5A_C24R2C:
                    {
                        inputValidation = false;
                        break;
                    }
                case EnumPLCTypes.eFC5A_D3RM:
                case EnumPLCTypes.eFC5A_D3RS:
                    {
                        if (systemVer < MitsiConstants.FC4A_SYSTEM_VER_203)
                        {
                            errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_INST"), rungElement.GetMnemonicSymbol(), MitsiConstants.FC4A_SYSTEM_VER_203);
                            inputValidation = false;
                        }
                        break;
                    }
                case EnumPLCTypes.eFC5A_D2SR:
                case EnumPLCTypes.eFC5A_D2SK:
                    {
                        if (systemVer < MitsiConstants.FC4A_SYSTEM_VER_204)
                        {
                            errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_INST"), rungElement.GetMnemonicSymbol(), MitsiConstants.FC4A_SYSTEM_VER_204);
                            inputValidation = false;
                        }
                        break;
                    }
                case EnumPLCTypes.eFC5A_C24RM:
                case EnumPLCTypes.eFC5A_C24RS:
                case EnumPLCTypes.eFC5A_C40RM:
                case EnumPLCTypes.eFC5A_C40RS:
                default:
                    {
                        inputValidation = true;
                        break;
                    }
            }
            return inputValidation;
        }

        /// <summary>
        /// Two gates run in order: the Word data type, then a constant third operand above 32767.
        /// Both use the same per-type minimums as CheckSystemVerMOVA and differ only in their
        /// message key.
        /// </summary>
        bool CheckSystemVerCVXTY(IRungElement rungElement, ISymbolTable symbolTable, int systemVer, ref string errorMessage)
        {
            bool inputValidation = true;

            if (rungElement.DataType == EnumDataTypes.Word)
            {
                switch (GetPLCType())
                {
                    case EnumPLCTypes.FC5A_C24R2:
                    case EnumPLCTypes.eFC5A_C24R2C:
                        {
                            inputValidation = false;
                            break;
                        }
                    case EnumPLCTypes.eFC5A_D3RM:
                    case EnumPLCTypes.eFC5A_D3RS:
                        {
                            if (systemVer < MitsiConstants.FC4A_SYSTEM_VER_203)
                            {
                                errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_WORD"), MitsiConstants.FC4A_SYSTEM_VER_203);
                                inputValidation = false;
                            }
                            break;
                        }
                    case EnumPLCTypes.eFC5A_D2SR:
                    case EnumPLCTypes.eFC5A_D2SK:
                        {
                            if (systemVer < MitsiConstants.FC4A_SYSTEM_VER_204)
                            {
                                errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_WORD"), MitsiConstants.FC4A_SYSTEM_VER_204);
                                inputValidation = false;
                            }
                            break;
                        }
                    case EnumPLCTypes.eFC5A_C24RM:
                    case EnumPLCTypes.eFC5A_C24RS:
                    case EnumPLCTypes.eFC5A_C40RM:
                    case EnumPLCTypes.eFC5A_C40RS:
                    default:
                        {
                            inputValidation = true;
                            break;
                        }
                }
            }
            // A failed data-type gate returns here, so the constant check cannot replace that
            // result or its message.
            if (inputValidation == false)
                return inputValidation;

            // GetOperand(2) is the third operand, so the element must have at least three
            // operands.
            string op3AllocationNumber = rungElement.GetOperand(2).AllocationNumber;
            if (GlobalFunctions.GetOperandType(op3AllocationNumber) == EnumOperandTypes.eATConstant)
            {
                long numVal;
                try
                {
                    numVal = GlobalFunctions.GetAllocationNumberValue(op3AllocationNumber);
                }
                catch
                {
                    // A constant whose value cannot be read is treated as a validation failure.
                    return false;
                }
                // 32767 is the largest signed 16-bit value. For example, a constant of 40000 on
                // D2SR below FC4A_SYSTEM_VER_204 fails with the IDS_SYSTEM_VER_ERROR_X message,
                // while 30000 passes on any type that got past the Word gate.
                if (numVal > 32767)
                {
                    switch (GetPLCType())
                    {
                        case EnumPLCTypes.FC5A_C24R2:
                        case EnumPLCTypes.eFC5A_C24R2C:
                            {
                                inputValidation = false;
                                break;
                            }
                        case EnumPLCTypes.eFC5A_D3RM:
                        case EnumPLCTypes.eFC5A_D3RS:
                            {
                                if (systemVer < MitsiConstants.FC4A_SYSTEM_VER_203)
                                {
                                    errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_X"), MitsiConstants.FC4A_SYSTEM_VER_203);
                                    inputValidation = false;
                                }
                                break;
                            }
                        case EnumPLCTypes.eFC5A_D2SR:
                        case EnumPLCTypes.eFC5A_D2SK:
                            {
                                if (systemVer < MitsiConstants.FC4A_SYSTEM_VER_204)
                                {
                                    errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_X"), MitsiConstants.FC4A_SYSTEM_VER_204);
                                    inputValidation = false;
                                }
                                break;
                            }
                        case EnumPLCTypes.eFC5A_C24RM:
                        case EnumPLCTypes.eFC5A_C24RS:
                        case EnumPLCTypes.eFC5A_C40RM:
                        case EnumPLCTypes.eFC5A_C40RS:
                        default:
                            {
                                inputValidation = true;
                                break;
                            }
                    }
                }
            }
            return inputValidation;
        }

        /// <summary>
        /// This applies only the Word data-type gate of CheckSystemVerCVXTY; operand constants are
        /// not range-checked here.
        /// </summary>
        bool CheckSystemVerCVYTX(IRungElement rungElement, ISymbolTable symbolTable, int systemVer, ref string errorMessage)
        {
            bool inputValidation = true;

            if (rungElement.DataType == EnumDataTypes.Word)
            {
                switch (GetPLCType())
                {
                    case EnumPLCTypes.FC5A_C24R2:
                    case EnumPLCTypes.eFC5A_C24R2C:
                        {
                            inputValidation = false;
                            break;
                        }
                    case EnumPLCTypes.eFC5A_D3RM:
                    case EnumPLCTypes.eFC5A_D3RS:
                        {
                            if (systemVer < MitsiConstants.FC4A_SYSTEM_VER_203)
                            {
                                errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_WORD"), MitsiConstants.FC4A_SYSTEM_VER_203);
                                inputValidation = false;
                            }
                            break;
                        }
                    case EnumPLCTypes.eFC5A_D2SR:
                    case EnumPLCTypes.eFC5A_D2SK:
                        {
                            if (systemVer < MitsiConstants.FC4A_SYSTEM_VER_204)
                            {
                                errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_WORD"), MitsiConstants.FC4A_SYSTEM_VER_204);
                                inputValidation = false;
                            }
                            break;
                        }
                    case EnumPLCTypes.eFC5A_C24RM:
                    case EnumPLCTypes.eFC5A_C24RS:
                    case EnumPLCTypes.eFC5A_C40RM:
                    case EnumPLCTypes.eFC5A_C40RS:
                    default:
                        {
                            inputValidation = true;
                            break;
                        }
                }
            }
            return inputValidation;
        }
        /// <summary>
        /// Runs the same Word data-type gate, then range-checks constant operands at even positions
        /// against the same per-type minimums.
        /// </summary>
        bool CheckSystemVerXYFS(IRungElement rungElement, ISymbolTable symbolTable, int systemVer, ref string errorMessage)
        {
            bool inputValidation = true;
            if (rungElement.DataType == EnumDataTypes.Word)
            {
                switch (GetPLCType())
                {
                    case EnumPLCTypes.FC5A_C24R2:
                    case EnumPLCTypes.eFC5A_C24R2C:
                        {
                            inputValidation = false;
                            break;
                        }
                    case EnumPLCTypes.eFC5A_D3RM:
                    case EnumPLCTypes.eFC5A_D3RS:
                        {
                            if (systemVer < MitsiConstants.FC4A_SYSTEM_VER_203)
                            {
                                errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_WORD"), MitsiConstants.FC4A_SYSTEM_VER_203);
                                inputValidation = false;
                            }
                            break;
                        }
                    case EnumPLCTypes.eFC5A_D2SR:
                    case EnumPLCTypes.eFC5A_D2SK:
                        {
                            if (systemVer < MitsiConstants.FC4A_SYSTEM_VER_204)
                            {
                                errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_WORD"), MitsiConstants.FC4A_SYSTEM_VER_204);
                                inputValidation = false;
                            }
                            break;
                        }
                    case EnumPLCTypes.eFC5A_C24RM:
                    case EnumPLCTypes.eFC5A_C24RS:
                    case EnumPLCTypes.eFC5A_C40RM:
                    case EnumPLCTypes.eFC5A_C40RS:
                    default:
                        {
                            inputValidation = true;
                            break;
                        }
                }
            }

            if (inputValidation == false)
                return inputValidation;

            // Starting at 1 and keeping only i % 2 != 1 selects indices 2, 4, 6 and so on. With
            // five operands, indices 2 and 4 are examined and 0, 1 and 3 are not.
            for (int i = 1; i < rungElement.GetNoOfOperands(); i++)
            {
                if (i % 2 != 1)
                {
                    string op3AllocationNumber = rungElement.GetOperand(i).AllocationNumber;
                    MonitorOperand monitorConstant = new MonitorOperand(op3AllocationNumber);
                    // Both decimal and hex constants qualify; GetFloatConstant supplies the
                    // numeric value compared with 32767.
                    if ((GlobalFunctions.IsNumericValue(op3AllocationNumber) || GlobalFunctions.IsWindLDRHexString(op3AllocationNumber))
                        && GlobalFunctions.GetFloatConstant(op3AllocationNumber) > 32767)
                    {
                        // The branch depends only on the PLC type and systemVer, which do not
                        // change inside the loop. So every qualifying operand gives the same
                        // outcome and message, and the result is false exactly when at least one
                        // qualifying operand meets a failing branch.
                        switch (GetPLCType())
                        {
                            case EnumPLCTypes.FC5A_C24R2:
                            case EnumPLCTypes.eFC5A_C24R2C:
                                {
                                    inputValidation = false;
                                    break;
                                }
                            case EnumPLCTypes.eFC5A_D3RM:
                            case EnumPLCTypes.eFC5A_D3RS:
                                {
                                    if (systemVer < MitsiConstants.FC4A_SYSTEM_VER_203)
                                    {
                                        errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_X"), MitsiConstants.FC4A_SYSTEM_VER_203);
                                        inputValidation = false;
                                    }
                                    break;
                                }
                            case EnumPLCTypes.eFC5A_D2SR:
                            case EnumPLCTypes.eFC5A_D2SK:
                                {
                                    if (systemVer < MitsiConstants.FC4A_SYSTEM_VER_204)
                                    {
                                        errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_X"), MitsiConstants.FC4A_SYSTEM_VER_204);
                                        inputValidation = false;
                                    }
                                    break;
                                }
                            case EnumPLCTypes.eFC5A_C24RM:
                            case EnumPLCTypes.eFC5A_C24RS:
                            case EnumPLCTypes.eFC5A_C40RM:
                            case EnumPLCTypes.eFC5A_C40RS:
                            default:
                                {
                                    inputValidation = true;
                                    break;
                                }
                        }
                    }
                }
            }
            return inputValidation;
        }

        /// <summary>
        /// Scans the communication data items and classifies each by its first character; items
        /// starting with anything other than '[' or '&lt;' are ignored. Each item must be
        /// non-empty, since dataPart[0] is read unconditionally.
        /// </summary>
        bool CheckSystemVerModbusBCC(IRungElement rungElement, ISymbolTable symbolTable, int systemVer, ref string errorMessage)
        {
            bool inputValidation = true;
            for (int i = 0; i < rungElement.GetCommunicationDataItemsInContainer(); ++i)
            {
                string dataPart = rungElement.GetCommunicationData(i);
                switch (dataPart[0])
                {
                    case '[':
                        // Position 5 is read only when the item has at least six characters, and
                        // 'M' or 'C' there selects the version check. C24R2 is rejected outright
                        // with IDS_INVALID_BCC, C24R2C/D2SR/D2SK need FC4A_SYSTEM_VER_204, and
                        // D3RM/D3RS need FC4A_SYSTEM_VER_202.
                        if (dataPart.Length > 5)
                        {
                            if (dataPart[5] == 'M' || dataPart[5] == 'C')
                            {
                                switch (GetPLCType())
                                {
                                    case EnumPLCTypes.FC5A_C24R2:
                                        {
                                            errorMessage = resourceManager.GetMLString("IDS_INVALID_BCC");
                                            inputValidation = false;
                                            break;
                                        }
                                    case EnumPLCTypes.eFC5A_C24R2C:
                                    case EnumPLCTypes.eFC5A_D2SR:
                                    case EnumPLCTypes.eFC5A_D2SK:
                                        {
                                            if (systemVer < MitsiConstants.FC4A_SYSTEM_VER_204)
                                            {
                                                errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_MODBUS"), MitsiConstants.FC4A_SYSTEM_VER_204);
                                                inputValidation = false;
                                            }
                                            break;
                                        }
                                    case EnumPLCTypes.eFC5A_D3RM:
                                    case EnumPLCTypes.eFC5A_D3RS:
                                        {
                                            if (systemVer < MitsiConstants.FC4A_SYSTEM_VER_202)
                                            {
                                                errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_MODBUS"), MitsiConstants.FC4A_SYSTEM_VER_202);
                                                inputValidation = false;
                                            }
                                            break;
                                        }
                                    default:
                                        {
                                            inputValidation = true;
                                            break;
                                        }
                                }
                            }
                        }
                        break;
                    case '<':
                        // Characters 1 to 4 are taken as the memory operand text, so a '<' item
                        // must have at least five characters. Only an operand that GetOperandType
                        // classifies as ASI requires FC4A_SYSTEM_VER_201.
                        string memType = dataPart.Substring(1, 4);
                        MonitorOperand operand = new MonitorOperand(memType);
                        if (GetOperandType(operand, GetPLCType()) == EnumOperandTypes.eASIOperand)
                        {
                            if (systemVer < MitsiConstants.FC4A_SYSTEM_VER_201)
                            {
                                errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_ASI"), MitsiConstants.FC4A_SYSTEM_VER_201);
                                inputValidation = false;
                            }
                        }
                        break;
                }
            }
            return inputValidation;
        }
        /// <summary>
        /// Starts from the generic classification of the operand string and, for eXInput and ePower
        /// only, narrows it by allocation-number range. The highest threshold is tested first, so
        /// each upper range takes precedence over the lower ones.
        /// </summary>
        EnumOperandTypes GetOperandType(MonitorOperand monitorOperand, EnumPLCTypes plcType)
        {
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(monitorOperand.OperandString);
            // The first branch is taken for any type where IsMicrologix is false and also for
            // types where Is2ndGeneration is true. Only types that are IsMicrologix but not
            // Is2ndGeneration reach the simpler mapping below.
            if (PLCTypeUtil.Is2ndGeneration(plcType) || !PLCTypeUtil.IsMicrologix(plcType))
            {
                switch (operandType)
                {
                    // Input ranges: 8000 and up becomes eYOutput, 1300 to 7999 becomes eLabel, and
                    // anything below 1300 stays eXInput; for example, 8005 is reported as
                    // eYOutput.
                    case EnumOperandTypes.eXInput:
                        if (monitorOperand.AllocationNumber >= 8000)
                        {
                            return EnumOperandTypes.eYOutput;
                        }
                        if (monitorOperand.AllocationNumber >= 1300)
                        {
                            return EnumOperandTypes.eLabel;
                        }
                        return EnumOperandTypes.eXInput;
                    // Power ranges: 8000 and up is eTrueSystemStatus, 2000 to 7999 is
                    // eFastScanRelay, 1700 to 1999 is eASIOperand, and the rest stays ePower. So
                    // 1750 is reported as an ASI operand.
                    case EnumOperandTypes.ePower:
                        if (monitorOperand.AllocationNumber >= 8000)
                        {
                            return EnumOperandTypes.eTrueSystemStatus;
                        }
                        if (monitorOperand.AllocationNumber >= 2000)
                        {
                            return EnumOperandTypes.eFastScanRelay;
                        }
                        if (monitorOperand.AllocationNumber >= 1700)
                        {
                            return EnumOperandTypes.eASIOperand;
                        }
                        return EnumOperandTypes.ePower;
                    default:
                        return operandType;
                }
            }
            else
            {
                // Only the 8000 threshold applies here, so this mapping never yields eASIOperand,
                // eLabel or eFastScanRelay.
                switch (operandType)
                {
                    case EnumOperandTypes.eXInput:
                        if (monitorOperand.AllocationNumber >= 8000)
                        {
                            return EnumOperandTypes.eYOutput;
                        }
                        return EnumOperandTypes.eXInput;
                    case EnumOperandTypes.ePower:
                        if (monitorOperand.AllocationNumber >= 8000)
                        {
                            return EnumOperandTypes.eTrueSystemStatus;
                        }
                        return EnumOperandTypes.ePower;
                    default:
                        return operandType;
                }
            }

        }
        /// <summary>
        /// IsFc5a types pass immediately. For others, each register-field operand is classified,
        /// and the first that is an ASI operand or label while systemVer is below
        /// FC4A_SYSTEM_VER_201 ends the scan with false and a message.
        /// </summary>
        bool CheckSystemVerAsiOperands(IRungElement rungElement, ISymbolTable symbolTable, int systemVer, ref string errorMessage)
        {
            EnumPLCTypes plcType = GetPLCType();
            if (PLCTypeUtil.IsFc5a(plcType))
            {
                return true;
            }

            int noOfOperands = rungElement.GetNoOfOperands();

            for (int operand = 0; operand < noOfOperands; operand++)
            {
                if (rungElement.GetOperandFieldType(operand) == EnumOperandFieldType.eRegister)
                {
                    MonitorOperand monitorOperand = new MonitorOperand(rungElement.GetOperand(operand).AllocationNumber);

                    EnumOperandTypes operandType = GetOperandType(monitorOperand, GetPLCType());

                    if (operandType == EnumOperandTypes.eASIOperand || operandType == EnumOperandTypes.eLabel)
                    {
                        if (systemVer < MitsiConstants.FC4A_SYSTEM_VER_201)
                        {
                            errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_ASI"), MitsiConstants.FC4A_SYSTEM_VER_201);
                            return false;
                        }
                    }

                }
            }
            return true;
        }
        /// <summary>
        /// Fails only when systemVer is below FC5A_BRICK_SYSTEM_VER_110 and the first operand's
        /// allocation number exceeds 2. For example, operand 3 fails on an older system, while 1 or
        /// 2 passes at any version. Convert.ToInt32 throws for a non-numeric operand string.
        /// </summary>
        bool CheckSystemVerTXD(IRungElement rungElement, ISymbolTable symbolTable, int systemVer, ref string errorMessage)
        {
            bool inputValidation = true;
            if (systemVer < FC5A_BRICK_SYSTEM_VER_110 && Convert.ToInt32(rungElement.GetOperand(0).AllocationNumber) > 2)
            {
                errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_INST"), rungElement.GetMnemonicSymbol(), FC5A_BRICK_SYSTEM_VER_110);
                inputValidation = false;
            }
            return inputValidation;
        }

        /// <summary>
        /// Fails when systemVer is below the caller-supplied requiredVer. The message is built from
        /// the mnemonic, a one-letter data-type tag in parentheses followed by the text
        /// GetAllocationNumberFromOperand returns for operand 0, and requiredVer. Long, for
        /// instance, yields "(L)" before that text, and types without a tag yield "(?)".
        /// </summary>
        bool CheckSystemVerInstwithOption(IRungElement rungElement, ISymbolTable symbolTable, int systemVer, ref string errorMessage, int requiredVer, EnumDataTypes data_type)
        {
            bool inputValidation = true;
            if (systemVer < requiredVer)
            {
                string data_type_msg;
                switch (data_type)
                {
                    case EnumDataTypes.Word:
                        data_type_msg = "(W)";
                        break;
                    case EnumDataTypes.Integer:
                        data_type_msg = "(I)";
                        break;
                    case EnumDataTypes.Double:
                        data_type_msg = "(D)";
                        break;
                    case EnumDataTypes.Long:
                        data_type_msg = "(L)";
                        break;
                    case EnumDataTypes.Float:
                        data_type_msg = "(F)";
                        break;
                    default:
                        data_type_msg = "(?)";
                        break;
                }
                errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_INST_DATATYPE"), rungElement.GetMnemonicSymbol(), data_type_msg + GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0)), requiredVer);
                inputValidation = false;
            }
            return inputValidation;
        }

        /// <summary>
        /// Uses the same version test and tag mapping as CheckSystemVerInstwithOption, but the
        /// message carries only the tag, with no operand text appended.
        /// </summary>
        bool CheckSystemVerInstwithDatatype(IRungElement rungElement, ISymbolTable symbolTable, int systemVer, ref string errorMessage, int requiredVer, EnumDataTypes data_type)
        {
            bool inputValidation = true;
            if (systemVer < requiredVer)
            {
                string data_type_msg;
                switch (data_type)
                {
                    case EnumDataTypes.Word:
                        data_type_msg = "(W)";
                        break;
                    case EnumDataTypes.Integer:
                        data_type_msg = "(I)";
                        break;
                    case EnumDataTypes.Double:
                        data_type_msg = "(D)";
                        break;
                    case EnumDataTypes.Long:
                        data_type_msg = "(L)";
                        break;
                    case EnumDataTypes.Float:
                        data_type_msg = "(F)";
                        break;
                    default:
                        data_type_msg = "(?)";
                        break;
                }
                errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_INST_DATATYPE"), rungElement.GetMnemonicSymbol(), data_type_msg, requiredVer);
                inputValidation = false;
            }
            return inputValidation;
        }

		/// <summary>
		/// Plain minimum-version check for instructions whose support depends only on systemVer;
		/// the message names the mnemonic and requiredVer.
		/// </summary>
		bool CheckSystemVerInstructions(IRungElement rungElement, ISymbolTable symbolTable, int systemVer, ref string errorMessage, int requiredVer)
		{
			bool inputValidation = true;
			if (systemVer < requiredVer)
			{
				errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_INST"), rungElement.GetMnemonicSymbol(), requiredVer);
				inputValidation = false;
			}
			return inputValidation;
		}
		/// <summary>
		/// Returns a status code from conditions checked in order, so the first match wins. It
		/// returns 1 when the program's code-version byte is above FC5A_BRICK_SUPPORTED_FW_VER_CODE
		/// and 2 when read protection is pending. It returns 3 when reading is disabled with
		/// writing unlocked and ConnectedPLCVersion is both within the supported code and below the
		/// system version derived from the byte. Otherwise it returns 0.
		/// </summary>
		public override int IsFirmwareSupportedByThisWindLDR(global::CommonInterfaces.IProgramEditor programEditor)
		{
			// Byte 92 of the function area byte array holds the code version, so the array must be
			// at least 93 bytes long.
			byte codeVer = programEditor.GetPlc().GetFunctionAreaSettings().GetFunctionAreaByteArray()[92];

			if (FC5A_BRICK_SUPPORTED_FW_VER_CODE < codeVer)
				return 1; // unsupported firmware ver

			IFunctionAreaSettings functionAreaSettings = programEditor.GetPlc().GetFunctionAreaSettings();
			if (functionAreaSettings.GetReadProtectProgram() == ProtectProgramMode.eProtectProgramPending)
				return 2; //unsupported read protect

            if (functionAreaSettings.GetReadProtectProgram() == ProtectProgramMode.eProtectProgramReadDisableWriteUnlock &&
                ConnectedPLCVersion <= FC5A_BRICK_SUPPORTED_FW_VER_CODE &&
                ConnectedPLCVersion < GetSystemVersionFromCODVersionCode(codeVer))
            {
                // Only the status-3 path stores the program protect code in ProtectionPassword.
                ProtectionPassword = functionAreaSettings.GetUserProgramProtectCodeAsString();
                return 3;
            }
            return 0;
        }
        /// <summary>
        /// True only when m_PLCType is exactly eFC5A_C40RS; every other type, including the other
        /// C40 models, returns false.
        /// </summary>
        public override bool IsKeyMatrixSupported()
        {
            bool retVal = false;
            if (m_PLCType != EnumPLCTypes.eFC5A_C40RS)
            {
                retVal = false;
            }
            else
                retVal = true;
            return retVal;
        }

        /// <summary>
        /// Decodes one operand record starting at operand[index] into mnemonic text and advances
        /// npAdd by the bytes consumed. That is 4 for a normal record and 6 when the low nibble of
        /// operand[index + 1] is 0x0F, which marks a 32-bit value with two extra bytes.
        /// </summary>
        public override string GetMnemonicOperand(byte[] operand, int index, ref int npAdd, int opeCode2)
        {
            string allocationNumberString = string.Empty;

            // Bytes index+2 and index+3 form a little-endian 16-bit allocation number; for
            // example, 0x34 then 0x12 gives 0x1234, which is 4660.
            ushort allocationNumber = (ushort)((operand[index + 3] << 8) | (operand[index + 2]));
            string symbol;
            uint value = 0;
            npAdd = npAdd + 4;
            // The symbol is derived from the type byte operand[index + 1], and its first character
            // selects the formatting below.
            symbol = GetOperandSymbolCharacter(operand[index + 1]);

            switch (symbol[0])
            {
                case 'R':
                case 'C':
                case 'T':
                    {
                        // R, C and T are zero-padded to three digits; for example, T with 5 gives
                        // T005.
                        allocationNumberString = string.Format("{0}{1:d3}", symbol, allocationNumber);
                        break;
                    }
                case '\0':
                    {
                        // The upper 16 bits come from byte index+4 (bits 16 to 23) and byte
                        // index+5 (bits 24 to 31). Without the 0x0F marker, value stays 0.
                        if ((operand[index + 1] & 0x0F) == 0x0F)
                            value = (uint)((operand[index + 5] << 24) | (operand[index + 4] << 16) | allocationNumber);
                        // opeCode2 selects how the constant is printed: 0 as unsigned 16-bit, 16
                        // as signed 16-bit (0xFFFF prints -1), 32 as unsigned 32-bit, and 112 as
                        // the 32 bits reinterpreted as a float (0x3F800000 gives 1). 48 or any
                        // other code prints signed 32-bit.
                        switch (opeCode2)
                        {
                            case 0:
                                allocationNumberString = string.Format("{0}", allocationNumber);
                                break;
                            case 16:
                                allocationNumberString = string.Format("{0}", ((short)allocationNumber));
                                break;
                            case 32:
                                allocationNumberString = string.Format("{0}", value);
                                break;
                            case 48:
                            default:
                                allocationNumberString = string.Format("{0}", ((int)value));
                                break;
                            case 112:
                                allocationNumberString = (GlobalFunctions.FormatValue(BitConverter.ToSingle(BitConverter.GetBytes(value), 0)));
                                break;
                        }

                        break;
                    }
                case 'Z':
                    {
                        // Treats the last decimal digit as an octal digit; for example, 123
                        // becomes 12 * 8 + 3 = 99.
                        allocationNumber = (ushort)((allocationNumber / 10) * 8 + allocationNumber % 10);
                        // Below 2688 (7 layers of 384), the index splits into a layer numbered
                        // from 1, a 16-bit word printed as two octal-style digits, and a bit. For
                        // example, 99 gives layer 1, word 6 printed as 0 and 6, and bit 3, which
                        // is L0106.03.
                        if (allocationNumber < 2688)
                        {
                            ushort layer = (ushort)(allocationNumber / 384 + 1);
                            ushort remainder = (ushort)((allocationNumber % 384) / 16);
                            ushort remainder2 = (ushort)(allocationNumber % 16);
                            allocationNumberString = String.Format("L{0:d2}{1}{2}.{3:d2}", layer, remainder / 8, remainder % 8, remainder2);
                        }
                        else
                        {
                            // From 2688 upward, the index is rebased and split into 128-bit groups
                            // numbered from 0 under an L1 prefix. For example, 2700 becomes 12,
                            // giving group 0, word 0 and bit 12, which is L1000.12.
                            allocationNumber = (ushort)(allocationNumber - 2688);
                            ushort layer = (ushort)(allocationNumber / 128);
                            ushort remainder = (ushort)((allocationNumber % 128) / 16);
                            ushort remainder2 = (ushort)(allocationNumber % 16);
                            allocationNumberString = String.Format("L1{0:d2}{1}.{2:d2}", layer, remainder, remainder2);
                        }
                        break;
                    }
                default:
                    {
                        // Any other symbol gets a four-digit padded number; for example,
                        // allocation 42 becomes the symbol followed by 0042.
                        allocationNumberString = string.Format("{0}{1:d4}", symbol, allocationNumber);
                        break;
                    }
            }

            // The two extra bytes of a 32-bit record are counted here for every symbol, not only
            // for constants.
            if (((operand[index + 1] & 0x0F) == 0x0F))
                npAdd = npAdd + 2;
            return allocationNumberString;
        }

        #region FC5A bincode Methods
        /// <summary>
        /// Works only for IsFc4a types. It walks the mnemonics of every uncommented rung and, at
        /// the first mnemonic containing RUNA or STPA, sets bit 0x08 of codeFile1[876] and returns
        /// true. It returns false with the buffer untouched when there is no such mnemonic or the
        /// type is not FC4A.
        /// </summary>
        public override bool ChangePlcTypeCode(ILadder ladder, ref byte[] codeFile1)
        {
            if (!IsFc4a()) return false;
            List<IRung> rungs = ladder.RungList;
            int numberOfRungs = rungs.Count;
            for (int rung = 0; rung < numberOfRungs; rung++)
            {
                IRung rungElement = rungs[rung];
                if (!rungElement.IsRungCommented())
                {
                    IMnemonicList mnemList = rungElement.GetMnemonicList();
                    int mnemonicCount = mnemList.GetMnemonicCount();
                    for (int j = 0; j < mnemonicCount; j++)
                    {
                        string mnemonicString = mnemList.GetMnemonic(j).GetMnemonicString(SymbolTable);
                        // Contains is a substring match, so any mnemonic whose text includes
                        // either sequence counts.
                        if (mnemonicString.Contains("RUNA") || mnemonicString.Contains("STPA"))
                        {
                            // The OR keeps the other bits of byte 876. The array is modified in
                            // place and must be at least 877 bytes long.
                            codeFile1[876] = (byte)(codeFile1[876] | 8);
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        #endregion
    }
}
