/*
 * Base for extension data objects: both constructors set the parameter name to empty and the data
 * type to NULL. The object size defaults to 1, and the virtual hooks for reading, writing and
 * converting to and from ExtensionBaseCDC do nothing unless overridden.
 */
using System;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using WindOINV3.Global;

namespace WindOINV3.Serialization.CommInterfaceData
{
    abstract class ExtensionBaseSO
    {
        private String parameterName;
        private eExtensionDataType extensionDataType;

        public ExtensionBaseSO()
        {
            parameterName = String.Empty;
            extensionDataType = eExtensionDataType.NULL;
        }

        public ExtensionBaseSO(IComponent component)
        {
            parameterName = String.Empty;
            extensionDataType = eExtensionDataType.NULL;
        }

        public virtual UInt32 GetObjectSize()
        {
            return 1;
        }

        public virtual void GetExtensionData(ExtensionBaseCDC objExtensionBaseCDC)
        {

        }

        public virtual void SetExtensionData(ExtensionBaseCDC objExtensionBaseCDC)
        {

        }

        public virtual void ReadData(BinaryReaderEx br)
        {

        }

        public virtual void WriteData(BinaryWriterEx bw)
        {

        }
    }
}
