/*
 * WNVDecryptionReader turns a byte array into a stream, either through the external decryption
 * helper or by wrapping the array as is, and exposes a BinaryReaderEx over it. BinaryReaderEx
 * reads strings as bytes up to a zero terminator, followed by padding that ends the string on a
 * four-byte boundary. Its Peek methods save the position, read, and restore it, so callers can
 * look ahead without consuming data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using WindOINV3.CDC;

namespace WindOINV3.Common.HelperClasses
{
    public class WNVDecryptionReader : IDisposable
    {
        #region Fields
        private BinaryReaderEx br;
        Stream stream = null;
        #endregion

        #region .ctor
        public WNVDecryptionReader(byte[] originalByte, int start = 0, int remain = 0, bool needDecryption = true)
        {
            stream = null;
            // stream was just set to null, so ms starts as null. Decrypt2Stream receives it by ref
            // and must assign it; otherwise BinaryReaderEx is given null and its constructor
            // throws.
            MemoryStream ms = stream as MemoryStream;
            if (needDecryption)
            {
                WindLDR.Globals.HelperClasses.WNVEncryptionHelper.Decrypt2Stream(originalByte, start, originalByte.Length - remain, ref ms);
            }
            else
            {
                // Without decryption, start and remain are ignored and the stream covers the whole
                // array.
                ms = new MemoryStream(originalByte);
                ms.Seek(0, SeekOrigin.Begin);
            }

            stream = ms;

            br = new BinaryReaderEx(stream);
        }
        #endregion
        #region Property
        public BinaryReaderEx Br
        {
            get { return br; }
            set { br = value; }
        }

        public Stream Stream
        {
            get { return stream; }
            set { stream = value; }
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Closes and disposes both the stream and the reader; if the Stream or Br property was set
        /// to null, this throws.
        /// </summary>
        public void Dispose()
        {
            stream.Close();
            br.Close();

            stream.Dispose();
            br.Dispose();
        }
        #endregion
    }

    public class BinaryReaderEx : BinaryReader
    {
        public BinaryReaderEx(Stream filestream)
            : base(filestream)
        {
            ;
        }

        public ushort ReadUShort()
        {
            return this.ReadUInt16();
        }

        /// <summary>
        /// Reinterprets the 16 bits as signed, so the bytes FF FF read as -1.
        /// </summary>
        public short ReadShort()
        {
            return (short)this.ReadUInt16();
        }

        public uint ReadUInt()
        {
            return this.ReadUInt32();
        }

        /// <summary>
        /// This replaces BinaryReader's length-prefixed ReadString, so code using this object as a
        /// plain BinaryReader also gets the zero-terminated form. Reaching the end of the stream
        /// before a zero byte throws EndOfStreamException.
        /// </summary>
        public override string ReadString()
        {
            string strRetVal = string.Empty;
            List<byte> textSize = new List<byte>();

            byte b = this.ReadByte();
            while (b != 0)
            {
                textSize.Add(b);
                b = this.ReadByte();
            }

            strRetVal = Helper.ConvertByteArrayToString(textSize.ToArray());

            ReadPaddedBytes(textSize.Count);

            return strRetVal;
        }

        /// <summary>
        /// Same layout as ReadString, but decoded with enc. The text stops at the first zero byte,
        /// so the encoding must not produce zero bytes inside characters.
        /// </summary>
        public string ReadString(Encoding enc)
        {
            string strRetVal = string.Empty;
            List<byte> textSize = new List<byte>();

            byte b = this.ReadByte();
            while (b != 0)
            {
                textSize.Add(b);
                b = this.ReadByte();
            }

            strRetVal = enc.GetString(textSize.ToArray());

            ReadPaddedBytes(textSize.Count);

            return strRetVal;
        }

        public virtual void ReadPaddedBytes(int StringLength)
        {
            int i = 0;
            int max = 4;
            int alignment = 1;
            // Skips 3 - (length % 4) bytes, which together with the terminator makes the string
            // take a multiple of four bytes. Length 5 gives 2 padding bytes (5 + 1 + 2 = 8),
            // length 3 gives none (3 + 1 = 4), and length 0 gives 3 (0 + 1 + 3 = 4).
            int paddBytes = max - alignment - (StringLength % max);

            for (i = 0; i < paddBytes; i++)
                this.ReadByte();
        }

        public virtual int PeekInt()
        {
            long lastPosition = this.BaseStream.Position;
            int val = this.ReadInt32();
            this.BaseStream.Position = lastPosition;
            return val;
        }

        /// <summary>
        /// The offset is counted from the current position, not from the start. The position is
        /// restored only after a successful read, so an exception from ReadInt32 leaves the stream
        /// at the offset.
        /// </summary>
        public virtual int PeekInt(uint offset)
        {
            long lastPosition = this.BaseStream.Position;
            this.BaseStream.Position = this.BaseStream.Position + offset;
            int val = this.ReadInt32();
            this.BaseStream.Position = lastPosition;
            return val;
        }

        public virtual uint PeekUInt()
        {
            long lastPosition = this.BaseStream.Position;
            uint val = this.ReadUInt();
            this.BaseStream.Position = lastPosition;

            return val;
        }

        public virtual uint PeekUInt(uint offset)
        {
            long lastPosition = this.BaseStream.Position;
            this.BaseStream.Position = this.BaseStream.Position + offset;
            uint val = this.ReadUInt();
            this.BaseStream.Position = lastPosition;


            return val;
        }

        public virtual byte PeekByte()
        {
            long lastPosition = this.BaseStream.Position;
            byte b = this.ReadByte();
            this.BaseStream.Position = lastPosition;

            return b;
        }


        public virtual byte PeekByte(uint offset)
        {
            long lastPosition = this.BaseStream.Position;
            this.BaseStream.Position = this.BaseStream.Position + offset;
            byte b = this.ReadByte();
            this.BaseStream.Position = lastPosition;

            return b;
        }

        public virtual string PeekString(uint offset)
        {
            long lastPosition = this.BaseStream.Position;
            this.BaseStream.Position = this.BaseStream.Position + offset;
            string retString = ReadString();
            this.BaseStream.Position = lastPosition;

            return retString;
        }

        /// <summary>
        /// Sets an absolute position offset bytes from the start, whatever the current position
        /// was, and always returns 0 rather than the new position.
        /// </summary>
        public long Seek(int offset)
        {
            this.BaseStream.Position = 0;
            this.BaseStream.Position = this.BaseStream.Position + offset;
            return 0;
        }

        /// <summary>
        /// Read String with 4n+3 align
        /// </summary>
        public string Read4nAlignmentString(int offset)
        {
            string retVal = string.Empty;
            List<byte> strBytes = new List<byte>();

            byte b = this.ReadByte();
            while (b != 0)
            {
                strBytes.Add(b);
                b = this.ReadByte();
            }

            retVal = Helper.ConvertByteArrayToString(strBytes.ToArray());
            // Like ReadPaddedBytes, but it also counts the offset bytes that come before the
            // string in its four-byte group. For example, 5 bytes with offset 2 give 3 - (7 % 4) =
            // 0 padding bytes, so offset + 5 + terminator = 8.
            int paddBytes = 3 - ((strBytes.Count + offset) % 4);
            for (int i = 0; i < paddBytes; i++)
                this.ReadByte();

            return retVal;
        }


    }
}
