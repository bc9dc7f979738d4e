/*
 * Holds the settings of a BCC data-setting entry as seven bytes and moves them between that binary
 * record and a DataSettingBCCCDC object. SetData copies a CDC object into the byte fields, and
 * WriteData then writes them after the base portion. ReadData fills the same fields from a stream
 * in the same order, and GetData copies them back into a CDC object and builds its command text.
 * The two GetDataSettingConversionType overloads translate the conversion type between the stored
 * byte and the enum, and GetObjectSize and GetCommandDataSize report sizes from the same fields.
 */
using System;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using System.Runtime.InteropServices;

namespace WindOINV3.Serialization.DataSetting
{
    public class DataSettingBCCSO : DataSettingBaseSO
    {
        /// <summary>
        /// Five setting bytes and two extra bytes; the constructor values (start 1, type 0, data
        /// type 2, digits 2, end 1) remain until SetData or ReadData replaces them.
        /// </summary>
        private byte byStartingPosition;
        private byte byBCCType;
        private byte byDataType;
        private byte byDigits;
        private byte byEndPosition;
        /// <summary>
        /// Two bytes, allocated once in the constructor and written and read as they are, so the
        /// record keeps a fixed length.
        /// </summary>
        private byte[] byArrDummy;
        public DataSettingBCCSO()
        {
            mbyParameterType = 2;
            byStartingPosition = 1;
            byBCCType = 0;
            byDataType = 2;
            byDigits = 2;
            byEndPosition = 1;
            byArrDummy = new byte[2];
        }

        public override void ReadData(ref BinaryReaderEx br)
        {
            // The bytes are read in exactly the order WriteData writes them after the base
            // portion; changing the order on one side without the other shifts every later field.
            byStartingPosition = (byte)br.ReadByte();
            byBCCType = (byte)br.ReadByte();
            byDataType = (byte)br.ReadByte();
            byDigits = (byte)br.ReadByte();
            byEndPosition = (byte)br.ReadByte();
            byArrDummy[0] = (byte)br.ReadByte();
            byArrDummy[1] = (byte)br.ReadByte();
        }

        public override void WriteData(ref BinaryWriterEx bw)
        {
            // The base portion is written first, followed by the seven BCC bytes in a fixed order.
            base.WriteData(ref bw);
            bw.WriteByte(byStartingPosition);
            bw.WriteByte(byBCCType);
            bw.WriteByte(byDataType);
            bw.WriteByte(byDigits);
            bw.WriteByte(byEndPosition);
            bw.WriteByte(byArrDummy[0]);
            bw.WriteByte(byArrDummy[1]);
        }

        public override int GetObjectSize()
        {
            // Marshal.SizeOf reports 1 for each boxed byte, so the result is the base size plus 7.
            return base.GetObjectSize() +
                Marshal.SizeOf(byStartingPosition) +
                Marshal.SizeOf(byBCCType) +
                Marshal.SizeOf(byDataType) +
                Marshal.SizeOf(byDigits) +
                Marshal.SizeOf(byEndPosition) +
                Marshal.SizeOf(byArrDummy[0]) +
                Marshal.SizeOf(byArrDummy[1]);
        }

        public override void GetData(eCommandType a_eCommandType, ref DataSettingBaseCDC a_DataSettingBaseCDC)
        {
            DataSettingBCCCDC l_pCommandSettingCDC = (DataSettingBCCCDC)a_DataSettingBaseCDC;
            l_pCommandSettingCDC.DataSettingType = eDataSettingType.E_DATA_SETTING_TYPE_BCC;
            l_pCommandSettingCDC.CalculationStartPosition = byStartingPosition;
            // The stored byte is cast straight to the calculation enum, so it must match that
            // enum's numeric values; SetData stores the enum with the same cast in reverse.
            l_pCommandSettingCDC.DataSettingCalculationType = (eDataSettingCalculationType)byBCCType;
            l_pCommandSettingCDC.DataSettingConversionType = GetDataSettingConversionType(byDataType);
            l_pCommandSettingCDC.Digits = byDigits;
            l_pCommandSettingCDC.EndPosition = byEndPosition;
            // The command text is built from the fields just copied, so this call must come after
            // them.
            FormatCommand(l_pCommandSettingCDC);
        }
        /// <summary>
        /// Enum-to-byte direction: decimal without padding zeroes becomes 2, decimal with padding
        /// zeroes becomes 0, and any other value falls back to 0.
        /// </summary>
        private byte GetDataSettingConversionType(eDataSettingConversionType a_eDataSettingConversionType)
        {
            byte l_byConverionType = 0;
            switch (a_eDataSettingConversionType)
            {
                case eDataSettingConversionType.decimal_withNoPaddingZeroes:
                    l_byConverionType = 2;
                    break;
                case eDataSettingConversionType.decimal_withPaddingZeroes:
                    l_byConverionType = 0;
                    break;
            }
            return l_byConverionType;
        }
        /// <summary>
        /// Byte-to-enum direction, the inverse of the overload above: 0 gives padding zeroes, while
        /// 2 and any other byte give no padding zeroes, so 0 and 2 round-trip unchanged.
        /// </summary>
        private eDataSettingConversionType GetDataSettingConversionType(byte a_eDataSettingConversionType)
        {
            eDataSettingConversionType l_eConverionType = eDataSettingConversionType.decimal_withNoPaddingZeroes;
            switch (a_eDataSettingConversionType)
            {
                case 0:
                    l_eConverionType = eDataSettingConversionType.decimal_withPaddingZeroes;
                    break;
                case 2:
                    l_eConverionType = eDataSettingConversionType.decimal_withNoPaddingZeroes;
                    break;
            }
            return l_eConverionType;
        }

        public override void SetData(eCommandType a_eCommandType, DataSettingBaseCDC a_DataSettingBaseCDC)
        {
            DataSettingBCCCDC l_pCommandSettingCDC = (DataSettingBCCCDC)a_DataSettingBaseCDC;
            byStartingPosition = (byte)l_pCommandSettingCDC.CalculationStartPosition;
            byBCCType = (byte)l_pCommandSettingCDC.DataSettingCalculationType;
            // Only addition, subtraction and XOR take the data type and digits from the CDC
            // object; sumCheck and fixed force their own data type with two digits, and any other
            // calculation type leaves both fields as they were.
            switch (l_pCommandSettingCDC.DataSettingCalculationType)
            {
                case eDataSettingCalculationType.addition:
                case eDataSettingCalculationType.Subtraction:
                case eDataSettingCalculationType.E_CALCULATION_XOR:
                    byDataType = GetDataSettingConversionType(l_pCommandSettingCDC.DataSettingConversionType);
                    // Convert.ToByte throws if Digits does not fit in a byte.
                    byDigits = Convert.ToByte(l_pCommandSettingCDC.Digits);
                    break;
                case eDataSettingCalculationType.sumCheck:
                    byDataType = (byte)eBCCDataSettingConversionType_ES.PurgeLeadingZeros;
                    byDigits = 2;
                    break;
                case eDataSettingCalculationType.@fixed:
                    byDataType = (byte)eBCCDataSettingConversionType_ES.zerosPrefix;
                    byDigits = 2;
                    break;
            }
            byEndPosition = (byte)l_pCommandSettingCDC.EndPosition;
        }

        private void FormatCommand(DataSettingBCCCDC dataSettingBCCCDC)
        {
            string l_sCommand = Helper.GetFormatCommandForBCCCDC(dataSettingBCCCDC);
            dataSettingBCCCDC.Command = l_sCommand;
        }

        /// <summary>
        /// The command data size equals the digit count, for example 2 after sumCheck or fixed.
        /// </summary>
        public override short GetCommandDataSize()
        {
            return byDigits;
        }
    }
}
