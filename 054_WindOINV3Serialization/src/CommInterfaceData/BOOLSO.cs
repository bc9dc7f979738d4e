namespace WindOINV3.Serialization.CommInterfaceData
{
    using System;
    using Common.HelperClasses;

    /// <summary>
    /// Serializer Object for    Boolean    data for driver extension data
    /// </summary>
    internal class BOOLSO : ExtensionBaseSO
    {
        /// <summary>
        /// Default value
        /// </summary>
        private int defaultValue;

        /// <summary>
        /// Initializes a new instance of the BOOLSO class.
        /// </summary>
        public BOOLSO()
        {
            // Stored as a 4-byte integer, which GetObjectSize reports as 4.
            defaultValue = CDC.Constants.NUM_0;
        }

        /// <summary>
        /// Gets the object size of Boolean driver extension data structure
        /// </summary>
        /// <returns>uint value</returns>
        public override uint GetObjectSize()
        {
            return CDC.Constants.NUM_4;
        }

        /// <summary>
        /// Write Boolean driver extension data
        /// </summary>
        /// <param name="bw">BinaryWriterEx object</param>
        public override void WriteData(BinaryWriterEx bw)
        {
            // Always exactly 4 bytes, matching GetObjectSize and ReadData.
            bw.WriteInt(this.defaultValue);
        }

        /// <summary>
        /// Read Boolean driver extension data
        /// </summary>
        /// <param name="br">BinaryReader object</param>
        public override void ReadData(BinaryReaderEx br)
        {
            defaultValue = br.ReadInt32();
        }

        /// <summary>
        /// Gets the protocol extension data
        /// </summary>
        /// <param name="objExtensionBaseCDC">extension protocol data</param>
        public override void GetExtensionData(CDC.ExtensionBaseCDC objExtensionBaseCDC)
        {
            ((CDC.BoolCDC)objExtensionBaseCDC).DefaultValue = defaultValue;
        }

        /// <summary>
        /// Sets the protocol extension data
        /// </summary>
        /// <param name="objExtensionBaseCDC">extension protocol data</param>
        public override void SetExtensionData(CDC.ExtensionBaseCDC objExtensionBaseCDC)
        {
            CDC.BoolCDC objExtensionBool = (CDC.BoolCDC)objExtensionBaseCDC;
            this.defaultValue = objExtensionBool.DefaultValue;
        }
    }
}
