/*
 * Keeps one integer default value for an extension and copies it to and from a UINT16CDC and the
 * file, where WriteInt and ReadInt32 store it as four bytes.
 */
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;

namespace WindOINV3.Serialization.CommInterfaceData
{
    class UINT16SO : ExtensionBaseSO
    {
        int defaultValue;

        public UINT16SO()
            : base()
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
            // No null check: a null CDC fails with NullReferenceException at the property access,
            // and a CDC of another type fails the cast.
            UINT16CDC objUINT16CDC = (UINT16CDC)objExtensionBaseCDC;

            objUINT16CDC.DefaultValue = this.defaultValue; 
        }

        public override void SetExtensionData(ExtensionBaseCDC objExtensionBaseCDC)
        {
            UINT16CDC objUINT16CDC = (UINT16CDC)objExtensionBaseCDC;
            this.defaultValue = objUINT16CDC.DefaultValue;   
        }
    }
}
