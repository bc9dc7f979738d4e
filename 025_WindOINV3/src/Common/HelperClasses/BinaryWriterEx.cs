/*
 * BinaryWriterEx writes numbers as their BitConverter bytes. It writes strings as bytes followed
 * by zero bytes that terminate and pad them, in the layouts BinaryReaderEx reads. Most methods
 * clear the public byteList, fill it with the value's bytes and write it, so after a call the list
 * holds only that value's bytes. WriteByte, WriteSByte and the padding bypass the list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using WindOINV3.CDC;

namespace WindOINV3.Common.HelperClasses
{
    public class BinaryWriterEx : BinaryWriter
    {
        public List<Byte> byteList = new List<byte>();
        public BinaryWriterEx(Stream filestream)
            : base(filestream)
        {

        }

        #region - Padding methods -

        /// <summary>
        /// Performs byte padding
        /// </summary>
        public virtual void WritePaddedBytes(int StringLength)
        {
            // Writes one zero byte per count from Helper.CalculateBytesToPadd, which the loop
            // condition re-evaluates on each pass. BinaryReaderEx.ReadString skips 3 - (length %
            // 4) bytes after the terminator, so the two round-trip only if the helper returns that
            // count.
            for (int i = 0; i < Helper.CalculateBytesToPadd(StringLength); i++)
                this.Write((byte)0);
        }
        #endregion

        #region - Writing Methods -
        public virtual void WriteString(string str)
        {
            byte[] strPMC = Helper.ConvertStringToByteArray(str);

            this.byteList.Clear();
            this.byteList.AddRange((byte[])strPMC);
            this.Write(this.byteList.ToArray());
            this.Write((byte)0);
            // The padding is based on the converted byte count, not on str.Length, so characters
            // that take several bytes are counted by their bytes.
            WritePaddedBytes(strPMC.Length);
        }

        public virtual void WriteString(string str, 
                                        Encoding enc,
                                        int fontIndex,
                                        bool isEmailBody = false)
        {
            // GetEncodingText first rewrites the text using the encoding, font index and email
            // flag, and only its result is encoded.
            string encodeText = Global.WNVTextBoxControl.GetEncodingText(str, enc, true, fontIndex, isEmailBody);

            // 문서화 --> enc에따라 변경
            byte[] strOpenSans = enc.GetBytes(encodeText);

            this.byteList.Clear();
            this.byteList.AddRange(strOpenSans);

            this.Write(byteList.ToArray());
            this.Write((byte)0);

            WritePaddedBytes(strOpenSans.Length);
        }

        public void WrigeStringforMultiLanguage(string str, 
                                                int fontIndex)
        {
            // Set the string.
            this.byteList.Clear();
            // The conversion here depends on fontIndex, unlike WriteString(string), which uses the
            // single-argument converter.
            this.byteList.AddRange(Helper.ConvertStringToByteArray(str, fontIndex));

            this.Write(byteList.ToArray());
            this.Write((byte)0);

            // The padding uses the byte count from the font-specific conversion, so it matches
            // the bytes written.
            WritePaddedBytes(this.byteList.Count);
        }

        /// <summary>
        /// Writes no terminator and no padding, so a reader must learn the length some other way.
        /// </summary>
        public virtual void WriteRawString(string str)
        {
            this.byteList.Clear();
            this.byteList.AddRange(Helper.ConvertStringToByteArray(str));
            this.Write(byteList.ToArray());
        }

        public virtual void WriteInt(int no)
        {
            this.byteList.Clear();
            // BitConverter uses the machine's byte order, so on little-endian hardware this gives
            // the same bytes as BinaryWriter.Write(int).
            this.byteList.AddRange((byte[])BitConverter.GetBytes(no));
            this.Write(byteList.ToArray());
        }

        public virtual void WriteChar(char ch)
        {
            this.byteList.Clear();
            // BitConverter writes the char as its two UTF-16 bytes, whereas
            // BinaryWriter.Write(char) would encode it with the writer's encoding, which can give
            // one or several bytes.
            this.byteList.AddRange((byte[])BitConverter.GetBytes(ch));
            this.Write(byteList.ToArray());
        }

        public virtual void WriteBool(bool bVal)
        {
            this.byteList.Clear();
            // Writes one byte: 1 for true, 0 for false.
            this.byteList.AddRange((byte[])BitConverter.GetBytes(bVal));
            this.Write(byteList.ToArray());
        }

        public virtual void WriteDouble(double lVal)
        {
            this.byteList.Clear();
            this.byteList.AddRange((byte[])BitConverter.GetBytes(lVal));
            this.Write(byteList.ToArray());
        }

        public virtual void WriteFloat(float fVal)
        {
            this.byteList.Clear();
            this.byteList.AddRange((byte[])BitConverter.GetBytes(fVal));
            this.Write(byteList.ToArray());
        }

        public virtual void WriteLong(long lVal)
        {
            this.byteList.Clear();
            this.byteList.AddRange((byte[])BitConverter.GetBytes(lVal));
            this.Write(byteList.ToArray());
        }

        public virtual void WriteShort(short sVal)
        {
            this.byteList.Clear();
            this.byteList.AddRange((byte[])BitConverter.GetBytes(sVal));
            this.Write(byteList.ToArray());
        }

        /// <summary>
        /// Gives the same bytes as WriteUShort; the argument type picks the overload.
        /// </summary>
        public virtual void WriteShort(ushort sVal)
        {
            this.byteList.Clear();
            this.byteList.AddRange((byte[])BitConverter.GetBytes(sVal));
            this.Write(byteList.ToArray());
        }

        public virtual void WriteUInt(uint uiVal)
        {
            this.byteList.Clear();
            this.byteList.AddRange((byte[])BitConverter.GetBytes(uiVal));
            this.Write(byteList.ToArray());
        }

		public virtual void WriteULong(ulong ulVal)
        {
            this.byteList.Clear();
            this.byteList.AddRange((byte[])BitConverter.GetBytes(ulVal));
            this.Write(byteList.ToArray());
        }

        public virtual void WriteUShort(ushort usVal)
        {
            this.byteList.Clear();
            this.byteList.AddRange((byte[])BitConverter.GetBytes(usVal));
            this.Write(byteList.ToArray());
        }

        public virtual void WriteByte(byte byVal)
        {
            this.Write(byVal);
        }

        // Duplicate function... added to avoid confusion
        public virtual void WriteSByte(sbyte byVal)
        {
            this.Write(byVal);
        }

        /// <summary>
        /// Gives the same eight bytes as WriteLong.
        /// </summary>
        public virtual void WriteInt64(long byVal)
        {
            this.byteList.Clear();
            this.byteList.AddRange((byte[])BitConverter.GetBytes(byVal));
            this.Write(byteList.ToArray());
        }

        /// <summary>
        /// Write String with 4n+3 align and padd bytes
        /// </summary>
        public virtual void Write4nAlignmentString(string text, int offset)
        {
            // No separate terminator is written. Instead, 4 - ((length + offset) % 4) zero bytes
            // follow the text, between 1 and 4, so at least one zero always ends it. That count
            // equals the terminator plus the 3 - ((length + offset) % 4) bytes that
            // Read4nAlignmentString consumes.
            byte[] strBytes = Helper.ConvertStringToByteArray(text);

            //Calc padding count
            int strLength = 0;
            int paddBytes = 0;

            // For example, 5 bytes at offset 2 give 7 % 4 = 3 and one zero byte, while 6 bytes at
            // offset 2 give 8 % 4 = 0 and four zero bytes.
            strLength = strBytes.Length + offset;
            // This Specific string needs an padding byte
            paddBytes = 4 - (strLength % 4);
            this.byteList.Clear();
            this.byteList.AddRange((byte[])strBytes);
            this.Write(byteList.ToArray());
            for (int i = 0; i < paddBytes; i++)
                this.Write((byte)0);
        }
        #endregion
    }
}
