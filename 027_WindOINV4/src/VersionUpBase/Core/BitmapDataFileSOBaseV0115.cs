/*
 * Picture-table converter that keeps all the reading and writing of BitmapDataFileSOBaseV0112 and
 * changes only where NMF blocks are parsed, taking the NMF object from the V0115 serialization
 * manager.
 */
using WindOINV3.Common.HelperClasses;
using WindOINV4.NV4Converter.Base.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.Core
{
    public class BitmapDataFileSOBaseV0115 : BitmapDataFileSOBaseV0112
    {
        public BitmapDataFileSOBaseV0115(string projectName)
          : base(projectName)
        {
        }

        protected override void ReadNMFImageData(BinaryReaderEx binaryReader, int index)
        {
            PictureInfoBase picinfo = new PictureInfoBase();
            picinfo.PictureNo = (int)this.indexDataRange[index].PictureNumber;
            picinfo.StorageOption = this.indexDataRange[index].Storage;
            // The cast throws InvalidCastException if the default manager is not a
            // SerializationManagerBaseV0115, and the as cast yields null, which fails at the next
            // call, if GetSingleNMFSO returns another NMF type.
            NMFDataFileSOBaseV0115 singleNmfso = ((SerializationManagerBaseV0115)SerializationManagerBase.Default).GetSingleNMFSO() as NMFDataFileSOBaseV0115;
            singleNmfso.ReadNMFDataFromB2F(binaryReader, this.projectPath, ref picinfo);
            picinfo.NMFDataFileSO = (NMFDataFileSOBase)singleNmfso;
            BITMAPDATA_HEADERRANGE_STRUCT pictureDetails = picinfo.PictureDetails;
            pictureDetails.PictureKind = (short)1;
            picinfo.PictureDetails = pictureDetails;
            this.pictureInfolist.Add(picinfo);
        }
    }
}
