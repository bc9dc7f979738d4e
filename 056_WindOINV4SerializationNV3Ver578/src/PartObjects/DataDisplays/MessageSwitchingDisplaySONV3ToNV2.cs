using WindOINV4.VersionUpBase.PartObjects;
using WindOINV3.Common.HelperClasses;
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV4.VersionUpBase.Shapes;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.SerializationNV3Ver578.PartObjects.DataDisplays
{
    /// <summary>
    /// .10 structures models need to be added here from the v3.9.9 NV3 fileformat 
    /// the pictureDataStructs are used to define the data structure of the object
    /// Added for the new monochrome models in Comm
    /// </summary>
    public class MessageSwitchingDisplaySONV3ToNV2 : MessageSwitchingDisplaySOBase
    {
        /// <summary>
        /// Serializer for a message switching display whose general action data and 8-byte
        /// appearance data are neither read nor written.
        /// </summary>
        public MessageSwitchingDisplaySONV3ToNV2() : base()
        {
           
        }

        /// <summary>
        /// Reading nothing here means the stream position moves on to the next block without these
        /// bytes.
        /// </summary>
        protected override void ReadActionDataRangeGeneralStruct(ref BinaryReaderEx rw)
        {
            //No need to read the PartData structure and its 'text pointer', since in v2 these features are missing
        }

        protected override void ReadAppearanceDataRangeStruct(ref BinaryReaderEx br)
        {
            //No Need to read the 8-byte data, wich is for UC1100
        }

        protected override void WriteActionDataRangePointer(ref BinaryWriterEx bw)
        {
             //No need to write the PartData structure and its 'text pointer', since in v2 these features are missing
        }

        protected override void WriteAppearanceDataRangeStruct(ref BinaryWriterEx bw)
        {
             //No need to write the 8-byte data, since in v2 these features are missing
        }

        /// <summary>
        /// Sum of the header fields, four dummy bytes, the 4-byte aligned name and comment, the
        /// action fields, 8 dummy bytes, and the sub-ranges. Each term must match a block that is
        /// actually written, or later pointers become wrong.
        /// </summary>
        public override uint GetSize()
        {
             //No need to write the PartData structure and its 'text pointer', since in v2 these features are missing
            uint unSize = (uint)(GetBaseSize() + GetVisibleTriggerObjectSize()
                       + (uint)Marshal.SizeOf(this.headerRangeStruct.headerSize)
                       + (uint)Marshal.SizeOf(this.headerRangeStruct.partID)
                       + (uint)Marshal.SizeOf(this.headerRangeStruct.partNo)
                       + (uint)Marshal.SizeOf(this.headerRangeStruct.currentMode)
                       + sizeof(byte)//dummyArray1[4]
                       + sizeof(byte)//dummyArray1[4]
                       + sizeof(byte)//dummyArray1[4]
                       + sizeof(byte)//dummyArray1[4]
                       + Helper.Get4nAlignedTextLength(this.m_sPartsName)
                       + Helper.Get4nAlignedTextLength(this.m_sComment)
                       + (uint)Marshal.SizeOf(this.actionDataRange.noOfMessages)
                       + (uint)Marshal.SizeOf(this.actionDataRange.switchMethod)
                       + (uint)Marshal.SizeOf(this.actionDataRange.layerFlg)
                       + 8//Dummy bytes
                       + (uint)this.SizeOfActionDataRangeSub() //Equivalent of actionDataRange1 
                       + this.SizeOfLayerData() //m_pShapeDatas contains shapeData class, work similar to LayerData class
                       + (uint)this.CalculateSizeOfDataRange()    //actionDataRange add these lines to calculate the data RAnge accurately here
                       + (uint)this.CalculateSizeOfMessageDataRange()); //add the size of the message data strucure here

            return unSize;
        }

    }
}
