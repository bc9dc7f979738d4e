/*
 * Stores a constant character string as a data-setting record: a display byte, two length shorts,
 * two extra bytes and the string, padded to a four-byte boundary. SetData takes the string from a
 * DataSettingConstCharCDC and computes both lengths, and WriteData writes them after the base
 * portion. ReadData fills the lengths and the string back from a stream. GetData returns the
 * string to a CDC object together with its quoted command text.
 */
using System;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using System.Runtime.InteropServices;

namespace WindOINV3.Serialization.DataSetting
{
    public class DataSettingConstCharSO : DataSettingBaseSO
    {
        private byte byDisplayType;
        private Int16 nDataLength;
        private Int16 nStringLength;
        private byte[] aArrDummy;
        private string sData;
        private DataSettingBaseSO DataSettingBaseSO;

        public DataSettingConstCharSO()
        {
            mbyParameterType = 0;
            byDisplayType = 0;
            nDataLength = 0;
            nStringLength = 0;
            aArrDummy = new byte[2];
            sData = "";
        }

        public override void SetData(eCommandType a_eCommandType, DataSettingBaseCDC l_pDataSettingBaseCDC)
        {
            DataSettingConstCharCDC l_pDataSettingCDC = (DataSettingConstCharCDC)l_pDataSettingBaseCDC;
            sData = l_pDataSettingCDC.Data;
            // GetObjectSize depends on sData, so the string must be assigned before the record
            // length is computed.
            nDataLength = (Int16)GetObjectSize();
            nStringLength = (Int16)Helper.GetByteCount(sData);
        }
        public override int GetObjectSize()
        {
            // A fresh base instance supplies the base size, and the field is overwritten on every
            // call.
            DataSettingBaseSO = new DataSettingBaseSO();
            int iStrLength = Helper.GetByteCount(sData);
            // The padding plus the one terminating byte below bring the text to a multiple of
            // four: 5 bytes get 2 + 1 for a total of 8, 4 bytes get 3 + 1 for 8, and an empty
            // string gets 3 + 1 for 4.
            int iPaddingCnt = 3 - (iStrLength % 4);
            byte c = 0;
            return
                DataSettingBaseSO.GetObjectSize() +
                Marshal.SizeOf(byDisplayType) +
                Marshal.SizeOf(nDataLength) +
                Marshal.SizeOf(nStringLength) +
                Marshal.SizeOf(aArrDummy[0]) +
                Marshal.SizeOf(aArrDummy[1]) +
                iStrLength +
                iPaddingCnt +
                Marshal.SizeOf(c);

        }

        public override void WriteData(ref BinaryWriterEx bw)
        {
            base.WriteData(ref bw);
            bw.WriteByte(byDisplayType);
            bw.WriteShort(nDataLength);
            bw.WriteShort(nStringLength);
            bw.WriteByte(aArrDummy[0]);
            bw.WriteByte(aArrDummy[1]);
            bw.WriteString(sData);
        }

        public override void ReadData(ref BinaryReaderEx br)
        {
            // The lengths, the two extra bytes and the string are read in the same order WriteData
            // writes them.
            nDataLength = br.ReadShort();
            nStringLength = br.ReadShort();
            aArrDummy[0] = (byte)br.ReadByte();
            aArrDummy[1] = (byte)br.ReadByte();
            sData = Convert.ToString(br.ReadString());
        }

        public override void GetData(eCommandType a_eCommandType, ref DataSettingBaseCDC l_pCommandSettingCDC)
        {
            DataSettingConstCharCDC l_pDataSettingConstCharCDC = (DataSettingConstCharCDC)l_pCommandSettingCDC;
            l_pDataSettingConstCharCDC.DataSettingType = eDataSettingType.E_DATA_SETTING_TYPE_CONST_CHAR;
            l_pDataSettingConstCharCDC.Data = sData;
            FormatCommand(l_pDataSettingConstCharCDC);
        }

        public void FormatCommand(DataSettingConstCharCDC l_pCommandSettingCDC)
        {
            // Wraps the text in double quotes, so AB becomes "AB".
            l_pCommandSettingCDC.Command = "\"" + sData + "\"";
        }

        public override short GetCommandDataSize()
        {
            // The size is the string's byte count, without padding or terminator.
            return (short)Helper.GetByteCount(sData);
        }
    }
}
