using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.PartObjects;
using WindOINV3.CDC;
using System.Runtime.InteropServices;
using WindOINV3.Common;

namespace WindOINV4.SerializationNV3Ver578.PartObjects.DataDisplays
{
    /// <summary>
    /// Serializer for a numerical input part that moves one option bit into the display mode and
    /// keeps four int pointer fields.
    /// </summary>
    public class NumericalInputSONV3ToNV2 : NumericalInputSOBase
    {
        public NumericalInputSONV3ToNV2() : base()
        {

        }

       
        /// <summary>
        /// After the base read, fields the older format lacks are zeroed.
        /// </summary>
        protected override void ReadPrimaryDataRangeStruct(BinaryReaderEx rw)
        {
            base.ReadPrimaryDataRangeStruct(rw); //job is alrady done in Bse classes
            primaryDataRangeStruct.arrDummy5[0] = 0;//This is for the 0x1000 bit of ActionOption in NV3
            primaryDataRangeStruct.errorChar = 0; //addded as a extra data in the NumericalDataInput.h structures
        }

        /// <summary>
        /// Bit 2 of actionOption is cleared here and carried over into kPDDisplayMode as 1 or 0.
        /// The bit must be read before it is cleared.
        /// </summary>
        protected override void ReadAdvanceDataRangeStruct(BinaryReaderEx rw)
        {
            base.ReadAdvanceDataRangeStruct(rw);//to make the other things clear, hence this section alone written here

            bool cc = BitOperations.GetBitAtPosition((ushort)advanceDataRangeStruct.actionOption, 2);
            BitOperations.SetBitAtPosition(ref advanceDataRangeStruct.actionOption, 2, false);
            primaryDataRangeStruct.kPDDisplayMode = (byte)(cc ? 1 : 0);
        }

        /// <summary>
        /// Four ints in this order, mirrored by WriteActionDataRangeGeneralStruct and summed by
        /// GetSizeofActionDataRange (16 bytes).
        /// </summary>
        protected override void ReadActionDataRangeGeneralStruct(BinaryReaderEx rw)
        {
            //Need for v3.9
            this.actionDataRangeGeneralStruct.displayDataPtr = rw.ReadInt32();
            this.actionDataRangeGeneralStruct.dummy1 = rw.ReadInt32();
            this.actionDataRangeGeneralStruct.advancedDataPtr = rw.ReadInt32();
            this.actionDataRangeGeneralStruct.calculatingDataPtr = rw.ReadInt32();
        }

        protected override void ReadAppearanceDataRangeStruct(ref BinaryReaderEx br)
        {
            //No need since there is absolutely no addition/Removal on the contents of this section
        }

        protected override void WriteActionDataRangeGeneralStruct(BinaryWriterEx bw)
        {
            bw.WriteInt(this.actionDataRangeGeneralStruct.displayDataPtr);
            bw.WriteInt(this.actionDataRangeGeneralStruct.dummy1);
            bw.WriteInt(this.actionDataRangeGeneralStruct.advancedDataPtr);
            bw.WriteInt(this.actionDataRangeGeneralStruct.calculatingDataPtr);
        }

        protected override void WriteAppearanceDataRangeStruct(ref BinaryWriterEx bw)
        {
            //No need since there is no difference in new conetns compared to v1
        }

        /// <summary>
        /// Must equal the bytes written by WriteActionDataRangeGeneralStruct: 4 × 4 = 16.
        /// </summary>
        protected override int GetSizeofActionDataRange()
        {
            return Marshal.SizeOf(this.actionDataRangeGeneralStruct.displayDataPtr)
                 + Marshal.SizeOf(this.actionDataRangeGeneralStruct.dummy1)
                 + Marshal.SizeOf(this.actionDataRangeGeneralStruct.advancedDataPtr)
                 + Marshal.SizeOf(this.actionDataRangeGeneralStruct.calculatingDataPtr);
        }

        /// <summary>
        /// Get the size of AppearanceDataRange of PartData
        /// </summary>
        /// <returns></returns>
        protected override int GetAppearanceDataRangeStructSize()
        {
            //No need to handle msurement of this section for old file-format converter
            return 0;
        }
    }
}
