/*
 * Stores a constant given as a string of hex digits and serializes it as raw bytes. SetData takes
 * the digits from a DataSettingConstHexCDC, SetHexData converts them into the byArray buffer, and
 * the lengths are then derived from that buffer and the digit count. WriteData writes the header
 * fields after the base portion, followed by every byte of byArray, and rebuilds the buffer from
 * sData when it is empty. ReadData reads the byte count, the bytes and their alignment padding,
 * and turns the bytes back into sData. Wherever the digit count is odd, a leading '0' is added
 * before the digits are paired, so "ABC" is handled as the bytes 0A and BC.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;

namespace WindOINV3.Serialization.DataSetting
{
    public class DataSettingConstHexSO : DataSettingBaseSO
    {
        private byte byDisplayType;
        private Int16 nDataLength;
        private Int16 nStringLength;
        private byte[] mArrDummy;
        private string sData;

        /// <summary>
        /// Holds the encoded bytes plus zero padding and a terminating zero; SetHexData fills it
        /// and sizes it to a multiple of four.
        /// </summary>
        private List<byte> byArray;
        private List<char> chArray;

        private DataSettingBaseSO DataSettingBaseSO;

        public DataSettingConstHexSO()
        {
            mbyParameterType = 0;
            byDisplayType = 1;
            nDataLength = 0;
            nStringLength = 0;
            sData = "";
            mArrDummy = new byte[2];
            byArray = new System.Collections.Generic.List<byte>();
            chArray = new System.Collections.Generic.List<char>();
        }

        public override void SetData(eCommandType a_eCommandType, DataSettingBaseCDC l_pDataSettingBaseCDC)
        {
            DataSettingConstHexCDC l_pDataSettingCDC = (DataSettingConstHexCDC)l_pDataSettingBaseCDC;
            sData = l_pDataSettingCDC.Data;
            // byArray must be built before GetObjectSize runs, because GetObjectSize adds
            // byArray.Count to the header size.
            SetHexData();
            nDataLength = (Int16)GetObjectSize();
            string newhexstring = sData;
            if (1 == (newhexstring.Length % 2))
            {
                newhexstring = "0" + newhexstring;
            }
            // Byte count of the value: "ABC" is padded to "0ABC" and gives 2.
            nStringLength = (Int16)(newhexstring.Length / 2);
        }
        public override int GetObjectSize()
        {
            DataSettingBaseSO = new DataSettingBaseSO();
            return
                                DataSettingBaseSO.GetObjectSize() +
                                Marshal.SizeOf(byDisplayType) +
                                Marshal.SizeOf(nDataLength) +
                                Marshal.SizeOf(nStringLength) +
                                Marshal.SizeOf(mArrDummy[0]) +
                                Marshal.SizeOf(mArrDummy[1]) +
                                byArray.Count;
        }

        public override void WriteData(ref BinaryWriterEx bw)
        {
            base.WriteData(ref bw);
            bw.WriteByte(byDisplayType);
            bw.WriteShort(nDataLength);
            bw.WriteShort(nStringLength);
            bw.WriteByte(mArrDummy[0]);
            bw.WriteByte(mArrDummy[1]);
            byte temp = 0;

            // ReadData leaves byArray empty, so the buffer is rebuilt from sData here before
            // writing.
            if (byArray.Count == 0)
                SetHexData();

            // The padding and terminator are written too, so the number of bytes written matches
            // the byArray.Count that GetObjectSize adds.
            for (int i = 0, iCount = byArray.Count; i < iCount; i++)
            {
                temp = byArray[i];
                bw.WriteByte(temp);
            }
        }

        public override void ReadData(ref BinaryReaderEx br)
        {
            nDataLength = br.ReadShort();
            nStringLength = br.ReadShort();
            mArrDummy[0] = (byte)br.ReadByte();
            mArrDummy[1] = (byte)br.ReadByte();
            List<byte> chData = new List<byte>();
            // Reads exactly nStringLength value bytes, then skips bytes up to the length
            // Helper.Get4nAlignedTextLength returns, so the stream ends up past the padding.
            for (int i = 0; i < nStringLength; i++)
            {
                chData.Add(br.ReadByte());
            }

            int len =  Helper.Get4nAlignedTextLength((int)nStringLength) - nStringLength;

            for (int i = 0; i < len; i++)
            {
                byte temp = br.ReadByte();
            }
            // GetHexData receives sData by reference and sets it from the bytes read.
            GetHexData(chData, ref sData);
        }

        public override void GetData(eCommandType a_eCommandType, ref DataSettingBaseCDC a_DataSettingBaseCDC)
        {
            DataSettingConstHexCDC l_pCommandSettingCDC = (DataSettingConstHexCDC)a_DataSettingBaseCDC;
            l_pCommandSettingCDC.DataSettingType = eDataSettingType.E_DATA_SETTING_TYPE_CONST_HEX;
            l_pCommandSettingCDC.Data = sData;
            FormatCommand(l_pCommandSettingCDC);
        }

        public void FormatCommand(DataSettingConstHexCDC l_pDataSettingConstHexCDC)
        {
            string l_sCommand = string.Empty;
            string l_sHexStr;
            l_sHexStr = sData;

            if ((l_sHexStr.Length % 2) == 1)
            {
                l_sHexStr = '0' + l_sHexStr;
            }

            // Emits each byte as a quoted pair followed by a space; for example, "ABC" gives '0A'
            // 'BC' with a trailing space.
            for (int i = 0; i < l_sHexStr.Length; i += 2)
            {
                l_sCommand += '\'';
                l_sCommand += l_sHexStr[i];
                l_sCommand += l_sHexStr[i + 1];
                l_sCommand += "' ";
            }
            l_pDataSettingConstHexCDC.Command = l_sCommand;
        }

        public override short GetCommandDataSize()
        {
            string l_sHexData = sData;
            if ((l_sHexData.Length % 2) == 1)
            {
                l_sHexData = '0' + l_sHexData;
            }

            // The same byte count that SetData stores in nStringLength.
            return (short)(l_sHexData.Length / 2);
        }

         public void SetHexData()
        {
            try
            {
                string newhexstring = sData;
                if ((newhexstring.Length % 2) == 1)
                {
                    newhexstring = '0' + newhexstring;
                }

                int hexstringlength = newhexstring.Length / 2;

                // The padding plus one terminating byte make the total a multiple of four: 2 bytes
                // get 1 + 1 for a total of 4, 4 bytes get 3 + 1 for 8, and an empty string gets 3
                // + 1 for 4.
                int paddingCnt = 3 - (hexstringlength % 4);
                int totalLengthWithPadding = hexstringlength + paddingCnt + Marshal.SizeOf((byte)0);
                byArray.Clear();
                // Every slot, the last one included, starts at zero; only the first
                // hexstringlength slots are overwritten below.
                for (int i = 0; i < totalLengthWithPadding; i++)
                {
                    byArray.Add((i == totalLengthWithPadding - 1) ? (byte)0 : (byte)0);
                }
                for (int i = 0; i < hexstringlength; i++)
                {
                    // Each pair of hex digits is parsed as one byte, so the pair "BC" yields 188.
                    int data = int.Parse((newhexstring.ToCharArray().GetValue(i * 2).ToString() + newhexstring.ToCharArray().GetValue(i * 2 + 1)), NumberStyles.HexNumber);
                    byArray[i] = Convert.ToByte(data);
                }
            }
            catch (Exception ex)
            {
                // A pair that is not hex throws in the parse above, so the error is logged here,
                // the slots after it keep their zero, and nothing is rethrown.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog
                    (ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
    }
}
