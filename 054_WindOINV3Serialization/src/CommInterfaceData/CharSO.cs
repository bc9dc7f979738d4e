namespace WindOINV3.Serialization.CommInterfaceData
{
    using System;
    using Common.HelperClasses;
    using WindOINV3.CDC;

    /// <summary>
    /// Serializer Object for Char data for driver extension data
    /// </summary>
    internal class CharSO : ExtensionBaseSO
    {
        /// <summary>
        /// Default value
        /// </summary>
        private string defaultValue;

        /// <summary>
        /// Structure object size
        /// </summary>
        private int objectSize;

        /// <summary>
        /// Max text length
        /// </summary>
        public int maxTextLength;

        /// <summary>
        /// Initializes a new instance of the CharSO class.
        /// </summary>
        public CharSO()
        {
            objectSize = CDC.Constants.NUM_0;
            maxTextLength = CDC.Constants.NUM_0;
            defaultValue = string.Empty;
        }

        /// <summary>
        /// Gets the object size of characer driver extension data structure
        /// </summary>
        /// <returns>uint value</returns>
        public override uint GetObjectSize()
        {
            // Padding adds maxTextLength mod 4 rather than rounding up to a multiple of 4: length
            // 5 gives 5 + 1 = 6, length 6 gives 6 + 2 = 8.
            int reminder = maxTextLength % WindOINV3.CDC.Constants.NUM_4;
            objectSize = maxTextLength + reminder;
            return (uint)objectSize;
        }

        /// <summary>
        /// Write characer driver extension data
        /// </summary>
        /// <param name="bw">BinaryWriterEx object</param>
        public override void WriteData(BinaryWriterEx bw)
        {
            // The string written here carries whatever prefix or terminator BinaryWriterEx uses;
            // stringByteCount counts only the characters from Helper.GetByteCount.
            bw.WriteString(this.defaultValue);
            int stringByteCount = WindOINV3.CDC.Helper.GetByteCount(this.defaultValue);
            // objectSize restarts from the string length on each call; the 32-byte
            // limit checks below use this running total.
            objectSize = stringByteCount;
            byte retValue = CDC.Constants.NUM_0;
            int temp, k;
            // Zero padding fills the text up to maxTextLength, but stops once 32 bytes are
            // reached.
            for (temp = 0; temp < maxTextLength - stringByteCount; temp++)
            {
                if (objectSize < 32)
                {
                    bw.WriteByte(retValue);
                    objectSize = objectSize + 1;
                }
            }

            // Same remainder padding as GetObjectSize, still capped at 32.
            int reminder = maxTextLength % WindOINV3.CDC.Constants.NUM_4;
            for (k = 0; k < reminder; k++)
            {
                if (objectSize < 32)
                {
                    bw.WriteByte(retValue);
                    objectSize = objectSize + 1;
                }
            }
        }

        /// <summary>
        /// Read characer driver extension data
        /// </summary>
        /// <param name="br">BinaryReader object</param>
        public override void ReadData(BinaryReaderEx br)
        {
            this.defaultValue = br.ReadString();
            objectSize = WindOINV3.CDC.Helper.GetByteCount(this.defaultValue);
            int temp;
            // The loop bound is evaluated against objectSize, which holds only the string
            // length read on this call.
            for (temp = 0; temp < maxTextLength - objectSize; temp++)
            {
                br.ReadByte();
            }
            
            // Sets objectSize to maxTextLength regardless of how many bytes were actually skipped.
            objectSize = objectSize + (maxTextLength - objectSize);

            // Skips the same remainder padding the writer adds, with no 32-byte cap.
            int reminder = maxTextLength % WindOINV3.CDC.Constants.NUM_4;
            for (int k = 0; k < reminder; k++)
            {
                br.ReadByte();
            }

            objectSize = objectSize + reminder;
        }

        /// <summary>
        /// Gets the protocol extension data
        /// </summary>
        /// <param name="objExtensionBaseCDC">extension protocol data</param>
        public override void GetExtensionData(CDC.ExtensionBaseCDC objExtensionBaseCDC)
        {
            ((CDC.CharCDC)objExtensionBaseCDC).DefaultValue = this.defaultValue;
        }

        /// <summary>
        /// Sets the protocol extension data
        /// </summary>
        /// <param name="objExtensionBaseCDC">extension protocol data</param>
        public override void SetExtensionData(CDC.ExtensionBaseCDC objExtensionBaseCDC)
        {
            CDC.CharCDC objExtensionString = (CDC.CharCDC)objExtensionBaseCDC;
            this.defaultValue = objExtensionString.DefaultValue;
        }
    }
}
