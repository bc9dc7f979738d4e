/*
 * Holds one operand as text for online monitoring and keeps its parsed parts (operand type,
 * allocation number and bit number) next to it. Callers can step the operand up or down, turn a
 * constant operand into a raw 16- or 32-bit value, and check whether a run of words or bits
 * starting at it stays inside one area. IncrementOperand and DecrementOperand rebuild the text and
 * then re-derive the numbers from it. IncrementWordAdress and IncrementBitAddress go the other way
 * and rebuild the text from the numbers. isTalviniaOctalFormat is cached from the operand type and
 * refreshed only when the OperandType property is set. The range checks work on a second
 * MonitorOperand parsed from the same text, advance it by the offset, and compare the area
 * classification of both ends through GetOperandTypeDetail.
 */
using System;
using System.Globalization;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;

namespace WindLDR.DataClasses.Online
{
    public class MonitorOperand : IMonitorOperand
    {
        #region Variables

        /// <summary>
        /// Area of the operand as reported by GetOperandType; nearly every branch below switches on
        /// it. Assign it through OperandType so the cached octal flag follows.
        /// </summary>
        private EnumOperandTypes m_eOperandType;

        /// <summary>
        /// Zero when built with the one-argument constructor, otherwise the value passed in; this
        /// class only exposes it through MonitorType.
        /// </summary>
        private int monitorType;

        /// <summary>
        /// Numeric address from GetAllocationNumberValue; zero for REAL_CONSTANT and Error
        /// operands.
        /// </summary>
        private int m_iAllocationNumber;

        /// <summary>
        /// Value of the digits after the first '.', or 0 when the text has no bit part or could not
        /// be parsed.
        /// </summary>
        private int m_iBitNumber;

        /// <summary>
        /// Operand text exactly as given or as last rebuilt; it is kept even when parsing in the
        /// constructor fails.
        /// </summary>
        private string m_sOperand;

        /// <summary>
        /// Holds whatever callers last stored; no method in this class reads or writes it apart
        /// from the property.
        /// </summary>
        private uint m_iOperandCurrentValue;

        /// <summary>
        /// Cached result of ShouldBeInTalviniaOctalFormat for m_eOperandType; it selects
        /// octal-style arithmetic in the general branch of IncrementOperand and DecrementOperand.
        /// </summary>
        private bool isTalviniaOctalFormat;

        /// <summary>
        /// Text carried for callers only; no method here uses it.
        /// </summary>
        private string deviceComment;

        #endregion

        #region Constructor

        public MonitorOperand(string operandName)
        {
            // Any exception in the parse is swallowed, and fields assigned before it keep their
            // values. For example, with a non-numeric bit part Int32.Parse throws after the
            // allocation number is set, so the bit number stays 0. If GetOperandType itself
            // throws, the type keeps the enum's default value.
            try
            {
                m_eOperandType = GlobalFunctions.GetOperandType(operandName);
                // Constants and error operands carry no address, so only the allocation number is
                // zeroed and the bit number is left at its default 0.
                if (m_eOperandType == EnumOperandTypes.REAL_CONSTANT
                    || m_eOperandType == EnumOperandTypes.Error)
                {
                    m_iAllocationNumber = 0;
                }
                else if (operandName.IndexOf('.') < 0)
                {
                    m_iAllocationNumber = GlobalFunctions.GetAllocationNumberValue(operandName);
                    m_iBitNumber = 0;
                }
                else
                {
                    m_iAllocationNumber = GlobalFunctions.GetAllocationNumberValue(operandName);
                    // The bit number is everything after the first '.', parsed as decimal, so a
                    // text ending in ".12" gives 12.
                    m_iBitNumber = Int32.Parse(operandName.Substring(operandName.IndexOf('.') + 1));
                }
            }
            catch { }
            // Stored outside the try so the text survives a failed parse.
            m_sOperand = operandName;
            monitorType = 0;
            // Computed after the try from whatever type was determined, so the flag always matches
            // m_eOperandType at construction.
            isTalviniaOctalFormat = GlobalFunctions.ShouldBeInTalviniaOctalFormat(m_eOperandType);
        }

        //Constructor for online monitor
        public MonitorOperand(string operandName, int monitorType)
        {
            // Same parse as the one-argument constructor; the only difference is that monitorType
            // comes from the caller. A change to the parsing has to be made in both constructors.
            try
            {
                m_eOperandType = GlobalFunctions.GetOperandType(operandName);
                if (m_eOperandType == EnumOperandTypes.REAL_CONSTANT
                    || m_eOperandType == EnumOperandTypes.Error)
                {
                    m_iAllocationNumber = 0;
                }
                else if (operandName.IndexOf('.') < 0)
                {
                    m_iAllocationNumber = GlobalFunctions.GetAllocationNumberValue(operandName);
                    m_iBitNumber = 0;
                }
                else
                {
                    m_iAllocationNumber = GlobalFunctions.GetAllocationNumberValue(operandName);
                    m_iBitNumber = Int32.Parse(operandName.Substring(operandName.IndexOf('.') + 1));
                }
            }
            catch { }
            m_sOperand = operandName;
            this.monitorType = monitorType;
            isTalviniaOctalFormat = GlobalFunctions.ShouldBeInTalviniaOctalFormat(m_eOperandType);
        }

        #endregion

        #region Methods

        #region Properties

        public EnumOperandTypes OperandType
        {
            get => m_eOperandType;

            // The setter recomputes the octal flag, so IncrementOperand and DecrementOperand pick
            // arithmetic that matches the new type. Writing m_eOperandType directly would leave
            // the flag stale.
            set
            {
                m_eOperandType = value;
                isTalviniaOctalFormat = GlobalFunctions.ShouldBeInTalviniaOctalFormat(m_eOperandType);
            }
        }

        public int MonitorType { get => monitorType; set => monitorType = value; }

        /// <summary>
        /// A plain store: OperandString is not rebuilt, so text and number can disagree until a
        /// method such as IncrementWordAdress rewrites the text.
        /// </summary>
        public int AllocationNumber { get => m_iAllocationNumber; set => m_iAllocationNumber = value; }

        public int BitNumber { get => m_iBitNumber; set => m_iBitNumber = value; }

        /// <summary>
        /// Setting the text does not reparse it; AllocationNumber, BitNumber and OperandType keep
        /// their previous values.
        /// </summary>
        public string OperandString { get => m_sOperand; set => m_sOperand = value; }

        public uint OperandCurrentValue { get => m_iOperandCurrentValue; set => m_iOperandCurrentValue = value; }

        public string DeviceComment { get => deviceComment; set => deviceComment = value; }

        #endregion

        /// <summary>
        /// Maps the timer or counter kind to one of two variants, chosen by whether tc_type is
        /// CNT_TYPE. T_TIMER, MONITOR_CNT1 and MONITOR_CNT10 give MONITOR_CNT10 for CNT_TYPE and
        /// MONITOR_CNT1 otherwise. CNT, MONITOR_CNT100 and MONITOR_CNT100_LONG give
        /// MONITOR_CNT100_LONG or MONITOR_CNT100.
        /// </summary>
        public EnumOperandTypes GetTimCntType(EnumOperandTypes tc_type)
        {
            if(tc_type == EnumOperandTypes.CNT_TYPE)
            {
                switch(m_eOperandType)
                {
                    case EnumOperandTypes.T_TIMER:
                    case EnumOperandTypes.MONITOR_CNT1:
                    case EnumOperandTypes.MONITOR_CNT10:
                        return EnumOperandTypes.MONITOR_CNT10;
                    case EnumOperandTypes.CNT:
                    case EnumOperandTypes.MONITOR_CNT100:
                    case EnumOperandTypes.MONITOR_CNT100_LONG:
                        return EnumOperandTypes.MONITOR_CNT100_LONG;
                    default:
                        break;
                }
            }
            else
            {
                switch(m_eOperandType)
                {
                    case EnumOperandTypes.T_TIMER:
                    case EnumOperandTypes.MONITOR_CNT1:
                    case EnumOperandTypes.MONITOR_CNT10:
                        return EnumOperandTypes.MONITOR_CNT1;
                    case EnumOperandTypes.CNT:
                    case EnumOperandTypes.MONITOR_CNT100:
                    case EnumOperandTypes.MONITOR_CNT100_LONG:
                        return EnumOperandTypes.MONITOR_CNT100;
                    default:
                        break;
                }
            }
            // Any other operand type is returned unchanged, whatever tc_type is.
            return m_eOperandType;
        }

        public ushort Get16bitBinaryConstantData(EnumDataTypes a_eDataType)
        {
            ushort n16bitValue;
            // Requires a non-empty operand, because indexing [0] throws on an empty string. A '$'
            // prefix means hex: "$1A2B" gives 0x1A2B = 6699. When TryParse fails its out value is
            // 0, so bad hex returns 0.
            if (m_sOperand[0].Equals('$'))
            {
                UInt16.TryParse(m_sOperand.Substring(1), NumberStyles.HexNumber, null, out n16bitValue);
                return n16bitValue;
            }

            // Every data type except Float lands in this group. A REAL_CONSTANT is converted with
            // Convert.ToInt32 and cut to its low 16 bits, so "-1" gives 65535. Text that
            // Convert.ToInt32 rejects, such as "1.5", is caught and gives 0. A non-constant
            // returns its allocation number truncated to 16 bits.
            switch (a_eDataType)
            {
                case EnumDataTypes.Word:
                case EnumDataTypes.Integer:
                case EnumDataTypes.Double:
                case EnumDataTypes.Long:
                default:
                    if (GlobalFunctions.GetOperandType(m_sOperand) == EnumOperandTypes.REAL_CONSTANT)
                    {
                        try
                        {
                            n16bitValue = (ushort)Convert.ToInt32(m_sOperand);
                        }
                        catch
                        {
                            n16bitValue = 0;
                        }
                    }
                    else n16bitValue = (ushort)m_iAllocationNumber;
                    break;
                case EnumDataTypes.Float:
                    // There is no 16-bit form of a float, so Float always yields 0 here.
                    n16bitValue = 0;
                    break;
            }
            return n16bitValue;
        }

        public uint Get32bitBinaryConstantData(EnumDataTypes dataType)
        {
            uint n32bitValue;

            // Same '$' hex rule as the 16-bit form, parsed into 32 bits; failed hex gives 0.
            if (m_sOperand[0].Equals('$'))
            {
                UInt32.TryParse(m_sOperand.Substring(1), NumberStyles.HexNumber, null, out n32bitValue);
                return n32bitValue;
            }

            switch (dataType)
            {
                case EnumDataTypes.Word:
                case EnumDataTypes.Double:
                default:
                    // Word, Double and unlisted types use Convert.ToUInt32. Negative constant text
                    // therefore throws here, and nothing catches it.
                    if (GlobalFunctions.GetOperandType(m_sOperand) == EnumOperandTypes.REAL_CONSTANT)
                        n32bitValue = Convert.ToUInt32(m_sOperand);
                    else
                        n32bitValue = (uint)m_iAllocationNumber;
                    break;

                case EnumDataTypes.Integer:
                case EnumDataTypes.Long:
                    // Integer and Long parse as signed and then reinterpret the bits, so "-1"
                    // gives 0xFFFFFFFF = 4294967295.
                    if (GlobalFunctions.GetOperandType(m_sOperand) == EnumOperandTypes.REAL_CONSTANT)
                        n32bitValue = (uint)Convert.ToInt32(m_sOperand);
                    else
                        n32bitValue = (uint)m_iAllocationNumber;
                    break;

                case EnumDataTypes.Float:
                    if (GlobalFunctions.GetOperandType(m_sOperand) == EnumOperandTypes.REAL_CONSTANT)
                    {
                        // Parsed with the current culture's decimal separator; a parse failure
                        // here is outside the try and propagates to the caller.
                        float fValue = Single.Parse(m_sOperand, NumberStyles.Float, NumberFormatInfo.CurrentInfo);
                        try
                        {
                            // Reinterprets the IEEE single bits as an unsigned integer, so "1.5"
                            // gives 0x3FC00000.
                            n32bitValue = BitConverter.ToUInt32(BitConverter.GetBytes(fValue), 0);

                        }
                        catch
                        {
                            n32bitValue = 0;
                        }
                    }
                    else
                    {
                        n32bitValue = (uint)m_iAllocationNumber;
                    }
                    break;
            }

            return n32bitValue;
        }

        /// <summary>
        /// Steps the operand text by incrementValue and rebuilds it in the format of its area. For
        /// non-constants it then re-derives the allocation and bit numbers from the new text. An
        /// empty operand, or a non-constant shorter than two characters, is left unchanged.
        /// </summary>
        public void IncrementOperand(uint incrementValue)
        {
            string newOperand = string.Empty;
            TagValidator tagValidator = TagValidator.Instance;

            if (m_sOperand.Length < 1)
                return;

            long nonBitData;
            if (OperandType == EnumOperandTypes.REAL_CONSTANT)
            {
                // Hex constants keep their '$' and are written with at least four upper-case hex
                // digits: "$00FF" + 1 gives "$0100".
                if (m_sOperand.StartsWith("$"))
                {
                    nonBitData = GlobalFunctions.HexToInt(m_sOperand.Substring(1)) + incrementValue;
                    newOperand = String.Format("{0:c}{1:X4}", m_sOperand[0], nonBitData);
                }
                else if (GlobalFunctions.IsWholeNumber(m_sOperand))
                {
                    // int plus uint is evaluated as long, so the sum cannot wrap: "12" + 3 gives
                    // "15".
                    newOperand = String.Format("{0:d}", Int32.Parse(m_sOperand) + incrementValue);
                }
                else
                {
                    newOperand = GlobalFunctions.FormatValue(Single.Parse(m_sOperand, NumberFormatInfo.CurrentInfo) + incrementValue);
                }
                // In the constant branch only the text changes; AllocationNumber and BitNumber
                // keep their previous values.
                m_sOperand = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(newOperand);
            }
            else
            {
                if (m_sOperand.Length < 2)
                    return;

                if (OperandType == EnumOperandTypes.LINK_Y_REGISTER)
                {
                    if (m_sOperand.IndexOf('.') == -1)
                    {
                        // The word is stepped first and the sum is then passed through
                        // TalviniaOctalToInteger, so the step is applied before the octal
                        // conversion, not after it.
                        nonBitData = (int)(GlobalFunctions.TalviniaOctalToInteger((uint)GlobalFunctions.GetAllocationNumberValue(m_sOperand) + incrementValue));
                        // The converted word is written with X4 formatting after the first
                        // character of the original text.
                        newOperand = String.Format("{0:c}{1:X4}", m_sOperand[0], nonBitData);
                    }
                    else
                    {
                        // With a bit part, the address becomes one linear bit index, word * 16 +
                        // bit + step, which is then split again. Word 12, bit 15 stepped by 1
                        // gives 208, which is word 13, bit 0, written as prefix + "0013.00".
                        uint BitAddr = Convert.ToUInt32(Convert.ToString(m_iAllocationNumber)) * 16 + (uint)m_iBitNumber + incrementValue;
                        if (BitAddr < 0)
                        {
                            BitAddr = 0;
                        }
                        // The word is written as at least four decimal digits and the bit as two.
                        newOperand = String.Format("{0:c}{1:d4}.{2:d2}", m_sOperand[0], BitAddr / 16, BitAddr % 16);
                    }
                }
                else if (OperandType == EnumOperandTypes.WR_REGISTER)
                {
                    // The word form has the same shape as the LINK_Y_REGISTER branch without the
                    // octal conversion: allocation number plus step, written with X4.
                    if (m_sOperand.IndexOf('.') == -1)
                    {
                        nonBitData = GlobalFunctions.GetAllocationNumberValue(m_sOperand) + incrementValue;
                        newOperand = String.Format("{0:c}{1:X4}", m_sOperand[0], nonBitData);
                    }
                    else
                    {
                        uint bitAddr = Convert.ToUInt32(Convert.ToString(m_iAllocationNumber)) * 16 + (uint)m_iBitNumber + incrementValue;
                        if (bitAddr < 0)
                        {
                            bitAddr = 0;
                        }
                        newOperand = String.Format("{0:c}{1:d4}.{2:d2}", m_sOperand[0], bitAddr / 16, bitAddr % 16);
                    }
                }
                else
                {
                    // nIndex is where the numeric digits start in the text and sOperand is the
                    // prefix that is copied back. Timer and counter kinds reported by
                    // GetTimerCounterType use a two-character prefix.
                    int nIndex = 1;
                    string sOperand = string.Empty;
                    EnumOperandTypes operandType = GlobalFunctions.GetTimerCounterType(m_sOperand);
                    if (operandType == EnumOperandTypes.MONITOR_CNT1
                        || operandType == EnumOperandTypes.MONITOR_CNT10
                        || operandType == EnumOperandTypes.MONITOR_CNT100
                        || operandType == EnumOperandTypes.MONITOR_CNT100_LONG)
                    {
                        nIndex = 2;
                        sOperand = m_sOperand.Substring(0, 2);
                    }
                    else
                    {
                        sOperand = m_sOperand.Substring(0, 1);
                    }

                    // A '#' operand also skips two characters, but its prefix is rebuilt from the
                    // first two characters of the text instead of sOperand.
                    if (m_sOperand[0].Equals('#'))
                    {
                        nIndex = 2;
                    }

                    // The octal path starts from m_iAllocationNumber rather than the text: it
                    // converts to a plain integer, adds the step and converts back. The other path
                    // parses the digits after the prefix.
                    if (isTalviniaOctalFormat)
                    {
                        nonBitData = GlobalFunctions.IntegerToTalviniaOctal(
                            GlobalFunctions.TalviniaOctalToInteger((uint)m_iAllocationNumber) + incrementValue);
                    }
                    else
                    {
                        nonBitData = Int32.Parse(m_sOperand.Substring(nIndex)) + incrementValue;
                    }

                    if (nonBitData < 0)
                    {
                        nonBitData = 0;
                    }

                    // '#' operands keep both leading characters and at least four digits.
                    if (m_sOperand.StartsWith("#"))
                    {
                        newOperand = String.Format("{0:c}{1:c}{2:d4}", m_sOperand[0], m_sOperand[1], nonBitData);
                    }
                    else
                    {
                        operandType = m_eOperandType;
                        // T_TIMER, CNT and R_INTERNAL_RELAY are padded to three digits and every
                        // other area to four. d3 and d4 are minimum widths, so "D0099" + 1 gives
                        // "D0100", and a value of 1000 still prints all four digits with d3.
                        if (operandType == EnumOperandTypes.T_TIMER || operandType == EnumOperandTypes.CNT
                            || operandType == EnumOperandTypes.R_INTERNAL_RELAY)
                        {
                            newOperand = String.Format("{0}{1:d3}", sOperand, nonBitData);
                        }
                        else
                        {
                            newOperand = String.Format("{0}{1:d4}", sOperand, nonBitData);
                        }
                    }
                }

                // The numbers are re-derived from the rebuilt text so all three fields agree
                // again. The bit part uses Convert.ToInt32, which throws on non-numeric text, and
                // nothing catches it here.
                m_sOperand = newOperand;
                if (m_sOperand.IndexOf('.') < 0)
                {
                    m_iAllocationNumber = GlobalFunctions.GetAllocationNumberValue(m_sOperand);
                    m_iBitNumber = 0;
                }
                else
                {
                    m_iAllocationNumber = GlobalFunctions.GetAllocationNumberValue(m_sOperand);
                    m_iBitNumber = Convert.ToInt32(m_sOperand.Substring(m_sOperand.IndexOf('.') + 1));
                }
            }
        }

        /// <summary>
        /// Mirror of IncrementOperand with subtraction, and with the same early returns for empty
        /// and too-short operands. The octal handling differs in both the bit form of
        /// LINK_Y_REGISTER and the general branch, as noted below.
        /// </summary>
        public void DecrementOperand(uint decrementValue)
        {
            string newOperand = string.Empty;
            TagValidator tagValidator = TagValidator.Instance;

            if (m_sOperand.Length < 1)
                return;

            if (OperandType == EnumOperandTypes.REAL_CONSTANT)
            {
                if (m_sOperand.ToCharArray()[0].Equals('$'))
                {
                    newOperand = String.Format("{0:c}{1:X4}", m_sOperand[0], GlobalFunctions.HexToInt(m_sOperand.Substring(1)) - decrementValue);
                }
                else if (GlobalFunctions.IsWholeNumber(m_sOperand))
                {
                    // The int minus uint difference is a long, so "0" - 1 gives "-1" rather than
                    // wrapping.
                    newOperand = String.Format("{0:d}", Int32.Parse(m_sOperand) - decrementValue);
                }
                else
                {
                    newOperand = GlobalFunctions.FormatValue(Single.Parse(m_sOperand, NumberFormatInfo.CurrentInfo) - decrementValue);
                }

                // As in the increment path, only the text is updated for constants.
                m_sOperand = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(newOperand);
            }
            else
            {
                if (m_sOperand.Length < 2)
                    return;

                long nonBitData;
                if (OperandType == EnumOperandTypes.LINK_Y_REGISTER)
                {
                    if (m_sOperand.IndexOf('.') == -1)
                    {
                        // As in IncrementOperand, the step is applied to the raw allocation number
                        // before TalviniaOctalToInteger converts it.
                        nonBitData = (int)(GlobalFunctions.TalviniaOctalToInteger((uint)GlobalFunctions.GetAllocationNumberValue(m_sOperand) - decrementValue));
                        newOperand = String.Format("{0:c}{1:X4}", m_sOperand[0], nonBitData);
                    }
                    else
                    {
                        // Unlike the increment path, the word part is converted with
                        // TalviniaOctalToInteger before being scaled by 16, and converted back
                        // with IntegerToTalviniaOctal when the string is rebuilt.
                        uint bitAddr = GlobalFunctions.TalviniaOctalToInteger(Convert.ToUInt32(Convert.ToString(m_iAllocationNumber))) * 16 + (uint)m_iBitNumber - decrementValue;
                        if (bitAddr < 0)
                        {
                            bitAddr = 0;
                        }

                        // The word part goes back through IntegerToTalviniaOctal before it is
                        // formatted with d4, and the bit part is the remainder after division by
                        // 16.
                        newOperand = String.Format("{0:c}{1:d4}.{2:d2}", m_sOperand[0]
                            , GlobalFunctions.IntegerToTalviniaOctal(bitAddr / 16), bitAddr % 16);
                    }
                }
                else if (OperandType == EnumOperandTypes.WR_REGISTER)
                {
                    if (m_sOperand.IndexOf('.') == -1)
                    {
                        // Same shape as the increment path: allocation number minus step, written
                        // with X4 after the first character.
                        nonBitData = GlobalFunctions.GetAllocationNumberValue(m_sOperand) - decrementValue;
                        newOperand = String.Format("{0:c}{1:X4}", m_sOperand[0], nonBitData);
                    }
                    else
                    {
                        uint bitAddr = Convert.ToUInt32(Convert.ToString(m_iAllocationNumber)) * 16 + (uint)m_iBitNumber - decrementValue;
                        if (bitAddr < 0)
                        {
                            bitAddr = 0;
                        }
                        newOperand = String.Format("{0:c}{1:d4}.{2:d2}", m_sOperand[0], bitAddr / 16, bitAddr % 16);
                    }
                }
                else
                {
                    int nIndex = 1;
                    String sOperand = string.Empty;
                    // The prefix rules match IncrementOperand: timer and counter kinds reported by
                    // GetTimerCounterType keep two characters, everything else keeps one.
                    EnumOperandTypes operandType = GlobalFunctions.GetTimerCounterType(m_sOperand);
                    if (operandType == EnumOperandTypes.MONITOR_CNT1
                        || operandType == EnumOperandTypes.MONITOR_CNT10
                        || operandType == EnumOperandTypes.MONITOR_CNT100
                        || operandType == EnumOperandTypes.MONITOR_CNT100_LONG)
                    {
                        nIndex = 2;
                        // Two-character timer/counter prefixes keep both characters in sOperand.
                        sOperand = m_sOperand.Substring(0, 2);
                    }
                    else
                    {
                        sOperand = m_sOperand.Substring(0, 1);
                    }

                    if (m_sOperand[0].Equals('#'))
                    {
                        nIndex = 2;
                    }

                    if (isTalviniaOctalFormat)
                    {
                        // Unlike the increment path, the octal value is parsed from the digits in
                        // the text instead of being taken from m_iAllocationNumber.
                        nonBitData = GlobalFunctions.IntegerToTalviniaOctal(
                            GlobalFunctions.TalviniaOctalToInteger(UInt32.Parse(m_sOperand.Substring(nIndex))) - decrementValue);
                    }
                    else
                    {
                        nonBitData = Int32.Parse(m_sOperand.Substring(nIndex)) - decrementValue;
                    }

                    // Results below zero clamp to zero: "D0002" - 5 gives -3, which becomes 0 and
                    // is written as "D0000".
                    if (nonBitData < 0)
                    {
                        nonBitData = 0;
                    }

                    if (m_sOperand[0].Equals('#'))
                    {
                        newOperand = String.Format("{0:c}{1:c}{2:d4}", m_sOperand[0], m_sOperand[1], nonBitData);
                    }
                    else
                    {
                        // Every non-'#' area, including timers and counters, is written back with
                        // its prefix and four digits.
                        newOperand = String.Format("{0}{1:d4}", sOperand, nonBitData);
                    }
                }

                m_sOperand = newOperand;
                // The numbers are re-derived exactly as after an increment, and the same uncaught
                // Convert.ToInt32 on the bit part applies.
                if (m_sOperand.IndexOf('.') < 0)
                {
                    m_iAllocationNumber = GlobalFunctions.GetAllocationNumberValue(m_sOperand);
                    m_iBitNumber = 0;
                }
                else
                {
                    m_iAllocationNumber = GlobalFunctions.GetAllocationNumberValue(m_sOperand);
                    m_iBitNumber = Convert.ToInt32(m_sOperand.Substring(m_sOperand.IndexOf('.') + 1));
                }
            }
        }

        /// <summary>
        /// Returns the cached flag without recomputing it from the current type.
        /// </summary>
        public bool ShouldBeInTalviniaOctalFormat()
        {
            return isTalviniaOctalFormat;
        }

        public bool IsBitTypeOperand()
        {
            // Defers to GlobalFunctions using the current operand type, so a type set through the
            // property is respected.
            return GlobalFunctions.IsBitTypeOperand(OperandType);
        }

        /// <summary>
        /// GlobalFunctions updates both numbers through ref. The text is then rebuilt as the first
        /// character plus the plain decimal allocation number, so zero padding, any second prefix
        /// character and the '.bit' suffix are dropped. An allocation of 15 after 'D' becomes
        /// "D15".
        /// </summary>
        private void IncrementBitAddress(int nBit)
        {
            GlobalFunctions.IncrementBitAddress(m_eOperandType, ref m_iAllocationNumber, ref m_iBitNumber, nBit);
            m_sOperand = m_sOperand[0].ToString() + m_iAllocationNumber.ToString();
        }

        /// <summary>
        /// The text is rebuilt the same way as in IncrementBitAddress; the range checks call this
        /// on a throwaway copy, so their own operand text is never changed.
        /// </summary>
        public void IncrementWordAdress(int nWord)
        {
            m_iAllocationNumber = GlobalFunctions.IncrementWordAdress(m_eOperandType, m_iAllocationNumber, nWord);
            m_sOperand = m_sOperand[0].ToString() + m_iAllocationNumber.ToString();
        }

        /// <summary>
        /// Only the allocation number moves; the text and bit number are not touched, so callers
        /// that need the text must rebuild it. Steps per word are 20 for X, Y and M, 16 for R, and
        /// 1 for T, C and D, so M at 40 minus one word gives 20. Unlisted types are unchanged.
        /// </summary>
        public void DecrementWordAddress(int nWord)
        {
            switch (OperandType)
            {
                case EnumOperandTypes.X_INPUT_RELAY:
                case EnumOperandTypes.Y_OUTPUT_RELAY:
                case EnumOperandTypes.M_INTERNAL_RELAY:
                    m_iAllocationNumber -= 20 * nWord;
                    break;
                case EnumOperandTypes.R_INTERNAL_RELAY:
                    m_iAllocationNumber -= 16 * nWord;
                    break;
                case EnumOperandTypes.T_TIMER:
                case EnumOperandTypes.CNT:
                case EnumOperandTypes.D_DATA_REGISTER:
                    m_iAllocationNumber -= nWord;
                    break;
                case EnumOperandTypes.LINK_X_REGISTER:
                    // Below 1000 the number is split into hundreds, tens and units. Units borrow
                    // in eights and tens borrow in threes. 120 minus one word: units 0 - 1 = -1
                    // borrows, giving tens 1 and units 7, so the result is 117. 100 minus one word
                    // borrows twice, giving 027. A negative hundreds digit clamps to 0.
                    if (m_iAllocationNumber < 1000)
                    {
                        int output = m_iAllocationNumber / 100;
                        int intput = (m_iAllocationNumber % 100) / 10;
                        output -= nWord / 8 / 10;
                        intput -= (nWord / 8) % 10;
                        int multiple_output = (m_iAllocationNumber % 10) - nWord % 8;
                        if (multiple_output < 0)
                        {
                            intput--;
                            multiple_output += 8;
                        }
                        if (intput < 0)
                        {
                            output--;
                            intput += 3;
                        }

                        if (output < 0) m_iAllocationNumber = 0;
                        else m_iAllocationNumber = output * 100 + intput * 10 + multiple_output;
                    }
                    else
                    {
                        // From 1000 up, everything above the units is one counter and the units
                        // borrow in eights. 1010 minus one word gives 1007. Any result whose upper
                        // part falls under 100 clamps to 1000, so 1000 minus one word stays 1000.
                        int intput = m_iAllocationNumber / 10;
                        int multiple_output = m_iAllocationNumber % 10;
                        intput -= nWord / 8;
                        multiple_output -= nWord % 8;
                        if (0 > multiple_output)
                        {
                            intput--;
                            multiple_output += 8;
                        }
                        if (intput < 100) m_iAllocationNumber = 1000;
                        else m_iAllocationNumber = intput * 10 + multiple_output;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Passes only if both ends are accepted: TagValidator must accept offset + 1 items from
        /// the start, and the start and end must fall in the same area per GetOperandTypeDetail.
        /// Under the first group of PLC types, a start at D1990 classifies as TMR while an end at
        /// 2010 classifies as WL_REGISTER, so that run fails.
        /// </summary>
        public bool IsValidOperandRange(EnumDataTypes data_type, int offset)
        {
            MonitorOperand endOperand = new MonitorOperand(OperandString);
            // The offset is scaled per data type. Word and Integer use offset words, Double, Long
            // and Float use twice as many, and Bit uses offset / 2 with integer division (5 gives
            // 2). BOOLEAN on a bit operand counts bits, and on a word operand offset / 16 words.
            // Unlisted types count bits or words by operand kind.
            switch (data_type)
            {
                case EnumDataTypes.Word:
                case EnumDataTypes.Integer:
                    endOperand.IncrementWordAdress(offset);
                    break;
                case EnumDataTypes.Double:
                case EnumDataTypes.Long:
                case EnumDataTypes.Float:
                    endOperand.IncrementWordAdress(offset * 2);
                    break;
                case EnumDataTypes.Bit:
                    endOperand.IncrementWordAdress(offset / 2);
                    break;
                case EnumDataTypes.BOOLEAN:
                    if (IsBitTypeOperand())
                    {
                        endOperand.IncrementBitAddress(offset);
                    }
                    else
                    {
                        endOperand.IncrementWordAdress(offset / 16);
                    }
                    break;
                default:
                    if (IsBitTypeOperand())
                    {
                        endOperand.IncrementBitAddress(offset);
                    }
                    else
                    {
                        endOperand.IncrementWordAdress(offset);
                    }
                    break;
            }


            // The count passed is offset + 1 because the start item is included. The PLC type
            // comes from GlobalFunctions.PLCType.
            if (TagValidator.Instance.OperandRangeCheck(OperandString, data_type, (uint)offset + 1))
            {
                EnumPLCTypes plcType = GlobalFunctions.PLCType;
                if (GetOperandTypeDetail(OperandType, AllocationNumber, plcType) ==
                    GetOperandTypeDetail(endOperand.OperandType, endOperand.AllocationNumber, plcType))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same check as the overload above, but with an explicit PLC type. It also rejects up
        /// front any X, Y, M, special relay, link X or monitor equivalent whose allocation number
        /// ends in 8 or 9: an allocation of 18 gives 8 &gt; 7 and returns false before any
        /// stepping.
        /// </summary>
        public bool IsValidOperandRange(EnumDataTypes data_type, int offset, EnumPLCTypes plcType)
        {
            MonitorOperand endOperand = new MonitorOperand(OperandString);
            EnumOperandTypes operand_type = endOperand.OperandType;

            if (operand_type == EnumOperandTypes.X_INPUT_RELAY ||
                operand_type == EnumOperandTypes.Y_OUTPUT_RELAY ||
                operand_type == EnumOperandTypes.M_INTERNAL_RELAY ||
                operand_type == EnumOperandTypes.M_SPECIAL_RELAY ||
                operand_type == EnumOperandTypes.LINK_X_REGISTER ||
                operand_type == EnumOperandTypes.MONITOR_X_INPUT ||
                operand_type == EnumOperandTypes.MONITOR_Y_OUTPUT ||
                operand_type == EnumOperandTypes.MONITOR_M_INTERNAL ||
                operand_type == EnumOperandTypes.MONITOR_M_SPECIAL ||
                operand_type == EnumOperandTypes.MONITOR_LINK_X ||
                operand_type == EnumOperandTypes.MONITOR_LINK_Y)
            {
                if (endOperand.AllocationNumber % 10 > 7) return false;
            }

            switch (data_type)
            {
                case EnumDataTypes.Word:
                case EnumDataTypes.Integer:
                    endOperand.IncrementWordAdress(offset);
                    break;
                case EnumDataTypes.Double:
                case EnumDataTypes.Long:
                case EnumDataTypes.Float:
                    endOperand.IncrementWordAdress(offset * 2);
                    break;
                case EnumDataTypes.Bit:
                    endOperand.IncrementWordAdress(offset / 2);
                    break;
                case EnumDataTypes.BOOLEAN:
                    if (IsBitTypeOperand())
                    {
                        endOperand.IncrementBitAddress(offset);
                    }
                    else
                    {
                        endOperand.IncrementWordAdress(offset / 16);
                    }
                    break;
                default:
                    if (IsBitTypeOperand())
                    {
                        endOperand.IncrementBitAddress(offset);
                    }
                    else endOperand.IncrementWordAdress(offset);
                    break;
            }

            // m_sOperand and OperandString are the same field, so this matches the other overload
            // apart from the PLC type being passed through.
            if (TagValidator.Instance.OperandRangeCheck(m_sOperand, data_type, (uint)offset + 1, plcType))
            {
                if (GetOperandTypeDetail(OperandType, AllocationNumber, plcType) ==
                    GetOperandTypeDetail(endOperand.OperandType, endOperand.AllocationNumber, plcType))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Refines an operand type into the area its allocation number falls in, so a range that
        /// crosses a boundary inside one letter can be spotted. LINK_X_REGISTER and LINK_Y_REGISTER
        /// collapse into one value, so a run from one into the other counts as the same area. Types
        /// not listed come back unchanged.
        /// </summary>
        public EnumOperandTypes GetOperandTypeDetail(EnumOperandTypes operandType, int allocationNumber, EnumPLCTypes plcType)
        {
            switch (operandType)
            {
                case EnumOperandTypes.LINK_X_REGISTER:
                case EnumOperandTypes.LINK_Y_REGISTER:
                    return EnumOperandTypes.LINK_X_REGISTER;
                case EnumOperandTypes.M_INTERNAL_RELAY:
                    // For M, 8000 and up is M_SPECIAL_RELAY on every PLC type. The first group of
                    // PLC types also maps 1300–7999 to PLS. Anything lower stays M_INTERNAL_RELAY.
                    switch (plcType)
                    {
                        case EnumPLCTypes.FP0H:
                        case EnumPLCTypes.FP0R:
                        case EnumPLCTypes.FP_X:
                        case EnumPLCTypes.FP10SH:
                        case EnumPLCTypes.FP10S:
                        case EnumPLCTypes.MicroSmart:
                            if (8000 <= allocationNumber)
                            {
                                return EnumOperandTypes.M_SPECIAL_RELAY;
                            }
                            else if (1300 <= allocationNumber)
                            {
                                return EnumOperandTypes.PLS;
                            }
                            break;

                        default:
                            if (8000 <= allocationNumber)
                            {
                                return EnumOperandTypes.M_SPECIAL_RELAY;
                            }
                            break;
                    }
                    return EnumOperandTypes.M_INTERNAL_RELAY;
                case EnumOperandTypes.D_DATA_REGISTER:
                case EnumOperandTypes.WR_REGISTER:
                    // For D and WR there are four groups of PLC types. The first group gives 8000+
                    // SpecialDataRegister, 2000–7999 WL_REGISTER and 1700–1999 TMR. The second
                    // gives 10000+ DC_INPUT, 8000–9999 SpecialDataRegister and 2000–7999
                    // WL_REGISTER. The last listed group gives 8000+ SpecialDataRegister and
                    // 1000–7999 TM. Any other type only splits off 8000+. Everything else returns
                    // D_DATA_REGISTER, and the position of the default label has no effect on
                    // matching.
                    switch (plcType)
                    {
                        case EnumPLCTypes.FP0H:
                        case EnumPLCTypes.FP0R:
                        case EnumPLCTypes.FP_X:
                        case EnumPLCTypes.FP10SH:
                        case EnumPLCTypes.FP10S:
                        case EnumPLCTypes.MicroSmart:
                            if (8000 <= allocationNumber)
                            {
                                return EnumOperandTypes.SpecialDataRegister;
                            }
                            else if (2000 <= allocationNumber)
                            {
                                return EnumOperandTypes.WL_REGISTER;
                            }
                            else if (1700 <= allocationNumber)
                            {
                                return EnumOperandTypes.TMR;
                            }
                            break;

                        case EnumPLCTypes.FP_Sigma:
                        case EnumPLCTypes.FP_Sigma_Power:
                        case EnumPLCTypes.FP_SigmaSV:
                        case EnumPLCTypes.FP_e:
                        case EnumPLCTypes.FP_e60:
                        case EnumPLCTypes.FP2SH:
                        case EnumPLCTypes.FP7:
                            if (10000 <= allocationNumber)
                            {
                                return EnumOperandTypes.DC_INPUT;
                            }
                            else if (8000 <= allocationNumber)
                            {
                                return EnumOperandTypes.SpecialDataRegister;
                            }
                            else if (2000 <= allocationNumber)
                            {
                                return EnumOperandTypes.WL_REGISTER;
                            }
                            break;

                        default:
                            if (8000 <= allocationNumber)
                            {
                                return EnumOperandTypes.SpecialDataRegister;
                            }
                            break;
                        case EnumPLCTypes.FP_MC:
                        case EnumPLCTypes.FP_X0:
                        case EnumPLCTypes.FP_XH:
                        case EnumPLCTypes.FP_e_C10_C14:
                            if (8000 <= allocationNumber)
                            {
                                return EnumOperandTypes.SpecialDataRegister;
                            }
                            else if (1000 <= allocationNumber)
                            {
                                return EnumOperandTypes.TM;
                            }
                            break;
                    }

                    return EnumOperandTypes.D_DATA_REGISTER;

                default:
                    return operandType;
            }
        }

        /// <summary>
        /// Maps the operand type to one caption character. Timers and counters return the first
        /// character of their own text, which throws if the text is empty. M_SPECIAL_RELAY and
        /// unlisted types return a space.
        /// </summary>
        public char GetOperandChar()
        {
            char opCaption = ' ';
            switch (OperandType)
            {
                case EnumOperandTypes.InputRelay:
                    opCaption = 'I';
                    break;
                case EnumOperandTypes.OutputRelay:
                    opCaption = 'Q';
                    break;
                case EnumOperandTypes.LINK_X_REGISTER:
                    opCaption = 'L';
                    break;
                case EnumOperandTypes.LINK_Y_REGISTER:
                    opCaption = 'O';
                    break;
                case EnumOperandTypes.InternalRelay:
                    opCaption = 'M';
                    break;
                case EnumOperandTypes.ShiftRegister:
                    opCaption = 'R';
                    break;
                case EnumOperandTypes.Timer:
                    opCaption = OperandString[0];
                    break;
                case EnumOperandTypes.Counter:
                    opCaption = OperandString[0];
                    break;
                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.WR_REGISTER:
                    opCaption = 'D';
                    break;
                case EnumOperandTypes.DT_TEXT_REGISTER:
                    opCaption = 'H';
                    break;
                case EnumOperandTypes.IL_INDIRECT_BIT_REGISTER:
                    opCaption = 'F';
                    break;
                case EnumOperandTypes.M_SPECIAL_RELAY:
                    break;
                // The forced inputs and outputs, read as bytes (UpdateForceIO).
                case EnumOperandTypes.ForceInputStatus:
                    opCaption = WindLDR.Globals.Constants.ForceChar.CHAR_FORCE_I_STATUS_WORD;
                    break;
                case EnumOperandTypes.ForceInputSetting:
                    opCaption = WindLDR.Globals.Constants.ForceChar.CHAR_FORCE_I_SETTING_WORD;
                    break;
                case EnumOperandTypes.ForceOutputStatus:
                    opCaption = WindLDR.Globals.Constants.ForceChar.CHAR_FORCE_Q_STATUS_WORD;
                    break;
                case EnumOperandTypes.ForceOutputSetting:
                    opCaption = WindLDR.Globals.Constants.ForceChar.CHAR_FORCE_Q_SETTING_WORD;
                    break;
                default:
                    break;
            }
            return opCaption;
        }

        /// <summary>
        /// Returns the decimal value after the first '.', or -1 when there is no '.'. "D0010.05"
        /// gives 5. A trailing '.' or a non-numeric bit part throws inside Convert.ToInt32, which
        /// is caught, so the result is -1.
        /// </summary>
        public int GetBitAddressOfWordOperand()
        {
            try
            {
                int nPeriod = m_sOperand.IndexOf('.');
                if ((nPeriod < 0) || (m_sOperand.Length == nPeriod))
                {
                    return -1;
                }
                return Convert.ToInt32(m_sOperand.Substring(nPeriod + 1));
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Without a '.', the whole text, prefix included, goes through
        /// ConvertStringIntoAllocationNumberFormat and the bit becomes -1. With a '.', the word is
        /// the text between the first character and the '.', so "D0010.05" gives "0010" and 5. If
        /// the bit part fails to parse, word_address has already been set while bit_address becomes
        /// -1.
        /// </summary>
        public void SeparateWordAndBitAddress(ref string word_address, ref int bit_address)
        {
            try
            {
                int nPeriod = m_sOperand.IndexOf(".");

                if ((nPeriod < 0) || (m_sOperand.Length == nPeriod))
                {
                    word_address = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(m_sOperand);
                    bit_address = -1;
                    return;
                }
                else
                {
                    word_address = m_sOperand.Substring(1, nPeriod - 1);
                    string bit_part = m_sOperand.Substring(nPeriod + 1);
                    bit_address = Convert.ToInt32(bit_part);
                }
            }
            catch
            {
                bit_address = -1;
            }
        }

        /// <summary>
        /// For LINK_Y_REGISTER with a bit part, this turns word and bit into one monitor index. It
        /// subtracts 100, removes a group offset of 70 per hundred for groups 0 to 6 (690 beyond
        /// that), scales the octal-converted word by 16, adds the bit and converts back. An
        /// allocation of 250 gives 150, then group 1, then 150 - 70 = 80 before the octal steps.
        /// </summary>
        public int GetMonitorNumber()
        {
            if (OperandType == EnumOperandTypes.LINK_Y_REGISTER)
            {
                int nHexBitNumber = 0;
                int nPeriodPos = m_sOperand.IndexOf(".");

                // A missing '.' or one at index 0 returns the allocation number unchanged. A
                // trailing '.' reaches Int32.Parse with an empty string, which throws and is not
                // caught.
                if (nPeriodPos <= 0)
                {
                    return AllocationNumber;
                }
                if (nPeriodPos != m_sOperand.Length)
                {
                    nHexBitNumber = Int32.Parse(m_sOperand.Substring(nPeriodPos + 1));
                }

                int Y000 = GlobalFunctions.GetAllocationNumberValue(m_sOperand) - 100;
                int nYGroup = Y000 / 100;
                if (nYGroup <= 6) nYGroup *= 70;
                else nYGroup = 690;
                return (int)GlobalFunctions.IntegerToTalviniaOctal(GlobalFunctions.TalviniaOctalToInteger((uint)(Y000 - nYGroup)) * 16 + (uint)nHexBitNumber);
            }
            else
            {
                // Every other operand type is monitored by its plain allocation number.
                return AllocationNumber;
            }
        }

        #endregion
    }
}
