using WindOINV4.VersionUpBase.PartObjects;
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;

namespace WindOINV4.SerializationNV3Ver578.PartObjects.DataDisplays
{
    /// <summary>
    /// .10 structures models need to be added here from the v3.9.9 fileformat and inherited from the correct base
    /// the pictureDataStructs are used to define the data structure of the object
    /// Added for the new monochrome models in Comm
    /// </summary>
    public class NumericalDisplaySONV3ToNV2 : NumericalDisplaySOBase
    {
        /// <summary>
        /// Serializer for a numerical display whose general and appearance blocks contribute no
        /// bytes to the output.
        /// </summary>
        public NumericalDisplaySONV3ToNV2() : base()
        {

        }

        /// <summary>
        /// After the base read, fields the older format lacks are forced to zero so no leftover
        /// values are written out.
        /// </summary>
        protected override void ReadActionDataRange1(ref BinaryReaderEx rw)
        {
            base.ReadActionDataRange1(ref rw);
            actionDataRange1Struct.errorChar = 0;//added as extra data in NUmericalDisplay in NV3
            actionDataRange1Struct.layerFlg = 0;
            actionDataRange1Struct.dummyArray1[0] = 0;
            actionDataRange1Struct.dummyArray1[1] = 0;
            actionDataRange1Struct.dummyArray1[2] = 0;
            actionDataRange1Struct.dummyArray1[3] = 0;
        }

        protected override void ReadActionDataRangeOfGeneral(ref BinaryReaderEx rw)
        {

        }

        protected override void ReadAppearanceDataRangeStruct(ref BinaryReaderEx br)
        {
            //no extra oddition done for this part on NV3 side.
        }

        /// <summary>
        /// Write ActionDataRange of General
        /// </summary>
        protected override void WriteActionDataRangeOfGeneral(ref BinaryWriterEx bw)
        {
            //not needed since there are only dummy bytes
        }

        /// <summary>
        /// Write AppearanceDataRange of PartData
        /// </summary>
        protected override void WriteAppearanceDataRangeStruct(ref BinaryWriterEx bw)
        {
            // not needed since no additions in NV3 side
            //no extra oddition done for this part on NV3 side.
        }

        /// <summary>
        /// Get the size of ActionDataRange of PartData
        /// </summary>
        /// <returns></returns>
        protected override int GetActionDataRange()
        {
              // Returns zero so the base size sum adds nothing for this block, matching the empty
              // write override.
              return 0;    //as there is absolutely no changes in the ObjectSize of theActionDataRange1Struct when converitng from NV3 to NV2
        }

        /// <summary>
        /// Get the size of AppearanceDataRange of PartData
        /// </summary>
        /// <returns></returns>
        protected override int GetAppearanceDataRangeStructSize()
        {
           // Zero, because WriteAppearanceDataRangeStruct writes no bytes.
           return 0;  //as there is absolutely no changes in the ObjectSize of theActionDataRange1Struct when converitng from NV3 to NV2
        }

    }
}
