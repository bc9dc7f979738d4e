using System;
using WindOINV4.VersionUpBase.PartObjects;
using WindOINV3.Common.HelperClasses;
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV4.VersionUpBase.Shapes;

namespace WindOINV4.SerializationNV3Ver578.PartObjects.DataDisplays
{
    /// <summary>
    /// .10 structures models need to be added here from the v3.9.9 NV3 fileformat 
    /// the pictureDataStructs are used to define the data structure of the object
    /// Added for the new monochrome models in Comm
    /// </summary>
    public class PictureDisplaySONV3ToNV2 : PictureDisplaySOBase
    {
        /// <summary>
        /// Serializer for a picture display that rebuilds its picture index table with a leading
        /// null entry.
        /// </summary>
        public PictureDisplaySONV3ToNV2() : base()
        {
          
        }

        /// <summary>
        /// The fields the older format lacks are zeroed after the base read.
        /// </summary>
        protected override void ReadActionDataRange(ref BinaryReaderEx rw)
        {
            base.ReadActionDataRange(ref rw);
            //added dummy data in N3 version only
            this.pictureDisplayActionDataRangeStruct.OffStateEnable = 0;
            this.pictureDisplayActionDataRangeStruct.Layer = 0;
        }

        /// <summary>
        /// The output holds PictureNumber + 1 pointer entries and PictureNumber + 1 data entries;
        /// entry 0 of each is synthesized and is not read from the stream.
        /// </summary>
        protected override void ReadPictureIndexTableRange(ref BinaryReaderEx rw)
        {
            int pictureNumber = Convert.ToInt32(this.pictureDisplayActionDataRangeStruct.PictureNumber);

            PICTUREDATAPOINTER_STRUCT pictureDataPointStruct = new PICTUREDATAPOINTER_STRUCT(true);
            // The first data entry starts just after the whole pointer table. For example, with 2
            // pictures and a 4-byte pointer struct, the value is 4 × 3 = 12.
            pictureDataPointStruct.PictureDataPointer = (short)((Marshal.SizeOf(pictureDataPointStruct)) *(pictureNumber + 1));
            pictureDataPointStruct.Dummy = 0;
            this.pictureDataPointStructs.Add(pictureDataPointStruct);

            // All pointers are read before any data entries, because the stream stores them in
            // that order.
            for (int i = 0; i < this.pictureDisplayActionDataRangeStruct.PictureNumber; i++)
            {
                PICTUREDATAPOINTER_STRUCT pictureDataPointer = new PICTUREDATAPOINTER_STRUCT(true);
                pictureDataPointer.PictureDataPointer = rw.ReadShort();
                pictureDataPointer.Dummy = rw.ReadShort();
                this.pictureDataPointStructs.Add(pictureDataPointer);
            }

            // A placeholder data entry that is placed first, ahead of the data entries read from
            // the stream.
            PICTUREDATA_STRUCT nullPictureDataStruct = new PICTUREDATA_STRUCT(true); // Needed for Library version update when it comes to 1.0.5 and its derivative
            nullPictureDataStruct.KindOfLibrary = 3;
            nullPictureDataStruct.Dummy1 = 0;
            nullPictureDataStruct.PartsLibraryID = 0;
            nullPictureDataStruct.Dummy2 = 0;
            nullPictureDataStruct.Dummy3 = 0;
            nullPictureDataStruct.Dummy4 = 0;
            nullPictureDataStruct.Dummy5 = 0;
            this.pictureDataStructs.Add(nullPictureDataStruct);

            PICTUREDATA_STRUCT pictureDataStruct;
            for (int i = 0; i < this.pictureDisplayActionDataRangeStruct.PictureNumber; i++)
            {
                pictureDataStruct = new PICTUREDATA_STRUCT(true);
                pictureDataStruct.KindOfLibrary = rw.ReadByte();
                pictureDataStruct.Dummy1 = rw.ReadByte();
                pictureDataStruct.PartsLibraryID = rw.ReadShort();
                pictureDataStruct.Dummy2 = rw.ReadShort();
                pictureDataStruct.Dummy3 = rw.ReadByte();
                pictureDataStruct.Dummy4 = rw.ReadByte();
                pictureDataStruct.Dummy5 = rw.ReadInt32();

                this.pictureDataStructs.Add(pictureDataStruct);
            }

            //this is added to equalize the size becaue in NV2 we read from this branch otherwise if condition
            for (int i = 1; i < pictureNumber + 1; i++)
            {
                PICTUREDATAPOINTER_STRUCT pointContent = pictureDataPointStructs[i];
                pointContent.PictureDataPointer = (short)(this.pictureDataPointStructs[i - 1].PictureDataPointer + Marshal.SizeOf(this.pictureDataStructs[i - 1]));
                this.pictureDataPointStructs[i] = pointContent;
            }

           
        }
    }
}
