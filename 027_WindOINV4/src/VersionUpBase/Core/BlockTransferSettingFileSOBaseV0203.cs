/*
 * Reads the newer block-transfer settings layout: a header with the recipe-range and
 * data-copy-range pointers plus padding bytes, then the recipe range and the data-copy range, each
 * parsed sequentially by inherited methods, so the stored pointers are kept but not used to seek.
 */
using System.IO;
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.VersionUpBase.Core
{
    public class BlockTransferSettingFileSOBaseV0203 : BlockTransferSettingFileSOBaseV0202
    {
        public BlockTransferSettingFileSOBaseV0203()
        {
        }

        protected override void ReadData(FileStream filestream)
        {
            using (BinaryReaderEx br = new BinaryReaderEx(filestream))
            {
                this.headerRangeStruct.RecipeFunctionRangePointer = br.ReadUInt();
                this.headerRangeStruct.DataCopyFunctionRangePointer = br.ReadUInt();
                for (int index = 0; index < this.headerRangeStruct.dummyArr1.Length; ++index)
                    this.headerRangeStruct.dummyArr1[index] = br.ReadByte();
                this.ReadDataForRecipe(br);
                this.ReadDataForDataCopy(br);
                br.Close();
            }
        }
    }
}
