/*
 * Turns operand-type display names, timer and counter operand strings, operand positions and
 * monitor data types into enum values or tag indices, and picks the per-controller XML file names
 * for the active PLC type. SetFBDPLCConfigurationInformation handles the FT1A values for FBD use
 * and passes every other type to SetPLCConfigurationInformation, whose default falls back to
 * OpenNet. Both write into the same static fields: the instruction set, instruction info, tag
 * range and instruction tag range file names, enumPLCTypes and currentPLC. The last call therefore
 * decides what later readers such as FBDPLCTagRangeFileName see. The Is* predicates group enum
 * values into families by nesting the brick and book checks inside the series checks.
 */
using System;

using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.Globals.Functions;

public partial class GlobalFunctions
{
    /// <summary>
    /// Compares the name against localized strings looked up by key, in a fixed order, and returns
    /// the first match. The == test is ordinal and case-sensitive, so a name that differs only in
    /// case or spacing falls through to Unused. If two keys resolved to the same text, the earlier
    /// test would win. Timer and counter contacts have no entry here; only their current and preset
    /// forms do.
    /// </summary>
    public static EnumOperandTypes GetOperandTypeFromOperandTypeName(string operandType)
    {
        // The manager instance is fetched once, but each comparison below still calls GetMLString
        // afresh. A miss therefore performs all fourteen lookups before returning.
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        if (operandType == xmlResourceManager.GetMLString("IDS_XDEV"))
            return EnumOperandTypes.InputRelay;
        if (operandType == xmlResourceManager.GetMLString("IDS_YDEV"))
            return EnumOperandTypes.OutputRelay;
        if (operandType == xmlResourceManager.GetMLString("IDS_MDEV"))
            return EnumOperandTypes.InternalRelay;
        if (operandType == xmlResourceManager.GetMLString("IDS_TIMER_CURRENT"))
            return EnumOperandTypes.TimerCurrent;
        if (operandType == xmlResourceManager.GetMLString("IDS_TIMER_PRESET"))
            return EnumOperandTypes.TimerPreset;
        if (operandType == xmlResourceManager.GetMLString("IDS_COUNTER_CURRENT"))
            return EnumOperandTypes.CounterCurrent;
        if (operandType == xmlResourceManager.GetMLString("IDS_COUNTER_PRESET"))
            return EnumOperandTypes.CounterPreset;
        if (operandType == xmlResourceManager.GetMLString("IDS_RDEV"))
            return EnumOperandTypes.ShiftRegister;
        if (operandType == xmlResourceManager.GetMLString("IDS_DDEV"))
            return EnumOperandTypes.DataRegister;
        if (operandType == xmlResourceManager.GetMLString("IDS_D_ASI_DEV"))
            return EnumOperandTypes.AsiDataRegister;
        if (operandType == xmlResourceManager.GetMLString("IDS_D_EXPANSION_DEV"))
            return EnumOperandTypes.ExtendedDataRegister;
        if (operandType == xmlResourceManager.GetMLString("IDS_D_EXTRA_DEV"))
            return EnumOperandTypes.ExtraDataRegister;
        if (operandType == xmlResourceManager.GetMLString("IDS_D_NON_RETENTIVE_DEV"))
            return EnumOperandTypes.NonRetentiveDataRegister;
        if (operandType == xmlResourceManager.GetMLString("IDS_D_SPECIAL_DEV"))
            return EnumOperandTypes.SpecialDataRegister;
        if (operandType == xmlResourceManager.GetMLString("IDS_LDEV"))
            return EnumOperandTypes.LinkRegister;

        // An unmatched name gives Unused, not Invalid as GetTimerCounterType returns. Callers
        // testing for failure must check the value this method actually uses.
        return EnumOperandTypes.Unused;
    }

    /// <summary>
    /// A timer or counter operand's kind by its prefix: T or C the contact, TC or CC the current
    /// value, TP or CP the preset. Any other operand gives Invalid.
    /// </summary>
    public static EnumOperandTypes GetTimerCounterType(string allocationNumber)
    {
        // The whole-operand classification runs first, so any string that is neither a timer nor a
        // counter stops here before its characters are examined.
        EnumOperandTypes operandType = GetOperandType(allocationNumber);
        if (operandType != EnumOperandTypes.Timer && operandType != EnumOperandTypes.Counter)
            return EnumOperandTypes.Invalid;

        // Timer and counter share the same second-letter rules and differ only in which enum
        // member is returned, so one flag selects between the pairs.
        bool isTimer = operandType == EnumOperandTypes.Timer;
        // The length guard keeps a one-character operand from indexing past the end. The blank it
        // substitutes matches neither case, so "T" falls to the default branch and returns Timer
        // itself.
        switch (allocationNumber.Length > 1 ? allocationNumber[1] : ' ')
        {
            // A second letter 'C' marks the current value, so "TC" gives TimerCurrent and "CC"
            // gives CounterCurrent.
            case 'C':
                return isTimer ? EnumOperandTypes.TimerCurrent : EnumOperandTypes.CounterCurrent;
            // A second letter 'P' marks the preset, so "TP" gives TimerPreset and "CP" gives
            // CounterPreset.
            case 'P':
                return isTimer ? EnumOperandTypes.TimerPreset : EnumOperandTypes.CounterPreset;
            // Any other second character, such as a digit in "T5", leaves the plain Timer or
            // Counter kind from GetOperandType.
            default:
                return operandType;
        }
    }

    /// <summary>
    /// Maps an operand position within an instruction of the given cursor type to the tag index it
    /// fills, with -1 meaning the operand has no tag. Only case 1174 reads totalOperandCount; every
    /// other branch ignores it. Negative operand indexes are not rejected, and several branches
    /// pass them through unchanged.
    /// </summary>
    public static int GetTagIndexFromOperandIndex(int cursorType, int operandIndex, int totalOperandCount)
    {
        switch (cursorType)
        {
            // These cursor types always answer 1 for every operand index, including 0 and
            // negatives. All of their operands therefore land on the first tag.
            case 1005:
            case 1006:
            case 1007:
            case 1008:
            case 1009:
            case 1010:
            case 1231:
                return 1;
            // These types shift by one, so operand 0 maps to tag 1 and operand 2 to tag 3. Unlike
            // the default branch, index 0 is not discarded here.
            case 1011:
            case 1012:
            case 1013:
            case 1014:
            case 1015:
            case 1016:
            case 1017:
            case 1018:
            case 1019:
            case 1020:
            case 1021:
            case 1022:
            case 1023:
            case 1024:
            case 1025:
            case 1123:
            case 1124:
            case 1125:
            case 1217:
            case 1278:
            case 1279:
            case 1280:
            case 1281:
            case 1282:
            case 1283:
            case 1284:
            case 1285:
            case 1286:
            case 1287:
            case 1288:
            case 1289:
            case 1290:
                return operandIndex + 1;
            // The zero test runs before the last-operand test, so with totalOperandCount 1 the
            // only operand returns -1, not 2.
            case 1174:
                //if Operand index is 0 then its comment and we must ignore it so we return -1.
                if (operandIndex == 0)
                    return -1;

                //ie. one operand for port no. other than port no. operands are instruction operand ( 1 or 2 ).
                if (operandIndex == (totalOperandCount - 1))
                    return 2;

                // With totalOperandCount 4, operand 0 gives -1, operand 3 gives 2, and operands 1
                // and 2 both give 1.
                return 1;
            // Only positions 1 and 2 map, each to itself. Position 0 and anything from 3 up return
            // -1.
            case 1194:
            case 1226:
                switch (operandIndex)
                {
                    case 1:
                        return 1;
                    case 2:
                        return 2;
                    default:
                        return -1;
                }
            // Only positions 2 and 3 keep their index. Positions 0, 1 and 4 upward are dropped
            // with -1.
            case 1224:
            case 1225:
            case 1299:
            case 1300:
                if (operandIndex == 2 || operandIndex == 3)
                    return operandIndex;
                return -1;
            // A fixed permutation over positions 1 to 6. Positions 1 and 2 swap, 3 and 4 move to 5
            // and 6, and 5 and 6 move to 3 and 4. Every other position returns -1.
            case 1268:
                switch (operandIndex)
                {
                    case 1:
                        return 2;
                    case 2:
                        return 1;
                    case 3:
                        return 5;
                    case 4:
                        return 6;
                    case 5:
                        return 3;
                    case 6:
                        return 4;
                    default:
                        return -1;
                }
            // Position 1 maps to tag 1, and from position 2 on the tags alternate by parity. For
            // example, 2 gives 2, 3 gives 3, 4 gives 2 and 5 gives 3.
            case 1236:
                switch (operandIndex)
                {
                    case 0:
                        return -1;
                    case 1:
                        return 1;
                    default:
                        // Only the parity matters here, so any number of trailing operands folds
                        // onto tags 2 and 3.
                        if (operandIndex % 2 == 0)
                            return 2;
                        return 3;
                }
            // Every non-zero position, negatives included, collapses onto tag 1.
            case 1221:
                if (operandIndex == 0)
                    return -1;

                return 1;
            // Behaves the same as the default branch: 0 gives -1 and every other index is returned
            // unchanged.
            case 1251:
            case 1252:
                if (operandIndex == 0)
                    return -1;
                return operandIndex;
            // Only position 2 yields a tag; all other positions return -1.
            case 1267:
                if (operandIndex == 2)
                    return 2;
                return -1;
            // Any position above 3 maps to tag 5, so 4 and 7 both give 5. Positions 0 and 1 give
            // -1, and 2 and 3 keep their value.
            case 1302:
            case 1303:
                if (operandIndex > 3)
                    return 5;
                // The parameter is overwritten rather than returned directly. That leaves one
                // return for positions 0 to 3 and any negative index.
                if (operandIndex == 0 || operandIndex == 1)
                    operandIndex = -1;
                return operandIndex;
            // Unlisted cursor types treat position 0 as having no tag and use every other position
            // as its own tag index.
            default:
                if (operandIndex == 0)
                    return -1;
                else
                    return operandIndex;
        }
    }

    /// <summary>
    /// Groups the monitor display formats by the data width they show. The decimal, hex and binary
    /// word views all give Word, and the decimal and hex double views give Double. Any format not
    /// listed, including future enum members, gives NoDataType.
    /// </summary>
    public static EnumDataTypes GetDataTypeFromMonitorDataType(EnumMonitorDataType monitorDataType)
    {
        switch (monitorDataType)
        {
            case EnumMonitorDataType.BIN1:
                return EnumDataTypes.Bit;
            case EnumMonitorDataType.DECW:
            case EnumMonitorDataType.HEXW:
            case EnumMonitorDataType.BINW:
                return EnumDataTypes.Word;
            case EnumMonitorDataType.DECI:
                return EnumDataTypes.Integer;
            case EnumMonitorDataType.DECD:
            case EnumMonitorDataType.HEXD:
                return EnumDataTypes.Double;
            case EnumMonitorDataType.DECL:
                return EnumDataTypes.Long;
            case EnumMonitorDataType.DECF:
                return EnumDataTypes.Float;
            default:
                return EnumDataTypes.NoDataType;
        }
    }

    /// <summary>
    /// Fills the shared configuration fields for FBD editing. Each FT1A value sets eight fields,
    /// including the FBD tag range file and a separate ladder instruction set file name. All other
    /// types get only the six fields that SetPLCConfigurationInformation writes.
    /// </summary>
    private static void SetFBDPLCConfigurationInformation(EnumPLCTypes plcType)
    {
        switch (plcType)
        {
            case EnumPLCTypes.FT1A_X12:
                // In FBD mode the instruction set field holds an FBD-specific file, and the
                // instruction info file differs from the one the ladder path uses for the same
                // PLC.
                plcInstructionSetFileName = "FT1AInsInfo_X12FBD.xml";
                plcInstructionInfoFileName = "FT1AInsInfo.xml";
                plcTagRangeFileName = "FT1A-X12TagRange.xml";
                // The FBD instruction tag range file is shared by all five FT1A cases, and this is
                // where FBDPLCTagRangeFileName gets its value.
                fbdPlcTagRangeFileName = "FT1AInstructionTagRangeFBD.xml";
                enumPLCTypes = EnumPLCTypes.FT1A_X12;
                currentPLC = "FT1A-12";
                // This ladder file name equals the instruction set file
                // SetPLCConfigurationInformation assigns for the same type. Code reading this
                // field gets the ladder file even while FBD is active.
                plcInstructionSetFileNameOfLadder = "FT1A-X12Ins.xml";
                plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";
                break;
            case EnumPLCTypes.FT1A_X24:
                plcInstructionSetFileName = "FT1AInsInfo_X24FBD.xml";
                plcInstructionInfoFileName = "FT1AInsInfo.xml";
                plcTagRangeFileName = "FT1A-X24TagRange.xml";
                fbdPlcTagRangeFileName = "FT1AInstructionTagRangeFBD.xml";
                enumPLCTypes = EnumPLCTypes.FT1A_X24;
                currentPLC = "FT1A-24";
                plcInstructionSetFileNameOfLadder = "FT1A-X24Ins.xml";
                plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";
                break;
            case EnumPLCTypes.FT1A_X40:
                plcInstructionSetFileName = "FT1AInsInfo_X40FBD.xml";
                plcInstructionInfoFileName = "FT1AInsInfo.xml";
                plcTagRangeFileName = "FT1A-X40TagRange.xml";
                fbdPlcTagRangeFileName = "FT1AInstructionTagRangeFBD.xml";
                enumPLCTypes = EnumPLCTypes.FT1A_X40;
                currentPLC = "FT1A-40";
                plcInstructionSetFileNameOfLadder = "FT1A-X40Ins.xml";
                plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";
                break;
            case EnumPLCTypes.FT1A_X48:
                plcInstructionSetFileName = "FT1AInsInfo_X48FBD.xml";
                plcInstructionInfoFileName = "FT1AInsInfo.xml";
                plcTagRangeFileName = "FT1A-X48TagRange.xml";
                fbdPlcTagRangeFileName = "FT1AInstructionTagRangeFBD.xml";
                enumPLCTypes = EnumPLCTypes.FT1A_X48;
                currentPLC = "FT1A-48";
                plcInstructionSetFileNameOfLadder = "FT1A-X48Ins.xml";
                plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";
                break;
            // FT1A Touch uses the same instruction tag range file as the four FT1A controllers,
            // which all share FT1AInstructionTagRange.xml.
            case EnumPLCTypes.FT1A_TOUCH:
                plcInstructionSetFileName = "FT1AInsInfo_XFT1A-TouchFBD.xml";
                plcInstructionInfoFileName = "FT1AInsInfo.xml";
                plcTagRangeFileName = "FT1A-TouchTagRange.xml";
                fbdPlcTagRangeFileName = "FT1AInstructionTagRangeFBD.xml";
                enumPLCTypes = EnumPLCTypes.FT1A_TOUCH;
                currentPLC = "FT1A Touch";
                plcInstructionSetFileNameOfLadder = "FT1A-Touch.xml";
                plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";
                break;
            default:
                // Non-FT1A types get the ladder configuration. fbdPlcTagRangeFileName and
                // plcInstructionSetFileNameOfLadder are not written on this path, so they keep
                // values from any earlier FT1A call.
                SetPLCConfigurationInformation(plcType);
                break;
        }
    }

    /// <summary>
    /// Returns whatever the most recent FT1A case of SetFBDPLCConfigurationInformation stored.
    /// Configuring a non-FT1A PLC does not change or clear it.
    /// </summary>
    public static string FBDPLCTagRangeFileName
    {
        get
        {
            return fbdPlcTagRangeFileName;
        }
    }

    /// <summary>
    /// Sets the ladder configuration: four file names plus enumPLCTypes and currentPLC. Each case
    /// writes all six fields, so no value from a previous PLC leaks into them.
    /// </summary>
    private static void SetPLCConfigurationInformation(EnumPLCTypes plcType)
    {
        switch (plcType)
        {
            // This case and the default branch assign identical values.
            case EnumPLCTypes.OpenNet:

                plcInstructionSetFileName = "OpenNetIns.xml";
                plcInstructionInfoFileName = "OpenNetInstructionInfo.xml";
                plcTagRangeFileName = "OpenNetTagRange.xml";
                plcInstructionTangRangeFileName = "OpenNetInstructionTagRange.xml";
                enumPLCTypes = EnumPLCTypes.OpenNet;
                currentPLC = "OpenNet";
                break;
            // All six FC4A entries share one instruction info file and one instruction tag range
            // file; only the instruction set and tag range files differ per model. The currentPLC
            // text is not derived from the enum name, so adding a model means setting it by hand.
            case EnumPLCTypes.FC4A_C10R2:
                plcInstructionSetFileName = "FC4A-C10R2Ins.xml";
                plcInstructionInfoFileName = "FC4A-InstructionInfo.xml";
                plcTagRangeFileName = "FC4A-C10R2TagRange.xml";
                plcInstructionTangRangeFileName = "FC4AInstructionTagRange.xml";
                enumPLCTypes = EnumPLCTypes.FC4A_C10R2;
                currentPLC = "FC4A-C10R2X";
                break;
            case EnumPLCTypes.FC4A_C16R2:
                plcInstructionSetFileName = "FC4A-C16R2Ins.xml";
                plcInstructionInfoFileName = "FC4A-InstructionInfo.xml";
                plcTagRangeFileName = "FC4A-C16R2TagRange.xml";
                plcInstructionTangRangeFileName = "FC4AInstructionTagRange.xml";
                enumPLCTypes = EnumPLCTypes.FC4A_C16R2;
                currentPLC = "FC4A-C16R2X";
                break;
            case EnumPLCTypes.FC4A_C24R2:
                plcInstructionSetFileName = "FC4A-C24R2Ins.xml";
                plcInstructionInfoFileName = "FC4A-InstructionInfo.xml";
                plcTagRangeFileName = "FC4A-C24R2TagRange.xml";
                plcInstructionTangRangeFileName = "FC4AInstructionTagRange.xml";
                enumPLCTypes = EnumPLCTypes.FC4A_C24R2;
                currentPLC = "FC4A-C24R2X";
                break;
            case EnumPLCTypes.FC4A_D20:
                plcInstructionSetFileName = "FC4A-D20Ins.xml";
                plcInstructionInfoFileName = "FC4A-InstructionInfo.xml";
                plcTagRangeFileName = "FC4A-D20TagRange.xml";
                plcInstructionTangRangeFileName = "FC4AInstructionTagRange.xml";
                enumPLCTypes = EnumPLCTypes.FC4A_D20;
                currentPLC = "FC4A-D20X3";
                break;
            case EnumPLCTypes.FC4A_D20R:
                plcInstructionSetFileName = "FC4A-D20RIns.xml";
                plcInstructionInfoFileName = "FC4A-InstructionInfo.xml";
                plcTagRangeFileName = "FC4A-D20RTagRange.xml";
                plcInstructionTangRangeFileName = "FC4AInstructionTagRange.xml";
                enumPLCTypes = EnumPLCTypes.FC4A_D20R;
                currentPLC = "FC4A-D20RX1";
                break;
            case EnumPLCTypes.FC4A_D40:
                plcInstructionSetFileName = "FC4A-D40Ins.xml";
                plcInstructionInfoFileName = "FC4A-InstructionInfo.xml";
                plcTagRangeFileName = "FC4A-D40TagRange.xml";
                plcInstructionTangRangeFileName = "FC4AInstructionTagRange.xml";
                enumPLCTypes = EnumPLCTypes.FC4A_D40;
                currentPLC = "FC4A-D40X3";
                break;
            // The three FC5A_C entries use the Brick instruction info file, matching the
            // IsFC5ABrick grouping.
            case EnumPLCTypes.FC5A_C10R2:
                plcInstructionSetFileName = "FC5A-C10R2Ins.xml";
                plcInstructionInfoFileName = "FC5A-Brick-InstructionInfo.xml";
                plcTagRangeFileName = "FC5A-C10R2TagRange.xml";
                plcInstructionTangRangeFileName = "FC5AInstructionTagRange.xml";
                enumPLCTypes = EnumPLCTypes.FC5A_C10R2;
                currentPLC = "FC5A-C10R2X";
                break;
            case EnumPLCTypes.FC5A_C16R2:
                plcInstructionSetFileName = "FC5A-C16R2Ins.xml";
                plcInstructionInfoFileName = "FC5A-Brick-InstructionInfo.xml";
                plcTagRangeFileName = "FC5A-C16R2TagRange.xml";
                plcInstructionTangRangeFileName = "FC5AInstructionTagRange.xml";
                enumPLCTypes = EnumPLCTypes.FC5A_C16R2;
                currentPLC = "FC5A-C16R2X";
                break;
            case EnumPLCTypes.FC5A_C24R2:
                plcInstructionSetFileName = "FC5A-C24R2Ins.xml";
                plcInstructionInfoFileName = "FC5A-Brick-InstructionInfo.xml";
                plcTagRangeFileName = "FC5A-C24R2TagRange.xml";
                plcInstructionTangRangeFileName = "FC5AInstructionTagRange.xml";
                enumPLCTypes = EnumPLCTypes.FC5A_C24R2;
                currentPLC = "FC5A-C24R2X";
                break;
            // The three FC5A_D entries use the Book instruction info file, matching the IsFC5ABook
            // grouping.
            case EnumPLCTypes.FC5A_D16R:

                plcInstructionSetFileName = "FC5A-D16RIns.xml";
                plcInstructionInfoFileName = "FC5A-Book-InstructionInfo.xml";
                plcTagRangeFileName = "FC5A-D16RTagRange.xml";
                plcInstructionTangRangeFileName = "FC5AInstructionTagRange.xml";
                enumPLCTypes = EnumPLCTypes.FC5A_D16R;
                currentPLC = "FC5A-D16RX1";
                break;
            case EnumPLCTypes.FC5A_D32:
                plcInstructionSetFileName = "FC5A-D32Ins.xml";
                plcInstructionInfoFileName = "FC5A-Book-InstructionInfo.xml";
                plcTagRangeFileName = "FC5A-D32TagRange.xml";
                plcInstructionTangRangeFileName = "FC5AInstructionTagRange.xml";
                enumPLCTypes = EnumPLCTypes.FC5A_D32;
                currentPLC = "FC5A-D32X3";
                break;
            case EnumPLCTypes.FC5A_D12:
                plcInstructionSetFileName = "FC5A-D12Ins.xml";
                plcInstructionInfoFileName = "FC5A-Book-InstructionInfo.xml";
                plcTagRangeFileName = "FC5A-D12TagRange.xml";
                plcInstructionTangRangeFileName = "FC5AInstructionTagRange.xml";
                enumPLCTypes = EnumPLCTypes.FC5A_D12;
                currentPLC = "FC5A-D12X1E";
                break;

            // The FT1A ladder setup uses the same instruction set and tag range files as the FBD
            // path for each model, but a different instruction info file.
            case EnumPLCTypes.FT1A_X12:
                plcInstructionSetFileName = "FT1A-X12Ins.xml";
                plcInstructionInfoFileName = "FT1A-InstructionInfo.xml";
                plcTagRangeFileName = "FT1A-X12TagRange.xml";
                plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";
                enumPLCTypes = EnumPLCTypes.FT1A_X12;
                currentPLC = "FT1A-12";
                break;
            case EnumPLCTypes.FT1A_X24:
                plcInstructionSetFileName = "FT1A-X24Ins.xml";
                plcInstructionInfoFileName = "FT1A-InstructionInfo.xml";
                plcTagRangeFileName = "FT1A-X24TagRange.xml";
                plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";
                enumPLCTypes = EnumPLCTypes.FT1A_X24;
                currentPLC = "FT1A-24";
                break;
            case EnumPLCTypes.FT1A_X40:
                plcInstructionSetFileName = "FT1A-X40Ins.xml";
                plcInstructionInfoFileName = "FT1A-InstructionInfo.xml";
                plcTagRangeFileName = "FT1A-X40TagRange.xml";
                plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";
                enumPLCTypes = EnumPLCTypes.FT1A_X40;
                currentPLC = "FT1A-40";
                break;
            case EnumPLCTypes.FT1A_X48:
                plcInstructionSetFileName = "FT1A-X48Ins.xml";
                plcInstructionInfoFileName = "FT1A-InstructionInfo.xml";
                plcTagRangeFileName = "FT1A-X48TagRange.xml";
                plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";
                enumPLCTypes = EnumPLCTypes.FT1A_X48;
                currentPLC = "FT1A-48";
                break;
            case EnumPLCTypes.FT1A_TOUCH:
                plcInstructionSetFileName = "FT1A-Touch.xml";
                plcInstructionInfoFileName = "FT1A-InstructionInfo.xml";
                plcTagRangeFileName = "FT1A-TouchTagRange.xml";
                plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";
                enumPLCTypes = EnumPLCTypes.FT1A_TOUCH;
                currentPLC = "FT1A Touch";

                break;

            // The FC6A entries share the Brick instruction info file, and IsFC6ABrick covers all
            // three of them.
            case EnumPLCTypes.FC6A_C16:
                plcInstructionSetFileName = "FC6A-C16Ins.xml";
                plcInstructionInfoFileName = "FC6A-Brick-InstructionInfo.xml";
                plcTagRangeFileName = "FC6A-C16TagRange.xml";
                plcInstructionTangRangeFileName = "FC6AInstructionTagRange.xml";
                enumPLCTypes = EnumPLCTypes.FC6A_C16;
                currentPLC = "FC6A-C16";
                break;
            case EnumPLCTypes.FC6A_C24:
                plcInstructionSetFileName = "FC6A-C24Ins.xml";
                plcInstructionInfoFileName = "FC6A-Brick-InstructionInfo.xml";
                plcTagRangeFileName = "FC6A-C24TagRange.xml";
                plcInstructionTangRangeFileName = "FC6AInstructionTagRange.xml";
                enumPLCTypes = EnumPLCTypes.FC6A_C24;
                currentPLC = "FC6A-C24";
                break;
            case EnumPLCTypes.FC6A_C40:
                plcInstructionSetFileName = "FC6A-C40Ins.xml";
                plcInstructionInfoFileName = "FC6A-Brick-InstructionInfo.xml";
                plcTagRangeFileName = "FC6A-C40TagRange.xml";
                plcInstructionTangRangeFileName = "FC6AInstructionTagRange.xml";
                enumPLCTypes = EnumPLCTypes.FC6A_C40;
                currentPLC = "FC6A-C40";
                break;
            // An unrecognized type is configured as OpenNet, and enumPLCTypes is set to OpenNet
            // rather than the value passed in. Reading enumPLCTypes back after this call can
            // therefore give a different type.
            default:
                plcInstructionSetFileName = "OpenNetIns.xml";
                plcInstructionInfoFileName = "OpenNetInstructionInfo.xml";
                plcTagRangeFileName = "OpenNetTagRange.xml";
                plcInstructionTangRangeFileName = "OpenNetInstructionTagRange.xml";
                enumPLCTypes = EnumPLCTypes.OpenNet;
                currentPLC = "OpenNet";
                break;
        }
    }

    /// <summary>
    /// A lookup that changes no state and returns the same tag range file name
    /// SetPLCConfigurationInformation would store for each listed type. It lets callers query
    /// another PLC's file without reconfiguring.
    /// </summary>
    public static string GetTagRangeFileNameForPLC(EnumPLCTypes plcType)
    {
        // The empty starting value is overwritten on every path, including the default, so it is
        // never returned.
        string tagRangeFileName = string.Empty;

        switch (plcType)
        {
            case EnumPLCTypes.OpenNet:
                tagRangeFileName = "OpenNetTagRange.xml";
                break;
            case EnumPLCTypes.FC4A_C10R2:
                tagRangeFileName = "FC4A-C10R2TagRange.xml";
                break;
            case EnumPLCTypes.FC4A_C16R2:
                tagRangeFileName = "FC4A-C16R2TagRange.xml";
                break;
            case EnumPLCTypes.FC4A_C24R2:
                tagRangeFileName = "FC4A-C24R2TagRange.xml";
                break;
            case EnumPLCTypes.FC4A_D20:
                tagRangeFileName = "FC4A-D20TagRange.xml";
                break;
            case EnumPLCTypes.FC4A_D20R:
                tagRangeFileName = "FC4A-D20RTagRange.xml";
                break;
            case EnumPLCTypes.FC4A_D40:
                tagRangeFileName = "FC4A-D40TagRange.xml";
                break;
            case EnumPLCTypes.FC5A_C10R2:
                tagRangeFileName = "FC5A-C10R2TagRange.xml";
                break;
            case EnumPLCTypes.FC5A_C16R2:
                tagRangeFileName = "FC5A-C16R2TagRange.xml";
                break;
            case EnumPLCTypes.FC5A_C24R2:
                tagRangeFileName = "FC5A-C24R2TagRange.xml";
                break;
            case EnumPLCTypes.FC5A_D16R:
                tagRangeFileName = "FC5A-D16RTagRange.xml";
                break;
            case EnumPLCTypes.FC5A_D32:
                tagRangeFileName = "FC5A-D32TagRange.xml";
                break;

            case EnumPLCTypes.FC5A_D12:
                tagRangeFileName = "FC5A-D12TagRange.xml";
                break;

            case EnumPLCTypes.FT1A_X12:
                tagRangeFileName = "FT1A-X12TagRange.xml";
                break;
            case EnumPLCTypes.FT1A_X24:
                tagRangeFileName = "FT1A-X24TagRange.xml";
                break;
            case EnumPLCTypes.FT1A_X40:
                tagRangeFileName = "FT1A-X40TagRange.xml";
                break;
            case EnumPLCTypes.FT1A_X48:
                tagRangeFileName = "FT1A-X48TagRange.xml";
                break;
            case EnumPLCTypes.FT1A_TOUCH:
                tagRangeFileName = "FT1A-TouchTagRange.xml";
                break;

            case EnumPLCTypes.FC6A_C16:
                tagRangeFileName = "FC6A-C16TagRange.xml";
                break;
            case EnumPLCTypes.FC6A_C24:
                tagRangeFileName = "FC6A-C24TagRange.xml";
                break;
            case EnumPLCTypes.FC6A_C40:
                tagRangeFileName = "FC6A-C40TagRange.xml";
                break;
            default:
                // Unlike SetPLCConfigurationInformation, the fallback is the PLCTagRangeFileName
                // property, not the OpenNet file.
                tagRangeFileName = PLCTagRangeFileName;
                break;
        }

        return tagRangeFileName;
    }

    /// <summary>
    /// The predicates below each test a fixed set of enum members. A new model is recognized only
    /// after it is added to the matching set, and the wider family checks pick it up through their
    /// calls.
    /// </summary>
    public static bool IsFC4ABrick(EnumPLCTypes plcType)
    {
        if (plcType == EnumPLCTypes.FC4A_C10R2 || plcType == EnumPLCTypes.FC4A_C16R2 || plcType == EnumPLCTypes.FC4A_C24R2)
            return true;

        return false;
    }

    public static bool IsFC4ABook(EnumPLCTypes plcType)
    {
        if (plcType == EnumPLCTypes.FC4A_D20 || plcType == EnumPLCTypes.FC4A_D20R || plcType == EnumPLCTypes.FC4A_D40)
            return true;

        return false;
    }

    public static bool IsFC5ABrick(EnumPLCTypes plcType)
    {
        return plcType == EnumPLCTypes.FC5A_C10R2 || plcType == EnumPLCTypes.FC5A_C16R2 || plcType == EnumPLCTypes.FC5A_C24R2;
    }

    public static bool IsFC5ABook(EnumPLCTypes plcType)
    {
        return plcType == EnumPLCTypes.FC5A_D16R || plcType == EnumPLCTypes.FC5A_D32 || plcType == EnumPLCTypes.FC5A_D12;
    }

    /// <summary>
    /// True for any of the six FC4A members, by combining the brick and book checks.
    /// </summary>
    public static bool IsFC4A(EnumPLCTypes plcType)
    {
        if (IsFC4ABrick(plcType) || IsFC4ABook(plcType))
            return true;

        return false;
    }

    /// <summary>
    /// True for any of the six FC5A members, by combining the brick and book checks.
    /// </summary>
    public static bool IsFC5A(EnumPLCTypes plcType)
    {
        if (IsFC5ABrick(plcType) || IsFC5ABook(plcType))
            return true;

        return false;
    }

    /// <summary>
    /// Covers only the FC4A and FC5A families; FC6A, FT1A and OpenNet values return false.
    /// </summary>
    public static bool IsMicroSmart(EnumPLCTypes plcType)
    {
        if (IsFC4A(plcType) || IsFC5A(plcType))
            return true;

        return false;
    }

    public static bool IsOpenNet(EnumPLCTypes plcType)
    {
        if (plcType == EnumPLCTypes.OpenNet)
            return true;

        return false;
    }

    /// <summary>
    /// True for the four controller members and the touch member together.
    /// </summary>
    public static bool IsFT1A(EnumPLCTypes plcType)
    {
        if (IsFT1AController(plcType) || IsFT1ADisplay(plcType))
            return true;

        return false;
    }

    public static bool IsFT1AController(EnumPLCTypes plcType)
    {
        if (plcType == EnumPLCTypes.FT1A_X12 || plcType == EnumPLCTypes.FT1A_X24 || plcType == EnumPLCTypes.FT1A_X40 || plcType == EnumPLCTypes.FT1A_X48)
            return true;

        return false;
    }

    public static bool IsFT1ADisplay(EnumPLCTypes plcType)
    {
        if (plcType == EnumPLCTypes.FT1A_TOUCH)
            return true;

        return false;
    }

    /// <summary>
    /// Currently defers entirely to IsFC6ABrick, so the family test and the brick test give the
    /// same answer.
    /// </summary>
    public static bool IsFC6A(EnumPLCTypes plcType)
    {
        if (IsFC6ABrick(plcType))
            return true;

        return false;
    }

    public static bool IsFC6ABrick(EnumPLCTypes plcType)
    {
        return plcType == EnumPLCTypes.FC6A_C16 || plcType == EnumPLCTypes.FC6A_C24 || plcType == EnumPLCTypes.FC6A_C40;
    }
}
