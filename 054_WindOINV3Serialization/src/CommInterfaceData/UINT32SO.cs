/*
 * Keeps one integer default value for an extension, moving it between a UINT32CDC and four bytes
 * of the file through WriteInt and ReadInt32.
 */
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;

namespace WindOINV3.Serialization.CommInterfaceData
{
    class UINT32SO : ExtensionBaseSO
    {
        int defaultValue;

        public UINT32SO()
        {
            this.defaultValue = 0;            
        }

        public override uint GetObjectSize()
        {
            //Integer은 4byte 
            return 4;
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            bw.WriteInt(this.defaultValue);
        }

        public override void ReadData(BinaryReaderEx br)
        {
            this.defaultValue = br.ReadInt32();
        }

        public override void GetExtensionData(ExtensionBaseCDC objExtensionBaseCDC)
        {
            UINT32CDC objUINT32CDC = (UINT32CDC)objExtensionBaseCDC;

            objUINT32CDC.DefaultValue = this.defaultValue; 
        }

        public override void SetExtensionData(ExtensionBaseCDC objExtensionBaseCDC)
        {
            // A CDC of another type throws InvalidCastException at the cast and a null one throws
            // NullReferenceException here, leaving defaultValue unchanged either way.
            UINT32CDC objUINT32CDC = (UINT32CDC)objExtensionBaseCDC;
            this.defaultValue = objUINT32CDC.DefaultValue;   
        }
    }
}
